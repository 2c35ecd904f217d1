using System;

namespace CommLibrary
{
    /// <summary>
    /// Timing of a link: the pause after each sent byte in ms (0 sends the frame at once), and the clock
    /// the transport measures with.
    /// </summary>
    public class ComTimes
    {
        public int ByteInterval = 0;

        public static DateTime GetTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Milliseconds passed since time.
        /// </summary>
        public static double GetDifferent(DateTime time)
        {
            return (GetTime() - time).TotalMilliseconds;
        }
    }
}
