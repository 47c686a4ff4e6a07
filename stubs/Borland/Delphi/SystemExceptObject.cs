// Stand-in for Borland's Delphi for .NET runtime: the System unit's ExceptObject slot under its
// compiled name.
namespace Borland.Delphi.Units
{
	public sealed partial class System
	{
		/// <summary>The exception being handled; the same slot as LastException.</summary>
		public static object __n27183e02080b4dd4d85181a9
		{
			get { return LastException; }
			set { LastException = value; }
		}
	}
}
