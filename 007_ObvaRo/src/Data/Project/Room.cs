/*
 * Models a room holding a list of modules and a room type. After deserialization during project
 * loading, the type is reset to Hallway if it holds the enum default. Comparisons cover base data,
 * modules and type, and Replace passes on updated modules that the room already holds.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Tools;
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Enum;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class Room : BaseData
    {
        private eRoomsDefine m_type = eRoomsDefine.Hallway;
        private ModuleList m_items = new ModuleList();

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Formatters that build objects without running constructors skip the Hallway field
            // initializer, so a missing value arrives as the enum default. It is only corrected
            // while ProjectManager.InLoading is set.
            if (ProjectManager.InLoading)
            {
                if (this.m_type == default(eRoomsDefine))
                {
                    this.m_type = eRoomsDefine.Hallway;
                }
            }
        }

        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }
            Room room = obj as Room;
            if (((room == null) || !SharedMethods.AreListsEquals<Module>(this.Items, room.Items, true)) || (this.Type != room.Type))
            {
                return -1;
            }
            return 0;
        }

        public void Replace(ref ModuleList collection)
        {
            // Modules the room already holds go to Replace(Module) and are removed from
            // collection, which keeps only the ones it didn't take. The i-- rechecks the same
            // index after RemoveAt shifts the list; for example, [A, B, C] with A and B held ends
            // as [C].
            for (int i = 0; i < collection.Count; i++)
            {
                Module item = collection[i];
                if (this.Replace(item))
                {
                    collection.RemoveAt(i);
                    i--;
                }
            }
        }

        public bool Replace(Module item)
        {
            if (!this.Items.Contains(item.ID))
            {
                return false;
            }
            this.Items.AddElement(item, false);
            return true;
        }

        public ModuleList Items
        {
            get
            {
                return this.m_items;
            }
            set
            {
                this.m_items = value;
            }
        }

        public ModuleList Modules
        {
            get
            {
                return this.Items;
            }
        }

        public eRoomsDefine Type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }
    }
}
