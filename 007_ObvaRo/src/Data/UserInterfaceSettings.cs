/*
 * Gathers the settings of the web user interface: object-type relationships, images, colors, a
 * palette, default sections and seven groups of default entries. It answers lookups against them.
 * Reading or setting Images publishes that list to the static ImageDataList.Istance, which
 * InfoDataList relies on to resolve its image IDs. GetImage and GetImageData choose a source by
 * the runtime type of their argument, and GetDescrition finds which default group holds an entry
 * so it can map the entry's type through that group's table.
 */
using System.Drawing;
using System.Xml.Serialization;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Data.UserInterfaceWeb.Engine;

namespace ObvaRo.Data
{
    [System.Serializable]
    public class UserInterfaceSettings
    {
        private RelationshipList m_items = new RelationshipList();
        public RelationshipList Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        private ImageDataList m_images = new ImageDataList();
        public ImageDataList Images
        {
            get
            {
                // Assigning the static instance on every read keeps ImageDataList.Istance pointing
                // at this list. Until Images has been read or set, InfoDataList image lookups
                // return null.
                ImageDataList.Istance = m_images;
                return m_images;
            }
            set
            {
                m_images = value;
                ImageDataList.Istance = m_images;
            }
        }
        private ColorDataList m_colors = new ColorDataList();
        public ColorDataList Colors
        {
            get { return m_colors; }
            set { m_colors = value; }
        }
        private ColorPalette m_colorPalette = new ColorPalette();
        [XmlArrayItem(ElementName = "Color")]
        public ColorPalette ColorPalette
        {
            get { return m_colorPalette; }
            set { m_colorPalette = value; }
        }
        private IndexSectionList m_defaultSections = new IndexSectionList();

        [XmlArrayItem(ElementName = "Section")]
        public IndexSectionList DefaultSections
        {
            get { return m_defaultSections; }
            set { m_defaultSections = value; }
        }

        private InfoDataList m_defaultDashboard = new InfoDataList();
        public InfoDataList DefaultDashboard
        {
            get { return m_defaultDashboard; }
            set { m_defaultDashboard = value; }
        }
        private InfoDataList m_defaultAreas = new InfoDataList();
        public InfoDataList DefaultAreas
        {
            get { return m_defaultAreas; }
            set { m_defaultAreas = value; }
        }
        private InfoDataList m_defaultPlaces = new InfoDataList();
        public InfoDataList DefaultPlaces
        {
            get { return m_defaultPlaces; }
            set { m_defaultPlaces = value; }
        }
        private InfoDataList m_defaultPlans = new InfoDataList();
        public InfoDataList DefaultPlans
        {
            get { return m_defaultPlans; }
            set { m_defaultPlans = value; }
        }
        private InfoDataList m_defaultRooms = new InfoDataList();
        public InfoDataList DefaultRooms
        {
            get { return m_defaultRooms; }
            set { m_defaultRooms = value; }
        }
        private InfoDataList m_defaultScenarios = new InfoDataList();
        public InfoDataList DefaultScenarios
        {
            get { return m_defaultScenarios; }
            set { m_defaultScenarios = value; }
        }
        private InfoDataList m_defaultAlarms = new InfoDataList();
        public InfoDataList DefaultAlarms
        {
            get { return m_defaultAlarms; }
            set { m_defaultAlarms = value; }
        }

        /// <summary>
        /// item must not be null, because GetType is called on it. An eTypeObject goes through its
        /// relationship to an image ID and then to this object's images. The places, plans and
        /// rooms enums are passed to their default group, which matches them by name. Any other
        /// type gives null.
        /// </summary>
        public Image GetImage(object item)
        {
            if (item.GetType() == typeof(Enum.eTypeObject))
            {
                // A missing relationship or a missing image both end in null rather than an
                // exception.
                Relationship relationship = m_items[(Enum.eTypeObject)item];
                if (relationship == null)
                    return null;

                System.Guid id = relationship.IdImage;
                ImageData data = Images.GetElementByID(id);
                if (data == null)
                    return null;
                return data.Image;
            }
            else if (item.GetType() == typeof(Enum.ePlacesDefine))
            {
                return m_defaultPlaces.GetImage(item);
            }
            else if (item.GetType() == typeof(Enum.ePlansDefine))
            {
                return m_defaultPlans.GetImage(item);
            }
            else if (item.GetType() == typeof(Enum.eRoomsDefine))
            {
                return m_defaultRooms.GetImage(item);
            }
            return null;
        }
        /// <summary>
        /// Works like GetImage but has no eTypeObject branch, so object types always give null
        /// here.
        /// </summary>
        public ImageData GetImageData(object item)
        {
            if (item.GetType() == typeof(Enum.ePlacesDefine))
            {
                return m_defaultPlaces.GetImageData(item);
            }
            else if (item.GetType() == typeof(Enum.ePlansDefine))
            {
                return m_defaultPlans.GetImageData(item);
            }
            else if (item.GetType() == typeof(Enum.eRoomsDefine))
            {
                return m_defaultRooms.GetImageData(item);
            }
            return null;
        }
        /// <summary>
        /// Checks the default groups in a fixed order: dashboard, areas, places, plans, rooms,
        /// scenarios, alarms. The first group that contains the entry decides which table
        /// translates its Type. An entry found in no group falls back to its own Desc, so
        /// InfoData.GetDescription, which calls this method, does not recurse.
        /// </summary>
        public string GetDescrition(BaseDataGUI data)
        {
            if (m_defaultDashboard.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.DashboardDefine.GetValue(info.Type);
            }
            else if (m_defaultAreas.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.AreasDefine.GetValue(info.Type);
            }
            else if (m_defaultPlaces.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.PlacesDefine.GetValue(info.Type);
            }
            else if (m_defaultPlans.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.PlansDefine.GetValue(info.Type);
            }
            else if (m_defaultRooms.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                
                return Enum.Tables.RoomsDefine.GetValue(info.Type);
            }
            else if (m_defaultScenarios.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.ScenariosDefine.GetValue(info.Type);
            }
            else if (m_defaultAlarms.Items.Contains(data as InfoData))
            {
                InfoData info = (data as InfoData);
                return Enum.Tables.AlarmsDefine.GetValue(info.Type);
            }

            return data.Desc;
        }
        /// <summary>
        /// Only the first relationship of the given type is consulted, and its answer is returned
        /// even when false. Later relationships of the same type are never checked. The result is
        /// false when none exists.
        /// </summary>
        public bool IsType(Enum.eTypeObject type, string code)
        {
            foreach (Relationship item in m_items)
            {
                if (item.Type == type)
                    return (item.Contains(code));
            }
            return false;
        }
    }
}
