/*
 * A button virtual object linked to a card by IdCard and resolved through its DataSource. While
 * the card resolves, its description replaces the button's own, and comparison adds IdCard
 * equality to the base check.
 */
using System;
using ObvaRo.Data.Base_Class;

namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class VirtualObject_Button : VirtualObject_Base
    {
        private IBaseDataGUIItems m_dataSource;

        private Guid m_idCard;

        /// <summary>
        /// Origine dati
        /// </summary>
        public IBaseDataGUIItems DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; }
        }

        /// <summary>
        /// Associa una card al bottone
        /// </summary>
        public Guid IdCard
        {
            get { return m_idCard; }
            set { m_idCard = value; }
        }

        /// <summary>
        /// Riferimento alla card
        /// </summary>
        public VirtualObject_Base CardRif
        {
            get
            {
                // Without a data source no card can be found, so Desc falls back to the stored
                // value.
                if (DataSource == null)
                {
                    return null;
                }

                var item = DataSource.Items.GetElementByID(IdCard);

                // The as cast gives null when the element found is not a VirtualObject_Base.
                return item as VirtualObject_Base;
            }
        }

        /// <summary>
        /// Override
        /// </summary>
        public override string Desc
        {
            get
            {
                // CardRif runs the lookup on each access, so one read of Desc may search the data
                // source twice.
                if (CardRif != null)
                {
                    return  CardRif.Desc.ToString();
                }

                return base.Desc;
            }
            set
            {
                // The setter always writes the base value, which shows again once the card link no
                // longer resolves.
                base.Desc = value;
            }
        }

        /// <summary>
        /// Override metodo CompareTo generale 
        /// </summary>
        /// <param name="obj">Eventuale controllo aggiuntivo</param>
        /// <returns></returns>
        protected override int OnCompareTo(object obj)
        {
            if (base.OnCompareTo(obj) != 0)
            {
                return -1;
            }

            VirtualObject_Button item = obj as VirtualObject_Button;

            // Two buttons that pass the base check are equal only when they point at the same card
            // id.
            if (item.IdCard == IdCard)
            {
                return 0;
            }

            return -1;
        }
    }
}
