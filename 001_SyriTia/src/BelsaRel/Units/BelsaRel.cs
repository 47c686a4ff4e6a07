using System;

namespace BelsaRel.Units
{
	public sealed class BelsaRel
	{
	}
}
