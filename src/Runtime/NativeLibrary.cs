/*
 * Wraps native library loading behind a per-platform bridge. BridgeFactory picks the bridge, and
 * NativeLibrary.Open turns a zero handle into null. NativeLibraryHandle closes its library from
 * the finalizer unless MarkReleased was called, and MemoryPinner pins a managed object for the
 * length of one callback.
 */
namespace com.teldevel.cps.Runtime
{
	using System;
	using System.Runtime.InteropServices;

	public class MemoryPinner
	{
		/// <summary>
		/// The address is valid only inside the callback, and the handle is freed in finally even
		/// if the callback throws. GCHandle.Alloc throws ArgumentException for objects holding
		/// references.
		/// </summary>
		public static T PinAndInvoke<T>(object target, Func<IntPtr, T> function)
		{
			var handle = GCHandle.Alloc(target, GCHandleType.Pinned);
			IntPtr address = handle.AddrOfPinnedObject();
			try
			{
				return function.Invoke(address);
			}
			finally
			{
				handle.Free();
			}
		}

		public static void PinAndRun(object target, Action<IntPtr> action)
		{
			var handle = GCHandle.Alloc(target, GCHandleType.Pinned);
			IntPtr address = handle.AddrOfPinnedObject();
			try
			{
				action.Invoke(address);
			}
			finally
			{
				handle.Free();
			}
		}
	}

	public class NativeLibrary
	{
		public static NativeLibraryHandle Open(string path)
		{
			IntPtr libraryHandle = BridgeFactory.CreateBridge().Open(path);
			if (libraryHandle == IntPtr.Zero)
			{
				return null;
			}
			return new NativeLibraryHandle(libraryHandle);
		}

		/// <summary>
		/// Delegates from GetDelegate point into the library, so the handle must stay reachable or
		/// be marked released while they are in use; once it is collected, the finalizer closes the
		/// library.
		/// </summary>
		public class NativeLibraryHandle
		{
			private readonly IntPtr handle;

			private INativeBridge bridge;

			private bool released;

			public void MarkReleased()
			{
				released = true;
			}

			public NativeLibraryHandle(IntPtr handle)
			{
				this.handle = handle;
				bridge = BridgeFactory.CreateBridge();
			}

			~NativeLibraryHandle()
			{
				if (!released)
				{
					bridge.Close(handle);
				}
			}

			public T GetDelegate<T>(string name) where T : Delegate
			{
				var functionPointer = bridge.GetSymbol(handle, name);
				var d = Marshal.GetDelegateForFunctionPointer(functionPointer, typeof(T));
				return d as T;
			}
		}
	}

	public class BridgeFactory
	{
		/// <summary>
		/// Windows and macOS get their own bridges; elsewhere, if the DefaultNativeBridge
		/// constructor throws, FallbackNativeBridge is used instead.
		/// </summary>
		public static INativeBridge CreateBridge()
		{
			if (PlatformInfo.IsWindows())
			{
				return new WindowsNativeBridge();
			}
			if (PlatformInfo.IsMacOS())
			{
				return new MacNativeBridge();
			}
			try
			{
				return new DefaultNativeBridge();
			}
			catch (Exception)
			{
				return new FallbackNativeBridge();
			}
		}
	}
}
