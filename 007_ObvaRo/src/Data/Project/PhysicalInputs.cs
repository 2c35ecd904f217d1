/*
 * A list of physical inputs that can be filled with numbered empty inputs, compared with another
 * list, reordered in pairs, and summarised as a used/total count.
 */
using System;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;
using ObvaRo.Tools;
using System.Xml.Serialization;

namespace ObvaRo.Data.Project
{

    [Serializable]
    public class PhysicalInputs: MyBaseDataList<PhysicalInput>, IComparable, IChannels
    {

        /// <summary>
        /// Returns 0 when SharedMethods.AreListsEquals reports the lists equal, and -1 otherwise.
        /// </summary>
        public int CompareTo(object obj)
        {

            PhysicalInputs item = obj as PhysicalInputs;

            if (SharedMethods.AreListsEquals(item, this, true)) return 0;

            return -1;

        }

        public System.Collections.Generic.List<byte> GetData(int index)
        {
            return this[index].ToByteArray();
        }

        /// <summary>
        /// Any existing inputs are discarded. Indexes are 1-based, so a count of 3 gives inputs 1,
        /// 2 and 3, and a count of 0 leaves the list empty.
        /// </summary>
        public void Initialize(int count)
        {

            this.Clear();

            for (int f = 0; f < count; f++)
            {

                PhysicalInput item = new PhysicalInput();
                item.Index = f+1;
                this.AddElement(item, false);

            }

        }

        public bool AtLeastSet()
        {

            foreach (PhysicalInput item in this)
            {

                if (!item.IsEmpty()) return true;

            }

            return false;
        }


        #region IChannels Members

        /// <summary>
        /// Once SharedMethods.Swap has swapped the two list entries, the Index values are exchanged
        /// as well.
        /// </summary>
        public void Swap(IChannel itemA, IChannel itemB)
        {

            SharedMethods.Swap<IChannel>(this, itemA, itemB);
            
            var index = itemA.Index;

            itemA.Index = itemB.Index;
            itemB.Index = index;

        }

        #endregion

        /// <summary>
        /// Counts the non-empty inputs, for example "2/8" when 2 of 8 inputs are set.
        /// </summary>
        public string ToStringUsedTot()
        {

            int tot = 0;

            foreach (PhysicalInput item in this)
	        {
                if (!item.IsEmpty()) tot++;
	        }

            return string.Format("{0}/{1}", tot, this.Count);

        }

    }

}
