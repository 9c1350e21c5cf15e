/*
 * Copies a managed string into unmanaged ANSI memory on construction and hands it to native code
 * as an sbyte* through an implicit conversion. The block is released either by Dispose or, if that
 * is never called, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

internal class StringToAnsi : IDisposable
{
    public unsafe StringToAnsi(string str) {
        m_ptr = Marshal.StringToHGlobalAnsi(str).ToPointer();
    }

    private unsafe void _Dtor() {
        IntPtr ptr = new IntPtr(m_ptr);

        Marshal.FreeHGlobal(ptr);
    }

    ~StringToAnsi() {
        _Dtor();
    }

    // automatic conversion to the unmanaged pointer type
    public unsafe static implicit operator sbyte*(StringToAnsi s) {
        // The returned pointer stays valid only until Dispose or finalization frees the block.
        return (sbyte*)s.m_ptr;
    }

    // handles freeing the unmanaged pointer
    protected virtual unsafe void Dispose(bool disposing) {
        if (disposing) {
            IntPtr ptr = new IntPtr(m_ptr);

            Marshal.FreeHGlobal(ptr);
        }
        else {
            _Dtor();
        }
        // Nulling the field makes any later conversion yield null instead of freed memory.
        m_ptr = null;
    }

    public void Dispose() {
        Dispose(true);
        // Suppressing finalization keeps the finalizer from freeing the same block again.
        GC.SuppressFinalize(this);
    }

    private unsafe void* m_ptr;
}
