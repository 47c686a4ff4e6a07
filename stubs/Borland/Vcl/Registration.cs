// Stand-in for VCL.NET's component registration, which cannot be had here. It is the designer's
// stand-in: the classes registered on each palette page are kept, in order, for a caller to read.
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class Classes
	{
		static readonly Dictionary<string, List<TClass>> FPalette = new Dictionary<string, List<TClass>>();

		public static void RegisterComponents(string Page, TClass[] ComponentClasses)
		{
			List<TClass> classes;
			if (!FPalette.TryGetValue(Page, out classes))
			{
				classes = new List<TClass>();
				FPalette[Page] = classes;
			}
			foreach (TClass c in ComponentClasses)
				if (!classes.Contains(c))
					classes.Add(c);
		}

		/// <summary>The classes on the palette page Page, in the order they were registered.</summary>
		public static TClass[] PaletteClasses(string Page)
		{
			List<TClass> classes;
			return FPalette.TryGetValue(Page, out classes) ? classes.ToArray() : new TClass[0];
		}
	}
}
