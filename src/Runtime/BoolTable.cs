/*
 * Reads and writes a FlatBuffers table with one field, a bool in slot 0. Writing goes through a
 * FlatBufferBuilder, either in one call with CreateBool or as StartBool, AddValue and EndBool in
 * that order. Reading binds a FieldLocator to a position in a CodeStream. BoolBuilder carries the
 * plain value between the two forms through PackBool and CreateBuilder.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct BoolTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartBool(FlatBufferBuilder writer)
		{
			writer.StartTable(1);
		}

		public static void AddValue(FlatBufferBuilder writer, bool value)
		{
			// False is the default, so a false value is left out of the buffer unless the builder
			// forces defaults. Readers then see the field as absent.
			writer.AddBool(0, value, false);
		}

		public static void RegisterBoolSchema()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static Offset<BoolTable> PackBool(FlatBufferBuilder writer, BoolBuilder value)
		{
			// A null builder writes no table and returns the default offset.
			if(value == null)
			{
				return default(Offset<BoolTable>);
			}
			BoolBuilder builder = value;
			return CreateBool(writer, builder.GetValue());
		}

		public bool TrySetValue(bool value)
		{
			// Vtable entry 4 is slot 0. A zero result means the field was not stored, so there are
			// no bytes to overwrite in place and the method returns false.
			int lenFieldPos = locator.GetFieldOffset(4);
			if(lenFieldPos != 0)
			{
				locator.GetStream().PutByte((lenFieldPos + locator.GetPosition()), (byte) (value? 1 : 0));
				return true;
			}
			 else
			{
				return false;
			}
		}

		public bool Value()
		{
			int lenFieldPos = locator.GetFieldOffset(4);
			if(lenFieldPos == 0)
			{
				// An absent field reads as false, which matches the default that AddValue omits.
				return false;
			}
			return locator.GetStream().Get((lenFieldPos + locator.GetPosition())) != (byte) 0;
		}

		public static BoolTable FromBuffer(CodeStream stream)
		{
			return ReadBool(stream, default(BoolTable));
		}

		public static Offset<BoolTable> CreateBool(FlatBufferBuilder writer, bool value)
		{
			writer.StartTable(1);
			AddValue(writer, value);
			return EndBool(writer);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public BoolTable Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static BoolTable ReadBool(CodeStream stream, BoolTable value)
		{
			// The int at the current position is a relative offset to the table. For example, if
			// Position is 8 and the int stored there is 16, the table is bound at 24.
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public BoolBuilder CreateBuilder()
		{
			BoolBuilder builder = new BoolBuilder();
			FillBuilder(builder);
			return builder;
		}

		public void FillBuilder(BoolBuilder builder)
		{
			builder.SetValue(Value());
		}

		public static Offset<BoolTable> EndBool(FlatBufferBuilder writer)
		{
			return new Offset<BoolTable>(writer.EndTable());
		}
	}

	public class BoolBuilder
	{
		private bool value;
		public BoolBuilder()
		{
			SetValue(false);
		}

		public bool GetValue()
		{
			return value;
		}

		public void SetValue(bool newValue)
		{
			value = newValue;
		}
	}
}
