/*
 * Describes one board module with its input, output and general output channel groups, an optional
 * image, a board type and a Used flag. The constructor sets the description from the label table
 * and creates all three channel groups, so Contains can query each group in turn. XML
 * serialization skips the image and carries it through ImageRaw as bytes instead. Reading ImageRaw
 * converts the image with the type converter of its runtime type, and writing it decodes the bytes
 * into a new Bitmap. Comparison first defers to the base class and then requires matching channel
 * groups and the same Used flag.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using ObvaRo.Data.Base_Class;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;

namespace ObvaRo.Data.Configuration
{
    [Serializable]
    public class Module : BaseData
    {
        /// <summary>
        /// Defaults to true, so a new module counts as used until it is set otherwise.
        /// </summary>
        private bool m_used = true;

        private Input m_input;
        
        private Output m_output;

        private OutputGeneral m_outputGeneral;

        private Image m_image;

        private eBoard m_type;

        public override void CreateID()
        {
            // The ID comes from Global.CreateGuid with the module-type kind and the arguments 0
            // and true as passed.
            ID = Global.CreateGuid(eGuid.ModuleType, 0, true);
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public Module()
        {
            // The default description is taken from the label table, so every new module starts
            // with the same text until Desc is changed.
            Desc = DefineLabels.GetValue(ID_Label.Module);

            Input = new Input();

            Output = new Output();

            OutputGeneral = new OutputGeneral();
        }

        /// <summary>
        /// Trova se la scheda č utilizzata o meno
        /// </summary>
        [XmlAttribute("used")]
        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        /// <summary>
        /// Written as the XML attribute "type"; GetIndexType returns its underlying integer.
        /// </summary>
        [XmlAttribute("type")]
        public eBoard Type
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }

        public Input Input
        {
            get { return m_input; }
            set { m_input = value; }
        }        

        /// <summary>
        /// Canali di OUT
        /// </summary>
        public Output Output
        {
            get { return m_output; }
            set { m_output = value; }
        }

        /// <summary>
        /// Generale
        /// </summary>
        public OutputGeneral OutputGeneral
        {
            get
            {
                // Creating the group on demand keeps Contains and OnCompareTo working after null
                // was assigned or read from XML.
                if (m_outputGeneral == null)
                {
                    m_outputGeneral = new OutputGeneral();
                }
                return m_outputGeneral;
            }
            set { m_outputGeneral = value; }
        }

        /// <summary>
        /// The Image object itself is not written to XML; its data goes through ImageRaw.
        /// </summary>
        [XmlIgnore]
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }
        
        public byte[] ImageRaw
        {
            get
            {
                if (m_image != null)
                {
                    // The converter is looked up for the image's actual runtime type, and its
                    // ConvertTo gives the encoded byte array that ImageRaw returns.
                    TypeConverter converter = TypeDescriptor.GetConverter(m_image.GetType());
                    return (byte[]) converter.ConvertTo(m_image, typeof (byte[]));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Bytes are decoded into a new Bitmap, so each assignment replaces the current
                    // image instead of changing it.
                    m_image = new Bitmap(new MemoryStream(value));
                }
                else
                {
                    m_image = null;
                }
            }
        }

        /// <summary>
        /// Array di elementi per la comparazione
        /// </summary>
        /// <returns></returns>
        protected override object[] GetArray()
        {
            // Values this type hands to the base comparison: the description, the input and output
            // maxima and the Used flag.
            return new object[]{Desc, Input.Max, Output.Max, this.Used};
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo (object obj)
        {
            // Any difference found by the base comparison ends the check with -1 before the
            // channel groups are examined.
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            Module item = obj as Module;

            // A null item (obj is not a Module) or a difference in any channel group or in Used
            // gives -1; the groups are compared in the order input, output, general.
            if (item != null && Input.CompareTo(item.Input) == 0 && Output.CompareTo(item.Output) == 0 && OutputGeneral.CompareTo(item.OutputGeneral) == 0 && Used == item.Used)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Indice del tipo di scheda
        /// </summary>
        /// <returns></returns>
        public int GetIndexType()
        {
            return (int) Type;
        }

        /// <summary>
        /// Testo descrittivo
        /// </summary>
        /// <returns></returns>
        public string GetText(bool withExtra = false)
        {
            // A null Desc becomes an empty string through Format, and Trim removes spaces at both
            // ends.
            string text = string.Format("{0}", Desc);
            return text.Trim();
        }

        /// <summary>
        /// Restituisce se un determinato io č una variabile del modulo
        /// </summary>
        /// <param name="idVariable"></param>
        /// <returns></returns>
        public bool Contains (Guid idVariable)
        {
            // The groups are searched in the order input, output, general, and the first hit
            // returns true; the general group also searches its virtual loads through its own
            // GetItem.
            BaseData item = Input.GetItem(idVariable);
            if (item != null)
            {
                return true;
            }

            item = Output.GetItem(idVariable);
            if (item != null)
            {
                return true;
            }

            item = OutputGeneral.GetItem(idVariable);
            if (item != null)
            {
                return true;
            }

            return false;
        }
    }
}
