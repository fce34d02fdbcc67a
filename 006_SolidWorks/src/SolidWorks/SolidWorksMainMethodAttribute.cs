using System;

namespace SolidWorks
{
    /// <summary>
    /// Marks the method of a macro class that RunMain invokes. Only parameterless public instance
    /// methods declared on the macro class itself are considered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class SolidWorksMainMethodAttribute : Attribute
    {
    }
}
