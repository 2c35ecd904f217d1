/*
 * Builds the Scenarios gateway file by replacing the scenarios marker with one Scenarios_Element
 * block per scenario. Each block's LIST holds the scenario's write requests, rendered by
 * Compile_WriteRequest through the element, RGB and trigger templates. Scenarios with no requests
 * are left out and recorded in Errors, which GatewayManager.GetErrors returns.
 */
using System;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using LannoTro.Gateway.Base;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Json;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.Gateway;

namespace LannoTro.Gateway
{
    public class ScenarionsJs:TemplateBase
    {
        public override eGatewayFile GetGatewayFileType()
        {
            return eGatewayFile.Scenarios;
        }

        /// <summary>
        /// This is null when SelectedObject is not a Scenarios instance.
        /// </summary>
        Scenarios m_item { get { return (SelectedObject as Scenarios); } }

        /// <summary>
        /// Built once and cached in m_tags; the tag marker is the text "// [PRILETIX_SCENARIOS]"
        /// placed in the template.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get 
            {
                if (m_tags == null)
                {
                    m_tags = new Dictionary<object, string>();

                    m_tags.Add(eTags.PRILETIX_SCENARIOS, String.Format("// [{0}]", eTags.PRILETIX_SCENARIOS));
                }

                return m_tags;
            }
        }

        public override Dictionary<object, string> TagsReplace
        {
            get
            {
                // The base replacements are extended with the rendered scenario list under the
                // same key used in Tags.
                Dictionary<object, string> outCollection = base.TagsReplace;

                outCollection.Add(eTags.PRILETIX_SCENARIOS, GetContents(m_item));

                return outCollection;
            }
        }

        private string GetContents(Scenarios data)
        {
            string outCollection=String.Empty;
            Lines lines = new Lines();

            TemplateBase template;

            foreach (VirtualObject_Scenario virtualObject in data.Items)
            {
                //vengono visualizzati solo scenari aventi almeno una richiesta
                if (virtualObject.Items.Count == 0)
                {
                    // An empty scenario is reported as " - " followed by its text, one entry per
                    // skipped scenario.
                    Errors.Add(" - " + virtualObject.ToString());
                    continue;
                }

                template = Templates[eTemplatesFile.Scenarios_Element];
      
                // The first call fills the template itself, and each later call takes the previous
                // result. COMMENT gets the description in upper case, so "Night" becomes "NIGHT",
                // while NAME keeps "Night" as written.
                outCollection = template.GetContents(SubTags[eSubTag.COMMENT], virtualObject.Desc.ToUpper());
                outCollection = template.GetContents(SubTags[eSubTag.ID], virtualObject.ID, outCollection);
                outCollection = template.GetContents(SubTags[eSubTag.NAME], virtualObject.Desc, outCollection);
                outCollection = template.GetContents(SubTags[eSubTag.LIST],GetSequence(virtualObject),outCollection);

                lines.Add(outCollection);
            }

            return lines.JoinList;
        }

        private string GetSequence(VirtualObject_Scenario scenario)
        {
            TemplateBase templateElement   = Templates[eTemplatesFile.Scenarios_Element_WriteRequests_Element];
            // The three templates are passed in together so each write request in scenario.Items
            // is rendered with its RGB and trigger parts. The result is turned into text for the
            // LIST tag.
            return Compile_WriteRequest(
                templateElement,
                Templates[eTemplatesFile.Scenarios_Element_WriteRequests_Element_RGB], 
                Templates[eTemplatesFile.Scenarios_Element_WriteRequests_Element_Trigger],
                scenario.Items,
                false).ToString();
        }
    }
}
