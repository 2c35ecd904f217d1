/*
 * Edits the settings of a diverter-type high-level input driver and its digital low-level driver:
 * a polarity flag, a minimum, a number of points and a ramp time. OnConvertToInfoVariable copies
 * the drivers of the first input channel into an InfoVariables element, and OnDetailUpdate shows
 * that element in the controls. The event handlers write user edits back into the element, but
 * they do nothing while Manual is set. OnConvertToClass copies the element back to the drivers.
 * The point list depends on Minimum and the ramp-time list on the chosen step, so an earlier
 * choice rebuilds the later lists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using ZenbeVel.Controls.Items;

using EvvaRio.CustomControls;

using ObvaRo.Data.Project;
using ObvaRo.Enum;

using ComboBoxItem = ZenbeVel.Controls.Items.ComboBoxItem;

namespace EvvaRio.Forms.Wizard.SubPanel
	{
	public class SubPanelVariator : SubPanelBase
		{
		#region Private Members
		/// <summary>
		/// Drivers are cached on first access and cleared in OnInitializeMembers, so they are read
		/// again from ChannelsInput after a reset.
		/// </summary>
		private DriverHigh_Input_Diverter m_driver;
		private DriverLow_Input_Digital m_driverLow;
		#endregion
		#region Designer Members
		private System.ComponentModel.IContainer components;
		private DBLayoutPanel lpMain;
		private Label lbNPoint;
		private Label lbRampTime;
		private NumericUpDownEx nbMinimum;
		private Label lbMinimum;
		private MetroFramework.Controls.MetroComboBox nbNPoint;
		private MetroFramework.Controls.MetroComboBox nbRumpTime;
		private ComboBoxBase cbFlagPolarita;
		#endregion
		#region Protected Methods
		protected override Language.Data.LanguageElement[] GetLanguageElements()
			{
			return new Language.Data.LanguageElement[] {
				lbRampTime,
				lbNPoint,
				lbMinimum
				};
			}
		#endregion
		#region Constructor
		public SubPanelVariator()
			{
			InitializeComponent();

			OnSelectLanguage();
			}
		#endregion
		#region Private Methods
		private DriverHigh_Input_Diverter getDriver()
			{
			// Uses only the first input channel and returns null if its high driver type is not a
			// DriverHigh_Input_Diverter.
			return ChannelsInput[0].DataDriverHigh.Type as DriverHigh_Input_Diverter;
			}
		private DriverLow_Input_Digital getDriverLow()
			{
			return ChannelsInput[0].DataDriverLow.Class as DriverLow_Input_Digital;
			}
		#endregion
		#region Public Properties
		public DriverHigh_Input_Diverter Driver
			{
			get
				{
				if (m_driver == null)
					{ m_driver = getDriver(); }
				return m_driver;
				}
			}
		public DriverLow_Input_Digital DriverLow
			{
			get
				{
				if (m_driverLow == null)
					{ m_driverLow = getDriverLow(); }
				return m_driverLow;
				}
			}
		#endregion
		#region Protected Methods
		protected override void OnInitializeControl()
			{
			base.OnInitializeControl();
			cbFlagPolarita.DataSource = Tables.FlagPolaritaWDefine;

			nbNPoint.DisplayMember = "Text";
			nbNPoint.ValueMember = "Value";
			nbRumpTime.DisplayMember = "Text";
			nbRumpTime.ValueMember = "Value";
			}
		protected override void OnInitializeMembers()
			{
			base.OnInitializeMembers();

			// Clearing the caches makes Driver and DriverLow read ChannelsInput again on their
			// next access.
			m_driver = null;
			m_driverLow = null;
			}

		protected override void OnDetailUpdate()
			{
			cbFlagPolarita.SelectedItem = Tables.FlagPolaritaWDefine.GetItem(Element.FlagPolarita);

			// Maximum is set before Value, so the value is checked against the driver's range;
			// with Driver.Max 100 the allowed range is 0 to 99.
			nbMinimum.Maximum = (decimal)(Driver.Max - 1);
			nbMinimum.Minimum = 0;
			nbMinimum.Value = (decimal)Element.Minimum;

			// Both lists are rebuilt for the current Minimum and Step before the saved values are
			// matched through ValueMember "Value".
			UpdateDataSourceComboBox();
			nbNPoint.SelectedValue = Element.NPoint;
			nbRumpTime.SelectedValue = Element.RumpTime;
			UpdateEnableComboBox();
			}

		/// <summary>
		/// A null sender rebuilds both lists. Passing nbNPoint rebuilds only the point list and
		/// clears both selections. Passing nbRumpTime rebuilds only the ramp-time list.
		/// </summary>
		private void UpdateDataSourceComboBox(Control sender = null)
			{
			if ((sender == null) || (sender == nbNPoint))
				{
				nbNPoint.DataSource = Element.GetDataSource_NPoint();
				nbRumpTime.SelectedItem = null;
				}
			if ((sender == null) || (sender == nbRumpTime))
				{
				nbRumpTime.DataSource = Element.GetDataSource_RumpTime();
				}
			if ((sender == null) || (sender == nbNPoint))
				{
				nbNPoint.SelectedItem = null;
				}
			UpdateEnableComboBox();
			}
		private void UpdateEnableComboBox()
			{
			nbNPoint.Enabled = true;
			// The ramp-time list stays disabled until a point count is chosen, because its entries
			// depend on the step that the point item carries.
			nbRumpTime.Enabled = nbNPoint.SelectedItem != null;
			}


		private void cbFlagPolarita_SelectionChangeCommitted(object sender, EventArgs e)
			{
			if (Manual)
				{ return; }
			Element.FlagPolarita = (eFlagPolarita)Tables.FlagPolaritaWDefine.GetValue(cbFlagPolarita.SelectedItem);
			UpdateStatusControls();
			}
		private void nbMinimum_ValueChanged(object sender, EventArgs e)
			{
			if (Manual)
				{ return; }
			Element.Minimum = (int)nbMinimum.Value;
			// Points depend on Minimum, so the point list is rebuilt and the user must choose
			// again.
			UpdateDataSourceComboBox(nbNPoint);
			UpdateStatusControls();
			}
		private void nbNPoint_SelectionChangeCommitted(object sender, EventArgs e)
			{
			if (Manual)
				{ return; }
			ComboBoxItem item = nbNPoint.SelectedItem as ComboBoxItem;

			// Value is the point count and Tag is the step, as set in GetDataSource_NPoint; the
			// new step then rebuilds the ramp-time list.
			Element.NPoint = (int)item.Value;
			Element.Step = (int)item.Tag;

			UpdateDataSourceComboBox(nbRumpTime);
			UpdateStatusControls();
			}
		private void nbRumpTime_SelectionChangeCommitted(object sender, EventArgs e)
			{
			if (Manual)
				{ return; }
			ComboBoxItem item = nbRumpTime.SelectedItem as ComboBoxItem;

			Element.RumpTime = (decimal)item.Value;
			// Tag holds the time delta and must fit in 0 to 65535 for Convert.ToUInt16.
			Element.TimeDelta = Convert.ToUInt16(item.Tag);
			UpdateStatusControls();
			}

		/// <summary>
		/// Focus moves to the first list that has no selection, and saving is refused.
		/// </summary>
		protected override bool OnCanSave()
			{
			if (nbNPoint.SelectedItem == null)
				{
				nbNPoint.Focus();
				return false;
				}
			if (nbRumpTime.SelectedItem == null)
				{
				nbRumpTime.Focus();
				return false;
				}
			return true;
			}
		protected override void OnConvertToClass()
			{
			// The same step and time delta go to both the P and S settings of the driver.
			DriverLow.FP = Element.FlagPolarita;

			Driver.Min = Element.Minimum;

			Driver.StepP = Element.Step;
			Driver.StepS = Element.Step;

			Driver.DeltaTimeP = Element.TimeDelta;
			Driver.DeltaTimeS = Element.TimeDelta;

			Driver.GetNPoint();
			Driver.GetRampTime();
			}
		protected override void OnConvertToInfoVariable()
			{
			// Tag gives the element's list builders access to the driver, so it must be set before
			// GetDataSource_NPoint or GetDataSource_RumpTime runs. Only the P values are read
			// back.
			Element.Tag = Driver;

			Element.FlagPolarita = DriverLow.FP;

			Element.Minimum = Driver.Min;
			Element.Step = Driver.StepP;
			Element.TimeDelta = Driver.DeltaTimeP;

			Element.NPoint = Driver.GetNPoint();
			Element.RumpTime = Driver.GetRampTime();
			}

		protected override void OnBeforeSave()
			{
			// Shows a wait cursor while the Module_Changed_Physicals event is raised.
			Cursor.Current = Cursors.WaitCursor;
			RaiseEvent(RendaLia.Data.eContext.Module_Changed_Physicals);
			Cursor.Current = Cursors.Default;
			}

		protected override SubPanelBase.InfoVariablesBase GetInstance()
			{
			return new InfoVariables();
			}
		#endregion
		private InfoVariables Element
			{
			get
				{
				return (InfoVariables)ElementBase;
				}
			}

		#region Designer
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{ components.Dispose(); }
			base.Dispose(disposing);
			}
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			this.lpMain = new DBLayoutPanel(this.components);
			this.lbNPoint = new Label();
			this.lbMinimum = new Label();
			this.nbMinimum = new NumericUpDownEx();
			this.lbRampTime = new Label();
			this.nbNPoint = new MetroFramework.Controls.MetroComboBox();
			this.nbRumpTime = new MetroFramework.Controls.MetroComboBox();
			this.cbFlagPolarita = new ComboBoxBase();
			this.lpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbMinimum)).BeginInit();
			this.SuspendLayout();
			//
			// lpMain
			//
			this.lpMain.AutoSize = true;
			this.lpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.lpMain.BackColor = Color.Transparent;
			this.lpMain.ColumnCount = 2;
			this.lpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.lpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.lpMain.Controls.Add(this.cbFlagPolarita, 0, 0);
			this.lpMain.Controls.Add(this.lbNPoint, 0, 2);
			this.lpMain.Controls.Add(this.lbMinimum, 0, 1);
			this.lpMain.Controls.Add(this.nbMinimum, 1, 1);
			this.lpMain.Controls.Add(this.lbRampTime, 0, 3);
			this.lpMain.Controls.Add(this.nbNPoint, 1, 2);
			this.lpMain.Controls.Add(this.nbRumpTime, 1, 3);
			this.lpMain.Dock = DockStyle.Top;
			this.lpMain.Location = new Point(0, 20);
			this.lpMain.Margin = new Padding(0);
			this.lpMain.Name = "lpMain";
			this.lpMain.RowCount = 4;
			this.lpMain.RowStyles.Add(new RowStyle());
			this.lpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			this.lpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
			this.lpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
			this.lpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.lpMain.Size = new Size(198, 125);
			this.lpMain.TabIndex = 0;
			//
			// lbNPoint
			//
			this.lbNPoint.Anchor = AnchorStyles.Left;
			this.lbNPoint.AutoEllipsis = true;
			this.lbNPoint.AutoSize = true;
			this.lbNPoint.Location = new Point(3, 72);
			this.lbNPoint.Name = "lbNPoint";
			this.lbNPoint.Size = new Size(55, 13);
			this.lbNPoint.TabIndex = 0;
			this.lbNPoint.Text = "n° of point";
			//
			// lbMinimum
			//
			this.lbMinimum.Anchor = AnchorStyles.Left;
			this.lbMinimum.AutoEllipsis = true;
			this.lbMinimum.AutoSize = true;
			this.lbMinimum.Location = new Point(3, 40);
			this.lbMinimum.Name = "lbMinimum";
			this.lbMinimum.Size = new Size(48, 13);
			this.lbMinimum.TabIndex = 0;
			this.lbMinimum.Text = "Minimum";
			//
			// nbMinimum
			//
			this.nbMinimum.Dock = DockStyle.Top;
			this.nbMinimum.Font = new Font("Segoe UI Light", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.nbMinimum.Location = new Point(102, 34);
			this.nbMinimum.Name = "nbMinimum";
			this.nbMinimum.Size = new Size(93, 26);
			this.nbMinimum.TabIndex = 1;
			this.nbMinimum.Unit = "";
			this.nbMinimum.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.nbMinimum.ValueChanged += new EventHandler(this.nbMinimum_ValueChanged);
			//
			// lbRampTime
			//
			this.lbRampTime.Anchor = AnchorStyles.Left;
			this.lbRampTime.AutoEllipsis = true;
			this.lbRampTime.AutoSize = true;
			this.lbRampTime.Location = new Point(3, 103);
			this.lbRampTime.Name = "lbRampTime";
			this.lbRampTime.Size = new Size(61, 13);
			this.lbRampTime.TabIndex = 0;
			this.lbRampTime.Text = "Rump Time";
			//
			// nbNPoint
			//
			this.nbNPoint.Dock = DockStyle.Top;
			this.nbNPoint.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.nbNPoint.FormattingEnabled = true;
			this.nbNPoint.ImageItem = false;
			this.nbNPoint.ImageList = null;
			this.nbNPoint.ItemHeight = 19;
			this.nbNPoint.Location = new Point(102, 66);
			this.nbNPoint.Name = "nbNPoint";
			this.nbNPoint.Size = new Size(93, 25);
			this.nbNPoint.TabIndex = 2;
			this.nbNPoint.UseSelectable = true;
			this.nbNPoint.SelectionChangeCommitted += new EventHandler(this.nbNPoint_SelectionChangeCommitted);
			//
			// nbRumpTime
			//
			this.nbRumpTime.Dock = DockStyle.Top;
			this.nbRumpTime.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.nbRumpTime.FormattingEnabled = true;
			this.nbRumpTime.ImageItem = false;
			this.nbRumpTime.ImageList = null;
			this.nbRumpTime.ItemHeight = 19;
			this.nbRumpTime.Location = new Point(102, 97);
			this.nbRumpTime.Name = "nbRumpTime";
			this.nbRumpTime.Size = new Size(93, 25);
			this.nbRumpTime.TabIndex = 3;
			this.nbRumpTime.UseSelectable = true;
			this.nbRumpTime.SelectionChangeCommitted += new EventHandler(this.nbRumpTime_SelectionChangeCommitted);
			//
			// cbFlagPolarita
			//
			this.lpMain.SetColumnSpan(this.cbFlagPolarita, 2);
			this.cbFlagPolarita.Dock = DockStyle.Top;
			this.cbFlagPolarita.FontSize = MetroFramework.MetroComboBoxSize.Small;
			this.cbFlagPolarita.FormattingEnabled = true;
			this.cbFlagPolarita.ImageItem = false;
			this.cbFlagPolarita.ImageList = null;
			this.cbFlagPolarita.ItemHeight = 19;
			this.cbFlagPolarita.Location = new Point(3, 3);
			this.cbFlagPolarita.Name = "cbFlagPolarita";
			this.cbFlagPolarita.Nullable = false;
			this.cbFlagPolarita.Size = new Size(192, 25);
			this.cbFlagPolarita.TabIndex = 0;
			this.cbFlagPolarita.UseSelectable = true;
			this.cbFlagPolarita.SelectionChangeCommitted += new EventHandler(this.cbFlagPolarita_SelectionChangeCommitted);
			//
			// SubPanelVariator
			//
			this.Controls.Add(this.lpMain);
			this.Name = "SubPanelVariator";
			this.Size = new Size(198, 145);
			this.Controls.SetChildIndex(this.lpMain, 0);
			this.lpMain.ResumeLayout(false);
			this.lpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nbMinimum)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		#endregion

		#region NestedType
		/// <summary>
		/// Serializable snapshot of the panel settings, plus the driver used to build the list
		/// contents.
		/// </summary>
		[Serializable()]
		private class InfoVariables : InfoVariablesBase
			{
			#region Public Members
			public DriverHigh_Input_Diverter Tag { get; set; }
			public eFlagPolarita FlagPolarita { get; set; }
			public int Minimum { get; set; }
			public int Step { get; set; }
			public UInt16 TimeDelta { get; set; }
			public int NPoint { get; set; }
			public decimal RumpTime { get; set; }
			#endregion
			#region Public Methods
			/// <summary>
			/// Returns 0 when all six settings match and -1 otherwise, so it tests equality only;
			/// Tag is not compared.
			/// </summary>
			protected override int OnCompareTo(object obj)
				{
				var val = obj as InfoVariables;

				if ((val.FlagPolarita == FlagPolarita) &&
					(val.Minimum == Minimum) &&
					(val.Step == Step) &&
					(val.TimeDelta == TimeDelta) &&
					(val.NPoint == NPoint) &&
					(val.RumpTime == RumpTime)
					)
					{ return 0; }
				return -1;
				}

			/// <summary>
			/// Asks Tag for the point options at the current Minimum. Each item shows its point
			/// count, keeps the step in Tag, and the list is sorted with SortA.
			/// </summary>
			public ComboBoxItemCollections GetDataSource_NPoint()
				{
				ComboBoxItemCollections dataset = new ComboBoxItemCollections();
				ArrayList points = Tag.GetNPoints(Minimum);

				foreach (object val in points)
					{
					var item = new ComboBoxItem();
					item.Value = Tag.GetParseItem_Point(val);
					item.Text=string.Format("{0}", item.Value);
					item.Tag = Tag.GetParseItem_Step(val);

					dataset.Add(item);
					}
				dataset.SortA();
				return dataset;
				}
			/// <summary>
			/// Builds the ramp-time options for the current Minimum and Step. The text adds " sec",
			/// and Tag keeps the time delta.
			/// </summary>
			public ComboBoxItemCollections GetDataSource_RumpTime()
				{
				ComboBoxItemCollections dataset = new ComboBoxItemCollections();
				ArrayList times = Tag.GetRampTimes(Minimum, Step);

				foreach (object val in times)
					{
					var item = new ComboBoxItem();
					item.Value = Tag.GetParseItem_RumpTime(val);
					item.Text=string.Format("{0} sec", item.Value);
					item.Tag = Tag.GetParseItem_TimeDelta(val);
					dataset.Add(item);
					}
				dataset.SortA();
				return dataset;
				}
			#endregion
			}
		#endregion

		}
	}
