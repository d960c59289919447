using System;
using System.Runtime.InteropServices;
using Google.FlatBuffers;

namespace com.teldevel.cps.Runtime
{
	public enum MessageKind : byte
	{
		None,
		Primitive,
		String,
		Class,
		Object,
		Enum,
		Pointer,
		Array,
		ArrayType,
		Field,
		Named,
		Interface,
		Reference,
		Struct,
		Event,
		Delegate,
		Module,
		GuardBuilder = Primitive,
		IntBox2 = String,
		BufferHolder = Class,
		KeyRecord = Object,
		LicenseRecord = Enum,
		UIntBox = Pointer,
		IntBox = Array,
		CompositeBox = ArrayType,
		EmptyContext = Field,
		UIntValue2 = Named,
		ChildRecord = Interface,
		UIntHolder = Reference,
		UIntHolder2 = Struct,
		UInt64Holder = Event,
		StubTableBuilder = Delegate,
		CounterBuilder = Module
	}

	public enum FieldKind
	{
		None
	}

	public struct RootTable
	{
		public static Offset<RootTable> Pack(FlatBufferBuilder writer, TableBuilder builder)
		{
			int valueOffset = TaggedValue.WriteValue(writer, builder.UnionTable());
			writer.StartTable(2);
			writer.AddOffset(1, valueOffset, 0);
			writer.AddByte(0, (byte) builder.UnionTable().Kind(), 0);
			return new Offset<RootTable>(writer.EndTable());
		}
	}

	public class TableBuilder
	{
		private TaggedValue unionTable;
		public TaggedValue UnionTable()
		{
			return unionTable;
		}

		public void SetUnionTable(TaggedValue value)
		{
			unionTable = value;
		}
	}

	public class UnionValue
	{
		private EnvelopeValueType kind;
		private object value;
		public EnvelopeValueType Kind()
		{
			return kind;
		}

		public void SetKind(EnvelopeValueType newKind)
		{
			kind = newKind;
		}

		public void SetValue(object newValue)
		{
			value = newValue;
		}

		public T As<T>() where T : class
		{
			return value as T;
		}

		public static int Pack(FlatBufferBuilder writer, UnionValue value)
		{
			switch (value.Kind())
			{
				case EnvelopeValueType.EmptyField:
					return EmptyField.WriteEmptyMessage(writer, value.As<EmptyMessage>()).Value;
				case EnvelopeValueType.BlobField:
					return BlobField.WriteDescriptor(writer, value.As<ByteBuffer2>()).Value;
				case EnvelopeValueType.ConfigMessage:
					return ConfigMessage.WrapConfig(writer, value.As<ConfigDto>()).Value;
				case EnvelopeValueType.ItemTable:
					return ItemTable.FromRecord(writer, value.As<ItemRecord>()).Value;
				case EnvelopeValueType.BoolElement:
					return BoolElement.WriteBox(writer, value.As<BoolCell>()).Value;
				case EnvelopeValueType.RecordField:
					return RecordField.WriteRecord(writer, value.As<RecordData>()).Value;
				case EnvelopeValueType.OptionalBool:
					return OptionalBool.WriteBoolHolder(writer, value.As<BoolHolder>()).Value;
				case EnvelopeValueType.IntWriter:
					return IntWriter.WriteFromHolder(writer, value.As<IntHolder>()).Value;
				case EnvelopeValueType.BoolField:
					return BoolField.Pack(writer, value.As<BoolValue>()).Value;
				case EnvelopeValueType.BoolWriter:
					return BoolWriter.WriteFromBox(writer, value.As<BoolBox2>()).Value;
				case EnvelopeValueType.BoolField2:
					return BoolField2.WriteBox(writer, value.As<BoolBox>()).Value;
				case EnvelopeValueType.Cell:
					return UIntWriter.WriteFromCell(writer, value.As<UIntCell>()).Value;
				case EnvelopeValueType.SecureHandle:
					return SecureHandle.WriteFlagOutcome(writer, value.As<FlagHolder>()).Value;
				case EnvelopeValueType.BoolTable:
					return BoolTable.PackBool(writer, value.As<BoolBuilder>()).Value;
				case EnvelopeValueType.EmptyTable:
					return EmptyTable.PackEmpty(writer, value.As<EmptyTableBuilder>()).Value;
				default:
					return 0;
			}
		}
	}

	public static class UnionVerifier
	{
		public static bool VerifyUnionMember(Verifier reader, byte type, uint position)
		{
			switch ((EnvelopeValueType) type)
			{
				case EnvelopeValueType.EmptyField:
					return EmptyFieldChecks.IsValidEmpty(reader, position);
				case EnvelopeValueType.BlobField:
					return FixedFieldValidator.IsValidFlag(reader, position);
				case EnvelopeValueType.ConfigMessage:
					return ConfigValidator.IsValidConfig(reader, position);
				case EnvelopeValueType.ItemTable:
					return ItemTableVerifier.IsValidItem(reader, position);
				case EnvelopeValueType.BoolElement:
				case EnvelopeValueType.BoolField2:
				case EnvelopeValueType.BoolField:
					return WritableRegionCheck.Verify(reader, position);
				case EnvelopeValueType.RecordField:
					return RecordFieldChecks.IsValidRecord(reader, position);
				case EnvelopeValueType.OptionalBool:
					return BoolFieldChecks2.IsValidBool(reader, position);
				case EnvelopeValueType.IntWriter:
					return Uint32CheckAlt.IsValid(reader, position);
				case EnvelopeValueType.BoolWriter:
					return Uint32BitCheck.IsValidBit(reader, position);
				case EnvelopeValueType.Cell:
					return Uint32CheckB.IsValid(reader, position);
				case EnvelopeValueType.SecureHandle:
					return HeaderValidator.IsValidHeader(reader, position);
				case EnvelopeValueType.BoolTable:
					return FieldWidthVerifier.VerifyFieldWidth(reader, position);
				case EnvelopeValueType.EmptyTable:
					return RootTableVerifier.VerifyRootTable(reader, position);
				default:
					return true;
			}
		}
	}

	public struct IntField
	{
		public static Offset<IntField> FromBox(FlatBufferBuilder writer, IntBox2 box)
		{
			if (box == null)
			{
				return default(Offset<IntField>);
			}
			writer.StartTable(1);
			writer.AddInt(0, box.ReadValue(), 0);
			return new Offset<IntField>(writer.EndTable());
		}
	}

	public class IntBox2
	{
		private int value;
		public int ReadValue()
		{
			return value;
		}

		public void WriteValue(int newValue)
		{
			value = newValue;
		}
	}

	public static class ValueFieldChecks
	{
		public static bool IsValidValue(Verifier reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyTableEnd(table);
		}
	}

	public struct UIntField
	{
		public static Offset<UIntField> FromBox(FlatBufferBuilder writer, UIntBox box)
		{
			if (box == null)
			{
				return default(Offset<UIntField>);
			}
			writer.StartTable(1);
			writer.AddUint(0, box.ReadValue(), 0u);
			return new Offset<UIntField>(writer.EndTable());
		}
	}

	public class UIntBox
	{
		private uint value;
		public uint ReadValue()
		{
			return value;
		}

		public void WriteValue(uint newValue)
		{
			value = newValue;
		}
	}

	public static class UIntFieldChecks
	{
		public static bool IsValidUInt(Verifier reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyTableEnd(table);
		}
	}

	public struct CompositeField
	{
		public static Offset<CompositeField> FromBox(FlatBufferBuilder writer, CompositeBox box)
		{
			if (box == null)
			{
				return default(Offset<CompositeField>);
			}
			writer.StartTable(2);
			writer.AddUint(0, box.ReadUInt(), 0u);
			writer.AddUshort(1, box.ReadUShort(), 0);
			return new Offset<CompositeField>(writer.EndTable());
		}
	}

	public class CompositeBox
	{
		private uint value;
		private ushort extra;
		public uint ReadUInt()
		{
			return value;
		}

		public void WriteUInt(uint newValue)
		{
			value = newValue;
		}

		public ushort ReadUShort()
		{
			return extra;
		}

		public void WriteUShort(ushort newExtra)
		{
			extra = newExtra;
		}
	}

	public static class CompositeFieldChecks
	{
		public static bool IsValidComposite(Verifier reader, uint table)
		{
			return reader.VerifyTableStart(table) && reader.VerifyField(table, 4, 4u, 4u, false) && reader.VerifyField(table, 6, 2u, 2u, false) && reader.VerifyTableEnd(table);
		}
	}

	public struct BlobField : IEncodable
	{
		private FieldLocator locator;
		public void Bind(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public ByteBuffer2 CreateDescriptor()
		{
			ByteBuffer2 descriptor = new ByteBuffer2();
			descriptor.SetBytes(new System.Collections.Generic.List<byte>(locator.GetVectorArray<byte>(4) ?? new byte[0]));
			return descriptor;
		}

		public static Offset<BlobField> WriteDescriptor(FlatBufferBuilder writer, ByteBuffer2 descriptor)
		{
			if (descriptor == null)
			{
				return default(Offset<BlobField>);
			}
			VectorOffset bytes = descriptor.GetBytes() == null ? default(VectorOffset) : BinaryValue.EncodeBytes(writer, descriptor.GetBytes().ToArray());
			writer.StartTable(1);
			writer.AddOffset(0, bytes.Value, 0);
			return new Offset<BlobField>(writer.EndTable());
		}
	}

	public struct BoolElement : IEncodable
	{
		private FieldLocator locator;
		public void Bind(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public BoolCell CreateBox()
		{
			int offset = locator.GetFieldOffset(4);
			BoolCell cell = new BoolCell();
			cell.WriteValue(offset != 0 && locator.GetStream().Get(offset + locator.GetPosition()) != 0);
			return cell;
		}

		public static Offset<BoolElement> WriteBox(FlatBufferBuilder writer, BoolCell cell)
		{
			if (cell == null)
			{
				return default(Offset<BoolElement>);
			}
			writer.StartTable(1);
			writer.AddBool(0, cell.ReadValue(), false);
			return new Offset<BoolElement>(writer.EndTable());
		}
	}

	public class BoolCell
	{
		private bool value;
		public bool ReadValue()
		{
			return value;
		}

		public void WriteValue(bool newValue)
		{
			value = newValue;
		}
	}

	public struct BoolField2 : IEncodable
	{
		private FieldLocator locator;
		public void Bind(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public BoolBox CreateBox()
		{
			int offset = locator.GetFieldOffset(4);
			BoolBox box = new BoolBox();
			box.WriteFlag(offset != 0 && locator.GetStream().Get(offset + locator.GetPosition()) != 0);
			return box;
		}

		public static Offset<BoolField2> WriteBox(FlatBufferBuilder writer, BoolBox box)
		{
			if (box == null)
			{
				return default(Offset<BoolField2>);
			}
			writer.StartTable(1);
			writer.AddBool(0, box.ReadFlag(), false);
			return new Offset<BoolField2>(writer.EndTable());
		}
	}

	public class BoolBox
	{
		private bool flag;
		public bool ReadFlag()
		{
			return flag;
		}

		public void WriteFlag(bool newFlag)
		{
			flag = newFlag;
		}
	}

	public class MarshalBuffer<T>
	{
		private readonly byte[] bytes;
		public MarshalBuffer() : this(new byte[Marshal.SizeOf<T>()])
		{
		}

		public MarshalBuffer(byte[] data)
		{
			bytes = data;
		}

		public MarshalBuffer(T value) : this()
		{
			MemoryPinner.PinAndRun(bytes, pointer => Marshal.StructureToPtr(value, pointer, false));
		}

		public byte[] ToBytes()
		{
			return bytes;
		}

		public int Size()
		{
			return bytes.Length;
		}

		public T GetValue()
		{
			return MemoryPinner.PinAndInvoke(bytes, pointer => Marshal.PtrToStructure<T>(pointer));
		}
	}
}
