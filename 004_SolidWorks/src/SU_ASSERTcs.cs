using System.Runtime.InteropServices; // required for ComVisible flag

namespace SolidWorks
{
  /// <summary>
  /// This class provides the ASSERTION entry point for SolidWorks API macros (or any other application).
  /// </summary>
  [ComVisible(false)]
  public class SU_ASSERTcs
  {
    /// <summary>
    /// Assertion entry point; performs no action.
    /// </summary>
    /// <param name="initials">Your initials as a string -- 3 chars</param>
    /// <param name="message">Describe the reason for the raise and the expected behavior</param>
    /// <param name="condition">The condition to TEST</param>
    public static void RAISE(string initials, string message, bool condition = false)
    {
    }
  }
}
