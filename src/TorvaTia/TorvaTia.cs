/*
 * Byte-backed enumerations choose a t-test variant and a significance level, and the member order
 * fixes each numeric value from zero.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;


namespace TorvaTia
{
	// t-test version
	[TUnitName("TorvaTia")]
	public enum TtTestVersion : byte
	{
		ttPaired,
		ttHomoScedastic,
		ttHeteroScedastic
	}
	// Significance levels
	[TUnitName("TorvaTia")]
	public enum TSignifLevel : byte
	{
		Dot20,
		Dot15,
		Dot10,
		Dot05,
		Dot01
	}
	// Extended significance levels
	[TUnitName("TorvaTia")]
	public enum TSignifLevelEx : byte
	{
		/// <summary>
		/// Nine members take numeric values 0 through 8 in the listed order.
		/// </summary>
		Dot001,
		Dot002,
		Dot005,
		Dot010,
		Dot020,
		Dot050,
		Dot100,
		Dot200,
		Dot500
	}
}
