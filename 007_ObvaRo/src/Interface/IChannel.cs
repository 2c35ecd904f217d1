/*
 * Declares a module channel: Guid identity, description and comparison through IBaseData, and byte
 * serialization through IDataList, plus an index, a used flag, a variable type, drivers and a
 * parent.
 */
using ObvaRo.Data;
using ObvaRo.Data.Configuration;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace ObvaRo.Interface
{
    public interface IChannel : IBaseData, IDataList
    {
        Data.Project.Module Module { get; }

        int Index { get; set; }
        bool Used { get; set; }
        /// <summary>
        /// Settable Guid, paired with the get-only VariableTypeRef and with the SetVariableTypeID
        /// method.
        /// </summary>
        System.Guid VariableTypeID { get; set; }
        VariableType VariableTypeRef { get; }

        object Tag { get; set; }	//serve per aggiungere una info

        bool IsEmpty();
        void Clear();
        void SetVariableTypeID(System.Guid id);
        void ApplyTemplate(IChannel channel);
        BaseDataList GetItems(eItem type);
        bool IsCompatible(ObjectVirtual item);
        VariableCode GetVariableCode();
        void Validate();
        bool IsNullOrEmptyDesc();
        /// <summary>
        /// Takes a Guid-to-Guid dictionary that is used to replace sub-item IDs.
        /// </summary>
        void ReplaceSubItemID(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listID);

        DataDriverClassType DriverLow { get; }
        DataDriverVaribleType DriverHigh { get; }


        bool IsVirtual { get; set; }
        object Parent { get; set; }

        bool WithLowDriver();
        bool WithHighDriver();
    }
}
