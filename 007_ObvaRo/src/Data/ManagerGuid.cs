/*
 * Records how data IDs map to other IDs and gathers the data objects involved, both in one overall
 * list and per channel. Callers register pairs with the Add and AddSimilar overloads. Replace then
 * rewrites every collected item with each recorded mapping through ReplaceID, so all pairs should
 * be registered before Replace runs.
 */
using System;
using System.Collections.Generic;

using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project;
using ObvaRo.Data.UserInterfaceWeb;
using ObvaRo.Interface;

using static ObvaRo.Enum.Tables;

namespace ObvaRo.Data
{
	[Serializable]
	public class ManagerGuid
	{
		[Obsolete]
		private Dictionary<Physical,BaseDataList> m_itemsPorts=new Dictionary<Physical, BaseDataList>();
		
		private Dictionary<IChannel,BaseDataList> m_itemsChannels=new Dictionary<IChannel, BaseDataList>();
		
		private BaseDataList m_itemsTot = new BaseDataList();
		
		/// <summary>
		/// Key is the ID being replaced and value is the ID to use in its place.
		/// </summary>
		private Dictionary<Guid,Guid> m_itemsID=new Dictionary<Guid, Guid>();
		
		public Dictionary<IChannel, BaseDataList> ItemsChannels {
			
			get {
				
				// The old per-port dictionary is moved into the channel dictionary on first access
				// and then set to null, so the move happens once. Channel entries that already
				// exist keep their lists.
				if(m_itemsPorts!=null)
				{
					if(m_itemsChannels==null)
						m_itemsChannels=new Dictionary<IChannel, BaseDataList>();
					
					foreach(var item in m_itemsPorts)
						if(!m_itemsChannels.ContainsKey(item.Key))
							m_itemsChannels.Add(item.Key,item.Value);
					
					m_itemsPorts.Clear();
					m_itemsPorts=null;
				}
				
				return m_itemsChannels;
			}
			
			set { 
				
				m_itemsChannels = value;
			}
		}
		
		public BaseDataList ItemsTot {
			
			get { return m_itemsTot; }
			
			set { m_itemsTot = value; }
		}
				
		public Dictionary<Guid,Guid> ItemsID {
			
			get{ return m_itemsID; }
			
			set{ m_itemsID = value;}
		}
		
		public void Add(Guid key,Guid value)
		{
			// The first mapping registered for a key wins, and later ones for the same key are
			// ignored.
			if(ItemsID.ContainsKey(key))
				return;
			
			ItemsID.Add(key,value);
		}
		
		public void Add(Guid key,BaseData value)
		{
			Add(key,value.ID);
			Add(value);
		}
		
		public void Add(Guid key,BaseData value,IChannel port)
		{
			if(!ItemsChannels.ContainsKey(port))
				ItemsChannels.Add(port,new BaseDataList());
			
			// The per-channel list takes the value even when the overall list, handled by
			// Add(value) through Add(key, value), skips it as already present.
			ItemsChannels[port].Add(value,true);
			Add(key,value);
		}
		
		public void Add(BaseData value)
		{
			if(ItemsTot.Contains(value))
				return;
			
			ItemsTot.Add(value,false);
		}
		
		public void AddSimilar(BaseData value)
		{
			var existing=ItemsTot.GetElementSimilar(value);
			
			if(existing==null)
				return;
			
			Add(value.ID,existing.ID);
		}
		
		public void AddSimilar(BaseData value,IChannel port)
		{			
			// The port must already have a list, because the Dictionary indexer throws
			// KeyNotFoundException for an unknown key.
			var existing=ItemsChannels[port].GetElementSimilar(value);
			
			if(existing==null)
				return;
			
			Add(value.ID,existing.ID);
		}

		public void Replace()
		{						
			foreach(BaseData item in ItemsTot)
			{
				Replace(item);
			}
		}
		
		public void Replace(BaseData item)
		{
			// Every mapping is applied to the item, in the dictionary's enumeration order.
			foreach(var item2 in ItemsID)
			{
				item.ReplaceID(item2.Key,item2.Value);
			}
		}
		
		public bool Contains(BaseData value)
		{
			return ItemsTot.ContainsEx(value);
		}
		
		public bool Contains(BaseData value,IChannel port)
		{
			bool flag=false;
			
			if(ItemsChannels.ContainsKey(port))
			{
				flag |= ItemsChannels[port].ContainsEx(value);
			}
			
			return flag;
		}
	}
}
