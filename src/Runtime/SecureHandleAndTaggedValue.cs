/*
 * Reads, edits, writes and checks a FlatBuffers table that holds one optional bool. It also
 * carries a union-style value whose kind tag picks the payload type and which serializer or
 * verifier applies. SecureHandle binds to a table position in a CodeStream through a FieldLocator
 * and reads or patches the bool in place, while its static methods build the same table with a
 * FlatBufferBuilder. FlagHolder is the detached copy passed between those two paths, and
 * HeaderValidator checks that table's layout. TaggedValue pairs a MessageKind with an untyped
 * payload, WriteValue serializes it by kind, and TagValidator checks serialized data by a raw tag
 * byte.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.InteropServices;

namespace com.teldevel.cps.Runtime
{
	/// <summary>
	/// A view over a one-field table that holds no data itself, only where the table sits in the
	/// stream.
	/// </summary>
	public struct SecureHandle : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => SetBuffer(position, stream);
		/// <summary>
		/// Set only by SetBuffer; every read and write goes through it, so a handle must be bound
		/// before use.
		/// </summary>
		private FieldLocator _locator;

		public static SecureHandle FromSource(CodeStream stream)
		{
			// Treats the stream's current position as holding the root offset; see ReadFrom.
			return ReadFrom(stream, default(SecureHandle));
		}

		public CodeStream Source()
		{
			return _locator.GetStream();
		}

		/// <summary>
		/// Closes the table opened by WriteMarker or StartTable and wraps the offset that EndTable
		/// returns.
		/// </summary>
		public static Offset<SecureHandle> ToOutcome(FlatBufferBuilder writer)
		{
			return new Offset<SecureHandle>(writer.EndTable());
		}

		/// <summary>
		/// Copies the current flag out of the buffer into a new detached holder; later changes to
		/// the holder do not touch the buffer.
		/// </summary>
		public FlagHolder CreateFlag()
		{
			var holder = new FlagHolder();
			SaveFlag(holder);
			return holder;
		}

		public bool WriteFlag(bool value)
		{
			// Vtable offset 4 is the first field, the same slot 0 that WriteBool fills. Zero means
			// the field was not written, which happens when it was built as false, because AddBool
			// omits values equal to the default false. Such a buffer has no byte to patch, so
			// false is returned and nothing changes.
			int offset = _locator.GetFieldOffset(4);
			if (offset != 0)
			{
				// Overwrites the single byte in place, 1 for true and 0 for false, at the table
				// position plus the field offset.
				_locator.GetStream().PutByte(offset + _locator.GetPosition(), ((byte)(value ? 1 : 0)));
				return true;
			}
			else
			{
				return false;
			}
		}

		public static SecureHandle ReadFrom(CodeStream stream, SecureHandle handle)
		{
			// The int at the current position is a relative offset to the table, so it is added to
			// that position: with Position 0 and a stored int of 12, the table is bound at 12.
			return handle.Bind(stream.GetInt(stream.Position) + stream.Position, stream);
		}

		public static void WriteBool(FlatBufferBuilder writer, bool value)
		{
			// Slot 0 with default false: a false value is left out of the table unless the builder
			// forces defaults, and readers then see the field as absent.
			writer.AddBool(0, value, false);
		}

		public bool IsSet()
		{
			// An absent field reads as false, matching the default it was written with; any
			// nonzero byte reads as true.
			var offset = _locator.GetFieldOffset(4);
			if (offset != 0)
			{
				return _locator.GetStream().Get(offset + _locator.GetPosition()) != 0;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Starts a table with room for one field; it must be followed by WriteBool and then
		/// ToOutcome, the order WriteAndWrap uses.
		/// </summary>
		public static void WriteMarker(FlatBufferBuilder writer)
		{
			writer.StartTable(1);
		}

		/// <summary>
		/// Calls the library's version marker method, which does nothing at run time but stops the
		/// code from building against a FlatBuffers library without that marker.
		/// </summary>
		public static void Initialize()
        {
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		/// <summary>
		/// Because this is a struct, SetBuffer changes this copy and returns it; ReadFrom relies on
		/// the returned value, not on the argument it passed in.
		/// </summary>
		public SecureHandle Bind(int position, CodeStream stream)
		{
			SetBuffer(position, stream);
			return this;
		}

		public static Offset<SecureHandle> WriteAndWrap(FlatBufferBuilder writer, bool value)
        {
            writer.StartTable(1);
            WriteBool(writer, value);
            return ToOutcome(writer);
        }
        /// <summary>
        /// A null holder writes nothing and gives the default offset, whose value is zero, so the
        /// parent can leave the reference out.
        /// </summary>
        public static Offset<SecureHandle> WriteFlagOutcome(FlatBufferBuilder writer, FlagHolder holder)
        {
            if (holder == null)
            {
                return default(Offset<SecureHandle>);
            }
            else
            {
                return WriteAndWrap(writer, holder.Value());
            }
        }

        /// <summary>
        /// Reads through IsSet, so an absent field is stored as false.
        /// </summary>
        public void SaveFlag(FlagHolder holder)
        {
            holder.SetValue(IsSet());
        }

        public void SetBuffer(int position, CodeStream stream)
        {
            _locator = new FieldLocator(position, stream);
        }
    }

    /// <summary>
    /// Mutable box for the flag that starts at false; WriteFlagOutcome turns it back into a table.
    /// </summary>
    public class FlagHolder
    {
        private bool _value;

        public bool Value()
        {
            return _value;
        }

        public void SetValue(bool value)
        {
            _value = value;
        }

        public FlagHolder()
        {
            SetValue(false);
        }
    }

    public static class HeaderValidator
	{
		public static bool IsValidHeader(Verifier reader, uint position)
		{
			// Checks the table start, then that the field at vtable offset 4, if present, is one
			// byte with one-byte alignment (false marks it optional), then the table end; the &&
			// chain stops at the first failure.
			return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 1ul, 1ul, false) && reader.VerifyTableEnd(position);
		}
	}

	/// <summary>A class to encapsulate a certain type, controlled by an enum.</summary>
	public class TaggedValue
	{
		/// <summary>
		/// Chooses which As accessor and serializer WriteValue uses. It is set separately from the
		/// payload, so the two stay matched only if callers set both together, as the From
		/// factories do.
		/// </summary>
		private MessageKind _kind;

		/// <summary>
		/// Untyped payload; each As accessor casts it with as, giving null when the stored type
		/// differs.
		/// </summary>
		private object _payload;

		public static TaggedValue FromObjectNode(KeyRecord value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Object);
			result.SetPayload(value);

			return result;
		}

		public static TaggedValue FromPrimitiveNode(GuardBuilder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Primitive);
			result.SetPayload(value);

			return result;
		}

		public UIntValue2 AsNamedNode()
		{
			return As<UIntValue2>();
		}

		public MessageKind Kind()
		{
			return _kind;
		}

		public static TaggedValue FromEnumNode(LicenseRecord value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Enum);
			result.SetPayload(value);

			return result;
		}

		public BufferHolder AsClassNode()
		{
			return As<BufferHolder>();
		}

		/// <summary>This method will try to cast the payload to the desired type.</summary>
		/// <returns>The type instance or <c>null</c> if the internal type is other than <c>T</c>.</returns>
		public T As<T>() where T : class
		{
			return Payload() as T;
		}

		public static TaggedValue FromStructNode(UIntHolder2 value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Struct);
			result.SetPayload(value);

			return result;
		}

		public IntBox AsArrayNode()
		{
			return As<IntBox>();
		}

		public static TaggedValue FromClassNode(BufferHolder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Class);
			result.SetPayload(value);

			return result;
		}

		public static TaggedValue FromReferenceNode(UIntHolder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Reference);
			result.SetPayload(value);

			return result;
		}

		public UIntHolder2 AsStructNode()
		{
			return As<UIntHolder2>();
		}

		/// <summary>
		/// Does not update the kind; callers pair it with SetKind.
		/// </summary>
		public void SetPayload(object value)
		{
			_payload = value;
		}

		public LicenseRecord AsEnumNode()
		{
			return As<LicenseRecord>();
		}

		public StubTableBuilder AsDelegateNode()
		{
			return As<StubTableBuilder>();
		}

		/// <summary>
		/// Serializes the payload with the writer chosen by the kind and returns the raw offset of
		/// what was written. Each case reads the payload through the accessor for that kind, so a
		/// payload of another type reaches the writer as null.
		/// </summary>
		public static int WriteValue(FlatBufferBuilder writer, TaggedValue value)
		{
			switch (value.Kind())
			{
				case MessageKind.Primitive:
					return GuardTable.PackGuard(writer, value.AsPrimitiveNode()).Value;
				case MessageKind.String:
					return IntField.FromBox(writer, value.AsStringNode()).Value;
				case MessageKind.Class:
					return ContainerMessage.WriteHolder(writer, value.AsClassNode()).Value;
				case MessageKind.Object:
					return KeyRecordField.WriteKeyRecord(writer, value.AsObjectNode()).Value;
				case MessageKind.Enum:
					return LicenseTable.FromRecord(writer, value.AsEnumNode()).Value;
				case MessageKind.Pointer:
					return UIntField.FromBox(writer, value.AsPointerNode()).Value;
				case MessageKind.Array:
					return OptionalInt.WriteIntBox(writer, value.AsArrayNode()).Value;
				case MessageKind.ArrayType:
					return CompositeField.FromBox(writer, value.AsArrayTypeNode()).Value;
				case MessageKind.Field:
					return VoidWriter.WriteFromContext(writer, value.AsFieldNode()).Value;
				case MessageKind.Named:
					return UIntField2.Pack(writer, value.AsNamedNode()).Value;
				case MessageKind.Interface:
					return ChildTable.FromRecord(writer, value.AsInterfaceNode()).Value;
				case MessageKind.Reference:
					return UIntValue.WrapHolder(writer, value.AsReferenceNode()).Value;
				case MessageKind.Struct:
					return UIntSetter.WriteFromHolder(writer, value.AsStructNode()).Value;
				case MessageKind.Event:
					return UInt64Writer.CreateFrom(writer, value.AsEventNode()).Value;
				case MessageKind.Delegate:
					return StubTable.PackStub(writer, value.AsDelegateNode()).Value;
				case MessageKind.Module:
					return CounterTable.PackCounter(writer, value.AsModuleNode()).Value;
				// None, and any kind without a case, give 0, meaning no value was written.
				default:
					return 0;
			}
		}

		public EmptyContext AsFieldNode()
		{
			return As<EmptyContext>();
		}

		public static TaggedValue FromArrayTypeNode(CompositeBox value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.ArrayType);
			result.SetPayload(value);

			return result;
		}

		public UIntHolder AsReferenceNode()
		{
			return As<UIntHolder>();
		}

		public static TaggedValue FromEventNode(UInt64Holder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Event);
			result.SetPayload(value);

			return result;
		}

		public static TaggedValue FromPointerNode(UIntBox value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Pointer);
			result.SetPayload(value);

			return result;
		}

		public static TaggedValue FromArrayNode(IntBox value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Array);
			result.SetPayload(value);

			return result;
		}

		public KeyRecord AsObjectNode()
		{
			return As<KeyRecord>();
		}

		public IntBox2 AsStringNode()
		{
			return As<IntBox2>();
		}

		public static TaggedValue FromNamedNode(UIntValue2 value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Named);
			result.SetPayload(value);

			return result;
		}

		public ChildRecord AsInterfaceNode()
		{
			return As<ChildRecord>();
		}

		public static TaggedValue FromInterfaceNode(ChildRecord value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Interface);
			result.SetPayload(value);

			return result;
		}

		public static TaggedValue FromModuleNode(CounterBuilder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Module);
			result.SetPayload(value);

			return result;
		}

		public CounterBuilder AsModuleNode()
		{
			return As<CounterBuilder>();
		}

		public object Payload()
		{
			return _payload;
		}

		/// <summary>
		/// A new value starts as None with no payload, which WriteValue turns into offset 0.
		/// </summary>
		public TaggedValue()
		{
			SetKind(MessageKind.None);
			SetPayload(null);
		}

		public GuardBuilder AsPrimitiveNode()
		{
			return As<GuardBuilder>();
		}

		public static TaggedValue FromStringNode(IntBox2 value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.String);
			result.SetPayload(value);

			return result;
		}

		public UIntBox AsPointerNode()
		{
			return As<UIntBox>();
		}

		public static TaggedValue FromDelegateNode(StubTableBuilder value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Delegate);
			result.SetPayload(value);

			return result;
		}

		public CompositeBox AsArrayTypeNode()
		{
			return As<CompositeBox>();
		}

		public static TaggedValue FromFieldNode(EmptyContext value)
		{
			var result = new TaggedValue();
			result.SetKind(MessageKind.Field);
			result.SetPayload(value);

			return result;
		}

		public UInt64Holder AsEventNode()
		{
			return As<UInt64Holder>();
		}

		/// <summary>
		/// Changes only the tag; the payload is left as it is.
		/// </summary>
		public void SetKind(MessageKind kind)
		{
			_kind = kind;
		}
	}

	/// <summary>The helper class to validate tagged items.</summary>
	public static class TagValidator
	{
		/// <summary>
		/// Checks serialized data at position according to a raw tag byte from the buffer. The byte
		/// is cast to MessageKind without a range check, so a value with no case falls through to
		/// the default.
		/// </summary>
		public static bool Verify(Verifier reader, byte tag, uint position)
		{
			var flag = true;
			switch ((MessageKind)tag)
			{
				case MessageKind.Primitive:
					flag = PresenceVerifier.VerifyPresence(reader, position);
					break;
				case MessageKind.String:
					flag = ValueFieldChecks.IsValidValue(reader, position);
					break;
				case MessageKind.Class:
					flag = PayloadValidator.IsValidEnvelope(reader, position);
					break;
				case MessageKind.Object:
					flag = KeyRecordChecks.IsValidKeyRecord(reader, position);
					break;
				case MessageKind.Enum:
					flag = LicenseTableVerifier.IsValidLicense(reader, position);
					break;
				case MessageKind.Pointer:
					flag = UIntFieldChecks.IsValidUInt(reader, position);
					break;
				case MessageKind.Array:
					flag = IntFieldChecks.IsValidInt(reader, position);
					break;
				case MessageKind.ArrayType:
					flag = CompositeFieldChecks.IsValidComposite(reader, position);
					break;
				case MessageKind.Field:
					flag = Uint32PresenceCheck.IsPresent(reader, position);
					break;
				case MessageKind.Named:
					flag = ReadableRegionCheck.Verify(reader, position);
					break;
				case MessageKind.Interface:
					flag = ChildTableVerifier.IsValidChild(reader, position);
					break;
				case MessageKind.Reference:
					flag = FixedWidthValidator.IsValidFixedUint(reader, position);
					break;
				case MessageKind.Struct:
					flag = Uint32Check.IsValid(reader, position);
					break;
				case MessageKind.Event:
					flag = Uint64Check.IsValid(reader, position);
					break;
				case MessageKind.Delegate:
					flag = OffsetVerifier.VerifyOffset(reader, position);
					break;
				case MessageKind.Module:
					flag = AlignedVerifier.VerifyAligned(reader, position);
					break;
				// None and unknown tags pass, so this returns false only when the verifier for a
				// known kind fails.
				default:
					flag = true;
					break;
			}
			return flag;
		}
	}
}
