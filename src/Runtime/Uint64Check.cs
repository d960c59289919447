namespace com.teldevel.cps.Runtime {
    public static class Uint64Check {
        public static bool IsValid(BitReader reader, uint position) {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 8ul, 8ul, false) && reader.VerifyTableEnd(position);
        }
    }
}
