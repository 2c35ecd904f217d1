/*
 * Describes one write request: a board code, a delay from the previous request, a write target and
 * a list of clusters, of which SetCluster keeps at most one. Each Cluster bundles a variable ID,
 * channel, protection time and default value. Its constructors never set key, value or
 * peripheral_data, which keep their defaults until assigned. ClusterOne reads the first cluster
 * and falls back to a shared empty Cluster.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    using ObvaRo.Enum;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class WriteRequest
    {
        private List<Cluster> m_clusters = new List<Cluster>();
        private object m_write_to;

        public void SetCluster(long variable_id, int channel, int time_protection, object defaultValue)
        {
            Cluster cluster = new Cluster(variable_id, channel, time_protection, defaultValue);
            // The first call adds a cluster; later calls overwrite index 0, so the earlier first
            // cluster is dropped. Entries beyond index 0 that were added directly through clusters
            // are left as they are.
            if (this.clusters.Count == 0)
            {
                this.clusters.Add(cluster);
            }
            else
            {
                this.clusters[0] = cluster;
            }
        }

        public int board_code { get; set; }

        public List<Cluster> clusters
        {
            get
            {
                return this.m_clusters;
            }
            set
            {
                this.m_clusters = value;
            }
        }

        public Cluster ClusterOne
        {
            get
            {
                if (this.clusters.Count == 0)
                {
                    // Returns the shared Cluster.Empty rather than null, so callers read zero
                    // values. Changes made through that instance are seen by every request without
                    // clusters.
                    return Cluster.Empty;
                }
                return this.clusters[0];
            }
        }

        public int delay_from_previous { get; set; }

        public object write_to
        {
            get
            {
                return this.m_write_to;
            }
            set
            {
                this.m_write_to = value;
            }
        }

        [Serializable]
        public class Cluster
        {
            private int m_channel;
            public static WriteRequest.Cluster m_empty;
            private object m_defaultValue;
            private eValue m_key;
            private int m_peripheral_data;
            private int m_time_protection;
            private int m_value;
            private long m_variable_id;

            /// <summary>
            /// Used by Empty to build an instance with every field at its default.
            /// </summary>
            private Cluster()
            {
            }

            public Cluster(long variable_id, int channel, int time_protection, object defaultValue = null)
            {
                // defaultValue may be null, and channel and time_protection are stored as given
                // with no range check.
                this.m_variable_id = variable_id;
                this.m_channel = channel;
                this.m_time_protection = time_protection;
                this.m_defaultValue = defaultValue;
            }

            /// <summary>
            /// Copies only channel and time_protection from cluster. key, value and peripheral_data
            /// start at their defaults, and a null cluster throws NullReferenceException.
            /// </summary>
            public Cluster(long variable_id, WriteRequest.Cluster cluster, object defaulfValue)
            {
                this.m_variable_id = variable_id;
                this.m_channel = cluster.channel;
                this.m_defaultValue = defaulfValue;
                this.m_time_protection = cluster.time_protection;
            }

            public int channel
            {
                get
                {
                    return this.m_channel;
                }
                set
                {
                    this.m_channel = value;
                }
            }

            public object defaultValue
            {
                get
                {
                    return this.m_defaultValue;
                }
                set
                {
                    this.m_defaultValue = value;
                }
            }

            public static WriteRequest.Cluster Empty
            {
                get
                {
                    // Created on first read and then reused; the public m_empty field can also be
                    // replaced from outside.
                    if (m_empty == null)
                    {
                        m_empty = new WriteRequest.Cluster();
                    }
                    return m_empty;
                }
            }

            public eValue key
            {
                get
                {
                    return this.m_key;
                }
                set
                {
                    this.m_key = value;
                }
            }

            public int peripheral_data
            {
                get
                {
                    return this.m_peripheral_data;
                }
                set
                {
                    this.m_peripheral_data = value;
                }
            }

            public int time_protection
            {
                get
                {
                    return this.m_time_protection;
                }
                set
                {
                    this.m_time_protection = value;
                }
            }

            public int value
            {
                get
                {
                    return this.m_value;
                }
                set
                {
                    this.m_value = value;
                }
            }

            public long variable_id
            {
                get
                {
                    return this.m_variable_id;
                }
                set
                {
                    this.m_variable_id = value;
                }
            }
        }
    }
}
