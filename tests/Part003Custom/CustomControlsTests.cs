/*
 * Checks custom WinForms controls against the data objects they show. Each test builds a module,
 * list or specific-data object in memory, hands it to a control, and drives the control either
 * directly or through DataSourceManager.RaiseEvent, the way other parts of the program would. It
 * then checks the items, value or private fields the control ends up with. Several tests read
 * private fields or call private handlers by reflection, so they depend on those member names. Two
 * tests put the control on a shown Form before changing its Tag, so the control is created and
 * visible when the new data arrives.
 */
using System.Linq;
using System.Windows.Forms;
using DataSourceChange;
using EvvaRio.CustomControls;
using EvvaRio.CustomControls.UserInterfaceWeb;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using RendaLia.Data;
using Xunit;

namespace Tests.Part003Custom
{
    public class CustomControlsTests
    {
        [Fact]
        public void TheBasketBoxShowsTheTimeBasketItsEditorMakesOnceTheEditorSaysItsModuleChanged()
        {
            var module = new Module();
            // The box gets the module while its basket list is still empty, so the first PopItems
            // must give zero items.
            using (var box = new ComboBoxBasket { Module = module })
            {
                box.PopItems();
                Assert.Equal(0, box.Items.Count);

                // Both baskets go into the same list; the box is expected to skip the plain Basket
                // and list only the BasketTime.
                module.BasketList.Add(new Basket { Desc = "plain" }, false);
                module.BasketList.Add(new BasketTime { Desc = "time" }, false);
                // What the basket editor raises after a save.
                DataSourceManager.RaiseEvent(this, eContext.Refresh_BasketList, module);

                // Assert.Single fails unless exactly one item remains, so the plain basket must
                // have been filtered out, and the item's Tag must be the time basket.
                Assert.Equal("time", ((ComboBoxItem)Assert.Single(box.Items.Cast<object>())).Tag.Desc);
            }
        }

        [Fact]
        public void AModuleBarCountsThatModulesStepsOnlyAndStopsAtTheLast()
        {
            var module = new Module();
            var other = new Module();
            // Both modules get IDs so events raised with module as sender can be told apart from
            // those raised with other; the bar follows module because module is its Tag.
            module.CreateID();
            other.CreateID();
            using (var bar = new EvvaRio.CustomControls.ProgressBar { Tag = module, AutoProgress = true })
            {
                // What the project conversion raises for each module.
                DataSourceManager.RaiseEvent(module, eContextDataStorage.ProgressBar_Show, 3, true);
                DataSourceManager.RaiseEvent(module, eContextDataStorage.ProgressBar_Increase);
                // This increase comes from the other module and must be ignored, so the value
                // stays at 1 after the single increase from module.
                DataSourceManager.RaiseEvent(other, eContextDataStorage.ProgressBar_Increase);
                Assert.Equal(3, bar.Maximum);
                Assert.Equal(1, bar.Value);

                // Five more increases would take the value from 1 to 6; the bar is expected to
                // stop at the maximum of 3 set by the show event.
                for (int i = 0; i < 5; i++)
                    DataSourceManager.RaiseEvent(module, eContextDataStorage.ProgressBar_Increase);
                Assert.Equal(3, bar.Value);
            }
        }

        [Fact]
        public void EveryIDExcludedFromABoxLeavesItsList()
        {
            // Three entries, each with its own ID, so they can be excluded by ID later.
            var list = new ObvaRo.Data.BaseDataList();
            foreach (string desc in new[] { "first", "kept", "second" })
            {
                var item = new ObvaRo.Data.Base_Class.BaseData { Desc = desc };
                item.CreateID();
                list.Add(item, false);
            }
            using (var box = new ComboBoxBaseList())
            {
                box.SetItems(list);
                // The box is filled with all three entries before the exclusion is applied.
                box.PopItems();
                // Exclude takes several IDs at once; removing the first and third entries leaves
                // only the middle one.
                box.Exclude(list[0].ID, list[2].ID);

                Assert.Equal("kept", ((ComboBoxItem)Assert.Single(box.Items.Cast<object>())).Tag.Desc);
            }
        }

        [Fact]
        public void ASensorWhoseMaxIsBelowTheMinShownLoadsItsOwnLimits()
        {
            // The warm range 50 to 90 is loaded first, so the control shows a minimum of 50; the
            // cold sensor's maximum of 20 is below that.
            var warm = new SpecificData_Sensor_Temperature { Min = 50, Max = 90, Value = 60 };
            var cold = new SpecificData_Sensor_Temperature { Min = 0, Max = 20, Value = 10 };
            using (var form = new Form())
            using (var offset = new SubItemTrigger_Offset())
            {
                form.Controls.Add(offset);
                form.Show();
                offset.Tag = new VirtualObject_Category { SpecificData = warm };
                // Swapping the Tag is the case under test: the max box must end at the cold
                // sensor's own 20.
                offset.Tag = new VirtualObject_Category { SpecificData = cold };

                // nbMax is private, so it is read by reflection; renaming the field breaks this
                // test.
                var box = typeof(SubItemTrigger_Offset).GetField("nbMax", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Assert.Equal(20m, ((NumericBoxValue)box.GetValue(offset)).Value);
            }
        }

        [Fact]
        public void AnOperandSwitchedToAConstantAndBackToAVariableHasNoVariableAndIsNotComplete()
        {
            var module = new Module();
            // The variable is parented to the module and added to its Variables, so the control
            // can resolve the operand's Value to it by ID.
            var door = new ObvaRo.Data.VariableCode { Desc = "Door", Type = eTypeVar.Flag, Parent = module };
            module.Variables.AddElement(door, false);
            using (var operand = new OperandoFormulaCtrl())
            {
                // An operand whose Value is the ID of an existing variable starts out compiled.
                operand.SetElement(new OperandoFormula { Value = door.ID }, module);
                Assert.True(operand.IsCompiled());

                var type = (ComboBoxBase)typeof(OperandoFormulaCtrl).GetField("cbType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(operand);
                // Both the type box and its handler are private and reached by reflection.
                var choose = typeof(OperandoFormulaCtrl).GetMethod("cbType_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The user picks Const, then Variable code again, in the type box.
                foreach (eTypeOperando picked in new[] { eTypeOperando.Const, eTypeOperando.Variable_Code })
                {
                    // SelectionChangeCommitted only fires on user input, so after each
                    // SelectedItem change the handler is invoked directly, as a user's commit
                    // would trigger it.
                    type.SelectedItem = Tables.TypeOperandoDefine.GetItem((int)picked);
                    choose.Invoke(operand, new object[] { type, System.EventArgs.Empty });
                }

                // Going to Const cleared the variable, and going back to Variable_Code does not
                // restore it, so the operand must no longer count as compiled.
                Assert.False(operand.IsCompiled());
            }
        }

        [Fact]
        public void ATriggerWithoutContinuousCheckingOffersEveryPolicyAfterOneWithIt()
        {
            var checking = new SpecificData_Trigger_Temperature { TypeOperator = eTriggerTypeOperator.Unary };
            // Only the lesser-than action of checking has continuous checking turned on; plain is
            // left as constructed.
            checking.Actions[eComparisonOperator.OPERATOR_LESSER_THAN].ContinuousCheckCondition = true;
            var plain = new SpecificData_Trigger_Temperature { TypeOperator = eTriggerTypeOperator.Unary };
            using (var form = new Form())
            using (var settings = new SubItemTrigger2_Settings())
            {
                form.Controls.Add(settings);
                form.Show();
                settings.Tag = new VirtualObject_Category { SpecificData = checking };
                // Loading plain after checking is the switch under test.
                settings.Tag = new VirtualObject_Category { SpecificData = plain };

                var policy = typeof(SubItemTrigger2_Settings).GetField("cbPolicy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Every entry of Tables.PolicyDefine must be offered, so nothing held back for the
                // earlier trigger may stay hidden.
                Assert.Equal(Tables.PolicyDefine.Count, ((ComboBox)policy.GetValue(settings)).Items.Count);
            }
        }
    }
}
