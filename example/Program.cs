using System;
using System.IO;
using System.Linq;
using Borland.Vcl;
using BelvoRo;
using EvviTix;
using GalroLix;
using ZenlaVex;
using Statis = TorvaTia.Units.TorvaTia;
using GeoMap = EvviTix.Units.EvviTix;
using FileSys = SyriTia.Units.SyriTia;

// Uses the library the way a program does: places a table editor, works its data through the
// grid's own handlers, computes statistics of the table and reads two kinds of data file.
class Program
{
	static void Main()
	{
		string dir = Path.Combine(Path.GetTempPath(), "garletor-example-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			// The grid starts with 3 x 4 data cells; the first grid column holds the row names,
			// the second the row attributes.
			TNTabEd grid = new TNTabEd(null);
			grid.Width = 400;
			grid.Height = 200;
			double[] values = { 4.1, 3.9, 4.3, 9.8, 2.0, 2.2, 1.9, 2.1, 7.5, 7.7, 7.4, 7.6 };
			for (int i = 0; i < values.Length; i++)
				grid[i / 4 + 1, i % 4 + 1] = values[i];

			// Data columns 1 and 2, rows 1 to 2: marked A, then copied to the clipboard.
			grid.Selection = new TRect(2, 1, 3, 2);
			grid.PopupMenuClickMarkARange(null);
			grid.ClipboardUseFullPrec = false;
			grid.PopupMenuClickCopy(null);
			Console.WriteLine("Marked A: " + grid.NrOfMarkedDataA());
			Console.WriteLine("Clipboard:");
			Console.Write(Borland.Vcl.Units.Clipbrd.Clipboard().AsText);

			grid.Canvas.Calls.Clear();
			grid.Perform(TCustomGrid.WM_PAINT, 0, 0);
			Console.WriteLine("Grid shows: " + string.Join(" | ", grid.Canvas.Calls
				.Where(c => c.Kind == "TextRect" && !string.IsNullOrWhiteSpace(c.Text)).Select(c => c.Text.Trim())));

			// Statistics of the first column of the table the grid edits.
			TDataTable data = grid.Data;
			double mean = 0, variance = 0;
			int n = data.MeanVarOfNumCells(1, 1, 1, 4, ref mean, ref variance);
			Console.WriteLine("Column 1: n={0} mean={1:F3} variance={2:F3}", n, mean, variance);
			Console.WriteLine("95% confidence interval: +/-{0:F3}",
				Statis.ConfidenceInterval(0.05, Math.Sqrt(variance), n));
			TVector column = new TVector(null);
			column.NrOfElem = 4;
			for (int r = 1; r <= 4; r++)
				column[r] = data[1, r];
			double statistic = 0;
			int outlier = Statis.DeanDixonTest(column, TorvaTia.TSignifLevelEx.Dot050, ref statistic);
			Console.WriteLine("Dean-Dixon outlier: row {0} (statistic {1:F3})", outlier, statistic);

			// A map calibration block and the header of an ASC data file, read from files.
			string calib = Path.Combine(dir, "alps.gmc");
			File.WriteAllText(calib,
				"<geomap generator=\"sdlcsuite\" id=\"Alps\" map=\"alps.bmp\" caption=\"Alps North\" model=\"ConicConformal\">\n" +
				"<corners>[48.0,10.0][47.0,10.0][47.0,12.0][48.0,12.0]</corners>\n" +
				"<resolution>2.5</resolution>\n</geomap>\n");
			TCalibData calibData = default(TCalibData);
			calibData.__Initialize__();
			TCalibModel model = TCalibModel.cmBiquadraticPn;
			bool found = GeoMap.ParseCalibData(calib, "Alps", ref calibData, ref model);
			Console.WriteLine("Calibration found: {0}, map {1}, \"{2}\", model {3}, resolution {4}",
				found, calibData.MapFName, calibData.Caption, model, calibData.Resolution);
			Console.WriteLine("Point 47.5/11.0 in the map: " + GeoMap.PositionInMap(47.5, 11.0, calibData.Corners));

			string asc = Path.Combine(dir, "iris.asc");
			File.WriteAllText(asc, "iris measurements\r\n4\r\n150\r\nTRUE TRUE FALSE\r\n");
			string comment = "";
			int nFeat = 0, nObj = 0;
			bool clInf = false, namFeat = false, namObj = false;
			int res = FileSys.ReadHeaderOfASC(asc, ref comment, ref nFeat, ref nObj, ref clInf, ref namFeat, ref namObj);
			Console.WriteLine("ASC header ({0}): \"{1}\", {2} features, {3} objects, class info {4}, feature names {5}, object names {6}",
				res, comment, nFeat, nObj, clInf, namFeat, namObj);
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
