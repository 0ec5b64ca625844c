using System;
using System.Collections.Generic;

namespace BRARERIX.Imaging{
    /// <summary>
    /// This collection is used to hold a list of <see cref="FrameType"/> objects.
    /// </summary>
    public partial class FrameTypes : System.Collections.CollectionBase
    {
        /// <summary>
        /// While true, the OnInsert, OnRemove and OnSet hooks throw, so Add, Insert, Remove and the
        /// indexer setter fail and leave the list unchanged.
        /// </summary>
        internal bool m_bReadOnly;
        /// <summary>
        /// Initializes a new instance of BRARERIX::Imaging::FrameTypes.
        /// </summary>
        /// <param name="mediaSubType">Used to preselect a desired media subtype</param>
        public FrameTypes(Guid mediaSubType)
        {
            m_bReadOnly = false;
            // Guid.Empty means "no preselection" and yields an empty collection, not a FrameType
            // with an empty subtype.
            if( mediaSubType!=Guid.Empty )
            {
                Add(new FrameType(mediaSubType));
            }
        }
        public FrameTypes(FrameType type)
        {
            m_bReadOnly = false;
            // The value goes through OnValidate, so a null argument is stored as a null entry.
            Add( type );
        }
        public FrameTypes()
        {
            m_bReadOnly=false;
        }
        /// <summary>
        /// Access the specified FrameType object within this collection
        /// </summary>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Item/*'/>
        public FrameType this[int index]
        {
            // The cast cannot fail for stored entries, because OnValidate admits only FrameType
            // instances or null.
            get { return (FrameType)List[index]; }
            set { List[index] = value; }
        }
        /// <summary>
        /// Adds the specified FrameType object to this collection
        /// </summary>
        /// <param name="value">FrameType to be added to the end of the FrameTypes.</param>
        /// <returns>The FrameTypes index at which the value has been added.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Add/*'/>
        public int Add(FrameType value)
        {
            // Returns the new index, which is Count - 1 after the add.
            return List.Add(value);
        }
        /// <summary>
        /// Returns the index of the specified FrameType object within this collection or -1 if the object is not contained.
        /// </summary>
        /// <param name="value">FrameType to search for.</param>
        /// <returns>index of a specified FrameType object in the FrameTypes.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/IndexOf/*'/>
        public int IndexOf(FrameType value)
        {
            // Matching uses the FrameType's Equals, so an equal but distinct instance is found as
            // well.
            return List.IndexOf(value);
        }
        /// <summary>
        /// Inserts the specified FrameType object to this collection at the specified index
        /// </summary>
        /// <param name="index">The index at which the FrameType is to be inserted.</param>
        /// <param name="value">The FrameType to insert.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Insert/*'/>
        public void Insert(int index, FrameType value)
        {
            List.Insert(index, value);
        }
        /// <summary>
        /// Removes the specified Frame Type object from this collection
        /// </summary>
        /// <param name="value">The FrameType to remove from the FrameTypes.</param>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Remove/*'/>
        public void Remove(FrameType value)
        {
            List.Remove(value);
        }
        /// <summary>
        /// Returns true if the collection contains the specified FrameType object. Otherwise false.
        /// </summary>
        /// <param name="value">FrameType to search for.</param>
        /// <returns>true if value is found in the FrameTypes; otherwise, false.</returns>
        /// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/FrameTypes/Contains/*'/>
        public bool Contains(FrameType value)
        {
            return List.Contains(value);
        }
        ///<summary>This collection is intended to be read only. Runtime checks are made to ensure that
        ///scripting languages do not modify the collection. </summary>
        protected override void OnInsert(int index, object value)  // Use the OnInsert method to include processing along with Insert.
        {
            // CollectionBase calls this before the item is stored, so throwing here keeps the list
            // untouched.
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        ///<summary>This collection is intended to be read only. Runtime checks are made to ensure that
        ///scripting languages do not modify the collection. </summary>
        protected override void OnRemove(int index, object value)  // Use OnRemove with Remove and RemoveAt.
        {
            // Runs before the item is taken out, so a read-only collection keeps its contents.
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        ///<summary>This collection is intended to be read only. Runtime checks are made to ensure that
        ///scripting languages do not modify the collection. </summary>
        protected override void OnSet(int index, object oldValue, object newValue)  // Use OnSet with the indexer.
        {
            // Guards the indexer setter in the same way as insert and remove.
            if( m_bReadOnly == true )
                throw new InvalidOperationException("FrameTypes collection is currently readonly.");
        }
        protected override void OnValidate(object value)
        {
            // The cast throws InvalidCastException for any value that is not a FrameType, so
            // nothing else can enter the list; a null value passes.
            FrameType t = (FrameType)(value);
        }
    }
}
