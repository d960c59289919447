/*
 * Accepts the table at position when its start and end verify; no field is examined.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public static class Uint32PresenceCheck {
        public static bool IsPresent(Verifier reader, uint position) {
            return reader.VerifyTableStart(position) && reader.VerifyTableEnd(position);
        }
    }
}
