/*
 * Holds a byte array, 16 zero bytes at first, that Block16Writer fills and serializes.
 */
namespace com.teldevel.cps.Runtime {
    public class ByteBlock {
        private byte[] _bytes;

        public byte[] Bytes() {
            return _bytes;
        }

        public void SetBytes(byte[] bytes) {
            _bytes = bytes;
        }

        public ByteBlock() {
            SetBytes(new byte[16]);
        }
    }
}
