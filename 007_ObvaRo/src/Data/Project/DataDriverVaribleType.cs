/*
 * Base type for driver variable types. It holds a one-byte type code and offers overridable hooks
 * that return empty results here: no bytes, no child items, and IsValid true. Derived types
 * override serialization and comparison; CompareTo here matches on Type alone.
 */
namespace ObvaRo.Data.Project
{
  using ObvaRo.Data.Base_Class;
  using ObvaRo.Enum;
  using ObvaRo.Interface;
  using System;
  using System.Collections;
  using System.Collections.Generic;

  [Serializable]
  public class DataDriverVaribleType:
    BaseElementWithModule, IDataList, IComparable
  {
    #region IDataList Members
    public virtual List<byte> ToByteArray()
    {
      return new List<byte>();
    }
    #endregion
    #region IComparable Members
    /// <summary>
    /// Returns 0 when both have the same Type byte and -1 otherwise, never 1, so it reports
    /// equality rather than an order.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      DataDriverVaribleType varible = obj as DataDriverVaribleType;
      if (varible.Type == this.Type)
        return 0;
      return -1;
    }
    #endregion
    public virtual bool IsValid()
    {
      return true;
    }
    public virtual BaseDataList GetItems(eItem type)
    {
      BaseDataList res = new BaseDataList();
      return res;
    }
    private byte m_type;
    public void SetType(byte type)
    {
      this.m_type = type;
    }
    public byte Type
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
    #region ElementWithModule Members
    public virtual void Validate()
    {
    }
    public virtual void AlingDriver(ArrayList list)
    {

    }
    /// <summary>
    /// Applies each old-to-new ID pair in the map through ReplaceID, one pair at a time.
    /// </summary>
    public virtual void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
    {
      foreach (var item in listID)
      {
        this.ReplaceID(item.Key, item.Value);
      }
    }
    #endregion
  }
}
