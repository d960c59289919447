/*
 * Holds one uint, zero until set, which UIntSetter fills through CopyTo and serializes through
 * WriteFromHolder.
 */
namespace com.teldevel.cps.Runtime {
    public class UIntHolder2 {
        private uint _value;

        public UIntHolder2() {
            SetValue(0u);
        }

        public void SetValue(uint value) {
            _value = value;
        }

        public uint GetValue() {
            return _value;
        }
    }
}
