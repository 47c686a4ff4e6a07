/*
 * An empty class whose type initializer the GalmeRix error type forces to run.
 */
using System;

namespace GalmeRix.Units
{
	public sealed class GalmeRix
	{
	}
}
