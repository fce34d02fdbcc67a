/*
 * Document status codes from 0 to 3: error, unknown, and known with the document available or
 * unavailable.
 */
using  System;
using  System.Runtime.InteropServices;
using  System.Runtime.CompilerServices;

namespace  SolidWorks.Interop.swbrowser
{
    [Guid("9D31F6B4-4220-49E4-8BE8-F210D238DBB5")]
    public enum swPDMStatus_e
    {
        swPDMStatusError = 0,
        swPDMStatusUnknown = 1,
        swPDMStatusKnownAndAvailable = 2,
        swPDMStatusKnownAndUnavailable = 3
    }
}
