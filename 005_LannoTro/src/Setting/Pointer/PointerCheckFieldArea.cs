/*
 * Pointer with a single two-byte Data sub-pointer, filled from ByteArray.Get(0) on initialization,
 * plus a helper that folds bytes into a 16-bit XOR.
 */
using System.Collections.Generic;

using ObvaRo.Tools;
using ObvaRo.Data;
using ObvaRo.Data.Project;


namespace LannoTro.Setting.Pointer
{
    public class PointerCheckFieldArea : PointerBase
    {
        public enum eSubPointer
        {
            Data
        }

        public PointerCheckFieldArea() : base()
        {
            SubPointers.Add(new SubPointer(eSubPointer.Data.ToString(), 2));
        }

        protected override void OnInitialize(ObvaRo.Data.IProject prj, Module module)
        {
            SubPointers[(int)eSubPointer.Data].Set(new List<byte>(ByteArray.Get(0)));
        }

        /// <summary>
        /// Pairs the bytes big-endian and XORs the words: [0x12, 0x34, 0x56, 0x78] gives 0x1234 ^
        /// 0x5678 = 0x444C. An empty list gives 0, and an odd count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static ushort GetSumXOR(List<byte> list)
        {
            ushort value = 0;

            for (int i = 0; i < list.Count; i += 2)
            {
                value = (ushort)(value ^ ((list[i] << 8) + list[i + 1]));
            }

            return value;
        }
    }
}
