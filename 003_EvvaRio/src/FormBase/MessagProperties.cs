/*
 * Holds the settings for one message box (buttons, default button, icon, text and title). It is
 * tied to the MessageControl given at construction, and Owner cannot be changed afterwards.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace EvvaRio.FormBase
{
    public class MessagProperties
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] MessageControl _owner;

        public MessagProperties(MessageControl owner)
        {
            _owner = owner;
        }

        public MessageBoxButtons Buttons{get;set;}
        public MessageBoxDefaultButton DefaultButton{get;set;}
        public MessageBoxIcon Icon{get;set;}
        public string Message { get; set; }
        public MessageControl Owner { get{ return _owner;} }
        public string Title { get; set; }
    }
}
