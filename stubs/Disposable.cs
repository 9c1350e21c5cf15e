// Stand-in for the base class of the outside managed runtime, which no registry serves:
// it only keeps the native pointer that it is handed.
using System;

namespace OSGeo.FDO.Runtime
{
	public class Disposable
	{
		public Disposable(IntPtr unmanaged, bool autoDelete)
		{
			UnmanagedObject = unmanaged;
		}

		public IntPtr UnmanagedObject { get; }
	}
}
