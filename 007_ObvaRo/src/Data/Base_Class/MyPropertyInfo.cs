/*
 * Wraps a reflected property together with the object it is read from, so callers can get, set and
 * compare a property value without passing the target each time. The generic GetValue and SetValue
 * use Owner as the target, while the two-argument overloads take any object. Equality and ToString
 * both read the live value. Two wrappers therefore compare equal when their names and current
 * values format to the same text.
 */
using System;
using System.Reflection;
namespace ObvaRo.Data.Base_Class
{
  public class MyPropertyInfo
  {
    private object m_owner;
    private PropertyInfo m_propertyInfo;
    public object Owner
    {
      get
      {
        return this.m_owner;
      }
      set
      {
        this.m_owner = value;
      }
    }
    public PropertyInfo PropertyInfo
    {
      get
      {
        return this.m_propertyInfo;
      }
      set
      {
        this.m_propertyInfo = value;
      }
    }
    public MyPropertyInfo(PropertyInfo propertyInfo, object owner)
    {
      this.m_propertyInfo = propertyInfo;
      this.m_owner = owner;
    }
    /// <summary>
    /// Builds from a two-element array {PropertyInfo, owner}. A first element that is not a
    /// PropertyInfo gives a null PropertyInfo, and an array with fewer than two elements throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static implicit operator MyPropertyInfo(object[] arg)
    {
      return new MyPropertyInfo(arg[0] as PropertyInfo, arg[1]);
    }
    public static bool operator ==(MyPropertyInfo x, MyPropertyInfo y)
    {
      // Compares x's and y's "Name = value" text; two nulls are equal.
      if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
        return ReferenceEquals(x, y);
      return x.ToString() == y.ToString();
    }
    public static bool operator !=(MyPropertyInfo x, MyPropertyInfo y)
    {
      return !(x == y);
    }
    public string Name
    {
      get
      {
        return this.PropertyInfo.Name;
      }
    }
    public object GetValue(object obj, object[] index)
    {
      return this.PropertyInfo.GetValue(obj, index);
    }
    public void SetValue(object obj, object value)
    {
      this.PropertyInfo.SetValue(obj, value, null);
    }
    public T GetValue<T>()
    {
      return (T)this.GetValue(this.Owner, null);
    }
    public void SetValue<T>(T value)
    {
      this.SetValue(this.Owner, value);
    }
    public override string ToString()
    {
      // Reads from Owner with no index arguments, so for a property Count holding 3 this yields
      // "Count = 3", and a null value formats as "Count = ".
      return string.Format("{0} = {1}", Name, this.PropertyInfo.GetValue(this.Owner, null));
    }

  }
}
