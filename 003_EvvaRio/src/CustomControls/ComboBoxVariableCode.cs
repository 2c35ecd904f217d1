/*
 * Shows a combo box of variable codes for the current Module, narrowed by optional type and nature
 * filters. TypeVariableList picks the source. Internal lists Module.Variables. Internal_External
 * adds incoming-data entries that have a VariableCode. External lists only the project's bus
 * variables. Outside the designer the control subscribes to three refresh contexts, and
 * OnRefreshElementStatus answers them by calling PopItems. Setting either filter also repopulates
 * at once. Editing opens FormNewVariableCode, which receives the same module and filters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DataSourceChange.Data;
using RendaLia.Data;
using ObvaRo.Data;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
using LannoTro.Data;

using EvvaRio.Forms.Administrator;
using EvvaRio.FormBase;

namespace EvvaRio.CustomControls
{
    public class ComboBoxVariableCode : ComboBoxBaseEdit
    {
        /// <summary>
        /// Définit quelle type de liste est affichée (interne, externe ou les deux).
        /// </summary>
        public enum eTypeVariableList { Internal, Internal_External, External };

        /// <summary>
        /// Defaults to Internal, so only the module's own variables are listed unless a caller
        /// changes it.
        /// </summary>
        private eTypeVariableList m_typeVariableList = eTypeVariableList.Internal;
        public eTypeVariableList TypeVariableList { get { return m_typeVariableList; } set { m_typeVariableList = value; } }

        #region Variables
        /// <summary>
        /// An empty list means no filtering on that criterion; matching uses Contains, so entries
        /// must equal the variable's Type or Nature values.
        /// </summary>
        private List<object> m_filterType = new List<object>();
        private List<object> m_filterNature = new List<object>();
        #endregion

        #region Initialization
        //_____________________________________________________________________
        /// <summary>
        /// Contructeur.
        /// </summary>
        public ComboBoxVariableCode()
        {
            Nullable = true;
            Editable = true;

            // In the designer the constructor stops after setting the flags, so no context events
            // are registered there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            RaiseEventAdd(eContext.Refresh_VariableCodeList);
            RaiseEventAdd(eContext.VariableChanged);
            RaiseEventAdd(eContext.Refresh_VariableCodeOutgoingList);
        }

        /// <summary>
        /// The whole filter is replaced, not extended; calling with no arguments clears it, and the
        /// items are rebuilt right away.
        /// </summary>
        public void InitializationFilterType(params object[] args)
        {
            m_filterType = new List<object>(args);
            PopItems();
        }
        public void InitializationFilterNature(params object[] args)
        {
            m_filterNature = new List<object>(args);
            PopItems();
        }
        #endregion

        #region Events
        //_____________________________________________________________________
        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            // VariableChanged repopulates with no selection argument, while the two refresh
            // contexts below hand over the current selection (null if it is not a BaseData).
            if (context == eContext.VariableChanged)
                PopItems();

            // A code-list refresh only applies when ThisModule accepts the event arguments.
            if (context == eContext.Refresh_VariableCodeList && ThisModule(arg))
                PopItems(SelectedItem as BaseData);

            // Outgoing bus variables are only shown by External lists, so other modes ignore this
            // refresh.
            if (context == eContext.Refresh_VariableCodeOutgoingList  && TypeVariableList == eTypeVariableList.External)
                PopItems(SelectedItem as BaseData);
        }
        #endregion

        #region Overrides
        //_____________________________________________________________________
        protected override EvvaRio.FormBase.FormBaseListModule OnGetFormEdit()
        {
            return base.OnGetFormEdit();
        }


        //_____________________________________________________________________
        protected override TypeForm OnGetFormEditByType()
        {
            // The using block disposes the dialog once it closes; the filters are handed over as
            // the same list objects.
            using (FormNewVariableCode f = new FormNewVariableCode())
            {
                f.Module = Module;
                f.FilterType = m_filterType;
                f.FilterNature = m_filterNature;
                f.Location = GetLocationEdit();
                f.Sender = this;

                DialogResult result = f.ShowDialog();
                // Only an Ignore result maps to TypeForm.Variables; any other result yields None.
                if (result == DialogResult.Ignore)
                    return TypeForm.Variables;
            }
            return TypeForm.None;
        }

        //_____________________________________________________________________
        protected override BaseDataList OnGetListItems()
        {
            BaseDataList list = new BaseDataList();
            // Example: filter type {A} and empty nature filter keeps every type-A variable
            // whatever its nature and skips type B.
            bool isfiltered = m_filterType.Count > 0;
            bool isfiltered2 = m_filterNature.Count > 0;


            if (TypeVariableList == eTypeVariableList.Internal || TypeVariableList == eTypeVariableList.Internal_External)
            {
                foreach (VariableCode variable in Module.Variables)
                {
                    if (isfiltered && !m_filterType.Contains(variable.Type)) continue;
                    if (isfiltered2 && !m_filterNature.Contains(variable.Nature)) continue;
                    list.Add(variable, false);
                }
            }
            VariableCodeIncomingData incomingData;
            // In Internal_External both loops run, so module variables come first, then incoming
            // data.
            if (TypeVariableList == eTypeVariableList.Internal_External)
            {
                foreach (VariableCodeIncomingData variable in Module.VariablesIncomingData)
                {
                    // Entries without a VariableCode are skipped before the filters read its Type
                    // and Nature.
                    if (variable.VariableCode == null) continue;
                    incomingData = variable as VariableCodeIncomingData;
                    if (incomingData == null) continue;


                    if (isfiltered && !m_filterType.Contains(incomingData.VariableCode.Type)) continue;
                    if (isfiltered2 && !m_filterNature.Contains(incomingData.VariableCode.Nature)) continue;
                    list.Add(variable, false);
                }
            }
            // External ignores the module and reads type and nature through Variable.VariableCode
            // of each bus entry.
            if (TypeVariableList == eTypeVariableList.External)
            {
                foreach (VariableCodeOnBus variable in Global.Instance.Project.VariableCodeOnBusList)
                {
                    if (isfiltered && !m_filterType.Contains(variable.Variable.VariableCode.Type)) continue;
                    if (isfiltered2 && !m_filterNature.Contains(variable.Variable.VariableCode.Nature)) continue;
                    list.Add(variable, false);
                }
            }
            

            return list;
        }

        //_____________________________________________________________________
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Delete selects index 0 only when an empty item exists and null is allowed, then
            // raises SelectionChangeCommitted so listeners see the cleared value; base key
            // handling is skipped in that case.
            if (WithEmptyItem && e.KeyCode == Keys.Delete && Nullable)
            {
                SelectedIndex = 0;
                OnSelectionChangeCommitted(EventArgs.Empty);
                return;
            }
            base.OnKeyUp(e);
        }
        #endregion
    }
}
