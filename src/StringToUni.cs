/*
 * Copies a managed string into unmanaged UTF-16 memory and exposes it to native code as a char*
 * through an implicit conversion. Dispose releases the block, with the finalizer as a fallback
 * when Dispose is skipped.
 */
using System;
using System.Runtime.InteropServices;

internal class StringToUni : IDisposable
{
    public unsafe StringToUni(string str) {
        m_ptr = Marshal.StringToHGlobalUni(str).ToPointer();
    }

    private unsafe void _Dtor() {
        IntPtr ptr = new IntPtr(m_ptr);

        Marshal.FreeHGlobal(ptr);
    }

    ~StringToUni() {
        _Dtor();
    }

    // automatic conversion to the unmanaged pointer type
    public unsafe static implicit operator char*(StringToUni s) {
        // The pointer is only usable until Dispose or finalization frees the block.
        return (char*)s.m_ptr;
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
        // After freeing, the field is cleared, so a later conversion yields null.
        m_ptr = null;
    }

    public void Dispose() {
        Dispose(true);
        // Without this call, the finalizer would free the already-released block again.
        GC.SuppressFinalize(this);
    }

    private unsafe void* m_ptr;
}
