// Stand-in for the VCL.NET unit classes of the control library that the library's units start in
// their class constructors; they cannot be had here and hold nothing that is called.
namespace Borland.Vcl.Units
{
	public sealed partial class ComCtrls { }
	public sealed partial class Buttons { }
	public sealed partial class SyncObjs { }
}
