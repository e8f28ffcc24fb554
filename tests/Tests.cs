/*
 * Tests that after ManagedDeps.Setup, an assembly saved into an MSAL folder beside ManagedDeps's
 * own assembly loads from that folder, while an unknown name still throws. Also tests that the
 * delegate made by GetWindowHandler.NewDelegate returns the pointer it was given.
 */
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using ObriLia;
using ObriLia.MSAL;
using Xunit;

namespace Tests
{
    public class Tests
    {
        [Fact]
        public void SetupLoadsFromMsalFolder()
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(ManagedDeps).Assembly.Location)!, "MSAL");
            Directory.CreateDirectory(dir);
            var builder = new PersistedAssemblyBuilder(new AssemblyName("Emitted"), typeof(object).Assembly);
            builder.DefineDynamicModule("Emitted");
            builder.Save(Path.Combine(dir, "Emitted.dll"));
            ManagedDeps.Setup();
            Assert.Equal(dir, Path.GetDirectoryName(Assembly.Load("Emitted, Version=0.0.0.0").Location));
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("Absent"));
        }

        [Fact]
        public unsafe void DelegateReturnsHandle()
        {
            var hWnd = (HWND__*)4660;
            Assert.Equal((nint)hWnd, GetWindowHandler.NewDelegate(hWnd)());
        }
    }
}
