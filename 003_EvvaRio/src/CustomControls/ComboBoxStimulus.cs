/*
 * Fills an image drop-down list with one entry per variable link of each real channel of the
 * wizard templates whose data code is in a caller-supplied code list, and returns the link and
 * channel of the chosen entry. Initialize walks the codes, then the project's templates, then each
 * channel's link list, and builds each entry through CreateItem, which pairs display text, an icon
 * and an ItemTag. GetVariableExtra and GetPortInExtra read the selected entry's ItemTag, so they
 * return data only after Initialize has filled the list and an entry is selected.
 */
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using MetroFramework.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{   
    public class ComboBoxStimulus : ComboBoxBase
    {
        #region Contructors

        /// <summary>
        /// Entries can't be cleared to nothing, carry images, and can only be picked from the list,
        /// never typed.
        /// </summary>
        public ComboBoxStimulus() : base()
        {
            m_manual = false;

            base.Nullable = false;
            base.ImageItem = true;
            base.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read through Global on every access, so the control works against whichever project is
        /// current at the time of the call.
        /// </summary>
        private IProject m_project
        {
            get { return Global.Instance.Project; }
        }

        private IWizardManager m_templateManager
        {
            get { return m_project.WizardManager; }
        }

        #endregion

        #region Methods

        public void Initialize(Guid id, Hashtable list)            
        {

            // Skipped in the designer, so the design surface never reaches Global.
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || base.DesignMode)
                return;

            base.Items.Clear();

            // The entry stored under id holds the codes to look for; a code matched by several
            // templates, or listed twice, adds its entries again each time.
            List<string> codes = list[id] as List<string>;

            ObjectVirtual variable;

            foreach (string code in codes)
                foreach (Template template in m_templateManager.Items)
                {
                    variable = template.Data;
                    if (variable.Info.Code == code)
                        foreach (Guid channelID in template.IdChannelsReal)
                        {
                            BaseDataList list_ability = m_templateManager.Items.GetVariableLinkList(channelID, true);
                            foreach (BaseData data in list_ability)
                                base.Items.Add(this.CreateItem(channelID, data));
                        }
                }

        }

        #region Private

        public class ItemTag
        {
            public string Text
            {
                get { return m_text; }
                set { m_text = value; }
            }

            public IChannel Channel
            {
                get { return m_channel; }
                set { m_channel = value; }
            }

            public VariableLink VariableLink
            {
                get { return m_variableLink; }
                set { m_variableLink = value; }
            }

            public override string ToString()
            {
                return Text;
            }

            public static ItemTag Create(string text, VariableLink variableLink, IChannel channel)
            {
                return new ItemTag() { Text = text, Channel = channel, VariableLink = variableLink };
            }

            string m_text = string.Empty;
            IChannel m_channel;
            VariableLink m_variableLink;
        }

        /// <summary>
        /// The text joins the channel's description and the link's text, so a channel described as
        /// "Input 1" with a link shown as "Level" yields "Input 1 - Level"; the icon is a new
        /// Bitmap copied from the channel's tree view image.
        /// </summary>
        private object CreateItem(Guid idChannel, BaseData data)
        {
            IChannel channel = m_project.GetChannelByID(idChannel);
            VariableLink variablelink = data as VariableLink;
            return new MetroComboBoxItem()
            {                
                Tag = ItemTag.Create(string.Format("{0} - {1}", channel.Desc, variablelink.ToString()), variablelink, channel),
                Image = new Bitmap(Global.Instance.GetImageTreeView(channel))
            };
        }          

        /// <summary>
        /// Returns null when nothing is selected; otherwise it unwraps the ItemTag that CreateItem
        /// stored in the MetroComboBoxItem's Tag.
        /// </summary>
        private ItemTag GetItem()
        {
            if (this.SelectedItem == null)
                return null;
            return (this.SelectedItem as MetroComboBoxItem).Tag as ItemTag;
        }

        bool m_manual;

        #endregion
        #region Public

        public VariableLink GetVariableExtra()
        {
            ItemTag tag = GetItem();
            if (tag == null)
                return null;

            return tag.VariableLink;
        }

        public IChannel GetPortInExtra()
        {
            ItemTag tag = GetItem();
            if (tag == null)
                return null;

            return tag.Channel;
        }

        #endregion

        #endregion
    }    
}
