/*
 * Keeps a serializable list of GUI data items. Helpers remove items whose IDs are missing from a
 * given set, test two lists for element-wise equality, check for an item of an exact runtime type,
 * and gather the items' descriptions or string forms.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Tools;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using static ObvaRo.Enum.Tables;

namespace ObvaRo.Data
{
	[Serializable]
	public class BaseDataGUIList : MyBaseDataList<BaseDataGUI>, IComparable
	{
		public void DeleteElements(List<Guid> listIDPresent)
		{
			// IDs are collected first and deleted in a second loop, because deleting from the list
			// while it is being enumerated would break the enumeration.
			var deleteGuid=new List<Guid>();
			
			foreach(var item in this)
			{
				if(!listIDPresent.Contains(item.ID))
					deleteGuid.Add(item.ID);
			}
			
			foreach(var item in deleteGuid)
			{
				DeleteElement(item);
			}
		}
		
		public int CompareTo(object obj)
		{
			var comp=obj as BaseDataGUIList;
			
			// Any result other than equal is -1, so this works only as an equality test and cannot
			// order lists.
			if(SharedMethods.AreListsEquals<BaseDataGUI>(comp,this,true))
				return 0;
			
			return -1;
		}
		
		public bool Contains(Type type)
		{
			foreach(var item in this)
			{
				// Only an exact type match counts; an item of a subclass of type does not.
				if(item.GetType()==type)
					return true;
			}
			
			return false;
		}
		
		public string[] GetDescriptions()
		{
			var result=new List<string>();
			
			foreach(var item in this)
			{
				result.Add(item.Desc);
			}
			
			return result.ToArray();
		}
		
		public string ToStringJoin(string separator)
		{
			var list=new List<String>();
			
			foreach(var item in this)
			{
				list.Add(item.ToString());
			}
			
			// The empty leading entry makes the joined text start with the separator: with
			// separator " " and items A, B this gives " A B", which Trim turns into "A B".
			list.Insert(0,string.Empty);
			
			return string.Join(separator,list.ToArray()).Trim();
		}
	}
}
