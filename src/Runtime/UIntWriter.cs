/*
 * Reads, changes and builds a FlatBuffers table holding one uint, exchanged with a UIntCell. Load
 * or ReadSlot binds a view to the table the stream points at. Value and Write reach the field
 * through vtable offset 4, and ToCell or CopyTo copy it out. Create or WriteFromCell builds a
 * table; Begin, WriteUInt and Start do it in separate steps, in that order.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct UIntWriter : IEncodable {
        private FieldLocator _locator;

        public static UIntWriter ReadSlot(CodeStream stream, UIntWriter target) {
            // Adds the relative offset stored at Position to Position itself: Position 0 holding
            // 12 yields a table at 12.
            return target.BindTo(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public static void WriteUInt(FlatBufferBuilder writer, uint value) {
            // Field index 0 maps to vtable offset 4. A 0 value equals the default and is not
            // stored under default builder settings.
            writer.AddUint(0, value, 0u);
        }

        public static Offset<UIntWriter> WriteFromCell(FlatBufferBuilder writer, UIntCell cell) {
            if (cell == null) {
                return default(Offset<UIntWriter>);
            }

            return Create(writer, cell.GetValue());
        }

        public static Offset<UIntWriter> Create(FlatBufferBuilder writer, uint value) {
            writer.StartTable(1);
            WriteUInt(writer, value);
            return Start(writer);
        }

        public bool Write(uint value) {
            int offset = _locator.GetFieldOffset(4);
            // A nonzero offset means the field exists in the buffer and can be overwritten in
            // place.
            if (offset != 0) {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), value);
                return true;
            }

            return false;
        }

        public UIntWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public static void Close() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static UIntWriter Load(CodeStream stream) {
            return ReadSlot(stream, default(UIntWriter));
        }

        public void CopyTo(UIntCell cell) {
            cell.SetValue(Value());
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public UIntCell ToCell() {
            UIntCell cell = new UIntCell();
            CopyTo(cell);
            return cell;
        }

        public static Offset<UIntWriter> Start(FlatBufferBuilder writer) {
            return new Offset<UIntWriter>(writer.EndTable());
        }

        public uint Value() {
            int offset = _locator.GetFieldOffset(4);
            if (offset == 0) {
                // A missing field reads as 0.
                return 0u;
            }

            return _locator.GetStream().GetUint(offset + _locator.GetPosition());
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public static void Begin(FlatBufferBuilder writer) {
            writer.StartTable(1);
        }
    }
}
