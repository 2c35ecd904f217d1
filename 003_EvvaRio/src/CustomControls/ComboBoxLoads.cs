using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Interface;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Drop-down of the loads a command of the module can drive: its configured outputs and
    /// general outputs.
    /// </summary>
    public class ComboBoxLoads : ComboBoxBaseEdit
    {
        public ComboBoxLoads()
        {
            Nullable = false;
            Editable = false;
        }

        protected override BaseDataList OnGetListItems()
        {
            BaseDataList list = new BaseDataList();
            foreach (IChannel output in Module.Outputs)
                if (!output.IsEmpty())
                    list.Add(output as ObvaRo.Data.Base_Class.BaseData, false);
            foreach (IChannel output in Module.OutputsGeneral)
                if (!output.IsEmpty())
                    list.Add(output as ObvaRo.Data.Base_Class.BaseData, false);
            return list;
        }
    }
}
