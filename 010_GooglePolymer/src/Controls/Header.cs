/*
 * Concrete header panel that plugs its designer-built icon, text control and rename, delete and
 * menu buttons into ContainerBase's virtual part slots, and leaves the plain Label unset.
 */
using GooglePolymer.Properties;
using System.Drawing;
using DataSourceChange;
using DataSourceChange.Data;
using GooglePolymer.Base;
using GooglePolymer.Controls;
using GooglePolymer.Data;
using GooglePolymer.Interface;

namespace GooglePolymer.Controls
{
    public partial class Header : ContainerBase
    {
        /// <summary>
        /// InitializeComponent must run first so that the overridden slots return real controls.
        /// Setting ThemaLight then triggers UpdateStyleManager, which styles the three buttons, and
        /// the size comes from the SIZE_HEADER_PANEL setting.
        /// </summary>
        public Header()
        {
            InitializeComponent();
            Info = new Info();
            Size = Settings.Default.SIZE_HEADER_PANEL;
            ThemaLight = true;
        }

        protected override IconBase IconControl
        {
            get
            {
                return pbIcon;
            }
        }

        protected override TextBox2 LabelControl
        {
            get
            {
                return ctrlLabel;
            }
        }

        protected override ButtonBase EditControl
        {
            get
            {
                return btRename;
            }
        }

        protected override ButtonBase DeleteControl
        {
            get
            {
                return btDelete;
            }
        }

        protected override ButtonBase MenuControl
        {
            get
            {
                return btMenu;
            }
        }
    }
}
