/*
 * Declares an empty sealed class standing for the GARLETOR_CData unit.
 */
using System;

namespace GARLETOR_CData.Units
{
	public sealed class GARLETOR_CData
	{
	}
}
