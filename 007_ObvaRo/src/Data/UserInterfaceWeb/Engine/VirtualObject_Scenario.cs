/*
 * A scenario virtual object whose constructor gives it a new button in ItemButton; its Desc
 * override simply passes reads and writes to the base.
 */
using System;
using ObvaRo.Interface;
using ObvaRo.Enum;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Scenario : VirtualObject_Base
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        public VirtualObject_Scenario()
        {
            ItemButton = new VirtualObject_Button();
        }

        /// <summary>
        /// Override
        /// </summary>
        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            set
            {
                base.Desc = value;
            }
        }
    }
}
