using System;

namespace EvraNix.Units
{
	public sealed class EvraNix
	{
	}
}
