/*
 * Holds identification entries and finds the first one whose Code compares equal (CompareTo
 * returns 0) to a given code board, either as a yes/no test or as the entry itself, with null when
 * none matches.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Project;

namespace ObvaRo.Data
{
	[Serializable]
	public class IdentList  : List<IdentTable> 
	{

		public bool Contains(CodeBoard codeBoard)
		{
			foreach(IdentTable item in this)
			{
				if(item.Code.CompareTo(codeBoard)==0)
					return true;
			}
			
			return false;
		}
				
		public IdentTable GetElementByCodeBoard(CodeBoard code)
		{
			foreach(IdentTable element in this)
			{
				if(element.Code.CompareTo(code)==0)
					return element;
			}
			
			return null;
		}
	}
}
