/*
 * Binds an edit panel to one ObjectVirtual and writes each user edit straight back into that
 * object. Initialize stores the element and fills every control from it. While it runs, the
 * m_manual flag makes every handler return early, so loading values does not count as an edit.
 * After that, each handler copies the changed control values into the element and raises
 * ValueChanged. Selecting a channel node in the reference tree sets which channel the channel
 * image and the Edit Pattern button act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Priletix.Controls;
using ObvaRo.Interface;
using ObvaRo.Data;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Data.Base_Class;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Reflection;
using EvvaRio.CustomControls;
using System.Security.Principal;
using ObvaRo.Data.Project;
using EvvaRio.Forms.Administrator;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;
using Module = ObvaRo.Data.Configuration.Module;

namespace EvvaRio.CustomControls
{
    public partial class TemplatePanel : UserControlRefreshable
    {
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises ValueChanged with null event args, and only when someone has subscribed.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged == null)
                return;

            ValueChanged(this, null);
        }

        public TemplatePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object being edited. It is null until Initialize runs, so IsValid and every handler
        /// depend on Initialize having been called first.
        /// </summary>
        ObjectVirtual m_element;
        public void Initialize(ObjectVirtual element)
        {
            m_element = element;
            InitializeGUI();
        }
        /// <summary>
        /// Checks the fields in a fixed order: name, category, sub category, then code. It focuses
        /// the first control whose value is missing and returns false. For example, with an empty
        /// Desc and an empty category, only txtName gets focus.
        /// </summary>
        public bool IsValid()
        {
            if (String.IsNullOrEmpty(m_element.Desc))
            {
                txtName.Focus();
                return false;
            }
            if (m_element.IdCategory == Guid.Empty)
            {
                cbDictionaryCategory.Focus();
                return false;
            }
            if (m_element.IdSubCategory == Guid.Empty)
            {
                cbDictionarySubCategory.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(m_element.Info.Code))
            {
                txtCode.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// True while InitializeGUI is filling the controls. Every edit handler returns early while
        /// it is set, so the element is not rewritten from half-filled controls.
        /// </summary>
        bool m_manual;
        private void InitializeGUI()
        {
            m_manual = true;

            btEditPattern.Visible = false;
            txtName.Text = m_element.Desc;
            txtName.Focus();

            ckEmbeddedFunctionMemory.Checked = m_element.ModuleRef.EmbeddedFunction.Memory;

            cbDictionaryCategory.TypeList = ComboBoxDictionary.eTypeList.Category;
            cbDictionaryCategory.SetID(m_element.IdCategory);

            cbDictionarySubCategory.TypeList = ComboBoxDictionary.eTypeList.SubCategory;
            cbDictionarySubCategory.SetID(m_element.IdSubCategory);

            cbType.FontSize = MetroFramework.MetroComboBoxSize.Small;
            cbType.DataSource = Tables.ObjectDefine;
            cbType.SelectedItem = Tables.ObjectDefine.GetItem(m_element.Type);
            cbType.Visible = false;

            txtCode.Text = m_element.Info.Code;
            txtVersion.Set(m_element.Info.Version);

            tvReferences.Initialize(m_element);

            // With Control held, the module list and the linked objects list are not filled. The
            // module list keeps whatever items it had before.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                pbImage.Image = m_element.Image;
                pbImageChannel.Image = null;
                m_manual = false;
                return;
            }
            ckListModules.Items.Clear();
            // Uses the first channel, so the element needs at least one channel. The module
            // checklist is enabled and filled only when that channel is an output channel.
            IChannel first = m_element.GetChannelList()[0] as IChannel;
            ckListModules.Enabled = first is IChannelOutput;
            if (ckListModules.Enabled == true)
            {
                MyBaseDataList<Module> modulesList = Global.Instance.BoardSettings.GetModules(first.VariableTypeID);
                foreach (Module elem in modulesList)
                {
                    // Each module starts checked when its ID is already in OnlyForThereModules.
                    ckListModules.Items.Add(elem, m_element.OnlyForThereModules.Contains(elem.ID));
                }
            }
            VariablesLink tag = m_element.VariablesLink;
            fcbObjects.Initialiaze(tag.GetBaseList(), m_element.GetChannelList());

            pbImage.Image = m_element.Image;
            pbImageChannel.Image = null;
            m_manual = false;
        }

        /// <summary>
        /// Shared by both dictionary combos, so a commit on either one rewrites both IDs.
        /// </summary>
        private void cb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            m_element.IdCategory = cbDictionaryCategory.GetID();
            m_element.IdSubCategory = cbDictionarySubCategory.GetID();
            OnValueChanged();
        }
        private void cbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            m_element.Type = (ObvaRo.Enum.eObjectType)ObvaRo.Enum.Tables.ObjectDefine.GetValue(cbType.SelectedItem);
            OnValueChanged();
        }
        /// <summary>
        /// Shared by the name, code and version boxes. Any change rewrites all three fields from
        /// the current trimmed text.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            m_element.Desc = txtName.Text.Trim();
            m_element.Info.Code = txtCode.Text.Trim();
            m_element.Info.Version = (Version)txtVersion.Get();
            OnValueChanged();
        }
        private void ckEmbeddedFunctionMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            m_element.ModuleRef.EmbeddedFunction.Memory = ckEmbeddedFunctionMemory.Checked;
            OnValueChanged();
        }
        /// <summary>
        /// ItemCheck fires before the checked state changes, so the clicked row is taken from
        /// e.NewValue and every other row from GetItemChecked. Example: with rows A, B and C and
        /// only A checked, checking C rebuilds the list as {A, C}, while unchecking A leaves it
        /// empty.
        /// </summary>
        private void ckListModules_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_manual == true)
                return;
            m_element.OnlyForThereModules.Clear();
            for (int i = 0; i < ckListModules.Items.Count; i++)
            {
                BaseData selectedModule = ckListModules.Items[i] as BaseData;
                if (e.Index == i && e.NewValue == CheckState.Checked)
                {
                    m_element.OnlyForThereModules.Add(selectedModule.ID);
                }
                else if (ckListModules.GetItemChecked(i) == true && e.Index != i)
                {
                    m_element.OnlyForThereModules.Add(selectedModule.ID);
                }
            }
            OnValueChanged();
        }
        /// <summary>
        /// The image ID is passed by ref to the dialog and stored back only when the dialog returns
        /// OK.
        /// </summary>
        private void pbImage_Click(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            Guid idImage = m_element.IdImage;
            if (FormWizardLibraryEditorImages.ShowDialog(pbImage, ref idImage) != System.Windows.Forms.DialogResult.OK)
                return;
            m_element.IdImage = idImage;
            pbImage.Image = m_element.Image;
            OnValueChanged();
        }
        /// <summary>
        /// Tag holds the channel chosen in the tree. Without a chosen channel, clicking the image
        /// does nothing.
        /// </summary>
        private void pbImageChannel_Click(object sender, EventArgs e)
        {
            if (m_manual == true || pbImageChannel.Tag == null)
                return;
            Guid idImage = m_element.GetIdImageChannel(pbImageChannel.Tag);
            if (FormWizardLibraryEditorImages.ShowDialog(pbImageChannel, ref idImage) != System.Windows.Forms.DialogResult.OK)
                return;
            m_element.SetIdImageChannel(pbImageChannel.Tag, idImage);
            pbImageChannel.Image = m_element.GetImage(idImage);
            OnValueChanged();
        }
        private void fcbObjects_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            OnValueChanged();
        }
        private void tvReferences_ValueChanged(object sender, EventArgs e)
        {
            if (m_manual == true)
                return;
            OnValueChanged();
        }
        /// <summary>
        /// Clears the channel image and hides Edit Pattern first, so clicking a node that is not a
        /// channel leaves nothing selected. Output channels also store themselves in the button's
        /// Tag for btEditPattern_Click.
        /// </summary>
        private void tvReferences_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            pbImageChannel.Image = null;
            pbImageChannel.Tag = null;
            btEditPattern.Visible = false;

            if (e.Node.Tag is IChannel)
            {
                pbImageChannel.Tag = e.Node.Tag;
                pbImageChannel.Image = m_element.GetImage(e.Node.Tag as BaseData);
                btEditPattern.Visible = e.Node.Tag is IChannelOutput;
                if (btEditPattern.Visible == true)
                {
                    btEditPattern.Tag = e.Node.Tag;
                    return;
                }
                btEditPattern.Tag = null;
            }
        }
        private void tvReferences_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }
        /// <summary>
        /// Reads the pattern list before the dialog and again after it closes. It then passes both
        /// lists to AlignPatternList and raises ValueChanged whatever way the dialog was closed.
        /// </summary>
        private void btEditPattern_Click(object sender, EventArgs e)
        {
            using (FormEditPatternType frm = new FormEditPatternType())
            {
                IChannelOutput output = btEditPattern.Tag as IChannelOutput;
                frm.Text += " - " + output.Desc;
                BaseDataList listPatternOld = GetPatternList(output);
                frm.Initialize(listPatternOld);
                frm.ShowDialog();

                BaseDataList listPatternNew = GetPatternList(output);
                AlignPatternList(listPatternOld, listPatternNew);
                OnValueChanged();
            }
        }
        /// <summary>
        /// Looks in the element's references for this channel and takes the first list whose key
        /// type implements IPattern. If no such list is found, or the one found is empty, it falls
        /// back to the channel's own pattern list.
        /// </summary>
        BaseDataList GetPatternList(IChannelOutput physical)
        {
            Dictionary<Type, BaseDataList> dictionary = m_element.References[physical.ID];
            BaseDataList lstListReferences = new BaseDataList();
            foreach (KeyValuePair<Type, BaseDataList> elem in dictionary)
            {
                if (typeof(IPattern).IsAssignableFrom(elem.Key))
                {
                    lstListReferences = elem.Value;
                    break;
                }
            }
            if (lstListReferences.Count == 0)
                lstListReferences = physical.GetPatternList();
            return lstListReferences;
        }
        /// <summary>
        /// For each item of the second list, finds the item with the same ID in the first list and
        /// copies that item's Desc and Type onto it. Items with no match keep their values.
        /// </summary>
        void AlignPatternList(BaseDataList listNew, BaseDataList listOld)
        {
            foreach (BaseData elem in listOld)
            {
                IPattern patternOld = elem as IPattern;
                IPattern patternNew = listNew.GetElementByID(patternOld.ID) as IPattern;
                if (patternNew != null)
                {
                    patternOld.Desc = patternNew.Desc;
                    patternOld.Type = patternNew.Type;
                }
            }
        }
    }
}
