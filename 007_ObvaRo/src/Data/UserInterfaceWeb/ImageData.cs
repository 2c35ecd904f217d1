/*
 * An image entry with a type tag. XML serialisation skips the Image itself and carries it as
 * ImageRaw bytes instead: the image's TypeConverter produces them, and they are read back into a
 * Bitmap. Comparison accepts either a bare Image, matched on bytes alone, or another ImageData,
 * matched on base fields, bytes and type.
 */
using System;
using ObvaRo.Data.Base_Class;
using System.Drawing;
using ObvaRo.Enum;
using System.Xml.Serialization;
using System.IO;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class ImageData : BaseData
    {
        private Image m_image = null;
        private eImageDataType type = eImageDataType.Menu_Item;

        [XmlAttribute("type")]
        public eImageDataType Type
        {
            get { return type; }
            set { type = value; }
        }

        [XmlIgnore]
        public Image Image
        {
            get{ return m_image; }
            set{ m_image = value; }
        }
        /// <summary>
        /// The image is re-encoded on every read, so callers comparing bytes pay that cost each
        /// time. A null image gives null.
        /// </summary>
        public byte[] ImageRaw
        {
            get
            {
                if (m_image != null)
                    return GetImageRaw(m_image);
                else
                    return null;
            }
            set
            {
                // Null clears the image; any other byte array is decoded into a new Bitmap.
                if (value != null)
                    m_image = new Bitmap(new MemoryStream(value));
                else
                    m_image = null;
            }
        }

        private byte[] GetImageRaw(Image image)
        {
            System.ComponentModel.TypeConverter tc =
            System.ComponentModel.TypeDescriptor.GetConverter(image.GetType());

            return (byte[])tc.ConvertTo(image, typeof(byte[]));
        }

        protected override int OnCompareTo(object obj)
        {
            // A bare Image is compared by encoded bytes only, ignoring ID and Type.
            // ImageDataList.GetImage relies on this to find an entry by content.
            if (obj is Image)
            {
                byte[] data = GetImageRaw(obj as Image);
                if (ObvaRo.Tools.SharedMethods.AreArrayEquals(data, ImageRaw))
                    return 0;
                return -1;              
            }

            if (base.OnCompareTo(obj) != 0)
                return -1;

            ImageData image = obj as ImageData;
            if (ObvaRo.Tools.SharedMethods.AreArrayEquals(image.ImageRaw,this.ImageRaw) 
                && image.Type == this.Type)
                return 0;


            return -1;
        }
    }
}
