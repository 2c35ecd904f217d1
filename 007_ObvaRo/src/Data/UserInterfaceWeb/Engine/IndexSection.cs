/*
 * Models the sections of the web interface. An IndexSection holds a section type, enable and
 * visible flags written as XML attributes, and a child list that XML skips. GetAllItems flattens
 * that list by replacing each VirtualObject_Types entry with its filtered children. Contains
 * searches the flattened result, and AddItem inserts data under a matching item up to two levels
 * deep. IndexSectionList finds sections by type, and Section_Areas overrides Refresh to prune area
 * items down to data that also sits in a room.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    using System.Collections;
    using System.Xml.Serialization;

    using ObvaRo.Data.Base_Class;
    using ObvaRo.Enum;

    using Language;

    using static ObvaRo.Enum.Tables;

    [Serializable]
    public class IndexSection : BaseDataGUI, IBaseDataGUIItems
    {
        #region Varaibles

        /// <summary>
        /// Starts empty, but the Items setter can replace it. XmlIgnore means an XML round trip
        /// does not restore it.
        /// </summary>
        BaseDataGUIList m_items = new BaseDataGUIList();

        /// <summary>
        /// Its integer value is also the key GetDescription passes to SectionDefine.
        /// </summary>
        eSection m_type;

        #endregion

        #region Properties

        [XmlAttribute("type")]
        public eSection Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Overridden only to map the base flag to an XML attribute; get and set pass straight to
        /// the base, as does Visible below.
        /// </summary>
        [XmlAttribute("enable")]
        public override bool Enable
        {
            get { return base.Enable; }
            set { base.Enable = value; }
        }

        [XmlAttribute("visible")]
        public override bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        #endregion

        [XmlIgnore]
        public BaseDataGUIList Items
        {
            get { return m_items; }
            set { m_items = value; }
        }

        #region Public methods

        /// <summary>
        /// Copies the descriptive fields, flags and type onto item and returns item itself. Items
        /// is not copied, so the target keeps its own children. Both arguments must be non-null.
        /// </summary>
        public static IndexSection Clone(IndexSection itemRef, IndexSection item)
        {
            item.Desc = itemRef.Desc;
            item.DescExtra = itemRef.DescExtra;
            item.IDImage = itemRef.IDImage;
            item.Enable = itemRef.Enable;
            item.Visible = itemRef.Visible;
            item.Type = itemRef.Type;
            return item;
        }

        #endregion

        #region IBaseDataGUIItems Methods

        /// <summary>
        /// Yields only 0 or -1, never a positive value, so it tests equality rather than ordering:
        /// base fields, type and child lists must all match.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return - 1;
            }
            var ctn = obj as IndexSection;
            if (ctn.Type == Type && ctn.Items.CompareTo(Items) == 0)
            {
                return 0;
            }
            return - 1;
        }

        public bool Contains(BaseDataGUI data)
        {
            // Uses the flattened list with default filters, so children of grouping entries are
            // tested directly. Each entry is matched by reference and then asked to search its own
            // descendants.
            var itemsAll = GetAllItems();
            foreach (BaseDataGUI item in itemsAll)
            {
                if (item == data)
                {
                    return true;
                }
                if (item.Contains(data))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps list order. Entries failing HasRequest are dropped, and a VirtualObject_Types
        /// entry is never returned itself, only its children that pass HasRequest.
        /// </summary>
        public virtual BaseDataGUIList GetAllItems(eRequest request = eRequest.all, eMethod method = eMethod.None, object category = null)
        {
            var itemsAll = new BaseDataGUIList();
            foreach (BaseDataGUI item in Items)
            {
                if (item.HasRequest(request))
                {
                    if (item is VirtualObject_Types)
                    {
                        var tmp = item as VirtualObject_Types;
                        // Grouping entries whose Category is eCategories.All contribute nothing,
                        // whatever the filter.
                        if (!Equals(tmp.Category, eCategories.All))
                        {
                            // With a null category or method None, every group contributes. With
                            // Include and category X, only groups whose Category equals X
                            // contribute; with Exclude, only groups whose Category differs from X.
                            if (category == null || ((method != eMethod.Exclude || !Equals(tmp.Category, category)) && (method != eMethod.Include || Equals(tmp.Category, category))))
                            {
                                foreach (BaseDataGUI itemGUI in tmp.Items)
                                {
                                    if (itemGUI.HasRequest(request))
                                    {
                                        itemsAll.Add(itemGUI, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        itemsAll.Add(item, false);
                    }
                }
            }
            return itemsAll;
        }

        public override string GetDescription()
        {
            // The text comes from SectionDefine keyed by the section type, not from Desc.
            return SectionDefine.GetValue((int) Type);
        }

        /// <summary>
        /// Searches top-level items and their direct children only. Every item at those levels with
        /// this id that holds its own Items receives data, and data.Owner ends on the last one
        /// matched. If nothing matches, data is not added anywhere.
        /// </summary>
        public void AddItem(Guid id, BaseDataGUI data)
        {
            foreach (var item in Items)
            {
                if (item.ID == id && item is IBaseDataGUIItems)
                {
                    (item as IBaseDataGUIItems).Items.Add(data);
                    data.Owner = item;
                }
                if (item is  IBaseDataGUIItems)
                {
                    var items = (item as IBaseDataGUIItems).Items;
                    foreach (var itemRec in items)
                    {
                        if (itemRec.ID == id  && itemRec is IBaseDataGUIItems)
                        {
                            (itemRec as IBaseDataGUIItems).Items.Add(data);
                            data.Owner = itemRec;
                        }
                    }
                }
            }
        }

        public virtual void Refresh()
        {
        }

        #endregion
    }

    [Serializable]
    public class IndexSectionList : MyBaseDataList<IndexSection>, IComparable
    {
        /// <summary>
        /// Returns the first section of that type in list order, or null when none exists.
        /// </summary>
        public IndexSection this[eSection type]
        {
            get
            {
                foreach (var itemsection in this)
                {
                    if (itemsection.Type == type)
                    {
                        return itemsection;
                    }
                }
                return null;
            }
        }

        #region IComparable Methods

        /// <summary>
        /// Returns 0 when AreListsEquals holds and -1 otherwise; obj must be an IndexSectionList.
        /// </summary>
        public int CompareTo(object obj)
        {
            var icdot = obj as IndexSectionList;
            if (icdot.AreListsEquals(this))
            {
                return 0;
            }
            return - 1;
        }

        #endregion
    }

    [Serializable]
    public class Section_Dashboard : IndexSection
    {
    }

    [Serializable]
    public class Section_Areas : IndexSection
    {
        #region Public methods

        public override void Refresh()
        {
            base.Refresh();
            // Despite its name, this collects the data to keep: every area-item data entry found
            // in a room of the same area. The list is shared by all areas, so data kept for one
            // area is also kept in any other area that lists it. Every entry of Items must be a
            // VirtualObject_Area, because the foreach casts it.
            var remove = new ArrayList();
            //Obtengo todos los items que tiene el room porque si un item su interrupción se anula se elimira del room
            foreach (VirtualObject_Area area in Items)
            {
                foreach (VirtualObject_Room room in area.Rooms)
                {
                    foreach (VirtualObject_Area_Item item in area.Items)
                    {
                        foreach (BaseDataGUI itemData in item.DataList)
                        {
                            if (room.Items.Contains(itemData))
                            {
                                remove.Add(itemData);
                            }
                        }
                    }
                }
            }
            // la cuaga de la lista es que se recorre la lista mientras se borran elementos.
            // si se borra un menor que la posición que tienes entonces la posición no existe y hay un error al acceder
            // para eso se recorre desde 0 a count. si se borra hay una i-- para compensar el incremento
            foreach (VirtualObject_Area area in Items)
            {
                // Example: an item with data d1 and d2, where only d1 is in a room, ends with d1
                // alone. An item none of whose data is in a room is removed from the area.
                for (var i = 0; i < area.Items.Count; i++)
                {
                    var item = area.Items[i] as VirtualObject_Area_Item;
                    for (var j = 0; j < item.DataList.Count; j++)
                    {
                        var itemData = item.DataList[j];
                        if (!remove.Contains(itemData))
                        {
                            item.DataList.Remove(itemData);
                            j--;
                        }
                    }
                    if (item.DataList.Count == 0)
                    {
                        area.Items.Remove(item);
                        i--;
                    }
                }
                area.CheckedRooms();
            }
        }

        #endregion
    }

    /// <summary>
    /// Like Section_Dashboard, this class and the ones below only give a distinct type and inherit
    /// everything from IndexSection.
    /// </summary>
    [Serializable]
    public class Section_Rooms : IndexSection
    {
    }

    [Serializable]
    public class Section_Categories : IndexSection
    {
    }

    [Serializable]
    public class Section_Consumptions : IndexSection
    {
    }

    [Serializable]
    public class Section_Scenarios : IndexSection
    {
    }

    [Serializable]
    public class Section_Programming : IndexSection
    {
    }

    [Serializable]
    public class Section_Alarms : IndexSection
    {
    }

    [Serializable]
    public class Section_Settings : IndexSection
    {
    }
}
