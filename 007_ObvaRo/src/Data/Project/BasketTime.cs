using System;

namespace ObvaRo.Data.Project
{
    [Serializable]
    public class BasketTime : Basket
    {
        /// <summary>
        /// A new time basket starts with two points, 0% and 100%, which CanDelete keeps as the
        /// minimum.
        /// </summary>
        public override void Initialize()
        {
            this.Type = ObvaRo.Enum.eBasket.Time;
            
            this.Items.Add(new BasketItemTime(0,0));
            this.Items.Add(new BasketItemTime(0,100));
        }

        public override BasketItemBase GetNewElement()
        {
            BasketItemTime time = new BasketItemTime();
            // Walking down from the last item, the first item with a percentage of 99 or less sets
            // the value. Items above 99 are skipped, and if none qualifies the percentage stays 0.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                BasketItemTime itemOld = Items[i] as BasketItemTime;
                if(itemOld.Percentage <= 99)
                {
                    time.Percentage = (byte)(itemOld.Percentage + 1);
                    break;
                }
            }
            return time;
        }
    }
}
