/*
 * Holds two independent progress values. Each setter stores its value and then synchronously calls
 * its own delegate, OnProgressBar or OnProgressBar2, if one is attached, even when the value did
 * not change.
 */
using CommLibrary;
using System.Windows.Forms;
using System.IO.Ports;

namespace CommLibrary
{
    namespace Tools
    {
        public class SetupInfoBase
        {
            public delegate void ProgressBar(int value);
            public ProgressBar OnProgressBar;

            private int perc;
            public int Perc
            { 
                get { return perc; } 
                set 
                {
                    perc = value;
                    if (OnProgressBar != null) OnProgressBar(perc);
                } 
            }

            public ProgressBar OnProgressBar2;

            private int perc2;
            public int Perc2
            {
                get { return perc2; }
                set
                {
                    perc2 = value;
                    if (OnProgressBar2 != null) OnProgressBar2(perc2);
                }
            }
        }
    }
}
