/*
 * Explicit codes 1 to 7; no member is 0, so default(eGuid) matches none of them.
 */
namespace ObvaRo.Enum
{
    public enum eGuid
    {
        VariableType = 1,
        ModuleType = 2,
        VariableCode = 3,
        VariableCodeOutgoing = 4,
        VariableCodeIncomingData = 5,
        VariableCodeIncomingNoData = 6,
        ModulePrj = 7,
    }
}
