namespace com.teldevel.cps.Runtime
{
	using System;
	using System.Runtime.InteropServices;

	internal static class PlatformInfo
	{
		internal static bool IsWindows()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
		}

		internal static bool IsLinux()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
		}

		internal static bool IsMacOS()
		{
			return RuntimeInformation.IsOSPlatform(OSPlatform.OSX);
		}

		internal static bool Is64BitProcess()
		{
			return Environment.Is64BitProcess;
		}

		internal static bool IsArm()
		{
			return RuntimeInformation.ProcessArchitecture == Architecture.Arm;
		}

		internal static bool IsArm64()
		{
			return RuntimeInformation.ProcessArchitecture == Architecture.Arm64;
		}
	}

	public interface INativeBridge
	{
		IntPtr Open(string path);

		IntPtr GetSymbol(IntPtr handle, string name);

		void Close(IntPtr handle);
	}

	internal class WindowsNativeBridge : INativeBridge
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern IntPtr LoadLibraryW(string path);

		[DllImport("kernel32", CharSet = CharSet.Ansi)]
		private static extern IntPtr GetProcAddress(IntPtr handle, string name);

		[DllImport("kernel32")]
		private static extern bool FreeLibrary(IntPtr handle);

		public IntPtr Open(string path)
		{
			return LoadLibraryW(path);
		}

		public IntPtr GetSymbol(IntPtr handle, string name)
		{
			return GetProcAddress(handle, name);
		}

		public void Close(IntPtr handle)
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

		public IntPtr Open(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr GetSymbol(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void Close(IntPtr handle)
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

		public IntPtr Open(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr GetSymbol(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void Close(IntPtr handle)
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

		public IntPtr Open(string path)
		{
			return dlopen(path, 2);
		}

		public IntPtr GetSymbol(IntPtr handle, string name)
		{
			return dlsym(handle, name);
		}

		public void Close(IntPtr handle)
		{
			dlclose(handle);
		}
	}
}
