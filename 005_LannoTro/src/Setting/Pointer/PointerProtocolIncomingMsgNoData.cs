/*
 * Maps a module's incoming no-data variables to three sub-pointers and reports any entry that has
 * no variable code.
 */
#region Using
using System;

using LannoTro.Tools;
using LannoTro.Data;
using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
#endregion

namespace LannoTro.Setting.Pointer
{
	public class PointerProtocolIncomingMsgNoData : PointerBase
	{

		#region Enum
		public enum eSubPointer
		{
			N,
			N0,
			DataN0
		};
		#endregion

		#region Constructor
		public PointerProtocolIncomingMsgNoData()
		{
			// The Add order must follow eSubPointer, because OnInitialize indexes SubPointers by
			// casting the enum values.
			SubPointers.Add( new SubPointer( eSubPointer.N.ToString()	,	1	) );
			SubPointers.Add( new SubPointer( eSubPointer.N0.ToString()	,	1	) );
			SubPointers.Add( new SubPointer( eSubPointer.DataN0.ToString(),	0 ) ); 

			
		}
		#endregion

		#region Overrides

		protected override void OnInitialize( IProject prj , Module module )
		{
			
			SubPointers[ (int)eSubPointer.N ].Set( module.VariablesIncomingNoData.GetN() );
			SubPointers[ (int)eSubPointer.N0 ].Set( module.VariablesIncomingNoData.GetN0() );
			SubPointers[(int)eSubPointer.DataN0].Set(module.VariablesIncomingNoData.GetDataN0());
		}

		protected override void OnCheckIsValid()
		{
            // Each variable with a null VariableCode adds its own error. The index in the message
            // comes straight from IndexOf, so it is 0-based, unlike the 1-based number in the
            // outputs check.
            foreach (VariableCodeIncomingNoData variable in m_module.VariablesIncomingNoData)
            {
                        if (variable.VariableCode == null)
                        {
                            RaiseEvent( eContextCompiler.AddMessage, string.Format("Module: \"{0}\", VaririableIncomingNoData index = {1} not defined", m_module.Desc, m_module.VariablesIncomingNoData.IndexOf(variable)),Base.IconType.Error ,new object[] { m_module, TypeForm.Incoming_NoData } );
                        }
                       
            }
		}

		#endregion
    } 
}
