/*
 * Groups conditional propositions by operand count (two or three) and turns the groups into byte
 * sequences: a constant, the count of each group, and the concatenated bytes of each proposition.
 * GetBlock is the common filter. It keeps list order, so every count, data block and block index
 * below refers to the same order. Propositions with any other operand count are left out of all of
 * these.
 */
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;

namespace ObvaRo.Data.Project
{
  [System.Serializable]
  public class Propositions : MyBaseDataList<Proposition>, System.IComparable
  {
      

      #region Property Implement

      /// <summary>
      /// Two-operand propositions come first, then three-operand ones. Within each group the list
      /// order is kept.
      /// </summary>
      public List<Proposition> GetBlocks()
      {
        List<Proposition> list = new List<Proposition>();
        list.AddRange(GetBlock(eProposition.Two_Operand));
        list.AddRange(GetBlock(eProposition.Three_Operand));

        return list;
      }

      /// <summary>
      /// Filters by GetOperandoCount() and creates a new list on each call.
      /// </summary>
      private List<Proposition> GetBlock(eProposition type)
      {
        List<Proposition> list = new List<Proposition>();
        foreach (Proposition item in this)
        {
          if (item.GetOperandoCount() == type)
            list.Add(item);
        }
        return list;
      }


      #endregion

      #region block N0 e N1
      #region N
      /// <summary>
      /// Always a one-element list holding the value 2, regardless of the list's contents.
      /// </summary>
      public List<byte> GetN()
      {
        return new List<byte>() { (byte)2 };
      }
      #endregion
      #region N0
      public List<byte> GetN0()
      {
        List<byte> list = new List<byte>();
        List<Proposition> list2 = GetBlock(eProposition.Two_Operand);
        // The count is stored in one byte, so it wraps above 255. For example, 256 propositions
        // are written as 0.
        list.Add((byte)list2.Count);
        return list;
      }
      #endregion

      #region N1
      public List<byte> GetN1()
      {
        List<byte> list = new List<byte>();
        List<Proposition> list2 = GetBlock(eProposition.Three_Operand);
        list.Add((byte)list2.Count);
        return list;
      }
      #endregion

      #region dataN0
      /// <summary>
      /// Concatenates each two-operand proposition's ToByteArray() in list order, which matches the
      /// count in GetN0.
      /// </summary>
      public List<byte> GetDataN0()
      {
        List<byte> list = new List<byte>();
        List<Proposition> list2 = GetBlock(eProposition.Two_Operand);
        foreach (Proposition item in list2 )
        {
          list.AddRange(item.ToByteArray());
        }
        return list;
      }
      #endregion

      #region dataN1
      public List<byte> GetDataN1()
      {
        List<byte> list = new List<byte>();
        List<Proposition> list2 = GetBlock(eProposition.Three_Operand);
        foreach (Proposition item in list2 )
        {
          list.AddRange(item.ToByteArray());
        }
       return list;
      }
      #endregion

      #endregion


      #region Property I.Compareable
      /// <summary>
      /// This method hides the base CompareTo instead of overriding it. It returns 0 for lists that
      /// AreListsEquals accepts (with true as the flag) and -1 otherwise, never a positive value.
      /// </summary>
      public new int CompareTo(object obj)
      {
          Propositions propositions = obj as Propositions;
          if (SharedMethods.AreListsEquals(propositions,this,true))
              return 0;
          return -1;
      }
      #endregion


        #region Function
      /// <summary>
      /// Reports which sub-block holds the proposition, checking two-operand first. An unknown ID
      /// gives None.
      /// </summary>
      public ObvaRo.Enum.eCTSubBlock GetCT(System.Guid id)
      {
        
        List<Proposition> list = new List<Proposition>();
        list = GetBlock(eProposition.Two_Operand);
        if (Contains(list,id))
          return eCTSubBlock.ConditionalPropositionsN0;
        
        list = GetBlock(eProposition.Three_Operand);
        if (Contains(list,id))
          return eCTSubBlock.ConditionalPropositionsN1;
        
        return eCTSubBlock.None;
      }


      private bool Contains(List<Proposition> list, System.Guid id)
      {
        return IndexOf(list,id)!=-1;
      }

      private int IndexOf(List<Proposition> list, System.Guid id)
      {
      foreach (Proposition item in list)
        {
        if (item.ID==id)
          {
            // The position is taken inside the filtered block, not inside this list.
            return list.IndexOf(item);
          }
        }

        return -1;
      }


    //Questo indice servirà a determinare, dopo eventuali cambiamenti di PRopositions in seguitoalla funzione
    //di GetBlock, la blockdefinition corrispondente (determinata dalla sua posizione).

    /// <summary>
    /// restituisce la posizione che l'element indicato ha nella sequenza organizzatat in blocchi per numero di operandi
    /// </summary>
    /// <returns></returns>
    public int GetIndexByBlock(System.Guid id)
    {
      // The index is relative to the block that holds the ID, not an offset across both blocks.
      // Example: for list [T3a, T2a, T2b, T3b], T2b gives 1 and T3b also gives 1, while an unknown
      // ID gives -1.
      int index = -1;

      List<Proposition> list = new List<Proposition>();
      list = GetBlock(eProposition.Two_Operand);

        index = IndexOf(list, id);
        if (index != -1)
            return index;

      list = GetBlock(eProposition.Three_Operand);

        index = IndexOf(list, id);
        return index;
    }


    /// <summary>
    /// Copies the propositions into a new List&lt;Condition&gt;, adding each Proposition as a
    /// Condition and keeping list order.
    /// </summary>
    public List<Condition> GetList()
      {
          List<Condition> list = new List<Condition>();
        foreach (var item in this)
        {
            list.Add(item);
        }
        return list;
        }
        #endregion
    }
}
