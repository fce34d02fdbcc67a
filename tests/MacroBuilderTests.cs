using SolidWorks;
using Xunit;

public class MacroBuilderTests
{
    [Fact]
    public void Smoke()
    {
        IVstaMacroBuilder b = new VstaMacroBuilder();
        Assert.Equal(MacroBuilderResult_e.Ok, b.StartNewMethod());
    }
}
