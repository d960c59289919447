/*
 * Reads, writes and checks three FlatBuffers table kinds with byte-vector and unsigned-integer
 * fields: a four-field license table, a three-field item table and a one-field child table. Each
 * struct wraps a FieldLocator bound to a position in a CodeStream. Its getters read fields in
 * place, and its SetX methods overwrite fields that are already stored. Its static helpers drive a
 * FlatBufferBuilder, and the matching Record class is a plain in-memory copy that converts to and
 * from the table through CopyTo and FromRecord. The verifier classes check the same field layout
 * that the accessors assume before a buffer is read.
 */
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Read-side view over one stored license table plus the static builder steps that write one;
    /// vtable offsets 4, 6, 8 and 10 in the getters match builder slots 0 to 3 (offset = 4 + 2 ×
    /// slot).
    /// </summary>
    public struct LicenseTable : IEncodable
    {
        void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
        /// <summary>
        /// Default until Initialize or Bind runs, so getters on an unbound default(LicenseTable)
        /// have no stream to read.
        /// </summary>
        private FieldLocator _locator;

        public void Initialize(int position, CodeStream stream)
        {
            _locator = new FieldLocator(position, stream);
        }

        /// <summary>
        /// Does nothing besides touching a FlatBuffers library constant, so this code only compiles
        /// against a library that defines that marker.
        /// </summary>
        public static void EnsureRuntimeLoaded()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        /// <summary>
        /// Returns a fresh LicenseRecord filled by CopyTo, so its Data is an empty list rather than
        /// null even when the table has no data vector.
        /// </summary>
        public LicenseRecord CreateRecord()
        {
            LicenseRecord record = new LicenseRecord();
            CopyTo(record);
            return record;
        }

        /// <summary>
        /// The builder leaves out a value equal to the default 0 unless it forces defaults, so a
        /// zero size is normally not stored and SetSize on that table later returns false.
        /// </summary>
        public static void AddSize(FlatBufferBuilder writer, uint size)
        {
            writer.AddUint(1, size, 0u);
        }

        /// <summary>
        /// Copies the whole data vector (vtable offset 8) into a new array through the locator.
        /// </summary>
        public byte[] GetDataBytes()
        {
            return _locator.GetVectorArray<byte>(8);
        }

        /// <summary>
        /// Copies length bytes starting at the unmanaged address data into a byte vector; the
        /// caller keeps that memory valid for the call, and this must run before StartTable because
        /// FlatBuffers cannot nest a vector inside an open table.
        /// </summary>
        public static VectorOffset CreateBlobOffset(FlatBufferBuilder writer, nint data, int length)
        {
            writer.StartVector(1, length, 1);
            writer.Add<byte>(data, length);
            return writer.EndVector();
        }

        /// <summary>
        /// A null record yields the default offset of 0, which a parent table's AddOffset with
        /// default 0 then leaves out.
        /// </summary>
        public static Offset<LicenseTable> FromRecord(FlatBufferBuilder writer, LicenseRecord record)
        {
            if (record == null)
            {
                return default(Offset<LicenseTable>);
            }
            // Stays 0 when Data is null, so AddDataOffset skips the field and the read-back
            // DataLength is 0; an empty list still writes a present, zero-length vector.
            VectorOffset data = default(VectorOffset);
            if (record.Data != null)
            {
                byte[] bytes = record.Data.ToArray();
                // The vector is finished before CreateTable opens the table, which the builder
                // requires.
                data = CreateReversedDataVector(writer, bytes);
            }
            return CreateTable(writer, record.Id, record.Size, data, record.Flags);
        }

        public static void AddId(FlatBufferBuilder writer, uint id)
        {
            writer.AddUint(0, id, 0u);
        }

        /// <summary>
        /// The first int at stream.Position is the root offset relative to that position: at
        /// Position 0 with a stored 12, the table is bound at 12.
        /// </summary>
        public static LicenseTable Attach(CodeStream stream, LicenseTable table)
        {
            return table.Bind(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        /// <summary>
        /// Overwrites the stored value in place and returns true; returns false when the field was
        /// never written (for example flags of 0 left out by AddFlags), because there is no slot to
        /// change.
        /// </summary>
        public bool SetFlags(uint flags)
        {
            int offset = _locator.GetFieldOffset(10);
            if (offset != 0)
            {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), flags);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A field missing from the vtable reads as 0, the same default the builder used to leave
        /// it out.
        /// </summary>
        public uint Flags
        {
            get
            {
                int offset = _locator.GetFieldOffset(10);
                if (offset == 0)
                {
                    return 0u;
                }
                return _locator.GetStream().GetUint(offset + _locator.GetPosition());
            }
        }

        public uint Id
        {
            get
            {
                int offset = _locator.GetFieldOffset(4);
                if (offset == 0)
                {
                    return 0u;
                }
                return _locator.GetStream().GetUint(offset + _locator.GetPosition());
            }
        }

        /// <summary>
        /// A VectorOffset of 0 (default) is not written, which is how a null Data becomes a missing
        /// field.
        /// </summary>
        public static void AddDataOffset(FlatBufferBuilder writer, VectorOffset data)
        {
            writer.AddOffset(2, data.Value, 0);
        }

        public uint Size
        {
            get
            {
                int offset = _locator.GetFieldOffset(6);
                if (offset == 0)
                {
                    return 0u;
                }
                return _locator.GetStream().GetUint(offset + _locator.GetPosition());
            }
        }

        /// <summary>
        /// Adds index to the vector's start with no length check, so callers keep index below
        /// DataLength; an absent vector gives 0 for every index.
        /// </summary>
        public byte GetDataByte(int index)
        {
            int offset = _locator.GetFieldOffset(8);
            if (offset == 0)
            {
                return 0;
            }
            return _locator.GetStream().Get(_locator.GetVectorStart(offset) + index);
        }

        /// <summary>
        /// Number of bytes in the data vector, or 0 when the field is absent, so loops bounded by
        /// it run zero times.
        /// </summary>
        public int DataLength
        {
            get
            {
                int offset = _locator.GetFieldOffset(8);
                if (offset == 0)
                {
                    return 0;
                }
                return _locator.GetVectorLength(offset);
            }
        }

        /// <summary>
        /// Opens a 1-byte, 1-aligned vector for count bytes; the caller then adds the bytes last to
        /// first and closes it with writer.EndVector, all before StartTable.
        /// </summary>
        public static void StartDataVector(FlatBufferBuilder writer, int count)
        {
            writer.StartVector(1, count, 1);
        }

        public CodeStream Buffer
        {
            get
            {
                return _locator.GetStream();
            }
        }

        /// <summary>
        /// Closes the table opened by StartTable and wraps the builder's returned position as a
        /// typed offset.
        /// </summary>
        public static Offset<LicenseTable> CreateRoot(FlatBufferBuilder writer)
        {
            return new Offset<LicenseTable>(writer.EndTable());
        }

        public bool SetSize(uint size)
        {
            int offset = _locator.GetFieldOffset(6);
            if (offset != 0)
            {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), size);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the array as one block; data must not be null.
        /// </summary>
        public static VectorOffset CreateDataVector(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }

        public static VectorOffset CreateDataSegmentVector(FlatBufferBuilder writer, ArraySegment<byte> data)
        {
            writer.StartVector(1, data.Count, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }

        public bool SetDataByte(int index, byte value)
        {
            int offset = _locator.GetFieldOffset(8);
            if (offset != 0)
            {
                _locator.GetStream().PutByte(_locator.GetVectorStart(offset) + index, value);
                return true;
            }
            return false;
        }

        public static void AddFlags(FlatBufferBuilder writer, uint flags)
        {
            writer.AddUint(3, flags, 0u);
        }

        /// <summary>
        /// Fills the record from the four getters, so absent fields arrive as 0 and the data list
        /// is always allocated anew.
        /// </summary>
        public void CopyTo(LicenseRecord record)
        {
            record.SetId(Id);
            record.SetSize(Size);
            record.SetData(new List<byte>());
            for (int i = 0; i < DataLength; i++)
            {
                record.Data.Add(GetDataByte(i));
            }
            record.SetFlags(Flags);
        }

        public ArraySegment<byte>? GetDataSegment()
        {
            return _locator.GetVectorSegment(8);
        }

        /// <summary>
        /// The builder grows from the end of its buffer toward the front, so adding data[2],
        /// data[1], data[0] in turn leaves the stored vector reading data[0], data[1], data[2] in
        /// the array's order.
        /// </summary>
        public static VectorOffset CreateReversedDataVector(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            for (int i = data.Length - 1; i >= 0; i--)
            {
                writer.AddByte(data[i]);
            }
            return writer.EndVector();
        }

        /// <summary>
        /// Reserves four field slots; the manual path is StartTable, the Add calls, then
        /// CreateRoot, with any vector built before this call.
        /// </summary>
        public static void StartTable(FlatBufferBuilder writer)
        {
            writer.StartTable(4);
        }

        public LicenseTable Bind(int position, CodeStream stream)
        {
            Initialize(position, stream);
            return this;
        }

        public static LicenseTable AttachRoot(CodeStream stream)
        {
            return Attach(stream, default(LicenseTable));
        }

        /// <summary>
        /// Adds the fields in the order flags, data, size, id and then closes the table; the data
        /// vector must already be finished because no vector can be built while the table is open.
        /// </summary>
        public static Offset<LicenseTable> CreateTable(FlatBufferBuilder writer, uint id, uint size, VectorOffset data, uint flags)
        {
            writer.StartTable(4);
            AddFlags(writer, flags);
            AddDataOffset(writer, data);
            AddSize(writer, size);
            AddId(writer, id);
            return CreateRoot(writer);
        }

        public bool SetId(uint id)
        {
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0)
            {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), id);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Mutable in-memory form of a license table; its constructor leaves Data null, which
    /// FromRecord writes as an absent vector.
    /// </summary>
    public class LicenseRecord
    {
        private uint _id;
        private uint _size;
        private List<byte> _data;
        private uint _flags;

        public List<byte> Data
        {
            get
            {
                return _data;
            }
        }

        public uint Id
        {
            get
            {
                return _id;
            }
        }

        public void SetData(List<byte> data)
        {
            _data = data;
        }

        public uint Size
        {
            get
            {
                return _size;
            }
        }

        public uint Flags
        {
            get
            {
                return _flags;
            }
        }

        public void SetFlags(uint flags)
        {
            _flags = flags;
        }

        public void SetSize(uint size)
        {
            _size = size;
        }

        public LicenseRecord()
        {
            SetId(0u);
            SetSize(0u);
            SetData(null);
            SetFlags(0u);
        }

        public void SetId(uint id)
        {
            _id = id;
        }
    }

    /// <summary>
    /// Checks a license table at position against the layout the accessors read, all fields
    /// optional.
    /// </summary>
    public static class LicenseTableVerifier
    {
        public static bool IsValidLicense(Verifier reader, uint position)
        {
            // Checks in order: the table header, 4-byte 4-aligned uints at vtable offsets 4, 6 and
            // 10, a byte vector at 8, then the table end; evaluation stops at the first check that
            // fails.
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyField(position, 6, 4ul, 4ul, false) && reader.VerifyVectorOfData(position, 8, 1ul, false) && reader.VerifyField(position, 10, 4ul, 4ul, false) && reader.VerifyTableEnd(position);
        }
    }

    /// <summary>
    /// Item table view: id at vtable offset 4 (slot 0), key bytes at 6 (slot 1) and value bytes at
    /// 8 (slot 2), each read as 0 or empty when absent.
    /// </summary>
    public struct ItemTable : IEncodable
    {
        void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
        private FieldLocator _locator;

        public bool SetValueByte(int index, byte value)
        {
            int offset = _locator.GetFieldOffset(8);
            if (offset != 0)
            {
                _locator.GetStream().PutByte(_locator.GetVectorStart(offset) + index, value);
                return true;
            }
            return false;
        }

        public byte[] GetValueBytes()
        {
            return _locator.GetVectorArray<byte>(8);
        }

        public byte[] GetKeyBytes()
        {
            return _locator.GetVectorArray<byte>(6);
        }

        public static void StartKeyVector(FlatBufferBuilder writer, int count)
        {
            writer.StartVector(1, count, 1);
        }

        /// <summary>
        /// Adds value bytes last to first so the finished vector keeps the array's order, as in the
        /// license helper.
        /// </summary>
        public static VectorOffset CreateReversedValue(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            for (int i = data.Length - 1; i >= 0; i--)
            {
                writer.AddByte(data[i]);
            }
            return writer.EndVector();
        }

        public int KeyLength
        {
            get
            {
                int offset = _locator.GetFieldOffset(6);
                if (offset == 0)
                {
                    return 0;
                }
                return _locator.GetVectorLength(offset);
            }
        }

        public static Offset<ItemTable> CreateRoot(FlatBufferBuilder writer)
        {
            return new Offset<ItemTable>(writer.EndTable());
        }

        public static ItemTable AttachRoot(CodeStream stream)
        {
            return Attach(stream, default(ItemTable));
        }

        public void Initialize(int position, CodeStream stream)
        {
            _locator = new FieldLocator(position, stream);
        }

        public static VectorOffset CreateBlob(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }

        /// <summary>
        /// Key and value vectors must be finished before this opens the three-slot table; passing a
        /// default offset of 0 leaves that field out.
        /// </summary>
        public static Offset<ItemTable> CreateItem(FlatBufferBuilder writer, uint id, VectorOffset key, VectorOffset value)
        {
            writer.StartTable(3);
            AddValue(writer, value);
            AddKey(writer, key);
            AddId(writer, id);
            return CreateRoot(writer);
        }

        public static void StartItem(FlatBufferBuilder writer)
        {
            writer.StartTable(3);
        }

        public static void AddId(FlatBufferBuilder writer, uint id)
        {
            writer.AddUint(0, id, 0u);
        }

        public static void StartValueVector(FlatBufferBuilder writer, int count)
        {
            writer.StartVector(1, count, 1);
        }

        /// <summary>
        /// Builds both vectors first, key then value, because none can be built once CreateItem has
        /// opened the table.
        /// </summary>
        public static Offset<ItemTable> FromRecord(FlatBufferBuilder writer, ItemRecord record)
        {
            if (record == null)
            {
                return default(Offset<ItemTable>);
            }
            VectorOffset key = default(VectorOffset);
            VectorOffset value;
            if (record.Key != null)
            {
                byte[] keyBytes = record.Key.ToArray();
                key = CreateReversedKey(writer, keyBytes);
            }
            value = default(VectorOffset);
            if (record.Value != null)
            {
                byte[] valueBytes = record.Value.ToArray();
                value = CreateReversedValue(writer, valueBytes);
            }
            return CreateItem(writer, record.Id, key, value);
        }

        public bool SetId(uint id)
        {
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0)
            {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), id);
                return true;
            }
            return false;
        }

        public ArraySegment<byte>? GetKeySegment()
        {
            return _locator.GetVectorSegment(6);
        }

        public byte GetKeyByte(int index)
        {
            int offset = _locator.GetFieldOffset(6);
            if (offset == 0)
            {
                return 0;
            }
            return _locator.GetStream().Get(_locator.GetVectorStart(offset) + index);
        }

        public static void AddValue(FlatBufferBuilder writer, VectorOffset value)
        {
            writer.AddOffset(2, value.Value, 0);
        }

        /// <summary>
        /// Rebuilds Key and Value as new lists byte by byte, so neither is null afterward even when
        /// a vector is absent.
        /// </summary>
        public void CopyTo(ItemRecord record)
        {
            record.SetId(Id);
            record.SetKey(new List<byte>());
            for (int i = 0; i < KeyLength; i++)
            {
                record.Key.Add(GetKeyByte(i));
            }
            record.SetValue(new List<byte>());
            for (int i = 0; i < ValueLength; i++)
            {
                record.Value.Add(GetValueByte(i));
            }
        }

        public ArraySegment<byte>? GetValueSegment()
        {
            return _locator.GetVectorSegment(8);
        }

        public static VectorOffset CreateValueBlob(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }

        /// <summary>
        /// Same read rule as GetKeyByte but for vtable offset 8; index is not range-checked.
        /// </summary>
        public byte GetValueByte(int index)
        {
            int offset = _locator.GetFieldOffset(8);
            if (offset == 0)
            {
                return 0;
            }
            return _locator.GetStream().Get(_locator.GetVectorStart(offset) + index);
        }

        public bool SetKeyByte(int index, byte value)
        {
            int offset = _locator.GetFieldOffset(6);
            if (offset != 0)
            {
                _locator.GetStream().PutByte(_locator.GetVectorStart(offset) + index, value);
                return true;
            }
            return false;
        }

        public static void EnsureRuntimeLoaded()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public ItemRecord CreateRecord()
        {
            ItemRecord record = new ItemRecord();
            CopyTo(record);
            return record;
        }

        public static VectorOffset CreateReversedKey(FlatBufferBuilder writer, byte[] data)
        {
            writer.StartVector(1, data.Length, 1);
            for (int i = data.Length - 1; i >= 0; i--)
            {
                writer.AddByte(data[i]);
            }
            return writer.EndVector();
        }

        public static void AddKey(FlatBufferBuilder writer, VectorOffset key)
        {
            writer.AddOffset(1, key.Value, 0);
        }

        /// <summary>
        /// Binds at the stream position plus the relative root offset stored at that position.
        /// </summary>
        public static ItemTable Attach(CodeStream stream, ItemTable table)
        {
            return table.Bind(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public uint Id
        {
            get
            {
                int offset = _locator.GetFieldOffset(4);
                if (offset == 0)
                {
                    return 0u;
                }
                return _locator.GetStream().GetUint(offset + _locator.GetPosition());
            }
        }

        public ItemTable Bind(int position, CodeStream stream)
        {
            Initialize(position, stream);
            return this;
        }

        public static VectorOffset CreateBlobSegment(FlatBufferBuilder writer, ArraySegment<byte> data)
        {
            writer.StartVector(1, data.Count, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }

        public CodeStream Buffer
        {
            get
            {
                return _locator.GetStream();
            }
        }

        public int ValueLength
        {
            get
            {
                int offset = _locator.GetFieldOffset(8);
                if (offset == 0)
                {
                    return 0;
                }
                return _locator.GetVectorLength(offset);
            }
        }

        /// <summary>
        /// Copies length bytes from the unmanaged address data into a finished vector; it and
        /// CreateRawBlob run the same steps.
        /// </summary>
        public static VectorOffset CreatePointerBlob(FlatBufferBuilder writer, nint data, int length)
        {
            writer.StartVector(1, length, 1);
            writer.Add<byte>(data, length);
            return writer.EndVector();
        }

        public static VectorOffset CreateRawBlob(FlatBufferBuilder writer, nint data, int length)
        {
            writer.StartVector(1, length, 1);
            writer.Add<byte>(data, length);
            return writer.EndVector();
        }

        public static VectorOffset CreateSegmentBlob(FlatBufferBuilder writer, ArraySegment<byte> data)
        {
            writer.StartVector(1, data.Count, 1);
            writer.Add<byte>(data);
            return writer.EndVector();
        }
    }

    /// <summary>
    /// Mutable copy of an item table; Key and Value start null and then make FromRecord leave those
    /// fields out.
    /// </summary>
    public class ItemRecord
    {
        private uint _id;
        private List<byte> _key;
        private List<byte> _value;

        public ItemRecord()
        {
            SetId(0u);
            SetKey(null);
            SetValue(null);
        }

        public void SetKey(List<byte> key)
        {
            _key = key;
        }

        public void SetValue(List<byte> value)
        {
            _value = value;
        }

        public List<byte> Value
        {
            get
            {
                return _value;
            }
        }

        public uint Id
        {
            get
            {
                return _id;
            }
        }

        public void SetId(uint id)
        {
            _id = id;
        }

        public List<byte> Key
        {
            get
            {
                return _key;
            }
        }
    }

    /// <summary>
    /// Valid only if the uint at vtable offset 4 and both optional byte vectors at 6 and 8 pass the
    /// verifier's bounds and alignment checks.
    /// </summary>
    public static class ItemTableVerifier
    {
        public static bool IsValidItem(Verifier reader, uint position)
        {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyVectorOfData(position, 6, 1ul, false) && reader.VerifyVectorOfData(position, 8, 1ul, false) && reader.VerifyTableEnd(position);
        }
    }

    /// <summary>
    /// Child table view with a single uint id at vtable offset 4 (slot 0); a missing id reads as 0.
    /// </summary>
    public struct ChildTable : IEncodable
    {
        void IEncodable.Bind(int position, CodeStream stream) => Initialize(position, stream);
        private FieldLocator _locator;

        public static void StartTable(FlatBufferBuilder writer)
        {
            writer.StartTable(1);
        }

        public void CopyTo(ChildRecord record)
        {
            record.SetId(Id);
        }

        /// <summary>
        /// Reads the root offset at the stream's position through AttachRoot and binds a fresh
        /// default instance there.
        /// </summary>
        public static ChildTable Attach(CodeStream stream)
        {
            return AttachRoot(stream, default(ChildTable));
        }

        public static void EnsureRuntimeLoaded()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static Offset<ChildTable> FromRecord(FlatBufferBuilder writer, ChildRecord record)
        {
            if (record == null)
            {
                return default(Offset<ChildTable>);
            }
            return CreateTable(writer, record.Id);
        }

        public ChildTable Bind(int position, CodeStream stream)
        {
            Initialize(position, stream);
            return this;
        }

        /// <summary>
        /// Returns false when the id was left out at build time, for example when it was 0 and the
        /// builder skipped the default.
        /// </summary>
        public bool SetId(uint id)
        {
            int offset = _locator.GetFieldOffset(4);
            if (offset != 0)
            {
                _locator.GetStream().PutUint(offset + _locator.GetPosition(), id);
                return true;
            }
            return false;
        }

        public uint Id
        {
            get
            {
                int offset = _locator.GetFieldOffset(4);
                if (offset == 0)
                {
                    return 0u;
                }
                return _locator.GetStream().GetUint(offset + _locator.GetPosition());
            }
        }

        public ChildRecord CreateRecord()
        {
            ChildRecord record = new ChildRecord();
            CopyTo(record);
            return record;
        }

        public CodeStream Buffer
        {
            get
            {
                return _locator.GetStream();
            }
        }

        public static ChildTable AttachRoot(CodeStream stream, ChildTable table)
        {
            return table.Bind(stream.GetInt(stream.Position) + stream.Position, stream);
        }

        public static Offset<ChildTable> CreateRoot(FlatBufferBuilder writer)
        {
            return new Offset<ChildTable>(writer.EndTable());
        }

        public static void AddId(FlatBufferBuilder writer, uint id)
        {
            writer.AddUint(0, id, 0u);
        }

        public void Initialize(int position, CodeStream stream)
        {
            _locator = new FieldLocator(position, stream);
        }

        /// <summary>
        /// With only a scalar field no vector has to be built first; an id of 0 is normally not
        /// stored, so Id reads back 0 through the absent-field path.
        /// </summary>
        public static Offset<ChildTable> CreateTable(FlatBufferBuilder writer, uint id)
        {
            writer.StartTable(1);
            AddId(writer, id);
            return CreateRoot(writer);
        }
    }

    /// <summary>
    /// In-memory copy of a child table, holding an id that starts at 0.
    /// </summary>
    public class ChildRecord
    {
        private uint _id;

        public void SetId(uint id)
        {
            _id = id;
        }

        public ChildRecord()
        {
            SetId(0u);
        }

        public uint Id
        {
            get
            {
                return _id;
            }
        }
    }

    public static class ChildTableVerifier
    {
        /// <summary>
        /// Passes when the table header, the optional 4-byte, 4-aligned id at vtable offset 4 and
        /// the table end all verify.
        /// </summary>
        public static bool IsValidChild(Verifier reader, uint position)
        {
            return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyTableEnd(position);
        }
    }
}
