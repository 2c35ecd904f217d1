/*
 * Serializes an object to a mutable List<byte>; this is its only method.
 */
using System.Collections.Generic;

namespace ObvaRo.Interface
{
    public interface IDataList
    {
        List<byte> ToByteArray();
    }
}
