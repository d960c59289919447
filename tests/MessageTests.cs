using Google.FlatBuffers;
using com.teldevel.cps.Runtime;

namespace torneTec.Veos.Components.ApplicationCoreServices.Tests;

/// <summary>The protection runtime's FlatBuffers messages: requests as RuntimeSession sends them, replies as it reads them.</summary>
public class MessageTests
{
    private static T With<T>(T value, Action<T> set) { set(value); return value; }
    private static List<byte> Bytes(params byte[] bytes) => new(bytes);
    private static int At(FieldLocator table, int field) => table.GetPosition() + table.GetFieldOffset(field);
    private static FieldLocator Union(FieldLocator root) => new FieldLocator(root.Indirect(At(root, 6)), root.GetStream());
    private static Func<FieldLocator, object> Req<T>(Func<T, object> read) where T : struct, IEncodable => root => read(root.GetUnion<T>(At(root, 6)));
    private static Func<UnionValue, object> Rep<T>(Func<T, object> read) where T : class => value => read(value.As<T>());

    private static byte[] Request(TaggedValue message)
    {
        TableBuilder request = new TableBuilder();
        request.SetUnionTable(message);
        FlatBufferBuilder writer = new FlatBufferBuilder(1024);
        writer.Finish(RootTable.Pack(writer, request).Value);
        return writer.SizedByteArray();
    }

    private static byte[] Reply(EnvelopeValueType kind, object value)
    {
        EnvelopeBuilder builder = new EnvelopeBuilder();
        builder.SetWriter(new UnionValue());
        builder.Writer().SetKind(kind);
        builder.Writer().SetValue(value);
        FlatBufferBuilder writer = new FlatBufferBuilder(64);
        writer.Finish(Envelope.PackBuilder(writer, builder).Value);
        return writer.SizedByteArray();
    }

    public static TheoryData<TaggedValue, Func<FieldLocator, object>, object> Requests => new()
    {
        { TaggedValue.FromPrimitiveNode(new GuardBuilder()), root => root.GetFieldOffset(6) != 0, true },
        { TaggedValue.FromStringNode(With(new IntBox2(), b => b.WriteValue(-5))), root => root.GetStream().GetInt(At(Union(root), 4)), -5 },
        { TaggedValue.FromClassNode(With(new BufferHolder(), h => h.SetPayload(With(new ByteBuffer2(), b => b.SetBytes(Bytes(1, 2, 3)))))), Req<ContainerMessage>(t => t.Payload().Value.ToBytes()), new byte[] { 1, 2, 3 } },
        { TaggedValue.FromObjectNode(With(new KeyRecord(), r => { r.GetKeyId().Bytes()[15] = 7; r.GetKeyBlock().GetBytes()[63] = 9; })), Req<KeyRecordField>(t => (t.GetKeyId().Value.ReadByte(15), t.GetKeyBlock().Value.GetByte(63))), ((byte)7, (byte)9) },
        { TaggedValue.FromEnumNode(With(new LicenseRecord(), r => { r.SetId(3); r.SetSize(4); r.SetData(Bytes(5, 6)); r.SetFlags(8); })), Req<LicenseTable>(t => (t.Id, t.Size, t.GetDataBytes()[1], t.Flags)), (3u, 4u, (byte)6, 8u) },
        { TaggedValue.FromPointerNode(With(new UIntBox(), b => b.WriteValue(11u))), root => root.GetStream().GetUint(At(Union(root), 4)), 11u },
        { TaggedValue.FromArrayNode(With(new IntBox(), b => b.SetValue(12))), Req<OptionalInt>(t => t.GetValue()), 12 },
        { TaggedValue.FromArrayTypeNode(With(new CompositeBox(), b => { b.WriteUInt(13u); b.WriteUShort(14); })), root => (root.GetStream().GetUint(At(Union(root), 4)), root.GetStream().GetUshort(At(Union(root), 6))), (13u, (ushort)14) },
        { TaggedValue.FromFieldNode(new EmptyContext()), root => root.GetFieldOffset(6) != 0, true },
        { TaggedValue.FromNamedNode(With(new UIntValue2(), b => b.SetValue(15u))), Req<UIntField2>(t => t.GetValue()), 15u },
        { TaggedValue.FromInterfaceNode(With(new ChildRecord(), r => r.SetId(16u))), Req<ChildTable>(t => t.Id), 16u },
        { TaggedValue.FromReferenceNode(With(new UIntHolder(), h => h.SetValue(17u))), Req<UIntValue>(t => t.Value()), 17u },
        { TaggedValue.FromStructNode(With(new UIntHolder2(), h => h.SetValue(18u))), Req<UIntSetter>(t => t.Value()), 18u },
        { TaggedValue.FromEventNode(With(new UInt64Holder(), h => h.SetValue(ulong.MaxValue))), Req<UInt64Writer>(t => t.Value()), ulong.MaxValue },
        { TaggedValue.FromDelegateNode(new StubTableBuilder()), root => root.GetFieldOffset(6) != 0, true },
        { TaggedValue.FromModuleNode(With(new CounterBuilder(), b => b.SetCount(-25))), Req<CounterTable>(t => t.Count()), -25 },
    };

    [Theory, MemberData(nameof(Requests))]
    public void RequestKindAndValueComeBack(TaggedValue message, Func<FieldLocator, object> read, object expected)
    {
        CodeStream stream = new CodeStream(Request(message));
        FieldLocator root = new FieldLocator(stream.GetInt(0), stream);
        Assert.Equal((byte)message.Kind(), stream.Get(At(root, 4)));
        Assert.True(new Verifier(stream).VerifyUnionField((uint)root.GetPosition(), 4, 6, TagValidator.Verify, true));
        Assert.Equal(expected, read(root));
    }

    public static TheoryData<EnvelopeValueType, object, Func<UnionValue, object>> Replies => new()
    {
        { EnvelopeValueType.BoolField, With(new BoolValue(), v => v.SetValue(true)), Rep<BoolValue>(v => v.GetValue()) },
        { EnvelopeValueType.BoolElement, With(new BoolCell(), v => v.WriteValue(true)), Rep<BoolCell>(v => v.ReadValue()) },
        { EnvelopeValueType.BoolField2, With(new BoolBox(), v => v.WriteFlag(true)), Rep<BoolBox>(v => v.ReadFlag()) },
        { EnvelopeValueType.SecureHandle, With(new FlagHolder(), v => v.SetValue(true)), Rep<FlagHolder>(v => v.Value()) },
        { EnvelopeValueType.BoolWriter, With(new BoolBox2(), v => v.SetIsSet(true)), Rep<BoolBox2>(v => v.IsSet()) },
        { EnvelopeValueType.BoolTable, With(new BoolBuilder(), v => v.SetValue(true)), Rep<BoolBuilder>(v => v.GetValue()) },
        { EnvelopeValueType.OptionalBool, With(new BoolHolder(), v => v.SetValue(true)), Rep<BoolHolder>(v => v.GetValue()) },
        { EnvelopeValueType.Cell, With(new UIntCell(), v => v.SetValue(0xCAFEu)), Rep<UIntCell>(v => v.GetValue()) },
        { EnvelopeValueType.IntWriter, With(new IntHolder(), v => v.SetValue(-25)), Rep<IntHolder>(v => v.GetValue()) },
        { EnvelopeValueType.EmptyTable, new EmptyTableBuilder(), Rep<EmptyTableBuilder>(v => v != null) },
        { EnvelopeValueType.EmptyField, new EmptyMessage(), Rep<EmptyMessage>(v => v != null) },
        { EnvelopeValueType.ItemTable, With(new ItemRecord(), v => { v.SetId(1); v.SetKey(Bytes(2, 3)); v.SetValue(Bytes(4)); }), Rep<ItemRecord>(v => $"{v.Id} {Convert.ToHexString(v.Key.ToArray())} {Convert.ToHexString(v.Value.ToArray())}") },
        { EnvelopeValueType.RecordField, With(new RecordData(), v => { v.SetName("denied"); v.SetData(Bytes(5, 6)); }), Rep<RecordData>(v => $"{v.GetKind()} {v.GetName()} {Convert.ToHexString(v.GetData().ToArray())}") },
        { EnvelopeValueType.ConfigMessage, With(new ConfigDto(), v => { v.SetName(With(new ByteBuffer2(), b => b.SetBytes(Bytes(7)))); v.GetInterval().Bytes()[0] = 8; v.GetMetadata().GetBytes()[63] = 9; }), Rep<ConfigDto>(v => $"{Convert.ToHexString(v.GetName().GetBytes().ToArray())} {v.GetToken()} {v.GetInterval().Bytes()[0]} {v.GetMetadata().GetBytes()[63]}") },
    };

    [Theory, MemberData(nameof(Replies))]
    public void ReplyKindAndValueComeBack(EnvelopeValueType kind, object value, Func<UnionValue, object> read)
    {
        UnionValue sent = new UnionValue();
        sent.SetValue(value);
        UnionValue received = Envelope.FromBuffer(new CodeStream(Reply(kind, value))).NewBuilder().Writer();
        Assert.Equal(kind, received.Kind());
        Assert.IsType(value.GetType(), received.As<object>());
        Assert.Equal(read(sent), read(received));
    }

    private static bool Verify(byte[] bytes) => new Verifier(new CodeStream(bytes)).VerifyBuffer(null, false, EnvelopeVerifier.VerifyEnvelope);

    [Fact]
    public void EnvelopeVerifierRejectsTruncatedOrCorruptedReply()
    {
        byte[] bytes = Reply(EnvelopeValueType.ItemTable, With(new ItemRecord(), v => { v.SetId(1); v.SetKey(Bytes(0xA1, 0xA2, 0xA3)); v.SetValue(Bytes(4)); }));
        Assert.True(Verify(bytes));
        int end = bytes.AsSpan().IndexOf(new byte[] { 0xA1, 0xA2, 0xA3 }) + 3; // the padding after it is no part of the reply
        for (int length = 0; length < end; length++)
        {
            Assert.False(Verify(bytes[..length]), $"cut at {length}");
        }
        bytes[bytes.AsSpan().IndexOf(new byte[] { 3, 0, 0, 0, 0xA1 })] = 200;
        Assert.False(Verify(bytes));
    }
}
