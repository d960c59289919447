namespace com.teldevel.cps.Runtime {
    public struct UIntSetter : IEncodable {
        private FieldLocator _locator;

        public static MessageResult<UIntSetter> Create(BitWriter writer, uint value) {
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

        public static void Begin(BitWriter writer) {
            writer.StartTable(1);
        }

        public void CopyTo(UIntHolder2 holder) {
            holder.SetValue(Value());
        }

        public static MessageResult<UIntSetter> Start(BitWriter writer) {
            return new MessageResult<UIntSetter>(writer.EndTable());
        }

        public static UIntSetter ReadFrom(CodeStream stream, UIntSetter target) {
            return target.BindTo(stream.GetInt(stream.Position()) + stream.Position(), stream);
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
                return 0u;
            }

            return _locator.GetStream().GetUint(offset + _locator.GetPosition());
        }

        public bool Write(uint value) {
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0) {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), value);
                return true;
            }

            return false;
        }

        public static void WriteUInt(BitWriter writer, uint value) {
            writer.AddUint(0, value, 0u);
        }

        public static MessageResult<UIntSetter> WriteFromHolder(BitWriter writer, UIntHolder2 holder) {
            if (holder == null) {
                return default(MessageResult<UIntSetter>);
            }

            return Create(writer, holder.GetValue());
        }

        public static void Close() {
            Initializer.EnsureInitialized();
        }
    }
}
