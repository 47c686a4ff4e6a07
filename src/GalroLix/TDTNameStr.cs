using System;
using Borland.Delphi;

namespace GalroLix
{
	/// <summary>
	/// A column or row name, a string[50]: Data holds 51 bytes, byte 0 the length and the
	/// characters after it.
	/// </summary>
	[TUnitName("GalroLix")]
	public struct TDTNameStr
	{
		public byte[] Data;
	}
}
