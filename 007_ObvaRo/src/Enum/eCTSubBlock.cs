/*
 * Byte-sized codes; None = 255 lies outside the used codes 0x00–0x01 and 0x04–0x06.
 */
namespace ObvaRo.Enum
{
    public enum eCTSubBlock
    {
        None = 255,
        ConditionalPropositionsN0 = 0x00,
        ConditionalPropositionsN1 = 0x01,

        ConditionalExpressionN0 = 0x04,
        ConditionalExpressionN1 = 0x05,
        ConditionalExpressionN2 = 0x06,
    }
}
