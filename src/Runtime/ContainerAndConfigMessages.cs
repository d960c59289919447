using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace com.teldevel.cps.Runtime
{
    public struct ContainerMessage : IEncodable
    {
        private FieldLocator mLocator;

        public static void WriteValueField( BitWriter dataSegment, MessageResult<BinaryValue> payload )
        {
            dataSegment.AddOffset( 0, payload.Value, 0 );
        }

        public static ContainerMessage Parse( CodeStream aByteBuffer, ContainerMessage made )
        {
            return made.BindTo( aByteBuffer.SkipUntilRead( aByteBuffer.ReadOffset() ) + aByteBuffer.ReadOffset(), aByteBuffer );
        }

        public void FillHolder( BufferHolder buffer )
        {
            buffer.SetPayload( Payload().HasValue ? Payload().Value.ToByteBuffer() : null );
        }

        public static void EnsureRuntime()
        {
            Initializer.EnsureInitialized();
        }

        public void Bind( int index, CodeStream bb )
        {
            mLocator = new FieldLocator( index, bb );
        }

        public ContainerMessage BindTo( int index, CodeStream bb )
        {
            Bind( index, bb );
            return this;
        }

        public static MessageResult<ContainerMessage> WrapValue( BitWriter dataSegment, MessageResult<BinaryValue> payload )
        {
            dataSegment.BeginInStruct( 1 );
            WriteValueField( dataSegment, payload );
            return CreateWrapper( dataSegment );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public CodeStream Source()
        {
            return mLocator.GetData();
        }

        public static MessageResult<ContainerMessage> CreateWrapper( BitWriter dataSegment )
        {
            return new MessageResult<ContainerMessage>( dataSegment.EndInStruct() );
        }

        public static void WriteEmpty( BitWriter dataSegment )
        {
            dataSegment.BeginInStruct( 1 );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<BinaryValue> Payload()
        {
            int index = mLocator.GetFieldOffset( 4 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( mLocator.Indirect( index + mLocator.GetDataOffsetFromFieldOffset() ), mLocator.GetData() ) );
        }

        public BufferHolder CreateHolder()
        {
            BufferHolder holder = new BufferHolder();
            FillHolder( holder );
            return holder;
        }

        public static MessageResult<ContainerMessage> WriteHolder( BitWriter dataSegment, BufferHolder obj )
        {
            if( obj == null )
            {
                return default( MessageResult<ContainerMessage> );
            }
            MessageResult<BinaryValue> payload, written;
            if( obj.GetPayload() != null )
            {
                written = BinaryValue.WrapBuffer( dataSegment, obj.GetPayload() );
            } else
            {
                MessageResult<BinaryValue> empty;
                empty = default( MessageResult<BinaryValue> );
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

    public class BufferHolder
    {
        private ByteBuffer2 payload;

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer2 GetPayload()
        {
            return payload;
        }

        public BufferHolder()
        {
            SetPayload( null );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetPayload( ByteBuffer2 value )
        {
            payload = value;
        }
    }

    public static class PayloadValidator
    {
        public static bool IsValidEnvelope( BitReader verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyTableField( position, 4, new FieldRule( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTableEnd( position );
        }
    }

    public struct ConfigMessage : IEncodable
    {
        void IEncodable.Bind( int index, CodeStream bb ) => BindCursor( index, bb );
        private FieldLocator field;

        public ConfigMessage AttachCursor( int index, CodeStream bb )
        {
            BindCursor( index, bb );
            return this;
        }

        public static void WriteName( BitWriter dataSegment, MessageResult<BinaryValue> name )
        {
            dataSegment.AddOffset( 0, name.Value, 0 );
        }

        public static MessageResult<ConfigMessage> WrapConfig( BitWriter dataSegment, ConfigDto obj )
        {
            if( obj == null )
            {
                return default( MessageResult<ConfigMessage> );
            }
            MessageResult<BinaryValue> name, token, secret, empty, nameResult;
            if( obj.GetName() != null )
            {
                nameResult = BinaryValue.WrapBuffer( dataSegment, obj.GetName() );
            } else
            {
                empty = default( MessageResult<BinaryValue> );
                nameResult = empty;
            }
            name = nameResult;
            MessageResult<BinaryValue> tokenResult;
            if( obj.GetToken() != null )
            {
                tokenResult = BinaryValue.WrapBuffer( dataSegment, obj.GetToken() );
            } else
            {
                empty = default( MessageResult<BinaryValue> );
                tokenResult = empty;
            }
            token = tokenResult;
            MessageResult<BinaryValue> secretResult;
            if( obj.GetSecret() != null )
            {
                secretResult = BinaryValue.WrapBuffer( dataSegment, obj.GetSecret() );
            } else
            {
                empty = default( MessageResult<BinaryValue> );
                secretResult = empty;
            }
            secret = secretResult;
            return WriteConfig( dataSegment, name, token, secret, obj.GetInterval(), obj.GetMetadata() );
        }

        public void BindCursor( int index, CodeStream bb )
        {
            field = new FieldLocator( index, bb );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public CodeStream Source()
        {
            return field.GetData();
        }

        public ConfigDto ToDto()
        {
            ConfigDto dto = new ConfigDto();
            CopyToDto( dto );
            return dto;
        }

        public static void WriteMetadata( BitWriter dataSegment, MessageResult<KeyBlock> metadata )
        {
            dataSegment.AddStruct( 4, metadata.Value, 0 );
        }

        public void CopyToDto( ConfigDto o )
        {
            o.SetName( Name().HasValue ? Name().Value.ToByteBuffer() : null );
            o.SetToken( Token().HasValue ? Token().Value.ToByteBuffer() : null );
            o.SetSecret( SecretBlob().HasValue ? SecretBlob().Value.ToByteBuffer() : null );
            o.SetInterval( Interval().HasValue ? Interval().Value.ToBlock() : null );
            o.SetMetadata( PolicyValue().HasValue ? PolicyValue().Value.CreateByteBuffer() : null );
        }

        public static void WriteEmptyTail( BitWriter dataSegment )
        {
            dataSegment.BeginInStruct( 5 );
        }

        public static void WriteAlias( BitWriter dataSegment, MessageResult<BinaryValue> alias )
        {
            dataSegment.AddOffset( 2, alias.Value, 0 );
        }

        public static void InitRuntime()
        {
            Initializer.EnsureInitialized();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<BinaryValue> SecretBlob()
        {
            int index = field.GetFieldOffset( 8 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetDataOffsetFromFieldOffset() ), field.GetData() ) );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<Block16Writer> Interval()
        {
            int index = field.GetFieldOffset( 10 );
            if( index == 0 )
            {
                return default( System.Nullable<Block16Writer> );
            }
            Block16Writer value;
            value = default( Block16Writer );
            return new System.Nullable<Block16Writer>( value.BindTo( index + field.GetDataOffsetFromFieldOffset(), field.GetData() ) );
        }

        public static void WriteLifetime( BitWriter dataSegment, MessageResult<Block16Writer> interval )
        {
            dataSegment.AddStruct( 3, interval.Value, 0 );
        }

        public static MessageResult<ConfigMessage> WrapNewConfig( BitWriter dataSegment )
        {
            return new MessageResult<ConfigMessage>( dataSegment.EndInStruct() );
        }

        public static ConfigMessage ParseDefault( CodeStream aByteBuffer )
        {
            return ParseInto( aByteBuffer, default( ConfigMessage ) );
        }

        public static MessageResult<ConfigMessage> WriteConfig( BitWriter dataSegment, MessageResult<BinaryValue> name, MessageResult<BinaryValue> displayName, MessageResult<BinaryValue> alias, ByteBlock interval, ByteBuffer metadata )
        {
            dataSegment.BeginInStruct( 5 );
            WriteMetadata( dataSegment, KeyBlock.WriteKeyBytes( dataSegment, metadata ) );
            WriteLifetime( dataSegment, Block16Writer.WriteFromBlock( dataSegment, interval ) );
            WriteAlias( dataSegment, alias );
            WriteDisplayName( dataSegment, displayName );
            WriteName( dataSegment, name );
            return WrapNewConfig( dataSegment );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<BinaryValue> Token()
        {
            int index = field.GetFieldOffset( 6 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetDataOffsetFromFieldOffset() ), field.GetData() ) );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<BinaryValue> Name()
        {
            int index = field.GetFieldOffset( 4 );
            if( index == 0 )
            {
                return default( System.Nullable<BinaryValue> );
            }
            BinaryValue value;
            value = default( BinaryValue );
            return new System.Nullable<BinaryValue>( value.AttachSource( field.Indirect( index + field.GetDataOffsetFromFieldOffset() ), field.GetData() ) );
        }

        public static void WriteDisplayName( BitWriter dataSegment, MessageResult<BinaryValue> displayName )
        {
            dataSegment.AddOffset( 1, displayName.Value, 0 );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<KeyBlock> PolicyValue()
        {
            int index = field.GetFieldOffset( 12 );
            if( index == 0 )
            {
                return default( System.Nullable<KeyBlock> );
            }
            KeyBlock value;
            value = default( KeyBlock );
            return new System.Nullable<KeyBlock>( value.WithLocation( index + field.GetDataOffsetFromFieldOffset(), field.GetData() ) );
        }

        public static ConfigMessage ParseInto( CodeStream aByteBuffer, ConfigMessage message )
        {
            return message.AttachCursor( aByteBuffer.SkipUntilRead( aByteBuffer.ReadOffset() ) + aByteBuffer.ReadOffset(), aByteBuffer );
        }
    }

    public class ConfigDto
    {
        private ByteBuffer2 name;

        private ByteBuffer2 token;

        private ByteBuffer2 secret;

        private ByteBlock interval;

        private ByteBuffer metadata;

        [System.Runtime.CompilerServices.SpecialName]
        public void SetSecret( ByteBuffer2 value )
        {
            secret = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetMetadata( ByteBuffer value )
        {
            metadata = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetToken( ByteBuffer2 value )
        {
            token = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer2 GetName()
        {
            return name;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetInterval( ByteBlock value )
        {
            interval = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer2 GetSecret()
        {
            return secret;
        }

        [System.Runtime.CompilerServices.SpecialName]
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

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer2 GetToken()
        {
            return token;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetName( ByteBuffer2 value )
        {
            name = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBlock GetInterval()
        {
            return interval;
        }
    }

    public static class ConfigValidator
    {
        public static bool IsValidConfig( BitReader verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyTableField( position, 4, new FieldRule( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTableField( position, 6, new FieldRule( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyTableField( position, 8, new FieldRule( FixedFieldValidator.IsValidFlag ), false ) && verifier.VerifyFieldAligned( position, 10, 16ul, 1ul, false ) && verifier.VerifyFieldAligned( position, 12, 64ul, 1ul, false ) && verifier.VerifyTableEnd( position );
        }
    }

    public struct BinaryValue : IEncodable
    {
        private FieldLocator parameters;

        [System.Runtime.CompilerServices.SpecialName]
        public CodeStream Source()
        {
            return parameters.GetData();
        }

        public bool TrySetByte( int index, byte value )
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset != 0 )
            {
                parameters.GetData().PutByte( parameters.VectorStart( vectorOffset ) + index, value );
                return true;
            }
            return false;
        }

        public byte[] ToBytes()
        {
            return parameters.GetMutableArray<byte>( 4 );
        }

        public ByteBuffer2 ToByteBuffer()
        {
            ByteBuffer2 value = new ByteBuffer2();
            CopyToBuffer( value );
            return value;
        }

        public static BlobValue WriteBytes( BitWriter dataSegment, byte[] message )
        {
            dataSegment.BeginVector( 1, message.Length, 1 );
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

        public static MessageResult<BinaryValue> WriteEncoded( BitWriter dataSegment, BlobValue bytes )
        {
            dataSegment.BeginInStruct( 1 );
            WriteEncodedField( dataSegment, bytes );
            return WrapNewBinary( dataSegment );
        }

        public static void PrepareRuntime()
        {
            Initializer.EnsureInitialized();
        }

        public byte ReadByteAt( int index )
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset == 0 )
            {
                return 0;
            }
            return parameters.GetData().GetByte( parameters.VectorStart( vectorOffset ) + index );
        }

        public static BlobValue EncodeBytes( BitWriter dataSegment, byte[] message )
        {
            dataSegment.BeginVector( 1, message.Length, 1 );
            dataSegment.AddArray<byte>( message );
            return dataSegment.EndVector();
        }

        public static void WriteEmptyValue( BitWriter dataSegment )
        {
            dataSegment.BeginInStruct( 1 );
        }

        public static MessageResult<BinaryValue> WrapBuffer( BitWriter dataSegment, ByteBuffer2 obj )
        {
            if( obj == null )
            {
                return default( MessageResult<BinaryValue> );
            }
            BlobValue bytes;
            bytes = default( BlobValue );
            if( obj.GetBytes() != null )
            {
                byte[] data = obj.GetBytes().ToArray();
                bytes = WriteBytes( dataSegment, data );
            }
            return WriteEncoded( dataSegment, bytes );
        }

        public static MessageResult<BinaryValue> WrapNewBinary( BitWriter dataSegment )
        {
            return new MessageResult<BinaryValue>( dataSegment.EndInStruct() );
        }

        public void CopyToBuffer( ByteBuffer2 value )
        {
            value.SetBytes( new System.Collections.Generic.List<byte>() );
            for( int counter = 0; counter < Length(); counter++ )
            {
                value.GetBytes().Add( ReadByteAt( counter ) );
            }
        }

        public static void WriteLength( BitWriter dataSegment, int length )
        {
            dataSegment.BeginVector( 1, length, 1 );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int Length()
        {
            int vectorOffset = parameters.GetFieldOffset( 4 );
            if( vectorOffset == 0 )
            {
                return 0;
            }
            return parameters.VectorLength( vectorOffset );
        }

        public static BinaryValue ReadDefault( CodeStream aByteBuffer )
        {
            return ParseInto( aByteBuffer, default( BinaryValue ) );
        }

        public static BinaryValue ParseInto( CodeStream aByteBuffer, BinaryValue value )
        {
            return value.AttachSource( aByteBuffer.SkipUntilRead( aByteBuffer.ReadOffset() ) + aByteBuffer.ReadOffset(), aByteBuffer );
        }

        public static BlobValue EncodeSpan( BitWriter dataSegment, System.IntPtr data, int counter )
        {
            dataSegment.BeginVector( 1, counter, 1 );
            dataSegment.FillUp<byte>( data, counter );
            return dataSegment.EndVector();
        }

        public BinaryValue AttachSource( int index, CodeStream bb )
        {
            Bind( index, bb );
            return this;
        }

        public static BlobValue EncodeSegment( BitWriter dataSegment, System.ArraySegment<byte> segment )
        {
            dataSegment.BeginVector( 1, segment.Count, 1 );
            dataSegment.AddSegment<byte>( segment );
            return dataSegment.EndVector();
        }

        public static void WriteEncodedField( BitWriter dataSegment, BlobValue bytes )
        {
            dataSegment.AddOffset( 0, bytes.Value, 0 );
        }

        public System.Nullable<System.ArraySegment<byte>> ToSegment()
        {
            return parameters.GetArraySegment( 4 );
        }
    }

    public class ByteBuffer2
    {
        private System.Collections.Generic.List<byte> bytes;

        [System.Runtime.CompilerServices.SpecialName]
        public System.Collections.Generic.List<byte> GetBytes()
        {
            return bytes;
        }

        public ByteBuffer2()
        {
            SetBytes( null );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetBytes( System.Collections.Generic.List<byte> value )
        {
            bytes = value;
        }
    }

    public static class FixedFieldValidator
    {
        public static bool IsValidFlag( BitReader verifier, uint obj )
        {
            return verifier.VerifyTableStart( obj ) && verifier.VerifyField( obj, 4, 1ul, false ) && verifier.VerifyTableEnd( obj );
        }
    }

    public struct UIntValue : IEncodable
    {
        private FieldLocator locator;

        public static MessageResult<UIntValue> WrapUint( BitWriter dataSegment, uint value )
        {
            dataSegment.BeginInStruct( 1 );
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

        public bool TrySetValue( uint value )
        {
            int offset = locator.GetFieldOffset( 4 );
            if( offset != 0 )
            {
                locator.GetData().PutUint( offset + locator.GetDataOffsetFromFieldOffset(), value );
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

        [System.Runtime.CompilerServices.SpecialName]
        public CodeStream Source()
        {
            return locator.GetData();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public uint Value()
        {
            int offset = locator.GetFieldOffset( 4 );
            if( offset == 0 )
            {
                return 0u;
            }
            return locator.GetData().GetUint( offset + locator.GetDataOffsetFromFieldOffset() );
        }

        public static void WarmRuntime()
        {
            Initializer.EnsureInitialized();
        }

        public static void WriteEmptyUint( BitWriter dataSegment )
        {
            dataSegment.BeginInStruct( 1 );
        }

        public static MessageResult<UIntValue> WrapHolder( BitWriter dataSegment, UIntHolder value )
        {
            if( value == null )
            {
                return default( MessageResult<UIntValue> );
            }
            return WrapUint( dataSegment, value.GetValue() );
        }

        public static UIntValue ParseIntoUint( CodeStream aByteBuffer, UIntValue value )
        {
            return value.AttachReader( aByteBuffer.SkipUntilRead( aByteBuffer.ReadOffset() ) + aByteBuffer.ReadOffset(), aByteBuffer );
        }

        public static void WriteUintField( BitWriter dataSegment, uint value )
        {
            dataSegment.InsertUInt( 0, value, 0u );
        }

        public static MessageResult<UIntValue> WrapNewUint( BitWriter dataSegment )
        {
            return new MessageResult<UIntValue>( dataSegment.EndInStruct() );
        }

        public void Bind( int index, CodeStream bb )
        {
            locator = new FieldLocator( index, bb );
        }
    }

    public class UIntHolder
    {
        private uint value;

        public UIntHolder()
        {
            SetValue( 0u );
        }

        [System.Runtime.CompilerServices.SpecialName]
        public uint GetValue()
        {
            return value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetValue( uint value )
        {
            this.value = value;
        }
    }

    public static class FixedWidthValidator
    {
        public static bool IsValidFixedUint( BitReader verifier, uint position )
        {
            return verifier.VerifyTableStart( position ) && verifier.VerifyFieldAligned( position, 4, 4ul, 4ul, false ) && verifier.VerifyTableEnd( position );
        }
    }
}
