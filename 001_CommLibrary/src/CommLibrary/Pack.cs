using System.Collections.Generic;
using System.Linq;

namespace CommLibrary
{
    /// <summary>
    /// A frame as sent, every byte included.
    /// </summary>
    public class PackSend
    {
        public List<byte> Msg = new List<byte>();

        /// <summary>
        /// True when the frame received is this one coming back (the adapter echoes each request).
        /// </summary>
        public bool IsEco(List<byte> received)
        {
            return received.SequenceEqual(Msg);
        }
    }

    /// <summary>
    /// The data of the last frame received.
    /// </summary>
    public class PackReceive
    {
        public List<byte> Msg = new List<byte>();
    }
}
