/*
 * Holds the connections of a project and answers queries over them: which connections touch a
 * channel as input, output, extra input or through an everyone match, which output channels are in
 * use, and which data items belong to the connected variables. Most queries build a new list and
 * check Contains before adding with a false flag, so each connection appears once. Removal goes
 * through the hiding Remove, so the matching entry in the project's SettingManager is dropped
 * along with the connection. FilterAndSort and its private Sort order data so outgoing variable
 * codes come first, then variable codes, then everything else.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Base_Class;
using ObvaRo.Interface;
using ObvaRo.Data.Project;

namespace ObvaRo.Data
{
     [Serializable]
    public class Connections : MyBaseDataList<Connection>
    {
        /// <summary>
        /// Returns the distinct connections whose input side matches the channel when outgoing is
        /// false, or whose output side matches when it is true; the comparison itself is left to
        /// EqualsChannelIn and EqualsChannelOut.
        /// </summary>
        public BaseDataList GetItems(IChannel channel,bool outgoing)
        {
              BaseDataList list = new BaseDataList();

            foreach (Connection connection in this)
            {
                if (!outgoing)
                {
                    if (connection.EqualsChannelIn(channel))
                    {
                        Add(ref list, connection);
                    }
                }
                else
                {
                    if (connection.EqualsChannelOut(channel))
                    {
                        Add(ref list, connection);
                    }
                }
            }
            return list;
        }

         /// <summary>
         /// Appends the item only when the result does not already contain it, so a connection
         /// reached twice appears once.
         /// </summary>
         private void Add(ref BaseDataList list, BaseData item)
         {
             if (list.Contains(item))
             {
                 return;
             }
             list.Add(item,false);
         }

         
         public void ResetSelection()
         {
             foreach (Connection connection in this)
             {
                 connection.Selected = false;
             }
         }

         /// <summary>
         /// Tests equality with MyCompareTo rather than by reference, so a separately built
         /// connection with the same content counts as present.
         /// </summary>
         public bool MyContains(Connection connection)
         {
             foreach (Connection c in this)
             {
                 if (c.MyCompareTo(connection) == 0)
                 {
                     return true;
                 }
             }
             return false;

         }

        public  void RemoveAll(BaseData data)
        {
            RemoveAll(data.ID);
        }

        /// <summary>
        /// Removes every connection whose input or output channel has this ID, or whose
        /// ChannelOutListReferences has a key with this ID; each removal goes through Remove below,
        /// so the settings are removed too.
        /// </summary>
        public void RemoveAll(Guid id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Connection connection = this[i];
                if (connection.ChannelIn.ID == id || connection.ChannelOut.ID == id)
                {
                    this.Remove(connection);
                    // Removal shifts later items down one place, so the index steps back to
                    // revisit the slot; without this, the connection right after a removed one
                    // would be skipped.
                    i--;
                }
                else
                {
                    foreach (var item in connection.ChannelOutListReferences)
                    {
                        if (item.Key.ID == id)
                        {
                            this.Remove(connection);
                            i--;
                            // The connection is already gone, so the remaining references are not
                            // checked, which avoids a second removal and a second decrement.
                            break;
                        }
                    }
                }
            }
        }

      /// <summary>
      /// Hides the base Remove so that the connection's entry in the project's SettingManager is
      /// removed first; calls made through a base-class reference bypass this method and leave that
      /// entry in place.
      /// </summary>
      public new  void Remove(Project.Connection item)
        {   
            ProjectManager.Instance.SettingManager.Remove(item);
            base.Remove(item);
            
        }


      /// <summary>
      /// get the channels which are the out channels
      /// </summary>
        public List<IChannel> GetChannelList()
        {
            // Duplicates are dropped with List.Contains, so the order follows the first connection
            // that uses each output channel.
            List<IChannel> list = new List<IChannel>();
            foreach (Connection connection in this)
            {
                if (!list.Contains(connection.ChannelOut))
                {
                    list.Add(connection.ChannelOut);
                }
            }
            return list;
        }


        /// <summary>
        /// Collects connections whose input or output channel has this ID, or that IsEveryone
        /// reports for it; the stored connection objects themselves are returned, unlike in
        /// GetConnectionListByChannel.
        /// </summary>
        public Connections GetConnectionListByChannelID(Guid id)
        {

            Connections cList = new Connections();
            foreach (Connection connection in this)
            {
                if (connection.ChannelIn.ID == id)
                {
                    if (!cList.Contains(connection))
                    {
                        cList.Add(connection,false);
                    }
                }
                else
                    if (connection.ChannelOut.ID == id)
                    {
                        if (!cList.Contains(connection))
                        {
                            cList.Add(connection,false);
                        }
                    }
                    else
                        if (connection.IsEveryone(id) && !cList.Contains(connection))
                        {
                            cList.Add(connection,false);
                        }
            }
            return cList;
        }
       
        /// <summary>
        /// Uses the same matching as GetConnectionListByChannelID but takes a channel object; input
        /// is checked before output, and IsEveryone is tried only when neither matches, first with
        /// the channel and then with its ID.
        /// </summary>
        public Connections GetConnectionListByChannel(Interface.IChannel item)
        {

            Connections cList = new Connections();
            Connection c;
            foreach (Connection connection in this)
            {
                if (BaseData.EqualsID(connection.ChannelIn,item ))
                {
                    if (!cList.Contains(connection))
                    {
                        cList.Add(connection,false);
                    }
                }
                else
                    if (BaseData.EqualsID(connection.ChannelOut, item))
                    {
                        if (!cList.Contains(connection))
                        {
                            cList.Add(connection,false);
                        }
                    }
                    else
                        if (connection.IsEveryone(item))
                        {
                            // For an everyone match, the connection built by CreateConnection for
                            // this channel is added instead of the stored one.
                            c = connection.CreateConnection(item);
                            if (!cList.Contains(c))
                            {
                                cList.Add(c, false);
                            }
                        }
                        else
                            if (connection.IsEveryone(item.ID))
                            {
                                c = connection.CreateConnection(item);
                                if (!cList.Contains(c))
                                {
                                    cList.Add(c, false);
                                }
                            }
            }
            return cList;
        }

        /// <summary>
        /// Connections without an extra input channel are skipped by the null check before the ID
        /// is compared.
        /// </summary>
        public Connections GetConnectionListExtraByChannelID(Guid id)
        {
            Connections cList = new Connections();
            foreach (Connection connection in this)
            {
                if (connection.ChannelInExtra != null && connection.ChannelInExtra.ID == id && (!cList.Contains(connection)))
                {
                    cList.Add(connection,false);
                }

            }
            return cList;
        }


        public Connections GetConnectionListExtraByChannel(Interface.IChannel item)
        {

            Connections cList = new Connections();
            foreach (Connection connection in this)
            {
                if (BaseData.EqualsID(connection.ChannelInExtra, item) && (!cList.Contains(connection)))
                {
                    cList.Add(connection,false);
                }

            }
            return cList;
        }




        /// <summary>
        /// For each connection, finds the item in the sorted collection whose ID equals the
        /// connection's VariableIn tag reference. From that item to the end of the collection it
        /// keeps what belongs to that variable: outgoing variable codes with the same
        /// VariableCodeID, PressureBase items whose variable code was already kept or that have
        /// none, and other items the variable lists through ContainsSubID.
        /// </summary>
        public BaseDataList FilterAndSort(BaseDataList collection, IChannel channel)
        {
          BaseDataList newCollection = new BaseDataList();
            VariableCodeOutgoing currentVariable=new VariableCodeOutgoing();
            
            // Putting VariableCodeOutgoing and VariableCode items first means variable codes are
            // considered before the PressureBase items that look for them in newCollection.
            collection = Sort(collection, (typeof(VariableCodeOutgoing)),(typeof(VariableCode)));
           
            
            foreach (Connection connection in this)
            {
                // Nothing is kept for a connection until its tag item is reached in the
                // collection.
                currentVariable = null;
                foreach (BaseData data in collection)
                {
                    if (data.ID == connection.VariableIn.TagRef.ID)
                    {
                        // If the matching item is not a VariableCodeOutgoing, the cast gives null
                        // and nothing is kept for this connection.
                        currentVariable = data as VariableCodeOutgoing;
                    }
                    else
                        if (currentVariable != null)
                        {
                            if (data is VariableCodeOutgoing)
                            {
                                VariableCodeOutgoing var = data as VariableCodeOutgoing;
                                if (currentVariable.VariableCodeID != var.VariableCodeID)
                                {
                                    continue;
                                }
                            }
                            else if (data is Project.DriverHigh_Input_Button.Block.PressureBase)
                            {
                                Project.DriverHigh_Input_Button.Block.PressureBase pb = data as Project.DriverHigh_Input_Button.Block.PressureBase;
                                // A PressureBase tied to a variable code is kept only if that code
                                // was added earlier, possibly while an earlier connection was
                                // handled; one with an empty VariableCodeID is kept.
                                if (pb.VariableCodeID != Guid.Empty)
                                {
                                    if (!newCollection.Contains(pb.VariableCode))
                                    {
                                        continue;
                                    }
                                }
                            }
                            else
                                if (!currentVariable.ContainsSubID(data.ID))
                                {
                                    continue;
                                }
                    
                        }

                    // Items that reach this point passed the checks above; the matched tag item
                    // itself is kept too.
                    if (currentVariable != null)
                    {
                        newCollection.Add(data, false);
                    }
                        
                }
            }
            // Items gathered connection by connection are regrouped so that outgoing variable
            // codes and variable codes lead the result.
            newCollection = Sort(newCollection, (typeof(VariableCodeOutgoing)),(typeof(VariableCode)));
            return newCollection;
        }

        /// <summary>
        /// Groups items by exact runtime type, so subclasses do not match: first the items of each
        /// listed type in turn, then the rest, each group in its original order and each item once.
        /// Example: [a: other, b: VariableCode, c: VariableCodeOutgoing] with
        /// (VariableCodeOutgoing, VariableCode) gives [c, b, a].
        /// </summary>
        private BaseDataList Sort(BaseDataList collection, params Type[] types)
        {
            BaseDataList sortCollection = new BaseDataList();
            foreach (Type t in types)
            {
                foreach (BaseData data in collection)
                {
                    if (data.GetType() == t && (!sortCollection.Contains(data)))
                    {
                        sortCollection.Add(data,false);
                    }
                }
            }
            foreach (BaseData data in collection)
            {
                if (!sortCollection.Contains(data))
                {
                    sortCollection.Add(data,false );
                }
            }

            return sortCollection;
        }

        /// <summary>
        /// Returns true when any connection has the logic function as input or output, or matches
        /// it as everyone, using GetConnectionListByChannel.
        /// </summary>
        internal bool Contains(LogicFunction item)
        {
            Connections cList = this.GetConnectionListByChannel(item);
            return cList.Count != 0;
        }
    }
}
