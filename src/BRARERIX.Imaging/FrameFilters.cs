using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging;
//###
//### Class FrameFilters (ICollection implementation for a collection of frame filter)
//###

/// <summary>
/// Collection class for managing stream filters, which are removed from the stream.
/// </summary>
public partial class FrameFilters : CollectionBase
{
	/// <summary>
	/// True between the sink's PreAttach and PostDetach. While it is set, every mutating hook below
	/// throws, but reads still work.
	/// </summary>
	internal bool m_bReadOnly;

	public FrameFilters()
	{
		m_bReadOnly = false;
	}

	/// <summary>
	/// Returns the member at the 0 based index `index'.
	/// </summary>
	public FrameFilter this[int index]
	{
		get
		{
			// The cast holds for stored items because OnValidate admits only FrameFilter
			// references.
			return (FrameFilter)base.List[index];
		}
		set
		{
			// Runs OnValidate and OnSet first, so the assignment is refused while the collection
			// is read-only.
			base.List[index] = value;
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
		// CollectionBase runs OnValidate and OnInsert first. When either refuses, nothing is added
		// and the exception propagates instead of a -1 result.
		return base.List.Add(value);
	}

	/// <summary>
	/// Determines the index of a specific item in the System.Collections.CollectionBase.
	///</summary>
	///<param name="value">The FrameFilter to locate in the System.Collections.CollectionBase.</param>
	///<returns>The index of `value' if found in the list; otherwise, -1.</returns>
	public int IndexOf(FrameFilter value)
	{
		return base.List.IndexOf(value);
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
		// Out-of-range indices throw ArgumentOutOfRangeException; with 3 items, Insert(3, f)
		// appends.
		base.List.Insert(index, value);
	}

	/// <summary>
	/// Removes the first occurrence of `val' from the collection.
	/// </summary>
	/// <param name="value">The filter to remove.</param>
	public void Remove(FrameFilter value)
	{
		// Only the first match is removed. A filter not in the list makes CollectionBase throw
		// ArgumentException.
		base.List.Remove(value);
	}

	/// <summary>
	/// Determines whether the list contains a specific filter.
	/// </summary>
	/// <param name="value">The filter to locate in the list.</param>
	/// <returns>true if `value' is found in the list; otherwise, false.</returns>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool Contains(FrameFilter value)
	{
		return base.List.Contains(value);
	}

	/// <summary>
	/// Performs additional custom processes when inserting a new element into the System.Collections.CollectionBase
	/// instance.
	/// </summary>
	/// <param name="index">The zero-based index at which to insert value.</param>
	/// <param name="value">The new value of the element at index.</param>
	protected override void OnInsert(int index, object value)
	{
		// Add also passes through here, so both Add and Insert are refused while read-only.
		if (m_bReadOnly)
		{
			throw new InvalidOperationException("FrameFilters collection is currently readonly.");
		}
	}

	/// <summary>
	/// Performs additional custom processes when removing an element from the System.Collections.CollectionBase
	/// instance.
	/// </summary>
	/// <param name="index">The zero-based index at which value can be found.</param>
	/// <param name="value">The value of the element to remove from index.</param>
	protected override void OnRemove(int index, object value)
	{
		if (m_bReadOnly)
		{
			throw new InvalidOperationException("FrameFilters collection is currently readonly.");
		}
	}

	/// <summary>
	/// Performs additional custom processes when setting a value in the System.Collections.CollectionBase
	/// instance.
	/// </summary>
	/// <param name="index">The zero-based index at which oldValue can be found.</param>
	/// <param name="oldValue">The value to replace with newValue.</param>
	/// <param name="newValue">The new value of the element at index.</param>
	protected override void OnSet(int index, object oldValue, object newValue)
	{
		if (m_bReadOnly)
		{
			throw new InvalidOperationException("FrameFilters collection is currently readonly.");
		}
	}

	/// <summary>
	/// Performs additional custom processes before inserting a new element into the System.Collections.CollectionBase
	/// instance.
	/// </summary>
	/// <param name="value">The new value of the element at index.</param>
	protected override void OnValidate(object value)
	{
		// The cast throws InvalidCastException for anything that is not a FrameFilter. The base
		// null check is not called, and casting null succeeds, so null is accepted.
		_ = (FrameFilter)value;
	}

	#endregion
}
