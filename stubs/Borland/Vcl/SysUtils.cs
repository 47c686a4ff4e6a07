// Stand-in for VCL.NET's SysUtils unit (file names, file search, case mapping), which cannot be
// had here. Both '\' and '/' separate folders, and names are found without regard to case, as on
// the Windows file system that the library's code was written for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Borland.Vcl
{
	/// <summary>An I/O error raised by ThrowPending, with the Delphi I/O error number in its message.</summary>
	public class EInOutError : Exception
	{
		public EInOutError(int code) : base("I/O error " + code.ToString(CultureInfo.InvariantCulture))
		{
		}
	}

	public struct TWin32FindData
	{
		public string cFileName;
	}

	public struct TSearchRec
	{
		public long Size;
		public int Attr;
		public string Name;
		public TWin32FindData FindData;
		internal List<FileSystemInfo> Pending;
	}

	/// <summary>Maps the library's Windows-shaped file names onto this machine's file system.</summary>
	internal static class FileNames
	{
		static bool IsSeparator(char c)
		{
			return c == '\\' || c == '/';
		}

		/// <summary>
		/// The native path for name: separators become '/', and each folder or file that does not
		/// exist under its own spelling is looked up in its parent without regard to case.
		/// </summary>
		internal static string Resolve(string name)
		{
			name = (name ?? "").Replace('\\', '/');
			if (name.Length == 0)
				return name;
			bool rooted = name[0] == '/';
			string[] parts = name.Split('/');
			string current = rooted ? "/" : "";
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				if (part.Length == 0)
					continue;
				string candidate = current.Length == 0 ? part : Path.Combine(current, part);
				if (!File.Exists(candidate) && !Directory.Exists(candidate) && part != "." && part != "..")
				{
					string parent = current.Length == 0 ? "." : current;
					if (Directory.Exists(parent))
					{
						foreach (string entry in Directory.EnumerateFileSystemEntries(parent))
						{
							string entryName = Path.GetFileName(entry);
							if (string.Equals(entryName, part, StringComparison.OrdinalIgnoreCase))
							{
								candidate = current.Length == 0 ? entryName : Path.Combine(current, entryName);
								break;
							}
						}
					}
				}
				current = candidate;
			}
			if (name.Length > 1 && IsSeparator(name[name.Length - 1]))
				current = current + "/";
			return current;
		}

		internal static int LastSeparator(string name)
		{
			for (int i = name.Length - 1; i >= 0; i--)
				if (IsSeparator(name[i]) || name[i] == ':')
					return i;
			return -1;
		}

		/// <summary>Windows wildcard match without regard to case; "*.*" matches every name.</summary>
		internal static bool Matches(string name, string mask)
		{
			if (mask == "*.*")
				mask = "*";
			return Match(name.ToUpperInvariant(), 0, mask.ToUpperInvariant(), 0);
		}

		static bool Match(string s, int si, string m, int mi)
		{
			while (mi < m.Length)
			{
				char c = m[mi];
				if (c == '*')
				{
					for (int k = si; k <= s.Length; k++)
						if (Match(s, k, m, mi + 1))
							return true;
					return false;
				}
				if (si >= s.Length || (c != '?' && c != s[si]))
					return false;
				si++;
				mi++;
			}
			return si == s.Length;
		}

		internal static int ErrorCode(Exception e)
		{
			if (e is FileNotFoundException) return 2;
			if (e is DirectoryNotFoundException) return 3;
			if (e is UnauthorizedAccessException) return 5;
			return 5;
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		const int faReadOnly = 0x01;
		const int faDirectory = 0x10;
		const int faArchive = 0x20;

		/// <summary>The folder part of a file name, with its trailing separator.</summary>
		public static string ExtractFilePath(string FileName)
		{
			FileName = FileName ?? "";
			return FileName.Substring(0, Borland.Vcl.FileNames.LastSeparator(FileName) + 1);
		}

		public static string ExtractFileName(string FileName)
		{
			FileName = FileName ?? "";
			return FileName.Substring(Borland.Vcl.FileNames.LastSeparator(FileName) + 1);
		}

		/// <summary>The extension with its dot, or "".</summary>
		public static string ExtractFileExt(string FileName)
		{
			string name = ExtractFileName(FileName);
			int dot = name.LastIndexOf('.');
			return dot < 0 ? "" : name.Substring(dot);
		}

		/// <summary>The full path, with '\' separators as Windows gives it; "" stays "".</summary>
		public static string ExpandFileName(string FileName)
		{
			if (string.IsNullOrEmpty(FileName))
				return "";
			string full = Path.GetFullPath(FileName.Replace('\\', '/'));
			return full.Replace('/', '\\');
		}

		/// <summary>
		/// Starts a search for the names that match the mask's name part in the mask's folder.
		/// Plain files are always found; folders only when Attr holds faDirectory. Returns 0 when
		/// something was found.
		/// </summary>
		public static int FindFirst(string Path, int Attr, ref Borland.Vcl.TSearchRec F)
		{
			string folder = ExtractFilePath(Path);
			string mask = ExtractFileName(Path);
			string native = Borland.Vcl.FileNames.Resolve(folder.Length == 0 ? "." : folder);
			F.Pending = new List<FileSystemInfo>();
			if (!Directory.Exists(native))
				return 3;
			foreach (FileSystemInfo entry in new DirectoryInfo(native).EnumerateFileSystemInfos())
			{
				bool isDir = (entry.Attributes & FileAttributes.Directory) != 0;
				if ((isDir && (Attr & faDirectory) == 0) || !Borland.Vcl.FileNames.Matches(entry.Name, mask))
					continue;
				F.Pending.Add(entry);
			}
			F.Pending.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
			return F.Pending.Count == 0 ? 2 : FindNext(ref F);
		}

		/// <summary>Moves to the next match; 0 while there is one.</summary>
		public static int FindNext(ref Borland.Vcl.TSearchRec F)
		{
			if (F.Pending == null || F.Pending.Count == 0)
				return 18;
			FileSystemInfo entry = F.Pending[0];
			F.Pending.RemoveAt(0);
			F.Name = entry.Name;
			F.FindData.cFileName = entry.Name;
			if (entry is FileInfo file)
			{
				F.Size = file.Length;
				F.Attr = faArchive | (file.IsReadOnly ? faReadOnly : 0);
			}
			else
			{
				F.Size = 0;
				F.Attr = faDirectory;
			}
			return 0;
		}

		public static void FindClose(ref Borland.Vcl.TSearchRec F)
		{
			F.Pending = null;
		}

		public static bool DeleteFile(string FileName)
		{
			string native = Borland.Vcl.FileNames.Resolve(FileName);
			if (!File.Exists(native))
				return false;
			try
			{
				File.Delete(native);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		public static string IntToStr(int Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Maps A..Z to a..z only, as Delphi does.</summary>
		public static string LowerCase(string S)
		{
			char[] c = (S ?? "").ToCharArray();
			for (int i = 0; i < c.Length; i++)
				if (c[i] >= 'A' && c[i] <= 'Z')
					c[i] = (char)(c[i] + 32);
			return new string(c);
		}

		/// <summary>Maps a..z to A..Z only, as Delphi does.</summary>
		public static string UpperCase(string S)
		{
			char[] c = (S ?? "").ToCharArray();
			for (int i = 0; i < c.Length; i++)
				c[i] = Borland.Delphi.Units.System.UpCase(c[i]);
			return new string(c);
		}
	}
}
