/*
 * Converts each argument to an ANSI and a wide buffer, prints both read back through their pointer
 * conversions, then wraps an unmanaged block in a Configuration and checks that GetImpObj returns
 * that address.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Gis.Fdo.Providers.ATILSession;

internal class Example
{
    private static unsafe void Main(string[] args) {
        foreach (string arg in args) {
            using StringToAnsi ansi = new StringToAnsi(arg);
            using StringToUni uni = new StringToUni(arg);
            // Both usings end with each iteration, so the buffers are disposed before the next
            // argument.
            Console.WriteLine($"ansi: [{Marshal.PtrToStringAnsi((IntPtr)(sbyte*)ansi)}] uni: [{new string((char*)uni)}]");
        }

        // The native provider's part: a block that stands for its configuration object.
        IntPtr block = Marshal.AllocHGlobal(sizeof(FdoATILConfiguration));
        Configuration config = new Configuration(block, false);
        Console.WriteLine($"GetImpObj() points at the block: {(IntPtr)config.GetImpObj() == block}");
        Marshal.FreeHGlobal(block);

        Console.WriteLine($"defaults: {default(Configuration.DelayLoadBehaviour)}, {default(Configuration.ImageCacheStrategy)}, {default(Configuration.KeepImageFilesOpen)}");
    }
}
