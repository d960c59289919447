/*
 * Accepts a table whose optional field at vtable offset 4 spans four bytes with four-byte
 * alignment.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public static class Uint32Check {
        public static bool IsValid(Verifier reader, uint position) {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyTableEnd(position);
        }
    }
}
