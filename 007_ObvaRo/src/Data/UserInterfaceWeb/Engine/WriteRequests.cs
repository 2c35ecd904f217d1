/*
 * Keeps write requests for one board in a dictionary keyed by any object, each request holding a
 * single cluster. Add creates requests with the current board code, and Clear removes all but
 * chosen keys. The getters read a cluster field for a key or, with no key, for whichever key the
 * dictionary enumerates first.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    using ObvaRo.Enum;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class WriteRequests
    {
        private int m_board_code;
        private Dictionary<object, WriteRequest> m_items = new Dictionary<object, WriteRequest>();

        public void Add(object key, int delay_from_previous, long variable_id, int channel, int time_protection, object defaultValue)
        {
            // A fresh request replaces any earlier one under key, so its old cluster and write_to
            // are discarded. board_code is copied now, so later Board_Code changes don't reach
            // existing requests.
            WriteRequest request = new WriteRequest();
            request.board_code = this.m_board_code;
            request.delay_from_previous = delay_from_previous;
            if (this.Items.ContainsKey(key))
            {
                this.Items[key] = request;
            }
            else
            {
                this.Items.Add(key, request);
            }
            this.Items[key].SetCluster(variable_id, channel, time_protection, defaultValue);
        }

        public void Clear(params object[] keysExclude)
        {
            List<object> list = new List<object>(keysExclude);
            List<object> list2 = new List<object>();
            // Keys are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating it throws InvalidOperationException. With no arguments, every key
            // is removed.
            foreach (KeyValuePair<object, WriteRequest> pair in this.Items)
            {
                if (!list.Contains(pair.Key))
                {
                    list2.Add(pair.Key);
                }
            }
            foreach (object obj2 in list2)
            {
                this.Items.Remove(obj2);
            }
        }

        public object GetBoardCode()
        {
            return this.m_board_code;
        }

        private object GetFirstKey()
        {
            foreach (KeyValuePair<object, WriteRequest> pair in this.Items)
            {
                return pair.Key;
            }
            return null;
        }

        public object GetVariableID(object key = null)
        {
            // With an empty dictionary, key stays null and the indexer throws
            // ArgumentNullException; an unknown key throws KeyNotFoundException. The value is
            // returned boxed, and GetChannel and GetTimeProtection follow the same rules.
            if (key == null)
            {
                key = this.GetFirstKey();
            }
            return this.Items[key].ClusterOne.variable_id;
        }

        public object GetChannel(object key = null)
        {
            if (key == null)
            {
                key = this.GetFirstKey();
            }
            return this.Items[key].ClusterOne.channel;
        }

        public object GetTimeProtection(object key = null)
        {
            if (key == null)
            {
                key = this.GetFirstKey();
            }
            return this.Items[key].ClusterOne.time_protection;
        }

        public int Board_Code
        {
            get
            {
                return this.m_board_code;
            }
            set
            {
                this.m_board_code = value;
            }
        }

        public Dictionary<object, WriteRequest> Items
        {
            get
            {
                return this.m_items;
            }
            set
            {
                this.m_items = value;
            }
        }
    }
}
