using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;
using LannoTro;
using LannoTro.Gateway;
using Language.Data;
using ObvaRo;
using ObvaRo.Data;
using ObvaRo.Data.Gateway;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;
using ObvaRo.Enum;
using ObvaRo.Gateway;
using Xunit;

namespace Tests.Part005
{
    public class GatewayFilesTests
    {
        // The gateway file names as the gateway settings (AppData) list them; the top templates carry the same names.
        static readonly Dictionary<eGatewayFile, string> Names = new Dictionary<eGatewayFile, string> {
            { eGatewayFile.Index, "index.html" }, { eGatewayFile.Routing, "routing.html" }, { eGatewayFile.Scenarios, "scenarios.js" },
            { eGatewayFile.VariablesConditioning, "variablesConditioning.js" }, { eGatewayFile.VirtualObjects, "virtualObjects.js" },
            { eGatewayFile.Configuration, "configuration.js" }, { eGatewayFile.Version, "version.js" }, { eGatewayFile.Users, "users.json" },
            { eGatewayFile.Triggers, "triggers.json" }, { eGatewayFile.Schedules, "schedules.json" }, { eGatewayFile.Conf, "conf.json" },
            { eGatewayFile.Locales, "locales.json" } };

        static XElement ReadJson(string file)
        {
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(file), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(reader);
        }

        [Fact]
        public void WebFilesOfASmallProjectHoldItsUsersAndLanguagesAsWellFormedJson()
        {
            foreach (var name in Names)
                if (Global.Instance.GatewaySettings.Items[name.Key] == null)
                    Global.Instance.GatewaySettings.Items.Add(new GatewayFile { Type = name.Key, Name = name.Value });

            var project = (ProjectEngine2)ProjectManager.Create("Plant");
            project.Initialize("Home", "Ground floor", "Kitchen");
            var ui = new UserInterfaceManager { Project = project };
            var settings = new UserInterfaceSettings();
            var icon = new ImageData { ID = Guid.NewGuid(), Desc = "room.png" };
            settings.Images.Add(icon, false);
            foreach (eSection section in new[] { eSection.dashboard, eSection.areas, eSection.rooms, eSection.categories, eSection.consumptions,
                                                 eSection.scenarios, eSection.programming, eSection.alarms, eSection.settings })
                settings.DefaultSections.Add(new IndexSection { Type = section }, false);
            ui.Refresh(settings, eLanguage.IT, true);
            foreach (IBaseDataGUIItems plan in ui.Index.Sections[eSection.rooms].Items)
                foreach (BaseDataGUI room in plan.Items) room.IDImage = icon.ID;
            ui.Locales.Add(eLanguage.EN);
            foreach (eLanguage language in new[] { eLanguage.IT, eLanguage.EN })
                if (!Global.Instance.LocalesManager.Contains(language)) Global.Instance.LocalesManager.Add(language);
            ui.Users.Add(new User { UserName = "anna", Desc = "Anna", Password = "secret", Active = true, Language = eLanguage.EN }, true);

            var manager = new GatewayManager();
            manager[eGatewayFile.Index].SelectedObject = ui.Index;
            manager[eGatewayFile.Routing].SelectedObject = ui.Index;
            manager[eGatewayFile.Scenarios].SelectedObject = ui.Scenarios.Compile(ui.Index);
            manager[eGatewayFile.VariablesConditioning].SelectedObject = ui.Index.Sections;
            manager[eGatewayFile.VirtualObjects].SelectedObject = ui;
            manager[eGatewayFile.Configuration].SelectedObject = ui.ExtraInfo;
            manager[eGatewayFile.Version].SelectedObject = new VersionJs.Info { Name = "gateway", Version = "1.0" };
            manager[eGatewayFile.Users].SelectedObject = ui.Users;
            manager[eGatewayFile.Triggers].SelectedObject = ui;
            manager[eGatewayFile.Conf].SelectedObject = ui;
            manager[eGatewayFile.Locales].SelectedObject = ui;
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            Assert.True(manager.GenerateFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), output));

            // Each file is uploaded under the type it is kept under.
            Assert.All(manager.Items, item => Assert.Equal(item.Key, item.Value.GetGatewayFileType()));
            Assert.Equal(Names.Values.OrderBy(n => n), Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            XElement users = ReadJson(Path.Combine(output, "users.json"));
            XElement anna = users.Element("users").Elements().Single(u => u.Element("username").Value == "anna");
            Assert.Equal("Anna", anna.Element("name").Value);
            Assert.Equal("true", anna.Element("active").Value);
            Assert.Equal("en", anna.Element("lang").Value);
            XElement locales = ReadJson(Path.Combine(output, "locales.json"));
            Assert.Equal(new[] { "it", "en" }, locales.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Kitchen", locales.Element("it").Element(Locale.SECTION_USER_DEFINED).Element("Kitchen").Value);
            ReadJson(Path.Combine(output, "conf.json"));
            ReadJson(Path.Combine(output, "triggers.json"));
            ReadJson(Path.Combine(output, "schedules.json"));
            XDocument.Load(Path.Combine(output, "routing.html"));
            XDocument.Load(Path.Combine(output, "index.html"));
        }
    }
}
