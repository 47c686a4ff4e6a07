using System;
using EvreVel;
using Xunit;

public class EvreVelTests
{
	[Fact]
	public void ClearCTElemResetsTheAtom()
	{
		CTElem atom = new CTElem();
		atom.__Initialize__();
		atom.AtNum = 6;
		atom.Charge = -1;
		atom.Coords[2] = 1.5F;
		atom.ConnTo[9] = 4;
		atom.TypConn[9] = EvreVel.Units.EvreVel.btDouble;
		EvreVel.Units.EvreVel.ClearCTElem(ref atom);
		Assert.Equal(0, atom.AtNum + atom.Charge + atom.Coords[2] + atom.ConnTo[9] + atom.TypConn[9]);
		Assert.Equal(Int32.MinValue, atom.AtDispAtb);
	}

	static RingType Ring(params ushort[] atoms)
	{
		RingType ring = new RingType();
		ring.__Initialize__();
		ring.RingSize = atoms.Length;
		atoms.CopyTo(ring.AtList, 0);
		return ring;
	}

	[Fact]
	public void RingInRingListFindsARingInsideAListedRing()
	{
		RingListType list = new RingListType();
		list.__Initialize__();
		Assert.False(EvreVel.Units.EvreVel.RingInRingList(Ring(2, 3), list));
		list.NrOfRings = 2;
		list.RList[0] = Ring(10, 11, 12);
		list.RList[1] = Ring(1, 2, 3, 4, 5, 63);
		Assert.True(EvreVel.Units.EvreVel.RingInRingList(Ring(63, 3, 2), list));
		Assert.False(EvreVel.Units.EvreVel.RingInRingList(Ring(3, 4, 10), list));
	}

	[Theory]
	[InlineData(147, "C1B")]
	[InlineData(35027, "C1C2P")]
	[InlineData(67, "C4H")]
	[InlineData(-5, "ERROR")]
	public void FragmentStrSpellsTheCode(int code, string expected)
	{
		Assert.Equal(expected, EvreVel.Units.EvreVel.FragmentStr(code));
	}

	[Fact]
	public void ClonedFormulaChangesAlone()
	{
		FenraVex.TFormulaRec original = new FenraVex.TFormulaRec();
		original.__Initialize__();
		original.AtNum[0] = 6;
		FenraVex.TFormulaRec copy = original;
		copy.CloneArrays();
		copy.AtNum[0] = 8;
		Assert.Equal(6, original.AtNum[0]);
	}
}
