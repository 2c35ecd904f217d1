/*
 * Keeps each element's parent in step with the list's parent: SetParent updates existing items,
 * and Add sets it on each new item. Add hides List.Add, so calls made through a List<T> reference
 * skip this step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using ObvaRo.Data.Project;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using ObvaRo.Enum;

namespace ObvaRo.Data.Base_Class
{
	[Serializable]
	public class MyBaseElementList<T> : List<T> where T : BaseElementWithModule
	{
		[NonSerialized]
		private Object m_parent;
		
		public void SetParent(Object parent)
		{
			m_parent = parent;
			foreach (T item in this)
			{
				item.SetParent(parent);
			}
		}

		public new void Add(T item)
		{
			item.SetParent(m_parent);
			base.Add(item);
		}
	}
}
