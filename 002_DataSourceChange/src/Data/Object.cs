/*
 * Delivers refreshes to registered non-Component items by calling their IRefreshable method
 * directly on the raising thread.
 */
using System;
using DataSourceChange.Interface;

namespace DataSourceChange.Data
{
    public class Object : Base
    {
        protected override void OnRaiseControlEventDelegate(object ctrl, object sender, Context context, object[] arg)
        {
            IRefreshable objectControl = ctrl as IRefreshable;
            objectControl.RefreshElementStatus(sender, context, arg);
        }
    }
}
