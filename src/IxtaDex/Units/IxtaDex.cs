/*
 * Supplies the unit's shared constants, lookup tables and one message builder. The static
 * constructor first forces a fixed list of other units' class constructors to run, then calls
 * InitUnit, and only then fills the tables. GetLightEdMsg builds its text from those tables. It
 * walks LEMsg1 backwards, maps each byte through column 0 of CTDcd, appends the caller's name,
 * then does the same with LEMsg2.
 */
namespace IxtaDex.Units
{
	#region using
	
using System;
using Borland.Vcl;
	using System.Drawing;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
	
#endregion
	
	public sealed class IxtaDex
	{
		
		#region GlobalConsts
		/// <summary>
		/// These are byte constants, so any new value must stay within 0–255.
		/// </summary>
		public const byte defLeftSpace = 35;
		public const byte defPrecision = 2;
		public const byte defLabelWidth = 80;
		public const string GARLETORVersionInfo = "numlab_r900_lighted";
		/// <summary>
		/// A public const is compiled into the code that uses it, so callers in other assemblies
		/// keep the old value until they are rebuilt.
		/// </summary>
		public const bool IsLightEd = true;
		/// <summary>
		/// Keep in step with the "r900" inside GARLETORVersionInfo.
		/// </summary>
		public const ushort Release = 900;
		#endregion
		
		#region Func[-- Static --]
		/// <summary>
		/// Two-column table whose row is chosen by a message byte. GetLightEdMsg reads only column
		/// 0, so each message byte must be a valid row index here.
		/// </summary>
		internal static byte[,] CTDcd;

		internal static byte[] LEMsg1;
		internal static byte[] LEMsg2;

		/// <summary>
		/// Indexed by digit value, so 11 gives 'B'; OctDigits covers only 0–7, so an index of 8 or
		/// more throws.
		/// </summary>
		internal static char[] HexDigits;
		internal static char[] OctDigits;

		/// <summary>
		/// Needs the static constructor to have filled the tables, which the runtime ensures before
		/// this method first runs. The method reads LEMsg1 at index 195 down to 0 and LEMsg2 at
		/// index 250 down to 0, so shorter arrays throw IndexOutOfRangeException.
		/// </summary>
		internal static string GetLightEdMsg(string RName)
		{
			string result;
			int i;
			string Msg1;
			Msg1 = "";

			// The do-while runs while i is not 0, so starting at 196 gives 196 passes. The first
			// pass reads LEMsg1[195] and the last reads LEMsg1[0], so the array is emitted in
			// reverse.
			i = 196;
			do
			{
				// The cast turns the column-0 byte into the char with the same code, 0–255, before
				// it is passed on and appended.
				Msg1 = String.Concat(Msg1, System.__n52585a4b315c98648166f32b((char)(CTDcd[LEMsg1[i - 1], 0])));
				i--;
			}
			while (i!=0);
			// The caller's name goes between the two parts unchanged. String.Concat treats a null
			// name as empty.
			Msg1 = String.Concat(Msg1, RName);
			// Same reverse walk as the first loop, but over 251 entries of LEMsg2.
			i = 251;
			do
			{
				Msg1 = String.Concat(Msg1, System.__n52585a4b315c98648166f32b((char)(CTDcd[LEMsg2[i - 1], 0])));
				i--;
			}
			while (i!=0);

			result = Msg1;
			return result;
		}
		#endregion
		/// <summary>
		/// RunClassConstructor runs a type's static constructor at most once, so listing a type
		/// that has already been set up costs nothing. The order here decides which units are ready
		/// before this one.
		/// </summary>
		static IxtaDex()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (BelsaRel.Units.BelsaRel).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Types).TypeHandle);
			// InitUnit runs before the tables below are assigned, so code added to it must not
			// read CTDcd, LEMsg1, LEMsg2, HexDigits or OctDigits, which are still null at that
			// point.
			InitUnit();

			#region Init
			CTDcd = new byte[,]{{00,80},{250,40},{240,04},{194,148},{184,170},{140,125},{98,220},{38,99},
				{111,202},{232,238},{20,28},{39,235},{171,125},{162,229},{200,205},{135,30},{177,52},{93,18},
				{101,84},{165,124},{205,189},{92,145},{246,152},{183,234},{83,81},{057,00},{210,209},{251,254},
				{188,251},{012,28},{168,24},{213,244},{40,117},{237,203},{190,1},{169,227},{122,238},{123,168},
				{64,197},{158,199},{79,97},{126,108},{76,214},{21,133},{151,113},{52,222},{17,215},{107,5},{15,232},
				{231,12},{34,86},{197,238},{216,86},{180,9},{241,193},{143,187},{193,107},{24,107},{163,119},{43,41},
				{95,07},{61,63},{211,240},{60,53},{45,33},{1,71},{56,77},{53,39},{182,248},{13,148},{176,228},{222,107},
				{248,52},{87,230},{202,134},{214,47},{10,233},{242,101},{132,151},{77,255},{215,165},{44,154},{226,60},
				{18,230},{230,244},{206,176},{19,47},{102,198},{227,10},{25,108},{223,10},{244,226},{29,117},{148,118},
				{134,5},{90,228},{238,21},{110,193},{139,133},{167,201},{160,180},{42,60},{174,252},{3,122},{80,241},
				{155,33},{157,238},{51,11},{161,109},{166,135},{247,35},{159,221},{50,101},{58,3},{209,73},{81,30},{152,29},
				{207,128},{35,174},{136,100},{234,213},{146,172},{85,180},{23,91},{187,39},{46,143},{179,58},{94,198},{175,6},
				{113,35},{109,23},{55,87},{203,193},{59,28},{36,97},{252,00},{192,186},{89,41},{130,34},{88,222},{6,187},{66,83},
				{228,165},{86,213},{11,25},{249,81},{149,153},{221,117},{14,11},{120,249},{75,157},{125,215},{72,233},{133,24},
				{106,244},{48,108},{73,52},{128,90},{63,129},{233,3},{119,157},{96,26},{7,72},{47,128},{82,115},{225,56},{142,255},
				{54,240},{141,37},{196,77},{117,138},{144,19},{218,194},{220,218},{118,93},{115,130},{116,162},{156,85},{129,25},{71,238},
				{105,171},{178,33},{245,240},{74,64},{30,215},{49,224},{253,155},{219,144},{224,231},{243,172},{78,230},{199,40},{137,119},
				{173,23},{198,46},{255,25},{22,209},{26,21},{127,82},{189,29},{164,61},{5,30},{91,226},{153,184},{104,168},{8,53},{235,157},
				{138,226},{68,217},{114,161},{170,136},{31,175},{181,158},{108,126},{4,48},{16,168},{204,161},{172,120},{236,208},{41,233},
				{37,190},{100,94},{99,131},{147,36},{112,37},{32,81},{121,181},{70,28},{67,151},{212,189},{33,109},{65,65},{186,128},{131,115},
				{2,59},{195,125},{208,197},{254,126},{28,204},{124,88},{239,135},{150,142},{84,126},{185,2},{217,59},{62,28},{27,120},{9,249},
				{154,192},{229,153},{103,14},{145,56},{201,108},{97,77},{69,139},{191,76}};

			LEMsg1 = new byte[]{50,225,113,130,18,213,6,8,209,224,225,81,50,141,231,42,79,122,190,50,225,
				113,176,180,97,170,202,225,18,176,180,170,24,225,176,97,18,97,8,224,130,8,228,225,42,208,24,
				225,18,204,176,225,87,8,225,97,8,180,175,209,18,174,225,213,253,180,222,209,18,130,130,8,222,
				225,18,204,176,225,97,180,225,18,213,6,253,213,180,253,174,253,225,226,213,
				97,8,225,175,180,225,204,222,180,204,160,225,97,8,180,176,222,97,170,87,225,253,225,18,175,170,225,8,176,225,175,18,180,209,176,225,209,8,225,97,8,180,176,180,221,254,225,176,204,250,180,42,
				225,18,18,209,87,225,18,204,176,225,87,8,225,175,176,180,130,180,213,225,18,204,176,225,87,8,225,18,97,8,225,175,221,
				18,18,222,149,18,225,130,253,209,250,8,209,224,225,209,170,8,137};
			LEMsg2 = new byte[]{125,219,97,8,180,176,253,130,209,8,87,97,180,225,18,209,8,130,225,209,8,87,225,50,130,8,222,125,209,
				18,250,97,180,97,204,8,213,125,160,160,160,50,18,18,175,32,225,97,8,180,176,180,221,18,225,213,253,180,222,209,18,130,
				130,8,222,225,18,204,176,225,18,175,253,204,222,209,170,224,225,8,176,225,18,221,180,222,18,221,225,170,8,226,225,87,180,
				225,226,224,224,253,204,225,18,6,225,221,213,170,8,160,225,18,160,225,81,18,175,253,222,225,226,97,253,225,97,156,225,125,
				219,50,175,18,209,170,176,253,18,227,225,87,8,225,97,8,175,180,209,253,224,130,8,228,50,225,222,180,224,8,176,32,225,18,213,
				180,87,225,224,213,18,204,225,18,204,176,225,18,18,175,225,18,175,253,18,213,224,225,97,8,180,176,180,221,254,225,176,204,
				250,180,42,225,18,204,176,225,87,8,225,175,97,8,180,176,222,180,209,176,175,18,209,225,18,204,176,225,97,8,225,97,8,180,176,
				253,130,209,8,87,97,180,225,18,209,8,130,225,209,8,227,225,125,17,50};

	
			HexDigits = new char[]{'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};
			OctDigits = new char[]{'0','1','2','3','4','5','6','7'};
			#endregion
		}

		#region VariablesAndConstants
		
		#region classes
		private sealed class TypeReferences
		{
			private TDisplay TDisplay;
			private TBeforeDisplayEvent TBeforeDisplayEvent;
			private TNumLab TNumLab;
		}
		#endregion


		/// <summary>
		/// Currently empty, and called once from the static constructor. Because it is public,
		/// other code can call it again, so anything added here should be safe to repeat.
		/// </summary>
		public static void InitUnit()
		{
		}
		#endregion
	}
	#region TypesOutsideUnit

	#endregion
}
