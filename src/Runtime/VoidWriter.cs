namespace com.teldevel.cps.Runtime {
    public struct VoidWriter : IEncodable {
        private FieldLocator _locator;

        public EmptyContext CreateContext() {
            EmptyContext context = new EmptyContext();
            Apply(context);
            return context;
        }

        public void Apply(EmptyContext context) {
        }

        public CodeStream Stream() {
            return _locator.GetStream();
        }

        public VoidWriter BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public static MessageResult<VoidWriter> WriteFromContext(BitWriter writer, EmptyContext context) {
            if (context == null) {
                return default(MessageResult<VoidWriter>);
            }

            Begin(writer);
            return Start(writer);
        }

        public static VoidWriter Read(CodeStream stream) {
            return ReadFrom(stream, default(VoidWriter));
        }

        public static VoidWriter ReadFrom(CodeStream stream, VoidWriter target) {
            return target.BindTo(stream.GetInt(stream.Position()) + stream.Position(), stream);
        }

        public static void Close() {
            Initializer.EnsureInitialized();
        }

        public static MessageResult<VoidWriter> Start(BitWriter writer) {
            return new MessageResult<VoidWriter>(writer.EndTable());
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new FieldLocator(position, stream);
        }

        public static void Begin(BitWriter writer) {
            writer.StartTable(0);
        }
    }
}
