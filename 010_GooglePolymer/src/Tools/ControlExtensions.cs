/*
 * Reflection-based control copying, an image layout choice by size, and a recursive background
 * colour setter.
 */
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace GooglePolymer.Tools
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Builds a new T with its parameterless constructor and assigns each writable public
        /// instance property the value read from the source, skipping WindowTarget.
        /// </summary>
        public static T Clone<T>(T controlToClone)
        {
            PropertyInfo[] controlProperties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            T instance = Activator.CreateInstance<T>();
            foreach (PropertyInfo controlProperty in controlProperties)
            {
                if (controlProperty.CanWrite)
                {
                    if (controlProperty.Name != "WindowTarget")
                        controlProperty.SetValue(instance, controlProperty.GetValue(controlToClone, null), null);
                }
            }

            return instance;
        }

        /// <summary>
        /// Zoom when the destination is no larger than the source in either dimension, else Center:
        /// destination 100x50 with source 80x60 zooms, since 50 &lt;= 60.
        /// </summary>
        public static ImageLayout GetImageLayout(Size sizeD, Size sizeS)
        {
            if (sizeD.Width <= sizeS.Width || sizeD.Height <= sizeS.Height)
                return ImageLayout.Zoom;
            else
                return ImageLayout.Center;
        }

        /// <summary>
        /// Applies the colour to every descendant, depth first.
        /// </summary>
        public static void SetBackColor(Control.ControlCollection list, Color color)
        {
            foreach (Control item in list)
            {
                item.BackColor = color;
                SetBackColor(item.Controls, color);
            }
        }
    }
}
