namespace com.teldevel.cps.Runtime
{
	using System;
	using System.Runtime.InteropServices;

	public class MemoryPinner
	{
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
			IntPtr libraryHandle = BridgeFactory.CreateBridge().QdXZt_lDZF(path);
			if (libraryHandle == IntPtr.Zero)
			{
				return null;
			}
			return new NativeLibraryHandle(libraryHandle);
		}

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
					bridge.HTf6iWDT2fGn(handle);
				}
			}

			public T GetDelegate<T>(string name) where T : Delegate
			{
				var functionPointer = bridge.bUj5JchlMVV636o(handle, name);
				var d = Marshal.GetDelegateForFunctionPointer(functionPointer, typeof(T));
				return d as T;
			}
		}
	}

	public class BridgeFactory
	{
		public static INativeBridge CreateBridge()
		{
			if (PlatformInfo.o6U9H3r5kZ3TMR5())
			{
				return new WindowsNativeBridge();
			}
			if (PlatformInfo.oa4fs0kO8aZL1())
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
