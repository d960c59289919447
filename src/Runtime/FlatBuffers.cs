using System;
using FB = Google.FlatBuffers;

namespace com.teldevel.cps.Runtime
{
	public class CodeStream : FB.ByteBuffer
	{
		public CodeStream(byte[] data) : base(data)
		{
		}

		public int SkipUntilRead(int index) => GetInt(index);
		public new int Position() => base.Position;
		public int GetPosition() => Position();
		public int ReadOffset() => Position();
		public byte GetByte(int index) => Get(index);
		public uint GetUInt(int index) => GetUint(index);
		public void PutUInt(int offset, uint value) => PutUint(offset, value);
	}

	public class BitWriter : FB.FlatBufferBuilder
	{
		public BitWriter(int initialSize) : base(initialSize)
		{
		}

		public void BeginInStruct(int numfields) => StartTable(numfields);
		public int EndInStruct() => EndTable();
		public void AddUInt(int o, uint x, uint d) => AddUint(o, x, d);
		public void InsertUInt(int o, uint x, uint d) => AddUint(o, x, d);
		public void BeginVector(int elemSize, int count, int alignment) => StartVector(elemSize, count, alignment);
		public new BlobValue EndVector() => new BlobValue(base.EndVector().Value);
		public void AddArray<T>(T[] x) where T : struct => Add(x);
		public void AddSegment<T>(ArraySegment<T> x) where T : struct => Add(x);
		public void AddNative<T>(IntPtr ptr, int sizeInBytes) where T : struct => Add<T>(ptr, sizeInBytes);
		public void FillUp<T>(IntPtr ptr, int sizeInBytes) where T : struct => Add<T>(ptr, sizeInBytes);
		public int GetOffset() => Offset;
		public new StringValue CreateString(string s) => new StringValue(base.CreateString(s).Value);
	}

	public struct FieldLocator
	{
		private FB.Table table;

		public FieldLocator(int position, CodeStream stream)
		{
			table = new FB.Table(position, stream);
		}

		public int GetFieldOffset(int vtableOffset) => table.__offset(vtableOffset);
		public int GetOffset(int vtableOffset) => GetFieldOffset(vtableOffset);
		public int FieldOffset(int vtableOffset) => GetFieldOffset(vtableOffset);
		public CodeStream GetStream() => (CodeStream)table.bb;
		public CodeStream GetBuffer() => GetStream();
		public CodeStream GetData() => GetStream();
		public CodeStream Buffer() => GetStream();
		public int GetPosition() => table.bb_pos;
		public int GetDataOffsetFromFieldOffset() => GetPosition();
		public int Position() => GetPosition();
		public int GetVectorStart(int offset) => table.__vector(offset);
		public int VectorStart(int offset) => GetVectorStart(offset);
		public int GetVectorLength(int offset) => table.__vector_len(offset);
		public int VectorLength(int offset) => GetVectorLength(offset);
		public T[] GetVectorArray<T>(int vtableOffset) where T : struct => table.__vector_as_array<T>(vtableOffset);
		public T[] GetMutableArray<T>(int vtableOffset) where T : struct => GetVectorArray<T>(vtableOffset);
		public ArraySegment<byte>? GetVectorSegment(int vtableOffset) => table.__vector_as_arraysegment(vtableOffset);
		public ArraySegment<byte>? GetArraySegment(int vtableOffset) => GetVectorSegment(vtableOffset);
		public string GetString(int offset) => table.__string(offset);
		public int Indirect(int offset) => table.__indirect(offset);

		public T GetUnion<T>(int offset) where T : struct, IEncodable
		{
			T value = default(T);
			value.Bind(Indirect(offset), GetStream());
			return value;
		}
	}

	public struct KeyBlockLocator
	{
		private FB.Struct block;

		public KeyBlockLocator(int position, CodeStream stream)
		{
			block = new FB.Struct(position, stream);
		}

		public CodeStream GetStream() => (CodeStream)block.bb;
		public int GetPosition() => block.bb_pos;
	}

	public delegate bool FieldRule(BitReader reader, uint position);

	public delegate bool BinarySchema(BitReader reader, byte type, uint position);

	public class BitReader : FB.Verifier
	{
		public BitReader(CodeStream stream) : base(stream, null)
		{
		}

		public bool VerifyFieldAligned(uint tablePos, short offsetId, ulong elementSize, ulong align, bool required) => VerifyField(tablePos, offsetId, elementSize, align, required);
		public bool VerifyField(uint tablePos, short offsetId, ulong elementSize, bool required) => VerifyVectorOfData(tablePos, offsetId, elementSize, required);
		public bool VerifyTableField(uint tablePos, short offsetId, FieldRule rule, bool required) => VerifyTable(tablePos, offsetId, (verifier, position) => rule(this, position), required);
		// the package's VerifyUnion hands on the byte at the value field as the type, and reads that field unchecked: the type field is read here, the value field's bounds checked first
		public bool VerifyUnionField(uint tablePos, short typeOffsetId, short valueOffsetId, BinarySchema schema, bool required) => VerifyField(tablePos, valueOffsetId, 4, 4, required) && VerifyUnion(tablePos, typeOffsetId, valueOffsetId, (verifier, type, position) => schema(this, Buf.Get((int)tablePos + new FB.Table((int)tablePos, Buf).__offset(typeOffsetId)), position), required);
	}

	public struct MessageResult<T> where T : struct
	{
		public int Value;

		public MessageResult(int value)
		{
			Value = value;
		}
	}

	public struct BlobValue
	{
		public int Value;

		public BlobValue(int value)
		{
			Value = value;
		}
	}

	public struct StringValue
	{
		public int Value;

		public StringValue(int value)
		{
			Value = value;
		}
	}

	public interface IEncodable
	{
		void Bind(int position, CodeStream stream);
	}

	public static class Initializer
	{
		public static void EnsureInitialized() => FB.FlatBufferConstants.FLATBUFFERS_25_2_10();
		public static void Run() => EnsureInitialized();
		public static void CheckVersion() => EnsureInitialized();
	}
}
