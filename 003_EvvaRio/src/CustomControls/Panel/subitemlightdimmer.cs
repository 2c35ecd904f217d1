/*
 * Shows and edits the intensity of m_virtualElement with a 0–100 slider and echoes the value as a
 * percentage label. OnDetailUpdate pulls the stored value into the slider, and user moves flow
 * back through the ValueChanged handler, which stores the value and requests a save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using GooglePolymer.Controls;

namespace EvvaRio.CustomControls.Panel {
    public partial class SubItemLightDimmer : EvvaRio.CustomControls.UserInterfaceWeb.SubItem {

        public SubItemLightDimmer() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void OnDetailUpdate() {
            // Falls back to 0 when the element holds no intensity.
            ctrlIntensity.Value = (int)m_virtualElement.GetValue(eValue.intensity,0);
            UpdateStatusLabel();
        }


        #region Language

        protected override Language.Data.LanguageElement[] GetLanguageElements() {
            return new Language.Data.LanguageElement[]{
				(Language.Data.LanguageElement)lbIntensity,
			};
        }

        #endregion

        private void ctrlIntensity_ValueChanged(object sender, EventArgs e) {
            // Skips write-back while m_manual is set or before an element is attached.
            if (m_manual || m_virtualElement == null) return;
            m_virtualElement.SetValue(eValue.intensity, ctrlIntensity.Value);
            UpdateStatusLabel();
            RaiseEventSave();
        }

        private void UpdateStatusLabel() {
            lbP.Text = String.Format("{0}%", ctrlIntensity.Value);
        }
    }
}
