/*
 * Keeps several versions of virtual objects side by side, grouped by Info.Code and ordered by
 * Info.Version, and answers version questions over them. IsLatestVersion is the core check, and
 * UpdateAvailable and GetLastVersion build on it.
 */
using System;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data
{
    [Serializable]
    public class ObjectVirtualList : MyBaseDataList<Project.ObjectVirtual>
    {
        /// <summary>
        /// Returns false as soon as another item with the same code has a higher version; an item
        /// that is alone under its code counts as latest.
        /// </summary>
        public bool IsLatestVersion(Project.ObjectVirtual data)
        {
            foreach (Project.ObjectVirtual item in this)
            {
                if (item.Info.Code == data.Info.Code && (data.Info.Version < item.Info.Version))
                {
                    return false;
                }
            }


            return true;

        }

        public Guid GetElementByCodeVersionID(string code, string version)
        {
            foreach (Project.ObjectVirtual ov in this)
            {
                if (ov.Info.Contains(code, version))
                {
                    return ov.ID;
                }
            }
            return Guid.Empty;
        }

        public bool UpdateAvailable(object data)
        {
            // Anything that is not an ObjectVirtual, null included, reports no update.
            if ((data as Project.ObjectVirtual) != null)
                return !IsLatestVersion(data as Project.ObjectVirtual);
            else return false;
        }

        /// <summary>
        /// Compares in full against the first item with the same code and version; returns true
        /// when no such item exists.
        /// </summary>
        private bool IsEqual(Project.ObjectVirtual data)
        {
            foreach (Project.ObjectVirtual item in this)
            {
                if (item.Info.Code == data.Info.Code && data.Info.Version == item.Info.Version)
                {
                    return item.CompareTo(data, false) == 0;
                }
            }


            return true;

        }

        /// <summary>
        /// Returns the first item with the same code that is the latest version, or the argument
        /// itself when no item has that code.
        /// </summary>
        public Project.ObjectVirtual GetLastVersion(Project.ObjectVirtual data)
        {
            foreach (Project.ObjectVirtual item in this)
            {
                if (item.Info.Code == data.Info.Code && IsLatestVersion(item))
                {
                    return item;
                }
            }

            return data;
        }

        public bool ContainsMoreVersion(Project.ObjectVirtual data)
        {
            foreach (Project.ObjectVirtual item in this)
            {
                // Compares by reference, so another instance with the same code counts even at the
                // same version.
                if ((item != data) && item.Info.Code == data.Info.Code)
                {
                    return true;
                }
            }


            return false;

        }

        /// <summary>
        /// Returns the first object whose VariablesLink contains the ID, or null.
        /// </summary>
        public Project.ObjectVirtual GetElementByIDVariableLink(Guid id)
        {
            foreach (Project.ObjectVirtual item in this)
            {
                if (item.VariablesLink.Contains(id))
                {
                    return item;
                }
            }

            return null;
        }
    }
}
