using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public static class FieldWidthVerifier
	{
		public static bool VerifyFieldWidth(BitReader reader, uint elemOff)
		{if(!reader.zt(elemOff)){return false;}
if(!reader.zl(elemOff, 4, 1ul, 1ul, false)){return false;}
if(!reader.zs(elemOff)){return false;}return true;
		}
	}
}
