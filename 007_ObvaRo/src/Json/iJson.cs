/*
 * Single method that returns the object's JSON text as a string.
 */
namespace ObvaRo.Json
{
    public interface iJson
    {
        string ToJson();
    }
}
