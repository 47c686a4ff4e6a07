using System;
using Borland.Delphi;
using Borland.Vcl;

namespace ZenlaVex
{
    /// <summary>
    /// A vector of reals, indexed from 1 to NrOfElem.
    /// </summary>
    [TUnitName("ZenlaVex")]
    public class TVector : System.ComponentModel.Component
    {
        internal double[] FElem = new double[0];

        public TVector(System.ComponentModel.Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
        }

        /// <summary>
        /// Setting it resizes the vector; the elements that remain keep their values and new ones
        /// are 0.
        /// </summary>
        public int NrOfElem
        {
            get { return FElem.Length; }
            set { Array.Resize(ref FElem, value); }
        }

        public double this[int Ix]
        {
            get { return FElem[Ix - 1]; }
            set { FElem[Ix - 1] = value; }
        }

        /// <summary>
        /// Copies the elements SrcLow..SrcHigh of Source into this vector, the first of them to
        /// DestLow.
        /// </summary>
        public void CopyFrom(TVector Source, int SrcLow, int SrcHigh, int DestLow)
        {
            Array.Copy(Source.FElem, SrcLow - 1, FElem, DestLow - 1, SrcHigh - SrcLow + 1);
        }

        /// <summary>
        /// Sorts the elements LowIx..HighIx in place; the others stay where they are.
        /// </summary>
        public void SortElems(bool Ascending, int LowIx, int HighIx)
        {
            Array.Sort(FElem, LowIx - 1, HighIx - LowIx + 1);
            if (!Ascending)
                Array.Reverse(FElem, LowIx - 1, HighIx - LowIx + 1);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    }
}
