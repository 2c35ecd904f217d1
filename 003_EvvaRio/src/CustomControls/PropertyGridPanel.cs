/*
 * Builds a two-column editor for an object's properties: the left half holds name labels and the
 * right half holds value controls that are read and written through reflection. Rows come from
 * reflecting over SelectObject or, when ShowCustomProperties is true, from a caller-filled Items
 * list that can also contain category headings. Initialize computes the column rectangles,
 * rebuilds Items, then recreates every child control from top to bottom. Later resizes only move
 * and stretch the existing controls. Numeric edits are written straight back to the bound object
 * and then raise the application-wide save event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project_Advanced;
using Priletix;
using RendaLia;

namespace EvvaRio.CustomControls
{
	public class PropertyGridPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// List of rows; the first Add overload adds a property row bound to an object, the second
		/// adds a category heading with no bound object.
		/// </summary>
		public class CustomPropertiesCollection : List<CustomProperties>
		{
			public void Add(string label, ref object data, object value, bool readOnly, bool visible)
			{
				base.Add(new CustomProperties(label, ref data, value, readOnly, visible));
			}

			public void Add(string label)
			{
				base.Add(new CustomProperties(label));
			}
		}

		/// <summary>
		/// One grid row: Data is the object holding the property and Value holds the property's
		/// name, so GetValue and SetValue look the property up by Value.ToString() on every call.
		/// </summary>
		public class CustomProperties
		{
			#region Locals


			private string label;
			private object data;
			private object value;
			private bool readOnly;
			private bool visible;
			/// <summary>
			/// Category rows are built from a label only, so Data stays null and GetValue returns
			/// null for them.
			/// </summary>
			private bool isCategory;
			#endregion

			public string Label { get { return label; } set { label = value; } }
			public object Data { get { return data; } set { data = value; } }
			public object Value { get { return value; } set { this.value = value; } }
			public bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
			public bool Visible { get { return visible; } set { visible = value; } }
			public bool IsCategory { get { return isCategory; } set { isCategory = value; } }

			public CustomProperties(string label, ref object data, object value, bool readOnly, bool visible)
			{
				Label = label;
				Data = data;
				Value = value;
				ReadOnly = readOnly;
				Visible = visible;
				IsCategory = false;
			}

			public CustomProperties(string label)
			{
				Label = label;
				IsCategory = true;
			}

			public object GetValue()
			{
				if (Data == null)
					return null;

				return Data.GetType().GetProperty(Value.ToString()).GetValue(Data, null);
			}

			public void SetValue(object value)
			{
				if (Data == null)
					return;

				Data.GetType().GetProperty(Value.ToString()).SetValue(Data, value, null);
			}

			/// <summary>
			/// Returns unit text only when the current property value is a TimeSecond; any other
			/// value, including null, gives an empty string, which InitializeGUI uses to decide
			/// whether a unit label is added.
			/// </summary>
			public string GetUnit()
			{
				object x = GetValue();
				if (x is TimeSecond)
					return (x as TimeSecond).Unit;

				return string.Empty;
			}
		}

		#region Locals


		/// <summary>
		/// Rows shown by the panel; replaced on each Initialize unless ShowCustomProperties is
		/// true.
		/// </summary>
		CustomPropertiesCollection m_items;

		object m_selectObject = null;
		/// <summary>
		/// The created controls are kept here by role so RefreshLocation can resize them without
		/// rebuilding.
		/// </summary>
		List<Control> m_categoryControls = new List<Control>();
		List<Control> m_keyControls = new List<Control>();
		List<Control> m_valueControls = new List<Control>();
		System.Windows.Forms.Padding m_marginCellKey = new System.Windows.Forms.Padding(1);
		System.Windows.Forms.Padding m_marginCellValue = new System.Windows.Forms.Padding(1);

		Rectangle m_rectLine;

		Rectangle m_rectColumnKey;
		Rectangle m_rectColumnValue;
		Rectangle m_rectColumnCategory;


		Font FontKey { get { return this.Font; } }
		Font FontCategory { get { return this.Font; } }

		/// <summary>
		/// True while InitializeGUI rebuilds the children; RefreshLocation and OnPaintBackground
		/// return early meanwhile, so the Height change at the end of the rebuild does not re-lay
		/// out rows that are still half built.
		/// </summary>
		bool m_manual = false;
		#endregion

		#region Propertys

		/// <summary>
		/// Exposes the key-column margin; InitializeRectagles reassigns it to (0, 1, 0, 0) on each
		/// Initialize and on each resize.
		/// </summary>
		public System.Windows.Forms.Padding MarginCell
		{
			get { return m_marginCellKey; }
			set { m_marginCellKey = value; }
		}

		public object SelectObject
		{
			get { return m_selectObject; }
			// Assigning an object rebuilds the whole grid at once, child controls included.
			set
			{
				m_selectObject = value;
				Initialize();
			}
		}

		/// <summary>
		/// When true, InitializeItems leaves Items untouched, so rows the caller added, including
		/// categories, are shown instead of reflected properties.
		/// </summary>
		public bool ShowCustomProperties
		{
			get { return m_showCustomProperties; }
			set { m_showCustomProperties = value; }
		}
		#endregion

		public PropertyGridPanel()
		{

		}
		/// <summary>
		/// Created lazily so callers can add rows before any object is selected.
		/// </summary>
		public CustomPropertiesCollection Items
		{
			get
			{
				if (m_items == null)
					m_items = new CustomPropertiesCollection();
				return m_items;
			}
			set { m_items = value; }
		}

		public void Initialize()
		{
			InitializeRectagles();

			InitializeItems();
			InitializeGUI();
		}

		/// <summary>
		/// Adds one row per public property of the selected object, using the property name as both
		/// the label and the lookup key; every row is writable and visible.
		/// </summary>
		void InitializeItems()
		{
			if (m_showCustomProperties)
				return;

			if (m_selectObject == null)
				return;

			PropertyInfo[] infos = m_selectObject.GetType().GetProperties();

			m_items = new CustomPropertiesCollection();
			object propertyValue;
			foreach (var info in infos)
			{
				propertyValue = info.GetValue(m_selectObject, null);

				m_items.Add(info.Name, ref m_selectObject, info.Name, false, true);
			}
		}

		void InitializeGUI()
		{
			InitializeRectagles();

			int pY = m_rectColumnValue.Y;

			m_manual = true;
			this.SuspendLayout();
			// Disposing a child removes it from Controls, so walking from the end keeps the
			// indices still to be visited valid.
			for (int i = this.Controls.Count - 1; i >= 0; i--)
				this.Controls[i].Dispose();
			this.Controls.Clear();

			m_keyControls.Clear();
			m_valueControls.Clear();
			m_categoryControls.Clear();

			Control key, value, unit;

			foreach (var item in Items)
			{
				value = new Control();
				if (item.IsCategory)
				{
					value = CreateCategory(item.Label, pY);
					// Every heading except the first is pushed down by the 1-pixel key margin to
					// separate it from the row above.
					if (Items.IndexOf(item) != 0)
						value.Top += m_marginCellKey.Top;

					this.Controls.Add(value);
					pY = value.Bottom;

					m_categoryControls.Add(value);
				}
				else
				{
					key = CreateKey(item.Label, pY, item.GetUnit() != string.Empty);
					unit = CreateLabel(item.GetUnit(), pY, m_rectColumnKey.Height);
					var val = item.GetValue();
					// A null value gets a "<null>" label; every check below requires a non-null
					// value, so that label is kept.
					if (val == null)
						value = CreateLabel("<null>", pY, m_rectColumnKey.Height);

					long valueLong = 0;
					// This check runs first, so any value whose text parses as a whole number, for
					// example an int 42 or the string "42", gets a numeric box instead of a text
					// box.
					if (val != null && long.TryParse(val.ToString(), out valueLong))
						value = CreateNumeric(val, pY);
					else if (val is string)
						value = CreateTextBox(val, pY);
					else if (val is TimeSecond)
					{
						value = CreateNumeric(val, pY);

					}
					else if (val != null)
					{
						value = CreateTextBox(val, pY);
					}

					// Replaces the Tag that SetBase set to the raw value; ctrl_ValueChanged finds
					// the row through this Tag.
					value.Tag = item;
					this.Controls.Add(value);

					// The label takes the value control's height so both cells of a row line up.
					key.Height = value.Height;
					this.Controls.Add(key);
					if (item.GetUnit() != string.Empty)
						this.Controls.Add(unit);

					m_keyControls.Add(key);
					m_valueControls.Add(value);

					// The next row starts directly below this value control, because the value
					// margin's Bottom is 0.
					pY = value.Bottom + m_marginCellValue.Bottom;
				}
			}

			// Example: three property rows 20 pixels tall end at pY = 60, so the panel becomes 60
			// + 1 + 1 = 62 pixels tall.
			this.Height = pY + m_marginCellValue.Top + 1;
			this.ResumeLayout();

			m_manual = false;
			this.Invalidate();
		}

		/// <summary>
		/// Example for Width 300: the key column is x 0, width 150, and the value column is x 150,
		/// width 150. Value controls then sit at x 153 with width 146 after the 3 and 1 pixel side
		/// margins. Row height is the measured height of the panel's Name in its Font.
		/// </summary>
		void InitializeRectagles()
		{
			m_marginCellValue = new System.Windows.Forms.Padding(3, 1, 1, 0);
			m_marginCellKey = new System.Windows.Forms.Padding(0, m_marginCellValue.Top, 0, m_marginCellValue.Bottom);
			m_rectLine = new Rectangle(this.Width / 2 - 2, 0, 4, this.Height);
			m_rectColumnCategory = GetRectangleCategory();
			m_rectColumnKey = GetRectangle(0, this.Width / 2);
			m_rectColumnValue = GetRectangle(this.Width / 2, this.Width / 2);
		}

		/// <summary>
		/// Runs on each size change. Category and key controls change width in place. Value
		/// controls move to the new value column's left edge and keep their Y, because subtracting
		/// the margin Top here cancels the one GetLocation adds.
		/// </summary>
		void RefreshLocation()
		{
			if (m_manual)
				return;

			InitializeRectagles();
			this.SuspendLayout();

			foreach (var ctrl in m_categoryControls)
			{
				ctrl.Size = m_rectColumnCategory.Size;
			}

			foreach (var ctrl in m_keyControls)
			{
				ctrl.Size = GetSize(m_rectColumnKey, m_marginCellKey, ctrl.Size.Height);
			}

			foreach (var ctrl in m_valueControls)
			{
				ctrl.Location = GetLocation(m_rectColumnValue, m_marginCellValue, ctrl.Location.Y - m_marginCellValue.Top);
				ctrl.Size = GetSize(m_rectColumnValue, m_marginCellValue, ctrl.Size.Height);
			}
			this.ResumeLayout(false);
		}

		Point GetLocation(Rectangle rect, Padding margin, int y)
		{
			return new Point(rect.Left + margin.Left, y + margin.Top);
		}

		Size GetSize(Rectangle rect, Padding margin, int h)
		{
			return new Size(rect.Width - margin.Left - margin.Right, h);
		}

		/// <summary>
		/// Places a control in the key column (isKey) or the value column at row top pY, sets its
		/// text and Tag from value, and applies the app's Metro style and theme to controls that
		/// support them.
		/// </summary>
		void SetBase(Control ctrl, object value, int pY, int h, bool isKey = false)
		{
			Rectangle rect = m_rectColumnValue;
			Padding margin = m_marginCellValue;
			if (isKey)
			{
				ctrl.Font = FontKey;
				rect = m_rectColumnKey;
				margin = m_marginCellKey;
			}
			else
				ctrl.Font = this.Font;

			ctrl.Location = GetLocation(rect, margin, pY);
			ctrl.Size = GetSize(rect, margin, h);
			ctrl.Text = value.ToString();
			ctrl.Tag = value;
			if (ctrl is MetroFramework.Interfaces.IMetroControl)
			{
				(ctrl as MetroFramework.Interfaces.IMetroControl).Style = Global.Instance.AppConfiguration.Style;
				(ctrl as MetroFramework.Interfaces.IMetroControl).Theme = Global.Instance.AppConfiguration.Theme;
			}
		}

		/// <summary>
		/// Headings span the full width and are painted in the selected colours permanently, which
		/// sets them apart from property rows.
		/// </summary>
		private Control CreateCategory(object value, int pY)
		{
			Label ctrl = new Label();
			ctrl.Location = new Point(0, pY);
			ctrl.Size = m_rectColumnCategory.Size;
			ctrl.Text = value.ToString();
			ctrl.Font = FontCategory;
			SelectedRow(ctrl, true);
			ctrl.Tag = value;

			ctrl.AutoSize = false;
			ctrl.AutoEllipsis = true;
			ctrl.TextAlign = ContentAlignment.TopLeft;
			ctrl.BorderStyle = BorderStyle.None;
			return ctrl;
		}

		private Control CreateKey(object value, int pY, bool withUnit)
		{
			Label ctrl = new Label();

			SetBase(ctrl, value, pY, m_rectColumnKey.Height, true);

			ctrl.AutoSize = false;
			ctrl.AutoEllipsis = true;
			ctrl.TextAlign = ContentAlignment.TopLeft;
			ctrl.BorderStyle = BorderStyle.None;
			ctrl.Click += new EventHandler(Key_Click);
			return ctrl;
		}

		private Control CreateLabel(object value, int pY, int h, int offsetX = 0)
		{
			Label ctrl = new Label();
			SetBase(ctrl, value, pY, h, false);
			ctrl.AutoSize = false;
			ctrl.AutoEllipsis = true;
			ctrl.TextAlign = ContentAlignment.MiddleLeft;
			ctrl.BorderStyle = BorderStyle.None;
			return ctrl;
		}

		private Control CreateTextBox(object value, int pY)
		{
			TextBox ctrl = new TextBox();
			SetBase(ctrl, value, pY, m_rectColumnKey.Height);
			ctrl.BorderStyle = BorderStyle.None;

			return ctrl;
		}

		private Control CreateNumeric(object value, int pY)
		{
			NumericBoxValue ctrl = new NumericBoxValue();
			SetBase(ctrl, value, pY, m_rectColumnKey.Height);

			ctrl.TextAlign = HorizontalAlignment.Left;
			ctrl.ValueObject = value;
			ctrl.BorderStyle = BorderStyle.None;

			ctrl.ValueChanged += new EventHandler(ctrl_ValueChanged);
			return ctrl;
		}

		/// <summary>
		/// Writes the edited value back through the row stored in Tag and raises the save event on
		/// every change.
		/// </summary>
		private void ctrl_ValueChanged(object sender, EventArgs e)
		{
			Control ctrl = sender as Control;

			CustomProperties nc = ctrl.Tag as CustomProperties;
			nc.SetValue((ctrl as NumericBoxValue).ValueObject); ;

			Global.Instance.RaiseEventSave();
		}

		#region Events

		/// <summary>
		/// Highlights only the clicked name label and resets every other name label to the panel's
		/// colours.
		/// </summary>
		void Key_Click(object sender, EventArgs e)
		{
			foreach (var key in m_keyControls)
			{
				if (key == sender)
					SelectedRow(key, true);
				else
					SelectedRow(key, false);
			}
		}

		void SelectedRow(Control item, bool selected)
		{
			if (selected)
			{
				item.ForeColor = Color.White;
				item.BackColor = Global.Instance.AppConfiguration.StyleColor;
			}
			else
			{
				item.ForeColor =this.ForeColor;
				item.BackColor = this.BackColor;
			}
		}
		#endregion

		#region Rectangles

		/// <summary>
		/// The height comes from measuring the panel's Name, so it follows the font height rather
		/// than any row's text.
		/// </summary>
		Rectangle GetRectangleCategory()
		{
			Graphics grp = this.CreateGraphics();
			SizeF size = grp.MeasureString(this.Name, FontCategory);
			Rectangle rect = new Rectangle(0, 0, this.Width, (int)size.Height);
			return rect;

		}

		Rectangle GetRectangle(int x, int width)
		{
			Graphics grp = this.CreateGraphics();
			SizeF size = grp.MeasureString(this.Name, this.Font);
			Rectangle rect = new Rectangle(x, 0, width, (int)size.Height);
			return rect;
		}
		#endregion

		int GetWidthCell()
		{
			return this.Width / 2 - m_marginCellKey.Left - m_marginCellKey.Right;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			RefreshLocation();


		}

		private bool m_showCustomProperties;

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (m_manual)
				return;
			using (Pen pen = new Pen(System.Drawing.Color.FromArgb(244, 247, 252), 1F))
			{
				e.Graphics.DrawLine(pen, m_rectColumnValue.X, 0, m_rectColumnValue.X, this.Height);

				foreach (var ctrl in this.Controls)
				{
					if (this.Controls.IndexOf(ctrl as Control) <= 1)
						continue;
					e.Graphics.DrawLine(pen, 0, (ctrl as Control).Top - m_marginCellKey.Top,
						this.Width, (ctrl as Control).Top - m_marginCellKey.Top);
				}
			}
		}
	}
}
