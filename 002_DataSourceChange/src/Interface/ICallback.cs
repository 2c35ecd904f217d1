/*
 * Answers RaiseCallback for its context; the return value goes back to the raiser.
 */
using DataSourceChange.Data;

namespace DataSourceChange.Interface
{
    public interface ICallback
    {
        object CallBack(object sender, Context context, params object[] arg);
    }
}
