/*
 * A list of LocaleItem entries addressed by key, with keys compared through object Equals, so a
 * boxed Guid matches an equal Guid. The dictionary constructor loads string keys as given.
 * Add(Guid, string) skips values that already appear in the global locales manager's keys or in
 * this list, and otherwise updates or appends an item. Refresh drops items whose key is missing
 * from a reference collection, then adds the missing keys with either the reference text or a
 * blank.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb
{
    [Serializable]
    public class LocaleItemCollection : MyBaseDataList<LocaleItem>
    {
        #region Methods

        public LocaleItemCollection()
        {
        }

        public LocaleItemCollection(Dictionary<string, string> value)
        {
            foreach(KeyValuePair<string, string> kvp in value)
            {
                LocaleItem item = new LocaleItem();
                item.Key = kvp.Key;
                item.Value = kvp.Value;
                // Dictionary keys are unique, so this constructor never produces duplicate keys.
                Add(item, true);
            }
        }

        public LocaleItem this[Guid key]
        {
            get { return GetElementByKey(key); }
            // Unknown keys are ignored; a found item is replaced at its own index, so it keeps its
            // position.
            set
            {
                LocaleItem item = GetElementByKey(key);

                if (item == null)
                    return;

                int index = IndexOf(item);

                this[index] = value;
            }
        }

        private bool ContainsKey(object key)
        {
            LocaleItem item = GetElementByKey(key);
            return item != null;
        }

        private bool ContainsValue(string value)
        {
            // Empty or null values never count as present, so blank labels can repeat; for
            // example, Refresh can add many empty strings.
            if (string.IsNullOrEmpty(value))
                return false;

            foreach(LocaleItem item in this)
            {
                if (string.IsNullOrEmpty(item.Value))
                    continue;

                if (item.Value == value)
                    return true;
            }

            return false;
        }

        private LocaleItem GetElementByKey(object key)
        {
            foreach (LocaleItem item in this)
            {
                if (Equals(item.Key, key))
                    return item;
            }

            return null;
        }

        public void Add(Guid key, string value)
        {
            // A value found in the global key list is rejected, and so is one already held by an
            // item. Both checks run before an existing key is updated, so such a value leaves the
            // old text in place.
            if (Global.Instance.LocalesManager.Keys.Contains(value))
                return;

            if (ContainsValue(value))
                return;

            LocaleItem item = GetElementByKey(key);

            if (item != null)
            {
                item.Value = value;
                return;
            }

            item = new LocaleItem();
            item.Key = key;
            item.Value = value;
            Add(item, false);
        }

        /// <summary>
        /// Works in two passes. It first collects the IDs of items whose key the reference lacks
        /// and deletes them after the loop, so the list is not changed while it is being
        /// enumerated. For the default locale, every reference text then goes through Add and
        /// updates existing items; otherwise only missing keys are added, with an empty value. The
        /// reference keys must be boxed Guids for the cast to succeed.
        /// </summary>
        public void Refresh(LocaleItemCollection labels, bool isDefault)
        {
            List<Guid> toRemove = new List<Guid>();

            foreach(LocaleItem item in this)
            {
                if (!labels.ContainsKey(item.Key))
                    toRemove.Add(item.ID);
            }

            RemoveAll(toRemove);

            foreach(LocaleItem item in labels)
            {
                if (!ContainsKey(item.Key) || isDefault)
                {
                    if (isDefault)
                        Add((Guid)item.Key, item.Value);
                    else
                        Add((Guid)item.Key, string.Empty);
                }
            }
        }

        public void RemoveAll(List<Guid> list)
        {
            foreach (Guid id in list)
            {
                DeleteElement(id);
            }
        }

        #endregion Methods
    }
}
