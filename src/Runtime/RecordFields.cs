/*
 * Reads and writes FlatBuffers tables for a few small records: a single bool, a single int, a
 * record with a kind, a name and a byte vector, an empty table, and a key record holding a 16-byte
 * struct and a 64-byte KeyBlock struct. Each table struct wraps a locator set by SetLocation,
 * WithLocation or IEncodable.Bind, and its getters look up vtable slots relative to that position.
 * ReadAt and ReadDefault find a root table from the stream's current position. The static writers
 * follow the builder's order: create strings and vectors first, then StartTable, add the fields,
 * then CreateResult to end the table. The plain classes are mutable copies filled by the Create
 * and LoadInto methods and passed back to the Write methods, while each Checks class verifies a
 * table's layout before it is read.
 */
using Google.FlatBuffers;
using System;
namespace com.teldevel.cps.Runtime
{
	public struct OptionalBool : IEncodable
	{
		/// <summary>
		/// Lets generic code position any of these structs through the interface; it only forwards
		/// to SetLocation.
		/// </summary>
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		/// <summary>
		/// Set by SetLocation; every getter and in-place writer reads through it, so a location
		/// must be set before any of them run.
		/// </summary>
		private FieldLocator locator;
		public static void Bootstrap()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		/// <summary>
		/// Overwrites the stored bool in place and returns true. If the table has no slot for the
		/// field (offset 0), nothing is written and false is returned, since there are no bytes to
		/// change.
		/// </summary>
		public bool WriteFlag(bool value)
		{
			// Slot 4 is the first field in the vtable, after its two 2-byte size entries.
			int offset = locator.GetFieldOffset(4);
			if (offset != 0)
			{
				// Stores 1 for true and 0 for false at the table start plus the field offset.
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

		/// <summary>
		/// Because the struct is a value type, the returned copy carries the new location; ReadAt
		/// relies on this when it passes in a default instance.
		/// </summary>
		public OptionalBool WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		/// <summary>
		/// A null holder yields a default (zero) offset, which a caller can pass on so the field is
		/// left out of a parent table.
		/// </summary>
		public static Offset<OptionalBool> WriteBoolHolder(FlatBufferBuilder writer, BoolHolder holder)
		{
			if (holder == null)
			{
				return default(Offset<OptionalBool>);
			}
			return WriteBool(writer, holder.GetValue());
		}

		public static Offset<OptionalBool> WriteBool(FlatBufferBuilder writer, bool value)
		{
			// Reserves one field slot; AddValue must run between StartTable and EndTable.
			writer.StartTable(1);
			AddValue(writer, value);
			return CreateResult(writer);
		}

		public static void AddValue(FlatBufferBuilder writer, bool value)
		{
			// With a default of false, the builder omits a false value unless ForceDefaults is
			// set, so a stored false reads back through GetValue's absent-field branch and
			// WriteFlag cannot change it later.
			writer.AddBool(0, value, 0 != 0);
		}

		public static OptionalBool ReadAt(CodeStream stream, OptionalBool field)
		{
			// The current position holds a 32-bit offset to the root table; for example, Position
			// 4 with a stored value of 12 binds the table at 16.
			return field.WithLocation(stream.GetInt(stream.Position) + stream.Position, stream);
		}

		/// <summary>
		/// Opens the table for callers that add the field themselves with AddValue and finish with
		/// CreateResult.
		/// </summary>
		public static void WriteHeader(FlatBufferBuilder writer)
		{
			writer.StartTable(1);
		}

		public bool GetValue()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				// An absent field reads as the default, false.
				return false;
			}
			// Any nonzero byte counts as true.
			return 0 != locator.GetStream().Get(offset + locator.GetPosition());
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		/// <summary>
		/// Ends the open table and wraps the builder's offset; a table must already have been
		/// started.
		/// </summary>
		public static Offset<OptionalBool> CreateResult(FlatBufferBuilder writer)
		{
			return new Offset<OptionalBool>(writer.EndTable());
		}

		public static OptionalBool ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(OptionalBool));
		}
	}
	/// <summary>
	/// Mutable copy of an OptionalBool's value; it starts as false, matching the absent-field
	/// default.
	/// </summary>
	public class BoolHolder
	{
		private bool value;
		public BoolHolder()
		{
			SetValue(false);
		}

		public void SetValue(bool newValue)
		{
			value = newValue;
		}

		public bool GetValue()
		{
			return value;
		}
	}
	public static class BoolFieldChecks2
	{
		public static bool IsValidBool(Verifier reader, uint table)
		{
			// Checks the table header, then the optional bool in slot 4 as 1 byte with alignment
			// 1, then the table end; all three checks must pass.
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 1u, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	/// <summary>
	/// Same layout as OptionalBool, but with a 4-byte int in slot 4; an absent field reads as 0.
	/// </summary>
	public struct OptionalInt : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void WriteInt(FlatBufferBuilder writer, int value)
		{
			// 0 is the default, so a zero value is not stored unless ForceDefaults is set, and
			// WriteValue later returns false for that table.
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

		public static Offset<OptionalInt> WriteIntBox(FlatBufferBuilder writer, IntBox box)
		{
			if (box == null)
			{
				return default(Offset<OptionalInt>);
			}
			return WriteIntValue(writer, box.GetValue());
		}

		public static Offset<OptionalInt> CreateResult(FlatBufferBuilder writer)
		{
			return new Offset<OptionalInt>(writer.EndTable());
		}

		public OptionalInt WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public static void WriteHeader(FlatBufferBuilder writer)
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
			return field.WithLocation(stream.GetInt(stream.Position) + stream.Position, stream);
		}

		public static OptionalInt ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(OptionalInt));
		}

		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		/// <summary>
		/// Overwrites the int in place only when it was stored; otherwise it returns false.
		/// </summary>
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
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public int GetValue()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetStream().GetInt(offset + locator.GetPosition());
		}

		/// <summary>
		/// Writes a complete one-field table; the builder must not have another table or vector
		/// open at this point.
		/// </summary>
		public static Offset<OptionalInt> WriteIntValue(FlatBufferBuilder writer, int value)
		{
			writer.StartTable(1);
			WriteInt(writer, value);
			return CreateResult(writer);
		}
	}
	/// <summary>
	/// Mutable copy of an OptionalInt's value; it starts at 0, matching the absent-field default.
	/// </summary>
	public class IntBox
	{
		private int value;
		public void SetValue(int newValue)
		{
			value = newValue;
		}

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
		public static bool IsValidInt(Verifier reader, uint table)
		{
			// Checks the int in slot 4 as 4 bytes with 4-byte alignment.
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyTableEnd(table);
		}
	}
	/// <summary>
	/// A three-field table: the kind as an int in slot 4 (field 0), the name string in slot 6
	/// (field 1) and the byte vector in slot 8 (field 2), because each slot is 4 plus twice the
	/// field index.
	/// </summary>
	public struct RecordField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public static void Bootstrap()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		/// <summary>
		/// Overwrites one byte of the data vector in place. The index must be kept below
		/// GetCount(), because the address is just the vector start plus the index. Returns false
		/// if no vector was stored.
		/// </summary>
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

		/// <summary>
		/// Creates the string and the vector before WriteRecordFields starts the table, because the
		/// builder cannot create them while a table is open. A null name or null data leaves a
		/// default offset, which AddOffset skips, so that field is absent.
		/// </summary>
		public static Offset<RecordField> WriteRecord(FlatBufferBuilder writer, RecordData record)
		{
			if (record == null)
			{
				return default(Offset<RecordField>);
			}
			StringOffset name;
			VectorOffset data;
			StringOffset nameValue;
			if (record.GetName() != null)
			{
				nameValue = writer.CreateString(record.GetName());
			}
			else
			{
				StringOffset empty;
				empty = default(StringOffset);
				nameValue = empty;
			}
			name = nameValue;
			data = default(VectorOffset);
			if (record.GetData() != null)
			{
				// Copies the list into an array so its bytes can be pushed in reverse.
				byte[] bytes = record.GetData().ToArray();
				data = WriteReversedBytes(writer, bytes);
			}
			return WriteRecordFields(writer, record.GetKind(), name, data);
		}

		/// <summary>
		/// Copies length bytes from unmanaged memory at source; the caller must keep that memory
		/// valid and at least length bytes long during the call.
		/// </summary>
		public static VectorOffset WriteNativeBytes(FlatBufferBuilder writer, nint source, int length)
		{
			writer.StartVector(1, length, 1);
			writer.Add<byte>(source, length);
			return writer.EndVector();
		}

		/// <summary>
		/// Writes the kind in place only when the field was stored; a kind of 0 was skipped by the
		/// builder and cannot be set here.
		/// </summary>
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

		public static void WriteData(FlatBufferBuilder writer, VectorOffset data)
		{
			// Field index 2 maps to vtable slot 8, which GetCount and GetDataByte read back.
			writer.AddOffset(2, data.Value, 0);
		}

		/// <summary>
		/// Only opens a byte vector of length elements; the caller adds the bytes and ends the
		/// vector before starting the table.
		/// </summary>
		public static void WriteLength(FlatBufferBuilder writer, int length)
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

		/// <summary>
		/// The builder fills its buffer from the end backwards, so pushing the bytes last-to-first
		/// keeps their original order; for example, {1,2,3} is added as 3, 2, 1 and reads back as
		/// 1, 2, 3.
		/// </summary>
		public static VectorOffset WriteReversedBytes(FlatBufferBuilder writer, byte[] bytes)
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

		/// <summary>
		/// Bulk-copies the array in one call and gives the same final order as WriteReversedBytes.
		/// </summary>
		public static VectorOffset WriteBytes(FlatBufferBuilder writer, byte[] bytes)
		{
			writer.StartVector(1, bytes.Length, 1);
			writer.Add<byte>(bytes);
			return writer.EndVector();
		}

		public System.Nullable<System.ArraySegment<byte>> GetDataSegment()
		{
			return locator.GetVectorSegment(6);
		}

		public static void WriteStringValue(FlatBufferBuilder writer, StringOffset name)
		{
			// Field index 1, which GetName reads back from slot 6.
			writer.AddOffset(1, name.Value, 0);
		}

		public RecordData CreateRecordData()
		{
			RecordData record = new RecordData();
			ReadRecordInto(record);
			return record;
		}

		/// <summary>
		/// Returns 0 when no vector is stored, which also ends ReadRecordInto's loop at once.
		/// </summary>
		public int GetCount()
		{
			int offset = locator.GetFieldOffset(8);
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetVectorLength(offset);
		}

		/// <summary>
		/// Opens the three-slot table for callers that add the fields one at a time.
		/// </summary>
		public static void WriteInitialTag(FlatBufferBuilder writer)
		{
			writer.StartTable(3);
		}

		public byte GetDataByte(int index)
		{
			int offset = locator.GetFieldOffset(8);
			// An absent vector reads as 0 for any index.
			if (offset == 0)
			{
				return 0;
			}
			return locator.GetStream().Get(locator.GetVectorStart(offset) + index);
		}

		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public string GetName()
		{
			int offset = locator.GetFieldOffset(6);
			if (offset == 0)
			{
				return null;
			}
			return locator.GetString(offset + locator.GetPosition());
		}

		/// <summary>
		/// Adds the fields in reverse index order; the order of adds inside a table does not change
		/// the vtable slots, which come from the field indices.
		/// </summary>
		public static Offset<RecordField> WriteRecordFields(FlatBufferBuilder writer, FieldKind kind, StringOffset name, VectorOffset data)
		{
			writer.StartTable(3);
			WriteData(writer, data);
			WriteStringValue(writer, name);
			WriteKindValue(writer, kind);
			return CreateResult(writer);
		}

		public FieldKind GetKind()
		{
			int offset = locator.GetFieldOffset(4);
			if (offset == 0)
			{
				return FieldKind.None;
			}
			// Any stored int is cast straight to FieldKind, including values the enum does not
			// name.
			return (FieldKind) locator.GetStream().GetInt(offset + locator.GetPosition());
		}

		public static VectorOffset WriteSegment(FlatBufferBuilder writer, System.ArraySegment<byte> segment)
		{
			writer.StartVector(1, segment.Count, 1);
			writer.Add<byte>(segment);
			return writer.EndVector();
		}

		public static RecordField ReadAt(CodeStream stream, RecordField field)
		{
			return field.WithLocation(stream.GetInt(stream.Position) + stream.Position, stream);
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

		/// <summary>
		/// Always installs a new list, so a table with no data vector reads back as an empty list
		/// rather than null. GetCount is re-read on each pass, and the bytes are copied one at a
		/// time.
		/// </summary>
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

		public static void WriteKindValue(FlatBufferBuilder writer, FieldKind kind)
		{
			writer.AddInt(0, (int) kind, 0);
		}

		public static Offset<RecordField> CreateResult(FlatBufferBuilder writer)
		{
			return new Offset<RecordField>(writer.EndTable());
		}
	}
	/// <summary>
	/// Mutable copy of a RecordField. It starts with the None kind, a null name and null data, and
	/// WriteRecord leaves out any null parts.
	/// </summary>
	public class RecordData
	{
		private FieldKind kind;
		private string name;
		private System.Collections.Generic.List<byte> data;
		public void SetName(string newName)
		{
			name = newName;
		}

		public void SetKind(FieldKind newKind)
		{
			kind = newKind;
		}

		public System.Collections.Generic.List<byte> GetData()
		{
			return data;
		}

		public FieldKind GetKind()
		{
			return kind;
		}

		public string GetName()
		{
			return name;
		}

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
		public static bool IsValidRecord(Verifier reader, uint table)
		{
			// Checks the kind as a 4-byte aligned int, the name as an optional string and the data
			// as an optional byte vector; the first failure stops the remaining checks.
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyString(table, 6, false) && reader.VerifyVectorOfData(table, 8, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	/// <summary>
	/// A table with no fields; it still gets a vtable and can be verified and referenced like the
	/// other tables.
	/// </summary>
	public struct EmptyField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		public EmptyField WithLocation(int position, CodeStream stream)
		{
			SetLocation(position, stream);
			return this;
		}

		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		public static void Bootstrap()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		/// <summary>
		/// The message's contents are never read; only whether it is null decides between a default
		/// offset and a new empty table.
		/// </summary>
		public static Offset<EmptyField> WriteEmptyMessage(FlatBufferBuilder writer, EmptyMessage message)
		{
			if (message == null)
			{
				return default(Offset<EmptyField>);
			}
			WriteHeader(writer);
			return CreateResult(writer);
		}

		public static EmptyField ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(EmptyField));
		}

		public static Offset<EmptyField> CreateResult(FlatBufferBuilder writer)
		{
			return new Offset<EmptyField>(writer.EndTable());
		}

		public static EmptyField ReadAt(CodeStream stream, EmptyField field)
		{
			return field.WithLocation(stream.GetInt(stream.Position) + stream.Position, stream);
		}

		public static void WriteHeader(FlatBufferBuilder writer)
		{
			writer.StartTable(0);
		}

		/// <summary>
		/// Nothing to copy, because the table has no fields.
		/// </summary>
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
		public static bool IsValidEmpty(Verifier reader, uint table)
		{
			// Only the header and end checks are needed, since there are no fields.
			return reader.VerifyTableStart(table) && reader.VerifyTableEnd(table);
		}
	}
	/// <summary>
	/// A two-field table whose fields are inline structs: a 16-byte Block16Writer in slot 4 and a
	/// 64-byte KeyBlock in slot 6.
	/// </summary>
	public struct KeyRecordField : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private FieldLocator locator;
		/// <summary>
		/// AddStruct expects the struct to have just been written, so keyId must be the builder's
		/// current offset right after writing it.
		/// </summary>
		public static void WriteKeyId(FlatBufferBuilder writer, Offset<Block16Writer> keyId)
		{
			writer.AddStruct(0, keyId.Value, 0);
		}

		/// <summary>
		/// Starts the table first, then writes each struct and adds it at once, because a struct
		/// must be built inline just before its AddStruct. A null record gives a default offset.
		/// </summary>
		public static Offset<KeyRecordField> WriteKeyRecord(FlatBufferBuilder writer, KeyRecord record)
		{
			if (record == null)
			{
				return default(Offset<KeyRecordField>);
			}
			WriteKeyTag(writer);
			WriteKeyId(writer, Block16Writer.WriteFromBlock(writer, record.GetKeyId()));
			WriteKeyBlock(writer, KeyBlock.WriteKeyBytes(writer, record.GetKeyBlock()));
			return CreateResult(writer);
		}

		/// <summary>
		/// Returns null when the field is absent; otherwise it returns a view bound to the struct's
		/// position in the same stream.
		/// </summary>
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

		public static Offset<KeyRecordField> CreateResult(FlatBufferBuilder writer)
		{
			return new Offset<KeyRecordField>(writer.EndTable());
		}

		public static KeyRecordField ReadAt(CodeStream stream, KeyRecordField field)
		{
			return field.WithLocation(stream.GetInt(stream.Position) + stream.Position, stream);
		}

		public void LoadInto(KeyRecord record)
		{
			// An absent field becomes null here, replacing the default value that the KeyRecord
			// constructor set.
			record.SetKeyId(GetKeyId().HasValue ? GetKeyId().Value.ToBlock() : null);
			record.SetKeyBlock(GetKeyBlock().HasValue ? GetKeyBlock().Value.CreateByteBuffer() : null);
		}

		public static void WriteKeyBlock(FlatBufferBuilder writer, Offset<KeyBlock> keyBlock)
		{
			writer.AddStruct(1, keyBlock.Value, 0);
		}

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
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static KeyRecordField ReadDefault(CodeStream stream)
		{
			return ReadAt(stream, default(KeyRecordField));
		}

		/// <summary>
		/// Reserves two slots, one for the key id and one for the key block.
		/// </summary>
		public static void WriteKeyTag(FlatBufferBuilder writer)
		{
			writer.StartTable(2);
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}
	}
	/// <summary>
	/// Starts with a new ByteBlock and a 64-byte ByteBuffer, so a fresh record has both parts ready
	/// for WriteKeyRecord.
	/// </summary>
	public class KeyRecord
	{
		private ByteBlock keyId;
		private ByteBuffer keyBlock;
		public ByteBuffer GetKeyBlock()
		{
			return keyBlock;
		}

		public void SetKeyId(ByteBlock newKeyId)
		{
			keyId = newKeyId;
		}

		public void SetKeyBlock(ByteBuffer newKeyBlock)
		{
			keyBlock = newKeyBlock;
		}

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
		public static bool IsValidKeyRecord(Verifier reader, uint table)
		{
			// Checks the 16-byte and 64-byte structs with alignment 1; both fields are optional.
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 16u, 1u, false) && reader.VerifyField(table, 6, 64u, 1u, false) && reader.VerifyTableEnd(table);
		}
	}
	/// <summary>
	/// A fixed 64-byte struct read and written at an absolute position in the stream, with no
	/// length stored.
	/// </summary>
	public struct KeyBlock : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetLocation(position, stream);
		private KeyBlockLocator locator;
		/// <summary>
		/// A null buffer yields a default offset, which AddStruct then skips, leaving the key block
		/// absent.
		/// </summary>
		public static Offset<KeyBlock> WriteKeyBytes(FlatBufferBuilder writer, ByteBuffer buffer)
		{
			if (buffer == null)
			{
				return default(Offset<KeyBlock>);
			}
			byte[] bytes = buffer.GetBytes();
			return CreateKeyBlock(writer, bytes);
		}

		public CodeStream GetBuffer()
		{
			return locator.GetStream();
		}

		/// <summary>
		/// Replaces the buffer's array with a new 64-byte one before copying, so any array the
		/// caller held earlier is left unchanged.
		/// </summary>
		public void FillBuffer(ByteBuffer buffer)
		{
			buffer.SetBytes(new byte[64]);
			for (int index = 0; index < 64; index++)
			{
				buffer.GetBytes()[index] = GetByte(index);
			}
		}

		/// <summary>
		/// Writes in place at the struct start plus the index, so the index must stay within 0 to
		/// 63.
		/// </summary>
		public void WriteByte(int index, byte value)
		{
			locator.GetStream().PutByte(locator.GetPosition() + index, value);
		}

		/// <summary>
		/// Prep aligns to 1 and reserves room for 64 bytes, and the bytes are pushed last-to-first
		/// so they read in order. The array needs at least 64 entries, and only the first 64 are
		/// written. The returned offset is where the struct now starts, ready for AddStruct.
		/// </summary>
		public static Offset<KeyBlock> CreateKeyBlock(FlatBufferBuilder writer, byte[] bytes)
		{
			writer.Prep(1, 64);
			for (int index = 64; index > 0; index--)
			{
				writer.PutByte(bytes[index - 1]);
			}
			return new Offset<KeyBlock>(writer.Offset);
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
			return locator.GetStream().Get(locator.GetPosition() + index);
		}

		public void SetLocation(int position, CodeStream stream)
		{
			locator = new KeyBlockLocator(position, stream);
		}
	}
	/// <summary>
	/// Holds the bytes for a KeyBlock and starts with 64 zero bytes, the count that CreateKeyBlock
	/// reads.
	/// </summary>
	public class ByteBuffer
	{
		private byte[] bytes;
		public ByteBuffer()
		{
			SetBytes(new byte[64]);
		}

		public void SetBytes(byte[] newBytes)
		{
			bytes = newBytes;
		}

		public byte[] GetBytes()
		{
			return bytes;
		}
	}
}
