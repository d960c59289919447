/*
 * Confirms only the start and end of the table at elemOff; no field of it is checked.
 */
using Google.FlatBuffers;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class RootTableVerifier
	{
		public static bool VerifyRootTable(Verifier reader, uint elemOff)
		{if(!reader.VerifyTableStart(elemOff)){return false;}
if(!reader.VerifyTableEnd(elemOff)){return false;}return true;
		}
	}
}
