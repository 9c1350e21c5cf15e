/*
 * Checks that both string wrappers give back their input through their pointer conversions and
 * that a Configuration returns the address it was built on.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Gis.Fdo.Providers.ATILSession;
using Xunit;

public class Tests
{
    [Fact]
    public unsafe void StringToAnsiReadsBackThroughSbytePointer() {
        using var s = new StringToAnsi("raster.tif");
        Assert.Equal("raster.tif", Marshal.PtrToStringAnsi((IntPtr)(sbyte*)s));
        s.Dispose(); // the using disposes it a second time
    }

    [Fact]
    public unsafe void StringToUniReadsBackThroughCharPointer() {
        using var s = new StringToUni("Gräße");
        // Non-ASCII letters catch any narrowing to one byte per character.
        Assert.Equal("Gräße", new string((char*)s));
        s.Dispose(); // the using disposes it a second time
    }

    [Fact]
    public unsafe void ConfigurationGivesBackTheBlock() {
        IntPtr block = Marshal.AllocHGlobal(sizeof(FdoATILConfiguration));
        try {
            Assert.Equal(block, (IntPtr)new Configuration(block, false).GetImpObj());
        }
        finally {
            Marshal.FreeHGlobal(block);
        }
    }
}
