/*
 * A Physical whose ID and Desc getters always read from BaseData.All, while the setters store into
 * the base fields that these getters do not return; ToString shows that shared description.
 */
using System;

using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class PhysicalAll : Physical
    {
        public static Physical New()
        {
            return new PhysicalAll();
        }

        public override Guid ID
        {
            get { return BaseData.All.ID; }
            set { base.ID = value; }
        }

        public override string Desc
        {
            get { return BaseData.All.Desc; }
            set { base.Desc = value; }
        }

        public override string ToString()
        {
            return Desc;
        }
    }
}
