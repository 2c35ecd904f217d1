using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataSourceChange.Data;
using DataSourceChange.Interface;
using MetroFramework.Controls;
using ObvaRo.Data;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using RendaLia.Data;

namespace EvvaRio.Forms.Download
{
    /// <summary>
    /// Lists the modules found on the bus whose board type is CodeCopatibility; the list is
    /// rebuilt by RefreshList and whenever the bus scan finds modules.
    /// </summary>
    public class BusManagerCtrl : MetroComboBox, IRefreshable
    {
        public BusManagerCtrl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            Global.Instance.RaiseEventAdd(this, eContext.BusManager_Refreshed);
        }

        public eBoard CodeCopatibility { get; set; }

        public void RefreshList()
        {
            Items.Clear();
            foreach (IdentTable ident in Global.Instance.BusManager.Items)
                if (ident.Code.Type == CodeCopatibility)
                    Items.Add(ident);
        }

        /// <summary>
        /// The code of the chosen module, or an empty code when none is chosen.
        /// </summary>
        public CodeBoard GetItem()
        {
            IdentTable ident = SelectedItem as IdentTable;
            return ident == null ? new CodeBoard() : ident.Code;
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            IdentTable ident = e.ListItem as IdentTable;
            if (ident != null)
                e.Value = string.Format("{0} - SN:{1}", ident.GetModuleType(), ident.GetSerialNumber());
            base.OnFormat(e);
        }

        public void RefreshElementStatus(object sender, Context context, params object[] arg)
        {
            if (context == eContext.BusManager_Refreshed)
                RefreshList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                Global.Instance.RaiseEventRemove(this);
            base.Dispose(disposing);
        }
    }
}
