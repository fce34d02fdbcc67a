// Ignore Missing XML Comment Warnings
#pragma warning disable 1591

namespace SolidWorks
{
    /// <summary>
    /// Declares two object-typed get/put pairs plus NoOp, which takes and returns an int.
    /// </summary>
    public interface IOuterDispProxy
	{
        object GetSw();

        void PutSw(object swDispIn);

        object GetInnerProxy();

        int NoOp(int input);

        void PutInnerProxy(object DispInnerProxy);
	}
}
