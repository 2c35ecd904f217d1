/*
 * Builds the text that replaces the VARS_READ_CONDITIONING placeholder in the
 * variables-conditioning gateway output. Tags registers the placeholder string. TagsReplace maps
 * that same key to the content built by GetContentsVarConditioning. That method walks the
 * categories section of the selected object, picks an element template for each qualifying virtual
 * object and fills its sub-tags with the object's variable ids, plus precision for sensors. The
 * results are collected in category and item order and then joined.
 */
using System.Collections.Generic;

using ObvaRo.Json;
using ObvaRo.Enum;
using Fds = ObvaRo.Data;
using LannoTro.Gateway.Base;


namespace LannoTro.Gateway
{
    public class VariablesConditioningJs : TemplateBase
    {
        #region Overrides
        public override Fds.Gateway.eGatewayFile GetGatewayFileType()
        {
            return Fds.Gateway.eGatewayFile.VariablesConditioning;
        }
        /// <summary>
        /// Uses an as-cast, so it yields null when SelectedObject holds any other type; Categories
        /// and the content build read through it.
        /// </summary>
        private Fds.UserInterfaceWeb.Engine.IndexSectionList Selections
        {
            get
            {
                return  this.SelectedObject as Fds.UserInterfaceWeb.Engine.IndexSectionList; 
            }
        }
        private Fds.UserInterfaceWeb.Engine.Section_Categories Categories
        {
            get
            {
                return Selections[ eSection.categories ] as Fds.UserInterfaceWeb.Engine.Section_Categories;
            }
        }

        /// <summary>
        /// The dictionary is built on every read but stored in m_tags only on the first read, so
        /// later reads return that first instance.
        /// </summary>
        public override Dictionary<object, string> Tags
        {
            get
            {
                var tags = new Dictionary<object, string> { { eTags.VARS_READ_CONDITIONING, "// [VARS_READ_CONDITIONING]" } };

                return (m_tags == null) ? m_tags = tags : m_tags;
            }
        }

        /// <summary>
        /// Starts from the base class's replacement map and adds the generated lines under the same
        /// key that Tags registers, pairing the placeholder with its content.
        /// </summary>
        public override Dictionary<object, string> TagsReplace
        {



            get
            {
                var       tags    = base.TagsReplace;

                tags.Add( eTags.VARS_READ_CONDITIONING        , GetContentsVarConditioning() );

                return    tags;
            }
        }
        private string GetContentsVarConditioning()
        {
            Lines  lines	 = new Lines();

            foreach( Fds.UserInterfaceWeb.Engine.VirtualObject_Types type in Categories.Items )
            {
                // Temperature and Sensors categories are handled alike; the element template is
                // chosen per object by its VOType, not by its category.
                if( type.Category.Equals( eCategories.Temperature ) || type.Category.Equals( eCategories.Sensors ) )
                {
                    foreach( Fds.UserInterfaceWeb.Engine.VirtualObject_Category vobject in type.Items )
                    {
                        // Because this is an as-cast, trigger is null when SpecificData is not a
                        // SpecificData_Trigger; both sub-tags below read from it.
                        Fds.UserInterfaceWeb.Engine.SpecificData_Trigger trigger= vobject.SpecificData as Fds.UserInterfaceWeb.Engine.SpecificData_Trigger;

                        TemplateBase templateLoaded;

                        switch( vobject.VOType )
                        {
                            case eVOType.temperature_sensor:
                                templateLoaded = Templates[ eTemplatesFile.VariablesConditioning_Element_Temperature ];
                                break;


							case eVOType.current_sensor:
								templateLoaded = Templates[eTemplatesFile.VariablesConditioning_Element_Current];
								break;

                            case eVOType.luminosity_sensor:
                                templateLoaded = Templates[ eTemplatesFile.VariablesConditioning_Element_Luminosity ];
     							break;;

                            // Any other VOType skips the object: continue advances the inner
                            // foreach, so no line is added.
                            default: continue;
                        }


                        // The substitutions are chained: the first call receives null and the
                        // second receives the first call's output, so the id and the precision end
                        // up in one string.
                        string contents = templateLoaded.GetContents( SubTags[ eSubTag.VARIABLE_ID ]         , trigger.ComparerVariable , null );
                        contents        = templateLoaded.GetContents( SubTags[ eSubTag.PRECISION ]          , trigger.Precision        , contents );

                        lines.Add( contents );
                    }
                }
                else if ( type.Category.Equals( eCategories.Lights ) )
                {
                    foreach( Fds.UserInterfaceWeb.Engine.VirtualObject_Category vobject in type.Items )
                    {
                        // Only RGB lights produce a line; other objects in the Lights category are
                        // passed over.
                        if( vobject is Fds.UserInterfaceWeb.Engine.VirtualObject_Category_LightRGB )
                        {
                            Fds.UserInterfaceWeb.Engine.VirtualObject_Category_LightRGB  lightRGB = vobject as Fds.UserInterfaceWeb.Engine.VirtualObject_Category_LightRGB;

                            TemplateBase templateLoaded = Templates[ eTemplatesFile.VariablesConditioning_Element_LightRGB ];

                            // R, G and B are filled in sequence, each call taking the previous
                            // string, so B holds all three variable ids.
                            string R = templateLoaded.GetContents( SubTags[ eSubTag.VARIABLE_ID_R ]       , lightRGB.ReadRequests.Items[ eValue.valueR ].variableId        ,null );
                            string G = templateLoaded.GetContents( SubTags[ eSubTag.VARIABLE_ID_G ]       , lightRGB.ReadRequests.Items[ eValue.valueG ].variableId           , R    );
                            string B = templateLoaded.GetContents( SubTags[ eSubTag.VARIABLE_ID_B ]       , lightRGB.ReadRequests.Items[ eValue.valueB ].variableId           , G    );

                            lines.Add( B );
                        }
                    }
                }
                else if( type.Category.Equals( eCategories.Alarms ) )
                {
                    foreach( Fds.UserInterfaceWeb.Engine.VirtualObject_Category vobject in type.Items )
                    {
                        // Every alarm object gets a line, built from the alarm template and the id
                        // returned by GetVariableRead.
                        TemplateBase templateLoaded = Templates[ eTemplatesFile.VariablesConditioning_Element_Alarm ];

                        string contents = templateLoaded.GetContents( SubTags[ eSubTag.VARIABLE_ID ]        , vobject.GetVariableRead() , null );

                        lines.Add( contents );
                    }
                }
            }

            // Categories other than Temperature, Sensors, Lights and Alarms add nothing; with no
            // qualifying objects the list is empty.
            return lines.JoinList;
        }
        #endregion
    }
 
}
