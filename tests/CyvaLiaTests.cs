using System;
using Borland.Delphi;
using Xunit;

public class CyvaLiaTests
{
	[Fact]
	public void RegisterPutsTheScaleGaugeOnTheGarletorPage()
	{
		CyvaLia.Units.CyvaLia.Register();
		TClass[] page = Borland.Vcl.Units.Classes.PaletteClasses("GARLETOR");
		Assert.Contains(CyvaLia.TScaleGauge.MetaClass.Instance, page);
		Assert.True(typeof(System.ComponentModel.Component).IsAssignableFrom(CyvaLia.TScaleGauge.MetaClass.Instance.InstanceType));
	}

	[Theory]
	[InlineData(3.14159, 8, 2, "    3.14")]
	[InlineData(-1.5e-7, 12, -1, "-1.50000E-07")]
	[InlineData(1e123, 10, -1, "**********")]
	public void RCSpecStrfWritesFixedPointOrShortExponent(double r, int FieldWidth, int DecP, string expected)
	{
		Assert.Equal(expected, EvsaDex.Units.EvsaDex.RCSpecStrf(r, FieldWidth, DecP));
	}

	[Theory]
	[InlineData(100.5, 3, "100.5")]
	[InlineData(1.5e-123, 6, "******")]
	[InlineData(1.5e123, 6, "*****")]
	public void MideVioRCSpecStrfStarsOnlyAThreeDigitExponent(double r, int FieldWidth, string expected)
	{
		var m = typeof(MideVio.Units.MideVio).GetMethod("RCSpecStrf", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
		Assert.Equal(expected, m.Invoke(null, new object[] { r, FieldWidth, -1 }));
	}
}
