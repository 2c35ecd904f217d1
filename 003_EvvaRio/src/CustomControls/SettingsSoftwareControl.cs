/*
 * Lets the user pick a MetroFramework colour style from a combo box and a Light, Silver or Dark
 * theme from radio buttons, stores each choice in Global.Instance.AppConfiguration and raises
 * Refresh_Theme. When a language refresh arrives, LoadElement copies the stored configuration back
 * into the controls. m_manual is set while it does so, so the change handlers ignore those
 * changes. OnSizeChanged resets the height to FIXED_HEIGHT after every resize.
 */
using Priletix.Controls.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using MetroFramework;
using RendaLia.Data;
using DataSourceChange.Data;

namespace EvvaRio.CustomControls
{
    [Designer(typeof(FixedHeightUserControlDesigner))]
    public partial class SettingsSoftwareControl : Priletix.Controls.UserControlRefreshable
    {
        /// <summary>
        /// Height that OnSizeChanged writes back whenever the control's height differs from it.
        /// </summary>
        int FIXED_HEIGHT = 104;
        /// <summary>
        /// True only while LoadElement sets the controls, so the handlers neither write
        /// configuration nor raise Refresh_Theme for those changes.
        /// </summary>
        bool m_manual;

        protected override void OnSizeChanged(EventArgs e)
        {
            if (Size.Height != FIXED_HEIGHT)
            {
                Size = new Size(Size.Width, FIXED_HEIGHT);
            }
            base.OnSizeChanged(e);
        }

        public SettingsSoftwareControl()
        {
            InitializeComponent();

            m_manual = false;

            // In the designer, no data source is set and no refresh event is registered.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
            || DesignMode == true)
            {
                return;
            }

            // Items are the enum member names as strings, which LoadElement compares against and
            // cbStyle_SelectionChangeCommitted parses back.
            cbStyle.DataSource = Enum.GetNames(typeof(MetroColorStyle));

            // Registers for language refreshes, which OnRefreshElement passes on to LoadElement.
            RaiseEventAdd(eContext.eLanguage);
        }

        protected override void OnRefreshElement(object sender, Context context, object[] arg)
        {
            base.OnRefreshElement(sender, context, arg);

            if (context == eContext.eLanguage)
            {
                LoadElement(sender, context, arg);
            }
        }

        private void LoadElement(object sender, Context context, object[] arg)
        {
            m_manual = true;

            // Items are matched by name because they are strings; if no name matches, the current
            // selection stays as it is.
            foreach (object item in cbStyle.Items)
            {
                if (item.ToString() == Global.Instance.AppConfiguration.Style.ToString())
                {
                    cbStyle.SelectedItem = item;
                    break;
                }
            }

            // A theme value other than these three leaves the radio buttons unchanged.
            switch (Global.Instance.AppConfiguration.Theme)
            {
                case MetroThemeStyle.Dark:
                    rbDark.Checked = true;
                    break;
                case MetroThemeStyle.Light:
                    rbLight.Checked = true;
                    break;
                case MetroThemeStyle.Silver:
                    rbSilver.Checked = true;
                    break;
            }

            m_manual = false;
        }

        private void cbStyle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            // Parsing succeeds because the selected item is one of the names from the DataSource.
            Global.Instance.AppConfiguration.Style = (MetroColorStyle)Enum.Parse(typeof(MetroColorStyle), cbStyle.SelectedItem.ToString());

            RaiseEvent(eContext.Refresh_Theme);
        }

        private void rbTheme_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual)
            {
                return;
            }

            MetroRadioButton rb = sender as MetroRadioButton;
            // Switching themes raises CheckedChanged on both the unchecked and the checked button,
            // so only the newly checked one writes the theme and raises Refresh_Theme.
            if (rb.Checked == true)
            {
                if (rbLight.Checked == true)
                {
                    Global.Instance.AppConfiguration.Theme = MetroThemeStyle.Light;
                }
                if (rbSilver.Checked == true)
                {
                    Global.Instance.AppConfiguration.Theme = MetroThemeStyle.Silver;
                }
                if (rbDark.Checked == true)
                {
                    Global.Instance.AppConfiguration.Theme = MetroThemeStyle.Dark;
                }

                RaiseEvent(eContext.Refresh_Theme);
            }
        }

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            // Controls whose text is localised.
            return new Language.Data.LanguageElement[]
            {
                lbLanguage,
                lbStyle,
                lbTheme,
                rbSilver,
                rbLight,
                rbDark,
            };
        }

    }
}
