/*
 * Lays out three self-sizing parts of a status bar along its edges and exposes each part's
 * visibility as a property.
 */
using System.Windows.Forms;
using EvvaRio.Controls;
using EvvaRio.Forms.Download;
using Priletix.Controls;

namespace EvvaRio.CustomControls.ToolBar
{
    /// <summary>
    /// Status bar at the foot of a working screen, as the launcher's: the logged-in user on the
    /// left, the bus communication (scan and its state) beside it, the version on the right; each
    /// part can be hidden.
    /// </summary>
    public class BottomBar : UserControlRefreshable
    {
        private UserControlManager userControlManager;
        private CommunicationControlManager communicationControlManager;
        private VersionControlManager versionControlManager;

        public BottomBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Docking runs from the last added control back, so the version part takes the right edge
        /// first, the user part the left edge, and the communication part sits just right of the
        /// user part.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlManager = new UserControlManager();
            this.communicationControlManager = new CommunicationControlManager();
            this.versionControlManager = new VersionControlManager();
            this.SuspendLayout();
            this.userControlManager.AutoSize = true;
            this.userControlManager.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.userControlManager.Dock = DockStyle.Left;
            this.communicationControlManager.AutoSize = true;
            this.communicationControlManager.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.communicationControlManager.Dock = DockStyle.Left;
            this.versionControlManager.AutoSize = true;
            this.versionControlManager.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.versionControlManager.BackColor = System.Drawing.Color.Transparent;
            this.versionControlManager.Dock = DockStyle.Right;
            this.versionControlManager.Margin = new Padding(0);
            this.Controls.Add(this.communicationControlManager);
            this.Controls.Add(this.userControlManager);
            this.Controls.Add(this.versionControlManager);
            this.Name = "BottomBar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A hidden docked part is left out of layout, so its neighbours close up.
        /// </summary>
        public bool ShowUser
        {
            get { return userControlManager.Visible; }
            set { userControlManager.Visible = value; }
        }

        public bool ShowCommunication
        {
            get { return communicationControlManager.Visible; }
            set { communicationControlManager.Visible = value; }
        }

        public bool ShowVersion
        {
            get { return versionControlManager.Visible; }
            set { versionControlManager.Visible = value; }
        }
    }
}
