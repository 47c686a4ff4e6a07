using System;
using Borland.Delphi;

namespace BelsaRel
{
    /// <summary>
    /// Called by a sort for each exchange it makes: ExchgWhat 1 swaps the columns index1 and
    /// index2, any other value the rows. first..last is the span of the other dimension that moved.
    /// All indices are 1-based.
    /// </summary>
    [TUnitName("BelsaRel")]
    public delegate void TSortExchgEvent(object Sender, byte ExchgWhat, int index1, int index2, int first, int last);
}
