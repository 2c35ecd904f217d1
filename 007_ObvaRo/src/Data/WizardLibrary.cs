/*
 * Holds a versioned library of virtual objects plus category, sub-category, action and image
 * dictionaries keyed by GUID, and answers which objects fit a given module or channel. Versioning
 * works in two steps: deserialisation during project loading marks the library, and the next
 * Update raises the build number once and refreshes the timestamp. Compatibility checks combine
 * the channel's own test, an optional list of allowed module owner IDs, and whether the object is
 * the latest version in ObjectList.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;
using ObvaRo.Data.Project;
using ObvaRo.Dictionary;
using System.Drawing;
using ObvaRo.Interface;
using System.Xml.Serialization;
using System.Collections;

namespace ObvaRo.Data
{
    [Serializable]
    public class WizardLibrary : IComparable<WizardLibrary>
    {
        #region Fields

        /// <summary>
        /// Not serialised, so it is false after every load until OnDeserialized sets it.
        /// </summary>
        [NonSerialized]
        private Boolean m_increaseVersion;

        /// <summary>
        /// A new library starts at 1.0.0 and the current time, so two fresh instances usually
        /// compare as different.
        /// </summary>
        private Version m_version = new Version(1, 0, 0);
        private DateTime m_dateTimeUpDate = DateTime.Now;

        private ObjectVirtualList m_ObjectList = new ObjectVirtualList();
        private DictionaryGuidString m_categoryCollection = new DictionaryGuidString();
        private DictionaryGuidString m_subCategoryCollection = new DictionaryGuidString();
        private DictionaryGuidString m_actionCollection = new DictionaryGuidString();
        private DictionaryGuidImage m_ImageCollection = new DictionaryGuidImage();
        #endregion
        #region Constructor
        public WizardLibrary()
        {
        }
        #endregion
        #region Public Method

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Only deserialisation during project loading marks a pending build increment. Any
            // other deserialisation leaves the version as loaded.
            if (ProjectManager.InLoading == false)
                return;

            this.m_increaseVersion = true;
        }

        public Boolean IsValid()
        {
            if (ObjectList.Count == 0)
                return false;

            return true;
        }
        #endregion
        #region Public Property

        #region Version
        public Version Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        #endregion

        #region DateTimeUpDate
        public DateTime DateTimeUpDate
        {
            get { return m_dateTimeUpDate; }
            set { m_dateTimeUpDate = value; }
        }
        #endregion

        #region ObjectList

        public ObjectVirtualList ObjectList
        {
            get { return m_ObjectList; }
            set { m_ObjectList = value; }
        }
        #endregion

        #region CategoryCollection

        public DictionaryGuidString CategoryCollection
        {
            get 
            {
                // A null field is replaced by an empty dictionary on first read, so this getter
                // and the three like it never return null, even after their setter received null.
                if (m_categoryCollection == null)
                    m_categoryCollection = new DictionaryGuidString();

                return m_categoryCollection; 
            }
            set { m_categoryCollection = value; }
        }
        #endregion

        #region SubCategoryCollection

        public DictionaryGuidString SubCategoryCollection
        {
            get 
            {
                if (m_subCategoryCollection == null)
                    m_subCategoryCollection = new DictionaryGuidString();

                return m_subCategoryCollection; 
            }
            set { m_subCategoryCollection = value; }
        }
        #endregion

        #region ActionCollection

        public DictionaryGuidString ActionCollection
        {
            get 
            {
                if (m_actionCollection == null)
                    m_actionCollection = new DictionaryGuidString();

                return m_actionCollection; 
            }
            set { m_actionCollection = value; }
        }
        #endregion
        
        #region ImageCollection

        public DictionaryGuidImage ImageCollection
        {
            get 
            {
                if (m_ImageCollection == null)
                    m_ImageCollection = new DictionaryGuidImage();

                return m_ImageCollection; 
            }
            set { m_ImageCollection = value; }
        }
        #endregion
        #endregion

        #region IComparable<Summary> Members

        public int CompareTo(WizardLibrary other)
        {
            // Equality needs the same objects, version and timestamp. The dictionaries are not
            // compared, and any difference yields -1.
            if (
                SharedMethods.AreListsEquals(ObjectList, other.ObjectList, true) &&
                Version.CompareTo(other.Version) == 0 &&
                DateTimeUpDate.CompareTo(other.DateTimeUpDate) == 0)
                return 0;
            return -1;
        }

        #endregion

        public void Update()
        {
            this.DateTimeUpDate = DateTime.Now;

            // Each increment needs a new OnDeserialized mark, so repeated Update calls raise the
            // build only once per load. For example, 1.0.3 becomes 1.0.4.
            if (this.m_increaseVersion)
            {
                this.Version = new Version(this.Version.Major,this.Version.Minor,this.Version.Build + 1);
                this.m_increaseVersion = false;
            }
        }

        #region GetObjectCompatible
        public ObjectVirtualList GetObjectCompatible(Module module, IChannel channel)
        {
            ObjectVirtualList result = new ObjectVirtualList();
            foreach (ObjectVirtual obj in this.ObjectList)
            {
                #region input
                // Only the first input of each object decides. It matches when the module owner's
                // Input reports an item with the same variable type code.
                if (channel is PhysicalInput && obj.Inputs.Count > 0)
                {
                    PhysicalInput input = obj.Inputs[0];
                    if (module.Owner.Input.HasItems(input.VariableTypeRef.Code))
                    {
                        result.Add(obj, true);
                        // Skips the later checks, so an object is added at most once.
                        continue;
                    }
                }
                #endregion
                #region output
                if (channel is PhysicalOutput && obj.Outputs.Count > 0)
                {
                    PhysicalOutput output = obj.Outputs[0];
                    if (module.Owner.Output.HasItems(output.VariableTypeRef.Code))
                    {
                        result.Add(obj, true);
                        continue;
                    }
                }
                #endregion
                #region output general
                // This is the last branch, so no continue is needed after adding.
                if (channel is GeneralOutput && obj.OutputsGeneral.Count > 0)
                {
                    GeneralOutput outputG = obj.OutputsGeneral[0];
                    if (module.Owner.OutputGeneral.HasItems(outputG.VariableTypeRef.Code))
                    {
                        result.Add(obj, true);
                    }
                }
                #endregion

            }
            return result;
        }
        #endregion
        #region GetImage
        public Image GetImage(IWizardManager tmProject, IChannel channel)
        {
            // -1 from the manager means the channel has no image.
            int index = tmProject.GetIndexImage(channel);
            if (index == -1)
                return null;

            ObjectVirtual obj = tmProject.GetObjectVirtual(channel, null);
            // The image comes from the object's channel at that index, not from the channel passed
            // in.
            IChannel tmpChannel = obj.GetChannelByIndex(index);
            return obj.GetImage(tmpChannel);
        }

        public Image GetImage(IWizardManager tmProject, ObjectVirtual objectVirtual)
        {
            // When no library entry has equal Info, the given object itself is used, so its own
            // Image is returned.
            ObjectVirtual library_Item = this.GetObjectVirtual(objectVirtual);
            return library_Item.Image;
        }

        private ObjectVirtual GetObjectVirtual(ObjectVirtual item)
        {
            foreach (ObjectVirtual data in this.ObjectList)
            {
                if (data.Info.Equals(item.Info))
                    return data;
            }
            return item;

        }
        #endregion

        #region AtLeastSet
        public Boolean AtLeastSet(IList collection)
        {
            if (collection.Count == 0)
                return false;

            // Only the first element is tested as a channel. If it is not an IChannel, channel is
            // null, both checks pass, and any library object makes the result true.
            IChannel channel = collection[0] as IChannel;

            foreach (ObjectVirtual item in this.ObjectList)
            {
                if (this.OnlyForThereModules(item, channel) == false && this.IsCompatible(item, channel))
                    return true;
            }
            return false;
        }

        public Boolean OnlyForThereModules(ObjectVirtual data, IChannel channel)
        {
            if (data.OnlyForThereModules.Count == 0)
                return false;

            if (channel == null)
                return false;

            // True means excluded: the object lists allowed owner IDs and this channel's module
            // owner is not among them. An empty list or a null channel never excludes.
            return (data.OnlyForThereModules.Contains(channel.Module.Owner.ID) == false);
        }

        public Boolean IsCompatible(ObjectVirtual data, IChannel channel) 
        {
            if (channel == null)
                return true;

            if (channel.IsCompatible(data) == false)
                return false;

            // An object that passes the channel's test still fails unless ObjectList reports it as
            // the latest version.
            return this.ObjectList.IsLatestVersion(data);
        }
        #endregion
    }
}
