/*
 * Handles a FlatBuffers table with no fields. PackGuard writes an empty table for a non-null
 * GuardBuilder and returns the default offset for null. Reading only binds a position in a
 * CodeStream. GuardBuilder holds no data, so CreateBuilder returns a new instance with nothing
 * copied into it.
 */
using Google.FlatBuffers;
using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct GuardTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartGuard(FlatBufferBuilder writer)
		{
			// There are no field slots, so EndGuard can follow directly with nothing added in
			// between.
			writer.StartTable(0);
		}

		public static void RegisterGuardSchema()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static Offset<GuardTable> PackGuard(FlatBufferBuilder writer, GuardBuilder value)
		{
			if(value == null)
			{
				return default(Offset<GuardTable>);
			}
			StartGuard(writer);
			return EndGuard(writer);
		}

		public CodeStream Buffer()
		{
			return locator.GetStream();
		}

		public void Initialize(int position, CodeStream stream)
		{
			locator = new FieldLocator(position, stream);
		}

		public GuardTable Assign(int position, CodeStream stream)
		{
			Initialize(position, stream);
			return this;
		}

		public static GuardTable ReadGuard(CodeStream stream, GuardTable value)
		{
			// The table starts at the current position plus the int offset stored there.
			return value.Assign((stream.GetInt(stream.Position) + stream.Position), stream);
		}

		public GuardBuilder CreateBuilder()
		{
			GuardBuilder builder = new GuardBuilder();
			FillBuilder(builder);
			return builder;
		}

		public void FillBuilder(GuardBuilder builder)
		{
		}

		public static GuardTable FromBuffer(CodeStream stream)
		{
			return ReadGuard(stream, default(GuardTable));
		}

		public static Offset<GuardTable> EndGuard(FlatBufferBuilder writer)
		{
			return new Offset<GuardTable>(writer.EndTable());
		}
	}

	public class GuardBuilder
	{
		public GuardBuilder()
		{
		}
	}
}
