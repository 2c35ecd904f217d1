/*
 * Tests the language library in three ways: it parses enum descriptions, saves default texts to an
 * ini file and reads them back into labels, and checks that an editor save fails once its folder
 * is gone. The nested Manager and Panel give one file key and one section with two labels, which
 * the second test writes with SaveDefaultLanguage and then loads with SelectLanguage.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Language;
using Language.Data;
using Language.Interface;
using Xunit;

namespace Tests.Part011
{
    public class LanguageManagerTests
    {
        class Manager : LanguageManager
        {
            /// <summary>
            /// The key "Main" maps to the file name "Main", so the test expects Main_EN.ini in
            /// manager.Folder.
            /// </summary>
            protected override Dictionary<object, string> FileNameList
            {
                get { return new Dictionary<object, string> { { "Main", "Main" } }; }
            }
        }

        class Panel : ILanguage
        {
            public Label Title = new Label { Name = "Title", Text = "Hello" };
            public Label Other = new Label { Name = "Other", Text = "Other" };
            public string LanguageSection { get { return "Panel"; } }
            public LanguageElement[] LanguageKeys { get { return new LanguageElement[] { Title, Other }; } }
            public void SelectLanguage() { }
        }

        enum eRoom { None, New_Room }

        [Fact]
        public void ParseOfADescriptionGivesTheMemberWhoseNameHasAnUnderscore()
        {
            var list = new LanguageEnumList<eRoom>();
            list.Initialize();
            // The description "New Room", with a space, is expected to parse to the member
            // New_Room.
            Assert.Equal(eRoom.New_Room, list.Parse("New Room"));
        }

        [Fact]
        public void SavedTextsComeBackFromTheFileAndAMissingKeyKeepsTheText()
        {
            // A random temp folder keeps each run apart from earlier files.
            var manager = new Manager { RootFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };
            var panel = new Panel();
            manager.SaveDefaultLanguage(panel, "Main");

            string file = Path.Combine(manager.Folder, "Main_EN.ini");
            var ini = new IniFile(file);
            Assert.Equal("Hello", ini.ReadValue("Panel", "Title"));
            ini.WriteValue("Panel", "Title", "Ciao");
            // Removing "Other=Other" leaves the Other label with no key, and the file is rewritten
            // as UTF-16.
            File.WriteAllText(file, File.ReadAllText(file).Replace("Other=Other", ""), System.Text.Encoding.Unicode);

            panel.Title.Text = "changed";
            panel.Other.Text = "kept";
            manager.SelectLanguage(panel, "Main");
            Assert.Equal("Ciao", panel.Title.Text);
            // Other is expected to keep "kept", because the file has no key for it.
            Assert.Equal("kept", panel.Other.Text);
            // The first two bytes FF FE are the UTF-16 little-endian byte order mark.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { File.ReadAllBytes(file)[0], File.ReadAllBytes(file)[1] });
        }

        [Fact]
        public void AnEditorSaveThatCannotWriteTheFileFails()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Main_EN.ini"), "[Panel]\r\nTitle=Hello\r\n", System.Text.Encoding.Unicode);
            using (var form = new Language.Editor.FormLanguageEditor(folder))
            {
                form.Show();
                // The file list and save button are private fields, so reflection reaches them.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((ListBox)typeof(Language.Editor.FormLanguageEditor).GetField("lbFiles", flags).GetValue(form)).SelectedIndex = 0;
                // The folder is gone by the time the edits are saved.
                Directory.Delete(folder, true);

                // PerformClick runs the save handler, which is expected to throw because the
                // folder was deleted.
                Assert.Throws<DirectoryNotFoundException>(() => ((Button)typeof(Language.Editor.FormLanguageEditor).GetField("btSave", flags).GetValue(form)).PerformClick());
            }
        }
    }
}
