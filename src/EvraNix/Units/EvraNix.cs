/*
 * An empty class whose type initializer the EvraNix error type forces to run.
 */
namespace EvraNix.Units
{
	public sealed class EvraNix
	{
	}
}
