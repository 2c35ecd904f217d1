using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project_Advanced;
using ObvaRo.Enum;
using MetroFramework.Components;
using System;
using ComponentModel = System.ComponentModel;
using System.Windows.Forms;

namespace EvvaRio.CustomControls
{
    /// <summary>
    /// Controllo per l'inserimento di numeri.
    /// </summary>
    public class NumericBoxValue : NumericUpDown
    {
        /// <summary>
        /// Controllo di riferimento minimo
        /// </summary>
        private NumericBoxValue m_ValueMinRif = null;

        /// <summary>
        /// Controllo di riferimento massimo
        /// </summary>
        private NumericBoxValue m_ValueMaxRif = null;

        private MetroToolTip toolTip;
        private bool m_manual;

        /// <summary>
        /// sorgente dati
        /// </summary>
        private object m_dataSourceType = null;

        /// <summary>
        /// Descrizione minimo
        /// </summary>
        private decimal m_minimum = 0;

        /// <summary>
        /// Descrizione maximo
        /// </summary>
        private decimal m_maximum = 0;

        /// <summary>
        /// Forza l'applicazione del range, anche se non funzione il binding data source.
        /// </summary>
        private bool m_forceRange;

        /// <summary>
        /// Controllo di riferimento minimo
        /// </summary>
        public NumericBoxValue ValueMinRif
        {
            get { return m_ValueMinRif; }
            set { m_ValueMinRif = value; }
        }

        /// <summary>
        /// Controllo di riferimento massimo
        /// </summary>
        public NumericBoxValue ValueMaxRif
        {
            get { return m_ValueMaxRif; }
            set { m_ValueMaxRif = value; }
        }

        private void InitializeComponent()
        {
            if (this.toolTip != null)
                return;

            this.toolTip = new MetroToolTip();
            // 
            // toolTip
            // 
            this.toolTip.Name = "toolTip";
            this.toolTip.Style = (MetroFramework.MetroColorStyle)15;
            this.toolTip.StyleManager = null;
            this.toolTip.Theme = MetroFramework.MetroThemeStyle.Light;
        }

        /// <summary>
        /// Valore di riferimento.
        /// </summary>
        private object m_value = 0;

        /// <summary>
        /// unità di misura
        /// </summary>
        private string m_unit = string.Empty;

        /// <summary>
        /// Costruttore
        /// </summary>
        public NumericBoxValue() : base()
        {
            // The base range stays 0..0 until a value or data source sets it.
            base.Minimum = 0;
            base.Maximum = 0;

            // The tooltip is created only once, and UpdateRange needs it.
            InitializeComponent();
            UpdateRange();
        }

        /// <summary>
        /// Forza l'applicazione del range, anche se non è settato data source.
        /// </summary>
        public bool ForceRange
        {
            get { return m_forceRange; }
            set { this.m_forceRange = value; }
        }

        /// <summary>
        /// Force range per il minumim.
        /// </summary>
        public bool ForceRangeMin { get { return this.ForceRange || this.Minimum != 0; } }

        /// <summary>
        /// Force range per il maximum.
        /// </summary>
        public bool ForceRangeMax { get { return this.ForceRange || this.Maximum != 0; } }

        /// <summary>
        /// Valore minimum.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public decimal Minimum
        {
            // This hides the base Minimum. It takes effect only when ForceRange is set or the
            // value is nonzero. Example: Minimum 10 on a ushort value gives 10..65535.
            get { return m_minimum; }
            set { m_minimum = value; UpdateRange(); }
        }

        /// <summary>
        /// Valore maximum.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public decimal Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; UpdateRange(); }
        }

        /// <summary>
        /// Imposta la sorgente dati.
        /// </summary>
        [ComponentModel.Browsable(false)]
        [ComponentModel.DesignerSerializationVisibility(ComponentModel.DesignerSerializationVisibility.Hidden)]
        public object DataSourceType
        {
            get { return m_dataSourceType; }

            set
            {
                // A null data source disables the control.
                this.Enabled = value != null;
                m_dataSourceType = value;
                RefreshDataSourceType();
            }
        }

        /// <summary>
        /// Valore associato.
        /// </summary>
        public object ValueObject
        {
            get { return m_value; }

            set
            {
                // Null is ignored. The value is clamped, then the range is rebuilt for its type,
                // then the value is shown.
                if (value != null)
                {
                    SetValue(value);
                    UpdateRange();
                    UpdateValue();
                }
            }
        }

        /// <summary>
        /// Ottiene il valore
        /// </summary>
        /// <returns></returns>
        private decimal GetValue()
        {
            decimal value = Convert.ToDecimal(this.m_value);

            return value;
        }

        /// <summary>
        /// Restituisce il valore nel tipo primitivo del riferimento, se non perde precisione.
        /// </summary>
        private static object ToValueType(decimal value, object reference)
        {
            if (reference != null && reference.GetType().IsPrimitive)
            {
                object typed = Convert.ChangeType(value, reference.GetType());

                if (Convert.ToDecimal(typed) == value)
                    return typed;
            }

            return value;
        }

        /// <summary>
        /// Imposta il valore.
        /// </summary>
        /// <param name="value"></param>
        private void SetValue(object value)
        {
            // A clamped value keeps the primitive type of value when it fits, which the type
            // checks in UpdateRange depend on.
            decimal newValue = Convert.ToDecimal(value);

            m_value = value;

            if (IsFlag())
            {
                // A flag is kept within 0..1.
                if (newValue > 1)
                    this.m_value = 1;

                if (newValue < 0)
                {
                    this.m_value = 0;
                }
            }
            else
            {
                if (newValue < Convert.ToDecimal(GetMinimum(value)))
                    this.m_value = ToValueType(Convert.ToDecimal(GetMinimum(value)), value);

                if (newValue > Convert.ToDecimal(GetMaximum(value)))
                    this.m_value = ToValueType(Convert.ToDecimal(GetMaximum(value)), value);
            }
        }

        /// <summary>
        /// Restituisce true se è un flag
        /// </summary>
        /// <returns></returns>
        private bool IsFlag()
        {
            // Only a VariableCode of type Flag counts as a flag.
            if (this.DataSourceType is ObvaRo.Data.VariableCode)
            {
                ObvaRo.Data.VariableCode var = DataSourceType as ObvaRo.Data.VariableCode;

                if (var.Type == ObvaRo.Enum.eTypeVar.Flag)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Refresh datasource type.
        /// </summary>
        private void RefreshDataSourceType()
        {
            if (this.DataSourceType == null)
                return;

            UpdateRange();
        }

        /// <summary>
        /// Imposta il valore al binding.
        /// </summary>
        private void UpdateValue()
        {
            // m_manual stops OnValueChanged from raising ValueChanged for this change.
            m_manual = true;
            this.Value = GetValue();
            this.m_manual = false;
        }

        /// <summary>
        /// Imposta il range nel binding.
        /// </summary>
        private void UpdateRange()
        {
            // Controlla il thread chiamante
            if (!InvokeRequired)
            {
                m_manual = true;
                this.m_unit = string.Empty;

                // BaseData
                if (this.DataSourceType == null)
                {
                    // The range follows the boxed type of m_value. A type not listed takes the
                    // int range, as in GetMinimum and GetMaximum.
                    if (this.m_value is byte)
                    {
                        base.Minimum = ForceRangeMin ? Minimum : 0;
                        base.Maximum = ForceRangeMax ? Maximum : 255;
                    }
                    if (this.m_value is ushort)
                    {
                        base.Minimum = ForceRangeMin ? Minimum : 0;
                        base.Maximum = ForceRangeMax ? Maximum : 65535;
                    }
                    if (this.m_value is short)
                    {
                        base.Minimum = ForceRangeMin ? Minimum : -32768;
                        base.Maximum = ForceRangeMax ? Maximum : 32767;
                    }
                    if (this.m_value is int)
                    {
                        base.Minimum = ForceRangeMin ? Minimum : int.MinValue;
                        base.Maximum = ForceRangeMax ? Maximum : int.MaxValue;
                    }
                    if (this.m_value is decimal)
                    {
                        base.Minimum = ForceRangeMin ? Minimum : decimal.MinValue;
                        base.Maximum = ForceRangeMax ? Maximum : decimal.MaxValue;
                    }
                    if (this.m_value is TimeSecond)
                    {
                        // TimeSecond gives its own range, decimal places and unit.
                        base.Minimum = ForceRangeMin ? Minimum : (this.m_value as TimeSecond).MinValue;
                        base.Maximum = ForceRangeMax ? Maximum : (this.m_value as TimeSecond).MaxValue;
                        this.DecimalPlaces = (this.m_value as TimeSecond).GetDecimalPlaces();
                        this.m_unit = (this.m_value as TimeSecond).Unit;
                    }
                    if (!(this.m_value is byte || this.m_value is ushort || this.m_value is short || this.m_value is int || this.m_value is decimal || this.m_value is TimeSecond))
                    {
                        base.Minimum = ForceRangeMin ? Minimum : int.MinValue;
                        base.Maximum = ForceRangeMax ? Maximum : int.MaxValue;
                    }
                }
                else
                {
                    // VariableCode
                    if (this.DataSourceType is ObvaRo.Data.VariableCode)
                    {
                        ObvaRo.Data.VariableCode var = DataSourceType as ObvaRo.Data.VariableCode;

                        base.Minimum = (decimal)var.GetMin();
                        base.Maximum = (decimal)var.GetMax();
                    }
                }

                // range
                toolTip.RemoveAll();
                // Example: "(0<>255)" for a byte. The unit is added after a space and trimmed away
                // when empty.
                toolTip.SetToolTip(this, string.Format("({0}<>{1}) {2}", base.Minimum, base.Maximum, this.m_unit).Trim());

                m_manual = false;
            }
            else
                // Se non lo è chiama in maniera ricorsiva.
                Invoke(new System.Windows.Forms.MethodInvoker(() => { UpdateRange(); }));
        }

        /// <summary>
        /// Ottiene il valore massimo.
        /// </summary>
        /// <returns></returns>
        private object GetMaximum(object value)
        {
            if (this.DataSourceType == null)
            {
                if (value is byte)
                {
                    return ForceRangeMax ? Maximum : 255;
                }
                if (value is ushort)
                {
                    return ForceRangeMax ? Maximum : 65535;
                }
                if (value is short)
                {
                    return ForceRangeMax ? Maximum : 32767;
                }
                if (value is int)
                {
                    return ForceRangeMax ? Maximum : int.MaxValue;
                }
                if (value is decimal)
                {
                    return ForceRangeMax ? Maximum : decimal.MaxValue;
                }
                if (value is TimeSecond)
                {
                    return ForceRangeMax ? Maximum : (this.m_value as TimeSecond).MaxValue;
                }

                // An unrecognised type falls back to the int range.
                return ForceRangeMax ? Maximum : int.MaxValue;
            }
            else
            {
                // A non-null data source is treated as a VariableCode.
                VariableCode var = DataSourceType as VariableCode;

                return var.GetMax();
            }
        }

        /// <summary>
        /// Ottiene il valore minimo.
        /// </summary>
        /// <returns></returns>
        private object GetMinimum(object value)
        {
            if (this.DataSourceType == null)
            {
                if (value is byte)
                {
                    return ForceRangeMin ? Minimum : 0;
                }
                if (value is ushort)
                {
                    return ForceRangeMin ? Minimum : 0;
                }
                if (value is short)
                {
                    return ForceRangeMin ? Minimum : -32768;
                }
                if (value is int)
                {
                    return ForceRangeMin ? Minimum : int.MinValue;
                }
                if (value is decimal)
                {
                    return ForceRangeMin ? Minimum : decimal.MinValue;
                }
                if (value is TimeSecond)
                {
                    return ForceRangeMin ? Minimum : (this.m_value as TimeSecond).MinValue;
                }

                return ForceRangeMin ? Minimum : int.MinValue;
            }
            else
            {
                VariableCode var = DataSourceType as VariableCode;

                return var.GetMin();
            }
        }

        /// <summary>
        /// Imposta il valore.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValueChanged(System.EventArgs e)
        {
            // refresh rif
            RefreshRange();

            // After any change m_value holds the control's Value, kept in the stored primitive
            // type when it fits, so the typed getters convert from it.
            m_value = ToValueType(this.Value, m_value);

            // Only changes not made by the code reach ValueChanged subscribers.
            if (m_manual)
                return;

            base.OnValueChanged(e);
        }

        private void RefreshRange(decimal value)
        {
            // One step at the current precision: 2 decimal places give 0.01. A linked lower box
            // can reach at most Value - 0.01, and a linked upper box starts at Value + 0.01.
            decimal roundValue = Math.Round((decimal)1 / (decimal)Math.Pow(10, DecimalPlaces), DecimalPlaces);

            if (this.ValueMinRif != null)
                this.ValueMinRif.Maximum = this.Value - roundValue;

            if (this.ValueMaxRif != null)
                this.ValueMaxRif.Minimum = this.Value + roundValue;
        }

        /// <summary>
        /// Sostituisce i punti con le virgole.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A typed dot is turned into a comma, the decimal separator this control expects.
            if (e.KeyChar == '.')
                e.KeyChar = ',';

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Valida
        /// </summary>
        protected override void ValidateEditText()
        {
            if (UserEdit)
                base.ValidateEditText();
        }

        /// <summary>
        /// Aggiorna il tesdo editabile
        /// </summary>
        protected override void UpdateEditText()
        {
            // With decimals, trailing zeros are dropped: 2 places give the format "0.##", so 1.50
            // shows as "1.5".
            if (this.DecimalPlaces == 0)
            {
                base.UpdateEditText();
                return;
            }

            this.Text = GetTextValueTrim(this.Value);
        }

        private string GetTextValueTrim(decimal value)
        {
            string format = "0.";
            format = format.PadRight(format.Length + this.DecimalPlaces, '#');

            return value.ToString(format);
        }

        /// <summary>
        /// Ottiene il valore byte.
        /// </summary>
        public byte ValueByte
        {
            // The typed getters throw OverflowException when the value is outside the target type.
            get { return Convert.ToByte(this.m_value); }
        }

        /// <summary>
        /// Ottiene il valore Int16.
        /// </summary>
        public short ValueInt16
        {
            get { return Convert.ToInt16(this.m_value); }
        }

        /// <summary>
        /// Ottiene il valore UInt16.
        /// </summary>
        public ushort ValueUInt16
        {
            get { return Convert.ToUInt16(this.m_value); }
        }

        /// <summary>
        /// Ottiene il valore Int32.
        /// </summary>
        public int ValueInt32
        {
            get { return Convert.ToInt32(this.m_value); }
        }

        /// <summary>
        /// Imposta un valore
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(decimal value)
        {
            this.Value = value;
            // The linked boxes are updated after the new value is set.
            RefreshRange(value);
        }

        /// <summary>
        /// Aggiorna il range dei valori.
        /// </summary>
        public void RefreshRange()
        {
            RefreshRange(this.Value);
        }

        private void NumericBoxValue_Enter(object sender, EventArgs e)
        {
            // The range and tooltip are rebuilt when the control gets focus.
            UpdateRange();
        }
    }
}
