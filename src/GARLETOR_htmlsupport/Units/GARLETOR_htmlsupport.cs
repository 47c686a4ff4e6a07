/*
 * An empty sealed class standing for the GARLETOR_htmlsupport unit, without members.
 */
using System;

namespace GARLETOR_htmlsupport.Units
{
	public sealed class GARLETOR_htmlsupport
	{
	}
}
