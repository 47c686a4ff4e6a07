/*
 * Declares an empty sealed class standing for the QuameRa unit.
 */
using System;

namespace QuameRa.Units
{
	public sealed class QuameRa
	{
	}
}
