/*
 * Carries no data; it stands for a decoded field-less table from VoidWriter.
 */
namespace com.teldevel.cps.Runtime {
    public class EmptyContext {
        public EmptyContext() {
        }
    }
}
