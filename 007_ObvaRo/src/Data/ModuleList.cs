/*
 * Holds a project's modules. It looks them up by code board, fills them in from identification
 * entries found on the bus, resolves variable codes and logic functions across all modules, and
 * builds display names that no other module already uses.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;

namespace ObvaRo.Data
{
	[Serializable]
	public class ModuleList:MyBaseDataList<Module>
	{
		public bool Contains(CodeBoard codeBoard)
		{
			foreach(Module module in this)
			{
				if(module.Ident.Code.CompareTo(codeBoard)==0)
					return true;
			}
			
			return false;
		}
		
		public Module GetElementByCodeBoard(CodeBoard codeBoard)
		{
			foreach(Module module in this)
			{
				if(module.Ident.Code.CompareTo(codeBoard)==0)
					return module;
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns true immediately for an empty list without copying anything.
		/// </summary>
		public bool Merge(IdentList itemsOnBus)
		{
			if(Count==0)
				return true;
			
			// A copy is used so that each bus entry can be used up once. Modules with no matching
			// entry are left unchanged.
			var list=new List<IdentTable>(itemsOnBus);
			
			foreach(var item in this)
			{
				for(int i=0 ; i<list.Count ; i++)
				{
					var item2=list[i];
					
					if(item.Ident.EqualsCode(item2))
					{
						item.Copy_Ident(item2);
						// Removing the matched entry means two modules with the same code cannot
						// both take it. The loop breaks right after, so the changed list is not
						// indexed further.
						list.Remove(item2);
						break;
					}
				}
			}
			
			// True only when every bus entry matched some module.
			return list.Count==0;
		}
		
		public VariableCode GetVariableCode(UInt32 variable)
		{
			foreach(Module module in this)
			{
				foreach(VariableCode code in module.Variables)
				{
					if(code.Protocol==variable)
						return code;
				}
			}
			
			return null;
		}
		
		public string GetName(string name,Module moduleRif,string code=null,bool addP=false)
		{			
			int i=1;
			
			// With addP the code comes first: name "3" and code "Relay" give "Relay P3". Without
			// addP the name is used as given.
			var n=addP ? string.Format("{1} P{0}",name,code): name;
			n=n.Trim();
			
			var descriptions=new List<String>();
			
			foreach(Module module in this)
			{
				// The module being renamed is excluded, so it may keep its own current name.
				if(module!=moduleRif)
					descriptions.Add(module.Desc);
			}
			
			if(!descriptions.Contains(n))
				return n;
			
			string newValue;
			
			// Numbered suffixes are tried from 1 upward: if "Relay P3" and "Relay P3 (1)" are
			// taken, the result is "Relay P3 (2)".
			do{
				newValue=string.Format("{0} ({1})",n,i++);
			}while(descriptions.Contains(newValue));
			
			return newValue;
		}
		
		public LogicFunction GetLogicFunction(LogicFunction.Operando value)
		{
			foreach(var module in this)
			{
				foreach(var logicFunction in module.LogicFunctions)
				{
					// Logic functions whose operand is empty are skipped even if their ID would
					// match.
					if(logicFunction.IsEmptyOperando())
						continue;
					
					if(logicFunction.ID==value.IdChannelR)
						return logicFunction;
				}
			}
			
			return null;
		}
	}
}
