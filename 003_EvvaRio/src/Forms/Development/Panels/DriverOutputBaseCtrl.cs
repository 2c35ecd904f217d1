/*
 * Common base for output driver panels. It keeps typed references to the bound channel for
 * subclasses to use.
 */
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Development.Panels
{
    /// <summary>
    /// Driver for Physical Output control
    /// </summary>
    public class DriverOutputBaseCtrl : DriverCtrl
    {
        protected PhysicalOutput m_physical;
        protected GeneralOutput m_general;
        /// <summary>
        /// Contructor
        /// </summary>
        public DriverOutputBaseCtrl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each as cast gives null when the channel is not of that type, so subclasses reach the
        /// channel through whichever of m_physical or m_general matches.
        /// </summary>
        protected override void OnSetElement()
        {
            base.OnSetElement();
            m_physical = m_physicalBase as PhysicalOutput;
            m_general = m_physicalBase as GeneralOutput;
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
