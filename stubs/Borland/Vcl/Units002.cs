// Stand-in for the VCL.NET unit classes that the gauge and structure-drawing units start in their
// class constructors; they cannot be had here.
namespace Borland.Vcl.Units
{
	public sealed partial class Menus { }
	public sealed partial class Forms { }
	public sealed partial class ExtCtrls { }
}
