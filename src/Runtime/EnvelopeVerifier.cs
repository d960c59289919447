/*
 * Checks an envelope table. It verifies an optional one-byte kind at vtable entry 4, then the
 * union at entry 6. The union's type is read from entry 4 and passed to
 * UnionVerifier.VerifyUnionMember.
 */
using Google.FlatBuffers;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class EnvelopeVerifier
	{
		public static bool VerifyEnvelope(Verifier reader, uint elemOff)
		{if(!reader.VerifyTableStart(elemOff)){return false;}
if(!reader.VerifyField(elemOff, 4, 1ul, 1ul, false)){return false;}
if(!reader.VerifyUnionField(elemOff, 4, 6, new VerifyUnionAction(UnionVerifier.VerifyUnionMember), false)){return false;}
if(!reader.VerifyTableEnd(elemOff)){return false;}return true;
		}
	}
}
