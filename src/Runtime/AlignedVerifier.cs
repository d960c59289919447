/*
 * Checks that the table at elemOff is well formed, and that its optional first field is a 4-byte
 * value on a 4-byte boundary.
 */
using Google.FlatBuffers;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class AlignedVerifier
	{
		public static bool VerifyAligned(Verifier reader, uint elemOff)
		{if(!reader.VerifyTableStart(elemOff)){return false;}
if(!reader.VerifyField(elemOff, 4, 4ul, 4ul, false)){return false;}
if(!reader.VerifyTableEnd(elemOff)){return false;}return true;
		}
	}
}
