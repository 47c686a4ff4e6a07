/*
 * Declares an empty sealed class standing for the FenraVex unit.
 */
using System;

namespace FenraVex.Units
{
	public sealed class FenraVex
	{
	}
}
