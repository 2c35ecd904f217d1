/*
 * Keeps a list of output channels. It can build a numbered set of blank outputs, report how many
 * are in use and compare itself against another list element by element through a shared helper.
 * Swap keeps the list order and the channels' Index values in step.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Configuration;
using System.Xml.Serialization;

namespace ObvaRo.Data.Project
{
    /// <summary>
    /// PhysicalOutputs
    /// </summary>
    [Serializable]
    public class PhysicalOutputs : Data.Base_Class.MyBaseDataList<PhysicalOutput>, IComparable, ObvaRo.Interface.IChannels
    {
        #region Override Metodi
        /// <summary>
        /// 0 when AreListsEquals reports the two lists equal, -1 otherwise, and never a positive
        /// value.
        /// </summary>
        public int CompareTo(object obj)
        {
            PhysicalOutputs other = obj as PhysicalOutputs;
            if (ObvaRo.Tools.SharedMethods.AreListsEquals(other, this, true))
                return 0;
            return -1;
        }
        public List<byte> GetData(int index)
        {
            return this[index].ToByteArray();
        }
        #endregion

        #region Metodi

        /// <summary>
        /// Inizializza la quantita di uscite
        /// (dichiarate ma non instanziate..)
        /// </summary>
        /// <param name="count">Quantita</param>
        public void Initialize(int count)
        {
            // Any existing outputs are discarded. Indices are 1-based, so a count of 3 yields
            // outputs with Index 1, 2 and 3, and a count of 0 leaves the list empty.
            this.Clear();

            for (int i = 0; i < count; i++)
            {
                PhysicalOutput item = new PhysicalOutput();
                item.Index = i + 1;
                this.AddElement(item, false);
            }
        }

        /// <summary>
        /// Verifica se almeno 1 uscita
        /// e' "popolata"
        /// </summary>
        public bool AtLeastSet()
        {
            foreach (PhysicalOutput item in this)
                if (!item.IsEmpty())
                    return true;

            return false;
        }
        public void Swap(ObvaRo.Interface.IChannel itemA, ObvaRo.Interface.IChannel itemB)
        {
             ObvaRo.Tools.SharedMethods.Swap<ObvaRo.Interface.IChannel>(this, itemA, itemB);
            // After their positions are swapped, the two Index values are exchanged as well: A
            // with Index 2 and B with Index 5 end with 5 and 2.
            Int32 bkpIndex = itemA.Index;
            itemA.Index= itemB.Index;
            itemB.Index= bkpIndex;
        }

        /// <summary>
        /// Torna la quantita delle uscite usate sulle uscite totali
        /// </summary>
        /// <returns></returns>
        public string ToStringUsedTot()
        {
            Int32 cUsed = 0;
            foreach (PhysicalOutput output in this)
            {
                if (!output.IsEmpty())
                    cUsed++;
            }
            // Three non-empty outputs out of eight give "3/8".
            return String.Format("{0}/{1}", cUsed,this.Count);
            
        }
        public static bool ContainsIndex(Int32 index)
        {
            // The zero-based index is shifted to 1-based before the range test, so 0 to 5 return
            // true while -1 (shifted to 0) and 6 (shifted to 7) return false.
            index += 1;
            return !(index < 1 || index > 6);
        }
        #endregion

    }
}
