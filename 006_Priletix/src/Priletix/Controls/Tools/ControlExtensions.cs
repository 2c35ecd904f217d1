/*
 * Copies a control's writable public properties into a new instance by reflection, and picks Zoom
 * or Center image layout by comparing two sizes.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace Priletix.Controls.Tools
{
    public static class ControlExtensions
    {
        public static Color Border = Color.FromArgb(230, 230, 230);

        public static T Clone<T>(T controlToClone)
        {
            // Properties are read from the compile-time T, not the runtime type, so cloning a
            // Button passed as Control yields a plain Control.
            PropertyInfo[] controlProperties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // T needs a public parameterless constructor or this throws.
            T instance = Activator.CreateInstance<T>();
            foreach (PropertyInfo propInfo in controlProperties)
            {
                // Each getter's value is assigned as is, so reference-type values end up shared
                // with the source control rather than deep-copied.
                if (propInfo.CanWrite)
                {
                    if (propInfo.Name != "WindowTarget")
                        propInfo.SetValue(instance, propInfo.GetValue(controlToClone, null), null);
                }
            }
            return instance;
        }
        public static ImageLayout GetImageLayout(this Size sizeD, Size sizeS)
        {
            // Zoom if the source overflows either side: a 100x80 target with a 120x50 source gives
            // Zoom, while a 200x200 target gives Center.
            if (sizeD.Width < sizeS.Width || sizeD.Height < sizeS.Height)
                return ImageLayout.Zoom;
            return ImageLayout.Center;
        }
    }
}
