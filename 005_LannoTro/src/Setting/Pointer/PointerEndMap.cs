/*
 * Adds nothing to PointerBase; SettingMapPointer places it in the EndMap slot.
 */
using DataSourceChange.Data;
using LannoTro.Base;
using LannoTro.Data;

namespace LannoTro.Setting.Pointer
{
    public class PointerEndMap : PointerBase
    {
        public PointerEndMap()
        {          
        }      
    }
}
