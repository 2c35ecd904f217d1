/*
 * Records one edited value as a label index with its old and new values, and formats it for
 * display as "label: old -> new".
 */
using System;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class ChangeInfo
    {
        /// <summary>
        /// -1 is the starting value and means no label is set. In that case ToString shows the
        /// Empty label.
        /// </summary>
        private int m_labelIndex = -1;
        public int LabelIndex
        {
            get { return m_labelIndex; }
            set { m_labelIndex = value; }
        }

        private object m_oldValue;
        public object OldValue
        {
            get { return m_oldValue; }
            set { m_oldValue = value; }
        }
        private object m_newValue;
        public object NewValue
        {
            get { return m_newValue; }
            set { m_newValue = value; }
        }

        public override string ToString()
        {
            if (LabelIndex == -1)
                return Enum.Tables.DefineLabels.GetValue(Enum.ID_Label.Empty);

            // When a label is set, OldValue and NewValue must both be non-null. For example,
            // LabelIndex 2 with old 5 and new 7 gives "<text of label 2>: 5 -> 7".
            return string.Format("{0}: {1} -> {2}", Enum.Tables.DefineLabels.GetValue((Enum.ID_Label)LabelIndex), OldValue.ToString(), NewValue.ToString());
        }
    }
}
