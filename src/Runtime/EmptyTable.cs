using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct EmptyTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartEmpty(BitWriter writer)
		{
			writer.StartTable(0);
		}

		public static void RegisterEmptySchema()
		{
			Initializer.EnsureInitialized();
		}

		public static MessageResult<EmptyTable> PackEmpty(BitWriter writer, EmptyTableBuilder value)
		{
			if(value == null)
			{
				return default(MessageResult<EmptyTable>);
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
			return value.Assign((stream.GetInt(stream.Position()) + stream.Position()), stream);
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

		public static MessageResult<EmptyTable> EndEmpty(BitWriter writer)
		{
			return new MessageResult<EmptyTable>(writer.EndTable());
		}
	}

	public class EmptyTableBuilder
	{
		public EmptyTableBuilder()
		{
		}
	}
}
