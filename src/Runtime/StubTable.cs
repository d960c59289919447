/*
 * Handles a FlatBuffers table with no fields. PackStub writes an empty table when given a non-null
 * StubTableBuilder, and returns the default offset otherwise. FromBuffer and ReadStub bind a
 * StubTable to a position in a CodeStream. StubTableBuilder has no state, so CreateBuilder and
 * FillBuilder copy nothing.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct StubTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void RegisterStubSchema()
		{
			// Only calls the FlatBufferConstants member; no buffer is touched.
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static void StartStub(FlatBufferBuilder writer)
		{
			writer.StartTable(0);
		}

		public static Offset<StubTable> PackStub(FlatBufferBuilder writer, StubTableBuilder value)
		{
			if(value == null)
			{
				return default(Offset<StubTable>);
			}
			StartStub(writer);
			return EndStub(writer);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public StubTable Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static StubTable ReadStub(CodeStream stream, StubTable value)
		{
			// Adds the int stored at stream.Position to that position to find where the table
			// starts.
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public StubTableBuilder CreateBuilder()
		{
			StubTableBuilder builder = new StubTableBuilder();
			FillBuilder(builder);
			return builder;
		}

		public void FillBuilder(StubTableBuilder builder)
		{
		}

		public static StubTable FromBuffer(CodeStream stream)
		{
			return ReadStub(stream, default(StubTable));
		}

		public static Offset<StubTable> EndStub(FlatBufferBuilder writer)
		{
			return new Offset<StubTable>(writer.EndTable());
		}
	}

	public class StubTableBuilder
	{
		public StubTableBuilder()
		{
		}
	}
}
