/*
 * Theme colours: the light theme, on by default, gives white name text and the other theme dark
 * grey; the description colour is the same light grey in both.
 */
using System.Drawing;

namespace GooglePolymer.Data
{
    public class StyleManager
    {
        bool m_themaLight = true;

        public bool ThemaLight
        {
            get { return m_themaLight; }
            set { m_themaLight = value; }
        }

        public Color ForeColorName
        {
            get
            {
                if (ThemaLight)
                    return Color.White;
                else
                    return Color.FromArgb(51,51,51);
            }
        }

        public Color ForeColorDescription
        {
            get { return Color.FromArgb(188, 188, 188); }
        }
    }
}
