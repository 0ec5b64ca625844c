using DShowLib;
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace BRARERIX.Imaging
{
	//###
	//### Class FrameFilterInfo (wrapper for ::DShowLib::FilterInfo 
	//###

	/// Wrapper class for <see cref="DShowLib.FilterInfo"/>.
	public partial class FrameFilterInfo : IDisposable
	{
		private unsafe DShowLib.FilterInfo* m_pInfo;
		private Type m_pNETFilterTypeRef;

		private void ClearAll()
		{
			/* Cleanup of members of reference type <see cref='System.Type m_pNETFilterTypeRef'/> */
			m_pNETFilterTypeRef = null;
			/* Cleanup of members with native code */
			ClearNative();
		}
		
		private unsafe void ClearNative()
		{
			UnsafeNativeMethods.@delete(m_pInfo);
			m_pInfo = null;
		}

		/// <summary>Returns a human readable string representation of the frame filter info object.</summary>
		/// <returns>A human readable string representation of the frame filter info object.</returns>
		public override string ToString()
		{
			return "" + Name + " [" + ModuleName + "]";
		}

		/// <summary>
		/// Releases the resources used by the <see cref="DShowLib.FrameFilterInfo"/> instance.
		/// If `disposing' equals true, the method has been called directly or indirectly by a
		/// user's code. Managed and unmanaged resources can be disposed.
		/// If `disposing' equals false, the method has been called by the runtime from inside
		/// the finalizer and you should not reference other objects. Only unmanaged resources
		/// can be disposed.
		/// </summary>
		/// <param name="disposing">Indicates whether disposing should be performed.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearAll();
			}
			else
			{
				ClearNative();
			}
		}

		/// <summary>
		/// Disposes the <see cref="DShowLib.FrameFilterInfo"/>.
		/// Called by the GC or directly by the user.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	//###
	//### Class FrameFilter (wrapper for DShowLib::FrameFilter)
	//###

	/// <summary>
	///  Wrapper class for <see cref="DShowLib.FrameFilter"/>.
	/// </summary>
	public partial class FrameFilter : IDisposable
	{
		internal unsafe NativeCursor* getPtr()
		{
			return m_ppFilter;
		}

		private unsafe NativeCursor* m_ppFilter;
		private FrameFilterInfo m_pFilterInfo;

		private void ClearAll()
		{
			/* Cleanup of members of reference type <see cref='BRARERIX.Imaging.FrameFilterInfo m_pFilterInfo'/> */
			m_pFilterInfo = null;
			/* Cleanup of members with native code */
			ClearNative();
		}

		private unsafe void ClearNative()
		{
			NativeCursor* pFilter = m_ppFilter;
			if (pFilter != null)
			{
				UnsafeNativeMethods.DestroyFrameFilter(pFilter);
				UnsafeNativeMethods.@delete(pFilter);
			}
			m_ppFilter = null;
		}
		
		/// <summary>
		/// Gets the name of the filter.
		/// </summary>
		public string Name
		{
			get
			{
				return FilterInfo.Name;
			}
		}
		
		/// <summary>
		/// Saves the actual filter parameters of the filter to a file.
		/// </summary>
		/// <param name="filename">The filename of the file where the filter data should be written to.</param>
		///
		/// <seealso cref="LoadFilterData"/>
		///
		public void SaveFilterData(string filename)
		{
			System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
			
			string stemp = FilterData;
			
			sw.Write(stemp);
			sw.Flush();
			sw.Close();
			fs.Close();
		}
		
		/// <summary>
		/// Loads filter parameters from a file to the filter.
		/// </summary>
		/// <param name="filename">The filename of the file that should be loaded.</param>
		///
		/// <seealso cref="SaveFilterData"/>
		///
		public void LoadFilterData(string filename)
		{
			System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			System.IO.StreamReader sr = new System.IO.StreamReader(fs);
			
			string stemp = sr.ReadToEnd();
			
			sr.Close();
			fs.Close();
			FilterData = stemp;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		private bool checkFilterError(DShowLib.tFilterError dsErr, string param_name)
		{
			if (dsErr == tFilterError.NoError)
			{
				return true;
			}
			
			string sParam = null;
			if (!(param_name == null))
			{
				sParam = "Parameter name : " + param_name + ".";
			}
			switch (dsErr)
			{
				case tFilterError.NotFound : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamNotFound, sParam);
				case tFilterError.NotSimpleType : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, sParam);
				case tFilterError.InvalidValue : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, sParam);
				case tFilterError.InternalError : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, sParam);
				default : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, sParam);
			}
		}
		
		/// <summary>
		/// Releases the resources used by the <see cref="DShowLib.FrameFilter"/> instance.
		/// If `disposing' equals true, the method has been called directly or indirectly by a
		/// user's code. Managed and unmanaged resources can be disposed.
		/// If `disposing' equals false, the method has been called by the runtime from inside
		/// the finalizer and you should not reference other objects. Only unmanaged resources
		/// can be disposed.
		/// </summary>
		/// <param name="disposing">Indicates whether disposing should be performed.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearAll();
			}
			else
			{
				ClearNative();
			}
		}

		/// <summary>
		/// Disposes the <see cref="DShowLib.FrameFilter"/>.
		/// Called by the GC or directly by the user.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	//###
	//### Class FrameFilters (ICollection implementation for a collection of frame filter)
	//###
	
	/// <summary>
	/// Collection class for managing stream filters, which are removed from the stream.
	/// </summary>
	public class FrameFilters : CollectionBase
	{
		internal bool m_bReadOnly;

		internal unsafe void getDSNSFrameFilter(NativeFilterList* list)
		{
			UnsafeNativeMethods.ReserveFilterList(list, (uint)Count);
			for (int i = 0; i < Count; i++)
			{
				UnsafeNativeMethods.AddToFilterList(list, UnsafeNativeMethods.GetFrameFilter(this[i].getPtr()));
			}
		}

		/// <summary>
		/// Returns the member at the 0 based index `index'.
		/// </summary>
		public FrameFilter this[int index]
		{
			get
			{
				return ((FrameFilter)(List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		#region IList Member
		
		/// <summary>
		///  Adds a frame filter to the collection.
		/// </summary>
		/// <param name="value">The filter to add.</param>
        /// <returns>the position into which the new element was inserted, or -1 to indicate that the item
        /// was not inserted into the collection. 
        /// </returns>
        public int Add(FrameFilter value)
		{
			return (List.Add(value));
		}

        /// <summary>
        /// Determines the index of a specific item in the System.Collections.CollectionBase.
        ///</summary>
        ///<param name="value">The FrameFilter to locate in the System.Collections.CollectionBase.</param>
        ///<returns>The index of `value' if found in the list; otherwise, -1.</returns>
        public int IndexOf(FrameFilter value)
		{
			return (List.IndexOf(value));
		}

		/// <summary>
		/// Inserts a frame filter into the list at the 0 based index `index'.
		/// </summary>
		/// <param name="value">The filter to insert.</param>
		/// <remarks>
		/// <para>In a 0 based collection, index is equal to 0 - insert value at 
		/// the list begin.</para>
		/// <para>In a collection with N items, index is equal to N - insert it 
		/// at the end.</para>
		/// <para>index must be an integer expression</para>
		/// <para>0 &lt;= index &lt;= N where N is the number of items in the collection </para>
		/// </remarks>
		///
		public void Insert(int index, FrameFilter value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Removes the first occurrence of `val' from the collection.
		/// </summary>
		/// <param name="value">The filter to remove.</param>
		public void Remove(FrameFilter value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Determines whether the list contains a specific filter.
		/// </summary>
		/// <param name="value">The filter to locate in the list.</param>
		/// <returns>true if `value' is found in the list; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(FrameFilter value)
		{
			return (List.Contains(value));
		}

        /// <summary>
        /// Performs additional custom processes when inserting a new element into the System.Collections.CollectionBase
        /// instance.
        /// </summary>
        /// <param name="A_0">The zero-based index at which to insert value.</param>
        /// <param name="A_1">The new value of the element at index.</param>
        protected override void OnInsert(int A_0, object A_1)
		{
			if (m_bReadOnly)
			{
				throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

        /// <summary>
        /// Performs additional custom processes when removing an element from the System.Collections.CollectionBase
        /// instance.
        /// </summary>
        /// <param name="A_0">The zero-based index at which value can be found.</param>
        /// <param name="A_1">The value of the element to remove from index.</param>
        protected override void OnRemove(int A_0, object A_1)
		{
			if (m_bReadOnly)
			{
				throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

        /// <summary>
        /// Performs additional custom processes when setting a value in the System.Collections.CollectionBase
        /// instance.
        /// </summary>
        /// <param name="A_0">The zero-based index at which oldValue can be found.</param>
        /// <param name="A_1">The value to replace with newValue.</param>
        /// <param name="A_2">The new value of the element at index.</param>
        protected override void OnSet(int A_0, object A_1, object A_2)
		{
			if (m_bReadOnly)
			{
				throw new System.InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

        /// <summary>
        /// Performs additional custom processes before inserting a new element into the System.Collections.CollectionBase
        /// instance.
        /// </summary>
        /// <param name="value">The new value of the element at index.</param>
        protected override void OnValidate(object value)
		{
			FrameFilter v = (FrameFilter)(value);
		}

		#endregion
	}

} //namespace BRARERIX.Imaging
