/*
 * Declares events and enums keyed by a ThumbID. Click and slide-rendered events report position
 * and ThumbID. The image-request handler picks a processing mode, a MarkIt value and a bitmap
 * through ref parameters.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SDL_Thumbnails
{
    [TUnitName("SDL_Thumbnails")]
    public delegate void TImageClickEvent(object Sender, int X, int Y
        ,int ThumbID);
    [TUnitName("SDL_Thumbnails")]
    public delegate void TImageRequestEvent(object Sender, int ThumbID
        ,ref TImageRequestProcessing HowToProcess
        ,ref int MarkIt, ref TBitmap ImgBuffer);
    [TUnitName("SDL_Thumbnails")]
    public enum TImageRequestProcessing : byte { irpShowEmpty, irpShowSlide, irpShowFrameOnly
        ,irpShowNothing};
    [TUnitName("SDL_Thumbnails")]
    public delegate void TSlideRenderedEvent(object Sender, TCanvas Canvas
        ,int X, int Y, int ThumbID);
    /// <summary>
    /// ssmDisabled is 0, so an unset TSlideSelectMode means disabled.
    /// </summary>
    [TUnitName("SDL_Thumbnails")]
    public enum TSlideSelectMode : byte { ssmDisabled, ssmSingle, ssmMultiple };
}
