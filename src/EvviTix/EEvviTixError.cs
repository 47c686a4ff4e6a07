/*
 * An EvviTix error type derived from ESDLError, built from a message only.
 */
using Borland.Delphi;
using BelsaRel;

namespace EvviTix
{
	[TUnitName("EvviTix")]
	public class EEvviTixError : ESDLError
	{
		public EEvviTixError(string message) : base(message) { }
	}
}
