/*
 * Collects version-dependent constants for the host build. These are assembly metadata strings,
 * the major version as text and as a number, add-in registration names and titles, and GUID
 * strings for VSTA host add-ins and CircuitWorks components. The class cannot be instantiated. Its
 * one method rebuilds a license string at run time from an encoded byte array.
 */
using System;

/// <summary>
///  Class defines SolidWorks version dependent constants.
/// </summary>
class SwVersion
{
  // Constants required by .NET framework
  public const string SwCompany            = "Tellenix Systèmes SolidWorks Corporation";
  public const string SWCopyright          = "© 2019 Tellenix Systèmes SolidWorks Corp.";
  public const string SWTrademark          = "";
  public const string SWCulture            = "";
  /// <summary>
  /// App and file versions are equal, and their major part 28 matches SolidWorksMajorVersion.
  /// </summary>
  public const string SWAppVersion         = "28.0.0.0156";
  public const string SWFileVersion        = "28.0.0.0156";

  // Misc version constants
  public const string SolidWorksMajorVersion       = "28";
  public const string SolidWorksVersion            = "2020";
  /// <summary>
  /// Nothing derives the version values from one another, so this number, SolidWorksMajorVersion
  /// and the .28 suffix of the add-in ProgIDs must be changed together.
  /// </summary>
  public const int SolidWorksMajorVersionNumber    = 28;
  
  // Constants for SOLIDWORKS Social
  public const string SwSocial_Addin        = "SwSocial.SwAddin.28";
  public const string SwSocial_Description  = "SOLIDWORKS Social 2020";
  public const string SwSocial_Title        = "SOLIDWORKS Social 2020";

  // Constants for SOLIDWORKS Forum
  public const string SwForum_Addin         = "SldForum.SwAddin.28";
  public const string SwForum_Description   = "SOLIDWORKS Forum 2020";
  public const string SwForum_Title         = "SOLIDWORKS Forum 2020";

  // Constants for XPS Driver
  public const string SwXps_Addin           = "SwXPS.SwAddin.28";
  public const string SwXps_Title           = "SOLIDWORKS XPS Driver 2020";   

   // Guids for VSTA Host Add-ins
  public const string SLDXps_GUID           = "144be7ca-bbe9-433a-978f-467e8ded683a";
  public const string SLDSocial_GUID        = "ef3af683-b2d0-4797-ac05-dce88f318cd9";
  public const string SLDForum_GUID         = "184067a7-1e9c-40b7-aadf-bc3561ee03e6";
  public const string PartReviewer_GUID     = "4432144f-3ce1-4498-852e-34a72d39e7f6";
  public const string OuterDispProxy_GUID   = "164adda3-ea13-46ee-8283-5c2e570a9fb3";
  public const string SwFeedback_SendFeedback_GUID = "659d7e1d-60f7-4c0c-b7c7-e32b9ce35397";
  public const string CWLite_GUID = "1bd40982-4738-4625-a46e-431e2179ad97";
  
  // CircuitWorks (EDS)
  public const string CircuitWorks_Main_GUID         = "de231369-f338-4851-8842-37c67f493077";
  public const string CircuitWorks_ICwSwAddin_GUID   = "0eeaf42d-7e23-413d-8afb-c387aa8657a2";
  public const string CircuitWorks_Tree_GUID         = "8baa9f0f-e266-45e4-8f72-d29450c15999";

  // Legacy CircuitWorks Lite Guids
  public const string CircuitWorksLite_ClassId      = "1bd40982-4738-4625-a46e-431e2179ad97";
  public const string CircuitWorksLite_InterfaceId  = "8dba33a3-caf3-497a-955f-f4656d477b9e";  
  public const string CircuitWorksLite_EventsId     = "3ca7e9d6-3274-4cd5-a3f1-0dd9f01d9486";

  /// <summary>
  /// Private constructor keeps the class from being instantiated, since every member is a constant
  /// or static.
  /// </summary>
  private SwVersion()
  {
  }

  ///<summary>
  ///  Simple XOR cipher used to protect the license key.
  ///</summary>
  public static string SwDocumentManagerLicenseKey()
  {
    // Encoded license key bytes (placeholder).
    Byte[] ekey = { };
    string skey = String.Empty;
    // Each byte is XORed with its 1-based position. At each odd index the previous, already
    // decoded byte is appended, so only bytes at even indices reach the result. For example,
    // encoded bytes 0x49, 0x07 decode to 0x48 and 0x05, and the output is the single character
    // 0x48 ('H'). A trailing even-index byte in an odd-length array is decoded but never appended.
    for (int i = 0; i < ekey.Length; i++)
    {
      // Decoding writes back into the array in place, and the odd-index step relies on this to
      // read the previous byte already decoded.
      ekey[i] = (byte)(ekey[i] ^ (i + 1));
      if ((i &1) == 1)
        skey = skey + (char)ekey[i - 1];
    }
    return skey;
  }
}
