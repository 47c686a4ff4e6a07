using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;
using FileSys = SyriTia.Units.SyriTia;

public class SyriTiaTests : IDisposable
{
	readonly string Dir = Path.Combine(Path.GetTempPath(), "syritia-" + Guid.NewGuid().ToString("N")) + "/";

	public SyriTiaTests()
	{
		Directory.CreateDirectory(Dir);
	}

	public void Dispose()
	{
		if (Directory.Exists(Dir))
			Directory.Delete(Dir, true);
	}

	string Write(string name, string text)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Dir + name));
		File.WriteAllText(Dir + name, text);
		return Dir + name;
	}

	[Fact]
	public void EveryUnitStartsUp()
	{
		foreach (Type t in typeof(FileSys).Assembly.GetTypes())
			if (t.Namespace != null && t.Namespace.EndsWith(".Units"))
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
	}

	[Fact]
	public void ErrorClassesAreRaisedAndCreatedByTheirDescriptors()
	{
		Assert.IsType<BelsaRel.ESDLError>(BelsaRel.ESDLError.ErrorClass.Instance.CreateInstance("a"));
		Assert.IsType<GalmeRix.EGalmeRixError>(GalmeRix.EGalmeRixError.DStructErrorClass.Instance.CreateInstance("b"));
		Assert.IsType<EvraNix.EEvraNixError>(EvraNix.EEvraNixError.StringlErrorClass.Instance.CreateInstance());
		Exception inner = new Exception("i");
		var e = (SyriTia.ESyriTiaError)SyriTia.ESyriTiaError.FileSysErrorClass.Instance.CreateInstance("c", inner);
		Assert.Same(inner, e.InnerException);
		Assert.IsAssignableFrom<BelsaRel.ESDLError>(e);
		BelsaRel.ESDLError.ErrorClass[] byBase = { GalmeRix.EGalmeRixError.DStructErrorClass.Instance,
			EvraNix.EEvraNixError.StringlErrorClass.Instance, SyriTia.ESyriTiaError.FileSysErrorClass.Instance };
		Assert.Equal(new[] { typeof(GalmeRix.EGalmeRixError), typeof(EvraNix.EEvraNixError), typeof(SyriTia.ESyriTiaError) },
			Array.ConvertAll(byBase, d => d.CreateInstance("m").GetType()));
	}

	[Fact]
	public void FileNamesAndPaths()
	{
		Assert.Equal(@"c:\d.x\a", FileSys.StripExtension(@"c:\d.x\a.b.c"));
		Assert.Equal("a.b", FileSys.StripPath("/tmp/d/a.b"));
		Assert.Equal("data.asc", FileSys.EnsureDefaultFileExt("data", "asc"));
		Assert.Equal("data.asc", FileSys.EnsureDefaultFileExt("data", ".asc"));
		Assert.Equal("data.txt", FileSys.EnsureDefaultFileExt("data.txt", "asc"));
		Assert.Equal(2, FileSys.ExtractDrive(@"c:\x"));
		Assert.Equal(-1, FileSys.ExtractDrive("/tmp"));
		Assert.True(FileSys.IsRootDir(@" C:\ "));
		Assert.False(FileSys.IsRootDir(@"c:\dir"));
		string file = Write("Long Folder/Some File.txt", "x");
		string dos = FileSys.DOSToWinPath(Dir.ToUpperInvariant() + "LONG FOLDER/SOME FILE.TXT");
		Assert.Equal(file.Replace('/', '\\'), dos);
	}

	[Fact]
	public void FilesAndFolders()
	{
		string file = Write("sub/a.txt", "12345");
		Assert.Equal(5, FileSys.GetFileSize(file));
		Assert.Equal((-1, -1), (FileSys.GetFileSize(Dir + "missing.txt"), FileSys.GetFileSize("")));
		Assert.True(FileSys.DirExists(Dir + "sub"));
		Assert.False(FileSys.DirEmpty(Dir + "sub"));
		Directory.CreateDirectory(Dir + "empty");
		Assert.True(FileSys.DirEmpty(Dir + "empty"));
		Assert.False(FileSys.DirIsReadOnly(Dir + "empty"));
		Assert.True(FileSys.DirEmpty(Dir + "empty"));
		Assert.True(FileSys.DirIsReadOnly(Dir + "missing"));
		Assert.Equal(Dir.ToUpperInvariant() + @"SUB\a.txt", FileSys.FileDetect(Dir + "a.txt"));
		Assert.Equal("", FileSys.FileDetect(Dir + "none.txt"));
	}

	[Fact]
	public void DeletingFilesAndTrees()
	{
		Write("a.tmp", "");
		Write("b.tmp", "");
		Write("c.txt", "");
		Assert.Equal(2, FileSys.DeleteFiles(Dir + "*.tmp"));
		Assert.True(File.Exists(Dir + "c.txt"));
		Assert.Equal(0, FileSys.DeleteFiles(Dir + "*.tmp"));
		Write("tree/x/y.txt", "");
		Assert.Equal("", FileSys.DelDirTree(Dir + "tree"));
		Assert.False(Directory.Exists(Dir + "tree"));
		Assert.Equal(Dir + "tree", FileSys.DelDirTree(Dir + "tree"));
	}

	[Fact]
	public void ScanFilesToStrListWithAndWithoutSubfolders()
	{
		Write("a.dat", "");
		Write("b.txt", "");
		Write("s1/c.dat", "");
		Write("s1/s2/d.DAT", "");
		var folders = new List<string>();
		var counts = new List<int>();
		var sl = new Borland.Vcl.TStringList();
		FileSys.ScanFilesToStrList(Dir + "*.dat", true, sl, (p, n) => { folders.Add(p); counts.Add(n); });
		string up = Dir.ToUpperInvariant();
		Assert.Equal(3, sl.Count);
		Assert.Equal(up + "a.dat", sl.get_Strings(0));
		Assert.Equal(up + @"S1\c.dat", sl.get_Strings(1));
		Assert.Equal(up + @"S1\S2\d.DAT", sl.get_Strings(2));
		Assert.Equal(new[] { up, up + @"S1\", up + @"S1\S2\" }, folders);
		Assert.Equal(new[] { 0, 1, 2 }, counts);
		sl = new Borland.Vcl.TStringList();
		FileSys.ScanFilesToStrList(Dir + "*.dat", false, sl, null);
		Assert.Equal(1, sl.Count);
	}

	[Fact]
	public void Environment()
	{
		System.Environment.SetEnvironmentVariable("TEMP", Dir);
		Assert.Equal(Dir, FileSys.GetTempDir());
		System.Environment.SetEnvironmentVariable("SYRITIA_TEST", "v");
		Assert.Equal("v", FileSys.GetEnviroVar("SYRITIA_TEST"));
	}

	[Fact]
	public void TextFiles()
	{
		string file = Dir + "log.txt";
		FileSys.AppendToTextFile(file, "first line");
		var sl = new Borland.Vcl.TStringList();
		sl.Add("abc");
		sl.Add("xYz");
		FileSys.AppendToTextFile(file, sl);
		Assert.Equal("first line\r\nabc\r\nxYz\r\n", File.ReadAllText(file));
		Assert.Equal(3, FileSys.CountLinesInTextFile(file));
		Assert.Equal(10 + 3 + 2, FileSys.DetectStringInFile(file, "Y", false, 100));
		Assert.Equal(10 + 3 + 2, FileSys.DetectStringInFile(file, "y", true, 100));
		Assert.Equal(0, FileSys.DetectStringInFile(file, "y", false, 100));
		Assert.Equal(0, FileSys.DetectStringInFile(file, "Y", false, 12));
		Assert.Throws<Borland.Vcl.EInOutError>(() => FileSys.CountLinesInTextFile(Dir + "missing.txt"));
	}

	static int ReadHeader(object source, out string comment, out int nFeat, out int nObj, out bool[] flags)
	{
		comment = null;
		nFeat = nObj = 0;
		bool clInf = false, namFeat = false, namObj = false;
		int result = source is string name
			? FileSys.ReadHeaderOfASC(name, ref comment, ref nFeat, ref nObj, ref clInf, ref namFeat, ref namObj)
			: FileSys.ReadHeaderOfASC((Borland.Vcl.TStream)source, ref comment, ref nFeat, ref nObj, ref clInf, ref namFeat, ref namObj);
		flags = new[] { clInf, namFeat, namObj };
		return result;
	}

	static Borland.Vcl.TStream Stream(string text)
	{
		var s = new Borland.Vcl.TMemoryStream();
		byte[] b = Encoding.Latin1.GetBytes(text);
		s.Write(b, b.Length);
		s.Position = 0;
		return s;
	}

	[Fact]
	public void ReadHeaderOfASCFromFileAndStream()
	{
		const string good = "iris data\r\n4 features\r\n150\r\ntrue FALSE true\r\n1 2 3\r\n";
		foreach (object source in new object[] { Write("good.asc", good), Stream(good) })
		{
			Assert.Equal(0, ReadHeader(source, out string comment, out int nFeat, out int nObj, out bool[] flags));
			Assert.Equal("iris data", comment);
			Assert.Equal(4, nFeat);
			Assert.Equal(150, nObj);
			Assert.Equal(new[] { true, false, true }, flags);
		}
		Assert.Equal(-1, ReadHeader(Write("f.asc", "c\r\nx\r\n3\r\nTRUE TRUE TRUE\r\n"), out _, out _, out _, out _));
		Assert.Equal(-2, ReadHeader(Write("o.asc", "c\r\n2\r\nx\r\nTRUE TRUE TRUE\r\n"), out _, out _, out _, out _));
		Assert.Equal(-3, ReadHeader(Write("b.asc", "c\r\n2\r\n3\r\nTRUE MAYBE TRUE\r\n"), out _, out _, out _, out _));
		Assert.Equal(-3, ReadHeader(Stream("c\n2\n3\nYES\n"), out _, out _, out _, out _));
		Assert.Throws<Borland.Vcl.EInOutError>(() => ReadHeader(Dir + "missing.asc", out _, out _, out _, out _));
	}

	[Fact]
	public void InventPasswordPattern()
	{
		foreach (int n in new[] { 1, 7, 8, 20 })
		{
			string pwd = FileSys.InventPassword(n);
			int len = Math.Clamp(n, 4, 14);
			Assert.Equal(len, pwd.Length);
			int digitsAt = Math.Min(6, len - 2);
			Assert.Matches("^[a-z]{" + digitsAt + "}[0-9]{2}[a-z]*$", pwd);
			string letters = pwd.Remove(digitsAt, 2);
			for (int i = len % 2; i < letters.Length; i += 2)
				Assert.DoesNotContain(letters[i], "aeiouy");
		}
	}
}
