/*
 * Handles a FlatBuffers table with no fields. WriteFromContext builds one from a non-null
 * EmptyContext by starting a zero-field table and ending it at once. Read or ReadFrom binds a view
 * through the offset at the stream position, and CreateContext returns a new EmptyContext because
 * there is nothing to copy.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct VoidWriter : IEncodable {
        private FieldLocator _locator;

        public EmptyContext CreateContext() {
            EmptyContext context = new EmptyContext();
            Apply(context);
            return context;
        }

        public void Apply(EmptyContext context) {
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public VoidWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public static Offset<VoidWriter> WriteFromContext(FlatBufferBuilder writer, EmptyContext context) {
            if (context == null) {
                // A null context writes nothing and yields the default offset.
                return default(Offset<VoidWriter>);
            }

            Begin(writer);
            return Start(writer);
        }

        public static VoidWriter Read(CodeStream stream) {
            return ReadFrom(stream, default(VoidWriter));
        }

        public static VoidWriter ReadFrom(CodeStream stream, VoidWriter target) {
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static Offset<VoidWriter> Start(FlatBufferBuilder writer) {
            return new Offset<VoidWriter>(writer.EndTable());
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static void Begin(FlatBufferBuilder writer) {
            // Zero field slots, so the finished table records no fields.
            writer.StartTable(0);
        }
    }
}
