namespace ZenbeVel.Controls.Items
{
    /// <summary>
    /// Entry of a combo box filled through DataSource: Text is shown (DisplayMember "Text"), Value
    /// is what SelectedValue matches (ValueMember "Value") and Tag carries what goes with it.
    /// </summary>
    public class ComboBoxItem
    {
        public object Value { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
