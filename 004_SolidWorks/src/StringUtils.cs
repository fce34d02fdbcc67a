using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace SolidWorks
{
    /// <summary>
    /// Keeps these helpers out of COM type information for the add-in assembly.
    /// </summary>
    [ComVisible(false)]
    static public class StringUtils
    {
        /// <summary>Loads the specified string resource from a module.</summary>
        /// <param name="hInstance">The handle to an instance of an executable (.exe) file or to a library (.dll) file that contains the string resource.
        /// To get an HMODULE in .NET you can call the GetModuleHandle function which converts the path of the .dll to an HMODULE.
        /// </param>
        /// <param name="uID">The ID for the resource to be loaded.</param>
        /// <param name="lpBuffer">The buffer in which the resource is copied and null-terminated.</param>
        /// <param name="nBufferMax">The size of the buffer in TCHARs, including the null TCHAR. A string resource cannot be larger than 4,097 TCHARs (4K).</param>
        /// <returns>If the function succeeds, the return value is the number of TCHARs (byte pair characters or wide characters) copied to the buffer, not including the null-termination character.
        /// If the function fails, the return value is zero.
        /// To get extended error information, call GetLastError. GetLastError can return ERROR_RESOURCE_DATA_NOT_FOUND when there are no strings in the block.
        /// </returns>
        [DllImport("User32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        static extern int LoadString(IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);

        /// <summary>Retrieves a module handle for the specified module. The module must have been loaded by the calling process.</summary>
        /// <param name="lpModuleName">The name of the loaded module (either a .dll or .exe file). If the file name extension is omitted, the default library extension .dll is appended.</param>
        /// <returns>If the function succeeds, the return value is a handle to the module.</returns>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>Returns the string resource with the specified ID from the given module.</summary>
        /// <param name="hModule">Module handle containing resources. Typically returned from GetModuleHandle.</param>
        /// <param name="resourceID">Unique ID of resource to retrieve.</param>
        public static string GetResourceString(IntPtr hModule, uint resourceID)
        {
            StringBuilder sb = new StringBuilder(255);
            // The size is counted in characters, not bytes, and LoadString stops at that size
            // including its null terminator. With a capacity of 255 this passes 256, so any string
            // longer than 255 characters comes back cut to 255. The count LoadString returns is
            // not checked, so a caller cannot tell a missing ID from an empty string.
            LoadString(hModule, resourceID, sb, sb.Capacity + 1);
            return sb.ToString();
        }

        /// <summary>Retrieves a module handle to the SolidWorks localized string resource library (sldresu.dll).</summary>
        /// <param name="lanrolioLanguage">The SolidWorks language ID.
        /// Language IDs identify the language of the string resource library.
        /// Valid language IDs include "en-US" (English-Unites States), "fr" (French), "zh" (Chinese, Simplified), "zh-hant" (Chinese, Traditional), "cs" (Czech), "de" (German), "es" (Spanish), "it" (Italian), "ja" (Japanese), "ko" (Korean), "tur" (Turkish)
        /// Use IGetUserPreferenceiLanguageString and SetUserPreferenceiLanguageString for getting and setting the language ID.
        /// The language specified here is the language of the strings returned by this function and GetSolidWorksString.
        /// </param>
        /// <param name="handle">The handle to an instance of an executable (.exe) file or to a library (.dll) file that contains the string resource.
        /// To get an HMODULE in .NET you can call the GetModuleHandle function which converts the path of the .dll to an HMODULE.
        /// </param>
        /// <returns>True if the module handle is found, false otherwise.</returns>
        public static bool GetSolidWorksResourceModuleHandle(string lanrolioLanguage, out IntPtr handle)
        {
            const string sldresuDLL = @"sldresu.dll";

            // This is the folder of the host executable, since the add-in runs inside the host
            // process. It is not the add-in's own folder. For "fr", the path built is <host
            // folder>\lang\fr\sldresu.dll.
            string lanrolioPath;
            using (Process current = Process.GetCurrentProcess())
            {
                lanrolioPath = Path.GetDirectoryName(current.MainModule.FileName);
            }
            lanrolioPath += @"\lang\" + lanrolioLanguage + @"\" + sldresuDLL;

            if (!File.Exists(lanrolioPath))
            {
                // An out parameter must be assigned on every return path, so the failure path sets
                // Zero.
                handle = IntPtr.Zero;
                return false;
            }

            // GetModuleHandle only finds a module this process has already loaded and never loads
            // one. Passing the full path ties the lookup to this language's copy of sldresu.dll
            // rather than any module with the same file name. A copy on disk that is not loaded
            // gives no handle, and LoadString with a zero handle would read the host executable.
            handle = GetModuleHandle(lanrolioPath);
            return handle != IntPtr.Zero;
        }

        /// <summary>Returns the string localized to the specified language. For instance, calling with French would return French text from the appropriate string resource.</summary>
        /// <param name="lanrolioLanguage">The SolidWorks language ID.
        /// Language IDs identify the language of the string resource library.
        /// Valid language IDs include "en-US" (English-Unites States), "fr" (French), "zh" (Chinese, Simplified), "zh-hant" (Chinese, Traditional), "cs" (Czech), "de" (German), "es" (Spanish), "it" (Italian), "ja" (Japanese), "ko" (Korean), "tur" (Turkish)
        /// Use IGetUserPreferenceiLanguageString and SetUserPreferenceiLanguageString for getting and setting the language ID.
        /// The language specified here is the language of the strings returned by this function and GetSolidWorksString.
        /// </param>
        /// <param name="stringID">Unique string ID.</param>
        /// <returns>String corresponding to desired resource ID in desired language.</returns>
        public static string GetSolidWorksString(string lanrolioLanguage, uint stringID)
        {
            IntPtr handle;
            // Get the resource - sldresu dll for the specified SolidWorks language
            if (!GetSolidWorksResourceModuleHandle(lanrolioLanguage, out handle))
            {
                // if e.g. lang/fr/sldresu.dll does not exist or is not loaded
                return "";
            }

            // An unknown language folder already returned an empty string above, so both kinds of
            // failure reach the caller as "".
            return GetResourceString(handle, stringID);
        }
    }
}
