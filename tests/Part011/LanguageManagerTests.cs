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
            Assert.Equal(eRoom.New_Room, list.Parse("New Room"));
        }

        [Fact]
        public void SavedTextsComeBackFromTheFileAndAMissingKeyKeepsTheText()
        {
            var manager = new Manager { RootFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };
            var panel = new Panel();
            manager.SaveDefaultLanguage(panel, "Main");

            string file = Path.Combine(manager.Folder, "Main_EN.ini");
            var ini = new IniFile(file);
            Assert.Equal("Hello", ini.ReadValue("Panel", "Title"));
            ini.WriteValue("Panel", "Title", "Ciao");
            File.WriteAllText(file, File.ReadAllText(file).Replace("Other=Other", ""), System.Text.Encoding.Unicode);

            panel.Title.Text = "changed";
            panel.Other.Text = "kept";
            manager.SelectLanguage(panel, "Main");
            Assert.Equal("Ciao", panel.Title.Text);
            Assert.Equal("kept", panel.Other.Text);
            Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { File.ReadAllBytes(file)[0], File.ReadAllBytes(file)[1] });
        }
    }
}
