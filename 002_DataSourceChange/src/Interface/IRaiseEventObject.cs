/*
 * Declares one operation, RaiseEventAdd, which takes a Context and returns nothing.
 */
using DataSourceChange.Data;

namespace DataSourceChange.Interface
{
    public interface IRaiseEventObject
    {
        void RaiseEventAdd(Context context);
    }
}
