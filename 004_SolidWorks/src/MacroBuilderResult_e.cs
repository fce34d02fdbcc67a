/*
 * Declares a COM-visible result enumeration whose values start at one.
 */
namespace SolidWorks
{
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("BCF72E65-9CCE-449e-8A9C-8F3ECD4E9542")]
	public enum MacroBuilderResult_e
	{
		Ok = 1,
		/// <summary>
		/// Implicitly 2; the following members are 3 and 4.
		/// </summary>
		NotRecording,
		AlreadyRecording,
		Failure,
	}
}
