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
            Initializer.EnsureInitialized();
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
                return 0;
            }

            return _locator.GetStream().GetInt(offset + _locator.GetPosition());
        }

        public static void WriteInitial(BitWriter writer, int value) {
            writer.AddInt(0, value, 0);
        }

        public static MessageResult<IntWriter> WriteFromInt(BitWriter writer, int value) {
            writer.StartTable(1);
            WriteInitial(writer, value);
            return Start(writer);
        }

        public static void Begin(BitWriter writer) {
            writer.StartTable(1);
        }

        public static IntWriter ReadFrom(CodeStream stream, IntWriter target) {
            return target.BindTo(stream.GetInt(stream.Position()) + stream.Position(), stream);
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

        public static MessageResult<IntWriter> Start(BitWriter writer) {
            return new MessageResult<IntWriter>(writer.EndTable());
        }

        public static MessageResult<IntWriter> WriteFromHolder(BitWriter writer, IntHolder holder) {
            if (holder == null) {
                return default(MessageResult<IntWriter>);
            }

            return WriteFromInt(writer, holder.GetValue());
        }
    }
}
