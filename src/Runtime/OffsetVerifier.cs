/*
 * Checks only the table's start, end and bounds at elemOff; no fields are verified.
 */
using Google.FlatBuffers;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class OffsetVerifier
	{
		public static bool VerifyOffset(Verifier reader, uint elemOff)
		{if(!reader.VerifyTableStart(elemOff)){return false;}
if(!reader.VerifyTableEnd(elemOff)){return false;}return true;
		}
	}
}
