/*
 * Input variable kinds 0 to 5; Button_v2 is last, at 5.
 */
namespace ObvaRo.Enum
{
    public enum eInputVariableType
    {
        Switch,
        Button,
        Variator,
        Analog,
        Pulse_Counter,
        Button_v2
    }
}
