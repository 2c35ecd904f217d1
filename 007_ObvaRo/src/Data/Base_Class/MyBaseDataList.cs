/*
 * Generic list of BaseData items that adds lookup by Guid ID, by description, by position and by
 * per-item comparison, together with add, replace and delete operations that keep IDs unique. Most
 * lookups scan the list in order and return the first match, and Guid.Empty never matches any ID.
 * m_parent is set through SetParent and then copied onto every element later stored through
 * AddElement. Duplicates are detected in two ways: by equal ID, or by two items of the same
 * runtime type whose CompareTo(other, false) returns 0. ContainsEx raises an ElementAlreadyExists
 * event when it finds such a pair.
 */
using System.Collections;
using System.Collections.Generic;
using ObvaRo.Data.Project;
using ObvaRo.Tools;
using System;
using ObvaRo.Enum;
using DataSourceChange.Data;

namespace ObvaRo.Data.Base_Class
{
    /// <summary>
    /// my extension for the list object
    /// </summary>
    [Serializable]
    public class MyBaseDataList<T>: List<T> where T : BaseData
    {



      #region Property
      /// <summary>
      /// memorizza l'oggetto padre dell'elemento
      /// </summary>
      protected object m_parent;
      #endregion

      #region Operation with OVerride
      /// <summary>
      /// imposta il padre dell'oggetto e di tutti gli elementi
      /// </summary>
      /// <param name="parent"></param>
      public virtual void SetParent(object parent)
      {
        // The parent is stored first so that later AddElement calls give it to new elements. Items
        // added through Add or AddRange do not receive it.
        m_parent = parent;
        foreach (T element in this)
        {
          element.Parent = parent;
        }
      }
      #endregion

      #region Operation Contains
      /// <summary>
      /// restituisce true se la lista contiene il codice indicato
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public bool Contains(Guid id)
      {
        // Returns false for Guid.Empty, because GetElementPositionByID never matches the empty ID.
        return GetElementPositionByID(id) != -1;
      }

      /// <summary>
      /// Controlla se la collection contiene l'elemento
      /// </summary>
      /// <param name="element"></param>
      /// <returns></returns>
      public bool ContainsEx(T element)
        {
        // An item with the same ID as the element is skipped, so an element that is being edited
        // is not reported as a duplicate of its own stored copy.
        foreach (T item in this)
        {
          
            //se sto modificando il file non devo controlare il codice
            //Sono identici ma devo andare a rimpiazzarli
            if (item.ID == element.ID)
                continue;

            // Items are compared only with items of the same runtime type.
            if (item.GetType() != element.GetType())
                continue;


            // On the first match the ElementAlreadyExists event is raised with the existing item,
            // and the scan stops there.
            if (item.CompareTo(element,false)==0)
            {
                Global.RaiseEvent(this, (Context)(System.Enum)eContextDataStorage.ElementAlreadyExists, item);
                return true;
            }

        }
        return false;
        }


    /// <summary>
      /// controlla che la lista contenga l'elemento indicato
      /// </summary>
      /// <param name="element"></param>
      /// <param name="descErrore"></param>
      /// <returns></returns>
      public T ContainsEx(string propName, T element)
      {
        // Each item decides the match through its own ContainsEx(propName, element). The first
        // item that matches is returned, or null if none does.
        foreach (T item in this)
        {
          if (item.ContainsEx(propName,element))
          {
            return item;
          }
        }
        return null; ;
      }

      /// <summary>
      /// controlla che la lista contenga l'elemento indicato
      /// </summary>
      /// <param name="element"></param>
      /// <param name="descErrore"></param>
      /// <returns></returns>
      public bool Contains(string propName,object value)
        {
        // Each item is asked with its own Contains(propName, value). The result is true as soon as
        // one item answers true.
        foreach (T item in this)
        {
            if (item.Contains(propName,value))
            {
                return true;
            }
        }
        return false;
        }


      /// <summary>
      /// controlla che la lista contenga l'elemento indicato
      /// </summary>
      /// <param name="element"></param>
      /// <param name="descErrore"></param>
      /// <returns></returns>
      public bool Contains(string propName, object value,Guid id)
      {
        foreach (T item in this)
        {
          // The item whose ID equals id is left out. This lets a value be checked for uniqueness
          // without counting the element that already holds it.
          if (item.ID == id) continue;

          if (item.Contains(propName, value))
          {
            return true;
          }
        }
        return false;
      }

      #endregion

      #region Ricerca Element

      /// <summary>
      /// ritorna un elemento simile indicato
      /// </summary>
      /// <param name="element"></param>
      /// <returns></returns>
      public T GetElementSimilar(T element)
        {
        // A matching ID is taken first, before the type and CompareTo test. Either way the
        // earliest item in list order wins.
        foreach (T item in this)
        {
          if (item.ID == element.ID)
                return item;

          if (item.GetType()!=element.GetType()) continue;

            if (item.CompareTo(element,false)==0)
            {
                return item;
            }
        }
        return null;
        }


      /// <summary>
      /// Returns null when the ID is absent or is Guid.Empty.
      /// </summary>
      public virtual T GetElementByID(Guid id)
      {
        int index = GetElementPositionByID(id);
        if (index > -1)
          return this[index];
        return null;
      }

      public virtual T GetElementByDesc(string desc)
      {
        foreach (T item in this)
        {
          if (item.Desc == desc) return item;
        }
        return null;
      }

      /// <summary>
      /// An out-of-range index gives null instead of the ArgumentOutOfRangeException the list
      /// indexer would throw. For example, with 3 items, positions 3 and -1 both give null.
      /// </summary>
      public virtual T GetElementByPos(int index)
      {
          if (index >= this.Count) return null;
          if (index < 0) return null;

          return this[index];
      }


      /// <summary>
      /// This linear scan backs Contains(Guid), GetElementByID, GetDescriptionByID and both
      /// DeleteElement overloads. A result of -1 means either absent or Guid.Empty.
      /// </summary>
      public int GetElementPositionByID(Guid id)
      {
        if (id != Guid.Empty)
        {
          for (int i = 0; i < this.Count; i++)
          {
            T item = this[i];
            if (item.ID == id)
              return i;
          }
        }
        return -1;
      }


      /// <summary>
      /// The found flag is discarded, and the localized ItemNotFound label is returned for unknown
      /// IDs.
      /// </summary>
      public string GetDescriptionByID(Guid id)
      {
        bool notFoundSubElementPresent=true;
        return GetDescriptionByID(id, ObvaRo.Enum.Tables.DefineLabels.GetValue(ID_Label.ItemNotFound),out notFoundSubElementPresent);
      }

      public string GetDescriptionByID(Guid id, out bool notFoundSubElementPresent)
      {
        return GetDescriptionByID(id, ObvaRo.Enum.Tables.DefineLabels.GetValue(ID_Label.ItemNotFound), out notFoundSubElementPresent);
      }

      public string GetDescriptionByID(Guid id, string textNotFound, out bool notFoundSubElementPresent)
      {
        // The flag is true only when the ID was found. The description is then the item's
        // ToString(), and otherwise it is textNotFound.
        notFoundSubElementPresent = false;
        int index = GetElementPositionByID(id);
        if (index != -1)
        {
          notFoundSubElementPresent = true;
          T item = this[index];
          return item.ToString();
        }
        return textNotFound;
      }


      /// <summary>
      /// Matching uses the single-argument CompareTo, not an ID comparison. The first item that
      /// compares as 0 gives the position.
      /// </summary>
      public int GetElementPosition(T element)
      {
        for (int i = 0; i < this.Count; i++)
        {
          T item = this[i];
          if (item.CompareTo(element) == 0)
            return i;
        }
        return -1;
      }



      #endregion

      #region Aggiunta Elementi

        /// <summary>
        /// Aggiunge un oggetto a patto che non sia presente
        /// </summary>
        /// <param name="element"></param>
        public void Add(T item, bool checkContains = true)
            {
                // With checkContains, an item similar to a stored item with a different ID is
                // rejected silently, apart from the event that ContainsEx raises.
                if (checkContains)
                {
                    if (ContainsEx(item)) return;
                }

                // Even without checkContains, an item that the list's default equality already
                // finds is not added a second time. Unlike AddElement, this path does not set
                // Parent or create an ID.
                if (base.Contains(item)) return;
                base.Add(item);
            }

        /// <summary>
        /// Applies Add to each item in order, so an item can be rejected as similar to one added
        /// earlier in the same call.
        /// </summary>
        public void AddRange(IEnumerable<T> collection, bool checkContains = true)
          {
              foreach (T item in collection)
                  Add(item, checkContains);
            }



      /// <summary>
      /// controlla se la lista contiene o meno l'elemento, se non lo contiene lo aggiunge o lo sostituisce
      /// </summary>
      /// <param name="element"></param>
      /// <returns></returns>
      public virtual Guid AddElement(T element, bool checkContains = true)
      {
        // A return of Guid.Empty means nothing was stored, either because the element was null or
        // because a similar element already exists.
        if (element == null) return System.Guid.Empty;

        if (checkContains)
          if (ContainsEx(element)) return System.Guid.Empty;

        // The parent is assigned before storing. It is null if SetParent has not been called.
        element.Parent = m_parent;

        // An element without an ID gets fresh IDs until one is not yet used in this list, and is
        // then appended.
        if (element.ID == System.Guid.Empty)
        {
          element.CreateID();
          while (this.Contains(element.ID))
            element.CreateID();

          base.Add(element);
        }

        else
        {
          // An element that already has an ID replaces the stored element with that ID at the same
          // position. If the ID is not present, the element is appended.
          int index = GetElementPositionByID(element.ID);
          if (index > -1)
          {
            this[index] = element;
          }
          else
          {
            base.Add(element);
          }
        }
        return element.ID;
      }

      /// <summary>
      /// Removal goes by ID, so a different instance with the same ID is removed as well.
      /// </summary>
      public bool DeleteElement(T element)
      {
        if (element == null) return false;

        int index = GetElementPositionByID(element.ID);
        if (index > -1)
        {
          this.RemoveAt(index);
          return true;
        }
        return false;
      }

      public bool DeleteElement(Guid id)
      {

        // Guid.Empty is refused before the search.
        if (id == Guid.Empty) return false;


        int index = GetElementPositionByID(id);
        if (index > -1)
        {
          this.RemoveAt(index);
          return true;
        }
        return false;
      }


        #endregion

      #region alfabetical sort
      /// <summary>
            /// esegue un sorting alfabeico (sulla descrizione)
            /// </summary>
            public void AlphabethicSort()
            {
                // Orders items by Desc using string.CompareTo, which is culture-sensitive.
                // List.Sort is not stable, so items with equal Desc may change their relative
                // order.
                System.Comparison<T> comparer = new System.Comparison<T>(
                    delegate(T e1, T e2)
                    {
                        return e1.Desc.CompareTo(e2.Desc);
                    });

                this.Sort(comparer);
            }
            #endregion
            #region Get List

      public List<Guid> GetBaseListID()
      {
        List<Guid> list = new List<Guid>();
        foreach (T item in this)
          {
            list.Add(item.ID);
          }
        return list;
      }

      /// <summary>
      /// Builds a new BaseDataList holding the same item references, passing false for the check
      /// flag.
      /// </summary>
      public BaseDataList GetBaseList()
      {
        BaseDataList list = new BaseDataList();
        foreach (T item in this)
        {
            list.Add(item,false);
        }
        return list;
      }



      /// <summary>
      /// Collects every item whose ContainsSubID(id) is true into a new BaseDataList, passing true
      /// for the check flag.
      /// </summary>
      public BaseDataList ContainsSubID(Guid id)
      {
        BaseDataList list = new BaseDataList();
        foreach (T item in this)
        {
          if (item.ContainsSubID(id))
          {
            list.Add(item, true);
          }
        }
        return list;
      }


      #endregion

      #region DeleteDuplicati

      /// <summary>
      /// elimina i duplicati (viene mantenuto il primo elemento)
      /// </summary>
      public List<Guid> DeleteDuplicate()
        {
            // Each element is processed in list order and marks every other element that compares
            // as 0 to it. Example: with A, B, C where B and C both match A, i=0 marks B and C,
            // then i=1 and i=2 are skipped, so only A remains. The returned list holds the IDs
            // that were removed.
            List<Guid> duplicatedList = new List<Guid>();
            for (int i = 0; i < this.Count; i++)
            {
                T current = this[i];
                // Elements already marked are not used as references. This is what keeps the first
                // element of each group.
                if (duplicatedList.Contains(current.ID)) continue;
                foreach (T item in this)
                {
                    // Comparing with the element's own ID is skipped, so an element is never
                    // marked against itself.
                    if (current.ID == item.ID) continue;

                    if (current.CompareTo(item,false) != 0) continue;

                    if (!duplicatedList.Contains(item.ID))
                        duplicatedList.Add(item.ID);

                }
            }

            // Deletion waits until the scan ends, because removing elements inside the loops would
            // shift the indexes being walked.
            foreach (Guid item in duplicatedList)
            {
                DeleteElement(item);
            }

            return duplicatedList;
        }

      /// <summary>
      /// elimina i duplicati (viene mantenuto il primo elemento) per codice
      /// </summary>
      public void DeleteDuplicateCode()
      {
        // Keeps the first element for each ID and removes every other instance that has the same
        // ID. The comparison is by reference, so an element is never removed because of itself.
        for (int i = 0; i < this.Count; i++)
        {
          T current = this[i];
          for (int j = 0; j < this.Count; j++)
          {
            T item = this[j];
            if (current == item) continue;

            if (current.ID == item.ID)
            {
              this.Remove(item);
              // After a removal, the next element shifts into slot j. Stepping back makes sure
              // that element is examined too.
              j--;
              continue;
            }
          }
        }

      }




      #endregion

      #region i.Comparable

      public override bool Equals(object obj)
        {
            //controllo che l'oggetti non sia nullo
            if (obj==null)
                return false;

            

            // Any object that is not a MyBaseDataList<T> turns into null here. The decision is
            // left to SharedMethods.AreListsEquals.
            MyBaseDataList<T> parameters = obj as MyBaseDataList<T>;
            if (SharedMethods.AreListsEquals<T>(parameters,this))
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Every mapping pair (old ID → new ID) is applied to every item through ReplaceID. The
        /// work is items × mappings.
        /// </summary>
        public void ReplaceSubItemID(Dictionary<Guid, Guid> listID)
        {
            foreach (T item in this)
            {
                foreach (var map in listID)
                    {
                    item.ReplaceID(map.Key,map.Value);
                }
            }
        }

        #region Property Clone
        /// <summary>
        /// Duplica l'oggetto
        /// </summary>
        /// <returns></returns>
        public MyBaseDataList<T> Clone()
        {
            // The copy is whatever SharedMethods.CloneObject produces for this list.
            return SharedMethods.CloneObject(this);
        }

        #endregion
    }
}
