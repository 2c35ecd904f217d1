/*
 * Defines the home-screen virtual object. It gets a fresh VirtualObject_Button on construction,
 * takes its id from that button, and answers membership by searching its items' data lists.
 * VirtualObject_Home_Item adds nothing to its base item.
 */
using System;
using System.Linq;
using ObvaRo.Data;
using ObvaRo.Tools;
using ObvaRo.Data.Configuration;
using ObvaRo.Enum;


namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Home : VirtualObject_Base
    {
        //does the virtual object contains the specified item
        public override bool Contains(BaseDataGUI data)
        {
            // Each entry of Items must be a VirtualObject_Home_Item for the foreach cast to
            // succeed. The search stops at the first data list that contains data.
            foreach (VirtualObject_Home_Item item in this.Items)
                if (item.DataList.Contains(data))
                    return true;
            return false;
        }

        public override object id
        {
            get
            {
                // Uses the button's IdCard only when the button exists and has a non-empty Desc.
                // Otherwise it returns Guid.Empty, boxed as object.
                if (ItemButton!=null && !string.IsNullOrEmpty(ItemButton.Desc))
                    return ItemButton.IdCard;
                else
                    return Guid.Empty;
            }
        }

        public VirtualObject_Home()
        {
            ItemButton = new VirtualObject_Button();
        }

    }

    [Serializable]
    public class VirtualObject_Home_Item : VirtualObject_Base_Item
    {
    }






}
