/*
 * Reads, changes and builds a FlatBuffers table with one bool field. Read or Load binds a view to
 * the table the stream points at. Value and Write reach the field through vtable offset 4, and
 * ToBox copies it into a BoolBox2. Create builds a new table, or Begin, WriteBool and Start do it
 * in that order.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct BoolWriter : IEncodable {
        private FieldLocator _locator;

        public bool Write(bool value) {
            // Writing in place needs the field to exist already in the buffer. An offset of 0
            // means it was never stored, so nothing changes and false is returned.
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0) {
                _locator.GetStream().PutByte(offset + _locator.GetPosition(), (byte)(value ? 1 : 0));
                return true;
            }

            return false;
        }

        public static BoolWriter Load(CodeStream stream, BoolWriter target) {
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static Offset<BoolWriter> Create(FlatBufferBuilder writer, bool value) {
            writer.StartTable(1);
            WriteBool(writer, value);
            return Start(writer);
        }

        public void CopyTo(BoolBox2 box) {
            box.SetIsSet(Value());
        }

        public static void Begin(FlatBufferBuilder writer) {
            writer.StartTable(1);
        }

        public BoolWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public bool Value() {
            int offset = _locator.GetFieldOffset(4);
            if (offset == 0) {
                // A missing field reads as false.
                return false;
            }

            return _locator.GetStream().Get(offset + _locator.GetPosition()) != 0;
        }

        public BoolBox2 ToBox() {
            BoolBox2 box = new BoolBox2();
            CopyTo(box);
            return box;
        }

        public static Offset<BoolWriter> Start(FlatBufferBuilder writer) {
            return new Offset<BoolWriter>(writer.EndTable());
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static void WriteBool(FlatBufferBuilder writer, bool value) {
            // Under its default settings the builder skips a value equal to the default. A table
            // made from false therefore has no stored field, and a later Write(true) on it fails.
            writer.AddBool(0, value, false);
        }

        public static BoolWriter Read(CodeStream stream) {
            return Load(stream, default(BoolWriter));
        }

        public static Offset<BoolWriter> WriteFromBox(FlatBufferBuilder writer, BoolBox2 box) {
            if (box == null) {
                return default(Offset<BoolWriter>);
            }

            return Create(writer, box.IsSet());
        }
    }
}
