/*
 * Base for driver data that holds the channel the driver belongs to, with empty Initialize and
 * Validate hooks for subclasses to override.
 */
namespace ObvaRo.Data.Project
{
    using ObvaRo.Data.Base_Class;
    using ObvaRo.Interface;
    using System;

    [Serializable]
    public class DataDriver : DataProperty
    {
        [Obsolete]
        private Physical m_parent;
        private IChannel m_parentChannel;

        public virtual void Initialize()
        {
        }

        public virtual void Validate()
        {
        }

        public IChannel Parent
        {
            get
            {
                // The first read with no channel set moves the obsolete m_parent value into
                // m_parentChannel and clears m_parent; if both are null, null is returned.
                if (this.m_parentChannel == null)
                {
                    this.m_parentChannel = this.m_parent;
                    this.m_parent = null;
                }
                return this.m_parentChannel;
            }
            set
            {
                this.m_parentChannel = value;
            }
        }
    }
}
