using System;

using System.Runtime.InteropServices;

namespace com.teldevel.cps.Runtime
{
   internal class NativeInterop
   {
      [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
      internal delegate void ReadCallback(IntPtr data, UInt32 length);

      [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
      internal delegate void NativeRequestHandler(ref NativeRequest request);

      internal struct NativeRequest
      {
         internal uint structVersion;
         internal uint requestType;
         internal IntPtr dataPointer;
         internal ulong dataSize;
         internal ulong handle;
         internal int sessionId;
         internal NativeSendFunction transferFunction;
         internal IntPtr reservedPointer;
         internal IntPtr contextPointer;
         internal string name;
         internal IntPtr extraPointer;
         internal uint flags;
      }

      [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
      internal delegate void NativeSendFunction(ulong sessionId, IntPtr data, UInt32 length, ReadCallback callback);
   }
}
