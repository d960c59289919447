using System;
namespace com.teldevel.cps.Runtime
{
	public struct OptionalBool : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void Bootstrap()
		{
			Initializer.EnsureInitialized();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public bool WriteFlag(bool value)
		{
			int offset = locator.GetFieldOffset(4);
			if (offset != 0)
			{
				locator.GetStream().PutByte(offset + locator.GetPosition(), (byte) ((!value) ? 0 : 1));
				return true;
			}
			return false;
		}

		public BoolHolder CreateBoolHolder()
		{
			BoolHolder holder = new BoolHolder();
			LoadInto(holder);
			return holder;
		}

		public void LoadInto(BoolHolder holder)
		{
			holder.SetValue(GetValue());
		}

		public OptionalBool WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public static MessageResult<OptionalBool> WriteBoolHolder(BitWriter writer, BoolHolder holder)
		{
			if (holder == null)
			{
				return default(MessageResult<OptionalBool>);
			}
			return WriteBool(writer, holder.GetValue());
		}

		public static MessageResult<OptionalBool> WriteBool(BitWriter writer, bool value)
		{
			writer.StartTable(1);
			AddValue(writer, value);
			return CreateResult(writer);
		}

		public static void AddValue(BitWriter writer, bool value)
		{
			writer.AddBool(0, value, 0 != 0);
		}

		public static OptionalBool ReadAt(CodeStream stream, OptionalBool field)
		{
			return field.WithLocation(stream.GetInt(stream.GetPosition()) + stream.GetPosition(), stream);
		}

		public static void WriteHeader(BitWriter writer)
		{
			writer.StartTable(1);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetValue()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return false;
			}
			return 0 != locator.GetStream().GetByte(offset + locator.GetPosition());
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public static MessageResult<OptionalBool> CreateResult(BitWriter writer)
		{
			return new MessageResult<OptionalBool>(writer.EndTable());
		}

		public static OptionalBool ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(OptionalBool));
		}
	}
	public class BoolHolder
	{
		private bool value;
		public BoolHolder()
		{
			SetValue(false);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(bool newValue)
		{
			value = newValue;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetValue()
		{
			return value;
		}
	}
	public static class BoolFieldChecks2
	{
		public static bool IsValidBool(BitReader reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 1u, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	public struct OptionalInt : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void WriteInt(BitWriter writer, int value)
		{
			writer.AddInt(0, value, 0);
		}

		public void LoadInto(IntBox box)
		{
			box.SetValue(GetValue());
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public static MessageResult<OptionalInt> WriteIntBox(BitWriter writer, IntBox box)
		{
			if (box == null)
			{
				return default(MessageResult<OptionalInt>);
			}
			return WriteIntValue(writer, box.GetValue());
		}

		public static MessageResult<OptionalInt> CreateResult(BitWriter writer)
		{
			return new MessageResult<OptionalInt>(writer.EndTable());
		}

		public OptionalInt WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public static void WriteHeader(BitWriter writer)
		{
			writer.StartTable(1);
		}

		public IntBox CreateIntBox()
		{
			IntBox box = new IntBox();
			LoadInto(box);
			return box;
		}

		public static OptionalInt ReadAt(CodeStream stream, OptionalInt field)
		{
			return field.WithLocation(stream.GetInt(stream.GetPosition()) + stream.GetPosition(), stream);
		}

		public static OptionalInt ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(OptionalInt));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public bool WriteValue(int value)
		{
			int offset = locator.GetFieldOffset(4);
			if (offset != 0)
			{
				locator.GetStream().PutInt(offset + locator.GetPosition(), value);
				return true;
			}
			return false;
		}

		public static void Bootstrap()
		{
			Initializer.EnsureInitialized();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetValue()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetStream().GetInt(offset + locator.GetPosition());
		}

		public static MessageResult<OptionalInt> WriteIntValue(BitWriter writer, int value)
		{
			writer.StartTable(1);
			WriteInt(writer, value);
			return CreateResult(writer);
		}
	}
	public class IntBox
	{
		private int value;
		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(int newValue)
		{
			value = newValue;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetValue()
		{
			return value;
		}

		public IntBox()
		{
			SetValue(0);
		}
	}
	public static class IntFieldChecks
	{
		public static bool IsValidInt(BitReader reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyTableEnd(table);
		}
	}
	public struct RecordField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void Bootstrap()
		{
			Initializer.EnsureInitialized();
		}

		public bool WriteByte(int index, byte value)
		{
			int offset = locator.GetFieldOffset(8);
			if (offset != 0)
			{
				locator.GetStream().PutByte(locator.GetVectorStart(offset) + index, value);
				return true;
			}
			return false;
		}

		public static MessageResult<RecordField> WriteRecord(BitWriter writer, RecordData record)
		{
			if (record == null)
			{
				return default(MessageResult<RecordField>);
			}
			StringValue name;
			BlobValue data;
			StringValue nameValue;
			if (record.GetName() != null)
			{
				nameValue = writer.CreateString(record.GetName());
			}
			else
			{
				StringValue empty;
				empty = default(StringValue);
				nameValue = empty;
			}
			name = nameValue;
			data = default(BlobValue);
			if (record.GetData() != null)
			{
				byte[] bytes = record.GetData().ToArray();
				data = WriteReversedBytes(writer, bytes);
			}
			return WriteRecordFields(writer, record.GetKind(), name, data);
		}

		public static BlobValue WriteNativeBytes(BitWriter writer, nint source, int length)
		{
			writer.StartVector(1, length, 1);
			writer.AddNative<byte>(source, length);
			return writer.EndVector();
		}

		public bool WriteKind(FieldKind kind)
		{
			int offset = locator.GetFieldOffset(4);
			if (offset != 0)
			{
				locator.GetStream().PutInt(offset + locator.GetPosition(), (int) kind);
				return true;
			}
			return false;
		}

		public static void WriteData(BitWriter writer, BlobValue data)
		{
			writer.AddOffset(2, data.Value, 0);
		}

		public static void WriteLength(BitWriter writer, int length)
		{
			writer.StartVector(1, length, 1);
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public byte[] GetRawBytes()
		{
			return locator.GetVectorArray<byte>(6);
		}

		public static BlobValue WriteReversedBytes(BitWriter writer, byte[] bytes)
		{
			writer.StartVector(1, bytes.Length, 1);
			for (int index = bytes.Length - 1; index >= 0; index--)
			{
				writer.AddByte(bytes[index]);
			}
			return writer.EndVector();
		}

		public System.Nullable<System.ArraySegment<byte>> GetOptionalData()
		{
			return locator.GetVectorSegment(8);
		}

		public static BlobValue WriteBytes(BitWriter writer, byte[] bytes)
		{
			writer.StartVector(1, bytes.Length, 1);
			writer.AddArray<byte>(bytes);
			return writer.EndVector();
		}

		public System.Nullable<System.ArraySegment<byte>> GetDataSegment()
		{
			return locator.GetVectorSegment(6);
		}

		public static void WriteStringValue(BitWriter writer, StringValue name)
		{
			writer.AddOffset(1, name.Value, 0);
		}

		public RecordData CreateRecordData()
		{
			RecordData record = new RecordData();
			ReadRecordInto(record);
			return record;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetCount()
		{
			int offset = locator.GetFieldOffset(8);
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetVectorLength(offset);
		}

		public static void WriteInitialTag(BitWriter writer)
		{
			writer.StartTable(3);
		}

		public byte GetDataByte(int index)
		{
			int offset = locator.GetFieldOffset(8);
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetStream().GetByte(locator.GetVectorStart(offset) + index);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetName()
		{
			int offset = locator.GetFieldOffset(6);
			if (offset == 0)
			{
				return null;
			}
			return locator.GetString(offset + locator.GetPosition());
		}

		public static MessageResult<RecordField> WriteRecordFields(BitWriter writer, FieldKind kind, StringValue name, BlobValue data)
		{
			writer.StartTable(3);
			WriteData(writer, data);
			WriteStringValue(writer, name);
			WriteKindValue(writer, kind);
			return CreateResult(writer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public FieldKind GetKind()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return FieldKind.None;
			}
			return (FieldKind) locator.GetStream().GetInt(offset + locator.GetPosition());
		}

		public static BlobValue WriteSegment(BitWriter writer, System.ArraySegment<byte> segment)
		{
			writer.StartVector(1, segment.Count, 1);
			writer.AddSegment<byte>(segment);
			return writer.EndVector();
		}

		public static RecordField ReadAt(CodeStream stream, RecordField field)
		{
			return field.WithLocation(stream.GetInt(stream.GetPosition()) + stream.GetPosition(), stream);
		}

		public RecordField WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public byte[] GetDataBlock()
		{
			return locator.GetVectorArray<byte>(8);
		}

		public void ReadRecordInto(RecordData record)
		{
			record.SetKind(GetKind());
			record.SetName(GetName());
			record.SetData(new System.Collections.Generic.List<byte>());
			for (int index = 0; index < GetCount(); index++)
			{
				record.GetData().Add(GetDataByte(index));
			}
		}

		public static RecordField ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(RecordField));
		}

		public static void WriteKindValue(BitWriter writer, FieldKind kind)
		{
			writer.AddInt(0, (int) kind, 0);
		}

		public static MessageResult<RecordField> CreateResult(BitWriter writer)
		{
			return new MessageResult<RecordField>(writer.EndTable());
		}
	}
	public class RecordData
	{
		private FieldKind kind;
		private string name;
		private System.Collections.Generic.List<byte> data;
		[System.Runtime.CompilerServices.SpecialName]
		public void SetName(string newName)
		{
			name = newName;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetKind(FieldKind newKind)
		{
			kind = newKind;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public System.Collections.Generic.List<byte> GetData()
		{
			return data;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public FieldKind GetKind()
		{
			return kind;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetName()
		{
			return name;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetData(System.Collections.Generic.List<byte> newData)
		{
			data = newData;
		}

		public RecordData()
		{
			SetKind(FieldKind.None);
			SetName(null);
			SetData(null);
		}
	}
	public static class RecordFieldChecks
	{
		public static bool IsValidRecord(BitReader reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyString(table, 6, false) && reader.VerifyVectorOfData(table, 8, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	public struct EmptyField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public EmptyField WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public static void Bootstrap()
		{
			Initializer.EnsureInitialized();
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public static MessageResult<EmptyField> WriteEmptyMessage(BitWriter writer, EmptyMessage message)
		{
			if (message == null)
			{
				return default(MessageResult<EmptyField>);
			}
			WriteHeader(writer);
			return CreateResult(writer);
		}

		public static EmptyField ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(EmptyField));
		}

		public static MessageResult<EmptyField> CreateResult(BitWriter writer)
		{
			return new MessageResult<EmptyField>(writer.EndTable());
		}

		public static EmptyField ReadAt(CodeStream stream, EmptyField field)
		{
			return field.WithLocation(stream.GetInt(stream.GetPosition()) + stream.GetPosition(), stream);
		}

		public static void WriteHeader(BitWriter writer)
		{
			writer.StartTable(0);
		}

		public void LoadInto(EmptyMessage message)
		{
		}

		public EmptyMessage CreateEmptyMessage()
		{
			EmptyMessage message = new EmptyMessage();
			LoadInto(message);
			return message;
		}
	}
	public class EmptyMessage
	{
		public EmptyMessage()
		{
		}
	}
	public static class EmptyFieldChecks
	{
		public static bool IsValidEmpty(BitReader reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyTableEnd(table);
		}
	}
	public struct KeyRecordField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void WriteKeyId(BitWriter writer, MessageResult<Block16Writer> keyId)
		{
			writer.AddStruct(0, keyId.Value, 0);
		}

		public static MessageResult<KeyRecordField> WriteKeyRecord(BitWriter writer, KeyRecord record)
		{
			if (record == null)
			{
				return default(MessageResult<KeyRecordField>);
			}
			WriteKeyTag(writer);
			WriteKeyId(writer, Block16Writer.WriteFromBlock(writer, record.GetKeyId()));
			WriteKeyBlock(writer, KeyBlock.WriteKeyBytes(writer, record.GetKeyBlock()));
			return CreateResult(writer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public System.Nullable<Block16Writer> GetKeyId()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return default(System.Nullable<Block16Writer>);
			}
			Block16Writer block;
			block = default(Block16Writer);
			return new System.Nullable<Block16Writer>(block.BindTo(offset + locator.GetPosition(), locator.GetStream()));
		}

		public KeyRecordField WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public KeyRecord CreateKeyRecord()
		{
			KeyRecord record = new KeyRecord();
			LoadInto(record);
			return record;
		}

		public static MessageResult<KeyRecordField> CreateResult(BitWriter writer)
		{
			return new MessageResult<KeyRecordField>(writer.EndTable());
		}

		public static KeyRecordField ReadAt(CodeStream stream, KeyRecordField field)
		{
			return field.WithLocation(stream.GetInt(stream.GetPosition()) + stream.GetPosition(), stream);
		}

		public void LoadInto(KeyRecord record)
		{
			record.SetKeyId(GetKeyId().HasValue ? GetKeyId().Value.ToBlock() : null);
			record.SetKeyBlock(GetKeyBlock().HasValue ? GetKeyBlock().Value.CreateByteBuffer() : null);
		}

		public static void WriteKeyBlock(BitWriter writer, MessageResult<KeyBlock> keyBlock)
		{
			writer.AddStruct(1, keyBlock.Value, 0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public System.Nullable<KeyBlock> GetKeyBlock()
		{
			int offset = locator.GetFieldOffset(6);
			if (offset == 0)
			{
				return default(System.Nullable<KeyBlock>);
			}
			KeyBlock block;
			block = default(KeyBlock);
			return new System.Nullable<KeyBlock>(block.WithLocation(offset + locator.GetPosition(), locator.GetStream()));
		}

		public static void Bootstrap()
		{
			Initializer.EnsureInitialized();
		}

		public static KeyRecordField ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(KeyRecordField));
		}

		public static void WriteKeyTag(BitWriter writer)
		{
			writer.StartTable(2);
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}
	}
	public class KeyRecord
	{
		private ByteBlock keyId;
		private ByteBuffer keyBlock;
		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer GetKeyBlock()
		{
			return keyBlock;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetKeyId(ByteBlock newKeyId)
		{
			keyId = newKeyId;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetKeyBlock(ByteBuffer newKeyBlock)
		{
			keyBlock = newKeyBlock;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBlock GetKeyId()
		{
			return keyId;
		}

		public KeyRecord()
		{
			SetKeyId(new ByteBlock());
			SetKeyBlock(new ByteBuffer());
		}
	}
	public static class KeyRecordChecks
	{
		public static bool IsValidKeyRecord(BitReader reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 16u, 1u, false) && reader.VerifyField(table, 6, 64u, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	public struct KeyBlock : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private KeyBlockLocator locator;
		public static MessageResult<KeyBlock> WriteKeyBytes(BitWriter writer, ByteBuffer buffer)
		{
			if (buffer == null)
			{
				return default(MessageResult<KeyBlock>);
			}
			byte[] bytes = buffer.GetBytes();
			return CreateKeyBlock(writer, bytes);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public void FillBuffer(ByteBuffer buffer)
		{
			buffer.SetBytes(new byte[64]);
			for (int index = 0; index < 64; index++)
			{
				buffer.GetBytes()[index] = GetByte(index);
			}
		}

		public void WriteByte(int index, byte value)
		{
			locator.GetStream().PutByte(locator.GetPosition() + index, value);
		}

		public static MessageResult<KeyBlock> CreateKeyBlock(BitWriter writer, byte[] bytes)
		{
			writer.Prep(1, 64);
			for (int index = 64; index > 0; index--)
			{
				writer.PutByte(bytes[index - 1]);
			}
			return new MessageResult<KeyBlock>(writer.GetOffset());
		}

		public ByteBuffer CreateByteBuffer()
		{
			ByteBuffer buffer = new ByteBuffer();
			FillBuffer(buffer);
			return buffer;
		}

		public KeyBlock WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public byte GetByte(int index)
		{
			return locator.GetStream().GetByte(locator.GetPosition() + index);
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new KeyBlockLocator(position, stream);
		}
	}
	public class ByteBuffer
	{
		private byte[] bytes;
		public ByteBuffer()
		{
			SetBytes(new byte[64]);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetBytes(byte[] newBytes)
		{
			bytes = newBytes;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public byte[] GetBytes()
		{
			return bytes;
		}
	}
}
