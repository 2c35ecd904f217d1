/*
 * Builds the triggers gateway file by filling nested text templates from the trigger data of
 * user-interface categories. Reading TagsReplace walks the categories section and renders a
 * Triggers_Element template for each defined trigger. Each of a trigger's actions renders a
 * Triggers_Element_Action template, whose list holds Triggers_Element_Request text, one per
 * request. At each level the inner pieces are gathered in a Lines collection, and the joined
 * result is pasted into the parent's LIST sub-tag. All data is read through SelectedObject, which
 * must be an IUserInterfaceManager whose index holds a Section_Categories under
 * eSection.categories.
 */
using System;
using System.Collections.Generic;
using DataSourceChange.Data;
using LannoTro.Base;
using LannoTro.Gateway.Base;
using ObvaRo.Data;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Json;
using LannoTro.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;

namespace LannoTro.Gateway
{
    public class TriggersJson : Base.TemplateBase
    {
        public override ObvaRo.Data.Gateway.eGatewayFile GetGatewayFileType()
        {
            return ObvaRo.Data.Gateway.eGatewayFile.Triggers;
        }

        /// <summary>
        /// Yields null when SelectedObject is not an IUserInterfaceManager. Selections and
        /// GetAction then dereference it, so the selected object must be of that type before
        /// TagsReplace is read.
        /// </summary>
        private IUserInterfaceManager UserInterfaceEngine { get { return SelectedObject as IUserInterfaceManager; } }
        private IndexSectionList Selections { get { return UserInterfaceEngine.Index.Sections; } }
        /// <summary>
        /// The as cast gives null if the categories entry is another section type, and GetList
        /// would then fail on list.Items.
        /// </summary>
        private Section_Categories Categories { get { return Selections[ObvaRo.Enum.eSection.categories] as Section_Categories; } }

        /// <summary>
        /// Created once on first read. The LIST entry starts empty, and its real text is supplied
        /// by TagsReplace.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();
                    m_tags.Add(eSubTag.LIST, string.Empty);
                }
                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                Dictionary<object, string> values = base.TagsReplace;
                // Dictionary.Add throws if the base result already holds LIST. The whole trigger
                // list is rebuilt on every read of this property.
                values.Add(eSubTag.LIST, GetList(Categories));
                return values;
            }
        }

        /// <summary>
        /// Only types whose Category equals eCategories.All are walked. Within them, each category
        /// may yield up to two triggers, one from SpecificData and one from SpecificData2, and each
        /// is skipped unless it is a defined SpecificData_Trigger.
        /// </summary>
        private string GetList(Section_Categories list)
        {
            Lines lst = new Lines();

            foreach (VirtualObject_Types tipologia in list.Items)
            {
                if (object.Equals(tipologia.Category, eCategories.All))
                {
                    // ciclo le categorie
                    foreach (VirtualObject_Category categoria in tipologia.Items)
                    {
                        SpecificData_Trigger specialData = categoria.SpecificData as SpecificData_Trigger;
                        if (specialData != null && specialData.IsDefined())
                            lst.Add(GetTrigger(categoria, specialData));

                        specialData = categoria.SpecificData2 as SpecificData_Trigger;
                        if (specialData != null && specialData.IsDefined())
                        {
                            // This overwrites the stored description of the second trigger; for
                            // example, a category with Desc "Hall" gets "Hall-Dimming", and the
                            // rendered text carries it. Unlike the first trigger, it is rendered
                            // with duplicateRequest set.
                            specialData.Description = string.Format("{0}-Dimming", categoria.Desc);
                            lst.Add(GetTrigger(categoria, specialData, true));
                        }
                    }
                }
            }

            return lst.JoinList;
        }

        /// <summary>
        /// Each GetContents call after the first takes the text built so far as its last argument,
        /// so the sub-tag substitutions accumulate on one string.
        /// </summary>
        private string GetTrigger(VirtualObject_Category obj, SpecificData_Trigger specialData, bool duplicateRequest = false) 
        {
            TemplateBase template = Templates[TemplateBase.eTemplatesFile.Triggers_Element];

            string txt = template.GetContents(SubTags[TemplateBase.eSubTag.NAME], specialData.Name);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.DESCRIPTION], specialData.Description, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.ID], specialData.ID, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.VARIABLE_ID], specialData.ComparerVariable, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.POLLING_TIME], specialData.Polling_time, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.POLICY], specialData.Policy, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.NOT_PROGRAM], specialData.NotProgrammable, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.ENABLED], specialData.Enabled, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.AUTODIMMING], specialData.Autodimming, txt);
                      
            Lines lst = new Lines();
            // Actions that the NONE type check accepts are always added and never get the
            // duplicate flag. Other actions are added only when they are defined, their comparison
            // operator is allowed for the trigger's operator type, and the trigger flag is true;
            // these pass duplicateRequest on.
            foreach (ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.Action item in specialData.Actions)
            {
                if (SpecificData_Trigger.CanUseType_NONE(specialData, item)==true)
                {
                    lst.Add(GetAction(item, specialData));
                }else
                if( item.IsDefined() && SpecificData_Trigger.CanUseThisAction(specialData.TypeOperator,item.ComparisonOperator) && specialData.Trigger == true)
                {
                    lst.Add(GetAction(item, specialData, duplicateRequest));
                }
            }

            // The joined action texts fill the element's LIST sub-tag, in the order of
            // specialData.Actions.
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.LIST], lst.JoinList, txt);
            return txt;
        }

        /// <summary>
        /// Fills the Triggers_Element_Action template by the same chained substitution. The
        /// comparison operator is written as the DescriptionExtra of its OperationDefine entry, and
        /// VALUES comes from the trigger data combined with the engine's ExtraInfo.
        /// </summary>
        private string GetAction(ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.Action item, SpecificData_Trigger specialData, bool duplicateRequest = false)
        {
            TemplateBase template = Templates[TemplateBase.eTemplatesFile.Triggers_Element_Action];
            string txt = template.GetContents(SubTags[TemplateBase.eSubTag.NAME], item.Name);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.ID], item.ID, txt);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.COMPARISON_OPERATOR], Tables.OperationDefine.GetItem(item.ComparisonOperator).DescriptionExtra, txt);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.VALUES], specialData.GetValues(item,UserInterfaceEngine.ExtraInfo), txt);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.COMPARISON_TYPE], item.ComparisonType, txt);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.CHECK_CONDITION], item.ContinuousCheckCondition, txt);
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.AUTODIMMING_SETPOINT], item.AutodimmingAdjustableSetPoint, txt);                    
            txt = template.GetContents(SubTags[TemplateBase.eSubTag.SAVE_TO_DB], item.SaveToDB, txt);                    
            
            // Actions that pass the NONE check get an empty LIST, and no requests are built for
            // them.
            if (SpecificData_Trigger.CanUseType_NONE(specialData, item) == true)
            {
                txt = template.GetContents(SubTags[TemplateBase.eSubTag.LIST], string.Empty, txt);
            }
            else
            {
                txt = template.GetContents(SubTags[TemplateBase.eSubTag.LIST],GetRequestList(specialData, item,duplicateRequest), txt);
            }

            return txt;
        }

        private object GetRequestList(SpecificData_Trigger specialData, ObvaRo.Data.UserInterfaceWeb.Engine.SpecificData_Trigger.Action item, bool duplicateRequest = false)
        {
            Lines output = new Lines();

            // Se devo processare la duplicazione del comando lo faccio
            if (duplicateRequest == true && item.Requests.Count > 1)
            {
                // L'action del dimming deve avere 2 commandi request
                output.Add(GetRequest(specialData, item.ComparisonOperator, item.Requests[0].Items));
                output.Add(GetRequest(specialData, item.ComparisonOperator, item.Requests[0].Items));
                return output.JoinList;
            }
            else
            {
                // Each request of the action yields one rendered request, in list order, and these
                // are joined into the action's LIST.
                foreach (var request in item.Requests)
                {
                    output.Add(GetRequest(specialData, item.ComparisonOperator, request.Items));
                }
            }

            return output.JoinList;
        }
      
        /// <summary>
        /// Returns an empty string when the NONE check passes for this operator. Otherwise the
        /// compiled write request for the list, built with the trigger's autodimming flag, fills
        /// the LIST sub-tag of the Triggers_Element_Request template.
        /// </summary>
        private object GetRequest(SpecificData_Trigger specialData, eComparisonOperator operatorType, BaseDataGUIList list)
        {
             if (SpecificData_Trigger.CanUseType_NONE(specialData, operatorType) == true)
             {
                 return string.Empty;
             }
                   


            TemplateBase template = Templates[TemplateBase.eTemplatesFile.Triggers_Element_Request];

            string txt = template.GetContents(SubTags[TemplateBase.eSubTag.LIST], TemplateBase.Compile_Trigger_WriteRequest(list, specialData.Autodimming));
            
            // Every single quote becomes a backslash followed by a double quote, and each CR and
            // LF becomes a space, so the request text has no raw line breaks; for example, a'b'
            // followed by CR LF turns into a\"b\" followed by two spaces.
            txt = txt.Replace("'", "\\\"");

            txt = txt.Replace("\n", " ");
            txt = txt.Replace("\r", " ");
            return txt;
        }        
    }
}
