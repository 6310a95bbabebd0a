/*
 * A list of uFdiDataType items that can make a deep copy of itself and validate its contents.
 */
using Fdi;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [CollectionDataContract]
    public class uDTMList<T> : List<T>, IVerifiable where T : uFdiDataType<T>
    {
        public uDTMList()
        {
        }

        public uDTMList(T item)
        {
            Add(item);
        }

        public uDTMList(T[] items)
        {
            AddRange(items);
        }

        /// <summary>
        /// Each item is copied through its own Clone, so the new list shares no item objects with
        /// this one.
        /// </summary>
        public virtual uDTMList<T> Clone()
        {
            uDTMList<T> newList = new uDTMList<T>();
            foreach(T item in this)
            {
                newList.Add(item.Clone());
            }
            return newList;
        }

        public void Verify()
        {
            // An empty list is itself invalid; otherwise each item's Verify runs in list order,
            // and the first failure stops the loop and propagates.
            if (Count == 0) throw new VerifyException(typeof(T).Name + " list shall not be empty.");
            foreach (T item in this) item.Verify();
        }
    }
}
