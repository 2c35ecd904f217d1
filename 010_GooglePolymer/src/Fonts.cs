using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Text;
using System.Drawing;

namespace GooglePolymer
{
    public class Fonts
    {
        #region " Names "

        /// <summary>
        /// Default family for UserControlBase, ContainerBase and their designer fonts. A change
        /// affects only fonts created afterwards.
        /// </summary>
        private static string m_name = "Calibri";

        /// <summary>
        /// Name default of Fonts
        /// </summary>
        /// <example>
        /// List-of-Commonly-Installed-Fonts
        /// http://www.microsoft.com/typography/fonts/product.aspx?pid=160
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/dd145037(v=vs.85).aspx
        /// </example>
        /// <returns></returns>
        public static string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        #endregion

        #region " Fonts "

        /// <summary>
        /// Dependency: using System.Drawing.Text;
        /// </summary>
        private static PrivateFontCollection m_items;

        /// <summary>
        /// Memory blocks backing fonts added to the collection; kept for the life of the process.
        /// </summary>
        private static List<IntPtr> m_fontData = new List<IntPtr>();

        /// <summary>
        /// Created on first access and kept for the life of the process; every loaded font goes
        /// into this one collection.
        /// </summary>
        public static PrivateFontCollection Items
        {
            get
            {
                if (m_items == null)
                    m_items = new PrivateFontCollection();

                return m_items;
            }
        }

        private static FontFamily m_roboto;

        public static FontFamily Roboto
        {
            get
            {
                // Loaded once and cached, so later calls return the same family.
                if (m_roboto == null)
                {
                    // The resource name is the default namespace plus folder and file name. If it
                    // does not match, the stream is null and LoadFont throws.
                    int index = LoadFont("GooglePolymer.Resources.Roboto-Regular.ttf");
                    // The index is that of the last family after loading; it is 0 when Roboto is
                    // the first font added to an empty collection.
                    m_roboto = Items.Families[index];
                }

                return m_roboto;
            }
        }

        #endregion

        #region " LoadFont "

        // Function for load custom fonts
        private static int LoadFont(string resource)
        {
            // Open an arbitrary embedded resource as a Stream, for example just grabbing one from all that are available
            System.IO.Stream fontStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);

            // We pass it into the function below as an IntPtr, so we need to allocate that specific amount of space in memory.
            IntPtr data = System.Runtime.InteropServices.Marshal.AllocCoTaskMem((int)fontStream.Length);

            // We create an array the length of the stream (f) and read it in directly.
            byte[] fontdata = new byte[fontStream.Length];
            fontStream.Read(fontdata, 0, (int)fontStream.Length);

            // Directly copy the bytes from the source array into the destination IntPtr using the COM memcpy
            System.Runtime.InteropServices.Marshal.Copy(fontdata, 0, data, (int)fontStream.Length);

            // We pass our embedded font, which is an IntPtr, into the collection
            // You'll need to pass the length of the resource stream as well
            Items.AddMemoryFont(data, (int)fontStream.Length);

            // You may not be able to close the stream until the collection has been disposed, in case you need to update it at some point.
            fontStream.Close();

            // The memory stays allocated, because the collection keeps using it for the life of the process
            m_fontData.Add(data);

            // Indexes SPECIFIC to the collection are 0 based. 
            // If you're adding to it you'll need to get the total count to create logic.
            // https://msdn.microsoft.com/en-us/library/system.drawing.text.installedfontcollection.families(v=vs.110).aspx
            return Items.Families.Length - 1;
        }

        #endregion
    }
}
