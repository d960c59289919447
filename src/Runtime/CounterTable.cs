using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct CounterTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartCounter(BitWriter writer)
		{
			writer.e3QkkqH_O6vhc3rv(1);
		}

		public static void RegisterCounterSchema()
		{
			Initializer._CiJC3_U5Sok0xm6k2JJ3ZU7U();
		}

		public static MessageResult<CounterTable> PackCounter(BitWriter writer, CounterBuilder value)
		{
			if(value == null)
			{
				return default(MessageResult<CounterTable>);
			}
			CounterBuilder builder = value;
			return CreateCounter(writer, builder.GetCount());
		}

		public bool TrySetCount(int count)
		{
			int lenFieldPos = locator.sSXiaP97MZJVKq(4);
			if(lenFieldPos != 0)
			{
				locator.y0l21tjAS6VW().eUuzsPNj76WD((lenFieldPos + locator.p7vdmR_zCWYrFDEL()), count);
				return true;
			}
			 else
			{
				return false;
			}
		}

		public int Count()
		{
			int lenFieldPos = locator.sSXiaP97MZJVKq(4);
			if(lenFieldPos == 0)
			{
				return 0;
			}
			return locator.y0l21tjAS6VW().xn((lenFieldPos + locator.p7vdmR_zCWYrFDEL()));
		}

		public static CounterTable FromBuffer(CodeStream stream)
		{
			return ReadCounter(stream, default(CounterTable));
		}

		public static void AddCountValue(BitWriter writer, int count)
		{
			writer.IY60EWvvq1zr(0, count, 0);
		}

		public static MessageResult<CounterTable> CreateCounter(BitWriter writer, int count)
		{
			writer.e3QkkqH_O6vhc3rv(1);
			AddCountValue(writer, count);
			return EndCounter(writer);
		}

		public CodeStream Buffer()
		{
			return locator.y0l21tjAS6VW();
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
			return value.Assign((stream.xn(stream.bqKACSUxXc0KybeWKu()) + stream.bqKACSUxXc0KybeWKu()), stream);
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

		public static MessageResult<CounterTable> EndCounter(BitWriter writer)
		{
			return new MessageResult<CounterTable>(writer.suvwjF3dFQVrOT());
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
