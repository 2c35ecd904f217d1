/*
 * Physical groups a digital and an analog ClassTypeList under a "max" XML attribute, and Input
 * adds an event-counter list. Each Input override calls the Physical version first and only then
 * looks at EventCounter, so lookups and scans run Digital, then Analog, then EventCounter. Both
 * CompareTo methods return only 0 or -1, so they work as equality tests, not as a sort order.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project.Wizard;
using ObvaRo.Interface;
using ObvaRo.Enum;

namespace ObvaRo.Data.Configuration
{
	[Serializable]
	public class Physical : System.IComparable<Physical>
	{
		private Int32 m_max;
		
		private ClassTypeList m_Digital = new ClassTypeList();
		
		private ClassTypeList m_Analog = new ClassTypeList();

		public Physical()
		{
		}
		
		[System.Xml.Serialization.XmlAttribute("max")]
		public Int32 Max
		{
			get { return m_max; }
			set { m_max = value; }
		}
		
		public ClassTypeList Digital
		{
			get { return m_Digital; }
			set { m_Digital = value; }
		}
		
		public ClassTypeList Analog
		{
			get { return m_Analog; }
			set { m_Analog = value; }
		}

		/// <summary>
		/// Returns 0 only when Max and both lists compare equal; any difference gives -1. other
		/// must be non-null.
		/// </summary>
		public Int32 CompareTo(Physical other)
		{
			if (Max == other.Max && Digital.CompareTo(other.Digital) == 0 && Analog.CompareTo(other.Analog) == 0)
			{
				return 0;
			}
			return -1;
		}
		
		/// <summary>
		/// Any class type other than Digital or Analog yields null, which the Input override relies
		/// on to detect EventCounter.
		/// </summary>
		public virtual ClassTypeList GetClassTypeList(eClassType classType)
		{
			switch (classType)
			{
				case eClassType.Digital: return Digital;
				case eClassType.Analog: return Analog;
				default: return null;
			}
		}
		
		/// <summary>
		/// Searches Digital first, then Analog, and returns the first hit; when neither list has
		/// the ID, item is still null here.
		/// </summary>
		public virtual BaseData GetItem(Guid id)
		{
			BaseData item = null;
			item = Digital.GetElementByID(id);
			if (item != null)
			{
				return item;
			}
			item = Analog.GetElementByID(id);
			if (item != null)
			{
				return item;
			}
			return item;
		}
		
		/// <summary>
		/// Results from Digital come before those from Analog in the new list.
		/// </summary>
		public virtual ClassTypeList GetItems()
		{
			ClassTypeList result = new ClassTypeList();
			result.AddRange(Digital.GetItems(), false);
			result.AddRange(Analog.GetItems(), false);
			return result;
		}
		
		/// <summary>
		/// True as soon as any entry in either list has a linked variable type marked Used; entries
		/// without a VariableTypeRef are skipped, so empty lists give false.
		/// </summary>
		public virtual Boolean HasItems()
		{
			foreach (ClassType item in Digital)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Used)
				{
					return true;
				}
			}
			
			foreach (ClassType item in Analog)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Used)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Same scan as HasItems(), but matches the variable type's Code against type instead of
		/// checking Used.
		/// </summary>
		public virtual Boolean HasItems(Byte type)
		{
			foreach (ClassType item in Digital)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Code == type)
				{
					return true;
				}
			}
			
			foreach (ClassType item in Analog)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Code == type)
				{
					return true;
				}
			}
			return false;
		}
	}
	
	[Serializable]
	public class Input : Physical, System.IComparable<Input>
	{		
		private ClassTypeList m_EventCounter = new ClassTypeList();

		public Input()
		{
		}
		
		public ClassTypeList EventCounter
		{
			get { return m_EventCounter; }
			set { m_EventCounter = value; }
		}
		
		/// <summary>
		/// EventCounter is used only when the base returned null, so unknown class types still give
		/// null.
		/// </summary>
		public override ClassTypeList GetClassTypeList(eClassType classType)
		{
			ClassTypeList result = base.GetClassTypeList(classType);
			if (result == null && classType == eClassType.EventCounter)
			{
				result = EventCounter;
			}
			return result;
		}
		
		/// <summary>
		/// Extends the search order to Digital, Analog, then EventCounter; null when no list holds
		/// the ID.
		/// </summary>
		public override BaseData GetItem(Guid id)
		{
			BaseData item = base.GetItem(id);
			if (item != null)
			{
				return item;
			}
			item = EventCounter.GetElementByID(id);
			return item;
		}

		public override ClassTypeList GetItems()
		{
			ClassTypeList result = base.GetItems();
			result.AddRange(EventCounter.GetItems(), false);
			return result;
		}
		
		/// <summary>
		/// Both the Physical fields and EventCounter must match for 0; otherwise -1.
		/// </summary>
		public Int32 CompareTo(Input other)
		{
			if (base.CompareTo(other) == 0 && EventCounter.CompareTo(other.EventCounter) == 0)
			{
				return 0;
			}
			return -1;
		}
		
		/// <summary>
		/// The base lists are checked first; EventCounter is scanned only when neither base list
		/// has a used entry.
		/// </summary>
		public override Boolean HasItems()
		{
			if (base.HasItems())
			{
				return true;
			}
			
			foreach (ClassType item in EventCounter)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Used)
				{
					return true;
				}
			}
			return false;
		}
		
		public override Boolean HasItems(Byte type)
		{
			if (base.HasItems(type))
			{
				return true;
			}
			
			foreach (ClassType item in EventCounter)
			{
				if (item.VariableTypeRef != null && item.VariableTypeRef.Code == type)
				{
					return true;
				}
			}
			return false;
		}
	}
}
