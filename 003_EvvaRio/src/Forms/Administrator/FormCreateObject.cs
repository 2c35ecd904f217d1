/*
 * Builds a new ObjectVirtual from a module and a list of channel objects, lets the user edit it in
 * the template panel, and on Create adds it to the wizard library's object list and raises a
 * wizard library autosave. SetObject has to be called before the form is shown, because OnLoad
 * hands the built element to the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvvaRio.Properties;
using RendaLia.Data;
using RendaLia.Enum;
using DataSourceChange.Data;
using ObvaRo.Data.Project;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;

namespace EvvaRio.Forms.Administrator
{
    public partial class FormCreateObject : FormBase.FormBaseMetro
    {
        #region Attribut

        private Module m_elementRef = null;
        private ObjectVirtual m_element = null;
        private ObvaRo.Data.BaseDataList m_objectListRef = null;

        #endregion

        #region constructor

        public FormCreateObject()
        {
            InitializeComponent();
        }

        #endregion 

        #region Override 

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e); 

            templatePanel.Initialize(m_element); 
        }

        #endregion 

        #region private

        private Image GetImage(BaseData element)
        {
            // Returns the image of the channel's variable type, or null for any element that is
            // not an IChannel.
            if (element is IChannel)
            {
                IChannel channel = element as IChannel;

                return channel.VariableTypeRef.Image;
            }

            return null;
        }

        #endregion 

        #region Public

        public void SetObject(Module module, ObvaRo.Data.BaseDataList objectList)
        {
            bool newObject = false;

            m_elementRef = module;
            m_objectListRef = objectList;

            // A fresh element is created on every call, so calling this again discards any earlier
            // edits.
            m_element = new ObjectVirtual(); 

            // The description is taken from the variable type of the first entry, so the list must
            // hold at least one element and that first element must be an IChannel.
            m_element.Desc = (m_objectListRef[0] as IChannel).VariableTypeRef.ToString();

            // The wait cursor covers only the Copy call and is reset right after it.
            Cursor.Current = Cursors.WaitCursor;

            m_element.Copy(m_elementRef, m_objectListRef, newObject);

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Event

        private void btCreate_Click(object sender, EventArgs e)
        {
            // While the panel reports invalid input, nothing is added and the form stays open.
            if (templatePanel.IsValid() == false) return;
             
            Global.Instance.WizardLibrary.Update();

            Global.Instance.WizardLibrary.ObjectList.AddElement(m_element, false);

            // The autosave is raised only after the element has been added, so the saved library
            // includes it.
            RaiseEvent(eContext.Autosave, eAutoSaveType.WizardLibrary);

            Close();
             
        }

        #endregion
    }
}
