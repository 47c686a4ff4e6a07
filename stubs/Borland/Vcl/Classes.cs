// Stand-in for VCL.NET's string list and streams, which cannot be had here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Borland.Vcl
{
	public class TStringList
	{
		readonly List<string> FItems = new List<string>();

		public int Count
		{
			get { return FItems.Count; }
		}

		public int Add(string S)
		{
			FItems.Add(S);
			return FItems.Count - 1;
		}

		/// <summary>The 0-based item Index.</summary>
		public string get_Strings(int Index)
		{
			return FItems[Index];
		}
	}

	/// <summary>A byte stream; characters are read and written one byte each.</summary>
	public class TStream
	{
		protected Stream FStream;

		protected TStream(Stream stream)
		{
			FStream = stream;
		}

		public long Position
		{
			get { return FStream.Position; }
			set { FStream.Position = value; }
		}

		/// <summary>Reads up to Count bytes (one is used) into Buffer; returns how many were read.</summary>
		public int Read(ref char Buffer, int Count)
		{
			int b = FStream.ReadByte();
			if (b < 0)
				return 0;
			Buffer = (char)b;
			return 1;
		}

		public int Write(byte[] Buffer, int Count)
		{
			FStream.Write(Buffer, 0, Count);
			return Count;
		}
	}

	public class TMemoryStream : TStream
	{
		public TMemoryStream() : base(new MemoryStream())
		{
		}
	}
}
