/*
 * Holds one uint, zero until set; UIntWriter fills it through CopyTo and serializes it via
 * WriteFromCell.
 */
namespace com.teldevel.cps.Runtime {
    public class UIntCell {
        private uint _value;

        public uint GetValue() {
            return _value;
        }

        public void SetValue(uint value) {
            _value = value;
        }

        public UIntCell() {
            SetValue(0u);
        }
    }
}
