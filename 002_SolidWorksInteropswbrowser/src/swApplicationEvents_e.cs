/*
 * Event identifiers for the application-level event set, where only swDestroy, numbered 1, is
 * defined.
 */
using  System;
using  System.Runtime.InteropServices;
using  System.Runtime.CompilerServices;

namespace  SolidWorks.Interop.swbrowser
{
    [Guid("114CE7D9-19E0-47D0-8F9F-E1ED5CC36F9D")]
    public enum swApplicationEvents_e
    {
        swDestroy = 1
    }
}
