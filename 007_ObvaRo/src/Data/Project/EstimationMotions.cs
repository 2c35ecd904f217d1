/*
 * Holds a serializable list of estimation motions and finds the first one whose open or close
 * relay contains either of two given codes.
 */
using System;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class EstimationMotions : MyBaseDataList<EstimationMotion>
    {
        public EstimationMotion GetElementByVariableCode(Guid codeOpen, Guid codeClose)
        {
            foreach (var item in this)
            {
                if (
                    item.RelayOpen.ContainsSubID(codeOpen)
                    || item.RelayOpen.ContainsSubID(codeClose)
                    || item.RelayClose.ContainsSubID(codeOpen)
                    || item.RelayClose.ContainsSubID(codeClose)
                    )
                {
                    return item;
                }
            }

            // Null when no item matches, which includes an empty list.
            return null;
        }


    }
}
