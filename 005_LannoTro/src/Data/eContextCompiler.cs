/*
 * Compiler context states; AddMessage is cast to Context when messages are raised.
 */
namespace LannoTro.Data
{
    public enum eContextCompiler
    {
        Init,
        Completed,
        Fail,
        AddMessage,
    }
}
