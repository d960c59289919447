/*
 * Reads, changes and builds a FlatBuffers table holding one unsigned 64-bit value. Read or
 * ReadFrom binds a view to the table the stream points at. Value and Write reach the field through
 * vtable offset 4, and ToHolder or CopyTo copy it into a UInt64Holder. WriteValue or CreateFrom
 * builds a table; Begin, WriteRaw and Start do the same step by step.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct UInt64Writer : IEncodable {
        private FieldLocator _locator;

        public ulong Value() {
            int offset = _locator.GetFieldOffset(4);
            if (offset == 0) {
                // A missing field reads as 0.
                return 0ul;
            }

            return _locator.GetStream().GetUlong(offset + _locator.GetPosition());
        }

        public UInt64Holder ToHolder() {
            UInt64Holder holder = new UInt64Holder();
            CopyTo(holder);
            return holder;
        }

        public static Offset<UInt64Writer> CreateFrom(FlatBufferBuilder writer, UInt64Holder holder) {
            if (holder == null) {
                return default(Offset<UInt64Writer>);
            }

            return WriteValue(writer, holder.GetValue());
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public static UInt64Writer Read(CodeStream stream) {
            return ReadFrom(stream, default(UInt64Writer));
        }

        public void CopyTo(UInt64Holder holder) {
            holder.SetValue(Value());
        }

        public bool Write(ulong value) {
            int offset = _locator.GetFieldOffset(4);
            // Only an 8-byte field already present in the buffer is overwritten. Tables built from
            // 0 have none, so Write returns false there.
            if (offset != 0) {
                _locator.GetStream().PutUlong(offset + _locator.GetPosition(), value);
                return true;
            }

            return false;
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static UInt64Writer ReadFrom(CodeStream stream, UInt64Writer target) {
            // The int at Position is an offset relative to that position: Position 4 holding 20
            // gives a table at 24.
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public UInt64Writer BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static Offset<UInt64Writer> Start(FlatBufferBuilder writer) {
            return new Offset<UInt64Writer>(writer.EndTable());
        }

        public static void Begin(FlatBufferBuilder writer) {
            writer.StartTable(1);
        }

        public static Offset<UInt64Writer> WriteValue(FlatBufferBuilder writer, ulong value) {
            writer.StartTable(1);
            WriteRaw(writer, value);
            return Start(writer);
        }

        public static void WriteRaw(FlatBufferBuilder writer, ulong value) {
            // Field index 0 corresponds to the vtable offset 4 read back by Value and Write.
            writer.AddUlong(0, value, 0ul);
        }
    }
}
