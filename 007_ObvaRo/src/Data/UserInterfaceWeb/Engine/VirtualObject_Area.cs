/*
 * Groups rooms and area items into one virtual area. Contains searches the rooms and then each
 * item's data list. CheckedRooms prunes rooms whose children no longer appear in any item, so its
 * result depends on the current Items.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
  using System;
  using System.Linq;
  using ObvaRo.Data.Base_Class;
  using ObvaRo.Data.Project;
  using ObvaRo.Interface;

  [Serializable]
  public class VirtualObject_Area : VirtualObject_Base
  {
    private BaseDataGUIList m_rooms = new BaseDataGUIList();

    


    public VirtualObject_Area()
    {

    }

    public override string DescExtra
    {
      get
      {
        // With no rooms the base text is kept; otherwise the room descriptions are joined with a
        // comma and a space.
        if (this.Rooms == null || this.Rooms.Count == 0) return base.DescExtra;

        return string.Join(", ", this.Rooms.GetDescriptions());
      }
      set { base.DescExtra = value; }
    }


    /// <summary>
    /// Recreates the list if it was set to null, so reads never return null.
    /// </summary>
    public BaseDataGUIList Rooms
    {
      get
      {
        if (this.m_rooms == null)
        {
          this.m_rooms = new BaseDataGUIList();
        }
        return this.m_rooms;
      }
      set
      {
        this.m_rooms = value;
      }
    }


    public override bool Contains(BaseDataGUI data)
    {
      foreach (BaseDataGUI item in this.Rooms)
      {
        if (item.ID == data.ID) return true;
        if (item.Contains(data)) return true;
      }
      foreach (VirtualObject_Area_Item item in this.Items)
      {
        if (item.DataList.Contains(data))
          return true;
      }
      return false;
    }

    /// <summary>
    /// The index is decremented on removal so the next room, which shifts into slot i, is not
    /// skipped. A room stays if at least one of its children is in any area item's data list, and a
    /// room with no children is removed.
    /// </summary>
    public void CheckedRooms()
    {
      for (int i = 0; i < this.Rooms.Count; i++)
      {
        BaseDataGUI r = this.Rooms[i];
        var list = (r as IBaseDataGUIItems).Items;
        bool flag=false;
        foreach(BaseDataGUI item in list)  
        {

          foreach (VirtualObject_Area_Item vitem in this.Items)
          {
            if (vitem.DataList.Contains(item))
            {
              flag = true;
              break;
            }
          }
        }
        if(flag==false)
        {
          this.Rooms.RemoveAt(i--);
        }
      }
    }
  }

}
