// Stand-in for the VCL.NET unit classes that the library's units start in their class
// constructors; they cannot be had here.
namespace Borland.Vcl.Units
{
	public sealed partial class Classes { }
	public sealed partial class Controls { }
	public sealed partial class Variants { }
	public sealed partial class Windows { }
	public sealed partial class ShellAPI { }
	public sealed partial class CommDlg { }
	public sealed partial class SysUtils { }
	public sealed partial class Dialogs { }
	public sealed partial class Menus { }
	public sealed partial class Forms { }
	public sealed partial class ExtCtrls { }
	public sealed partial class ComCtrls { }
	public sealed partial class Buttons { }
	public sealed partial class SyncObjs { }
}

namespace Borland.Delphi.Units
{
	public sealed partial class System { }
}
