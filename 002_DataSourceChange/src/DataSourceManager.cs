/*
 * Exposes one process-wide pair of registries through static methods: a Control registry for
 * Components and an Object registry for everything else. Raise methods forward to both registries,
 * the Control registry first, so a registered item in the context is reached whichever registry
 * holds it. Callbacks live only in the Object registry. BackgroundWorker gives access to one
 * shared BackgroundWorkerManager, whose completions raise through RaiseEvent here.
 */
using System;
using System.Collections.Generic;
using DataSourceChange.Data;
using System.ComponentModel;

namespace DataSourceChange
{
    public class DataSourceManager
    {
        private static DataSourceChange.Data.Object m_objectManager = new DataSourceChange.Data.Object();
        private static DataSourceChange.Data.Control m_controlManager = new DataSourceChange.Data.Control();

        private static DataSourceChange.Data.Object ObjectManager
        {
            get { return DataSourceManager.m_objectManager; }
        }

        private static DataSourceChange.Data.Control ControlManager
        {
            get { return DataSourceManager.m_controlManager; }
        }

        private static BackgroundWorkerManager m_backgroundWorker = new BackgroundWorkerManager();

        public static BackgroundWorkerManager BackgroundWorker
        {
            get { return DataSourceManager.m_backgroundWorker; }
        }

        /// <summary>
        /// In each registry, queued raises are dropped before the registrations and callbacks.
        /// </summary>
        public static void Clear()
        {
            ObjectManager.ClearContextRefreshList();
            ObjectManager.ClearRegisteredList();
            ControlManager.ClearContextRefreshList();
            ControlManager.ClearRegisteredList();
        }

        public static object RaiseCallback(object sender, Context context, params object[] args)
        {
            return ObjectManager.RaiseCallback(sender, context, args);
        }

        /// <summary>
        /// Both registries run in full; items in the Control registry are refreshed before any in
        /// the Object registry.
        /// </summary>
        public static void RaiseEvent(object sender, Context context, params object[] args)
        {
            ControlManager.RaiseEvent(sender, context, args);
            ObjectManager.RaiseEvent(sender, context, args);
        }

        public static void RaiseEventOnlySender(object sender, Context context, params object[] args)
        {
            ControlManager.RaiseEventOnlySender(sender, context, args);
            ObjectManager.RaiseEventOnlySender(sender, context, args);
        }

        public static void RaiseEventExcludeSender(object sender, Context context, params object[] args)
        {
            ControlManager.RaiseEventExcludeSender(sender, context, args);
            ObjectManager.RaiseEventExcludeSender(sender, context, args);
        }

        /// <summary>
        /// Both registries start their threads and return without waiting for any refresh.
        /// </summary>
        public static void RaiseEventAsync(object sender, Context context, params object[] args)
        {
            ControlManager.RaiseEventAsync(sender, context, args);
            ObjectManager.RaiseEventAsync(sender, context, args);
        }

        /// <summary>
        /// Any Component, not only a control, is routed to the control manager, whose delivery
        /// marshals a Windows Forms Control to its thread and refreshes any other component
        /// directly.
        /// </summary>
        public static void Add(object item, Context context)
        {
            if (item is Component == true)
                ControlManager.Add(item, context);
            else
                ObjectManager.Add(item, context);
        }

        /// <summary>
        /// Callbacks always go to the Object registry, one per context, and a newer registration
        /// replaces the older one.
        /// </summary>
        public static void AddCallback(object item, Context context)
        {
            ObjectManager.AddCallBack(item, context);
        }

        /// <summary>
        /// Both registries are asked, so the caller need not know which one Add chose.
        /// </summary>
        public static void Remove(object item)
        {
            ControlManager.Remove(item);
            ObjectManager.Remove(item);
        }
    }
}
