namespace ZenbeVel
{
    using System;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Contains instances of public fonts.
    /// </summary>
    public class Fonts {
        /// <summary>
        /// The internal PrivateFontCollection containing the font resources used in this library
        /// </summary>
        private static PrivateFontCollection m_items;

        /// <summary>
        /// Font Roboto
        /// </summary>
        private static string m_roboto;

        /// <summary>
        /// Gets the private font collection
        /// </summary>
        public static PrivateFontCollection Items
        {
            get
            {
                if (m_items == null)
                {
                    m_items = new PrivateFontCollection();

                }
                return m_items;
            }
        }
        /// <summary>
        /// Gets the font family name
        /// </summary>
        public static string Roboto
        {
            get
            {
                if (m_roboto == null)
                {
                    m_roboto = "Calibri";
                }
                return m_roboto;
            }
        }
        /// <summary>
        /// Internal function to load a font from an embedded resource into the private 
        /// font collection so it can be used as a regular .Net font.
        /// </summary>
        /// <param name="resource">The name of the embedded font resource
        /// in the executing assembly</param>
        /// <returns>The index into the families array for the newly loaded font.</returns>
        private static int LoadFont(string resource)
        {

            System.IO.Stream fontStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resource );
            IntPtr fontPtr = Marshal.AllocCoTaskMem((int)fontStream.Length);
            byte[] fontdata = new byte[fontStream.Length];
            fontStream.Read(fontdata, 0, (int)fontStream.Length);
            Marshal.Copy(fontdata, 0, fontPtr, (int)fontStream.Length);
            Items.AddMemoryFont(fontPtr, (int)fontStream.Length);
            fontStream.Close();
            Marshal.FreeCoTaskMem(fontPtr);
            return Items.Families.Length - 1;
        }
    }

}
