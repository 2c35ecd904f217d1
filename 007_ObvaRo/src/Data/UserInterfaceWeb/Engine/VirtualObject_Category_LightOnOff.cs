/*
 * Relay object that keeps the relay's status read and write behaviour but reports itself as an
 * on/off light in the light group with interval 1500; these values overwrite those set by the
 * Relay constructor.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Category_LightOnOff : VirtualObject_Category_Relay
    {
        #region Constructors (1)

        public VirtualObject_Category_LightOnOff()
            : base()
        {
            this.VOType = eVOType.light_on_off;
            this.VOGroup = eVOGroup.light;
            this.readInterval = 1500;
        }

        #endregion Constructors (1)
    }
}
