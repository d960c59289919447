/*
 * Reads, changes and builds a FlatBuffers table holding one int. ReadFrom binds a view at the
 * table found through the relative offset stored at the stream's current position. Value and Write
 * then use the field's vtable offset 4, and ToHolder or CopyTo move the value into an IntHolder.
 * WriteFromInt builds a table, or Begin, WriteInitial and Start do it in that order.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct IntWriter : IEncodable {
        private FieldLocator _locator;

        public IntHolder ToHolder() {
            IntHolder holder = new IntHolder();
            CopyTo(holder);
            return holder;
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static IntWriter Read(CodeStream stream) {
            return ReadFrom(stream, default(IntWriter));
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public bool Write(int value) {
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0) {
                _locator.GetStream().PutInt(offset + _locator.GetPosition(), value);
                return true;
            }

            return false;
        }

        public int Value() {
            int offset = _locator.GetFieldOffset(4);
            if (offset == 0) {
                // Absence reads as 0, so a stored 0 and a missing field cannot be told apart.
                return 0;
            }

            return _locator.GetStream().GetInt(offset + _locator.GetPosition());
        }

        public static void WriteInitial(FlatBufferBuilder writer, int value) {
            // A value of 0 matches the default and is left out under default builder settings,
            // leaving Write no slot to change later.
            writer.AddInt(0, value, 0);
        }

        public static Offset<IntWriter> WriteFromInt(FlatBufferBuilder writer, int value) {
            writer.StartTable(1);
            WriteInitial(writer, value);
            return Start(writer);
        }

        public static void Begin(FlatBufferBuilder writer) {
            writer.StartTable(1);
        }

        public static IntWriter ReadFrom(CodeStream stream, IntWriter target) {
            // For example, Position 8 holding the int 16 binds the table at 24.
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public IntWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public void CopyTo(IntHolder holder) {
            holder.SetValue(Value());
        }

        public static Offset<IntWriter> Start(FlatBufferBuilder writer) {
            return new Offset<IntWriter>(writer.EndTable());
        }

        public static Offset<IntWriter> WriteFromHolder(FlatBufferBuilder writer, IntHolder holder) {
            if (holder == null) {
                // A null holder produces the default offset and writes nothing.
                return default(Offset<IntWriter>);
            }

            return WriteFromInt(writer, holder.GetValue());
        }
    }
}
