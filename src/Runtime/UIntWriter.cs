namespace com.teldevel.cps.Runtime {
    public struct UIntWriter : IEncodable {
        private FieldLocator _locator;

        public static UIntWriter ReadSlot(CodeStream stream, UIntWriter target) {
            return target.BindTo(stream.xn(stream.bqKACSUxXc0KybeWKu()) + stream.bqKACSUxXc0KybeWKu(), stream);
        }

        public static void WriteUInt(BitWriter writer, uint value) {
            writer.yo(0, value, 0u);
        }

        public static MessageResult<UIntWriter> WriteFromCell(BitWriter writer, UIntCell cell) {
            if (cell == null) {
                return default(MessageResult<UIntWriter>);
            }

            return Create(writer, cell.GetValue());
        }

        public static MessageResult<UIntWriter> Create(BitWriter writer, uint value) {
            writer.e3QkkqH_O6vhc3rv(1);
            WriteUInt(writer, value);
            return Start(writer);
        }

        public bool Write(uint value) {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset != 0) {
                _locator.y0l21tjAS6VW().AwVmOzB3M7CIk(offset + _locator.p7vdmR_zCWYrFDEL(), value);
                return true;
            }

            return false;
        }

        public UIntWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public static void Close() {
            Initializer._CiJC3_U5Sok0xm6k2JJ3ZU7U();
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

        public static MessageResult<UIntWriter> Start(BitWriter writer) {
            return new MessageResult<UIntWriter>(writer.suvwjF3dFQVrOT());
        }

        public uint Value() {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset == 0) {
                return 0u;
            }

            return _locator.y0l21tjAS6VW().xc(offset + _locator.p7vdmR_zCWYrFDEL());
        }

        public CodeStream Stream() {
            return _locator.y0l21tjAS6VW();
        }

        public static void Begin(BitWriter writer) {
            writer.e3QkkqH_O6vhc3rv(1);
        }
    }
}
