/*
 * Sets up the sub-pointer layout for protocol-mapping variables: a count N, eight entries N0–N7
 * and eight data blocks DataN0–DataN7. They are added in enum order, so each eSubPointer value is
 * also its index in SubPointers. OnInitialize loads each entry from the module's variables.
 */
using ObvaRo.Tools;

namespace LannoTro.Setting.Pointer
{
    public class PointerProtocolMappingVariable : PointerBase
    {
        #region SubPointerTable
        public enum eSubPointer : int
        {
            N,

            N0,
            N1,
            N2,
            N3,
            N4,
            N5,
            N6,
            N7,

            DataN0,
            DataN1,
            DataN2,
            DataN3,
            DataN4,
            DataN5,
            DataN6,
            DataN7
        }

        #endregion SubPointerTable


        public PointerProtocolMappingVariable()
        {
            this.SubPointers.Add(new SubPointer(eSubPointer.N.ToString(), 1));

            int index = (int)eSubPointer.N0;
            // N0 is 1, so size is 8, which matches N0–N7 and DataN0–DataN7.
            int size = 8 - index + 1;
            for (int i = 0; i < size; i++)
            {
                this.SubPointers.Add(new SubPointer(((eSubPointer)index++).ToString(), 1));
            }

            index = (int)eSubPointer.DataN0;
            for (int i = 0; i < size; i++)
            {
                // Data blocks are created with 0 instead of 1 as the second argument.
                this.SubPointers.Add(new SubPointer(((eSubPointer)index++).ToString(), 0));
            }
        }
        protected override void OnInitialize(ObvaRo.Data.IProject prj, ObvaRo.Data.Project.Module module)
        {
            // Depends on the layout built by the constructor, since the indexes are taken straight
            // from the enum.
            this.SubPointers[(int)eSubPointer.N].Set(module.Variables.GetN());

            int index = (int)eSubPointer.N0;
            int size = 8 - index + 1;
            for (int i = 0; i < size; i++)
            {
                this.SubPointers[index++].Set(module.Variables.GetN(i));
            }

            index = (int)eSubPointer.DataN0;
            for (int i = 0; i < size; i++)
            {
                this.SubPointers[index++].Set(module.Variables.GetDataN(i));
            }
        }
        protected override void OnCheckIsValid()
        {
        }
    }

}
