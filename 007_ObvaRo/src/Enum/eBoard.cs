/*
 * Boards number from 0; None = -1 lies outside them, and TOT = 9 equals their count.
 */
namespace ObvaRo.Enum
{
    public enum eBoard
    {
        None = -1,
        SPES865A,
        SPES865B,
        SPES866,
        SPES867,
        SPES868A,
        SPES868B,
        SPES869,
        SPES881,
        SPES864,
        TOT
    }
}
