using System;
using System.Runtime.CompilerServices;

namespace com.teldevel.cps.Runtime
{
	public struct BoolTable : IEncodable
	{
		void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
		private FieldLocator locator;
		public static void StartBool(BitWriter writer)
		{
			writer.e3QkkqH_O6vhc3rv(1);
		}

		public static void AddValue(BitWriter writer, bool value)
		{
			writer.vepO7DN_PNqyY(0, value, false);
		}

		public static void RegisterBoolSchema()
		{
			Initializer._CiJC3_U5Sok0xm6k2JJ3ZU7U();
		}

		public static MessageResult<BoolTable> PackBool(BitWriter writer, BoolBuilder value)
		{
			if(value == null)
			{
				return default(MessageResult<BoolTable>);
			}
			BoolBuilder builder = value;
			return CreateBool(writer, builder.GetValue());
		}

		public bool TrySetValue(bool value)
		{
			int lenFieldPos = locator.sSXiaP97MZJVKq(4);
			if(lenFieldPos != 0)
			{
				locator.y0l21tjAS6VW().fz_rjDWME((lenFieldPos + locator.p7vdmR_zCWYrFDEL()), (byte) (value? 1 : 0));
				return true;
			}
			 else
			{
				return false;
			}
		}

		public bool Value()
		{
			int lenFieldPos = locator.sSXiaP97MZJVKq(4);
			if(lenFieldPos == 0)
			{
				return false;
			}
			return locator.y0l21tjAS6VW().xf((lenFieldPos + locator.p7vdmR_zCWYrFDEL())) != (byte) 0;
		}

		public static BoolTable FromBuffer(CodeStream stream)
		{
			return ReadBool(stream, default(BoolTable));
		}

		public static MessageResult<BoolTable> CreateBool(BitWriter writer, bool value)
		{
			writer.e3QkkqH_O6vhc3rv(1);
			AddValue(writer, value);
			return EndBool(writer);
		}

		public CodeStream Buffer()
		{
			return locator.y0l21tjAS6VW();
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
			return value.Assign((stream.xn(stream.bqKACSUxXc0KybeWKu()) + stream.bqKACSUxXc0KybeWKu()), stream);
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

		public static MessageResult<BoolTable> EndBool(BitWriter writer)
		{
			return new MessageResult<BoolTable>(writer.suvwjF3dFQVrOT());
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
