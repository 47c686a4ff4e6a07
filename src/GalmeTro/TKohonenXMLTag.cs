/*
 * Lists the Kohonen map XML tags, with xmlInvalid as the final member.
 */
using GalmeTro.Units;

namespace GalmeTro {
	public enum TKohonenXMLTag : byte {xmlSizeX, xmlSizeY, xmlComment, xmlNrInsens, xmlMaxNeighb, xmlMaxSteps, xmlMaxAlpha, xmlCurStep, xmlCyclic, xmlCell, xmlMeanStdDev, xmlEndKohonen, xmlInvalid};
}
