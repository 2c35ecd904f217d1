/*
 * Declares an internal contract with one Compare method that returns true or false for any given
 * object.
 */
namespace ObvaRo.Base
{
    internal interface IComparableEx
    {
        bool Compare(object obj);
    }
}
