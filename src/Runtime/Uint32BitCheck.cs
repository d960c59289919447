/*
 * Accepts a table whose optional field at vtable offset 4 is one byte wide and aligned.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public static class Uint32BitCheck {
        public static bool IsValidBit(Verifier reader, uint position) {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 1ul, 1ul, false) && reader.VerifyTableEnd(position);
        }
    }
}
