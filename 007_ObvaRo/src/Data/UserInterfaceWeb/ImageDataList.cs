/*
 * A list of image entries with a static Istance slot, type filtering, and lookup by content or ID.
 * GetImage(Image) returns the first entry whose bytes match and otherwise appends a new entry, so
 * repeated calls with equal images share one ImageData.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using System.Drawing;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class ImageDataList : MyBaseDataList<ImageData>
    {
        /// <summary>
        /// Holds only what callers assign through Istance; it is null until then.
        /// </summary>
        private static ImageDataList m_istance = null;

        public static ImageDataList Istance
        {
            get
            {
                return ImageDataList.m_istance;
            }
            set
            {
                ImageDataList.m_istance = value;
            }
        }

        /// <summary>
        /// Builds a new list in the original order. Passing no types gives an empty list.
        /// </summary>
        public ImageDataList Filter(params eImageDataType[] types)
        {
            ImageDataList list = new ImageDataList();
            List<eImageDataType> typesList = new List<eImageDataType>(types);
            foreach(ImageData image in this)
                if (typesList.Contains(image.Type))
                    list.Add(image,false);
            return list;
        }

        public ImageData GetImage(Image image)
        {
            foreach (ImageData data in this)
                if (data.CompareTo(image) == 0)
                    return data;
               
            // No entry matched, so the image is wrapped in a new entry and appended.
            ImageData newData = new ImageData();
            newData.Image = image;
            AddElement(newData,true);
            return newData;
        }

        public Image GetImage(Guid id)
        {
            // An unknown ID gives null.
            ImageData image = GetElementByID(id);
            if (image == null)
                return null;
            return image.Image;
        }
    }
}
