// Stand-in for Borland's Delphi for .NET runtime (namespace Borland.Delphi), which cannot be had
// here: the attributes, class descriptors and the Text file type that the library uses.
using System;
using System.IO;
using System.Text;

namespace Borland.Delphi
{
	/// <summary>Names the Delphi unit a type belongs to; metadata only.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class TUnitNameAttribute : Attribute
	{
		public TUnitNameAttribute(string unitName) { UnitName = unitName; }
		public string UnitName;
	}

	/// <summary>Marks a Delphi Extended value; metadata only.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class ExtendedAttribute : Attribute
	{
	}

	/// <summary>"class of TObject": the root of the class descriptors.</summary>
	public class TClass
	{
	}

	/// <summary>A runtime class descriptor, tied to the type it describes by its type handle.</summary>
	public class DelphiObjectMetaclassBase : TClass
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;

		public Type InstanceType
		{
			get { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
		}
	}

	/// <summary>The class descriptor base of exception classes.</summary>
	public class ExceptClass : DelphiObjectMetaclassBase
	{
		protected DelphiObjectMetaclassBase FClassParent;
		public static ExceptClass Instance;

		public DelphiObjectMetaclassBase ClassParent
		{
			get { return FClassParent; }
		}
	}

	/// <summary>
	/// Delphi's TextFile. Errors are deferred as in Delphi's {$I-} mode: an operation records its
	/// error code, IOResult returns and clears it, ThrowPending throws it. The file is read as
	/// Latin-1, one byte a character.
	/// </summary>
	public partial class Text
	{
		internal static readonly Encoding FileEncoding = Encoding.Latin1;
		internal string FileName;
		internal string Content;
		internal int Position;
		internal StreamWriter Writer;

		internal bool IsInput
		{
			get { return Content != null; }
		}

		internal bool CheckInput()
		{
			if (!IsInput)
				Units.System.SetIOError(Writer != null ? 104 : 103);
			return IsInput;
		}

		/// <summary>Reads the rest of the current line; the line break stays unread.</summary>
		public string ReadWideString()
		{
			if (!CheckInput())
				return "";
			int start = Position;
			while (Position < Content.Length && Content[Position] != '\r' && Content[Position] != '\n')
				Position++;
			return Content.Substring(start, Position - start);
		}

		/// <summary>Skips the rest of the current line and its line break.</summary>
		public void ReadLn()
		{
			if (!CheckInput())
				return;
			while (Position < Content.Length && Content[Position] != '\r' && Content[Position] != '\n')
				Position++;
			if (Position < Content.Length && Content[Position] == '\r')
				Position++;
			if (Position < Content.Length && Content[Position] == '\n')
				Position++;
		}

		/// <summary>Skips blanks and line breaks, then reads a signed decimal number up to the next blank.</summary>
		public int ReadInteger()
		{
			if (!CheckInput())
				return 0;
			while (Position < Content.Length && Content[Position] <= ' ')
				Position++;
			int start = Position;
			while (Position < Content.Length && Content[Position] > ' ')
				Position++;
			if (start == Position)
				return 0;
			int code = 0;
			int result = Units.System.Val(Content.Substring(start, Position - start), ref code);
			if (code != 0)
				Units.System.SetIOError(106);
			return result;
		}

		public bool Eof()
		{
			if (!CheckInput())
				return true;
			return Position >= Content.Length;
		}

		/// <summary>Writes s, right-justified in Width characters when Width is larger than its length.</summary>
		public Text WriteWideString(string s, int Width)
		{
			if (Writer == null)
			{
				Units.System.SetIOError(IsInput ? 105 : 103);
				return this;
			}
			s = s ?? "";
			Writer.Write(s.PadLeft(Width));
			return this;
		}

		public Text WriteLn()
		{
			if (Writer == null)
				Units.System.SetIOError(IsInput ? 105 : 103);
			else
				Writer.Write("\r\n");
			return this;
		}

		internal void Close()
		{
			if (Writer != null)
			{
				Writer.Flush();
				Writer.Dispose();
			}
			Writer = null;
			Content = null;
			Position = 0;
		}
	}
}

namespace Borland.Delphi.System
{
	// The namespace Borland.Delphi.System is imported by some units; nothing in it is used.
	internal static class NamespacePlaceholder
	{
	}
}

namespace Borland.Vcl.SysUtils
{
	// The namespace Borland.Vcl.SysUtils is imported by some units; nothing in it is used.
	internal static class NamespacePlaceholder
	{
	}
}
