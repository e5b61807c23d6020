/*
 * Redirects the runtime's lookup of the CBIOS4NET assembly to a file that matches the process
 * bitness. Initialize creates a MultiplatformAssemblyLoader, which subscribes to
 * AppDomain.AssemblyResolve. When a requested name starts with the identity name, the handler
 * unsubscribes itself and loads the x64 or x86 identity, chosen by Environment.Is64BitProcess and
 * optionally placed under a given folder. Initialize has to run before anything needs that
 * assembly, because the resolve event fires only after normal probing fails. Each call adds
 * another subscribed loader.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace drateTro.Global
{
    public static class CBIOSLoaderHelper
    {
        public static void Initialize() => Initialize(null);
        public static void Initialize(string? location)
        {
            // The loader is not stored anywhere; the event delegate created in its constructor
            // references it and keeps it alive. A null location leaves the file names relative.
            new MultiplatformAssemblyLoader("CBIOS4NET", CBIOSx86Identity, CBIOSx64Identity, location);
        }
        /// <summary>
        /// Immutable pair: the simple assembly name to load and the file name used as its code
        /// base.
        /// </summary>
        private class AssemblyIdentity
        {
            public AssemblyIdentity(string assemblyName, string fileName)
            {
                _assemblyName = assemblyName;
                _fileName = fileName;
            }
            public string AssemblyName => _assemblyName;
            public string FileName => _fileName;
            private string _assemblyName;
            private string _fileName;
        }

        private class MultiplatformAssemblyLoader
        {
            private string _assemblyIdentityName;
            private AssemblyIdentity _x86AssemblyIdentity;
            private AssemblyIdentity _x64AssemblyIdentity;
            private string? _location;

            public MultiplatformAssemblyLoader(string assemblyIdentityName, AssemblyIdentity x86AssemblyIdentity,
                AssemblyIdentity x64AssemblyIdentity, string? location)
            {
                _assemblyIdentityName = assemblyIdentityName;
                _x86AssemblyIdentity = x86AssemblyIdentity;
                _x64AssemblyIdentity = x64AssemblyIdentity;
                _location = location;
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            }

            /// <summary>
            /// Parses the requested display name, so its version, culture and key parts carry over,
            /// then swaps in the simple name and code base of the identity for this bitness. With
            /// location C:\app in a 64-bit process the code base becomes C:\app\CBIOS4NET64.dll.
            /// </summary>
            private Assembly LoadAssembly(string requedName)
            {
                try
                {
                    // If reading the current process handle throws, the load fails with
                    // InvalidProgramException before any assembly is touched.
                    var p = Process.GetCurrentProcess().Handle;
                }
                catch
                {
                    throw new InvalidProgramException($@"Failed to load assembly '{requedName}'");
                }
                AssemblyIdentity assembly;
                if (Environment.Is64BitProcess)
                {
                    assembly = _x64AssemblyIdentity;
                }
                else
                {
                    assembly = _x86AssemblyIdentity;
                }
                AssemblyName name = new AssemblyName(requedName);
                name.Name = assembly.AssemblyName;
                name.CodeBase = assembly.FileName;
                if (_location != null)
                {
                    name.CodeBase = Path.Combine(_location, name.CodeBase);
                }
                var result = Assembly.Load(name);
                if (null == result)
                {
                    throw new InvalidProgramException($@"Failed to load assembly '{name}'");
                }
                return result;
            }

            private Assembly? CurrentDomain_AssemblyResolve(object? sender, ResolveEventArgs args)
            {
                // This is a case-insensitive prefix test on the full display name, so a request
                // for "cbios4net64, Version=..." also matches the prefix "CBIOS4NET".
                if (args.Name.StartsWith(_assemblyIdentityName, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Unsubscribing first makes this handler answer at most one request. It also
                    // keeps the Assembly.Load below from re-entering this handler.
                    AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
                    return LoadAssembly(args.Name);
                }
                // Null tells the runtime that this handler does not supply the assembly.
                return null;
            }

        }


        /// <summary>
        /// The 64-bit entry differs from the 32-bit one in both the simple name and the DLL name.
        /// </summary>
        static readonly AssemblyIdentity CBIOSx86Identity = new AssemblyIdentity("CBIOS4NET", "CBIOS4NET.dll");
        static readonly AssemblyIdentity CBIOSx64Identity = new AssemblyIdentity("CBIOS4NET64", "CBIOS4NET64.dll");
    }
}
