/*
 * Accepts a table whose optional field at vtable offset 4 is eight bytes wide and eight-byte
 * aligned.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public static class Uint64Check {
        public static bool IsValid(Verifier reader, uint position) {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 8ul, 8ul, false) && reader.VerifyTableEnd(position);
        }
    }
}
