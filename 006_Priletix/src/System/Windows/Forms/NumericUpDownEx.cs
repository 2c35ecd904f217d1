namespace System.Windows.Forms
{
    /// <summary>
    /// NumericUpDown that shows a unit after the number ("5 sec"). The unit is dropped again
    /// before the typed text is parsed, so the value reads as in a plain NumericUpDown.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private string m_unit;

        /// <summary>Text shown after the number; null or empty shows the number alone.</summary>
        public string Unit
        {
            get { return m_unit; }
            set
            {
                m_unit = value;
                MyRefresh();
            }
        }

        /// <summary>Shows the value again with the current DecimalPlaces and Unit.</summary>
        public void MyRefresh()
        {
            UpdateEditText();
        }

        protected override void UpdateEditText()
        {
            RemoveUnit();
            base.UpdateEditText();
            if (!string.IsNullOrEmpty(m_unit))
            {
                ChangingText = true;
                Text = Text + " " + m_unit;
            }
        }

        protected override void ValidateEditText()
        {
            RemoveUnit();
            base.ValidateEditText();
        }

        private void RemoveUnit()
        {
            // ChangingText keeps this change from counting as a user edit.
            if (!string.IsNullOrEmpty(m_unit) && Text.EndsWith(m_unit))
            {
                ChangingText = true;
                Text = Text.Substring(0, Text.Length - m_unit.Length).Trim();
            }
        }
    }
}
