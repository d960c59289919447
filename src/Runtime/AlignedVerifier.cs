using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class AlignedVerifier
	{
		public static bool VerifyAligned(BitReader reader, uint elemOff)
		{if(!reader.zt(elemOff)){return false;}
if(!reader.zl(elemOff, 4, 4ul, 4ul, false)){return false;}
if(!reader.zs(elemOff)){return false;}return true;
		}
	}
}
