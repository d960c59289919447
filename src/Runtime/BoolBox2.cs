/*
 * Holds one flag, false until set; BoolWriter.CopyTo fills it and WriteFromBox serializes it.
 */
namespace com.teldevel.cps.Runtime {
    public class BoolBox2 {
        private bool _isSet;

        public bool IsSet() {
            return _isSet;
        }

        public void SetIsSet(bool value) {
            _isSet = value;
        }

        public BoolBox2() {
            SetIsSet(false);
        }
    }
}
