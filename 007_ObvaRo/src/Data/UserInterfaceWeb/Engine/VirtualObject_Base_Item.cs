/*
 * An item of a virtual object that holds a list of category objects and a category key, and
 * derives from that list how its value is read and summarized. GetOperator and GetDataRead look
 * for temperature, current and luminosity categories, which yield a single read. Other categories
 * give the sum_if_gt0 operator, and their read values are collected into a bracketed list.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
  using System;
  using ObvaRo.Data.Base_Class;
  using ObvaRo.Data.Project;
  using ObvaRo.Json;
  using ObvaRo.Enum;
  using Tools;

  [Serializable]
  public class VirtualObject_Base_Item : VirtualObject_Base
  {
    private BaseDataGUIList m_dataList = new BaseDataGUIList();

    public VirtualObject_Base_Item()
    {
    }

    private object m_category;

    public object Category
    {
      get { return m_category; }
      set { m_category = value; }
    }

    public BaseDataGUIList DataList
    {
      get { return m_dataList; }
      set { m_dataList = value; }
    }

    /// <summary>
    /// Falls back to the description of the category table entry for Category when no description
    /// of its own is set.
    /// </summary>
    public override String Desc
    {
      get
      {
        if (string.IsNullOrEmpty(base.Desc))
        {
          return ObvaRo.Enum.Tables.CategoriesDefine.GetItem(Category).Description;
        }
        return base.Desc;
      }
      set
      {
        base.Desc = value;
      }
    }

    protected override int OnCompareTo(object obj)
    {
      if (base.OnCompareTo(obj) != 0) return -1;
      VirtualObject_Base_Item item = obj as VirtualObject_Base_Item;
      // Returns 0 only if the base comparison matches and DataList.Equals reports the other item's
      // list as equal.
      if (item.DataList.Equals(this.DataList))
      {
        return 0;
      }
      return -1;
    }

    /// <summary>
    /// The first single-read category in the list decides the result. If none is found, including
    /// on an empty list, the result is sum_if_gt0.
    /// </summary>
    public override object GetOperator()
    {
      foreach (BaseDataGUI item in this.DataList)
      {
        if (item is VirtualObject_Category_Temperature) return eOperationSummary.single_read;
        if (item is VirtualObject_Category_Current) return eOperationSummary.single_read;
        if (item is VirtualObject_Category_Luminosity) return eOperationSummary.single_read;
      }
      return eOperationSummary.sum_if_gt0;
    }
    /// <summary>
    /// A single-read category with a read request returns its own read value at once and ends the
    /// loop. Every other requesting category adds its value to the list, which is passed to
    /// GetJoinStringHold with a comma separator and bracket delimiters.
    /// </summary>
    public override object GetDataRead()
    {
      var jsonItems = new Lines();
      foreach (BaseDataGUI item in this.DataList)
      {
        var cat = item as VirtualObject_Category;
        if (cat.HasRequest(eRequest.read))
        {
          if (cat is VirtualObject_Category_Temperature) return cat.GetVariableRead();
          if (cat is VirtualObject_Category_Current) return cat.GetVariableRead();
          if (cat is VirtualObject_Category_Luminosity) return cat.GetVariableRead();
          if (cat is VirtualObject_Category_LightRGB)
          {
            jsonItems.Add(cat.GetVariableRead());
          }
          else
          {
            jsonItems.Add(cat.GetVariableRead());
          }
        }
      }
      return jsonItems.GetJoinStringHold(",", "[", "]");
    }
    /// <summary>
    /// True as soon as any category in the list has the given request; an empty list gives false.
    /// </summary>
    public bool ShowSameElement(eRequest request)
    {
      if (this.DataList.Count == 0)
        return false;
      foreach (var item in this.DataList)
      {
        var cat = item as VirtualObject_Category;
        if (cat.HasRequest(request))
        {
          return true;
        }
      }
      return false;
    }
  }

}
