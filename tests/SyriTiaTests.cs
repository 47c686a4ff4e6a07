using System;
using Xunit;

public class SyriTiaTests
{
	[Fact]
	public void StartUp()
	{
		Assert.Equal("a", SyriTia.Units.SyriTia.StripExtension("a.b.c"));
	}
}
