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
            Initializer._CiJC3_U5Sok0xm6k2JJ3ZU7U();
        }

        public bool Write(int value) {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset != 0) {
                _locator.y0l21tjAS6VW().eUuzsPNj76WD(offset + _locator.p7vdmR_zCWYrFDEL(), value);
                return true;
            }

            return false;
        }

        public int Value() {
            int offset = _locator.sSXiaP97MZJVKq(4);
            if (offset == 0) {
                return 0;
            }

            return _locator.y0l21tjAS6VW().xn(offset + _locator.p7vdmR_zCWYrFDEL());
        }

        public static void WriteInitial(BitWriter writer, int value) {
            writer.IY60EWvvq1zr(0, value, 0);
        }

        public static MessageResult<IntWriter> WriteFromInt(BitWriter writer, int value) {
            writer.e3QkkqH_O6vhc3rv(1);
            WriteInitial(writer, value);
            return Start(writer);
        }

        public static void Begin(BitWriter writer) {
            writer.e3QkkqH_O6vhc3rv(1);
        }

        public static IntWriter ReadFrom(CodeStream stream, IntWriter target) {
            return target.BindTo(stream.xn(stream.bqKACSUxXc0KybeWKu()) + stream.bqKACSUxXc0KybeWKu(), stream);
        }

        public IntWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public CodeStream Stream() {
            return _locator.y0l21tjAS6VW();
        }

        public void CopyTo(IntHolder holder) {
            holder.SetValue(Value());
        }

        public static MessageResult<IntWriter> Start(BitWriter writer) {
            return new MessageResult<IntWriter>(writer.suvwjF3dFQVrOT());
        }

        public static MessageResult<IntWriter> WriteFromHolder(BitWriter writer, IntHolder holder) {
            if (holder == null) {
                return default(MessageResult<IntWriter>);
            }

            return WriteFromInt(writer, holder.GetValue());
        }
    }
}
