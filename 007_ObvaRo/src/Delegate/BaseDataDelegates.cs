/*
 * Declares four delegate types that each take a BaseData and return an object array, a Bitmap, a
 * string or a bool.
 */
using System;

namespace ObvaRo.Delegate
{
    public delegate object[] BaseDataArrayFormat(ObvaRo.Data.Base_Class.BaseData data);
    public delegate System.Drawing.Bitmap BaseDataImageFormat(ObvaRo.Data.Base_Class.BaseData data);
    public delegate string BaseDataStringFormat(ObvaRo.Data.Base_Class.BaseData data);
    public delegate bool BaseDataUsed(ObvaRo.Data.Base_Class.BaseData data);
}
