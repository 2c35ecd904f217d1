/*
 * A dialog that maps each channel of a cloned virtual-object template onto a channel of a module
 * and records the result in the project's WizardManager. The static ShowDialog is the entry point.
 * It clones and fixes the template and hands the clone back through the ref argument. It then
 * either applies the template directly, refuses because the channel is already registered, or
 * opens the form. Initialize must run before the form loads, because OnLoad builds one
 * TemplatePinCtrl per template channel from m_module and m_data. The OK handler then checks the
 * pins' choices before registering them.
 */
using EvvaRio.CustomControls;
using EvvaRio.FormBase;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using RendaLia;
using GooglePolymer.Tools;
using Language.Data;
using MetroFramework.Drawing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaRio.Forms.Wizard
{
    public class FormApplyTemplate : FormBaseMetro
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DBLayoutPanel metroDBLayoutPanel2;
        private MetroFramework.Controls.MetroButton btOK;
        private MetroFramework.Controls.MetroFlowLayoutPanel fcbObjects;

        /// <summary>
        /// Set only through Initialize, which ShowDialog calls before the form is shown.
        /// InitializeGUI reads both fields on load and would fail on null.
        /// </summary>
        private Module m_module;
        private ObjectVirtual m_data;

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
            this.components = new System.ComponentModel.Container();
            this.metroDBLayoutPanel2 = new System.Windows.Forms.DBLayoutPanel(this.components);
            this.btOK = new MetroFramework.Controls.MetroButton();
            this.fcbObjects = new MetroFramework.Controls.MetroFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.metroDBLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroDBLayoutPanel2
            // 
            this.metroDBLayoutPanel2.AutoSize = true;
            this.metroDBLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.metroDBLayoutPanel2.ColumnCount = 2;
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.metroDBLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.metroDBLayoutPanel2.Controls.Add(this.btOK, 1, 1);
            this.metroDBLayoutPanel2.Controls.Add(this.fcbObjects, 0, 0);
            this.metroDBLayoutPanel2.Location = new System.Drawing.Point(5, 34);
            this.metroDBLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.metroDBLayoutPanel2.Name = "metroDBLayoutPanel2";
            this.metroDBLayoutPanel2.RowCount = 2;
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.metroDBLayoutPanel2.Size = new System.Drawing.Size(241, 35);
            this.metroDBLayoutPanel2.TabIndex = 0;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackgroundImageInverted = true;
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btOK.BackgroundImageShift = new System.Drawing.Point(0, 0);
            this.btOK.BackgroundImageZoom = 100;
            this.btOK.Location = new System.Drawing.Point(163, 9);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseSelectable = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fcbObjects
            // 
            this.fcbObjects.AutoSize = true;
            this.fcbObjects.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fcbObjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroDBLayoutPanel2.SetColumnSpan(this.fcbObjects, 2);
            this.fcbObjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.fcbObjects.FillControl = false;
            this.fcbObjects.FillControlSquare = false;
            this.fcbObjects.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fcbObjects.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.fcbObjects.HideScrollBar = false;
            this.fcbObjects.Location = new System.Drawing.Point(0, 3);
            this.fcbObjects.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.fcbObjects.Name = "fcbObjects";
            this.fcbObjects.ResizeControl = true;
            this.fcbObjects.Size = new System.Drawing.Size(241, 0);
            this.fcbObjects.TabIndex = 0;
            this.fcbObjects.WrapContents = false;
            this.fcbObjects.Paint += new System.Windows.Forms.PaintEventHandler(this.fcbObjects_Paint);
            // 
            // FormApplyTemplate
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackImage = global::EvvaRio.Properties.Resources.Extensions_Folder_48;
            this.BackImagePadding = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.BackMaxSize = 25;
            this.ClientSize = new System.Drawing.Size(253, 76);
            this.Controls.Add(this.metroDBLayoutPanel2);
            this.FontSize = MetroFramework.MetroFormSize.Small;
            this.FontSizeCustom = 15F;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApplyTemplate";
            this.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Apply Template";
            this.TextShitfRight = 27;
            this.Controls.SetChildIndex(this.metroDBLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.metroDBLayoutPanel2.ResumeLayout(false);
            this.metroDBLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override LanguageElement[] GetLanguageElements()
        {
            return new LanguageElement[] { btOK };
        }

        public FormApplyTemplate()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeGUI();
        }

        private void Initialize(Module module, ObjectVirtual data)
        {
            m_module = module;
            m_data = data;
        }

        private void InitializeGUI()
        {
            // Clearing first keeps a repeated load from stacking a second set of pins.
            fcbObjects.Controls.Clear();

            BaseDataList list = m_data.GetChannelList();
            this.BackImage = m_data.Image;

            foreach (BaseData bdata in list) 
            {
                var ctrl = new TemplatePinCtrl();
                ctrl.StyleManager = this.StyleManager;

                // For channel types other than the three below, the pin is initialised with a null
                // choice list.
                BaseDataList comboList = null;
                if (bdata is PhysicalInput)
                {
                    comboList = m_module.Inputs.GetBaseList();
                }
                else if (bdata is PhysicalOutput)
                {
                    comboList = m_module.Outputs.GetBaseList();
                }
                else if (bdata is GeneralOutput)
                {
                    comboList = m_module.OutputsGeneral.GetBaseList();
                }

                Image img = m_data.GetImage(bdata);
                ctrl.Initialize(bdata, comboList, m_data, img);
                fcbObjects.Controls.Add(ctrl);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Dictionary<IChannel, Guid> dict = new Dictionary<IChannel, Guid>();
           
            // The foreach cast assumes every child is a TemplatePinCtrl, as InitializeGUI adds.
            foreach (TemplatePinCtrl c in fcbObjects.Controls)
            {
                Guid id = c.GetID();
                IChannel ch = c.GetItem();
                // A pin with no choice, or a choice already taken by an earlier pin, aborts the
                // whole OK. Focus moves to that pin, the dialog stays open and nothing is
                // registered.
                if (ch == null)
                {
                    c.Focus();
                    return;
                }

                if (dict.ContainsKey(ch))
                {
                    c.Focus();
                    return;
                }

                // Only target channels that are still empty get a mapping. A chosen channel that
                // is not empty passes validation but is silently not mapped.
                if (ch.IsEmpty())
                {
                    dict.Add(ch, id);
                }
            }
            var dlist = m_data.GetChannelList();
            foreach(var kvp in dict)
            {
                // The description comes from the template channel whose ID matches the pin's ID.
                Global.Instance.Project.WizardManager.Add(kvp.Key, m_data, kvp.Value, dlist.Find(channel => channel.ID == kvp.Value).Desc);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public static DialogResult ShowDialog(Form owner, ref ObjectVirtual data, IChannel channel, IList collection)
        {
            // The caller's data is replaced by the fixed clone on every path, including Cancel.
            Guid pinor = Guid.Empty;
            var module = channel.Parent as Module;

            var data2 = data.Clone();
            data = data2;
            data.Fix();
            
            if (!data2.MoreObject())
            {
                // A template with no further objects is applied without a dialog, mapping its
                // first channel onto the given channel.
                pinor = data.GetChannelList()[0].ID;
                Global.Instance.Project.WizardManager.Add(channel, data2, pinor);

                if (channel is LogicFunction)
                {
                    var lf = channel as LogicFunction;
                    // The logic function is named by its 1-based position, so index 2 in the
                    // collection gives number 3 in the localized format.
                    lf.Desc = string.Format(Global.Instance.GetStringLanguage(ID_Label.TREENODE_LOGIC_FUNCTION_i), collection.IndexOf(channel) + 1);
                    lf.Initialize(data2);
                }

                return DialogResult.OK;
            }

            var otemp = Global.Instance.Project.WizardManager.GetChannel(channel, false);
            if (otemp != null)
            {
                // A channel that already has a wizard entry is not templated again.
                return DialogResult.Cancel;
            }

            var ret = DialogResult.None;
            var form = new FormApplyTemplate();
            // Centres the form on the owner by hand. For example, owner Left 100, Width 800 and
            // form Width 260 give x = 100 + 400 - 130 = 370.
            int x = owner.Left + owner.Width / 2 - form.Width / 2;
            int y = owner.Top + owner.Height / 2 - form.Height / 2;
            form.Initialize(module, data2);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
            ret = form.ShowDialog();

            return ret;
        }

        private void fcbObjects_Paint(object sender, PaintEventArgs e)
        {
            // Draws a drop shadow under the pin controls in the theme's disabled-label colour.
            GooglePolymer.Tools.ControlPaint.DrawShadowDown(e.Graphics, fcbObjects.Controls, 1, MetroPaint.ForeColor.Label.Disabled(this.Theme));
        }
    }
}
