/*
 * Pattern contract: a type, ushort Time and DelayTime, object-typed ToSecond counterparts, and
 * Refresh from another pattern.
 */
using ObvaRo.Enum;
using System;

namespace ObvaRo.Interface
{
    public interface IPattern : IBaseData
    {
        ePatternType Type { get; set; }

        ushort Time { get; set; }

        ushort DelayTime { get; set; }


        object DelayTimeToSecond { get; set; }

        object TimeToSecond { get; set; }

        void Refresh(IPattern pattern);
    }
}
