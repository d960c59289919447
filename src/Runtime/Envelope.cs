/*
 * Wraps a FlatBuffers table that holds a single union. Slot 0 stores the member's kind as an
 * EnvelopeValueType byte, and slot 1 stores the offset of the member table. PackBuilder packs the
 * member from an EnvelopeBuilder's UnionValue before it creates the envelope. Readers call
 * ValueType to learn the kind, then call the matching getter, which goes through LookupTable.
 * WriteUnionValue works the other way, turning the stored member into the object form held by an
 * EnvelopeBuilder.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	/// <summary>
	/// Each value is stored as one byte in slot 0. None (0) is the default and is omitted when
	/// writing. The first three members take 0, 1 and 2 implicitly.
	/// </summary>
	public enum EnvelopeValueType : byte
	{
		 None,

		 EmptyField,

		 BlobField,

		 ConfigMessage = 3,

		 ItemTable = 4,

		 BoolElement = 5,

		 RecordField = 6,

		 OptionalBool = 7,

		 IntWriter = 8,

		 BoolField = 9,

		 BoolWriter = 10,

		 BoolField2 = 11,

		 Cell = 12,

		 SecureHandle = 13,

		 BoolTable = 14,

		 EmptyTable = 15
	}

	public struct Envelope : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		/// <summary>
		/// Each getter treats the slot-1 table as the requested type without checking ValueType, so
		/// callers must check the kind first. If no member is stored, Value throws
		/// InvalidOperationException.
		/// </summary>
		public RecordField GetNode()
		{
			return LookupTable<RecordField>().Value;
		}

		public BoolWriter GetHeader()
		{
			return LookupTable<BoolWriter>().Value;
		}

		public BoolField2 GetMeta()
		{
			return LookupTable<BoolField2>().Value;
		}

		public IntWriter GetToken()
		{
			return LookupTable<IntWriter>().Value;
		}

		public OptionalBool GetSignature()
		{
			return LookupTable<OptionalBool>().Value;
		}

		public BoolElement GetKey()
		{
			return LookupTable<BoolElement>().Value;
		}

		public ItemTable GetPayload()
		{
			return LookupTable<ItemTable>().Value;
		}

		public BoolTable GetBoolField()
		{
			return LookupTable<BoolTable>().Value;
		}

		/// <summary>
		/// WriteUnionValue reads the Cell kind through this UIntWriter type.
		/// </summary>
		public UIntWriter GetChunk()
		{
			return LookupTable<UIntWriter>().Value;
		}

		public BoolField GetAsset()
		{
			return LookupTable<BoolField>().Value;
		}

		public ConfigMessage GetRecord()
		{
			return LookupTable<ConfigMessage>().Value;
		}

		public EmptyTable GetEmptyTable()
		{
			return LookupTable<EmptyTable>().Value;
		}

		public SecureHandle GetList()
		{
			return LookupTable<SecureHandle>().Value;
		}

		public EmptyField GetExtension()
		{
			return LookupTable<EmptyField>().Value;
		}

		public BlobField GetBlob()
		{
			return LookupTable<BlobField>().Value;
		}

		public static Offset<Envelope> PackBuilder(FlatBufferBuilder writer, EnvelopeBuilder builder)
		{
			if(builder == null)
			{
				return default(Offset<Envelope>);
			}
			// A null UnionValue packs as kind None with offset 0, and both values equal their
			// defaults, so they are left out of the table.
			EnvelopeValueType choice = builder.Writer() == null? EnvelopeValueType.None : builder.Writer().Kind();
			// The member is packed here, before CreateEnvelope opens its own table, because the
			// builder cannot start one table while another is still open.
			int valueOffset = builder.Writer() == null? 0 : UnionValue.Pack(writer, builder.Writer());
			return CreateEnvelope(writer, choice, valueOffset);
		}

		public static Offset<Envelope> EndTable(FlatBufferBuilder writer)
		{
			return new Offset<Envelope>(writer.EndTable());
		}

		public static Offset<Envelope> CreateEnvelope(FlatBufferBuilder writer, EnvelopeValueType choice, int dataOffset)
		{
			// The table has two slots: the kind byte in slot 0 and the member offset in slot 1.
			// The slot index decides where each field lands, not the order of the Add calls.
			writer.StartTable(2);
			AddCount(writer, dataOffset);
			AddUnionType(writer, choice);
			return EndTable(writer);
		}

		private FieldLocator locator;
		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public Envelope Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static Envelope ReadRoot(CodeStream stream, Envelope value)
		{
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public static Envelope FromBuffer(CodeStream stream)
		{
			return ReadRoot(stream, default(Envelope));
		}

		public static void AddCount(FlatBufferBuilder writer, int dataOffset)
		{
			// This is slot 1, which LookupTable reads back through vtable entry 6.
			writer.AddOffset(1, dataOffset, 0);
		}

		public static void AddUnionType(FlatBufferBuilder writer, EnvelopeValueType choice)
		{
			writer.AddByte(0, (byte) choice, 0);
		}

		public EnvelopeValueType ValueType()
		{
			// Vtable entry 4 is slot 0. An absent byte means the default None was omitted.
			int lenFieldPos = locator.GetFieldOffset(4);
			if(lenFieldPos == 0)
			{
				return EnvelopeValueType.None;
			}
			return (EnvelopeValueType) (locator.GetStream().Get((lenFieldPos + locator.GetPosition())));
		}

		public EnvelopeBuilder NewBuilder()
		{
			EnvelopeBuilder builder = new EnvelopeBuilder();
			WriteUnionValue(builder);
			return builder;
		}

		public void WriteUnionValue(EnvelopeBuilder builder)
		{
			// The new UnionValue always gets the stored kind. For None, or any value outside the
			// listed cases, no value is set. If the kind is listed but its table is absent, the
			// value is null.
			builder.SetWriter(new UnionValue());
			builder.Writer().SetKind(ValueType());
			switch(ValueType())
			{
				case EnvelopeValueType.EmptyField:
				builder.Writer().SetValue(LookupTable<EmptyField>().HasValue? LookupTable<EmptyField>().Value.CreateEmptyMessage() : null);
				break;
				case EnvelopeValueType.BlobField:
				builder.Writer().SetValue(LookupTable<BlobField>().HasValue? LookupTable<BlobField>().Value.CreateDescriptor() : null);
				break;
				case EnvelopeValueType.ConfigMessage:
				builder.Writer().SetValue(LookupTable<ConfigMessage>().HasValue? LookupTable<ConfigMessage>().Value.ToDto() : null);
				break;
				case EnvelopeValueType.ItemTable:
				builder.Writer().SetValue(LookupTable<ItemTable>().HasValue? LookupTable<ItemTable>().Value.CreateRecord() : null);
				break;
				case EnvelopeValueType.BoolElement:
				builder.Writer().SetValue(LookupTable<BoolElement>().HasValue? LookupTable<BoolElement>().Value.CreateBox() : null);
				break;
				case EnvelopeValueType.RecordField:
				builder.Writer().SetValue(LookupTable<RecordField>().HasValue? LookupTable<RecordField>().Value.CreateRecordData() : null);
				break;
				case EnvelopeValueType.OptionalBool:
				builder.Writer().SetValue(LookupTable<OptionalBool>().HasValue? LookupTable<OptionalBool>().Value.CreateBoolHolder() : null);
				break;
				case EnvelopeValueType.IntWriter:
				builder.Writer().SetValue(LookupTable<IntWriter>().HasValue? LookupTable<IntWriter>().Value.ToHolder() : null);
				break;
				case EnvelopeValueType.BoolField:
				builder.Writer().SetValue(LookupTable<BoolField>().HasValue? LookupTable<BoolField>().Value.UnPack() : null);
				break;
				case EnvelopeValueType.BoolWriter:
				builder.Writer().SetValue(LookupTable<BoolWriter>().HasValue? LookupTable<BoolWriter>().Value.ToBox() : null);
				break;
				case EnvelopeValueType.BoolField2:
				builder.Writer().SetValue(LookupTable<BoolField2>().HasValue? LookupTable<BoolField2>().Value.CreateBox() : null);
				break;
				case EnvelopeValueType.Cell:
				// The Cell kind is read through UIntWriter and converted with ToCell.
				builder.Writer().SetValue(LookupTable<UIntWriter>().HasValue? LookupTable<UIntWriter>().Value.ToCell() : null);
				break;
				case EnvelopeValueType.SecureHandle:
				builder.Writer().SetValue(LookupTable<SecureHandle>().HasValue? LookupTable<SecureHandle>().Value.CreateFlag() : null);
				break;
				case EnvelopeValueType.BoolTable:
				builder.Writer().SetValue(LookupTable<BoolTable>().HasValue? LookupTable<BoolTable>().Value.CreateBuilder() : null);
				break;
				case EnvelopeValueType.EmptyTable:
				builder.Writer().SetValue(LookupTable<EmptyTable>().HasValue? LookupTable<EmptyTable>().Value.CreateBuilder() : null);
				break;
			}
		}

		public System.Nullable<TTable> LookupTable<TTable>() where TTable : struct, IEncodable
		{
			// Vtable entry 6 is slot 1, which holds the member's offset. Zero means no member is
			// stored, and null is returned.
			int lenFieldPos = locator.GetFieldOffset(6);
			if(lenFieldPos == 0)
			{
				return default (System.Nullable<TTable>);
			}
			return new System.Nullable<TTable> (locator.GetUnion<TTable>(lenFieldPos + locator.GetPosition()));
		}

		public static void StartEnvelope(FlatBufferBuilder writer)
		{
			writer.StartTable(2);
		}

		public static void RegisterSchema()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}
	}

	public class EnvelopeBuilder
	{
		private UnionValue unionValue;
		public EnvelopeBuilder()
		{
			// A new builder starts with no union, which PackBuilder writes as kind None.
			SetWriter(null);
		}

		public UnionValue Writer()
		{
			return unionValue;
		}

		public void SetWriter(UnionValue value)
		{
			unionValue = value;
		}
	}
}
