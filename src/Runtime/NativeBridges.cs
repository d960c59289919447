namespace com.teldevel.cps.Runtime
{
	using System;
	using System.Runtime.InteropServices;

	internal static class PlatformInfo
	{
		internal static bool o6U9H3r5kZ3TMR5()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
		}

		internal static bool mBTVNbmdDYWjC()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
		}

		internal static bool oa4fs0kO8aZL1()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.OSX);
		}

		internal static bool wt()
		{
			return Environment.Is64BitProcess;
		}

		internal static bool vnESIX3134N()
		{
			return RuntimeInformation.ProcessArchitecture == Architecture.Arm;
		}

		internal static bool uAdPwStBrGik3()
		{
			return RuntimeInformation.ProcessArchitecture == Architecture.Arm64;
		}
	}

	public interface INativeBridge
	{
		IntPtr QdXZt_lDZF(string path);

		IntPtr bUj5JchlMVV636o(IntPtr handle, string name);

		void HTf6iWDT2fGn(IntPtr handle);
	}

	internal class WindowsNativeBridge : INativeBridge
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern IntPtr LoadLibraryW(string path);

		[DllImport("kernel32", CharSet = CharSet.Ansi)]
		private static extern IntPtr GetProcAddress(IntPtr handle, string name);

		[DllImport("kernel32")]
		private static extern bool FreeLibrary(IntPtr handle);

		public IntPtr QdXZt_lDZF(string path)
		{
			return LoadLibraryW(path);
		}

		public IntPtr bUj5JchlMVV636o(IntPtr handle, string name)
		{
			return GetProcAddress(handle, name);
		}

		public void HTf6iWDT2fGn(IntPtr handle)
		{
			FreeLibrary(handle);
		}
	}

	internal class MacNativeBridge : INativeBridge
	{
		[DllImport("libdl")]
		private static extern IntPtr dlopen(string path, int mode);

		[DllImport("libdl")]
		private static extern IntPtr dlsym(IntPtr handle, string name);

		[DllImport("libdl")]
		private static extern int dlclose(IntPtr handle);

		public IntPtr QdXZt_lDZF(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr bUj5JchlMVV636o(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void HTf6iWDT2fGn(IntPtr handle)
		{
			dlclose(handle);
		}
	}

	internal class DefaultNativeBridge : INativeBridge
	{
		[DllImport("libdl.so.2")]
		private static extern IntPtr dlopen(string path, int mode);

		[DllImport("libdl.so.2")]
		private static extern IntPtr dlsym(IntPtr handle, string name);

		[DllImport("libdl.so.2")]
		private static extern int dlclose(IntPtr handle);

		[DllImport("libdl.so.2")]
		private static extern IntPtr dlerror();

		public DefaultNativeBridge()
		{
			// throws DllNotFoundException where libdl.so.2 cannot be loaded
			dlerror();
		}

		public IntPtr QdXZt_lDZF(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr bUj5JchlMVV636o(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void HTf6iWDT2fGn(IntPtr handle)
		{
			dlclose(handle);
		}
	}

	internal class FallbackNativeBridge : INativeBridge
	{
		[DllImport("libc")]
		private static extern IntPtr dlopen(string path, int mode);

		[DllImport("libc")]
		private static extern IntPtr dlsym(IntPtr handle, string name);

		[DllImport("libc")]
		private static extern int dlclose(IntPtr handle);

		public IntPtr QdXZt_lDZF(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr bUj5JchlMVV636o(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void HTf6iWDT2fGn(IntPtr handle)
		{
			dlclose(handle);
		}
	}
}
