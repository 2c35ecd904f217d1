/*
 * Keeps the program's single message and label lists, each built on the first read of its
 * property, and offers both together through Items.
 */
using System;
using System.Collections.Generic;
using Language.Data;

namespace RendaLia
{
    [Serializable]
    public static class Tables
    {
        #region Init

        private static ListMessage m_Messages = null;
        private static ListLabel m_labels = null;

        /// <summary>
        /// Builds a new two-element array on each read, with messages at index 0 and labels at 1.
        /// The lists inside are the shared ones, so editing them changes the tables for all
        /// readers.
        /// </summary>
        public static List<LanguageEnum>[] Items
        {
            get
            {
                List<LanguageEnum>[] messages = new List<LanguageEnum>[2];
                messages[0] = DefineMessages;
                messages[1] = DefineLabels;
                return messages;
            }
        }

        #endregion

        #region public

        public static ListMessage DefineMessages
        {
            get
            {
                if (m_Messages == null) { m_Messages = ListMessage.GetIstance(); }
                return m_Messages;
            }
        }

        public static ListLabel DefineLabels
        {
            get
            {
                if (m_labels == null) { m_labels = ListLabel.GetIstance(); }
                return m_labels;
            }
        }

        #endregion
    }
}
