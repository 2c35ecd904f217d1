/*
 * Common base for input driver panels. After SetElement stores the channel, it keeps a typed
 * PhysicalInput reference for subclasses to read.
 */
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace EvvaRio.Forms.Development.Panels
{
    /// <summary>
    /// Driver for Physical Input control
    /// </summary>
    public class DriverInputBaseCtrl : DriverCtrl
    {
        protected PhysicalInput m_physical;
        

        /// <summary>
        /// Contructor
        /// </summary>
        public DriverInputBaseCtrl()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The as cast leaves m_physical null when the channel is not a PhysicalInput. Subclass
        /// handlers test for that before writing.
        /// </summary>
        protected override void OnSetElement()
        {
            base.OnSetElement();
              m_physical = m_physicalBase as PhysicalInput;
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
