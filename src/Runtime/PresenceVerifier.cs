using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class PresenceVerifier
	{
		public static bool VerifyPresence(BitReader reader, uint elemOff)
		{if(!reader.zt(elemOff)){return false;}
if(!reader.zs(elemOff)){return false;}return true;
		}
	}
}
