/*
 * Receives each delivered raise with its sender, context and arguments; synchronous delivery skips
 * items that lack it.
 */
using DataSourceChange.Data;

namespace DataSourceChange.Interface
{
    public interface IRefreshable
    {
        void RefreshElementStatus(object sender, Context context, params object[] arg);
    }
}
