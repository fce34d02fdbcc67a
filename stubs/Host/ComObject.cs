// Part of the CAD host stand-in: the host hands its objects out through COM, so the code that
// receives them (StartVSTA's application, an event source's connection point) holds COM objects
// and releases them with Marshal.ReleaseComObject. This makes a stand-in object such a COM object.
using System;
using System.Runtime.InteropServices;

namespace HostStandIn
{
    public static class ComObject
    {
        [ComImport]
        [Guid("5B0D3C62-7F3E-4E8B-9C1A-2D4F6A8B0C11")]
        private class HostObject
        {
        }

        /// <summary>The object as a COM object of this process: a call through a COM interface on it reaches the object.</summary>
        public static object Wrap(object managed)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(managed);
            try
            {
                return Marshal.GetTypedObjectForIUnknown(unknown, typeof(HostObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
