/*
 * Lets the user pick, add, replace or delete images in the wizard library's image collection,
 * shown as 50x50 thumbnails. The static ShowDialog opens the form beside a given control and
 * preselects the image with the given Guid. A left click on a thumbnail stores that image and
 * closes with OK, and the Guid goes back to the caller. The add button and the context menu change
 * the collection directly and raise an autosave event after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ObvaRo.Data.Base_Class;
using ObvaRo.Base_Class;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormWizardLibraryEditorImages : FormBase.FormBaseMetro
    {
        //---------------------------------------------------------------
        #region Methods Multilanguage

        protected override Language.Data.LanguageElement[] GetLanguageElements()
        {
            return new Language.Data.LanguageElement[] { };
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Property

        object m_sender;
        public object Sender
        {
            get { return m_sender; }
            set { m_sender = value; }
        }

        /// <summary>
        /// The chosen image: set from the caller's Guid before showing, replaced by a left click,
        /// and read back after OK.
        /// </summary>
        private BaseDataImage m_element;
        private Guid GetElement()
        {
            // In this form, OK is set only by ctrl_MouseClick, which assigns m_element first, so
            // this is read only after a thumbnail was picked.
            return m_element.ID;
        }

        private void SetElement(Guid id)
        {
            // AddControlItem compares this object by reference with the collection's items to
            // decide which thumbnail to highlight.
            m_element = Items.GetElementByID(id);
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Construtor e Load

        public FormWizardLibraryEditorImages()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The flag starts cleared and is raised only while Initialize rebuilds the thumbnails.
            m_manual = false;
            Initialize();
        }


        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Diversos

        private void Close(DialogResult dialogResult)
        {
            this.DialogResult = dialogResult;
            this.Close();
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Initialize

        void Initialize()
        {
            m_manual = true;

            DetailUpDate();

            m_manual = false;
        }

        private void DetailUpDate()
        {
            txtDesc.Text = string.Empty;
            //
            flpImages.SuspendLayout();
            // Layout is suspended so the panel lays out once after all thumbnails are added, not
            // once per image.
            flpImages.Controls.Clear();
            foreach (BaseDataImage item in Items)
            {
                AddControlItem(item);
            }
            flpImages.ResumeLayout();
        }

        private void AddControlItem(BaseDataImage item)
        {
             Control ctrl = CreateControl(item);
             // Reference equality: only the same instance that SetElement obtained from Items gets
             // the selection border.
             if (item == m_element)
             {
                 Select(ctrl);
             }
             flpImages.Controls.Add(ctrl);
        }
        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Controls

        PictureBox m_ctrlSelected;
        /// <summary>
        /// At most one thumbnail carries a border. The previous one is cleared first, and the cast
        /// holds because every thumbnail comes from CreateControl.
        /// </summary>
        private void Select(Control sender)
        {
            PictureBox ctrl = sender as PictureBox;
            if (m_ctrlSelected != null) m_ctrlSelected.BorderStyle = BorderStyle.None;
            ctrl.BorderStyle = BorderStyle.FixedSingle;
            m_ctrlSelected = ctrl;
        }

        private Control CreateControl(BaseDataImage item)
        {
            PictureBox pic = new PictureBox();
            pic.Image = item.Image;
            pic.Size = new Size(50, 50);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            // Tag links the thumbnail back to its data item, which the click and menu handlers
            // read.
            pic.Tag = item;
            pic.MouseEnter += new EventHandler(ctrl_MouseEnter);
            pic.MouseLeave += new EventHandler(ctrl_MouseLeave);
            pic.MouseClick += new MouseEventHandler(ctrl_MouseClick);
            // All thumbnails share one menu, so the menu handlers use SourceControl to tell which
            // thumbnail was right-clicked.
            pic.ContextMenuStrip = contextMenuStrip1;
            //
            return pic;
        }
        private void ctrl_MouseClick(object sender, MouseEventArgs e)
        {
            // Other buttons are ignored here so that a right click only opens the context menu and
            // does not pick the image.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            Control ctrl = sender as Control;
            m_element = ctrl.Tag as BaseDataImage;
            Close(DialogResult.OK);
        }

        private void ctrl_MouseLeave(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            // White matches the panel background, so leaving a thumbnail undoes the hover colour
            // set in ctrl_MouseEnter.
            ctrl.BackColor = Color.White;
        }

        private void ctrl_MouseEnter(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            ctrl.BackColor = Color.LightBlue;
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Events Menu

        private void replaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PictureBox ctrl = ((sender as System.Windows.Forms.ToolStripMenuItem).Owner as System.Windows.Forms.ContextMenuStrip).SourceControl as PictureBox;
            //
            BaseDataImage dataItem = ctrl.Tag as BaseDataImage;
            Image img = Global.Instance.LoadImage();
            // A cancelled load leaves the item untouched and raises no autosave.
            if (img == null) return;
            //
            dataItem.Image = img;
            // The data item and the thumbnail are both updated, so the display matches without
            // rebuilding the panel.
            ctrl.Image = img;

            RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardLibrary);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = ((sender as System.Windows.Forms.ToolStripMenuItem).Owner as System.Windows.Forms.ContextMenuStrip).SourceControl;
            BaseDataImage dataItem = ctrl.Tag as BaseDataImage;
            // The item is removed from the collection, then from the panel, and the control is
            // disposed once it is detached.
            Items.Remove(dataItem);
            flpImages.Controls.Remove(ctrl);
            ctrl.Dispose();
            //

            RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardLibrary);
        }

        #endregion
        //---------------------------------------------------------------

        //---------------------------------------------------------------
        #region Events

        private ObvaRo.Dictionary.DictionaryGuidImage Items {get {return Global.Instance.WizardLibrary.ImageCollection;}}

        private void btAdd_Click(object sender, EventArgs e)
        {
            Image img = Global.Instance.LoadImage();
            if (img == null) return;
            BaseDataImage item = new BaseDataImage();
            item.Image = img;
            Items.AddElement(item, true);
            // The new thumbnail is appended at the end of the panel without rebuilding the others.
            AddControlItem(item);
            RaiseEvent(RendaLia.Data.eContext.Autosave, RendaLia.Enum.eAutoSaveType.WizardLibrary);
        }

        #endregion
        //---------------------------------------------------------------

        #region Dialog

        public static DialogResult ShowDialog(Control control, ref Guid idImage)
        {
            // The control's location is mapped to screen coordinates through its form, then moved
            // right by the control's width. For example, a mapped point (400, 200) and a width of
            // 120 place the dialog at (520, 200). The designer's manual start position makes the
            // form keep this location.
            Point point = control.FindForm().PointToScreen(control.Location);

            point = new Point(point.X + control.Width, point.Y);

            // Cria form
            DialogResult dialogResult = DialogResult.None;
            FormWizardLibraryEditorImages f = new FormWizardLibraryEditorImages();
            f.Location = point;
            // The selection is set before showing, so OnLoad can highlight the matching thumbnail.
            f.SetElement(idImage);
            dialogResult = f.ShowDialog();
            // idImage is overwritten only on OK; on any other result the caller keeps its original
            // Guid.
            if (dialogResult == DialogResult.OK)
            {
                idImage = f.GetElement();
            }

            // Retorna o resultado do dialogo
            return dialogResult;
        }

        #endregion
    }
}
