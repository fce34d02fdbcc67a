/*
 * Defines the set of outcomes a macro run can report.
 */
namespace SolidWorks
{
    public enum RunMacroResult
    {
        /// <summary>
        /// Run is 0, so a default RunMacroResult reads as Run.
        /// </summary>
        Run,
        NoneSpecified,
        NameNotFound,
        InvalidSignature,
        Error
    }
    }
