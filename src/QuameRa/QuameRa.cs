/*
 * Declares distance modes, matrix XML tag kinds ending in xmlInvalid, and LuFactors, which groups
 * a permutation index array, row scales, a bias vector and a jagged matrix.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using QuameRa.Units;
using BelsaRel.Units;
using SDL_streams.Units;
using ZenlaVex.Units;

namespace QuameRa {
public enum TDistMode: byte {dmJaccard, dmManhattan, dmEuclid, dmEuclidSqr, dmDice, dmUserDef};

public enum TMatXmlTag: byte {xmlMatNumCols, xmlMatNumRows, xmlMatNumPlanes, xmlMatCell, xmlMatBegin, xmlMatEnd, xmlInvalid};

internal struct LuFactors
{
	public int[] PermIX;
	public double[] RowScal;
	public double[] Bias;
	public double[][] DummyMat;
};
}
