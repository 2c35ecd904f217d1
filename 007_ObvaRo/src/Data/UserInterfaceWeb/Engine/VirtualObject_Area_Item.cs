/*
 * Concrete area item type with no members of its own; all of its behaviour comes from
 * VirtualObject_Base_Item.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
  using System;

  [Serializable]
  public class VirtualObject_Area_Item : VirtualObject_Base_Item
  {
    public VirtualObject_Area_Item()
    {
    }
  }

}
