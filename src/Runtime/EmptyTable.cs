/*
 * Handles a FlatBuffers table with no fields. PackEmpty writes an empty table for any non-null
 * EmptyTableBuilder. Reading only binds a position, so the table can be located. The builder class
 * carries no data, so CreateBuilder and FillBuilder produce a fresh empty instance.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct EmptyTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartEmpty(FlatBufferBuilder writer)
		{
			writer.StartTable(0);
		}

		public static void RegisterEmptySchema()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static Offset<EmptyTable> PackEmpty(FlatBufferBuilder writer, EmptyTableBuilder value)
		{
			// A null builder means no table at all: the default offset is returned, not an empty
			// table.
			if(value == null)
			{
				return default(Offset<EmptyTable>);
			}
			StartEmpty(writer);
			return EndEmpty(writer);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public EmptyTable Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static EmptyTable ReadEmpty(CodeStream stream, EmptyTable value)
		{
			// The table starts at the stream position plus the int offset stored there.
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public EmptyTableBuilder CreateBuilder()
		{
			EmptyTableBuilder builder = new EmptyTableBuilder();
			FillBuilder(builder);
			return builder;
		}

		public void FillBuilder(EmptyTableBuilder builder)
		{
		}

		public static EmptyTable FromBuffer(CodeStream stream)
		{
			return ReadEmpty(stream, default(EmptyTable));
		}

		public static Offset<EmptyTable> EndEmpty(FlatBufferBuilder writer)
		{
			return new Offset<EmptyTable>(writer.EndTable());
		}
	}

	public class EmptyTableBuilder
	{
		public EmptyTableBuilder()
		{
		}
	}
}
