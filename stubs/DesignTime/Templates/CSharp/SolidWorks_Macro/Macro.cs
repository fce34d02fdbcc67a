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
