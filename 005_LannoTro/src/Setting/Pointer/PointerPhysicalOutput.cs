/*
 * Maps one physical output of a module, chosen by a 1-based index, to a single Data sub-pointer.
 * It also reports outputs whose driver type is set but not valid.
 */
#region Using
using System;


using ObvaRo.Data.Project;

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using LannoTro.Data;

#endregion

namespace LannoTro.Setting.Pointer
{


	public class PointerPhysicalOutput : PointerPhysical
	{
		#region Enum
		public enum eSubPointer
		{
			Data,
		};
		#endregion


		#region Constructor

		public PointerPhysicalOutput( int index ) : base( index )
		{
			SubPointers.Add( new SubPointer( eSubPointer.Data.ToString()			,	0		) );
		}
		#endregion

		#region Overrides

		protected override void OnInitialize( IProject prj , Module module )
		{
            // m_index is 1-based, and an index beyond the output count returns early; for example,
            // index 3 with two outputs leaves the sub-pointer untouched.
            if (m_index > m_module.Outputs.Count)
            {
                return;
            }

			SubPointers[(int)eSubPointer.Data].Set( module.Outputs.GetData( m_index - 1 ) );//DATA
		}

		protected override void OnCheckIsValid()
		{
            if (m_index > m_module.Outputs.Count)
            {
                return;
            }

	        PhysicalOutput physicalOutput = m_module.Outputs[m_index - 1];
            DriverHigh_Base dataDriverHighBase = physicalOutput.DataDriverHigh;

            // A null driver type is not reported. Only a type that exists and fails IsValid raises
            // an error, numbered 1-based in the message.
            if (dataDriverHighBase.Type == null)
                return;                   

            if (!dataDriverHighBase.Type.IsValid())
            {
                RaiseEvent( eContextCompiler.AddMessage, string.Format("Module: \"{0}\", Outputs index = {1} variable not defined", m_module.Desc, m_module.Outputs.IndexOf(physicalOutput) + 1 ),Base.IconType.Error , m_module );
            }
		}
		#endregion
	}
}
