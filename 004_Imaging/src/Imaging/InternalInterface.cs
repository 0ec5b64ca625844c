#region
using System;
using System.Runtime.CompilerServices;
#endregion

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Collection of the Image Buffer FrameType objects.
    /// </summary>
    public class FrameTypes : System.Collections.CollectionBase
    {
        internal bool m_bReadOnly;

        internal unsafe void copyToArr(DShowLib.FrameTypeInfoArray* arr)
        {
            int i;
            for (i = 0; i <= (InnerList.Count - 1); i++)
            {
                FrameType ft = this[i];
                Module1.aft(arr , ft.getImpl());
            }
        }


        #region standard CollectionBase members

        /// <summary>
        /// Gets or sets the FrameType object stored at the specified collection position.
        /// </summary>
        /// <param name="index">Zero-based index of the FrameType object to get or set.</param>
        public FrameType this [int index]
        {
            get
            {
                return (FrameType) this.List[index];
            }

            set
            {
                this.List[index] = value;
            }

        }

        /// <summary>
        /// Adds a FrameType object to the end of the FrameTypes object.
        /// </summary>
        /// <param name="value">The FrameType to be added to the end of the collection.</param>
        ///<returns>The position into which the FrameType was added.</returns>
        public int Add (FrameType value)
        {
            return this.List.Add(value);
        }

        /// <summary>
        /// Searches the FrameTypes for the specified FrameType object and returns the zero-based 
        /// index of the first occurrence within the entire FrameTypes.
        /// </summary>
        /// <param name="value">The FrameType to locate in the FrameTypes.</param>
        /// <returns>The zero-based index of the first occurrence of value within the entire FrameTypes, 
        /// if found; otherwise, -1.</returns>
        public int IndexOf (FrameType value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Inserts a FrameType object into the FrameTypes at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which FrameType should be inserted.</param>
        /// <param name="value">The FrameType to insert.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">index is less than zero. -or-index is equal to or greater than FrameTypes.Count.</exception>
        public void Insert (int index, FrameType value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Removes the first occurrence of a specific FrameType object from the FrameTypes.
        /// </summary>
        /// <param name="value">The FrameType to remove from the FrameTypes.</param>
        public void Remove(FrameType value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Determines whether a FrameType object is in the FrameTypes.
        /// </summary>
        /// <param name="value">The FrameType to locate in the FrameTypes.</param>
        public bool Contains (FrameType value)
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
                throw new System.InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when removing an element from the Collection instance.
        /// </summary>
        protected override void OnRemove (int index, object value)
        {
            if (m_bReadOnly)
                throw new System.InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when setting a value in the Collection instance.
        /// </summary>
        protected override void OnSet (int index, object oldValue, object newValue)
        {
            if (m_bReadOnly) 
                throw new System.InvalidOperationException("FrameTypes collection is currently readonly.");
        }

        /// <summary>
        /// Perform additional custom processes when validating a value.
        /// </summary>
        protected override void OnValidate (object value)
        {
            _ = (FrameType)value;
        }

        #endregion
    }

    /// <summary>
    /// This class represents a base sink class, which is the base
    /// for all sinks that can be attached to the ICImagingControl.
    /// </summary>
    public abstract class BaseSink : System.IDisposable
    {
        internal ICImagingControl m_AttachedControl;

        public abstract BaseSinkTypes SinkType
        {
            get;
        }

        internal abstract unsafe NativeBaseSink* getBasePtr(NativeBaseSink* p0);

        private bool m_bSinkMode = true;

        internal BaseSink()
        {
        }

        internal virtual bool PostDetach()
        {
            m_AttachedControl = null;
            return true;
        }

        internal bool IsAttached
        {
            get
            {
                if (m_AttachedControl == null)
                    return false;
                return true;
            }
        }

        #region IDisposable Support
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_managed();
            }
            else
            {
                dispose_unmanaged();
            }
        }

        private void dispose_managed()
        {
            m_AttachedControl = null;
        }

        private void dispose_unmanaged() { }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support
    }
}
