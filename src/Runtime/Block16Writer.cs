/*
 * Copies a 16-byte inline block between a ByteBlock and a FlatBuffers buffer. After Bind or
 * BindTo, ReadByte, WriteByte and Fill address bytes at the bound position plus an index from 0 to
 * 15. WriteBytes writes a block into a builder.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime {
    public struct Block16Writer : IEncodable {
        private KeyBlockLocator _locator;

        public void Fill(ByteBlock block) {
            // Replaces the block's array with a fresh 16-byte one, discarding whatever it held
            // before the copy.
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
            return _locator.GetStream();
        }

        public Block16Writer BindTo(int position, CodeStream stream) {
            Bind(position, stream);
            return this;
        }

        public void Bind(int position, CodeStream stream) {
            _locator = new KeyBlockLocator(position, stream);
        }

        public static Offset<Block16Writer> WriteFromBlock(FlatBufferBuilder writer, ByteBlock block) {
            if (block == null) {
                return default(Offset<Block16Writer>);
            }

            byte[] bytes = block.Bytes();
            return WriteBytes(writer, bytes);
        }

        public void WriteByte(int index, byte value) {
            _locator.GetStream().PutByte(_locator.GetPosition() + index, value);
        }

        public byte ReadByte(int index) {
            return _locator.GetStream().Get(_locator.GetPosition() + index);
        }

        public static Offset<Block16Writer> WriteBytes(FlatBufferBuilder writer, byte[] bytes) {
            writer.Prep(1, 16);
            // The builder grows from the end backward, so pushing index 15 first leaves the bytes
            // in their original order; bytes must hold at least 16 entries.
            for (int index = 16; index > 0; index--) {
                writer.PutByte(bytes[index - 1]);
            }

            return new Offset<Block16Writer>(writer.Offset);
        }
    }
}
