/*
 * A card control with a header, a vertical item list and a hidden button, stacked in one
 * auto-sized single-column table. Most of its appearance and text properties hand their values
 * straight to the header. Setting DataSource passes the element to the header and, unless turned
 * off, passes the element's GetItems result to the item list. A delete raised by the header goes
 * through OnDeleteEvent, which forwards it to DeleteEvent and then disposes the card.
 */
namespace GooglePolymer.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GooglePolymer.Base;
    using GooglePolymer.Data;
    using GooglePolymer.Interface;

    [Designer(typeof(UserControlDesigner))]
    public partial class GenericCard : UserControlBase {

        /// <summary>
        /// 削除イベント
        /// </summary>
        public EventHandler DeleteEvent;

        /// <summary>
        /// Starts true, so by default setting DataSource also fills the item list.
        /// </summary>
        private Boolean _DataSourceAutoSetSubItems = true;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public GenericCard() {
            this.InitializeComponent();
            // Set after InitializeComponent, so it overrides any margin from the designer code.
            this.Margin = new System.Windows.Forms.Padding(16);
        }

        /// <summary>
        /// The card grows and shrinks to fit its contents, so AutoSize, Size and Height are hidden
        /// from the designer.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Boolean AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Size Size { get { return base.Size; } set { base.Size = value; } }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public new Int32 Width {
            get { return base.Width; }
            // The value goes to the header, not the card. Because the card and its table
            // auto-size, the card's width follows the header on the next layout.
            set { this.controlHeader.Width = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Int32 Height {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// タイトルバーを表示
        /// </summary>
        public Boolean ShowHeader {
            get { return this.controlHeader.Visible; }
            set { this.controlHeader.Visible = value; }
        }

        /// <summary>
        /// グリードを表示
        /// </summary>
        public Boolean ShowGrid {
            get { return this.controlItems.ItemShowGrid; }
            set { this.controlItems.ItemShowGrid = value; }
        }

        /// <summary>
        /// タイトルバーの背景色
        /// </summary>
        public Color BackColorHeader {
            get { return this.controlHeader.BackColor; }
            set { this.controlHeader.BackColor = value; }
        }

        /// <summary>
        /// 情報を設定する
        /// </summary>
        /// <param name="infoHeader"></param>
        /// <param name="infoItems"></param>
        /// <param name="infoButton"></param>
        public void SetInfo(Info infoHeader, Info infoItems, Info infoButton) {
            // infoItems is not passed to any control here; only the header and the button get
            // their Info.
            this.controlHeader.SetInfo(infoHeader);
            this.controlButton.SetInfo(infoButton);
        }

        /// <summary>
        /// アイコン画像
        /// </summary>
        public Image Icon {
            get { return this.controlHeader.Icon; }
            set { this.controlHeader.Icon = value; }
        }

        /// <summary>
        /// アイコン背景に円形を描く
        /// </summary>
        public Boolean IconBackEllipse {
            get { return this.controlHeader.IconBackEllipse; }
            set { this.controlHeader.IconBackEllipse = value; }
        }

        /// <summary>
        /// アイコンの色変換機能を有効にする
        /// </summary>
        public Boolean IconReplaceColor {
            get { return this.controlHeader.IconReplaceColor; }
            set { this.controlHeader.IconReplaceColor = value; }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override String Text { get { return base.Text; } set { base.Text = value; this.Description1 = value; } }

        /// <summary>
        /// テキスト(大)
        /// </summary>
        public String Description1 {
            get {
                // Returns an empty string, and the setter does nothing, while the header is not
                // yet created, for example before InitializeComponent has run.
                if (this.controlHeader == null) { return String.Empty; }
                return this.controlHeader.Description1;
            }
            set {
                if (this.controlHeader != null) {
                    this.controlHeader.Description1 = value;
                }
            }
        }

        /// <summary>
        /// テキスト(小)
        /// </summary>
        public String Description2 {
            get {
                if (this.controlHeader == null) { return String.Empty; }
                return this.controlHeader.Description2;
            }
            set {
                if (this.controlHeader != null) {
                    this.controlHeader.Description2 = value;
                }
            }
        }

        /// <summary>
        /// コンテクストメニュー
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip {
            get {
                // The menu is stored on the header, not on the card, so the header's control owns
                // it.
                return this.controlHeader.ContextMenuStrip;
            }
            set {
                this.controlHeader.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// 配置用のコンテナ
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ContainerFlowPanel DropZone { get { return this.controlItems; } }

        protected override void OnFontChanged(EventArgs e) {
            base.OnFontChanged(e);
            if (this.controlHeader != null) {
                // Only the header gets the new font. The item list and the button keep the fonts
                // set in InitializeComponent.
                this.controlHeader.Font = base.Font;
            }
        }

        private IPolymerElement m_dataSource;
        public IPolymerElement DataSource {
            get { return this.m_dataSource; }
            set {
                this.m_dataSource = value;
                // Each assignment rebuilds the header and the items at once, so
                // DataSourceAutoSetSubItems must be set before DataSource to have any effect.
                this.DetailUpdate();
            }
        }

        public Boolean DataSourceAutoSetSubItems {
            get { return this._DataSourceAutoSetSubItems; }
            set { this._DataSourceAutoSetSubItems = value; }
        }

        protected void DetailUpdate() {
            // Both design-time checks are made, and either one skips the update. The
            // LicenseManager check also works inside the constructor, where DesignMode is still
            // false.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) { return; }
            if (this.DesignMode != false) { return; }  // VisualStudio上で動作している
            if (this.DataSource == null) { return; }

            this.controlHeader.DeleteEvent = this.OnDeleteEvent;
            // The header's AutoDispose is switched off. Here disposal happens in OnDeleteEvent,
            // which disposes the whole card.
            this.controlHeader.AutoDispose = false;
            this.controlHeader.DataSource = this.DataSource;

            if (this.DataSourceAutoSetSubItems == false) { return; }
            // With auto-fill off, the item list keeps whatever was added through Add, Remove and
            // Clear.
            this.controlItems.DataSource = this.DataSource.GetItems();
        }

        #region IControlsOption (GenericCardをControlsToolsから使用する為の定型句)

        public void Clear() {
            // Clear, Add and Remove act only on the item list, not on the header or the button.
            ControlsTools.Clear(controlItems);
        }

        public void Add(Control item) {
            ControlsTools.Add(controlItems, item);
        }

        public void Remove(Control item) {
            ControlsTools.Remove(controlItems, item);
        }

        #endregion

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        public new EventHandler TextChanged {
            // Set-only: the handler is stored on the header, and nothing is stored while the
            // header does not exist yet.
            set {
                if (this.controlHeader != null) {
                    this.controlHeader.TextChanged = value;
                }
            }
        }

        protected virtual void OnDeleteEvent(Object sender, EventArgs e) {
            // With no subscriber, the delete is ignored and the card is not disposed.
            if (this.DeleteEvent == null) { return; }
            // The header's sender is passed on, but the original event args are replaced by
            // EventArgs.Empty.
            this.DeleteEvent(sender, EventArgs.Empty);
            this.Dispose();
        }

    }
}
