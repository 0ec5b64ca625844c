using DShowLib;
using System;

namespace BRARERIX.Imaging
{
	public partial class MediaStreamContainer
	{
		/// <summary>
		/// Creates a <see cref="BRARERIX.Imaging.MediaStreamContainer"/> for one of the standard containers.
		/// </summary>
		/// <param name="container">The standard container to use.</param>
		public unsafe MediaStreamContainer(StandardContainer container)
		{
			// The new object owns the created native container and releases it on Dispose.
			m_ppContainer = Native.createContainer(container);
		}

		/// <summary>Creates the wrapper of a native container. The new object owns the container and releases it on Dispose.</summary>
		internal unsafe MediaStreamContainer(NativeMediaContainer* container)
		{
			m_ppContainer = container;
		}

		/// <summary>Returns the name of the container.</summary>
		public unsafe string Name
		{
			get
			{
				return Native.getContainerName(m_ppContainer);
			}
		}

		/// <summary>Returns all available media stream containers.</summary>
		public static unsafe MediaStreamContainer[] MediaStreamContainers
		{
			get
			{
				// Every enumerated pointer is wrapped in a new owning object. Each element of the
				// returned array must therefore be disposed by the caller.
				NativeMediaContainer*[] containers = Native.enumContainers();
				MediaStreamContainer[] list = new MediaStreamContainer[containers.Length];
				for (int i = 0; i < containers.Length; i++)
				{
					// An empty enumeration yields an empty array, not null.
					list[i] = new MediaStreamContainer(containers[i]);
				}
				return list;
			}
		}
	}
}
