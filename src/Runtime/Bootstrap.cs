namespace com.teldevel.cps.Runtime
{
	using System;
	using System.IO;
	using System.Reflection;

	internal static class TargetFrameworkPatcher
	{
		private const int ProtocolVersion = 4;

		internal static void Initialize()
		{
			RuntimeSession session = RuntimeSession.GetInstance();
			Assembly assembly = typeof(TargetFrameworkPatcher).Assembly;
			session.RegisterAndVerify(
				new IntPtr(ProtocolVersion),
				IntPtr.Zero,
				Environment.ProcessPath,
				assembly.ManifestModule.ModuleVersionId.ToByteArray(),
				Environment.ProcessId,
				IntPtr.Zero,
				0,
				File.ReadAllBytes(assembly.Location));
			StringTable.SetRuntime(session);
			AssemblyLoader.InstallAssemblyResolver(session);
		}
	}
}
