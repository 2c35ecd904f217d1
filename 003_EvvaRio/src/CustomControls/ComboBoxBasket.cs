/*
 * Offers a non-nullable, editable choice among the current module's time baskets and keeps that
 * list up to date. Except at design time, the constructor subscribes to basket-list and
 * module-load notifications. OnRefreshElementStatus refills the list through PopItems, which draws
 * on OnGetListItems for the filtered entries.
 */
using DataSourceChange.Data;
using LannoTro.Data;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using RendaLia.Data;
using System.ComponentModel;

namespace EvvaRio.CustomControls
{
    public class ComboBoxBasket: ComboBoxBaseEdit
    {
        public ComboBoxBasket()
        {
            Nullable = false;
            Editable = true;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            RaiseEventAdd(eContext.Refresh_BasketList);
            RaiseEventAdd(eContext.ModuleLoadChange);
        }

        protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
        {
            if (context == eContext.ModuleLoadChange) PopItems();
            // A basket-list change counts only when ThisModule accepts its arguments. The current
            // selection, or null if it is not a Basket, is handed to PopItems.
            if (context == eContext.Refresh_BasketList && ThisModule(arg)) PopItems(SelectedItem as Basket);
        }

        protected override TypeForm OnGetFormEditByType()
        {
            return TypeForm.Basket;
        }

        protected override BaseDataList OnGetListItems()
        {
            BaseDataList list = new BaseDataList();
            Baskets baskets = Module.BasketList;
            // Only time baskets are listed, the kind its edit button's editor (FormEditBasket) makes.
            foreach(Basket item in baskets)
                if (item.Type == ObvaRo.Enum.eBasket.Time)
                    list.Add(item, false);
            return list;
        }
    }
}
