/*
 * Delay step modelled as a virtual object. It is linked to the Timer relationship entry and holds
 * delay-specific data. Its description always comes from the Delay label, and its category key is
 * unique per object.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using ObvaRo.Enum;
using static ObvaRo.Enum.Tables;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Delay : VirtualObject_Category
    {
        #region Properties (1)

        /// <summary>
        /// The getter ignores any stored description and always returns the Delay label; the setter
        /// still stores the value in base.Desc.
        /// </summary>
        public override string Desc
        {
            get
            {
                return DefineLabels.GetValue(ID_Label.Delay);
            }
            set
            {
                base.Desc = value;
            }
        }

        #endregion Properties (1)

        #region Methods (1)

        // Public Methods (1) 

        public override void Refresh()
        {
            // Goes through the base refresh, so it still needs at least one channel with a module,
            // then guarantees a SpecificData_Delay.
            base.Refresh();

            SpecificData_Delay specific = (this.SpecificData as SpecificData_Delay);

            //Load list
            if (specific == null)
            {
                this.SpecificData = new SpecificData_Delay();
                specific = (this.SpecificData as SpecificData_Delay);
            }
        }

        #endregion Methods (1)

        #region Constructors (1)

        /// <summary>
        /// Requires the global UI settings to be loaded and to contain a Timer entry, whose ID and
        /// image are copied here. readInterval is not set and keeps the base default of 0.
        /// </summary>
        public VirtualObject_Delay()
        {
            this.VOType = eVOType.none;
            this.VOGroup = eVOGroup.none;
            Relationship relationship = Global.Instance.UserInterfaceSettings.Items.GetItem(eTypeObject.Timer);
            this.IdInfo = relationship.ID;
            this.IDImage = this.Info.IdImage;
        }

        #endregion Constructors (1)

        #region Methods (1) 

        // Public Methods (1) 

        public override object GetCategory()
        {
            // Per-object key such as "X_TimerDelay_7" for a category that formats as X with ID 7.
            return string.Format("{0}_TimerDelay_{1}", base.GetCategory(), this.ID);
        }

        #endregion Methods (1)
    }
}
