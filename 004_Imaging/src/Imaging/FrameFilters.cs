using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Collection of the FrameFilter objects.
    /// </summary>
    public class FrameFilters : System.Collections.CollectionBase
    {
        internal bool m_bReadOnly;

        internal unsafe void getDSNSFrameFilter(NativeFrameFilterVector* filterVector)
        {
            BRARERIX.Imaging.Module1.afs(filterVector, (ulong)Count);
            for (int i = 0; i < Count; i++)
            {
                BRARERIX.Imaging.Module1.afr(filterVector, BRARERIX.Imaging.Module1.ye(this[i].getPtr()));
            }
        }

        #region standard CollectionBase members

        /// <summary>
        /// Gets or sets the FrameFilter object stored at the specified collection position.
        /// </summary>
        /// <param name="index">Zero-based index of the FrameFilter object to get or set.</param>
        public FrameFilter this [int index]
        {
            get
            {
                return (FrameFilter) this.List[index];
            }

            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Adds a FrameFilter object to the end of the FrameFilters object.
        /// </summary>
        /// <param name="value">The FrameFilter to be added to the end of the collection.</param>
        /// <returns>The position into which the FrameFilter was added.</returns>
        public int Add (FrameFilter value)
        {
            return this.List.Add(value);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of the FrameFilter, or -1.
        /// </summary>
        /// <param name="value">The FrameFilter to locate in the FrameFilters.</param>
        public int IndexOf (FrameFilter value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Inserts a FrameFilter object into the FrameFilters at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which FrameFilter should be inserted.</param>
        /// <param name="value">The FrameFilter to insert.</param>
        public void Insert (int index, FrameFilter value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Removes the first occurrence of a specific FrameFilter object from the FrameFilters.
        /// </summary>
        /// <param name="value">The FrameFilter to remove from the FrameFilters.</param>
        public void Remove (FrameFilter value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Determines whether a FrameFilter object is in the FrameFilters.
        /// </summary>
        /// <param name="value">The FrameFilter to locate in the FrameFilters.</param>
        public bool Contains (FrameFilter value)
        {
            return this.List.Contains(value);
        }

        #endregion

        #region Validate values

        /// <summary>
        /// Perform additional custom processes before inserting a new element into the Collection instance.
        /// </summary>
        protected override void OnInsert (int index, object value)
        {
            if (m_bReadOnly)
                throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when removing an element from the Collection instance.
        /// </summary>
        protected override void OnRemove (int index, object value)
        {
            if (m_bReadOnly)
                throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when setting a value in the Collection instance.
        /// </summary>
        protected override void OnSet (int index, object oldValue, object newValue)
        {
            if (m_bReadOnly)
                throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when validating a value.
        /// </summary>
        protected override void OnValidate (object value)
        {
            _ = (FrameFilter)value;
        }

        #endregion
    }
}
