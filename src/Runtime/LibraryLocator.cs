/*
 * Finds and loads native libraries by trying platform-specific file names across an ordered list
 * of directories. LoadLibrary turns a base name into a file name through the current OS's naming
 * scheme and returns the first handle that opens, in the order GetSearchPaths sets. When the
 * library-path environment variable is set, LoadProtectionLibrary first preloads a stub and the
 * runtime library from per-platform subfolders. Those handles are marked released so their
 * finalizers leave the libraries loaded; the main library is then loaded the usual way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace com.teldevel.cps.Runtime
{
	public class LibraryLocator
	{
		private static void AddEnvironmentLibraryPath(List<string> searchPaths)
		{
			string libraryPath = GetEnvironmentLibraryPath();
			if (libraryPath != null)
			{
				searchPaths.Add(libraryPath);
			}
		}

		public static NativeLibrary.NativeLibraryHandle LoadLibrary(string name)
		{
			return FindLibraryInSearchPaths(BuildFileName(name, GetNamingScheme()));
		}

		/// <summary>
		/// Example: cps_wupi_stub becomes cps_wupi_stub64.dll in a 64-bit Windows process,
		/// cps_wupi_stub32.dll in a 32-bit one, libcps_wupi_stub.so on Linux and
		/// libcps_wupi_stub.dylib otherwise.
		/// </summary>
		private static string BuildFileName(string name, LibraryNamingScheme namingScheme)
		{
			return namingScheme.GetFilePrefix() + name + namingScheme.GetFileSuffix();
		}

		/// <summary>
		/// Any platform that is neither Windows nor Linux gets the macOS scheme.
		/// </summary>
		private static LibraryNamingScheme GetNamingScheme()
		{
			if (PlatformInfo.IsWindows())
			{
				return new WindowsNamingScheme();
			}
			if (PlatformInfo.IsLinux())
			{
				return new LinuxNamingScheme();
			}
			return new MacNamingScheme();
		}

		/// <summary>
		/// Tries each search path in order and returns the first handle that opens, or null when
		/// none does.
		/// </summary>
		public static NativeLibrary.NativeLibraryHandle FindLibraryInSearchPaths(string fileName)
		{
			List<string> searchPaths = GetSearchPaths();
			for (int index = 0; index < searchPaths.Count; index++)
			{
				NativeLibrary.NativeLibraryHandle handle = TryLoad(Path.Combine(searchPaths[index], fileName));
				if (handle != null)
				{
					return handle;
				}
			}
			return null;
		}

		private static void AddAssemblyDirectory(List<string> searchPaths)
		{
			string directory = Path.GetDirectoryName(
				System.Reflection.Assembly.GetExecutingAssembly().Location);
			if (directory != null)
			{
				searchPaths.Add(directory);
			}
		}

		private static string GetEnvironmentLibraryPath()
		{
			return Environment.GetEnvironmentVariable("TELDEVEL_LIBRARY_PATH");
		}

		/// <summary>
		/// Tries basePath/subfolder/fileName, then basePath/fileName, so the base-path fallback
		/// repeats for every subfolder the caller loops over.
		/// </summary>
		private static NativeLibrary.NativeLibraryHandle TryLoadFromSubfolder(
			string basePath,
			string fileName,
			string subfolder)
		{
			NativeLibrary.NativeLibraryHandle handle = TryLoad(Path.Combine(basePath, subfolder, fileName));
			if (handle != null)
			{
				return handle;
			}
			return TryLoad(Path.Combine(basePath, fileName));
		}

        /// <summary>
        /// Adds directories only on Windows: the bin folder under the SDK environment variable,
        /// then a fixed folder under Program Files. Unset variables are skipped.
        /// </summary>
        private static void AddAxProtectorSdkPaths(List<string> searchPaths)
        {
            string? sdkPath;
            string? programFiles;

            if (!PlatformInfo.IsWindows())
            {
                return;
            }
            sdkPath = Environment.GetEnvironmentVariable("AXPROTECTOR_SDK");
            if (sdkPath != null)
            {
                searchPaths.Add(Path.Combine(sdkPath, "bin"));
            }
            programFiles = Environment.GetEnvironmentVariable("ProgramFiles");
            if (programFiles != null)
            {
                searchPaths.Add(Path.Combine(programFiles, "TELDEVEL-SYSTEMS/AxProtector/Devkit/bin"));
            }
        }

		/// <summary>
		/// For each search path and platform subfolder, tries the plain name before the prefixed
		/// one: cpsrt.so then libcpsrt.so on Linux, cpsrt.dll then cpsrt64.dll on 64-bit Windows. A
		/// found handle is marked released so its finalizer never closes the library.
		/// </summary>
		public static NativeLibrary.NativeLibraryHandle LoadFromPlatformSubfolders()
		{
			LibraryNamingScheme namingScheme = GetNamingScheme();
			string rt = "cpsrt";
			string plainFileName = rt + namingScheme.GetFileExtension();
			string fullFileName = BuildFileName(rt, namingScheme);
			List<string> subfolders = GetPlatformSubfolders();
			List<string> searchPaths = GetSearchPaths();
			for (int pathIndex = 0; pathIndex < searchPaths.Count; pathIndex++)
			{
				string searchPath = searchPaths[pathIndex];
				for (int subfolderIndex = 0; subfolderIndex < subfolders.Count; subfolderIndex++)
				{
					string subfolder = subfolders[subfolderIndex];
					NativeLibrary.NativeLibraryHandle handle = TryLoadFromSubfolder(searchPath, plainFileName, subfolder);
					if (handle != null)
					{
						handle.MarkReleased();
						return handle;
					}

					handle = TryLoadFromSubfolder(searchPath, fullFileName, subfolder);
					if (handle != null)
					{
						handle.MarkReleased();
						return handle;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Absolute Unix-style paths are checked for existence before opening. Relative and Windows
		/// paths, including the bare name from the empty search path, go straight to
		/// NativeLibrary.Open, which returns null when the bridge yields a zero handle.
		/// </summary>
		private static NativeLibrary.NativeLibraryHandle TryLoad(string path)
		{
			if (path.StartsWith("/") && !File.Exists(path))
			{
				return null;
			}
			return NativeLibrary.Open(path);
		}

		/// <summary>
		/// Later checks override earlier ones, so the architecture ranks aarch64 over armhf over
		/// x64 over x86, and mac overrides lin. Example: 64-bit x86 Linux gives cpsrt/lin/x64, then
		/// cpsrt/lin/x64-musl.
		/// </summary>
		private static List<string> GetPlatformSubfolders()
		{
			List<string> subfolders = new List<string>();
			string architecture = "x86";
			if (PlatformInfo.Is64BitProcess())
			{
				architecture = "x64";
			}

			if (PlatformInfo.IsArm())
			{
				architecture = "armhf";
			}

			if (PlatformInfo.IsArm64())
			{
				architecture = "aarch64";
			}

			string platform = "win";
			if (PlatformInfo.IsLinux())
			{
				platform = "lin";
			}

			if (PlatformInfo.IsMacOS())
			{
				platform = "mac";
			}

			subfolders.Add(Path.Combine("cpsrt", platform, architecture));
			if (platform == "lin")
			{
				subfolders.Add(Path.Combine("cpsrt", platform, architecture + "-musl"));
			}
			return subfolders;
		}

		/// <summary>
		/// The preloaded handles are discarded, but because they are marked released their
		/// libraries stay loaded. Only the final library's handle is returned, and its finalizer
		/// closes that library once the caller drops it.
		/// </summary>
		public static NativeLibrary.NativeLibraryHandle LoadProtectionLibrary()
		{
			if (GetEnvironmentLibraryPath() != null)
			{
				LoadLibrary("cps_wupi_stub")?.MarkReleased();
				LoadFromPlatformSubfolders();
			}
			return LoadLibrary("wibuscriptprotection");
		}

		/// <summary>
		/// Order: the executing assembly's directory, the library-path environment variable, the
		/// empty string (Path.Combine then passes the bare file name to the bridge), the Windows
		/// SDK folders, and on macOS /usr/local/lib/.
		/// </summary>
		private static List<string> GetSearchPaths()
		{
			var searchPaths = new List<string>();
			AddAssemblyDirectory(searchPaths);
			AddEnvironmentLibraryPath(searchPaths);
			searchPaths.Add("");

			AddAxProtectorSdkPaths(searchPaths);
			if (PlatformInfo.IsMacOS())
			{
				searchPaths.Add("/usr/local/lib/");
			}
			return searchPaths;
		}

        /// <summary>
        /// A file name is prefix + base name + architecture suffix + extension; only Windows uses a
        /// non-empty architecture suffix.
        /// </summary>
        private abstract class LibraryNamingScheme
		{
			public string? GetFileSuffix()
			{				
				return GetArchitectureSuffix() + GetFileExtension();
			}

			public abstract string? GetFilePrefix();

			public abstract string? GetFileExtension();

			public abstract string? GetPlatformName();

			public abstract string? GetArchitectureSuffix();
		}

		private class WindowsNamingScheme : LibraryNamingScheme
		{
			public override string GetFileExtension()
			{
				return ".dll";
			}

			public override string GetArchitectureSuffix()
			{
				if (!PlatformInfo.Is64BitProcess())
				{
					return "32";
				}
				return "64";
			}

			public override string? GetFilePrefix()
			{
				return "";
			}

			public override string GetPlatformName()
			{
				return "win";
			}
		}

		private class MacNamingScheme : LibraryNamingScheme
		{
			public override string GetFileExtension()
			{
				return ".dylib";
			}

			public override string GetArchitectureSuffix()
			{
				return "";
			}

			public override string GetFilePrefix()
			{
				return "lib";
			}

			public override string GetPlatformName()
			{
				return "macOS";
			}
		}

		private class LinuxNamingScheme : LibraryNamingScheme
		{
			public override string? GetFilePrefix()
			{
				return "lib";
			}

			public override string GetArchitectureSuffix()
			{
				return "";
			}

			public override string? GetFileExtension()
			{
				return ".so";
			}

			public override string GetPlatformName()
			{
				return "lin";
			}
		}
	}
}
