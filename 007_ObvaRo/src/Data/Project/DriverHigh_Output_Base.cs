/*
 * Describes a high-level output driver entry: set, reset and memory flags, a link to a variable
 * code by ID, and a list of patterns. ToByteArray serializes all of these into one byte frame. The
 * variable code is looked up through the module on every access, and when the lookup yields null
 * it is encoded as 0xFFFF. Derived types add header bits through ToFillInt16 and trailing bytes
 * through ToExtraByteArray before the patterns are appended.
 */
namespace ObvaRo.Data.Project
{
  using ObvaRo.Data.Base_Class;
  using ObvaRo.Enum;
  using ObvaRo.Interface;
  using ObvaRo.Tools;
  using System;
  using System.Collections.Generic;

  [Serializable]
  public class DriverHigh_Output_Base:
    DataDriverVaribleType
  {
    private bool m_s = true;
    public bool S
    {
      get
      {
        return this.m_s;
      }
      set
      {
        this.m_s = value;
      }
    }
    private bool m_r = true;
    public bool R
    {
      get
      {
        return this.m_r;
      }
      set
      {
        this.m_r = value;
      }
    }
    private bool m_Memory = true;
    public bool Memory
    {
      get
      {
        return this.m_Memory;
      }
      set
      {
        this.m_Memory = value;
      }
    }
    private Guid m_variableCodeID = Guid.Empty;
    public Guid VariableCodeID
    {
      get
      {
        return this.m_variableCodeID;
      }
      set
      {
        this.m_variableCodeID = value;
      }
    }
    /// <summary>
    /// Looks the variable up in the owning module on every read, so it follows the current
    /// VariableCodeID and the current module contents.
    /// </summary>
    public VariableCode VariableCode
    {
      get
      {
        return this.Module.Variables.GetElementByID(this.VariableCodeID);
      }
    }
    public IPattern GetPattern(ePatternType type)
    {
      return PatternManager.GetType(type, this.PatternList);
    }
    public IPattern[] GetPatterns(ePatternType type)
    {
      return PatternManager.GetTypeList<IPattern>(type, this.PatternList).ToArray();
    }
    MyBaseDataList<BaseData> m_patternList = new MyBaseDataList<BaseData>();
    public MyBaseDataList<BaseData> PatternList
    {
      get
      {
        return this.m_patternList;
      }
      set
      {
        this.m_patternList = value;
      }
    }
    /// <summary>
    /// Gives 0 only if the base Type matches and the variable ID, the pattern list and all three
    /// flags agree; any difference gives -1.
    /// </summary>
    public override int CompareTo(object obj)
    {
      if (base.CompareTo(obj) != 0) return -1;
      if ((obj as DriverHigh_Output_Base) == null) return -1;
      DriverHigh_Output_Base another = (DriverHigh_Output_Base)obj;
      if (another.VariableCodeID != this.VariableCodeID) return -1;
      if (ObvaRo.Tools.SharedMethods.AreListsEquals(another.PatternList, this.PatternList, true) == false) return -1;
      if (another.R != this.R) return -1;
      if (another.S != this.S) return -1;
      if (another.Memory != this.Memory) return -1;
      return 0;
    }
    /// <summary>
    /// Frame layout: a two-byte header, then the variable code or 0xFFFF, the extra bytes, an
    /// optional zero pad, a pattern count byte, and finally each pattern's bytes.
    /// </summary>
    public override List<byte> ToByteArray()
    {
      List<byte> list = new List<byte>();
      ushort sort = 0;
      // Header example: Type 0x05 with R and S set and Memory clear puts 00000101 in bits 15..8,
      // sets bit 7 and bit 0, and gives 0x0581, which Get writes as the bytes 05 81.
      ByteArray.SetBits(ref sort, 15, 8, this.Type);
      ByteArray.SetBit(ref sort, 7, this.R);
      ByteArray.SetBit(ref sort, 6, this.Memory);
      ByteArray.SetBit(ref sort, 0, this.S);
      this.ToFillInt16(ref sort);
      list.AddRange(ByteArray.Get(sort));
      if (this.VariableCode == null)
        list.AddRange(ByteArray.Get(0xFFFF));
      else
      {
        list.AddRange(this.VariableCode.GetCode());
      }
      list.AddRange(this.ToExtraByteArray());
      // Pads so the length is odd before the count byte, which makes the list even after it. For
      // example, 6 bytes become 7 with the pad and 8 with the count, while 5 bytes go straight to
      // 6.
      if (list.Count % 2 == 0)
        list.Add(0x00);
      // The count is cast to byte, so 256 or more patterns wrap modulo 256.
      list.Add((byte)this.PatternList.Count);
      foreach (var item in this.PatternList)
      {
        list.AddRange(item.ToByteArray());
      }
      return list;
    }
    protected virtual void ToFillInt16(ref ushort value)
    {
    }
    protected virtual List<byte> ToExtraByteArray()
    {
      return new List<byte>();
    }
    #region BaseElementWithModule Members
    /// <summary>
    /// Adds the resolved variable code to whatever the base returned, and skips it when the lookup
    /// gives null.
    /// </summary>
    public override BaseDataList GetItems(eItem type)
    {
      var res = base.GetItems(type);
      if (this.VariableCode != null)
        res.Add(this.VariableCode, true);
      return res;
    }
    #endregion
    public virtual bool IsPattern(BaseData item)
    {
      return false;
    }
    public virtual void AddPattern(BaseData data)
    {
      this.PatternList.Add(data, true);
    }
  }
}
