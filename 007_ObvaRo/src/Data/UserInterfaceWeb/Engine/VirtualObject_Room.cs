/*
 * Declares a serializable room variant of VirtualObject_Base that adds no members of its own.
 */
using System;
using ObvaRo.Tools;
using Language.Data;
using Language;
using ObvaRo.Data.Gateway;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Delegate;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project.Wizard;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Room : VirtualObject_Base
    {
        /// <summary>
        /// An empty parameterless constructor, with all state coming from VirtualObject_Base.
        /// </summary>
        public VirtualObject_Room()
        {
            
        }
    }
}
