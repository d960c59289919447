/*
 * Holds one unsigned 64-bit value, zero until set, exchanged with UInt64Writer through CopyTo and
 * CreateFrom.
 */
namespace com.teldevel.cps.Runtime {
    public class UInt64Holder {
        private ulong _value;

        public void SetValue(ulong value) {
            _value = value;
        }

        public UInt64Holder() {
            SetValue(0ul);
        }

        public ulong GetValue() {
            return _value;
        }
    }
}
