/*
 * Lists color entries and lets callers look one up by image-data type. The lookup returns the
 * first match, or null when no entry has that type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Enum;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class ColorDataList : List<ColorData>
    {
        public ColorData this[eImageDataType type]
        {
            get
            {
                foreach (ColorData item in this)
                {
                    if (item.Type == type)
                        return item;
                }
                return null;
            }
        }
    }
}
