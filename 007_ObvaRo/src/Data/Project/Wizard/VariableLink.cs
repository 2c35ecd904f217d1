/*
 * Links a wizard action and a referenced variable code to a physical channel. Each link is stored
 * as an ID, IdRef or IdChannel, alongside an optional live object, TagRef or TagPhisical.
 * Comparison uses only the IDs and Used, while Desc and GetChannelID fall back to the global
 * wizard library.
 */
using System;
using System.Xml.Serialization;
using ObvaRo.Tools;
using ObvaRo.Interface;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.Project.Wizard
{
    [Serializable]
    public class VariableLink : BaseData
    {

        Guid m_idAction;                                    public Guid IdAction { get { return m_idAction; } set { m_idAction = value; } }

        [Obsolete()] Guid m_idLink;
        Guid m_idRef = Guid.Empty;                          public Guid IdRef { get { return m_idRef; } set { m_idRef = value; } }
        BaseData m_tagRef;                                  public BaseData TagRef { get { return m_tagRef; } set { m_tagRef = value; } }

        Guid m_idPhysical = Guid.Empty;                     public Guid IdChannel { get { return m_idPhysical; } set { m_idPhysical = value; } }
        BaseData m_tagPhisical;                             public BaseData TagPhisical { get { return m_tagPhisical; } set { m_tagPhisical = value; } }

        bool m_used = true;                                 public bool Used { get { return m_used; } set { m_used = value; } }

        /// <summary>
        /// While an action is set, the description comes from the library's action collection; the
        /// out flag is ignored and any stored Desc is hidden.
        /// </summary>
        public override string Desc
        {
            get
            {

                if (this.IdAction!=Guid.Empty)
                {
                    bool g;
                    return Global.Instance.WizardLibrary.ActionCollection.GetDescriptionByID(this.IdAction, out g);
                }

                return base.Desc;

            }
            set
            {
                base.Desc = value;
            }
        }

        /// <summary>
        /// The tag objects are not compared, so two links with equal IDs match even if their tags
        /// differ.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {

            if (base.OnCompareTo(obj)!=0) return -1;
            VariableLink var = obj as VariableLink;

            if (var.IdAction != this.IdAction) return -1;
            if (var.IdChannel != this.IdChannel) return -1;
            if (var.IdRef != this.IdRef) return -1;
            if (var.Used != this.Used) return -1;

            return 0;

        }

        /// <summary>
        /// A link whose channel ID equals BaseData.All.ID applies to every channel.
        /// </summary>
        public bool IsEveryone()
        {
            return this.IdChannel == BaseData.All.ID;
        }

        /// <summary>
        /// The live channel object is used first; otherwise the object owning this link is looked
        /// up by the link's ID and its first channel is taken, and Guid.Empty is returned when no
        /// owner is found.
        /// </summary>
        public Guid GetChannelID()
        {

            if (this.TagPhisical != null) return this.TagPhisical.ID;

            ObjectVirtual phy = Global.Instance.WizardLibrary.ObjectList.GetElementByIDVariableLink(this.ID);

            if (phy != null)
            {
                return phy.GetChannelList()[0].ID;
            }

            return Guid.Empty;

        }

    }

}
