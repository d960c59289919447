using System;
using FB = Google.FlatBuffers;

namespace com.teldevel.cps.Runtime
{
	public class CodeStream : FB.ByteBuffer
	{
		public CodeStream(byte[] data) : base(data)
		{
		}
	}

	public struct FieldLocator
	{
		private FB.Table table;

		public FieldLocator(int position, CodeStream stream)
		{
			table = new FB.Table(position, stream);
		}

		public int GetFieldOffset(int vtableOffset) => table.__offset(vtableOffset);
		public CodeStream GetStream() => (CodeStream)table.bb;
		public int GetPosition() => table.bb_pos;
		public int GetVectorStart(int offset) => table.__vector(offset);
		public int GetVectorLength(int offset) => table.__vector_len(offset);
		public T[] GetVectorArray<T>(int vtableOffset) where T : struct => table.__vector_as_array<T>(vtableOffset);
		public ArraySegment<byte>? GetVectorSegment(int vtableOffset) => table.__vector_as_arraysegment(vtableOffset);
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

	public static class VerifierExtensions
	{
		// the package's VerifyUnion hands on the byte at the value field as the type, and reads that field unchecked: the type field is read here, the value field's bounds checked first
		public static bool VerifyUnionField(this FB.Verifier verifier, uint tablePos, short typeOffsetId, short valueOffsetId, FB.VerifyUnionAction action, bool required) => verifier.VerifyField(tablePos, valueOffsetId, 4, 4, required) && verifier.VerifyUnion(tablePos, typeOffsetId, valueOffsetId, (unionVerifier, type, position) => action(verifier, verifier.Buf.Get((int)tablePos + new FB.Table((int)tablePos, verifier.Buf).__offset(typeOffsetId)), position), required);
	}

	public interface IEncodable
	{
		void Bind(int position, CodeStream stream);
	}
}
