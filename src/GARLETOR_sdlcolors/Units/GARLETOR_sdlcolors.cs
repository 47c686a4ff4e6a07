/*
 * An empty sealed class standing for the GARLETOR_sdlcolors unit, without members.
 */
using System;

namespace GARLETOR_sdlcolors.Units
{
	public sealed class GARLETOR_sdlcolors
	{
	}
}
