/*
 * Exposes an object's JSON items through a get-only Items property.
 */
namespace ObvaRo.Json
{
    public interface iJsonObject
    {
        JsonItems Items { get; }
    }
}
