/*
 * Builds an XML report of a project and writes it into a folder. Save first turns the project's
 * bus variables into VariableOutgoingList. It then creates one Item for each configured module,
 * holding the module's variables plus its commands, propositions and expressions. Variables become
 * SubItem entries carrying the code in decimal and in zero-padded hex, plus an ID. The three block
 * kinds become SubItemMemory entries; each address comes from the setting manager's search for the
 * block's bytes, and each size is that byte count. The filled Report is passed to the shared XML
 * serializer as Report_<project name>.xml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using ObvaRo.Tools;
using ObvaRo.Data;
using ObvaRo.Data.Project;

namespace LannoTro.Base
{
    /// <summary>
    /// Root object passed to the XML serializer; VariableOutgoingList and Modules carry no
    /// attributes, so they are written as child elements.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// One named group of report entries. The project-wide bus variable list uses only
        /// Variables, while each module Item also sets Name, SerialNumber and the three memory
        /// block lists. Each list element is written as an &lt;Item&gt; element.
        /// </summary>
        public class Item
        {
            private string m_name = string.Empty;
            private string m_serialNumber = string.Empty;
            private List<SubItem> m_variables = new List<SubItem>();
            private List<SubItemMemory> m_commands = new List<SubItemMemory>();
            private List<SubItemMemory> m_proposition = new List<SubItemMemory>();
            private List<SubItemMemory> m_expressions = new List<SubItemMemory>();

            [XmlAttribute]
            public string Name
            {
                set
                {
                    m_name = value;
                }
                get
                {
                    return m_name;
                }
            }

            [XmlAttribute]
            public string SerialNumber
            {
                set
                {
                    m_serialNumber = value;
                }
                get
                {
                    return m_serialNumber;
                }
            }

            [XmlArrayItem("Item")]
            public List<SubItem> Variables
            {
                set
                {
                    m_variables = value;
                }
                get
                {
                    return m_variables;
                }
            }

            [XmlArrayItem("Item")]
            public List<SubItemMemory> Commands
            {
                set
                {
                    m_commands = value;
                }
                get
                {
                    return m_commands;
                }
            }

            [XmlArrayItem("Item")]
            public List<SubItemMemory> Propositions
            {
                set
                {
                    m_proposition = value;
                }
                get
                {
                    return m_proposition;
                }
            }

            [XmlArrayItem("Item")]
            public List<SubItemMemory> Expressions
            {
                set
                {
                    m_expressions = value;
                }
                get
                {
                    return m_expressions;
                }
            }
        }

        /// <summary>
        /// Shared Name, Address and Size attributes; Save never sets Address or Size on a SubItem,
        /// so for variable entries they stay 0.
        /// </summary>
        public class SubItemBase
        {
            private string m_name = string.Empty;
            private int m_address;
            private int m_size;

            [XmlAttribute]
            public string Name
            {
                set
                {
                    m_name = value;
                }
                get
                {
                    return m_name;
                }
            }

            [XmlAttribute]
            public virtual int Address
            {
                set
                {
                    m_address = value;
                }
                get
                {
                    return m_address;
                }
            }

            [XmlAttribute]
            public virtual int Size
            {
                set
                {
                    m_size = value;
                }
                get
                {
                    return m_size;
                }
            }
        }

        /// <summary>
        /// Variable entry: VariableHex and Variable hold the same code in hex and in decimal, and
        /// Id carries the source object's Guid.
        /// </summary>
        public class SubItem : SubItemBase
        {
            private string m_variableHex = string.Empty;
            private string m_variable = string.Empty;
            private Guid m_id = Guid.Empty;

            [XmlAttribute]
            public string VariableHex
            {
                set
                {
                    m_variableHex = value;
                }
                get
                {
                    return m_variableHex;
                }
            }

            [XmlAttribute]
            public string Variable
            {
                set
                {
                    m_variable = value;
                }
                get
                {
                    return m_variable;
                }
            }

            [XmlAttribute]
            public Guid Id
            {
                set
                {
                    m_id = value;
                }
                get
                {
                    return m_id;
                }
            }
        }

        /// <summary>
        /// Memory block entry for a command, proposition or expression. Address and Size are
        /// redeclared with new and stored in this class's own fields, so reading them through a
        /// SubItemBase reference gives the base fields, which Save leaves at 0.
        /// </summary>
        public class SubItemMemory : SubItemBase
        {
            private int m_address;
            private int m_size;

            [XmlAttribute]
            public new int Address
            {
                set
                {
                    m_address = value;
                }
                get
                {
                    return m_address;
                }
            }

            [XmlAttribute]
            public new int Size
            {
                set
                {
                    m_size = value;
                }
                get
                {
                    return m_size;
                }
            }
        }

        /// <summary>
        /// Starts as an empty Item so Save can add to its Variables list without creating it first.
        /// </summary>
        private Item m_variableOutgoingList = new Item();
        private List<Item> m_modules = new List<Item>();

        public Item VariableOutgoingList
        {
            set
            {
                m_variableOutgoingList = value;
            }
            get
            {
                return m_variableOutgoingList;
            }
        }

        public List<Item> Modules
        {
            set
            {
                m_modules = value;
            }
            get
            {
                return m_modules;
            }
        }

        /// <summary>
        /// Fills a new Report from project and writes it into pathFolder; any exception from the
        /// serializer propagates to the caller.
        /// </summary>
        public static void Save(string pathFolder, IProject project, SettingManager settingManager)
        {
            Report report = new Report();

            foreach (VariableCodeOnBus item1 in project.VariableCodeOnBusList)
            {
                VariableCode variableCode = item1.Variable.VariableCode;

                // Bus entries whose variable has no VariableCode are left out of the report.
                if (variableCode != null)
                {
                    SubItem subitem = new SubItem();
                    subitem.Name = item1.Desc;
                    // The protocol code is formatted as uppercase hex padded to 8 digits, so 255
                    // becomes "000000FF"; PadLeft never truncates, so a wider value keeps all its
                    // digits.
                    subitem.VariableHex = variableCode.GetCodeProtocol().ToString("X").PadLeft(8, '0');
                    subitem.Variable = variableCode.GetCodeProtocol().ToString();
                    subitem.Id = item1.ID;

                    report.VariableOutgoingList.Variables.Add(subitem);
                }
            }

            foreach (Module module in project.Modules)
            {
                // Unconfigured modules produce no Item at all.
                if (module.IsConfigured())
                {
                    Item itemModule = new Item();
                    itemModule.Name = module.Desc;
                    itemModule.SerialNumber = module.Ident.Code.ToText();

                    report.Modules.Add(itemModule);

                    foreach (VariableCode item1 in module.Variables)
                    {
                        SubItem subitem = new SubItem();
                        subitem.Name = item1.Desc;
                        // Module variables are padded to 4 hex digits instead of 8: Data 255
                        // becomes "00FF", while 0x12345 keeps all five digits as "12345".
                        subitem.VariableHex = item1.Data.ToString("X").PadLeft(4, '0');
                        subitem.Variable = item1.Data.ToString();
                        subitem.Id = item1.ID;

                        itemModule.Variables.Add(subitem);
                    }

                    foreach (Command item1 in module.Commands)
                    {
                        List<byte> blocks = item1.ToByteArray();

                        SubItemMemory subitem = new SubItemMemory();
                        subitem.Name = item1.Desc;
                        // Address is whatever settingManager.IndexOf returns for this module and
                        // the block's bytes, and Size is the byte count; propositions and
                        // expressions below record the same pair.
                        subitem.Address = settingManager.IndexOf(module, blocks.ToArray());
                        subitem.Size = blocks.Count;

                        itemModule.Commands.Add(subitem);
                    }

                    // Propositions and expressions are enumerated through GetBlocks() rather than
                    // directly.
                    foreach (Proposition item1 in module.Propositions.GetBlocks())
                    {
                        List<byte> blocks = item1.ToByteArray();

                        SubItemMemory subitem = new SubItemMemory();
                        subitem.Name = item1.Desc;
                        subitem.Address = settingManager.IndexOf(module, blocks.ToArray());
                        subitem.Size = blocks.Count;

                        itemModule.Propositions.Add(subitem);
                    }

                    foreach (Expression item1 in module.Expressions.GetBlocks())
                    {
                        List<byte> blocks = item1.ToByteArray();

                        SubItemMemory subitem = new SubItemMemory();
                        subitem.Name = item1.Desc;
                        subitem.Address = settingManager.IndexOf(module, blocks.ToArray());
                        subitem.Size = blocks.Count;

                        itemModule.Expressions.Add(subitem);
                    }
                }
            }

            // Writes to <pathFolder>/Report_<project name>.xml, so a project named "Demo" gives
            // Report_Demo.xml in that folder.
            ObvaRo.Tools.SharedMethods.Xml.Serialize<Report>(Path.Combine(pathFolder, string.Format("Report_{0}.xml", project.Name)), report);
        }
    }
}
