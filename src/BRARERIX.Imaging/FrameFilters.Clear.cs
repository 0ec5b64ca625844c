using System;
using System.Collections;

namespace BRARERIX.Imaging;
public partial class FrameFilters : System.Collections.CollectionBase
{
	/// <summary>
	/// Performs additional custom processes when clearing the contents of the collection:
	/// like the other changes, clearing is refused while the collection is readonly (live prepared).
	/// </summary>
	protected override void OnClear()
	{
		// Clear, Insert, Remove and Set all share this guard, which holds while the owning sink is
		// attached.
		if (m_bReadOnly)
		{
			throw new InvalidOperationException("FrameFilters collection is currently readonly.");
		}
	}
}
