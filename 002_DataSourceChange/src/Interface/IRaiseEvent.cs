/*
 * Mirrors the DataSourceManager raise methods without their sender parameter, and adds
 * RaiseEventSave, which takes no context.
 */
using DataSourceChange.Data;

namespace DataSourceChange.Interface
{
    public interface IRaiseEvent
    {
        void RaiseEventSave();
        void RaiseEvent(Context context, params object[] args);
        void RaiseEventOnlySender(Context context, params object[] args);
        void RaiseEventExcludeSender(Context context, params object[] args);
        void RaiseEventAsync(Context context, params object[] args);
    }
}
