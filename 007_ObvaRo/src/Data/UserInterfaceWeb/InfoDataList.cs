/*
 * Holds a group of InfoData entries together with one image ID for the whole group, and finds
 * entries by type.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class InfoDataList
    {
        private Guid m_idImage;
        [XmlAttribute("idImage")]
        public Guid IDImage
        {
            get { return m_idImage; }
            set { m_idImage = value; }
        }
        /// <summary>
        /// Resolves IDImage through the static ImageDataList.Istance, which is set when
        /// UserInterfaceSettings.Images is read or assigned. It returns null if that has not
        /// happened yet or the ID is not found.
        /// </summary>
        [XmlIgnore]
        public Image Image
        {
            get
            {
                if (ImageDataList.Istance != null)
                {
                    ImageData data = ImageDataList.Istance.GetElementByID(IDImage);
                    if (data != null)
                        return data.Image;
                }
                return null;
            }
        }
        [XmlIgnore]
        public ImageData ImageData
        {
            get
            {
                if (ImageDataList.Istance != null)
                    return ImageDataList.Istance.GetElementByID(IDImage);
                return null;
            }
        }

        private MyBaseDataList<InfoData> m_items = new MyBaseDataList<InfoData>();
        [XmlArrayItem("Item")]
        public MyBaseDataList<InfoData> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        public Image GetImage(object type)
        {
            InfoData info = GetElementByType(type);
            if (info != null)
                return info.Image;
            return null;
        }
        public ImageData GetImageData(object type)
        {
            InfoData info = GetElementByType(type);
            if (info != null)
                return info.ImageData;
            return null;
        }

        /// <summary>
        /// Matches by comparing each entry's Type with type.ToString(), so an enum value finds the
        /// entry whose Type equals the member's name. The first match wins, and type must not be
        /// null.
        /// </summary>
        private InfoData GetElementByType(object type)
        {
            foreach (InfoData item in m_items)
            {
                if (item.Type == type.ToString())
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Runs the same search as GetElementByType, offered as an indexer.
        /// </summary>
        public InfoData this[object type]
        {
            get
            {
                foreach (InfoData item in m_items)
                {
                    if (item.Type == type.ToString())
                        return item;
                }
                return null;
            }
        }

    }
}
