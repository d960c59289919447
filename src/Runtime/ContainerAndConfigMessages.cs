/*
 * Reads and writes four FlatBuffers table kinds over a CodeStream: a container holding one byte
 * blob, a five-field config record, the byte blob table itself, and a one-field uint table. Each
 * table struct is a view that binds to a position in the stream through a FieldLocator and reads
 * fields on demand by vtable offset. Each view has a plain class (BufferHolder, ConfigDto,
 * ByteBuffer2, UIntHolder) that copies values out of it or feeds them back to the writer. Writing
 * goes through a FlatBufferBuilder: child tables and vectors are finished first, then the parent's
 * StartTable, its field adds and EndTable yield the parent's offset. Static validator classes
 * check tables with a Verifier before they are read.
 */
using Google.FlatBuffers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace com.teldevel.cps.Runtime
{
    /// <summary>
    /// View over a table with one offset field in slot 0 (vtable offset 4) pointing to a
    /// BinaryValue; a default instance is unbound until Bind, BindTo or Parse gives it a position.
    /// </summary>
    public struct ContainerMessage : IEncodable
    {
        /// <summary>
        /// Locates this table in its stream; every field read goes through it.
        /// </summary>
        private FieldLocator mLocator;

        /// <summary>
        /// Adds slot 0 and must run between StartTable and EndTable. Because the default passed is
        /// 0, a default Offset&lt;BinaryValue&gt; (value 0) makes the builder skip the field, so
        /// the table has no payload and Payload() later returns null.
        /// </summary>
        public static void WriteValueField( FlatBufferBuilder dataSegment, Offset<BinaryValue> payload )
        {
            dataSegment.AddOffset( 0, payload.Value, 0 );
        }

        /// <summary>
        /// Takes the int at the stream's current position as the root table's offset relative to
        /// that position, so a position of 0 holding 12 binds the table at 12. The struct argument
        /// is a copy, so the caller's variable stays unbound; use the returned value.
        /// </summary>
        public static ContainerMessage Parse( CodeStream aByteBuffer, ContainerMessage made )
        {
            return made.BindTo( aByteBuffer.GetInt( aByteBuffer.Position ) + aByteBuffer.Position, aByteBuffer );
        }

        /// <summary>
        /// Stores null when the field is absent, otherwise a new byte list copied out of the
        /// buffer, so later changes to the buffer do not reach the holder.
        /// </summary>
        public void FillHolder( BufferHolder buffer )
        {
            buffer.SetPayload( Payload().HasValue ? Payload().Value.ToByteBuffer() : null );
        }

        /// <summary>
        /// Only calls the FlatBufferConstants method; it reads or writes no buffer.
        /// </summary>
        public static void EnsureRuntime()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public void Bind( int index, CodeStream bb )
        {
            mLocator = new FieldLocator( index, bb );
        }

        /// <summary>
        /// Returns this after binding, which for a struct is a copy; callers must keep the returned
        /// value.
        /// </summary>
        public ContainerMessage BindTo( int index, CodeStream bb )
        {
            Bind( index, bb );
            return this;
        }

        /// <summary>
        /// Opens a one-slot table, so the payload blob must already be finished; building the
        /// BinaryValue after StartTable would nest one table inside another, which the builder
        /// rejects.
        /// </summary>
        public static Offset<ContainerMessage> WrapValue( FlatBufferBuilder dataSegment, Offset<BinaryValue> payload )
        {
            dataSegment.StartTable( 1 );
            WriteValueField( dataSegment, payload );
            return CreateWrapper( dataSegment );
        }

        public CodeStream Source()
        {
            return mLocator.GetStream();
        }

        /// <summary>
        /// Closes whatever table is open; pairs with the StartTable in WriteEmpty or WrapValue.
        /// </summary>
        public static Offset<ContainerMessage> CreateWrapper( FlatBufferBuilder dataSegment )
        {
            return new Offset<ContainerMessage>( dataSegment.EndTable() );
        }

        /// <summary>
        /// Opens the table only; the caller then adds WriteValueField and closes with
        /// CreateWrapper.
        /// </summary>
        public static void WriteEmpty( FlatBufferBuilder dataSegment )
        {
            dataSegment.StartTable( 1 );
        }

        /// <summary>
        /// Vtable offset 4 is slot 0. A zero result means the field is absent and null is returned;
        /// otherwise the stored offset is followed from the field's position to the child table.
        /// </summary>
        public System.Nullable<BinaryValue> Payload()
        {
            int index = mLocator.GetFieldOffset( 4 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( mLocator.Indirect( index + mLocator.GetPosition() ), mLocator.GetStream() ) );
        }

        public BufferHolder CreateHolder()
        {
            BufferHolder holder = new BufferHolder();
            FillHolder( holder );
            return holder;
        }

        /// <summary>
        /// A null holder yields a zero offset, which a parent storing it also treats as absent. The
        /// payload blob is written first because WrapValue opens the container table afterwards.
        /// </summary>
        public static Offset<ContainerMessage> WriteHolder( FlatBufferBuilder dataSegment, BufferHolder obj )
        {
            if( obj == null )
            {
                return default( Offset<ContainerMessage> );
            }
            Offset<BinaryValue> payload, written;
            if( obj.GetPayload() != null )
            {
                written = BinaryValue.WrapBuffer( dataSegment, obj.GetPayload() );
            } else
            {
                Offset<BinaryValue> empty;
                empty = default( Offset<BinaryValue> );
                written = empty;
            }
            payload = written;
            return WrapValue( dataSegment, payload );
        }

        public static ContainerMessage ParseEmpty( CodeStream aByteBuffer )
        {
            return Parse( aByteBuffer, default( ContainerMessage ) );
        }
    }

    /// <summary>
    /// Mutable copy of a container's payload; a null payload stands for an absent field and is
    /// written back as absent.
    /// </summary>
    public class BufferHolder
    {
        private ByteBuffer2 payload;

        public ByteBuffer2 GetPayload()
        {
            return payload;
        }

        public BufferHolder()
        {
            SetPayload( null );
        }

        public void SetPayload( ByteBuffer2 value )
        {
            payload = value;
        }
    }

    /// <summary>
    /// Checks the container table's bounds and its slot 0 (vtable offset 4) as a nested blob table
    /// via FixedFieldValidator.IsValidFlag. The trailing false marks the field optional, so a table
    /// without a payload passes.
    /// </summary>
    public static class PayloadValidator
    {
        public static bool IsValidEnvelope( Verifier verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyTable( position, 4, new VerifyTableAction( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTableEnd( position );
        }
    }

    /// <summary>
    /// View over a five-slot table: slots 0 to 2 (vtable offsets 4, 6, 8) hold offsets to
    /// BinaryValue tables read as Name, Token and SecretBlob; slot 3 (offset 10) is an inline
    /// Block16Writer struct and slot 4 (offset 12) an inline KeyBlock struct.
    /// </summary>
    public struct ConfigMessage : IEncodable
    {
        /// <summary>
        /// Explicit interface implementation routes IEncodable.Bind to BindCursor, so code holding
        /// the interface binds the same locator.
        /// </summary>
        void IEncodable.Bind( int index, CodeStream bb ) => BindCursor( index, bb );
        private FieldLocator field;

        public ConfigMessage AttachCursor( int index, CodeStream bb )
        {
            BindCursor( index, bb );
            return this;
        }

        /// <summary>
        /// Slot 0, read back by Name(); a zero offset is skipped and leaves the field absent.
        /// </summary>
        public static void WriteName( FlatBufferBuilder dataSegment, Offset<BinaryValue> name )
        {
            dataSegment.AddOffset( 0, name.Value, 0 );
        }

        /// <summary>
        /// Writes each non-null blob as its own BinaryValue table first, because all three must be
        /// finished before WriteConfig opens the config table; null parts get a zero offset and are
        /// left out. The DTO's token is passed as displayName (slot 1) and its secret as alias
        /// (slot 2), which Token() and SecretBlob() read back.
        /// </summary>
        public static Offset<ConfigMessage> WrapConfig( FlatBufferBuilder dataSegment, ConfigDto obj )
        {
            if( obj == null )
            {
                return default( Offset<ConfigMessage> );
            }
            // The single empty variable serves as the zero offset for every missing part.
            Offset<BinaryValue> name, token, secret, empty, nameResult;
            if( obj.GetName() != null )
            {
                nameResult = BinaryValue.WrapBuffer( dataSegment, obj.GetName() );
            } else
            {
                empty = default( Offset<BinaryValue> );
                nameResult = empty;
            }
            name = nameResult;
            Offset<BinaryValue> tokenResult;
            if( obj.GetToken() != null )
            {
                tokenResult = BinaryValue.WrapBuffer( dataSegment, obj.GetToken() );
            } else
            {
                empty = default( Offset<BinaryValue> );
                tokenResult = empty;
            }
            token = tokenResult;
            Offset<BinaryValue> secretResult;
            if( obj.GetSecret() != null )
            {
                secretResult = BinaryValue.WrapBuffer( dataSegment, obj.GetSecret() );
            } else
            {
                empty = default( Offset<BinaryValue> );
                secretResult = empty;
            }
            secret = secretResult;
            return WriteConfig( dataSegment, name, token, secret, obj.GetInterval(), obj.GetMetadata() );
        }

        public void BindCursor( int index, CodeStream bb )
        {
            field = new FieldLocator( index, bb );
        }

        public CodeStream Source()
        {
            return field.GetStream();
        }

        public ConfigDto ToDto()
        {
            ConfigDto dto = new ConfigDto();
            CopyToDto( dto );
            return dto;
        }

        /// <summary>
        /// Slot 4, read back at vtable offset 12 by PolicyValue(); the struct is written inline, so
        /// WriteConfig builds it while the config table is open, just before this call.
        /// </summary>
        public static void WriteMetadata( FlatBufferBuilder dataSegment, Offset<KeyBlock> metadata )
        {
            dataSegment.AddStruct( 4, metadata.Value, 0 );
        }

        /// <summary>
        /// Every absent field becomes null in the DTO, including interval and metadata, which a new
        /// ConfigDto otherwise holds as empty objects. Present blobs are copied byte by byte into
        /// new lists, and each accessor is evaluated twice, repeating its vtable lookup.
        /// </summary>
        public void CopyToDto( ConfigDto o )
        {
            o.SetName( Name().HasValue ? Name().Value.ToByteBuffer() : null );
            o.SetToken( Token().HasValue ? Token().Value.ToByteBuffer() : null );
            o.SetSecret( SecretBlob().HasValue ? SecretBlob().Value.ToByteBuffer() : null );
            o.SetInterval( Interval().HasValue ? Interval().Value.ToBlock() : null );
            o.SetMetadata( PolicyValue().HasValue ? PolicyValue().Value.CreateByteBuffer() : null );
        }

        /// <summary>
        /// Opens the table only; the caller adds fields and closes with WrapNewConfig.
        /// </summary>
        public static void WriteEmptyTail( FlatBufferBuilder dataSegment )
        {
            dataSegment.StartTable( 5 );
        }

        /// <summary>
        /// Slot 2, read back at vtable offset 8 by SecretBlob().
        /// </summary>
        public static void WriteAlias( FlatBufferBuilder dataSegment, Offset<BinaryValue> alias )
        {
            dataSegment.AddOffset( 2, alias.Value, 0 );
        }

        public static void InitRuntime()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        /// <summary>
        /// Vtable offset 8 is slot 2, the field WriteAlias adds; null when absent.
        /// </summary>
        public System.Nullable<BinaryValue> SecretBlob()
        {
            int index = field.GetFieldOffset( 8 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetPosition() ), field.GetStream() ) );
        }

        /// <summary>
        /// Vtable offset 10 is slot 3. Unlike the blob fields, this struct lies inside the table,
        /// so the view binds straight at the field's position with no Indirect.
        /// </summary>
        public System.Nullable<Block16Writer> Interval()
        {
            int index = field.GetFieldOffset( 10 );
            if( index == 0 )
            {
                return default( System.Nullable<Block16Writer> );
            }
            Block16Writer value;
            value = default( Block16Writer );
            return new System.Nullable<Block16Writer>( value.BindTo( index + field.GetPosition(), field.GetStream() ) );
        }

        /// <summary>
        /// Slot 3, read back at vtable offset 10 by Interval().
        /// </summary>
        public static void WriteLifetime( FlatBufferBuilder dataSegment, Offset<Block16Writer> interval )
        {
            dataSegment.AddStruct( 3, interval.Value, 0 );
        }

        public static Offset<ConfigMessage> WrapNewConfig( FlatBufferBuilder dataSegment )
        {
            return new Offset<ConfigMessage>( dataSegment.EndTable() );
        }

        public static ConfigMessage ParseDefault( CodeStream aByteBuffer )
        {
            return ParseInto( aByteBuffer, default( ConfigMessage ) );
        }

        /// <summary>
        /// Builds the two inline structs immediately before adding them while the table is open,
        /// then adds the three blob offsets, which must come from already finished tables. The slot
        /// number in each Add, not call order, decides where a reader finds a field, so reordering
        /// these calls changes only byte layout.
        /// </summary>
        public static Offset<ConfigMessage> WriteConfig( FlatBufferBuilder dataSegment, Offset<BinaryValue> name, Offset<BinaryValue> displayName, Offset<BinaryValue> alias, ByteBlock interval, ByteBuffer metadata )
        {
            dataSegment.StartTable( 5 );
            WriteMetadata( dataSegment, KeyBlock.WriteKeyBytes( dataSegment, metadata ) );
            WriteLifetime( dataSegment, Block16Writer.WriteFromBlock( dataSegment, interval ) );
            WriteAlias( dataSegment, alias );
            WriteDisplayName( dataSegment, displayName );
            WriteName( dataSegment, name );
            return WrapNewConfig( dataSegment );
        }

        /// <summary>
        /// Vtable offset 6 is slot 1, the field WriteDisplayName adds.
        /// </summary>
        public System.Nullable<BinaryValue> Token()
        {
            int index = field.GetFieldOffset( 6 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetPosition() ), field.GetStream() ) );
        }

        /// <summary>
        /// Vtable offset 4 is slot 0, the field WriteName adds.
        /// </summary>
        public System.Nullable<BinaryValue> Name()
        {
            int index = field.GetFieldOffset( 4 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetPosition() ), field.GetStream() ) );
        }

        /// <summary>
        /// Slot 1, read back by Token().
        /// </summary>
        public static void WriteDisplayName( FlatBufferBuilder dataSegment, Offset<BinaryValue> displayName )
        {
            dataSegment.AddOffset( 1, displayName.Value, 0 );
        }

        /// <summary>
        /// Vtable offset 12 is slot 4; like Interval() the KeyBlock is inline, so it is bound at
        /// the field position without Indirect.
        /// </summary>
        public System.Nullable<KeyBlock> PolicyValue()
        {
            int index = field.GetFieldOffset( 12 );
            if( index == 0 )
            {
                return default( System.Nullable<KeyBlock> );
            }
            KeyBlock value;
            value = default( KeyBlock );
            return new System.Nullable<KeyBlock>( value.WithLocation( index + field.GetPosition(), field.GetStream() ) );
        }

        /// <summary>
        /// Same root lookup as ContainerMessage.Parse: int at Position plus Position.
        /// </summary>
        public static ConfigMessage ParseInto( CodeStream aByteBuffer, ConfigMessage message )
        {
            return message.AttachCursor( aByteBuffer.GetInt( aByteBuffer.Position ) + aByteBuffer.Position, aByteBuffer );
        }
    }

    /// <summary>
    /// Mutable copy of a config record. A new instance has null blobs, which WrapConfig leaves out,
    /// but non-null empty interval and metadata objects, which it passes on to the struct writers.
    /// </summary>
    public class ConfigDto
    {
        private ByteBuffer2 name;

        private ByteBuffer2 token;

        private ByteBuffer2 secret;

        private ByteBlock interval;

        private ByteBuffer metadata;

        public void SetSecret( ByteBuffer2 value )
        {
            secret = value;
        }

        public void SetMetadata( ByteBuffer value )
        {
            metadata = value;
        }

        public void SetToken( ByteBuffer2 value )
        {
            token = value;
        }

        public ByteBuffer2 GetName()
        {
            return name;
        }

        public void SetInterval( ByteBlock value )
        {
            interval = value;
        }

        public ByteBuffer2 GetSecret()
        {
            return secret;
        }

        public ByteBuffer GetMetadata()
        {
            return metadata;
        }

        public ConfigDto()
        {
            SetName( null );
            SetToken( null );
            SetSecret( null );
            SetInterval( new ByteBlock() );
            SetMetadata( new ByteBuffer() );
        }

        public ByteBuffer2 GetToken()
        {
            return token;
        }

        public void SetName( ByteBuffer2 value )
        {
            name = value;
        }

        public ByteBlock GetInterval()
        {
            return interval;
        }
    }

    /// <summary>
    /// Checks slots 0 to 2 as optional nested blob tables, then vtable offset 10 as a 16-byte field
    /// and offset 12 as a 64-byte field, both with alignment 1 to match the inline structs. All
    /// five are optional, and the &amp;&amp; chain stops at the first failing check.
    /// </summary>
    public static class ConfigValidator
    {
        public static bool IsValidConfig( Verifier verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyTable( position, 4, new VerifyTableAction( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTable( position, 6, new VerifyTableAction( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTable( position, 8, new VerifyTableAction( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyField( position, 10, 16ul, 1ul, false ) && verifier.VerifyField( position, 12, 64ul, 1ul, false ) && verifier.VerifyTableEnd( position );
        }
    }

    /// <summary>
    /// View over a table whose slot 0 (vtable offset 4) is a byte vector; an absent vector and an
    /// empty one both report Length() 0.
    /// </summary>
    public struct BinaryValue : IEncodable
    {
        private FieldLocator parameters;

        public CodeStream Source()
        {
            return parameters.GetStream();
        }

        /// <summary>
        /// Overwrites a byte inside the existing vector, so it can change content but never length;
        /// returns false without writing when the vector is absent. The caller keeps index within 0
        /// to Length() minus 1.
        /// </summary>
        public bool TrySetByte( int index, byte value )
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset != 0 )
            {
                parameters.GetStream().PutByte( parameters.GetVectorStart( vectorOffset ) + index, value );
                return true;
            }
            return false;
        }

        public byte[] ToBytes()
        {
            return parameters.GetVectorArray<byte>( 4 );
        }

        /// <summary>
        /// Always returns a holder with a fresh list, which is empty rather than null when the
        /// vector is absent.
        /// </summary>
        public ByteBuffer2 ToByteBuffer()
        {
            ByteBuffer2 value = new ByteBuffer2();
            CopyToBuffer( value );
            return value;
        }

        /// <summary>
        /// The builder fills its buffer from the end toward the front, so bytes are added last to
        /// first: for {1, 2, 3} it adds 3, 2, 1 and the finished vector reads 1, 2, 3.
        /// StartVector(1, n, 1) reserves n one-byte elements at 1-byte alignment.
        /// </summary>
        public static VectorOffset WriteBytes( FlatBufferBuilder dataSegment, byte[] message )
        {
            dataSegment.StartVector( 1, message.Length, 1 );
            for( int position = message.Length - 1; position >= 0; position-- )
            {
                dataSegment.AddByte( message[position] );
            }
            return dataSegment.EndVector();
        }

        public void Bind( int index, CodeStream bb )
        {
            parameters = new FieldLocator( index, bb );
        }

        /// <summary>
        /// The vector must be finished before this StartTable, since the table only stores its
        /// offset.
        /// </summary>
        public static Offset<BinaryValue> WriteEncoded( FlatBufferBuilder dataSegment, VectorOffset bytes )
        {
            dataSegment.StartTable( 1 );
            WriteEncodedField( dataSegment, bytes );
            return WrapNewBinary( dataSegment );
        }

        public static void PrepareRuntime()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        /// <summary>
        /// Returns 0 when the vector is absent, which cannot be told apart from a stored zero byte.
        /// </summary>
        public byte ReadByteAt( int index )
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset == 0 )
            {
                return 0;
            }
            return parameters.GetStream().Get( parameters.GetVectorStart( vectorOffset ) + index );
        }

        /// <summary>
        /// Copies the whole array in one call; the vector matches what WriteBytes produces.
        /// </summary>
        public static VectorOffset EncodeBytes( FlatBufferBuilder dataSegment, byte[] message )
        {
            dataSegment.StartVector( 1, message.Length, 1 );
            dataSegment.Add<byte>( message );
            return dataSegment.EndVector();
        }

        /// <summary>
        /// Opens the table only; the caller adds WriteEncodedField and closes with WrapNewBinary.
        /// </summary>
        public static void WriteEmptyValue( FlatBufferBuilder dataSegment )
        {
            dataSegment.StartTable( 1 );
        }

        /// <summary>
        /// A null holder gives a zero offset, absent in the parent. A holder whose list is null
        /// still writes a table, but with no vector, so reading it back through ToByteBuffer yields
        /// an empty list rather than null.
        /// </summary>
        public static Offset<BinaryValue> WrapBuffer( FlatBufferBuilder dataSegment, ByteBuffer2 obj )
        {
            if( obj == null )
            {
                return default( Offset<BinaryValue> );
            }
            VectorOffset bytes;
            bytes = default( VectorOffset );
            if( obj.GetBytes() != null )
            {
                // WriteBytes takes an array, so the list is copied once here.
                byte[] data = obj.GetBytes().ToArray();
                bytes = WriteBytes( dataSegment, data );
            }
            return WriteEncoded( dataSegment, bytes );
        }

        public static Offset<BinaryValue> WrapNewBinary( FlatBufferBuilder dataSegment )
        {
            return new Offset<BinaryValue>( dataSegment.EndTable() );
        }

        /// <summary>
        /// Replaces any list already in value. Length() is re-evaluated each pass and every
        /// ReadByteAt repeats the vtable lookup; for a 3-byte vector it reads indexes 0, 1 and 2.
        /// </summary>
        public void CopyToBuffer( ByteBuffer2 value )
        {
            value.SetBytes( new System.Collections.Generic.List<byte>() );
            for( int counter = 0; counter < Length(); counter++ )
            {
                value.GetBytes().Add( ReadByteAt( counter ) );
            }
        }

        /// <summary>
        /// Opens a byte vector only; the caller adds the bytes last to first and then calls
        /// EndVector.
        /// </summary>
        public static void WriteLength( FlatBufferBuilder dataSegment, int length )
        {
            dataSegment.StartVector( 1, length, 1 );
        }

        /// <summary>
        /// Byte count taken from the vector's length field, or 0 when the vector is absent.
        /// </summary>
        public int Length()
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset == 0 )
            {
                return 0;
            }
            return parameters.GetVectorLength( vectorOffset );
        }

        public static BinaryValue ReadDefault( CodeStream aByteBuffer )
        {
            return ParseInto( aByteBuffer, default( BinaryValue ) );
        }

        public static BinaryValue ParseInto( CodeStream aByteBuffer, BinaryValue value )
        {
            return value.AttachSource( aByteBuffer.GetInt( aByteBuffer.Position ) + aByteBuffer.Position, aByteBuffer );
        }

        /// <summary>
        /// Copies counter bytes from the unmanaged memory at data; the caller keeps that memory
        /// valid and at least counter bytes long during the call.
        /// </summary>
        public static VectorOffset EncodeSpan( FlatBufferBuilder dataSegment, System.IntPtr data, int counter )
        {
            dataSegment.StartVector( 1, counter, 1 );
            dataSegment.Add<byte>( data, counter );
            return dataSegment.EndVector();
        }

        public BinaryValue AttachSource( int index, CodeStream bb )
        {
            Bind( index, bb );
            return this;
        }

        /// <summary>
        /// Copies only the segment's Count bytes, starting at its offset in the backing array.
        /// </summary>
        public static VectorOffset EncodeSegment( FlatBufferBuilder dataSegment, System.ArraySegment<byte> segment )
        {
            dataSegment.StartVector( 1, segment.Count, 1 );
            dataSegment.Add<byte>( segment );
            return dataSegment.EndVector();
        }

        /// <summary>
        /// Slot 0; a zero vector offset is skipped, leaving the table without bytes.
        /// </summary>
        public static void WriteEncodedField( FlatBufferBuilder dataSegment, VectorOffset bytes )
        {
            dataSegment.AddOffset( 0, bytes.Value, 0 );
        }

        public System.Nullable<System.ArraySegment<byte>> ToSegment()
        {
            return parameters.GetVectorSegment( 4 );
        }
    }

    /// <summary>
    /// Holder for a byte list; a null list stands for a blob with no vector.
    /// </summary>
    public class ByteBuffer2
    {
        private System.Collections.Generic.List<byte> bytes;

        public System.Collections.Generic.List<byte> GetBytes()
        {
            return bytes;
        }

        public ByteBuffer2()
        {
            SetBytes( null );
        }

        public void SetBytes( System.Collections.Generic.List<byte> value )
        {
            bytes = value;
        }
    }

    /// <summary>
    /// Checks one BinaryValue table: slot 0, if present, must be a vector of 1-byte elements inside
    /// the buffer. Both table validators use it for every nested blob.
    /// </summary>
    public static class FixedFieldValidator
    {
        public static bool IsValidFlag( Verifier verifier, uint obj )
        {
            return verifier.VerifyTableStart( obj ) && verifier.VerifyVectorOfData( obj, 4, 1ul, false ) && verifier.VerifyTableEnd( obj );
        }
    }

    /// <summary>
    /// View over a table holding one uint stored inline in slot 0 (vtable offset 4).
    /// </summary>
    public struct UIntValue : IEncodable
    {
        private FieldLocator locator;

        public static Offset<UIntValue> WrapUint( FlatBufferBuilder dataSegment, uint value )
        {
            dataSegment.StartTable( 1 );
            WriteUintField( dataSegment, value );
            return WrapNewUint( dataSegment );
        }

        public static UIntValue ReadEmptyUint( CodeStream aByteBuffer )
        {
            return ParseIntoUint( aByteBuffer, default( UIntValue ) );
        }

        public void FillHolder( UIntHolder holder )
        {
            holder.SetValue( Value() );
        }

        public UIntValue AttachReader( int index, CodeStream bb )
        {
            Bind( index, bb );
            return this;
        }

        /// <summary>
        /// Overwrites the uint in place only when the field exists. Because WriteUintField's
        /// default is 0u, the builder skips a value of 0, so a table written with 0 has no field
        /// and this returns false on it.
        /// </summary>
        public bool TrySetValue( uint value )
        {
            int offset = locator.GetFieldOffset( 4 );
            if( offset != 0 )
            {
                locator.GetStream().PutUint( offset + locator.GetPosition(), value );
                return true;
            }
            return false;
        }

        public UIntHolder ToHolder()
        {
            UIntHolder value = new UIntHolder();
            FillHolder( value );
            return value;
        }

        public CodeStream Source()
        {
            return locator.GetStream();
        }

        /// <summary>
        /// Returns 0u when the field is absent, the same as the write default, so writing 0 reads
        /// back as 0 though no bytes were stored. The value is read at the field's own position,
        /// with no Indirect.
        /// </summary>
        public uint Value()
        {
            int offset = locator.GetFieldOffset( 4 );
            if( offset == 0 )
            {
                return 0u;
            }
            return locator.GetStream().GetUint( offset + locator.GetPosition() );
        }

        public static void WarmRuntime()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static void WriteEmptyUint( FlatBufferBuilder dataSegment )
        {
            dataSegment.StartTable( 1 );
        }

        /// <summary>
        /// A null holder gives a zero offset, which a parent treats as absent.
        /// </summary>
        public static Offset<UIntValue> WrapHolder( FlatBufferBuilder dataSegment, UIntHolder value )
        {
            if( value == null )
            {
                return default( Offset<UIntValue> );
            }
            return WrapUint( dataSegment, value.GetValue() );
        }

        public static UIntValue ParseIntoUint( CodeStream aByteBuffer, UIntValue value )
        {
            return value.AttachReader( aByteBuffer.GetInt( aByteBuffer.Position ) + aByteBuffer.Position, aByteBuffer );
        }

        /// <summary>
        /// Default 0u: the builder omits the field when value is 0.
        /// </summary>
        public static void WriteUintField( FlatBufferBuilder dataSegment, uint value )
        {
            dataSegment.AddUint( 0, value, 0u );
        }

        public static Offset<UIntValue> WrapNewUint( FlatBufferBuilder dataSegment )
        {
            return new Offset<UIntValue>( dataSegment.EndTable() );
        }

        public void Bind( int index, CodeStream bb )
        {
            locator = new FieldLocator( index, bb );
        }
    }

    /// <summary>
    /// Mutable copy of a UIntValue; starts at 0, the same value an absent field reads as.
    /// </summary>
    public class UIntHolder
    {
        private uint value;

        public UIntHolder()
        {
            SetValue( 0u );
        }

        public uint GetValue()
        {
            return value;
        }

        public void SetValue( uint value )
        {
            this.value = value;
        }
    }

    /// <summary>
    /// Checks the uint table: slot 0, if present, must be 4 bytes wide at 4-byte alignment; the
    /// trailing false makes it optional.
    /// </summary>
    public static class FixedWidthValidator
    {
        public static bool IsValidFixedUint( Verifier verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyField( position, 4, 4ul, 4ul, false ) && verifier.VerifyTableEnd( position );
        }
    }
}
