/*
 * Mirrors the on/off status of m_virtualElement in a toggle switch: OnDetailUpdate loads it, and a
 * user flip writes it back and requests a save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;

namespace EvvaRio.CustomControls.Panel {
    public partial class SubItemLightOnOff : EvvaRio.CustomControls.UserInterfaceWeb.SubItem {

        public SubItemLightOnOff() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void OnDetailUpdate() {
            // A missing status reads as false, so the toggle shows off.
            ctrlStatus.Checked = (bool)m_virtualElement.GetValue(eValue.status, false);
        }


        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements() {
            return new Language.Data.LanguageElement[]{
				(Language.Data.LanguageElement)lbStatus,
			};
        }

        #endregion

        private void ctrlValue_CheckedChanged(object sender, EventArgs e) {
            // Returns early while m_manual is set or no element is attached, so nothing is stored
            // or saved.
            if (m_manual || m_virtualElement == null) return;
            m_virtualElement.SetValue(eValue.status, ctrlStatus.Checked);
            RaiseEventSave();
        }
    }
}
