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
			Initializer.EnsureInitialized();
		}

		public static void StartStub(BitWriter writer)
		{
			writer.StartTable(0);
		}

		public static MessageResult<StubTable> PackStub(BitWriter writer, StubTableBuilder value)
		{
			if(value == null)
			{
				return default(MessageResult<StubTable>);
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
			return value.Assign((stream.GetInt(stream.Position()) + stream.Position()), stream);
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

		public static MessageResult<StubTable> EndStub(BitWriter writer)
		{
			return new MessageResult<StubTable>(writer.EndTable());
		}
	}

	public class StubTableBuilder
	{
		public StubTableBuilder()
		{
		}
	}
}
