/*
 * Wizard configuration holding template-to-action relationships, a custom object table and logic
 * function flags, plus queries against them. Initialize rebuilds Relationships from a template
 * list, one entry per template, and seeds each action with input and output code "0". ApplyFilter
 * and OrderByAction use the relationships for a given pair of templates to narrow or reorder a
 * list of VariableLink items. GetType and the CanUse methods look up a virtual object's code in
 * CustomObjectList, and CanUsed checks the logic function flags.
 */
using System;
using ObvaRo.Data.Project;
using ObvaRo.Data.Project_Wizard;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Settings.Wizard;

namespace ObvaRo.Data
{
    [Serializable]
    public class WizardSettings
    {
        private RelationshipList m_Relationships = new RelationshipList();
        private CustomObjectCollection m_customObjectList = new CustomObjectCollection();
        private LogicFunctionSetting m_logicFunctionSetting = new LogicFunctionSetting();
        private Guid m_ID_ShadeManualUp;
        private Guid m_ID_ShadeManualDown;
        public RelationshipList Relationships
        {
            get { return m_Relationships; }
            set { m_Relationships = value; }
        }

        public CustomObjectCollection CustomObjectList
        {
            get { return m_customObjectList; }
            set { m_customObjectList = value; }
        }


        public LogicFunctionSetting LogicFunctionSetting
        {
            get { return m_logicFunctionSetting; }
            set { m_logicFunctionSetting = value; }
        }

        public Guid ActionID_ShadeManualUp
        {
            get { return m_ID_ShadeManualUp; }
            set { m_ID_ShadeManualUp = value; }
        }

        public Guid ActionID_ShadeManualDown
        {
            get { return m_ID_ShadeManualDown; }
            set { m_ID_ShadeManualDown = value; }
        }

        /// <summary>
        /// Replaces Relationships entirely. Each template contributes its code, version text and
        /// full path, plus one action per variable link.
        /// </summary>
        public void Initialize(ObjectVirtualList list)
        { 
            Relationships = new RelationshipList();

            foreach (ObjectVirtual template in list)
            {
                Relationship relationships = new Relationship();

                relationships.Code = template.Info.Code;
                relationships.Version = template.Info.VersionText();
                relationships.Desc = template.FullPathName;
                
                foreach (VariableLink link in template.VariablesLink)
                {
                    Relationship.Action action = new Relationship.Action();
                    action.ID = link.IdAction;
                    action.CodesInput.Add("0");
                    action.CodesOutput.Add("0");

                    relationships.ActionList.Add(action, true);
                }

                Relationships.Add(relationships, true);
            } 
        }

        public void ApplyFilter(ref BaseDataList list, Template templateIn)
        { 

        }

        /// <summary>
        /// Only relationships whose Code equals the output template's code count, and whose Version
        /// is empty or equal to its version text. Among those, a VariableLink is kept when the
        /// relationship links its action to the input template's code. Every other item is dropped.
        /// The caller's variable is pointed at the new list, and the original list object is left
        /// as it was.
        /// </summary>
        public void ApplyFilter(ref BaseDataList list, TemplateInfo templateIn, TemplateInfo templateOut)
        {
            BaseDataList nr = new BaseDataList();
            foreach (Relationship relationship in Relationships)
            {
                if (relationship.Code == templateOut.Code)
                {
                    if (string.IsNullOrEmpty(relationship.Version) || relationship.Version == templateOut.VersionText())
                    {
                        foreach (ObvaRo.Data.Base_Class.BaseData data in list)
                        {
                            if (data is VariableLink)
                            {
                                VariableLink link = data as VariableLink;
                                if (relationship.Contains(link.IdAction, templateIn.Code))
                                    nr.Add(data,true);
                            }
                        }
                    }
                }
            }
            list = nr;
        }

        /// <summary>
        /// Uses the same relationship match as ApplyFilter, but the output follows each
        /// relationship's ActionList order, and each action takes only its first matching link.
        /// With actions A then B and input [linkB, linkA], the result is [linkA, linkB].
        /// </summary>
        public void OrderByAction(ref BaseDataList list, TemplateInfo templateIn, TemplateInfo templateOut)
        {
            BaseDataList nr = new BaseDataList();
            foreach (Relationship relationship in Relationships)
            {
                if (relationship.Code == templateOut.Code)
                {
                    if (string.IsNullOrEmpty(relationship.Version) || relationship.Version == templateOut.VersionText())
                    {
                        foreach (Relationship.Action action in relationship.ActionList)
                        {
                            foreach (ObvaRo.Data.Base_Class.BaseData data in list)
                            {
                                if (data is VariableLink)
                                {
                                    VariableLink link = data as VariableLink;
                                    if (action.ID == link.IdAction &&
                                        action.Contains(templateIn.Code)) 
                                        {
                                            nr.Add(data, true);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            list = nr;
        }

        public ObjectVirtual.eType GetType(ObjectVirtual data)
        {
            // A null object has type None and is never looked up.
            if (data == null)
                return ObjectVirtual.eType.None;
            string code = data.Info.Code;

            return CustomObjectList.GetType(code);
        }

        /// <summary>
        /// Codes missing from the custom object table can't be used as templates.
        /// </summary>
        public bool CanUseForTemplate(ObjectVirtual data)
        {
            if (data == null)
                return false;

            string code = data.Info.Code;

            CustomObject customObject = CustomObjectList.GetItem(code);
            if (customObject == null)
                return false;

            return customObject.Template;
        }

        /// <summary>
        /// Requires a custom object entry with Connection set. An empty ActionsId list allows every
        /// action. Otherwise the action's GUID, in its default hyphenated string form, must appear
        /// in ActionsId.
        /// </summary>
        public bool CanUseForConnection(ObjectVirtual data, Guid idAction)
        {
            if (data == null)
                return false;

            string code = data.Info.Code;

            CustomObject customObject = CustomObjectList.GetItem(code);
            if (customObject == null)
                return false;

            if (!customObject.Connection)
                return false;

            if (customObject.ActionsId.Count == 0)
                return customObject.Connection;
            else
                return customObject.ActionsId.Contains(idAction.ToString());



        }

        /// <summary>
        /// Delegates to the global user interface settings, so this instance's own data plays no
        /// part.
        /// </summary>
        public bool IsType(ObvaRo.Enum.eTypeObject type, string code)
        {
            return Global.Instance.UserInterfaceSettings.Items.Equal(code, type);
        }

        /// <summary>
        /// The first logic function with a matching code decides. A code with no entry counts as
        /// usable.
        /// </summary>
        public bool CanUsed(string code)
        {
            foreach (ObvaRo.Settings.Wizard.LogicFunction function in LogicFunctionSetting.LogicFunctions)
            {
                if (function.Code == code)
                    return function.Used;
            }

            return true;
        }
    }
}
