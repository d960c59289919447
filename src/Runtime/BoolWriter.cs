namespace com.teldevel.cps.Runtime {
    public struct BoolWriter : IEncodable {
        private FieldLocator _locator;

        public bool Write(bool value) {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset != 0) {
                _locator.y0l21tjAS6VW().fz_rjDWME(offset + _locator.p7vdmR_zCWYrFDEL(), (byte)(value ? 1 : 0));
                return true;
            }

            return false;
        }

        public static BoolWriter Load(CodeStream stream, BoolWriter target) {
            return target.BindTo(stream.xn(stream.bqKACSUxXc0KybeWKu()) + stream.bqKACSUxXc0KybeWKu(), stream);
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static MessageResult<BoolWriter> Create(BitWriter writer, bool value) {
            writer.e3QkkqH_O6vhc3rv(1);
            WriteBool(writer, value);
            return Start(writer);
        }

        public void CopyTo(BoolBox2 box) {
            box.SetIsSet(Value());
        }

        public static void Begin(BitWriter writer) {
            writer.e3QkkqH_O6vhc3rv(1);
        }

        public BoolWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public bool Value() {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset == 0) {
                return false;
            }

            return _locator.y0l21tjAS6VW().xf(offset + _locator.p7vdmR_zCWYrFDEL()) != 0;
        }

        public BoolBox2 ToBox() {
            BoolBox2 box = new BoolBox2();
            CopyTo(box);
            return box;
        }

        public static MessageResult<BoolWriter> Start(BitWriter writer) {
            return new MessageResult<BoolWriter>(writer.suvwjF3dFQVrOT());
        }

        public CodeStream Stream() {
            return _locator.y0l21tjAS6VW();
        }

        public static void Close() {
            Initializer._CiJC3_U5Sok0xm6k2JJ3ZU7U();
        }

        public static void WriteBool(BitWriter writer, bool value) {
            writer.vepO7DN_PNqyY(0, value, false);
        }

        public static BoolWriter Read(CodeStream stream) {
            return Load(stream, default(BoolWriter));
        }

        public static MessageResult<BoolWriter> WriteFromBox(BitWriter writer, BoolBox2 box) {
            if (box == null) {
                return default(MessageResult<BoolWriter>);
            }

            return Create(writer, box.IsSet());
        }
    }
}
