using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;
namespace com.teldevel.cps.Runtime
{
    internal class RuntimeSession
    {
    #region constructors and finalizers
    private RuntimeSession(NativeLibrary.NativeLibraryHandle instance)
    {
      this._instance = instance;
      this._Init =
          _instance.GetDelegate<NativeInterop.NativeRequestHandler>(
                              "Init");
    }
    #endregion

    static public RuntimeSession GetInstance()
    {
      if (_cpsrt != null)
        return _cpsrt;

      NativeLibrary.NativeLibraryHandle library =
          LibraryLocator.LoadFromPlatformSubfolders();
      if (library == null)
        throw new Exception("Could not load cpsrt library");

      _cpsrt = new RuntimeSession(library);
      return _cpsrt;
    }

    public bool IsRegistered()
    {
      return this._sessionID != 0;
    }

    public void SendNewCommand<Req>() where Req : new()
    {
      SendCommand(new Req());
    }

    public Res SendNewRequest<Res, Req>() where Res : class
                                          where Req : new()
    {
      return ExchangeMessage<Res>(new Req());
    }

    public bool MatchesSessionHandle(System.UInt64 sessionID)
    {
      return _sessionID == sessionID;
    }

    internal byte[] FetchPayload(int padding)
    {
      IntBox request = new IntBox();
      request.SetValue(padding);
      var sessionRes = ExchangeMessage<RecordData>(request);
      if (sessionRes.GetKind() != 0)
        throw new Exception(sessionRes.GetName());

      return sessionRes.GetData().ToArray();
    }

    public bool RegisterAndVerify(IntPtr cpsProtocolVersion,
                                   IntPtr hostExe,
                                   string process,
                                   byte[] iidx,
                                   int npid,
                                   IntPtr session_id,
                                   UInt32 sessionTimeoutInMilliseconds,
                                   byte[] assemblyId)
      {
        return RegisterSession(cpsProtocolVersion,
                                hostExe,
                                process,
                                iidx,
                                npid,
                                session_id,
                                sessionTimeoutInMilliseconds) &&
                RegisterAssembly(assemblyId);
      }

      public bool RegisterSession(IntPtr cpsProtocolVersion,
                                   IntPtr hostExe,
                                   string process,
                                   byte[] iidx,
                                   int npid,
                                   IntPtr session_id,
                                   UInt32 sessionTimeoutInMilliseconds)
      {
        if (IsRegistered())
          throw new Exception("Already registered!");

        MemoryPinner.PinAndRun(
          iidx, iidxPointer =>
          {
          NativeInterop.NativeRequest init = new NativeInterop.NativeRequest();
          init.structVersion = 4;
          init.requestType = 10;
          init.sessionId = npid;
          init.handle = (ulong)cpsProtocolVersion.ToInt64();
          init.dataPointer = iidxPointer;
          init.dataSize = (ulong)iidx.Length;
          init.contextPointer = hostExe;
          init.name = process;
          init.extraPointer = session_id;
          init.flags = sessionTimeoutInMilliseconds;
          _Init(ref init);
          _response = init.transferFunction;
          _sessionID = init.handle;
          });

        if (_sessionID == 0)
          throw new Exception("Could not initialize cpsrt session");

        return IsRegistered();
      }

    public void SendCommand(object req)
    {
      ExchangeMessage<EmptyMessage>(req);
    }

    public Res ExchangeMessage<Res>(object req)
                    where Res : class
    {
      TaggedValue message = new TaggedValue();
      message.SetPayload(req);
      message.SetKind(GetMessageKind(req));

      TableBuilder remote_request = new TableBuilder();
      remote_request.SetUnionTable(message);

      FlatBufferBuilder builder = new FlatBufferBuilder(1024);
      Offset<RootTable> root = RootTable.Pack(builder, remote_request);
      builder.Finish(root.Value);
      byte[] input = builder.SizedByteArray();

      return MemoryPinner.PinAndInvoke<Res>(input, inputPointer =>
      {
        byte[] cps_result = null;
        _response(_sessionID, inputPointer, (UInt32)input.Length,
            (data, length) =>
            {
              cps_result = new byte[(int)length];
              Marshal.Copy(data, cps_result, 0, (int)length);
            });
        if (cps_result == null)
          return null;

        Envelope req_body =
              Envelope.FromBuffer(new CodeStream(cps_result));

        return req_body.NewBuilder().Writer().As<Res>();
      });
    }

      /* helpers: */
      private bool RegisterAssembly(byte[] dll_bytes)
      {
        if (!IsRegistered())
          throw new Exception("Internal error");

        BufferHolder request = new BufferHolder();
        ByteBuffer2 payload = new ByteBuffer2();
        payload.SetBytes(new List<byte>(dll_bytes));
        request.SetPayload(payload);

        ExchangeMessage<ConfigDto>(request);

        return CheckRegistered();
      }

      public bool CheckRegistered()
      {
        return IsRegistered();
      }

      private MessageKind GetMessageKind(object msg)
      {
        Type type = msg.GetType();
        if (type == typeof(GuardBuilder))
          return MessageKind.GuardBuilder;
        else if (type == typeof(IntBox2))
          return MessageKind.IntBox2;
        else if (type == typeof(BufferHolder))
          return MessageKind.BufferHolder;
        else if (type == typeof(KeyRecord))
          return MessageKind.KeyRecord;
        else if (type == typeof(LicenseRecord))
          return MessageKind.LicenseRecord;
        else if (type == typeof(UIntBox))
          return MessageKind.UIntBox;
        else if (type == typeof(IntBox))
          return MessageKind.IntBox;
        else if (type == typeof(CompositeBox))
          return MessageKind.CompositeBox;
        else if (type == typeof(EmptyContext))
          return MessageKind.EmptyContext;
        else if (type == typeof(UIntValue2))
          return MessageKind.UIntValue2;
        else if (type == typeof(ChildRecord))
          return MessageKind.ChildRecord;
        else if (type == typeof(UIntHolder))
          return MessageKind.UIntHolder;
        else if (type == typeof(UIntHolder2))
          return MessageKind.UIntHolder2;
        else if (type == typeof(UInt64Holder))
          return MessageKind.UInt64Holder;
        else if (type == typeof(StubTableBuilder))
          return MessageKind.StubTableBuilder;
        else if (type == typeof(CounterBuilder))
          return MessageKind.CounterBuilder;

        throw new ArgumentException();
      }

    /* state: */

    #region: singleton
    static private RuntimeSession _cpsrt = null;
    #endregion

    #region: all private state
    private readonly NativeLibrary.NativeLibraryHandle _instance = null;
    private readonly NativeInterop.NativeRequestHandler _Init = null;

    private UInt64 _sessionID = 0;
    private NativeInterop.NativeSendFunction _response = null;
    #endregion
  }
  }
