using System;

namespace SyriTia
{
	/// <summary>
	/// Called by ScanFilesToStrList once for each folder, before it is scanned, with the folder
	/// and the number of files found so far.
	/// </summary>
	[Borland.Delphi.TUnitName("SyriTia")]
	public delegate void TScanFilesFeedback(string Path, int FileCount);
}
