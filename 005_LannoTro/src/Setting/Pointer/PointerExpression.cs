/*
 * Describes a module's expression block as seven sub-pointers and checks that expression operands
 * are assigned. The constructor adds the sub-pointers in enum order. OnInitialize then fills them
 * by position from the module's expression data. OnCheckIsValid reports unassigned operands
 * through RaiseEvent.
 */
#region Using

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Enum;
using LannoTro.Data;
#endregion

namespace LannoTro.Setting.Pointer
{
	public class PointerExpression : PointerBase
	{

		#region Enum
		public enum eSubPointer
		{
			N,
			N0,
			N1,
			N2,
			DataN0,
			DataN1,
			DataN2
		};
		#endregion

		#region Constructor
		public PointerExpression()
		{
			// This Add order fixes positions 0 to 6, which OnInitialize relies on; it follows
			// eSubPointer's declaration order.
			SubPointers.Add( new SubPointer( eSubPointer.N.ToString()		,	1		) );
			SubPointers.Add( new SubPointer( eSubPointer.N0.ToString()		,	1		) );
			SubPointers.Add( new SubPointer( eSubPointer.N1.ToString()		,	1		) );
			SubPointers.Add( new SubPointer( eSubPointer.N2.ToString()		,	1		) );
			SubPointers.Add( new SubPointer( eSubPointer.DataN0.ToString()	,	0	) );
			SubPointers.Add( new SubPointer( eSubPointer.DataN1.ToString()	,	0	) );
			SubPointers.Add( new SubPointer( eSubPointer.DataN2.ToString()	,	0	) );
		}
		#endregion

		#region overrides
		protected override void OnInitialize( IProject prj , Module module )
		{
				// The literal indexes follow the constructor's order: 0 is N, 3 is N2 and 6 is
				// DataN2.
				SubPointers[ 0 ].Set( module.Expressions.GetN() );
				SubPointers[ 1 ].Set( module.Expressions.GetN0() );
				SubPointers[ 2 ].Set( module.Expressions.GetN1() );
				SubPointers[ 3 ].Set( module.Expressions.GetN2() );
				SubPointers[ 4 ].Set( module.Expressions.GetDataN0() );
				SubPointers[ 5 ].Set( module.Expressions.GetDataN1() );
				SubPointers[ 6 ].Set( module.Expressions.GetDataN2() );
		}

		protected override void OnCheckIsValid()
		{
			foreach( Expression expression in m_module.Expressions )
			{
				int i = m_module.Expressions.IndexOf( expression );

				// Only the first NOperand entries of OperandoList are examined.
				for( int j = 0; j < expression.NOperand; j++ )
				{
					OperandoEx	operando	= expression.OperandoList[ j ];

					switch( operando.Type )
					{
						case eTypeOperandoExp.Proposition	: 
						case eTypeOperandoExp.Expression	: 
							break;
						// Operands of other types are not checked; continue moves on to the next
						// operand.
						default: 
							continue;
					}

					// An Index of -1 marks an operand with no target. Each such operand adds one
					// error message carrying the module and the Expression form.
					if( operando.Index == -1 )
					{
						RaiseEvent( eContextCompiler.AddMessage, string.Format("Module: \"{0}\", Expression [{1}], Operando {2} not defined", m_module.Desc, expression.Desc, j) ,Base.IconType.Error, new object[] { m_module, TypeForm.Expression } );
					}
				}
			}
		}
        
		#endregion
	}
}
