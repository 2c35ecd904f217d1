/*
 * A comparable value tagged with an eTypeStep, stored as an object, a ushort or a variable Guid,
 * with a validity check.
 */
using ObvaRo.Data;
using ObvaRo.Enum;
using System;

namespace ObvaRo.Interface
{
    public interface IValueObject : IComparable
    {
        eTypeStep TypeRef { get; set; }
        object Value { get; set; }
        ushort ValueUInt16 { get; set; }
        Guid ValueVariableID { get; set; }
        VariableCode ValueVariable { get; }

        bool IsValid();
    }
}
