/*
 * Pointer for the model configuration area: ten sub-pointers in a fixed order, filled from
 * compiler constants, the project and the module. The first six have fixed sizes of 2, 4, 16, 2, 4
 * and 8 bytes, 36 bytes in all. The last four take whatever length their source returns.
 */
using ObvaRo.Tools;
using ObvaRo.Data;
using ObvaRo.Data.Project;

using LannoTro.Base;

namespace LannoTro.Setting.Pointer
{
    public class PointerModelConfigurationArea : PointerBase
    {
        public enum eSubPointer
        {
            MapVersion,
            ToolVersion,
            ProjectCode,
            EmbeddedFunction,
            SystemParameters,
            BoardCompatibility,
            MapResourcesUsed,
            ProjectInfo,
            AliasIDBoard,
            BoardLocation,
        }

        /// <summary>
        /// Sub-pointers are read back by casting eSubPointer to int, so the Add order here must
        /// match the enum order; adding one out of step would make OnInitialize fill the wrong
        /// slot.
        /// </summary>
        public PointerModelConfigurationArea() : base()
        {
            SubPointers.Add(new SubPointer(eSubPointer.MapVersion.ToString(), 2));
            SubPointers.Add(new SubPointer(eSubPointer.ToolVersion.ToString(), 4));
            SubPointers.Add(new SubPointer(eSubPointer.ProjectCode.ToString(), 16));
            SubPointers.Add(new SubPointer(eSubPointer.EmbeddedFunction.ToString(), 2));
            SubPointers.Add(new SubPointer(eSubPointer.SystemParameters.ToString(), 4));
            SubPointers.Add(new SubPointer(eSubPointer.BoardCompatibility.ToString(), 8));
            SubPointers.Add(new SubPointer(eSubPointer.MapResourcesUsed.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.ProjectInfo.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.AliasIDBoard.ToString(), 0));
            SubPointers.Add(new SubPointer(eSubPointer.BoardLocation.ToString(), 0));
        }

        /// <summary>
        /// For fixed-size slots Set writes at most NByte bytes, so a 20-byte project code keeps
        /// only its first 16 bytes, and a shorter one leaves the trailing bytes as they were.
        /// </summary>
        protected override void OnInitialize(ObvaRo.Data.IProject prj, Module module)
        {
            SubPointers[(int)eSubPointer.MapVersion].Set(Compiler.MapVersion);
            SubPointers[(int)eSubPointer.ToolVersion].Set(Compiler.ToolVersion);
            SubPointers[(int)eSubPointer.ProjectCode].Set(prj.GetCode());
            SubPointers[(int)eSubPointer.EmbeddedFunction].Set(module.GetEmbenddedFunction());
            SubPointers[(int)eSubPointer.SystemParameters].Set(prj.GetSystemParameters());
            SubPointers[(int)eSubPointer.BoardCompatibility].Set(module.GetBoardCompatibility());
            SubPointers[(int)eSubPointer.MapResourcesUsed].Set(module.GetMapResourcesUsed());
            SubPointers[(int)eSubPointer.ProjectInfo].Set(prj.GetInfo());
            SubPointers[(int)eSubPointer.AliasIDBoard].Set(module.GetAliasIDBoard());
            SubPointers[(int)eSubPointer.BoardLocation].Set(module.GetBoardLocation());
        }
    }
}
