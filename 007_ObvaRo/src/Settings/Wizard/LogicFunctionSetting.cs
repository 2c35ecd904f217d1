/*
 * Holds the wizard's logic function settings read through XmlSerializer: a list of functions, each
 * with a code, an operator string and operands. Each operand matches one or more codes and carries
 * an extra attribute of name=value pairs for min, max, multiplier and unit. That attribute is
 * parsed into a Hashtable on every access. Min and max are scaled by the multiplier for display,
 * and ToValueRaw reverses that scaling.
 */
namespace ObvaRo.Settings.Wizard
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml.Serialization;
  using ObvaRo.Tools;
  using ObvaRo.Enum;

  [Serializable]
  public class LogicFunctionSetting
  {
    public LogicFunctionSetting()
    {
      this.LogicFunctions = new List<LogicFunction>();
    }

    public int Max
    {
      get;
      set;
    }

    public List<LogicFunction> LogicFunctions
    {
      get;
      set;
    }

    /// <summary>
    /// Linear search by exact, case-sensitive code. The first match wins, and no match gives null.
    /// </summary>
    public LogicFunction GetItem(string key)
    {
      foreach (LogicFunction item in this.LogicFunctions)
      {
        if (item.Code == key) return item;
      }
      return null;
    }

    public bool Contains(string code)
    {
      foreach (var item in this.LogicFunctions)
      {
        if (item.Code == code)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Checks operand codes instead of function codes, asking each function whether any of its
    /// operands lists the code.
    /// </summary>
    public bool ContainsSubCode(string code)
    {
      foreach (var item in this.LogicFunctions)
      {
        if (item.Operands.Contains(code))
          return true;
      }
      return false;
    }
  }



  [Serializable]
  public class LogicFunction
  {
    [XmlAttribute("used")]
    public bool Used
    {
      get;
      set;
    }

    [XmlAttribute("code")]
    public string Code
    {
      get;
      set;
    }

    [XmlAttribute("operator")]
    public string Operator
    {
      get;
      set;
    }

    public OperandCollection Operands { get; set; }

    /// <summary>
    /// Splits the comma list as is, so "and,or" gives {"and","or"}, and surrounding spaces are
    /// kept.
    /// </summary>
    public string[] ToArrayOperator()
    {
      return this.Operator.Split(',');
    }

    public Operand GetOperand(string code)
    {
      return this.Operands.GetItem(code);
    }

    [Serializable]
    public class OperandCollection : List<Operand>
    {
      public bool Contains(string code)
      {
        Operand o = GetItem(code);
        return o != null;
      }

      /// <summary>
      /// Returns the first operand whose Codes contain the code, or null.
      /// </summary>
      public Operand GetItem(string code)
      {
        foreach (var item in this)
        {
          if (item.Codes.Contains(code))
            return item;
        }
        return null;
      }
    }

    [Serializable]
    public class Operand
    {
      [XmlIgnore]
      public StringArray Codes
      {
        get { return this.m_codes; }
        set { this.m_codes = value; }
      }

      /// <summary>
      /// XML form of Codes; setting it builds a new StringArray from the attribute text.
      /// </summary>
      [XmlAttribute("codes")]
      public string CodesXml
      {
        get { return this.Codes.ToString(false); }
        set
        {
          this.Codes = new StringArray(value);
        }
      }

      [XmlAttribute("extra")]
      public string Extra
      {
        get;
        set;
      }

      /// <summary>
      /// Parsed fresh from Extra on every get, so edits to the returned table are lost unless it is
      /// assigned back. Setting it rewrites Extra, and an empty table gives a null Extra.
      /// </summary>
      [XmlIgnore]
      public Hashtable ExtraTable
      {
        get
        {
          return this.ConvertToHashTable(this.Extra);
        }
        set
        {
          this.Extra = this.ConvertToExtra(value);
        }
      }

      private enum eExtra
      {
        minValue,
        maxValue,
        multiplierValue,
        unit
      }
      private StringArray m_codes = new StringArray();

      /// <summary>
      /// With a multiplier of 0.1, a raw 235 shows as 23.5, and ToValueRaw turns 23.5 back into
      /// 235.
      /// </summary>
      public decimal ToValueGUI(decimal value)
      {
        return value * this.GetMultiplierValue();
      }
      public decimal ToValueRaw(decimal value)
      {
        // Decimal.Divide throws DivideByZeroException when the multiplier parses as 0, which
        // ToDecimal also returns for text it cannot parse.
        return Decimal.Divide(value, GetMultiplierValue());
      }
      public decimal GetMinValue()
      {
        return this.ToValueGUI(this.ToDecimal(eExtra.minValue));
      }

      public decimal GetMaxValue()
      {
        return this.ToValueGUI(this.ToDecimal(eExtra.maxValue));
      }

      public string GetUnitValue()
      {
        return ToString(eExtra.unit);
      }

      /// <summary>
      /// Defaults to 1 only when the key is missing; a value that is present but unparsable gives
      /// 0.
      /// </summary>
      public decimal GetMultiplierValue()
      {
        if (ExtraTable.ContainsKey(eExtra.multiplierValue) == false) return 1;
        return ToDecimal(eExtra.multiplierValue);
      }
      /// <summary>
      /// Any multiplier below 1 gives one decimal place, so 0.01 still shows one; 1 or more gives
      /// none.
      /// </summary>
      public int GetDecimalPlaces()
      {
        if (this.GetMultiplierValue()<1)
        {
          return 1;
        }
        return 0;
      }
      /// <summary>
      /// Writes name=value pairs joined by commas, e.g. minValue=0,maxValue=100. Key order follows
      /// the Hashtable and is not fixed.
      /// </summary>
      private string ConvertToExtra(Hashtable table)
      {
        List<string> items = new List<string>();
        foreach (var item in table.Keys)
        {
          items.Add(string.Format("{0}={1}", item, table[item]));
        }
        if (items.Count == 0) return null;
        return string.Join(",", items.ToArray());
      }

      /// <summary>
      /// Example: "minValue=0,multiplierValue=0,5,unit=V" gives minValue "0", multiplierValue "0,5"
      /// and unit "V", because the bare "5" is joined back onto the previous value.
      /// </summary>
      private Hashtable ConvertToHashTable(string value)
      {
        Hashtable table = new Hashtable();
        if (string.IsNullOrEmpty(value) == false)
        {
          string[] names = Enum.GetNames(typeof(eExtra));
          var items = value.Split(',');
          object last = null;
          foreach (var item in items)
          {
            var pp = item.Split('=');
            // A non-empty piece without '=' continues the previous value after a decimal comma.
            // Other entries without exactly one '=' or with unknown names are skipped silently,
            // and a repeated name throws.
            if (pp.Length == 2 && Enum.IsDefined(typeof(eExtra), pp[0]))
            {
              var val = Enum.Parse(typeof(eExtra), pp[0]);
              table.Add(val, pp[1]);
              last = val;
            }
            else if (pp.Length == 1 && item.Length > 0 && last != null)
            {
              table[last] = table[last] + "," + item;
            }
            else
            {
              // An unrecognized entry also resets last, so a bare piece after it is dropped rather
              // than joined to an earlier value.
              last = null;
            }
          }
        }
        return table;
      }

      private decimal ToDecimal(eExtra type)
      {
        decimal value = 0;
        var table = this.ExtraTable;
        if (table.ContainsKey(type))
        {
          // Commas are turned into points and parsed with the invariant culture, so "0,5" and
          // "0.5" both give 0.5. Failed parsing leaves 0.
          var test= table[type].ToString().Replace(',', '.');
          decimal.TryParse(test, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }
        return value;
      }

      private string ToString(eExtra type)
      {
        var table = this.ExtraTable;
        if (table.ContainsKey(type))
        {
          // Trims surrounding spaces, so "unit= V" gives "V".
          return table[type].ToString().Trim();
        }
        return string.Empty;
      }
    }
  }

}
