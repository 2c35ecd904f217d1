/*
 * Exposes a condition's Type and operand count NOperand, each as a settable byte.
 */
using System;

namespace ObvaRo.Data.Project
{
    public interface ICondition
    {
        byte Type { get; set; }
        byte NOperand { get; set; }
    }
}
