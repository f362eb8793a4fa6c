/*
 * These tests cover UnmanagedDllLoader.Assign. It fills static delegate fields marked UnmanagedDll
 * from a native library chosen by PROCESSOR_ARCHITECTURE, either through a table keyed by
 * architecture or from a plain file name. WithArchitecture sets that variable for one call and
 * restores it afterwards, so results do not depend on the host. Fields are nulled before each
 * Assign because the loader leaves already bound fields as they are.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Gardenor.Common.Helpers;
using Xunit;

namespace Gardenor.Tests
{
    public class UnmanagedDllLoaderTests
    {
        /// <summary>
        /// StdCall with a handle in and a uint out; this one delegate type serves every field in
        /// both classes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint CloseInvoker(IntPtr handle);

        public static class Bound
        {
            [UnmanagedDll(EntryPoint = "OtdCloseTouchScreen")]
            public static CloseInvoker Close;

            [UnmanagedDll]
            public static CloseInvoker OtdDeleteCallbackManager;

            /// <summary>
            /// Carries no attribute, so Assign must leave it null.
            /// </summary>
            public static CloseInvoker NotMarked;
        }

        public static class Missing
        {
            [UnmanagedDll(EntryPoint = "OtdCloseTouchScreen")]
            public static CloseInvoker Close;

            /// <summary>
            /// Names an export the library lacks, to force EntryPointNotFoundException.
            /// </summary>
            [UnmanagedDll(EntryPoint = "NoSuchExport")]
            public static CloseInvoker Absent;
        }

        private static void WithArchitecture(string arch, Action action)
        {
            // Kept so the finally block can put the variable back; an old null value removes the
            // variable again.
            string old = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", arch);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", old);
            }
        }

        [Fact]
        public void AssignBindsMarkedFieldsByTableOrByArchitectureSuffix()
        {
            Bound.Close = null;
            Bound.OtdDeleteCallbackManager = null;
            // The table maps the current architecture name straight to a file name.
            WithArchitecture("AMD64", () => UnmanagedDllLoader.Assign(typeof(Bound), new Dictionary<string, string> { { "AMD64", "Otd.amd64.dll" } }));
            Assert.NotNull(Bound.Close);
            // The field name is the export when EntryPoint is empty.
            Assert.Equal(0u, Bound.OtdDeleteCallbackManager(IntPtr.Zero));
            Assert.Null(Bound.NotMarked);
            // A bad handle is refused by the stand-in driver.
            Assert.Equal(1u, Bound.Close(new IntPtr(1)));

            // Fields already bound stay; the plain name falls back to Name.ARCH.dll.
            CloseInvoker mine = h => 42;
            Bound.Close = mine;
            Bound.OtdDeleteCallbackManager = null;
            // The variable is given in lower case here, and the plain name Otd.dll still resolves
            // to a loadable library.
            WithArchitecture("amd64", () => UnmanagedDllLoader.Assign(typeof(Bound), "Otd.dll"));
            Assert.Same(mine, Bound.Close);
            Assert.NotNull(Bound.OtdDeleteCallbackManager);
        }

        [Fact]
        public void AssignRefusesUnknownArchitectureMissingLibraryAndMissingExport()
        {
            var table = new Dictionary<string, string> { { "AMD64", "Otd.amd64.dll" } };
            // ARM64 has no table entry, so Assign throws before any library is loaded.
            WithArchitecture("ARM64", () => Assert.Throws<PlatformNotSupportedException>(() => UnmanagedDllLoader.Assign(typeof(Missing), table)));
            WithArchitecture("AMD64", () => Assert.Throws<DllNotFoundException>(() => UnmanagedDllLoader.Assign(typeof(Missing), "NoSuchLibrary.dll")));

            Missing.Close = null;
            Missing.Absent = null;
            // Close exists but Absent does not; both stay null afterwards, so a failed export
            // leaves no partial binding.
            WithArchitecture("AMD64", () => Assert.Throws<EntryPointNotFoundException>(() => UnmanagedDllLoader.Assign(typeof(Missing), table)));
            Assert.Null(Missing.Close);
            Assert.Null(Missing.Absent);
        }
    }
}
