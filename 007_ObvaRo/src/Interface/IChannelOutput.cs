/*
 * Extends IChannel for output channels with commands, patterns, variable and driver types, and
 * typed low and high driver data.
 */
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace ObvaRo.Interface
{
    public interface IChannelOutput : IChannel
    {
        Commands Commands { get; }

        eOutputVariableType GetChannelVariableType();
        eOutputDriverType GetChannelDriverType();
        BaseDataList GetPatternList();
        int GetPatternPosByID(System.Guid PatternID);
        void AlingDriver(System.Collections.ArrayList arrayList);

        /// <summary>
        /// Settable typed views that sit beside IChannel's get-only DriverLow and DriverHigh.
        /// </summary>
        DriverLow_Outputs DataDriverLow { get; set; }
        DriverHigh_Outputs DataDriverHigh { get; set; }
    }
}
