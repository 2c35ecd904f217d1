/*
 * Supplies the start-up helpers that other tests share, and checks a plain start. ShippedFolder
 * copies the AppData and Languages folders next to the test binaries into a new temporary folder.
 * MessageBoxes watches for modal windows, records their text and closes them. The test points the
 * program at such a folder and initializes it while boxes are watched. It then checks that no box
 * appeared and that boards, three users and two languages loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvvaRio;
using EvvaRio.FormBase;
using Xunit;

namespace Tests.Part003
{
    public class StartTests
    {
        /// <summary>
        /// A start folder holding what the build puts beside EvvaRio.exe (AppData, Languages).
        /// </summary>
        internal static string ShippedFolder()
        {
            // SeldaRio's start (its tests run in this process) gives the interface files its own name.
            RendaLia.LanguageManager.FileInterface = "LanguageInterface";
            // A random name under the temp folder, so every call starts from an empty folder.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string part in new[] { "AppData", "Languages" })
            {
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part);
                foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                {
                    // Keeps each file's path relative to its part. The part folder's length plus
                    // one skips the separator, so AppData/x/y.xml lands at folder/AppData/x/y.xml.
                    string to = Path.Combine(folder, part, file.Substring(from.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    File.Copy(file, to);
                }
            }
            return folder;
        }

        /// <summary>
        /// Closes each message box the program shows and keeps its text.
        /// </summary>
        internal class MessageBoxes : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, and a modal dialog pumps messages, so
            /// the timer still ticks while a box is open and blocking the test.
            /// </summary>
            readonly Timer m_timer = new Timer { Interval = 50 };
            public readonly List<string> Shown = new List<string>();

            public MessageBoxes()
            {
                m_timer.Tick += (s, e) =>
                {
                    // ToList copies the list first, because setting DialogResult closes the box
                    // and changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The program's MessageControl gives its message text; any other modal
                        // form gives its title.
                        Shown.Add(box is MessageControl ? ((MessageControl)box).Properties.Message : box.Text);
                        box.DialogResult = DialogResult.OK;
                    }
                };
                m_timer.Start();
            }

            public void Dispose() { m_timer.Dispose(); }
        }

        [Fact]
        public void InitializeRunsToTheEndOnTheShippedDataWithoutAMessageBox()
        {
            Global.ApplicationStartupPath = ShippedFolder();
            using (var boxes = new MessageBoxes())
            {
                Global.Instance.Initialize();
                Assert.Empty(boxes.Shown);
            }
            Assert.NotEmpty(Global.Instance.BoardSettings.ModuleList);
            Assert.Equal(3, Global.Instance.LoginManger.Users.Count);
            // Sorted, so the order in which the manager lists its languages doesn't matter.
            Assert.Equal(new[] { "EN", "IT" }, Global.Instance.LanguageManager.GetLanguages().Select(l => l.Type.ToString()).OrderBy(l => l));
        }
    }
}
