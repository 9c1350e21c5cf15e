/*
 * Wraps a native ATIL configuration object: the internal constructor passes the pointer and its
 * auto-delete flag to the base class, and GetImpObj reinterprets that stored handle as a typed
 * native pointer. Three nested enums name configuration option values.
 */
using System;
using OSGeo.FDO.Runtime;

namespace Autodesk.Gis.Fdo.Providers.ATILSession
{
	public class Configuration : Disposable
	{
		internal Configuration(IntPtr unmanaged, bool autoDelete)
			: base(unmanaged, autoDelete)
		{
		}

		/// <summary>
		/// The cast is unchecked; a zero handle yields a null pointer.
		/// </summary>
		internal unsafe FdoATILConfiguration* GetImpObj()
		{
			return (FdoATILConfiguration*)UnmanagedObject.ToPointer();
		}
		public enum DelayLoadBehaviour
		{
			DelayLoadBehaviour_TreatAsDirectLoad = 2,
			DelayLoadBehaviour_Enable = 1,
			DelayLoadBehaviour_Disable = 0
		}

		public enum ImageCacheStrategy
		{
			ImageCacheStrategy_Memory = 2,
			ImageCacheStrategy_FIFO = 1,
			ImageCacheStrategy_NoCache = 0
		}

		public enum KeepImageFilesOpen
		{
			KeepImageFilesOpen_MultiResOnly = 2,
			KeepImageFilesOpen_Always = 1,
			KeepImageFilesOpen_Never = 0
		}
	}
}
