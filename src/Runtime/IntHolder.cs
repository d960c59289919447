/*
 * Holds one int, 0 until set; IntWriter copies a decoded value in or serializes from it.
 */
namespace com.teldevel.cps.Runtime {
    public class IntHolder {
        private int _value;

        public void SetValue(int value) {
            _value = value;
        }

        public IntHolder() {
            SetValue(0);
        }

        public int GetValue() {
            return _value;
        }
    }
}
