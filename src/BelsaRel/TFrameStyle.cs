using Borland.Delphi;

namespace BelsaRel
{
    /// <summary>
    /// How DrawFrame draws a control's border; fsInset is a sunken 3-D edge.
    /// </summary>
    [TUnitName("BelsaRel")]
    public enum TFrameStyle : byte { fsInset };
}
