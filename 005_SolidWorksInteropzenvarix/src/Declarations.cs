namespace SolidWorks.Interop.zenvarix
{
    // Host types that these files name only as parameter, return or implemented interface types;
    // none of their members is called here, so they are declared without members.
    public interface AVIParameter { }
    public interface CosmosMotionStudyResults { }
    public interface MotionPlotFeatureOutput { }
    public interface MotionStudy { }
    public interface MotionStudyManager { }
    public interface MotionStudyProperties { }
    public interface MotionStudyResults { }
}
