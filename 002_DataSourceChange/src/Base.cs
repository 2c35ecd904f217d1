/*
 * Keeps a registry of items grouped by the text of their context and delivers raised contexts to
 * them, leaving the actual refresh to subclasses through OnRaiseControlEventDelegate. Add and
 * Remove maintain a Hashtable from context.ToString() to a list of items, plus a second table
 * holding one callback object per context. RaiseEvent copies a context's list, moves ItemPriority
 * to the front, filters by sender and calls the delivery hook for each IRefreshable item, catching
 * exceptions per item. RaiseEventAsync does the same on one thread per item. While
 * IsFilterItemRaiseEvent is true, raises are queued instead and replayed when it goes back to
 * false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DataSourceChange.Data;
using DataSourceChange.Interface;

namespace DataSourceChange
{
    public class Base
    {
        /// <summary>
        /// Raises held back while filtering is on, kept in the order they were raised.
        /// </summary>
        List<RaiseInfo> m_itemsToRefresh = new List<RaiseInfo>();
        /// <summary>
        /// The key is context.ToString(); the value is a List&lt;object&gt; of items, in
        /// registration order and without duplicates.
        /// </summary>
        private Hashtable m_registeredItems = new Hashtable();
        /// <summary>
        /// The key is context.ToString(); the value is the single callback object for that context.
        /// </summary>
        private Hashtable m_registeredItemsCallback = new Hashtable();
        /// <summary>
        /// When this item is registered in the raised context, it is refreshed before all the
        /// others.
        /// </summary>
        private object m_itemPriority;
        private bool m_isFilterItemRaiseEvent;

        private void Debug_WriteLine(string text)
        {
                               }
        private void Debug_WriteLineItem(object text)
        {
                               }
        private void Debug_WriteLineItemX(object text)
        {
                               }

        public object ItemPriority
        {
            get { return m_itemPriority; }
            set { m_itemPriority = value; }
        }

        public Hashtable RegisteredItems
        {
            get { return m_registeredItems; }
        }

        public Hashtable RegisteredItemsCallback
        {
            get { return m_registeredItemsCallback; }
        }

        public Base()
        {
            m_isFilterItemRaiseEvent = false;
        }

        /// <summary>
        /// Setting false replays and empties the queue even if the flag was already false; setting
        /// true only starts queueing.
        /// </summary>
        public bool IsFilterItemRaiseEvent
        {
            get { return m_isFilterItemRaiseEvent; }
            set
            {
                m_isFilterItemRaiseEvent = value;
                if (m_isFilterItemRaiseEvent == false)
                {
                    try
                    {
                        // A replay runs with the flag already false, so it delivers directly and
                        // is not queued again.
                        foreach (RaiseInfo item in m_itemsToRefresh)
                        {
                            // Each replay is delivered as it was raised: to the sender alone, to all
                            // but the sender, or on its own threads.
                            if (item.Async)
                                RaiseEventAsync(item.Sender, item.Context, item.Args);
                            else
                                RaiseEvent(item.Sender, item.Context, item.OnlySender, item.ExcludeSender, item.Args);
                        }
                    }
                    catch (KeyNotFoundException eKeyNotFound)
                    {
                        // Only a KeyNotFoundException is absorbed here, and it ends the replay
                        // loop.
                        Debug_WriteLine(eKeyNotFound.Message);
                    }
                    finally
                    {
                        // Clearing in finally empties the queue even when a replay throws, so the
                        // raises not yet replayed are never delivered.
                        m_itemsToRefresh.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// A null item is ignored, but context must not be null because its ToString is called.
        /// Contexts that print the same text share one list: a string context "Saved" and an enum
        /// value Saved land in the same entry.
        /// </summary>
        public void Add(object item, Context context)
        {
            if (item == null)
                return;

            if (m_registeredItems.Contains(context.ToString()) == false)
                m_registeredItems.Add(context.ToString(),new List<object>());

            List<object> list = m_registeredItems[context.ToString()] as List<object>;
            int index = list.IndexOf(item);
            // An item already in this context's list is not added twice, though it can sit in
            // several contexts.
            if (index < 0)
                list.Add(item);

            // The Disposed handler is attached on every call, repeats included. Disposal removes
            // the item from every context, and the later repeated Remove calls find nothing left.
            if (item is System.ComponentModel.Component)
            {
                System.ComponentModel.Component c = item as System.ComponentModel.Component;
                c.Disposed += new EventHandler(Component_Disposed);
            }
            
        }

        private void Component_Disposed(object sender, EventArgs e)
        {
            Remove(sender);
        }

        /// <summary>
        /// Unlike Add, this keeps one callback per context, and the last call wins; the placeholder
        /// object added first is overwritten at once.
        /// </summary>
        public void AddCallBack(object item, Context context)
        {
            if (item == null)
                return;

            if (m_registeredItemsCallback.Contains(context.ToString()) == false)
                m_registeredItemsCallback.Add(context.ToString(), new object());

            m_registeredItemsCallback[context.ToString()] = item;
        }

        /// <summary>
        /// Removes the item from this context only; an unknown context or an unregistered item is
        /// ignored.
        /// </summary>
        public void Remove(object item, Context context)
        {
            if (m_registeredItems.Contains(context.ToString()) == true)
            {
                List<object> list = m_registeredItems[context.ToString()] as List<object>;
                list.Remove(item);
            }
        }

        /// <summary>
        /// Walks every context list without changing the Hashtable itself, so enumerating its keys
        /// stays valid.
        /// </summary>
        public void Remove(object item)
        {
            foreach (object key in m_registeredItems.Keys)
            {
                List<object> list = m_registeredItems[key] as List<object>;
                if (list.Contains(item) == true)
                    list.Remove(item);
            }
        }

        /// <summary>
        /// Each list is emptied before the tables are cleared, so anyone holding a list taken from
        /// RegisteredItems sees it empty too. Queued raises are left alone; ClearContextRefreshList
        /// handles those.
        /// </summary>
        public void ClearRegisteredList()
        {
            foreach (DictionaryEntry item in m_registeredItems)
            {
                List<object> value = item.Value as List<object>;
                if (value != null)
                    value.Clear();
            }
            m_registeredItems.Clear();
            m_registeredItemsCallback.Clear();
        }

        public void ClearContextRefreshList()
        {
            m_itemsToRefresh.Clear();
        }

        public void RaiseEvent(object sender, Context context, params object[] arg)
        {
            RaiseEvent(sender, context, false, false, arg);
        }

        public void RaiseEventOnlySender(object sender, Context context, params object[] arg)
        {
            RaiseEvent(sender, context, true, false, arg);
        }

        public void RaiseEventExcludeSender(object sender, Context context, params object[] arg)
        {
            RaiseEvent(sender, context, false, true, arg);
        }

        /// <summary>
        /// A context with no registered items is dropped outright and never queued, even while
        /// filtering.
        /// </summary>
        private void RaiseEvent(object sender, Context context, bool onlySender, bool excludeSender, params object[] arg)
        {
            if (m_registeredItems.Contains(context.ToString()) == true)
            {
                List<object> list = m_registeredItems[context.ToString()] as List<object>;
                if (list == null)
                    return;

                // The registry is consulted again at replay, so a queued raise reaches whatever is
                // registered then, not at raise time.
                if (IsFilterItemRaiseEvent == false)
                {
                    // Delivery works on a copy, so a refresh that disposes or removes an item, and
                    // so changes the registry list, does not break this loop.
                    List<object> temp = new List<object>();
                    temp.AddRange(list.ToArray());

                    Cursor.Current = Cursors.WaitCursor;
                    temp = GetPriority(temp);
                    foreach (object item in temp)
                    {
                        // Sender tests compare references. onlySender keeps only the item that is
                        // the sender, excludeSender skips that item, and with both false every
                        // item is refreshed.
                        if (onlySender == true && item != sender)
                            continue;
                        else if (excludeSender == true && item == sender)
                            continue;

                        // Items that do not implement IRefreshable are skipped before the delivery
                        // hook.
                        IRefreshable i = item as IRefreshable;
                        if (i == null)
                        {
                            Debug_WriteLineItemX(item.GetType().Name);
                            continue;
                        }
                        RaiseControlEventDelegate(item, sender, context, arg);
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                    m_itemsToRefresh.Add(new RaiseInfo(sender, context, arg) { OnlySender = onlySender, ExcludeSender = excludeSender });
            }
        }

        /// <summary>
        /// Returns the callback's answer, or null when the context has no callback or the stored
        /// object is not an ICallback. Exceptions from CallBack reach the caller.
        /// </summary>
        public object RaiseCallback(object sender, Context context, params object[] args)
        {
            if (m_registeredItemsCallback.Contains(context.ToString()) == true)
            {
                object item = m_registeredItemsCallback[context.ToString()];
                ICallback i = item as ICallback;
                if (i == null)
                {
                    Debug_WriteLineItemX(item.GetType().Name);
                    return null;
                }

                return i.CallBack(sender, context, args);
            }
            else
                return null;
        }

        /// <summary>
        /// Each item gets its own new thread, and the method returns without waiting. There is no
        /// sender filtering or IRefreshable check; exceptions on each thread are caught in
        /// RaiseControlEventDelegate.
        /// </summary>
        public void RaiseEventAsync(object sender, Context context, params object[] arg)
        {
            if (m_registeredItems.Contains(context.ToString()) == true)
            {
                List<object> list = m_registeredItems[context.ToString()] as List<object>;
                if (list == null)
                    return;

                if (IsFilterItemRaiseEvent == false)
                {
                    List<object> temp = new List<object>();
                    temp.AddRange(list.ToArray());
                    temp = GetPriority(temp);
                    foreach (object item in temp)
                    {
                        // Packs item, sender, context and arguments in the order RunWorkerAsync
                        // unpacks them.
                        object[] obj = new object[] { item, sender, context, arg };
                        Thread th = new Thread(new ParameterizedThreadStart(RunWorkerAsync));
                        th.Start(obj);
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                    m_itemsToRefresh.Add(new RaiseInfo(sender, context, arg) { Async = true });
            }
        }

        void RunWorkerAsync(object obj)
        {
            object[] paramsList = obj as object[];
            object item = paramsList[0];
            object sender = paramsList[1];
            Context context = paramsList[2] as Context;
            object[] arg = paramsList[3] as object[];

            RaiseControlEventDelegate(item, sender, context, arg);
        }

        /// <summary>
        /// Mutates and returns the same list. Example: [A, B, P] with P as ItemPriority becomes [P,
        /// A, B]; a list without P is returned unchanged.
        /// </summary>
        private List<object> GetPriority(List<object> tempList)
        {
            if (tempList.Contains(this.m_itemPriority))
            {
                tempList.Remove(this.m_itemPriority);
                tempList.Insert(0, this.m_itemPriority);
            }
            return tempList;
        }

        /// <summary>
        /// Catches every exception from delivery, so one failing item neither stops the loop over
        /// the rest nor ends an async delivery thread with an unhandled exception.
        /// </summary>
        private void RaiseControlEventDelegate(object item, object sender, Context context, object[] arg)
        {
            try
            {
                OnRaiseControlEventDelegate(item, sender, context, arg);
            }
            catch (Exception e)
            {
                Debug_WriteLine(string.Format("Eccezione: Control[{0}], Sender[{1}],Context[{2}],Message[{3}]", item.GetType().Name, sender.GetType().Name, context, e.Message));
            }
        }

        /// <summary>
        /// The delivery hook; this base version does nothing, so a plain Base registers and filters
        /// items but refreshes none of them.
        /// </summary>
        protected virtual void OnRaiseControlEventDelegate(object ctrl, object sender, Context context, object[] arg)
        {
        }

        /// <summary>
        /// Returns the earliest registered item still in the context, or null when the context is
        /// unknown or its list is empty.
        /// </summary>
        public object GetFirstItemInContext(Context context)
        {
            if (m_registeredItems.Contains(context.ToString()) == false)
                return null;

            List<object> itemList = m_registeredItems[context.ToString()] as List<object>;
            if (itemList.Count > 0)
                return itemList[0];
            else
                return null;
        }
    }
}
