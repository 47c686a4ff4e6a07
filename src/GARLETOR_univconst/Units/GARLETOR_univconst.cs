/*
 * Shared numeric constants: the largest finite double, given under two names, and the natural
 * logarithm of 10.
 */
using System;

namespace GARLETOR_univconst.Units
{
	public sealed class GARLETOR_univconst
	{
		/// <summary>The largest finite double.</summary>
		public const double uc_MaxDouble = 1.7976931348623157e308;
		public const double uc_MaxReal = 1.7976931348623157e308;

		public const double uc_ln10 = 2.302585092994046;
	}
}
