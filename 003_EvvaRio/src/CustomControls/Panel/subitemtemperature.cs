/*
 * Edits the temperature of m_virtualElement with two linked controls, a numeric box with one
 * decimal place and a slider, both ranged 3 to 55. Either control's handler stores its own value,
 * requests a save, then copies the value into the other control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls.Panel {
    public partial class SubItemTemperature : EvvaRio.CustomControls.UserInterfaceWeb.SubItem {

        public SubItemTemperature() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void OnDetailUpdate() {
            // Defaults to 20 when no temperature is stored; the slider then takes the box's
            // whole-number value.
            decimal dValue = (decimal)m_virtualElement.GetValue(eValue.temperature, 20M);
            nbTemp.Value = dValue;
            sbTemp.Value = nbTemp.ValueInt32;
        }


        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements() {
            return new Language.Data.LanguageElement[]{
				(Language.Data.LanguageElement)lbDesiredTemperature,
			};
        }

        #endregion


        private void nbTemp_ValueChanged(object sender, EventArgs e) {
            if (m_manual || m_virtualElement == null) return;
            m_virtualElement.SetValue(eValue.temperature, nbTemp.Value);
            RaiseEventSave();
            // m_manual is raised around the mirror assignment so the slider's own handler returns
            // early instead of storing and saving a second time.
            m_manual = true;
            sbTemp.Value = nbTemp.ValueInt32;
            m_manual = false;
        }

        private void sbTemp_ValueChanged(object sender, EventArgs e) {
            if (m_manual || m_virtualElement == null) return;
            m_virtualElement.SetValue(eValue.temperature, sbTemp.Value);
            RaiseEventSave();
            m_manual = true;
            nbTemp.Value = sbTemp.Value;
            m_manual = false;

        }
    }
}
