/*
 * Groups a module's logic expressions into three blocks by operand count, sorts each block by
 * nesting level, and turns them into the count bytes and encoded words returned by the GetN and
 * GetData methods. Each Expression holds up to three OperandoEx slots and two operators. An
 * operand points by ID at a proposition or at another expression of the same module, and its CT
 * and Index (the target's block and position) are read back through the module's lists during
 * encoding. Equality checks compare fields first and then fall back to comparing the encoded
 * bytes.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;

namespace ObvaRo.Data.Project
{
	[Serializable]
	public class Expressions:MyBaseDataList<Expression>,IComparable
	{
		public List<Expression> GetBlocks()
		{
			var list=new List<Expression>();
			
			// Blocks are joined in fixed order (one, two, then three operands), and each block
			// keeps its own level sort.
			list.AddRange(GetBlock(eExpression.One_Operand));
			list.AddRange(GetBlock(eExpression.Two_Operand));
			list.AddRange(GetBlock(eExpression.Three_Operand));
			
			return list;
		}
		
		private List<Expression> GetBlock(eExpression type)
		{
			var list=new List<Expression>();
			
			foreach(Expression exp in this)
			{
				// The block is rebuilt and sorted on every call, and Level is computed recursively
				// at each comparison, so repeated calls repeat that work.
				if(exp.GetOperandoCount()==type)
					list.Add(exp);
			}
			
			list.Sort(Expression.DelegateSort);
			
			return list;
		}
		
		public List<Byte> GetN()
		{
			// Always a one-element list holding 3, whatever the contents.
			return new List<Byte>(){3};
		}
		
		public List<Byte> GetN0()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.One_Operand);
			
			// The count is cast to Byte; in an unchecked context, a block of 256 expressions would
			// give 0.
			list.Add((Byte)v.Count);
			
			return list;
		}
		
		public List<Byte> GetN1()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.Two_Operand);
			
			list.Add((Byte)v.Count);
			
			return list;
		}
		
		public List<Byte> GetN2()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.Three_Operand);
			
			list.Add((Byte)v.Count);
			
			return list;
		}
		
		public List<Byte> GetDataN0()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.One_Operand);
			
			foreach(Expression exp in v)
				list.AddRange(exp.ToByteArray());
			
			return list;
		}
	

		public List<Byte> GetDataN1()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.Two_Operand);
			
			foreach(Expression exp in v)
				list.AddRange(exp.ToByteArray());
			
			return list;
		}
		
		
		public List<Byte> GetDataN2()
		{
			var list=new List<Byte>();
			
			var v=GetBlock(eExpression.Three_Operand);
			
			foreach(Expression exp in v)
				list.AddRange(exp.ToByteArray());
			
			return list;
		}

		public int CompareTo(object obj)
		{
			var comp=obj as Expressions;
			
			if(SharedMethods.AreListsEquals<Expression>(comp,this,true))
				return 0;
			
			return -1;
		}	
		
		/// <summary>
		/// Reports which block holds the expression with the given ID. None is returned when no
		/// block holds it.
		/// </summary>
		public ObvaRo.Enum.eCTSubBlock GetCT(Guid id)
		{
			List<Expression> list=new List<Expression>();
			
			list=GetBlock(eExpression.One_Operand);
			
			if(Contains(list,id))
				return ObvaRo.Enum.eCTSubBlock.ConditionalExpressionN0;
			
			list=GetBlock(eExpression.Two_Operand);
			
			if(Contains(list,id))
				return ObvaRo.Enum.eCTSubBlock.ConditionalExpressionN1;
			
			list=GetBlock(eExpression.Three_Operand);
			
			if(Contains(list,id))
				return ObvaRo.Enum.eCTSubBlock.ConditionalExpressionN2;
					
			return ObvaRo.Enum.eCTSubBlock.None;
		}
		
		private bool Contains(List<Expression> list,Guid id)
		{
			return IndexOf(list,id)!=-1;
		}
		
		private int IndexOf(List<Expression> list,Guid id)
		{
			foreach(Expression item in list)
			{
				if(item.ID==id)
					return list.IndexOf(item);
			}
			
			return -1;
		}
		
		/// <summary>
		/// The index is the position within that expression's own sorted block, not within the
		/// whole list, and -1 when absent. OperandoEx.Index feeds this value into the encoding.
		/// </summary>
		public int GetIndexByBlock(Guid id)
		{
			int index=-1;
			
			List<Expression> list=new List<Expression>();
			
			list=GetBlock(eExpression.One_Operand);
			
			index=IndexOf(list,id);
			
			if(index!=-1) 
				return index;
			
			list=GetBlock(eExpression.Two_Operand);
			
			index=IndexOf(list,id);
			
			if(index!=-1) 
				return index;
			
			list=GetBlock(eExpression.Three_Operand);
			
			index=IndexOf(list,id);
					
			return index;
		}
		
		public List<Condition> GetList()
		{
			List<Condition> list=new List<Condition>();
			
			foreach(Expression exp in this)
			{
				list.Add(exp);
			}
			
			return list;
		}
		
		/// <summary>
		/// Collects id followed by every expression that contains it directly or through nesting,
		/// depth first. An expression reachable along two paths appears more than once.
		/// </summary>
		public Guid[] GetArrayID(Guid id)
		{
			List<Guid> list=new List<Guid>();
			
			list.Add(id);
			
			foreach(Expression expression in this)
			{
				if(expression.ContainsSubID(id))
				{
					list.Add(expression.ID);
					list.AddRange(GetArrayID(expression.ID));
				}
			}
			
			return list.ToArray();
		}
	}
	
	[Serializable]
	public class Expression:Condition
	{
		/// <summary>
		/// Setting the parent also sets it on every operand, which reach their module through that
		/// parent.
		/// </summary>
		public override object Parent{
			get{ return base.Parent; }
			set{
				base.Parent=value;
				OperandoList.SetParent(value);
			}
		}
				
		/// <summary>
		/// Encoding form: Zero stores And/Or as a single bit, and One stores the full operator code
		/// and the expression's negation.
		/// </summary>
		enum eType
		{
			Zero=0,
			One=1
		}
					
		eTrigger m_trigger;
		bool m_negate;

		public Expression():base()
		{
			// A new expression uses one operand until NOperand is changed. Initialize fills all
			// three slots regardless.
			NOperand=1;
		}

		public override void Initialize()
		{
			// Slots are always three operands and two operators, defaulting to Or and not negated.
			// NOperand decides how many of them are used.
			OperandoList.Clear();
			
			for(int i=0;i<3;i++)
			{
				OperandoList.Add(new OperandoEx());
			}
			
			OperatorList.Clear();
			
			for(int i=0;i<2;i++)
				OperatorList.Add(eOperatorExp.Or);
			
			Negate=false;
		}
		
		public eExpression GetOperandoCount()
		{
			// NOperand values 1 to 3 map to eExpression values 0 to 2, which GetBlock compares
			// against.
			return (eExpression)(NOperand-1);
		}

		public eTrigger Trigger
		{
			get{ return m_trigger; }
			set{ m_trigger = value; }
		}

		public bool Negate
		{
			get{ return m_negate; }
			set{ m_negate = value; }
		}
		
		List<eOperatorExp> m_operatorList=new List<eOperatorExp>();
		MyBaseElementList<OperandoEx> m_operandoList=new MyBaseElementList<OperandoEx>();
		
		public List<eOperatorExp> OperatorList
		{
			get { return m_operatorList; }
			set { m_operatorList = value; }
		}
		
		public MyBaseElementList<OperandoEx> OperandoList
		{
			get{ return m_operandoList; }
			set{ m_operandoList = value; }
		}

		protected override object[] GetArray()
		{
			return new object[]
			{
				Desc,
				NOperand
			};
		}
		
		public override String ToEquation()
		{		
			var equation=String.Empty;
						
			// For two operands, the first negated, this builds "!(a) OP (b)", where OP is the
			// operator text from OperatorsExpDefine. Negate wraps the whole as "![ !(a) OP (b) ]".
			for(int i=0;i<NOperand;i++)
			{
				if(OperandoList[i].Negate)
					equation+="!";
				
				equation+=String.Format("({0}) ",OperandoList[i].ToEquation());
				
				if(i<NOperand-1)
					equation+=String.Format("{0} ",ObvaRo.Enum.Tables.OperatorsExpDefine.GetItem((int)OperatorList[i]));
			}
			
			if(Negate)
				equation=String.Format("![ {0} ]",equation.Trim());
			
			return equation.Trim();
		}	
				
		protected override int OnCompareTo(object obj)
		{
			// The base check must pass first; after that every field and both slot lists must
			// match, including slots beyond NOperand.
			if(base.OnCompareTo(obj)==-1)
				return -1;
			
			var comp=obj as Expression;
			
			if(comp.Type==Type &&
			   comp.Trigger==Trigger &&
			   comp.Negate==Negate &&
			   comp.NOperand==NOperand &&
			   SharedMethods.AreListsEquals<eOperatorExp>(comp.OperatorList,OperatorList,true) &&
			   SharedMethods.AreListsEquals<OperandoEx>(comp.OperandoList,OperandoList,true))
				return 0;
			
			return -1;
		}
		
		protected override bool OnCompare(object obj)
		{
			if(OnCompareTo(obj)==0)
				return true;
									
			// When the fields differ, two expressions still count as equal if the base check
			// passes and their encoded bytes match.
			if(!base.OnCompare(obj))
				return false;
				
			var comp=obj as Expression;

			var list01=comp.ToByteArray();
			var list02=ToByteArray();
			
			if(SharedMethods.AreListsEquals<Byte>(list01,list02,true))
				return true;
						
			return false;
		}
		
		/// <summary>
		/// Writes one 16-bit word per used operand. Each word gets the operand's negation bit, its
		/// CT in the field at bit 10 (width 3) and its Index in the field at bit 7 (width 8), and
		/// the first word also gets the form in the field at bit 15 (width 2).
		/// </summary>
		public override List<Byte> ToByteArray()
		{
			var list=new List<Byte>();
			
			var nOperando=GetOperandoCount();
			
			UInt16 UInt16=0;						
			
			var type=GetTypeE();
						
			ByteArray.SetBits(ref UInt16 ,15,2,(Byte)type);
			
			switch(nOperando)
			{
				// With one operand the form is always Zero, so the expression's own Negate is not
				// encoded.
				case eExpression.One_Operand:
					
					ByteArray.SetBit(ref UInt16 ,13,OperandoList[0].Negate);
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[0].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[0].Index);
					
					list.AddRange(ByteArray.Get(UInt16));
					
					break;
					
				case eExpression.Two_Operand:
					
					ByteArray.SetBit(ref UInt16 ,13,OperandoList[0].Negate);
					ByteArray.SetBit(ref UInt16 ,12,OperandoList[1].Negate);
					
					// In form Zero the first operator is the And bit (set for And, clear
					// otherwise) in the first word. In form One it goes to the next word's bit-15
					// field.
					if(type==eType.Zero)
						ByteArray.SetBit(ref UInt16 ,11,OperatorList[0]==eOperatorExp.And);
					
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[0].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[0].Index);
					
					list.AddRange(ByteArray.Get(UInt16));		
					
					UInt16=0;
					
					if(type==eType.One)
					{
						ByteArray.SetBits(ref UInt16 ,15,3,(Byte)OperatorList[0]);
						// In form One the last word carries the expression's negation at bit 12.
						ByteArray.SetBit(ref UInt16 ,12,Negate);
					}
					
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[1].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[1].Index);
		
					list.AddRange(ByteArray.Get(UInt16));
					
					break;
					
				case eExpression.Three_Operand:
					
					ByteArray.SetBit(ref UInt16 ,13,OperandoList[0].Negate);
					ByteArray.SetBit(ref UInt16 ,12,OperandoList[1].Negate);
					
					if(type==eType.Zero)
						ByteArray.SetBit(ref UInt16 ,11,OperatorList[0]==eOperatorExp.And);
					
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[0].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[0].Index);
					
					list.AddRange(ByteArray.Get(UInt16));		
					
					UInt16=0;
					
					if(type==eType.One)
						ByteArray.SetBits(ref UInt16 ,15,3,(Byte)OperatorList[0]);
					
					// In the second of three words, bit 12 holds the third operand's negation, not
					// the second's.
					ByteArray.SetBit(ref UInt16 ,12,OperandoList[2].Negate);
					
					if(type==eType.Zero)
						ByteArray.SetBit(ref UInt16 ,11,OperatorList[1]==eOperatorExp.And);
					
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[1].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[1].Index);
					
					list.AddRange(ByteArray.Get(UInt16));
					
					UInt16=0;
					
					if(type==eType.One)
					{
						ByteArray.SetBits(ref UInt16 ,15,3,(Byte)OperatorList[1]);
						ByteArray.SetBit(ref UInt16 ,12,Negate);
					}
					
					ByteArray.SetBits(ref UInt16 ,10,3,(Byte)OperandoList[2].CT);
					ByteArray.SetBits(ref UInt16 ,7,8,(Byte)OperandoList[2].Index);
					
					list.AddRange(ByteArray.Get(UInt16));
					
					break;
			}
						
			return list;
		}
		
		/// <summary>
		/// Form One is needed whenever the expression is negated or uses Near or XOr, because form
		/// Zero can only tell And from Or. A single operand always yields Zero.
		/// </summary>
		eType GetTypeE()
		{
			if(NOperand==1)
				return eType.Zero;
									
			if(Negate)
				return eType.One;

			for(int i=0;i<NOperand-1;i++)
			{
				var w=OperatorList[i];
				
				if(w==eOperatorExp.Near)
					return eType.One;
				if(w==eOperatorExp.XOr)
					return eType.One;
			}
			
			return eType.Zero;
		}
		
		public static int DelegateSort(Expression p1,Expression p2)
		{
			// Ascending level, so within a block shallower expressions come first.
			return p1.Level.CompareTo(p2.Level);
		}		
		
		public Int32 Level
		{
			get{
				
				return CalculateLevel(this);
			}
		}
		
		/// <summary>
		/// Returns 0 when no operand refers to an expression. Otherwise it returns 1 plus the
		/// highest level among referenced expressions: B with only propositions has level 0, A
		/// using B has 1+0=1, and C using A has 1+1=2.
		/// </summary>
		private int CalculateLevel(Expression expression)
		{
			int levelR=0;
			int newValue=0;
			int maxValue=0;
			
			bool flagLevelR=true;
			
			foreach(OperandoEx operand in expression.OperandoList)
			{
				// Empty slots are skipped, so unused operands add nothing.
				if(operand.ConditionID==Guid.Empty)
					continue;
				
				if(operand.Type==eTypeOperandoExp.Expression)
				{
					if(flagLevelR)
					{
						levelR++;
						flagLevelR=false;
					}
					
					// Recursion goes through the Level property of each nested expression.
					Expression expRec=operand.Condition as Expression;
										 						
					newValue = levelR + expRec.Level;
					
					if(newValue>maxValue)
						maxValue=newValue;
				}
			}
			
			if(maxValue>levelR)
				levelR=maxValue;
			
			return levelR;
		}
		
		private Int32 CalculateLevel(Int32 level,Expression expression)
		{
			level++;
			
			Int32 levelR=level;
			
			foreach(OperandoEx operand in expression.OperandoList)
			{
				if(operand.ConditionID==Guid.Empty)
					continue;
				
				if(operand.Type==eTypeOperandoExp.Expression)
				{
					var ex=operand.Condition as Expression;
					
					var temp=CalculateLevel(level,ex);
					
					if(temp>levelR)
						levelR=temp;
				}
			}
			
			level=levelR;
			
			return level;
		}
	}

	[Serializable]
	public class OperandoEx:BaseElementWithModule,IComparable
	{	
		/// <summary>
		/// Empty means the slot refers to nothing.
		/// </summary>
		private Guid	m_id = Guid.Empty;
		
		private Boolean	m_negate;		
		
		private eTypeOperandoExp m_type;
		
		public bool Negate {
			get { return m_negate; }
			set { m_negate = value; }
		}
		
		public ObvaRo.Enum.eTypeOperandoExp Type {
			get { return m_type; }
			set { m_type = value; }
		}
		
		/// <summary>
		/// The block that holds the referenced proposition or expression within the module's lists;
		/// None for other operand types.
		/// </summary>
		public ObvaRo.Enum.eCTSubBlock CT
		{
			get{
				
				switch(Type)
				{
					case eTypeOperandoExp.Proposition:
						return Module.Propositions.GetCT(ConditionID);
						
					case eTypeOperandoExp.Expression:
						return Module.Expressions.GetCT(ConditionID);
						
					default:
						return ObvaRo.Enum.eCTSubBlock.None;
				}
			}
		}

		public int Index
		{
			get{
				
				switch(Type)
				{
					case eTypeOperandoExp.Proposition:
						return Module.Propositions.GetIndexByBlock(ConditionID);
						
					case eTypeOperandoExp.Expression:
						return Module.Expressions.GetIndexByBlock(ConditionID);
						
					default:
						// 255 is used for operand types that reference no proposition or
						// expression.
						return 255;
				}
			}
		}
		
		public Condition Condition
		{
			get{
				
				switch(Type)
				{
					case eTypeOperandoExp.Proposition:
						return Module.Propositions.GetElementByID(ConditionID);
						
					case eTypeOperandoExp.Expression:
						return Module.Expressions.GetElementByID(ConditionID);
						
					default:
						return null;
				}
			}
		}
		
		public Guid ConditionID {
			get { 
				return m_id;
			}
			set { 
				m_id = value;
			}
		}
		
		public int CompareTo(object obj)
		{
			OperandoEx comp=obj as OperandoEx;
			
			// Identity check: same type, same target ID and same negation.
			if(comp.Type==Type &&
			   comp.ConditionID==ConditionID &&
			   comp.Negate==Negate)
				return 0;
			
			return -1;
		}
		
		protected override bool OnCompare(object obj)
		{
			if(CompareTo(obj)==0)
				return true;

			OperandoEx comp=obj as OperandoEx;
			
			// Operands pointing at different IDs still match when both targets resolve and those
			// conditions compare equal.
			if(comp.Type==Type &&
			   comp.Negate==Negate &&
			   comp.Condition!=null &&
			   Condition!=null &&
			   comp.Condition.Compare(Condition))				
				return true;
			
			return false;
		}

		public override string ToString()
		{
			bool flag;
			
			switch(Type)
			{
				case eTypeOperandoExp.Proposition:
					// The found/not-found flag is discarded, so only the description text is
					// returned.
					return Module.Propositions.GetDescriptionByID(ConditionID,out flag);
					
				case eTypeOperandoExp.Expression:
					return Module.Expressions.GetDescriptionByID(ConditionID,out flag);
					
				default:
					return string.Empty;					
			}
		}
		
		public String ToEquation()
		{
			var equation=String.Empty;
			
			// Looks the ID up in the module's combined conditions rather than by operand type, and
			// returns an empty string when it is not found.
			var cond=Module.Conditions.GetElementByID(ConditionID);
					
			if(cond!=null)
				return cond.ToEquation();
			
			return equation;
		}
	}
}
