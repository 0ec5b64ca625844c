using System;
using System.Collections.Generic;

namespace BRARERIX.Imaging{
    /// <summary>
    /// This collection is used to hold a list of <see cref="FrameType"/> objects.
    /// </summary>
    public class FrameTypes : System.Collections.CollectionBase
    {
        internal bool m_bReadOnly;
        /// <summary>
        /// Initializes a new instance of BRARERIX::Imaging::FrameTypes.
        /// </summary>
        /// <param name="mediaSubType">Used to preselect a desired media subtype</param>
        public FrameTypes(Guid mediaSubType)
        {
            m_bReadOnly = false;
            if( mediaSubType!=Guid.Empty )
            {
                Add(new FrameType(mediaSubType));
            }
        }
        public FrameTypes(FrameType type)
        {
            m_bReadOnly = false;
            Add( type );
        }
        public FrameTypes()
        {
            m_bReadOnly=false;
        }
        /// <summary>
        /// Access the specified FrameType object within this collection
        /// </summary>
        public FrameType this[int index]
        {
            get { return (FrameType)List[index]; }
            set { List[index] = value; }
        }
        /// <summary>
        /// Adds the specified FrameType object to this collection
        /// </summary>
        public int Add(FrameType value)
        {
            return List.Add(value);
        }
        /// <summary>
        /// Returns the index of the specified FrameType object within this collection or -1 if the object is not contained.
        /// </summary>
        public int IndexOf(FrameType value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Inserts the specified FrameType object to this collection at the specified index
        /// </summary>
        public void Insert(int index, FrameType value)
        {
            List.Insert(index, value);
        }
        /// <summary>
        /// Removes the specified Frame Type object from this collection
        /// </summary>
        public void Remove(FrameType value)
        {
            List.Remove(value);
        }
        /// <summary>
        /// Returns true if the collection contains the specified FrameType object. Otherwise false.
        /// </summary>
        public bool Contains(FrameType value)
        {
            return List.Contains(value);
        }
        protected override void OnInsert(int index, object value)  // Use the OnInsert method to include processing along with Insert.
        {
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        protected override void OnRemove(int index, object value)  // Use OnRemove with Remove and RemoveAt.
        {
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        protected override void OnSet(int index, object oldValue, object newValue)  // Use OnSet with the indexer.
        {
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        protected override void OnValidate(object value)
        {
            FrameType t = (FrameType)(value);
        }
    }
}
