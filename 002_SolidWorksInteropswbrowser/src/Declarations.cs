namespace SolidWorks.Interop.swbrowser
{
	// Host type that these files name only as an implemented interface; none of its members is
	// called here, so it is declared without members.
	public interface PDMDocManager { }
}
