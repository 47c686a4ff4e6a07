using System;
using System.IO;
using System.Linq;
using System.Text;
using Borland.Vcl;
using EvviTix;
using Xunit;
using GeoMap = EvviTix.Units.EvviTix;

public class EvviTixTests
{
	const string Block =
		"<?xml version=\"1.0\"?>\n" +
		"<geomap generator=\"sdlcsuite\" id=\"Alps\" map=\"alps.bmp\" caption=\"Alps North\" model=\"ConicConformal\">\n" +
		"<resolution/>\n" +
		"<calline type=\"parallel\" value=\"47.5\" npoints=\"2\">[10,20][30,40]</calline>\n" +
		"<calline type=\"Meridian\" value=\"11\" npoints=\"1\">[5,6]</calline>\n" +
		"<corners>[48.0,10.0][47.0,10.0][47.0,12.0][48.0,12.0]</corners>\n" +
		"<calquads npoints=\"2\">[48.0,10.0,0,0][47.0,12.0,200,100]</calquads>\n" +
		"<resolution>2.5</resolution>\n";

	static bool Parse(string text, bool fromFile, string id, out TCalibData data, out TCalibModel model)
	{
		data = default(TCalibData);
		data.__Initialize__();
		model = TCalibModel.cmParabolicIp;
		if (!fromFile)
		{
			TMemoryStream ms = new TMemoryStream();
			byte[] bytes = Encoding.Latin1.GetBytes(text);
			ms.Write(bytes, bytes.Length);
			ms.Position = 0;
			return GeoMap.ParseCalibData(ms, id, ref data, ref model);
		}
		string dir = Path.Combine(Path.GetTempPath(), "EvviTixTests" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			string name = Path.Combine(dir, "alps.gmc");
			File.WriteAllText(name, text, Encoding.Latin1);
			return GeoMap.ParseCalibData(name, id, ref data, ref model);
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ParseCalibDataFillsRecordAndModel(bool fromFile)
	{
		Assert.True(Parse(Block + "</geomap>\n<geomap sdlcsuite id=\"x\">\n", fromFile, "ALPS", out TCalibData d, out TCalibModel model));
		Assert.Equal(TCalibModel.cmConicConformal, model);
		Assert.Equal("alps.bmp", d.MapFName);
		Assert.Equal("Alps North", d.Caption);
		Assert.Equal(2, d.NumCalLines);
		Assert.Equal(TGratLineKind.gtlParallel, d.CalLines[0].LineType);
		Assert.Equal(47.5, d.CalLines[0].LineValue);
		Assert.Equal(2, d.CalLines[0].NumPoints);
		Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { d.CalLines[0].CalPoints[0].X, d.CalLines[0].CalPoints[0].Y, d.CalLines[0].CalPoints[1].X, d.CalLines[0].CalPoints[1].Y });
		Assert.Equal(TGratLineKind.gtlMeridian, d.CalLines[1].LineType);
		Assert.Equal(11.0, d.CalLines[1].LineValue);
		Assert.Equal(5, d.CalLines[1].CalPoints[0].X);
		Assert.Equal(new[] { 48.0, 10.0, 47.0, 12.0 }, new[] { d.Corners[0].Latit, d.Corners[0].Longit, d.Corners[2].Latit, d.Corners[2].Longit });
		Assert.Equal(2, d.NumCalQuads);
		Assert.Equal(new[] { 47.0, 12.0, 200, 100 }, new[] { d.CalQuads[1].Latitude, d.CalQuads[1].Longitude, d.CalQuads[1].MapX, d.CalQuads[1].MapY });
		Assert.Equal(2.5, d.Resolution);

		Assert.True(GeoMap.PositionInMap(47.5, 11, d.Corners));
		Assert.False(GeoMap.PositionInMap(48.5, 11, d.Corners));
		Assert.False(GeoMap.PositionInMap(47.5, 12, d.Corners));
	}

	[Fact]
	public void ParseCalibDataRejectsOtherIdMissingFileAndBadCounts()
	{
		Assert.False(Parse(Block + "</geomap>\n", true, "Andes", out _, out _));
		Assert.False(Parse(Block + "</geomap>\n", false, "Andes", out _, out _));
		TCalibData d = default(TCalibData);
		d.__Initialize__();
		TCalibModel model = TCalibModel.cmParabolicIp;
		Assert.False(GeoMap.ParseCalibData(Path.Combine(Path.GetTempPath(), "EvviTixTests-none", "no.gmc"), "", ref d, ref model));
		// Without a model the model is biquadratic; the end of the input ends the tags.
		Assert.True(Parse(Block.Replace(" model=\"ConicConformal\"", ""), false, "", out _, out model));
		Assert.Equal(TCalibModel.cmBiquadraticPn, model);
		Assert.Throws<EEvviTixError>(() => Parse(Block.Replace("npoints=\"1\"", "npoints=\"3\""), true, "", out _, out _));
		Assert.Throws<EEvviTixError>(() => Parse(Block.Replace("[10,20][30,40]", "[10,20]"), false, "", out _, out _));
		Assert.Throws<EEvviTixError>(() => Parse(Block.Replace("\"parallel\"", "\"diagonal\""), false, "", out _, out _));
	}

	static string Draw(TLandMarkElement kind, bool transp, TCanvas cv = null)
	{
		cv = cv ?? new TCanvas();
		GeoMap.DrawLandMarkSymbolOnCanvas(cv, 50, 50, kind, TColor.clBlack, TColor.clRed, 10, 0, 30, transp);
		return string.Join(" ", cv.Calls.Select(c => c.Kind + (c.Points == null ? "" : c.Points.Length.ToString())));
	}

	[Fact]
	public void DrawLandMarkSymbolOnCanvasDrawsEachKind()
	{
		Assert.Equal(string.Join(" ", Enumerable.Repeat("LineTo", 20)), Draw(TLandMarkElement.lmCross, false));
		Assert.Equal("LineTo LineTo", Draw(TLandMarkElement.lmCross, true));
		Assert.Equal("LineTo LineTo LineTo LineTo Rectangle", Draw(TLandMarkElement.lmSquare, false));
		Assert.Equal("Polygon3", Draw(TLandMarkElement.lmTriangle, false));
		Assert.Equal("LineTo LineTo LineTo", Draw(TLandMarkElement.lmTriangle, true));
		Assert.Equal("Ellipse", Draw(TLandMarkElement.lmCircle, false));
		Assert.Equal("LineTo Polygon3", Draw(TLandMarkElement.lmArrowFrom, false));
		Assert.Equal("LineTo LineTo LineTo", Draw(TLandMarkElement.lmArrowTo, true));
		Assert.Equal("LineTo LineTo LineTo LineTo Rectangle LineTo LineTo", Draw(TLandMarkElement.lmCrossBox, false));
		Assert.Equal("Polygon4", Draw(TLandMarkElement.lmSpade, false));
		Assert.Equal("", Draw(TLandMarkElement.lmUserDef, false));
		Assert.Equal("LineTo LineTo", Draw((TLandMarkElement)20, false));

		TCanvas cv = new TCanvas();
		Draw(TLandMarkElement.lmTriangle, false, cv);
		Assert.Equal(new TPoint(50, 40), cv.Calls[0].Points[0]);
		Draw(TLandMarkElement.lmCircle, true, cv);
		Assert.Equal(new TRect(40, 40, 60, 60), cv.Calls[1].Rect);
		Assert.Equal(TBrushStyle.bsClear, cv.Calls[1].BrushStyle);
		Draw(TLandMarkElement.lmSquare, false, cv);
		Assert.Equal(TBrushStyle.bsSolid, cv.Calls.Last().BrushStyle);
		Assert.Equal(TColor.clRed, cv.Calls.Last().BrushColor);
		Assert.Equal(TColor.clBlack, cv.Calls.Last().PenColor);
		Assert.Equal(new TRect(41, 41, 60, 60), cv.Calls.Last().Rect);
	}

	[Fact]
	public void LandmarkNamesAndDefaultSymbol()
	{
		Assert.Equal("User-Defined", GeoMap.LMTypeNames[(int)TLandMarkElement.lmUserDef]);
		TSymbol s = GeoMap.DefaultSymbolRecord();
		Assert.Equal(TLandMarkElement.lmCross, s.Properties.Kind);
		Assert.Equal(new[] { 8, 90, 40, 0, 0 }, new[] { s.Properties.Size, s.Properties.Direction, s.Properties.Length, s.Name[0], s.Category });
		Assert.Equal(TColor.clBlack, s.Properties.FGColor);
		Assert.Equal(TColor.clRed, s.Properties.BGColor);
		Assert.False(s.Properties.Transparent);
	}
}
