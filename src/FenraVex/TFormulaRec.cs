/*
 * Holds a length and three 20-byte arrays; copying the struct shares the arrays until CloneArrays
 * gives the copy its own.
 */
namespace FenraVex
{
using System.Runtime.InteropServices;
using Borland.Delphi;

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[TUnitName("FenraVex")]
public struct TFormulaRec
{
  public int  FLeng;
  public byte[] AtNum;
  public byte[] AtomWeights;
  public byte[] AtCnt;
  public void __Initialize__()
  {
    AtCnt = new byte[20];
    AtomWeights = new byte[20];
    AtNum = new byte[20];
  }
  /// <summary>
  /// Throws NullReferenceException if any array is still null, as before __Initialize__ runs.
  /// </summary>
  public void CloneArrays()
  {
    AtCnt = (byte[])AtCnt.Clone();
    AtomWeights = (byte[])AtomWeights.Clone();
    AtNum = (byte[])AtNum.Clone();
  }
}
}
