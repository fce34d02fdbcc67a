// Code file of the IDE stand-in's macro template (stands in for the host's registered template).
using System;

namespace $safeprojectname$
{
    public partial class SolidWorksMacro
    {
        public void Main()
        {


        }
    }
}
