using System;
using System.Reflection;

namespace com.teldevel.cps.Runtime
{
    internal static class AssemblyLoader
    {
        private static readonly int DontObfuscateMe = 0;
        private static Assembly s_obfuscated_DLL = null;

        static internal Assembly
            LoadEmbeddedAssembly(RuntimeSession sm)
        {
            byte[] bytes = sm.FetchPayload(DontObfuscateMe);
            if (bytes.Length > 0)
                return System.Reflection.Assembly.Load(bytes);
            else
                return System.Reflection.Assembly.GetExecutingAssembly();
        }

        static private Assembly AssemblyResolve(object sender,
                                                ResolveEventArgs args)
        {
            if (String.Equals(s_obfuscated_DLL.FullName,
                              args.Name,
                              StringComparison.OrdinalIgnoreCase))
                return s_obfuscated_DLL;

            return null;
        }

        static internal void InstallAssemblyResolver(RuntimeSession sm)
        {
            if (DontObfuscateMe == -1)
                return;

            s_obfuscated_DLL = LoadEmbeddedAssembly(sm);


            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
        }
    }
}
