namespace com.teldevel.cps.Runtime {
    public struct Block16Writer : IEncodable {
        private KeyBlockLocator _locator;

        public void Fill(ByteBlock block) {
            block.SetBytes(new byte[16]);
            for (int index = 0; index < 16; index++) {
                block.Bytes()[index] = ReadByte(index);
            }
        }

        public ByteBlock ToBlock() {
            ByteBlock block = new ByteBlock();
            Fill(block);
            return block;
        }

        public CodeStream Stream() {
            return _locator.l6UBC38PNMyH();
        }

        public Block16Writer BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new KeyBlockLocator(position, stream);
        }

        public static MessageResult<Block16Writer> WriteFromBlock(BitWriter writer, ByteBlock block) {
            if (block == null) {
                return default(MessageResult<Block16Writer>);
            }

            byte[] bytes = block.Bytes();
            return WriteBytes(writer, bytes);
        }

        public void WriteByte(int index, byte value) {
            _locator.l6UBC38PNMyH().fz_rjDWME(_locator.BhATW5PXzCwnKDdP() + index, value);
        }

        public byte ReadByte(int index) {
            return _locator.l6UBC38PNMyH().xf(_locator.BhATW5PXzCwnKDdP() + index);
        }

        public static MessageResult<Block16Writer> WriteBytes(BitWriter writer, byte[] bytes) {
            writer.dZfQtxUGHz(1, 16);
            for (int index = 16; index > 0; index--) {
                writer.yh(bytes[index - 1]);
            }

            return new MessageResult<Block16Writer>(writer.xx());
        }
    }
}
