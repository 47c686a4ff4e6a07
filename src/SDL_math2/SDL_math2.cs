/*
 * Declares option types for clustering, distance callbacks, k-nearest-neighbour weighting,
 * expression operators, image comparison and curve-fit errors. It also adds small internal records
 * that group file, range, buffer, eigen and cluster settings.
 */
using System;

namespace SDL_math2 {
public enum TClusterMethod: byte {cmSingleLink, cmCompleteLink, cmWard, cmAvgLink, cmFlexLink, cmUpgma};

///<summary>pointer for calculating distances</summary>
///<param name="ix">index of another dataset</param>
///<returns>distance</returns>
public delegate double TCalcDistFunc (int ix);

public enum TKnnWMode : byte {kwmGauss, kwmAverage, kwmMedian, kwmLinear};
	public enum TOperator : byte {opNone, opNumber, opAdd, opSubtract, opMultiply, opDivide, opMod,
								  opPower, opGT, opGE, opLT, opLE, opEQ, opNE, opOpenParanth, opClosedParanth,
								  opMinusSign, opPlusSign, opSine, opCosine, opTangens, opArcSin, opArcCos,
								  opArcTan, opAbs, opSqrt, opSqr, opRound, opPi, opTrue, opFalse, opExp, opLn,
								  opLg, opGauss, opRand, opFrac, opInt, opAnd, opNot, opOr, opXor};

///<summary>image compare mode</summary>
public enum TImgCompareMode: byte {icmRed, icmBlue, icmGreen, icmHue, icmLightness, icmSaturation, icmGrayValues};

public enum TCurveFitError: byte {cfeXLE0, cfeYLE0, cfeXEQ0, cfeYEQ0};

/// <summary>
/// Each flag is 1 shifted left by the ordinal of the TCurveFitError member with the same name; for
/// example, cfeXEQ0 has ordinal 2 and flag 4. Because of this, several errors can be OR-ed into one
/// byte.
/// </summary>
[Serializable]
[Flags]
internal enum CurveFitFlags : byte {cfeXLE0 = 1, cfeYLE0 = 2, cfeXEQ0 = 4, cfeYEQ0 = 8};

internal struct FileState
{
	public bool ClusterInfo;
	public Borland.Delphi.Text InFile;
	public bool NamObj;
	public int NFeat;
};

internal struct RangeSpec
{
	public int HighRow;
	public int LowRow;
	public int Mode;
	public int LowCol;
	public int HighCol;
	public int CovarNCol;
};

internal struct Buffer
{
	public int Size;
};

internal struct EigenState
{
	public int RotCnt;
	public double InitialScale;
	public double[] tarc;
	public double[] EigenVectorBackup;
};

internal struct ClusterOptions
{
	public TClusterMethod ClusterMethod;
	public double alpha;
};
}
