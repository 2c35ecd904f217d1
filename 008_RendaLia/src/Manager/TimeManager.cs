/*
 * Measures elapsed wall-clock time per key. Start records the current time, restarting a key that
 * is already present. Stop returns the time since then without removing the key, so it can be read
 * repeatedly, and returns zero for a key never started.
 */
using System;
using System.Collections.Generic;

namespace RendaLia.Manager
{
    public class TimeManager
    {
        public void Start(object key) 
        {
            if (!m_times.ContainsKey(key))
            {
                m_times.Add(key, DateTime.MinValue);
            }

            m_times[key] = DateTime.Now;
        }

        public TimeSpan Stop(object key)
        {
            if (!m_times.ContainsKey(key))
            {
                return TimeSpan.Zero;
            }

            return DateTime.Now - m_times[key];
        }

        /// <summary>
        /// Hours appear only when nonzero, and minutes when hours or minutes are: 3725 s gives
        /// "01:02:05", 75 s gives "01:15", 42 s gives "42 sec.".
        /// </summary>
        public static string ToCustomString(TimeSpan span) 
        {
            var result = string.Empty;
            if (span.Hours > 0)
            {
                result += string.Format("{0:00}:", span.Hours);
            }
            
            if (span.Hours > 0 || span.Minutes > 0)
            {
                result += string.Format("{0:00}:", span.Minutes);
            }

            result += string.Format("{0:00}", span.Seconds);

            if (span.TotalSeconds < 59)
            {
                result += " sec.";
            }

            return result;
        }

        private Dictionary<object, DateTime> m_times = new Dictionary<object, DateTime>();
    }
}
