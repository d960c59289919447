/*
 * Checks that the table at elemOff is well formed and that its optional slot-0 field is one byte
 * wide.
 */
using Google.FlatBuffers;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class FieldWidthVerifier
	{
		public static bool VerifyFieldWidth(Verifier reader, uint elemOff)
		{if(!reader.VerifyTableStart(elemOff)){return false;}
if(!reader.VerifyField(elemOff, 4, 1ul, 1ul, false)){return false;}
if(!reader.VerifyTableEnd(elemOff)){return false;}return true;
		}
	}
}
