// A stand-in for the outside MetroFramework library: the component that holds a style, theme and custom
// colour and hands them down to its owner form or control and to every styled control inside it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private Color m_styleColor = Color.Empty;
        private Control m_owner;
        private bool m_initializing;

        public MetroStyleManager() { }

        public MetroStyleManager(IContainer container) { container?.Add(this); }

        public MetroColorStyle Style
        {
            get { return m_style; }
            set { m_style = value; Update(); }
        }

        public MetroThemeStyle Theme
        {
            get { return m_theme; }
            set { m_theme = value; Update(); }
        }

        /// <summary>The colour of the Custom style; MetroPaint gives it for MetroColorStyle.Custom.</summary>
        public Color StyleColor
        {
            get { return m_styleColor; }
            set { m_styleColor = value; if (!value.IsEmpty) MetroPaint.CustomColor = value; Update(); }
        }

        public Control Owner
        {
            get { return m_owner; }
            set
            {
                if (m_owner != null) m_owner.ControlAdded -= Owner_ControlAdded;
                m_owner = value;
                if (m_owner != null) m_owner.ControlAdded += Owner_ControlAdded;
                Update();
            }
        }

        public void BeginInit() { m_initializing = true; }

        public void EndInit() { m_initializing = false; Update(); }

        private void Owner_ControlAdded(object sender, ControlEventArgs e) { if (!m_initializing) Apply(e.Control); }

        /// <summary>Hands the style and theme to the owner and to every styled control inside it.</summary>
        private void Update()
        {
            if (m_initializing || m_owner == null) return;
            Apply(m_owner);
            m_owner.Invalidate(true);
        }

        private void Apply(Control control)
        {
            var metro = control as IMetroControl;
            // A control with a manager of its own keeps it, and so do the controls inside it.
            if (metro != null && metro.StyleManager != null && metro.StyleManager != this) return;
            if (metro != null)
            {
                metro.Style = m_style;
                metro.Theme = m_theme;
                if (metro.StyleManager == null && control != m_owner) metro.StyleManager = this;
            }
            foreach (Control child in control.Controls) Apply(child);
        }
    }
}
