/*
 * Walks an object graph by reflection over public properties, descending into each value that is a
 * DataProperty or an IList holding DataProperty items. On this walk it collects contained BaseData
 * elements, gathers or replaces Guid references, finds the elements that reference an ID, and
 * reads properties by name. Every walk sets ProjectManager.KeepAutoGenerate to true while it reads
 * property values and to false when it finishes. A property whose read throws is skipped silently.
 * Parent is left out of every walk; Module, Owner, Tag or Item are also left out, depending on the
 * walk.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Collections;

namespace ObvaRo.Data.Base_Class
{
    [Serializable]
    public class DataProperty
    {
        /// <summary>
        /// Ritorna la memoria occupata dall'oggetto
        /// </summary>
        public long GetMemorySize()
        {
            return ObvaRo.Tools.SharedMethods.GetMemorySize(this);
        }

        /// <summary>
        /// Ritorna la lista dei sub_item
        /// </summary>
        public BaseDataList GetSubItems()
        {
            // Starts with an empty visited list; the private overload fills it in and returns the
            // items it found.
            BaseDataList list = new BaseDataList();
            GetSubItems(ref list);
            return list;
        }

        /// <summary>
        /// Ritorna la lista dei sub_item
        /// </summary>
        private BaseDataList GetSubItems(ref BaseDataList listRef)
        {
            // list holds what this call finds. listRef is shared by every recursive call and
            // records each BaseData already taken, so an element reachable by two paths, or
            // through a cycle, is added only once.
            BaseDataList list = new BaseDataList();
            // Uses GetPropertyList(Type), which includes read-only properties, unlike the Guid
            // walks below, which need a setter.
            List<MyPropertyInfo> listProperty = GetPropertyList(this.GetType());
            ObvaRo.ProjectManager.KeepAutoGenerate = true;
            foreach (MyPropertyInfo property in listProperty)
                try
                {
                    object element = property.GetValue(this, null);
                    // Module and VariableType values are neither collected nor descended into.
                    if (element is ObvaRo.Data.Project.Module) { continue; }
                    if (element is ObvaRo.Data.Configuration.VariableType) { continue; }

                    // A DataProperty that is not a BaseData is not added itself, but its own
                    // properties are still searched.
                    if (element is DataProperty)
                    {
                        DataProperty el = element as DataProperty;
                        if (listRef.Contains(el as BaseData)) { continue; }
                        if (el is BaseData)
                        {
                            list.Add(el as BaseData);
                            listRef.Add(el as BaseData);
                        }
                        list.AddRange(el.GetSubItems(ref listRef));
                    }
                    else if (element is IList)
                    {
                        // Only list items that are DataProperty are considered; other item types,
                        // nested lists included, are ignored.
                        IList elements = element as IList;
                        foreach (object obj in elements)
                        {
                            if (obj is DataProperty)
                            {
                                DataProperty el = obj as DataProperty;
                                if (!listRef.Contains(el as BaseData))
                                {
                                    if (el is BaseData)
                                    {
                                        list.Add(el as BaseData);
                                        listRef.Add(el as BaseData);
                                    }
                                    list.AddRange(el.GetSubItems(ref listRef));
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
            ObvaRo.ProjectManager.KeepAutoGenerate = false;
            return list;
        }

        /// <summary>
        /// Aggiunge un sub_item
        /// </summary>
        public void SetSubItem<T>(string propName, T value)
        {
            // GetPropertyList returns null when no public property has exactly this name, and the
            // call below then throws NullReferenceException. GetSubItem<T> and GetPropertyValue
            // behave the same way.
            MyPropertyInfo prop = GetPropertyList(this.GetType(), propName);
            prop.SetValue(value);
        }
        public T GetSubItem<T>(string propName)
        {
            MyPropertyInfo prop = GetPropertyList(this.GetType(), propName);
            return prop.GetValue<T>();
        }
        public object GetPropertyValue(string propName)
        {
            MyPropertyInfo prop = GetPropertyList(this.GetType(), propName);
            return prop.GetValue(this, null);
        }
        public MyPropertyInfo GetSubItem(string propName)
        {
            return GetPropertyList(this.GetType(), propName);
        }

        /// <summary>
        /// Ritorna la proprietà di questa classe con il nome specificato
        /// </summary>
        private MyPropertyInfo GetPropertyList(Type type, string name)
        {
            // The first property whose name matches exactly, case included, is wrapped with this
            // as its owner. Unlike GetPropertyList(Type), no names are excluded here.
            List<PropertyInfo> listProperty = new List<PropertyInfo>(type.GetProperties());
            MyPropertyInfo myProp = null;
            foreach (PropertyInfo property in listProperty)
                if (property.Name == name)
                {
                    myProp = new MyPropertyInfo(property, this);
                    break;
                }
            return myProp;
        }

        /// <summary>
        /// Ritorna tutti gli ID di tipo Guid della proprietà 
        /// </summary>
        public List<Guid> GetListSubID()
        {
            // Collects the Guid values held in settable Guid properties. For every nested BaseData
            // it also adds that element's ID and, recursively, its own sub-IDs.
            ObvaRo.ProjectManager.KeepAutoGenerate = true;
            List<Guid> list = new List<Guid>();
            List<MyPropertyInfo> listProperty = GetPropertyListByType(this.GetType(), typeof(Guid));
            listProperty.AddRange(GetSubPropertyListByType(this.GetType(), typeof(Guid)));
            foreach (MyPropertyInfo property in listProperty)
            {
                // Skipping ID keeps this element's own identifier out of its list of references.
                if (property.Name == "ID") { continue; }
                try
                {
                    object element = property.GetValue(this, null);
                    if (element is Guid)
                    {
                        Guid id = (Guid)element;
                        // The duplicate and Guid.Empty filter applies only to direct Guid values.
                        // IDs added from nested elements below go in as they are.
                        if (!list.Contains(id) && id != Guid.Empty)
                        {
                            list.Add(id);
                        }
                    }
                    if (element is DataProperty)
                    {
                        DataProperty el = element as DataProperty;
                        if (el is BaseData)
                        {
                            list.Add((el as BaseData).ID);
                        }
                        list.AddRange(el.GetListSubID());
                    }
                    else if (element is IList)
                    {
                        IList elements = element as IList;
                        foreach (object obj in elements)
                        {
                            if (obj is DataProperty)
                            {
                                DataProperty el = obj as DataProperty;
                                if (el is BaseData)
                                {
                                    list.Add((el as BaseData).ID);
                                }
                                list.AddRange(el.GetListSubID());
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            ObvaRo.ProjectManager.KeepAutoGenerate = false;
            return list;
        }
        /// <summary>
        /// Ritorna true se contiene qualche ID
        /// </summary>
        public Boolean ContainsSubID()
        {
            // Runs the full GetListSubID walk and returns true when it yields any ID, nested IDs
            // included.
            List<Guid> test = GetListSubID();
            return test.Count > 0;
        }
        /// <summary>
        /// Ritorna true se uno degli elementi contiene l'id specificato
        /// </summary>
        public Boolean ContainsSubID(Guid id)
        {
            List<Guid> test = GetListSubID();
            return test.Contains(id);
        }
        /// <summary>
        /// Sostituisce un elemento della proprietà
        /// </summary>
        public void ReplaceID(Guid idOld, Guid idNew)
        {
            // Equal IDs would change nothing, so the walk is skipped.
            if (idOld == idNew) { return; }
            ObvaRo.ProjectManager.KeepAutoGenerate = true;
            List<MyPropertyInfo> listProperty = GetPropertyListByType(this.GetType(), typeof(Guid));
            listProperty.AddRange(GetSubPropertyListByType(this.GetType(), typeof(Guid)));
            foreach (MyPropertyInfo property in listProperty)
                try
                {
                    // The element's own ID is never replaced, only references to idOld. For
                    // example, with idOld=A and idNew=B, a property holding A becomes B in this
                    // element and in every nested DataProperty and list item.
                    if (property.Name == "ID") { continue; }
                    object element = property.GetValue(this, null);
                    
                    if (element is Guid)
                    {
                        Guid id = property.GetValue<Guid>();
                        if (id == idOld)
                        {
                            property.SetValue(idNew);
                        }
                    }
                    else if (element is DataProperty)
                    {
                        DataProperty el = element as DataProperty;
                        el.ReplaceID(idOld, idNew);
                    }
                    else if (element is IList)
                    {
                        IList elements = element as IList;
                        foreach (object obj in elements)
                        {
                            DataProperty el = obj as DataProperty;
                            if (el != null)
                            {
                                el.ReplaceID(idOld, idNew);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            ObvaRo.ProjectManager.KeepAutoGenerate = false;
        }
        /// <summary>
        /// Memorizza in una lista tutti gli elementi che hanno uno degli id nidificati nell'elemento
        /// </summary>
        public virtual BaseDataList GetItemsContainsID(ref BaseDataList list, Guid id)
        {
            ObvaRo.ProjectManager.KeepAutoGenerate = true;
            // Only settable properties are walked, so a get-only child is not searched.
            List<MyPropertyInfo> listProperty = GetPropertyListByType(this.GetType(), typeof(Guid));
            listProperty.AddRange(GetSubPropertyListByType(this.GetType(), typeof(Guid)));
            foreach (MyPropertyInfo property in listProperty)
            {
                if (property.Name == "ID") { continue; }
                try
                {
                    object element = property.GetValue(this, null);
                    if (element is Guid)
                    {
                        Guid elementGuid = (Guid)element;
                        if (elementGuid == id)
                        {
                            // The match is credited to the property's Owner, and only when that
                            // owner is a BaseData whose ID is not already in list.
                            if (property.Owner is DataProperty)
                            {
                                BaseData owner = property.Owner as BaseData;
                                if (owner != null)
                                {
                                    if (list.Contains(owner.ID)) { continue; }
                                    list.Add(owner);
                                    // Once this item is added, its remaining properties are still
                                    // searched, so nested items under a later property are
                                    // visited.
                                    continue;
                                }
                            }
                        }
                    }
                    else if (element is DataProperty)
                    {
                        DataProperty el = element as DataProperty;
                        // list is passed by ref and also reassigned from the return value, so
                        // every match builds up in the caller's list.
                        list = el.GetItemsContainsID(ref list, id);
                    }
                    else if (element is IList)
                    {
                        IList elements = element as IList;
                        foreach (object obj in elements)
                        {
                            DataProperty el = obj as DataProperty;
                            if (el != null)
                            {
                                list = el.GetItemsContainsID(ref list, id);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            ObvaRo.ProjectManager.KeepAutoGenerate = false;
            return list;
        }
        /// <summary>
        /// Ritorna l'item con l'ID specificato
        /// </summary>
        public virtual BaseData GetItemByID(Guid id)
        {
            ObvaRo.ProjectManager.KeepAutoGenerate = true;
            List<MyPropertyInfo> listProperty = GetPropertyListByType(this.GetType(), typeof(Guid));
            listProperty.AddRange(GetSubPropertyListByType(this.GetType(), typeof(Guid)));
            // Defaults to this, so a match on this element's own ID returns the element itself.
            BaseData retValue = this as BaseData;
            bool found = false;
            foreach (MyPropertyInfo property in listProperty)
            {
                try
                {
                    object element = property.GetValue(this, null);
                    // GetProperties returns properties in no set order, so nested properties may
                    // be searched before the ID check. The first match found ends the search.
                    if (property.Name == "ID")
                    {
                        Guid elementGuid = property.GetValue<Guid>();
                        if (elementGuid == id)
                        {
                            found = true;
                            break;
                        }
                    }
                    // Only BaseData values are followed here; a DataProperty property that is not
                    // a BaseData is not searched. DataProperty items of a list, by contrast, are
                    // searched.
                    if (element is BaseData)
                    {
                        BaseData el = element as BaseData;
                        if (el.ID == id)
                        {
                            retValue = el;
                            found = true;
                            break;
                        }
                        else
                        {
                            BaseData value = el.GetItemByID(id);
                            if (value != null)
                            {
                                retValue = value;
                                found = true;
                                break;
                            }
                        }
                    }
                    else if (element is IList)
                    {
                        IList elements = element as IList;
                        foreach (object obj in elements)
                        {
                            DataProperty el = obj as DataProperty;
                            if (el != null)
                            {
                                BaseData retVal = el.GetItemByID(id);
                                if (retVal != null)
                                {
                                    retValue = retVal;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        // The inner break leaves only the item loop; this break also leaves the
                        // property loop.
                        if (found) { break; }
                    }
                }
                catch (Exception)
                {
                }
            }
            ObvaRo.ProjectManager.KeepAutoGenerate = false;
            // Returns null when neither this element nor anything beneath it carries the ID.
            return found ? retValue : null;
        }

        /// <summary>
        /// Ritorna tutte le proprietà di questa classe
        /// </summary>
        private List<MyPropertyInfo> GetPropertyListByType(Type type, Type subType)
        {
            List<MyPropertyInfo> listRet = new List<MyPropertyInfo>();
            List<PropertyInfo> listProperty = new List<PropertyInfo>(type.GetProperties());
            foreach (PropertyInfo property in listProperty)
                try
                {
                    // Read-only properties are skipped, so only values that could be replaced are
                    // gathered.
                    if (property.GetSetMethod() == null) { continue; }
                    if (property.Name == "Parent") { continue; }
                    // The type must match exactly. An object-typed property is included only while
                    // its current value is exactly of subType, and checking that runs its getter.
                    if (property.PropertyType == subType)
                    {
                        listRet.Add(new MyPropertyInfo(property, this));
                    }
                    else if (property.PropertyType == typeof(object))
                    {
                        object test = property.GetValue(this, null);
                        if (test == null) { continue; }
                        if (test.GetType() == subType)
                        {
                            listRet.Add(new MyPropertyInfo(property, this));
                        }
                    }
                }
                catch (Exception)
                {
                }
            return listRet;
        }
        /// <summary>
        /// Ritorna tutte le proprietà di questa classe
        /// </summary>
        private List<MyPropertyInfo> GetPropertyList(Type type)
        {
            List<MyPropertyInfo> listRet = new List<MyPropertyInfo>();
            List<PropertyInfo> listProperty = new List<PropertyInfo>(type.GetProperties());
            foreach (PropertyInfo property in listProperty)
                try
                {
                    // Item is the name C# gives an indexer, so this excludes this[string] and any
                    // other indexer; the walks read values without index arguments.
                    if (property.Name == "Parent") { continue; }
                    if (property.Name == "Module") { continue; }
                    if (property.Name == "Owner") { continue; }
                    if (property.Name == "Tag") { continue; }
                    if (property.Name == "Item") { continue; }
                    listRet.Add(new MyPropertyInfo(property, this));
                }
                catch (Exception)
                {
                }
            return listRet;
        }


        /// <summary>
        /// Ritorna tutte le proprietà di una sotto-classe di questa classe
        /// </summary>
        private List<MyPropertyInfo> GetSubPropertyListByType(Type type, Type subType)
        {
            List<MyPropertyInfo> listRet = new List<MyPropertyInfo>();
            List<PropertyInfo> listProperty = new List<PropertyInfo>(type.GetProperties());
            foreach (PropertyInfo property in listProperty)
                try
                {
                    // Returns only settable properties whose current value is an IList or a
                    // DataProperty. A null value matches neither and is dropped.
                    if (property.GetSetMethod() == null) { continue; }
                    if (property.Name == "Parent") { continue; }
                    if (property.Name == "Module") { continue; }
                    object element = property.GetValue(this, null);
                    if (element is IList)
                    {
                        listRet.Add(new MyPropertyInfo(property, this));
                    }
                    if (element is DataProperty)
                    {
                        listRet.Add(new MyPropertyInfo(property, this));
                    }
                }
                catch (Exception)
                {
                }
            return listRet;
        }

        /// <summary>
        /// Ritorna tutte le proprietà di questa classe da mostrare nel propertyGrid dinamico
        /// </summary>
        public virtual Dictionary<object, object> GetPropertyGrid()
        {
            // Empty in the base class; subclasses return their own entries.
            return new Dictionary<object, object>();
        }

        /// <summary>
        /// Ritorna true se esister una proprietà in questo elemento con lo stesso nome e valore della 
        /// proprietà dell'elemento fornito.
        /// </summary>
        public bool ContainsEx(String propName, DataProperty element) 
        {
            // Both elements must have a property with this name and both values must be non-null,
            // or a NullReferenceException is thrown.
            object theirValue = element.GetPropertyValue(propName);
            object myValue = this.GetPropertyValue(propName);
            // Values of the same runtime type that are IComparable are compared with CompareTo;
            // all others are compared by ToString. For example, int 5 and long 5 differ in type
            // but both print "5", so the result is true.
            if (theirValue.GetType() == myValue.GetType() &&
                theirValue is IComparable &&
                myValue is IComparable)
            {
                return (theirValue as IComparable).CompareTo(myValue) == 0;
            }
            return theirValue.ToString() == myValue.ToString();
        }
        /// <summary>
        /// Ritorna true se esister una proprietà in questo elemento con lo stesso nome e valore
        /// </summary>
        public bool Contains(String propName, Object value)
        {
            object myValue = this.GetPropertyValue(propName);
            // Object.Equals counts two nulls as equal and compares boxed values with their own
            // Equals. So int 5 and long 5 give false here, unlike in ContainsEx.
            return Object.Equals(value, myValue);
        }
        /// <summary>
        /// Ritorna il valore della proprietà con il nome specificato
        /// </summary>
        public object this[string propName]
        {
            get
            {
                // A read-only indexer; its property name, Item, keeps it out of
                // GetPropertyList(Type).
                return GetPropertyValue(propName);
            }
        }
    }
}
