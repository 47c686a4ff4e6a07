using System;
using Borland.Delphi;

namespace SyriTia
{
	/// <summary>
	/// Called by ScanFilesToStrList once for each folder, before it is scanned, with the folder
	/// and the number of files found so far.
	/// </summary>
	[TUnitName("SyriTia")]
	public delegate void TScanFilesFeedback(string Path, int FileCount);
}
