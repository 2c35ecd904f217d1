/*
 * Indexes the slots of the memory map, each value being a position both in SettingMapPointer.Items
 * and in the pointer table that GetMap writes.
 */
namespace LannoTro.Setting
{
    /// <summary>
    /// Pointer to the memory areas
    /// </summary>
    public enum ePointer : int
    {
        /// <summary>
        /// Slot 0 is treated specially by GetMap: it is initialized first and its data sits at the
        /// base address.
        /// </summary>
        ModelConfigurationArea,

        /// <summary>
        /// Free slots keep the PointerFree default.
        /// </summary>
        Free_1,
        Free_2,

        EndMap,

        CheckFieldArea,
        PhysicalInput_1,
        PhysicalInput_2,
        PhysicalInput_3,
        PhysicalInput_4,
        PhysicalInput_5,
        PhysicalInput_6,
        Free_3,
        Free_4,
        Free_5,

        PhysicalOutput_1,
        PhysicalOutput_2,
        PhysicalOutput_3,
        PhysicalOutput_4,
        PhysicalOutput_5,
        PhysicalOutput_6,

        Free_6,
        Free_7,
        Free_8,
        LED_On_Off_Pattern,
        LED_Pattern,
        Formule,
        Free_9,

       
        ProtocolOutgoingVar,
        ProtocolIncomingMsgData,
        ProtocolIncomingMsgNoData,
        Free_10,

        Command,
        Proposition,
        Expression,
        ServiceVariables,
        ServiceParameters,
        ProtocolMappingVariable,

        StoragaMenu,

        Basket,

        GeneralOutput_1,
        GeneralOutput_2,
        GeneralOutput_3,
        GeneralOutput_4,
        GeneralOutput_5,
        GeneralOutput_6,
        GeneralOutput_7,
        GeneralOutput_8,        
        
        /// <summary>
        /// TOT equals 47 and sizes Items; inserting a value shifts every later index and map
        /// position.
        /// </summary>
        TOT                                 // Count
    }

}
