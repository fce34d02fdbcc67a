using System.AddIn.Contract.Collections;
using SolidWorks;

namespace SampleMacro
{
    /// <summary>Test data: a compiled macro, the class deriving directly from OuterDispProxy.</summary>
    public class SolidWorksMacro : OuterDispProxy
    {
        public SolidWorksMacro(IRemoteArgumentArrayContract initArgs) : base(initArgs)
        {
        }

        public string Said;

        [SolidWorksMainMethod]
        public void Main()
        {
            Say("Main");
        }

        public void Second()
        {
            Say("Second");
        }

        public void Say(string text)
        {
            Said = text;
        }
    }
}
