/*
 * Groups the collections of a template: physical, general and logic channels, commands, LED
 * patterns, formulas, propositions, expressions, conditions, variable codes and protocol tables,
 * service variables and baskets.
 */
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;

namespace ObvaRo.Interface
{
    public interface ITemplate
    {
        PhysicalInputs Inputs { get; set; }
        PhysicalOutputs Outputs { get; set; }
        GeneralOutputs OutputsGeneral { get; set; }
        LogicFunctions LogicFunctions { get; set; }
        Commands Commands { get; set; }

        LedOnOffPatternList LedOnOffPatterns { get; set; }
        LedPatternList LedPatterns { get; set; }

        Formulas FormulaList { get; set; }

        Propositions Propositions { get; set; }
        Expressions Expressions { get; set; }
        /// <summary>
        /// The only member without a setter, so the condition list cannot be replaced through this
        /// interface.
        /// </summary>
        MyBaseDataList<Condition> Conditions { get; }

        VariableCodeList Variables { get; set; }
        ProtocolOutgoingVar VariablesOutgoing { get; set; }
        ProtocolIncomingMsgData VariablesIncomingData { get; set; }
        ProtocolIncomingMsgNoData VariablesIncomingNoData { get; set; }

        ServiceVariables ServiceVariables { get; set; }

        Baskets BasketList { get; set; }
    }
}
