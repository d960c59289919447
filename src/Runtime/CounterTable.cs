/*
 * Reads and writes a FlatBuffers table with one field, an int count in slot 0. CreateCounter
 * builds the table in one call: StartTable, then AddCountValue, then EndCounter. CounterTable
 * binds to a stored table through a FieldLocator, which lets it read the value or patch it in
 * place. CounterBuilder holds the plain value that PackCounter and CreateBuilder move between the
 * two forms.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct CounterTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartCounter(FlatBufferBuilder writer)
		{
			writer.StartTable(1);
		}

		public static void RegisterCounterSchema()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static Offset<CounterTable> PackCounter(FlatBufferBuilder writer, CounterBuilder value)
		{
			if(value == null)
			{
				return default(Offset<CounterTable>);
			}
			CounterBuilder builder = value;
			return CreateCounter(writer, builder.GetCount());
		}

		public bool TrySetCount(int count)
		{
			int lenFieldPos = locator.GetFieldOffset(4);
			if(lenFieldPos != 0)
			{
				// Overwrites the four stored bytes in place. This only works when the field was
				// written, so a table built with a count of 0 (the default) cannot be changed this
				// way.
				locator.GetStream().PutInt((lenFieldPos + locator.GetPosition()), count);
				return true;
			}
			 else
			{
				return false;
			}
		}

		public int Count()
		{
			int lenFieldPos = locator.GetFieldOffset(4);
			if(lenFieldPos == 0)
			{
				// A missing field means the default 0 was omitted when the table was written.
				return 0;
			}
			return locator.GetStream().GetInt((lenFieldPos + locator.GetPosition()));
		}

		public static CounterTable FromBuffer(CodeStream stream)
		{
			return ReadCounter(stream, default(CounterTable));
		}

		public static void AddCountValue(FlatBufferBuilder writer, int count)
		{
			// With a default of 0, a zero count is not stored unless the builder forces defaults.
			// Any other value takes up slot 0.
			writer.AddInt(0, count, 0);
		}

		public static Offset<CounterTable> CreateCounter(FlatBufferBuilder writer, int count)
		{
			writer.StartTable(1);
			AddCountValue(writer, count);
			return EndCounter(writer);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public CounterTable Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static CounterTable ReadCounter(CodeStream stream, CounterTable value)
		{
			// Adds the root offset read at stream.Position to that position to find where the
			// table starts.
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public CounterBuilder CreateBuilder()
		{
			CounterBuilder builder = new CounterBuilder();
			CopyToBuilder(builder);
			return builder;
		}

		public void CopyToBuilder(CounterBuilder builder)
		{
			builder.SetCount(Count());
		}

		public static Offset<CounterTable> EndCounter(FlatBufferBuilder writer)
		{
			return new Offset<CounterTable>(writer.EndTable());
		}
	}

	public class CounterBuilder
	{
		private int count;
		public CounterBuilder()
		{
			SetCount(0);
		}

		public int GetCount()
		{
			return count;
		}

		public void SetCount(int value)
		{
			count = value;
		}
	}
}
