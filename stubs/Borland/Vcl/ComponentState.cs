// Stand-in for VCL.NET's TComponent.ComponentState, which cannot be had here. There is no form
// designer and no streaming here, so no component is ever in one of those states.
using System;
using Component = System.ComponentModel.Component;

namespace Borland.Vcl
{
	[Flags]
	public enum TComponentState { csDesigning = 0x10 }

	public static partial class TComponentHelper
	{
		public static TComponentState get_ComponentState(Component Self)
		{
			return 0;
		}
	}
}
