/*
 * Keeps pending read requests keyed by an arbitrary caller object, each holding one variable ID.
 * Add replaces any request already stored under the same key, and GetVariableRead picks one out.
 * Clear drops every key except the ones named.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  [Serializable]
  public class ReadRequests
  {
    private Dictionary<object, ReadRequest> m_items = new Dictionary<object, ReadRequest>();
    public Dictionary<object, ReadRequest> Items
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
    public void Add(object key, long variable_id)
    {
      ReadRequest request = new ReadRequest();
      request.variableId = variable_id;
      if (this.Items.ContainsKey(key))
      {
        this.Items[key] = request;
      }
      else
      {
        this.Items.Add(key, request);
      }
    }
    /// <summary>
    /// Returns the variableId, a boxed long, of the first entry the dictionary enumerates, or a
    /// boxed int 0 when there are none, so the two results differ in type.
    /// </summary>
    public object GetVariableRead()
    {
      foreach (var item in this.Items)
      {
        return item.Value.variableId;
      }
      return 0;
    }
    /// <summary>
    /// Keys are collected first and removed afterwards because removing from a Dictionary while
    /// enumerating it throws. With no arguments, every entry is removed.
    /// </summary>
    public void Clear(params object[] keysExclude)
    {
      List<object> exclude = new List<object>(keysExclude);
      List<object> keys = new List<object>();
      foreach (var item in this.Items)
      {
        if (exclude.Contains(item.Key) == false)
        {
          keys.Add(item.Key);
        }
      }
      foreach (var item in keys)
      {
        this.Items.Remove(item);
      }
    }
  }
  [Serializable]
  public class ReadRequest
  {
    private long m_variableId;
    public long variableId
    {
      get
      {
        return this.m_variableId;
      }
      set
      {
        this.m_variableId = value;
      }
    }
  }
}
