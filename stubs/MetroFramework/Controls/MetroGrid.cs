// A stand-in for the outside MetroFramework library: MetroGrid, a DataGridView that takes the colours of its style and theme (headers in the style
// colour) and raises StyleGridChanged after each, so that its owner can adjust the look.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Interfaces;

namespace MetroFramework.Controls
{
    public class MetroGrid : DataGridView, IMetroControl
    {
        private MetroColorStyle m_style = MetroColorStyle.Blue;
        private MetroThemeStyle m_theme = MetroThemeStyle.Light;
        private MetroStyleManager m_styleManager;

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style { get { return m_style; } set { m_style = value; ApplyLook(); } }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme { get { return m_theme; } set { m_theme = value; ApplyLook(); } }

        [Browsable(false), DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return m_styleManager; }
            set { m_styleManager = value; if (value != null) { m_style = value.Style; m_theme = value.Theme; } ApplyLook(); }
        }

        public MetroGrid() { EnableHeadersVisualStyles = false; }

        /// <summary>Raised after the grid took the colours of its style and theme.</summary>
        public event EventHandler StyleGridChanged;

        /// <summary>A text column for numbers (right-aligned).</summary>
        public class DataGridViewNumericBoxColumn : DataGridViewTextBoxColumn
        {
            public DataGridViewNumericBoxColumn() { DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLook(); }

        private void ApplyLook()
        {
            MetroLook.Apply(this, LookKind.Grid, m_theme, m_style);
            if (!IsHandleCreated) return;
            Color styleColor = Drawing.MetroPaint.GetStyleColor(m_style);
            BackgroundColor = BackColor;
            DefaultCellStyle.BackColor = BackColor;
            DefaultCellStyle.ForeColor = ForeColor;
            DefaultCellStyle.SelectionBackColor = styleColor;
            DefaultCellStyle.SelectionForeColor = Drawing.MetroPaint.ForeColor.Tile.Normal(m_theme, m_style);
            ColumnHeadersDefaultCellStyle.BackColor = styleColor;
            ColumnHeadersDefaultCellStyle.ForeColor = Drawing.MetroPaint.ForeColor.Tile.Normal(m_theme, m_style);
            StyleGridChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
