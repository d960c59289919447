/*
 * Reads, changes and builds a FlatBuffers table holding one uint. Read or ReadFrom binds a view to
 * the table the stream points at. Value and Write reach the field through vtable offset 4, and
 * ToHolder or CopyTo copy it into a UIntHolder2. Create or WriteFromHolder builds a table in one
 * call; Begin, WriteUInt and Start split the same steps.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct UIntSetter : IEncodable {
        private FieldLocator _locator;

        public static Offset<UIntSetter> Create(FlatBufferBuilder writer, uint value) {
            writer.StartTable(1);
            WriteUInt(writer, value);
            return Start(writer);
        }

        public static UIntSetter Read(CodeStream stream) {
            return ReadFrom(stream, default(UIntSetter));
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static void Begin(FlatBufferBuilder writer) {
            writer.StartTable(1);
        }

        public void CopyTo(UIntHolder2 holder) {
            holder.SetValue(Value());
        }

        public static Offset<UIntSetter> Start(FlatBufferBuilder writer) {
            return new Offset<UIntSetter>(writer.EndTable());
        }

        public static UIntSetter ReadFrom(CodeStream stream, UIntSetter target) {
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public UIntHolder2 ToHolder() {
            UIntHolder2 holder = new UIntHolder2();
            CopyTo(holder);
            return holder;
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public UIntSetter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public uint Value() {
            int offset = _locator.GetFieldOffset(4);
            if (offset == 0) {
                // With no stored field the value reads as 0.
                return 0u;
            }

            return _locator.GetStream().GetUint(offset + _locator.GetPosition());
        }

        public bool Write(uint value) {
            int offset = _locator.GetFieldOffset(4);
            // A 0 offset means the field is absent, so nothing is written and false signals that
            // the change did not happen.
            if (offset != 0) {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), value);
                return true;
            }

            return false;
        }

        public static void WriteUInt(FlatBufferBuilder writer, uint value) {
            // Passing 0 as the default means the builder, under its default settings, omits a 0
            // value from the table.
            writer.AddUint(0, value, 0u);
        }

        public static Offset<UIntSetter> WriteFromHolder(FlatBufferBuilder writer, UIntHolder2 holder) {
            // A null holder yields the default offset without touching the builder.
            if (holder == null) {
                return default(Offset<UIntSetter>);
            }

            return Create(writer, holder.GetValue());
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }
    }
}
