/*
 * Hooks the current AppDomain's assembly resolution so unresolved assemblies load from an MSAL
 * folder beside the executing assembly; Setup must run before such loads occur.
 */
using System;
using System.IO;
using System.Reflection;

namespace ObriLia
{
    internal partial class ManagedDeps
    {
        string msalDir_;

        static string AssemblyName(string assemblyIdentity)
        {
            int commaLoc = assemblyIdentity.IndexOf(',');
            // No comma means a bare name: "Foo, Version=1.0" gives "Foo", and "Foo" stays "Foo".
            int nameEnd = (commaLoc >= 0) ? commaLoc : assemblyIdentity.Length;
            return assemblyIdentity.Substring(0, nameEnd);
        }

        public ManagedDeps(string subDir)
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            msalDir_ = Path
                .GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                ! + sep + subDir + sep;
        }

        Assembly? Resolve(object? sender, ResolveEventArgs args)
        {
            string path = msalDir_ + AssemblyName(args.Name) + ".dll";
            // Returning null for a missing file leaves resolution to other handlers.
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }

        public static void Setup()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ManagedDeps("MSAL").Resolve;
        }
    }
}
