using Google.FlatBuffers;
namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
    using SM = torneTec.SessionManager.Interfaces;

    internal partial class ProductVersion : IProductVersion
    {
        private readonly uint majorVersionPart;

        private readonly uint minorVersionPart;

        private readonly uint maintenanceVersionPart;

        private readonly uint buildVersionPart;

        private readonly uint patchLevel;

        private readonly uint hotfixLevel;

        private readonly string releaseName;

        public uint MinorVersionPart
        {
            get
            {
                return this.minorVersionPart;
            }
        }

        public uint MaintenanceVersionPart
        {
            get
            {
                return this.maintenanceVersionPart;
            }
        }

        public uint BuildVersionPart
        {
            get
            {
                return this.buildVersionPart;
            }
        }

        public uint MajorVersionPart
        {
            get
            {
                return this.majorVersionPart;
            }
        }

        public uint PatchLevel
        {
            get
            {
                return this.patchLevel;
            }
        }

        public string ReleaseName
        {
            get
            {
                return this.releaseName;
            }
        }

        public uint HotfixLevel
        {
            get
            {
                return this.hotfixLevel;
            }
        }
    }

    internal sealed class InstalledProduct : ProxyObject, IProduct
    {
        private readonly IProductExtension[] installationExtensions;

        private readonly bool isInstalled;

        private readonly string label;

        private readonly string displayName;

        private readonly string uniqueName;

        private readonly string version;

        private readonly string description;

        private readonly string relativePath;

        private readonly uint majorVersion;

        private readonly uint minorVersion;

        private readonly uint maintenanceVersion;

        private readonly uint buildVersion;

        private readonly string user;

        private readonly string releaseName;

        private readonly IProductVersion effectiveProductVersion;

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
        }

        public bool HasLabel { get; }

        public bool IsValid()
        {
            return ProductReleaseInfo.ValidateProduct(this);
        }

        public uint MaintenanceVersion
        {
            get
            {
                return this.maintenanceVersion;
            }
        }

        public string Label
        {
            get
            {
                return this.label;
            }
        }

        public bool IsInstalled
        {
            get
            {
                return this.isInstalled;
            }
        }

        public IProductExtension GetHighestProductExtension(bool includeHotfixes = true)
        {
            return ProductReleaseInfo.GetHighestProductExtension(this, includeHotfixes);
        }

        public InstalledProduct(ProductReleaseInfo helper, object instance, ApplicationCoreServicesParameters parameters) : base(instance)
        {
            ArgumentNullException.ThrowIfNull(helper, "helper");
            SM.IProduct product = this.GetObject<SM.IProduct>();
            this.isInstalled = true;
            this.majorVersion = (uint)Math.Abs((long)product.MajorVersion);
            this.minorVersion = (uint)Math.Abs((long)product.MinorVersion);
            this.maintenanceVersion = (uint)Math.Abs((long)product.MaintenanceVersion);
            this.buildVersion = (uint)Math.Abs((long)product.BuildVersion);
            this.description = product.Description;
            this.displayName = product.DisplayName;
            this.uniqueName = product.UniqueName;
            this.version = product.Version;
            this.user = product.InstallationUser;
            this.label = string.Empty;
            this.releaseName = helper.ReleaseName;
            string parameterLabel;
            List<IProductExtension> extensions;
            try
            {
                string directory = new FileInfo(typeof(InstalledProduct).Assembly.Location).DirectoryName ?? string.Empty;
                directory = directory.Replace(product.InstallationSet.RootDirectory, string.Empty).TrimStart(Path.DirectorySeparatorChar).TrimStart(Path.AltDirectorySeparatorChar);
                this.relativePath = (!Path.IsPathRooted(directory) ? Path.Combine(".", directory) : string.Empty);
            }
            catch (Exception)
            {
                this.relativePath = string.Empty;
            }

            if (ProductReleaseInfo.TryGetLabel(parameters, out parameterLabel))
            {
                this.label = parameterLabel;
                this.HasLabel = true;
            }

            extensions = new List<IProductExtension>();
            foreach (SM.IProductExtension extension in product.ProductExtensions)
            {
                object extensionInstance = extension;
                extensions.Add(new InstalledProductExtension(extensionInstance));
            }

            this.installationExtensions = extensions.ToArray();
            this.effectiveProductVersion = new ProductVersion(this);
        }

        public IProductExtension[] InstallationExtensions
        {
            get
            {
                return this.installationExtensions;
            }
        }

        public uint MajorVersion
        {
            get
            {
                return this.majorVersion;
            }
        }

        public string User
        {
            get
            {
                return this.user;
            }
        }

        public string RelativePath
        {
            get
            {
                return this.relativePath;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
        }

        public uint MinorVersion
        {
            get
            {
                return this.minorVersion;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
        }

        public IProductVersion EffectiveProductVersion
        {
            get
            {
                return this.effectiveProductVersion;
            }
        }

        public uint BuildVersion
        {
            get
            {
                return this.buildVersion;
            }
        }

        public string ReleaseName
        {
            get
            {
                return this.releaseName;
            }
        }

        public string UniqueName
        {
            get
            {
                return this.uniqueName;
            }
        }
    }

    internal sealed partial class InstalledProductExtension : ProxyObject, IProductExtension
    {
        private readonly ProductExtensionKind type;

        private readonly string version;

        private readonly string issueId;

        private readonly string installedBy;

        private readonly uint majorVersion;

        private readonly uint minorVersion;

        private readonly uint maintenanceVersion;

        private readonly uint buildVersion;

        private readonly uint patchLevel;

        private readonly uint hotfixLevel;

        public uint MinorVersion
        {
            get
            {
                return this.minorVersion;
            }
        }

        public string IssueId
        {
            get
            {
                return this.issueId;
            }
        }

        public uint PatchLevel
        {
            get
            {
                return this.patchLevel;
            }
        }

        public uint HotfixLevel
        {
            get
            {
                return this.hotfixLevel;
            }
        }

        public ProductExtensionKind Type
        {
            get
            {
                return this.type;
            }
        }

        public uint BuildVersion
        {
            get
            {
                return this.buildVersion;
            }
        }

        public string ToDescriptiveVersionString()
        {
            return ProductReleaseInfo.ToDescriptiveVersionString(this);
        }

        public uint MajorVersion
        {
            get
            {
                return this.majorVersion;
            }
        }

        public uint MaintenanceVersion
        {
            get
            {
                return this.maintenanceVersion;
            }
        }

        public uint VersionNumber { get; }

        public string InstalledBy
        {
            get
            {
                return this.installedBy;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
        }
    }
}

internal class RuntimeBootstrap
{
    internal static void Initialize()
    {
        com.teldevel.cps.Runtime.TargetFrameworkPatcher.Initialize();
    }
}

namespace com.teldevel.cps.Runtime
{
    using System;
    using System.Reflection;

    internal static class CodeMeterLoader
    {
        private static void RegisterUnloadHandler()
        {
            lock (unloadLock)
            {
                if (!unloadHandlerRegistered)
                {
                    AppDomain.CurrentDomain.DomainUnload += new EventHandler(OnDomainUnload);
                    unloadHandlerRegistered = true;
                }
            }
        }

        private static object CreateSysEntry(uint handle, Assembly assembly)
        {
            Type entryType = assembly.GetType("CodeMeter.HCMSysEntry");
            object entry = Activator.CreateInstance(entryType);
            entryType.GetField("handle").SetValue(entry, handle);
            return entry;
        }

        private static void OnDomainUnload(object sender, EventArgs args)
        {
            ReleaseAll();
        }

        public static bool SendUIntValue(uint value)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            UIntValue2 message = new UIntValue2();
            message.SetValue(value);
            return session.ExchangeMessage<BoolValue>(message).GetValue();
        }

        public static bool SendUIntBox(uint value)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            UIntBox message = new UIntBox();
            message.WriteValue(value);
            return session.ExchangeMessage<BoolCell>(message).ReadValue();
        }

        private static bool EnsureApiAssembly(Assembly assembly)
        {
            lock (syncRoot)
            {
                if (assembly == null)
                {
                    if (apiAssembly == null)
                    {
                        SetLastError(-25);
                        return false;
                    }

                    return true;
                }
                else if (apiAssembly != assembly)
                {
                    if (assembly != null && apiAssembly != null)
                    {
                        ReleaseAll();
                        apiAssembly = null;
                    }

                    if (!InitializeApi(assembly))
                    {
                        return false;
                    }

                    apiAssembly = assembly;
                    RegisterUnloadHandler();
                }
            }

            SetLastError(0);
            return true;
        }

        private static void SetLastError(int error)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            CounterBuilder message = new CounterBuilder();
            message.SetCount(error);
            session.ExchangeMessage<EmptyTableBuilder>(message);
        }

        public static bool SendUIntHolder(uint value)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            UIntHolder message = new UIntHolder();
            message.SetValue(value);
            return session.ExchangeMessage<BoolBox>(message).ReadFlag();
        }

        private static bool IsForeignAssembly(Assembly assembly)
        {
            return assembly != null && assembly.GetName().Name.ToLower() != "wibucmnet";
        }

        private static void UnregisterUnloadHandler()
        {
            lock (unloadLock)
            {
                if (unloadHandlerRegistered)
                {
                    AppDomain.CurrentDomain.DomainUnload -= new EventHandler(OnDomainUnload);
                    unloadHandlerRegistered = false;
                }
            }
        }

        private static bool InitializeApi(Assembly assembly)
        {
            Type apiType = assembly.GetType("CodeMeter.Api");
            if (apiType == null)
            {
                SetLastError(-23);
                return false;
            }

            MethodInfo infoMethod = apiType.GetMethod("CmAPIInfo", BindingFlags.Instance | BindingFlags.Public);
            if (infoMethod == null)
            {
                SetLastError(-23);
                return false;
            }

            object api = Activator.CreateInstance(apiType);
            object info = infoMethod.Invoke(api, new object[0]);
            RuntimeSession session = RuntimeSession.GetInstance();
            UInt64Holder message = new UInt64Holder();
            message.SetValue((ulong)((nint)info).ToInt64());
            return session.ExchangeMessage<FlagHolder>(message).Value();
        }

        public static bool SendChildRecord(uint value)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            ChildRecord message = new ChildRecord();
            message.SetId(value);
            return session.ExchangeMessage<BoolBox2>(message).IsSet();
        }

        private static uint RequestHandle(uint value)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            UIntHolder2 message = new UIntHolder2();
            message.SetValue(value);
            return session.ExchangeMessage<UIntCell>(message).GetValue();
        }

        public static bool ReleaseAll()
        {
            bool released;
            lock (syncRoot)
            {
                released = RuntimeSession.GetInstance().ExchangeMessage<BoolBuilder>(new StubTableBuilder()).GetValue();
                if (released)
                {
                    apiAssembly = null;
                }
            }

            UnregisterUnloadHandler();
            return released;
        }

        public static int GetLastError()
        {
            return RuntimeSession.GetInstance().ExchangeMessage<IntHolder>(new EmptyContext()).GetValue();
        }

        public static uint Call<In, Out>(uint id, uint size, ref In input, ref Out output)
        {
            MarshalBuffer<In> inputBuffer = new MarshalBuffer<In>(input);
            MarshalBuffer<Out> outputBuffer = new MarshalBuffer<Out>();
            LicenseRecord record = new LicenseRecord();
            record.SetId(id);
            record.SetSize(size);
            record.SetData(new System.Collections.Generic.List<byte>(inputBuffer.ToBytes()));
            record.SetFlags((uint)outputBuffer.Size());
            LicenseRecord request = record;
            ItemRecord result = RuntimeSession.GetInstance().ExchangeMessage<ItemRecord>(request);
            if (result.Id == 1)
            {
                input = new MarshalBuffer<In>(result.Key.ToArray()).GetValue();
                output = new MarshalBuffer<Out>(result.Value.ToArray()).GetValue();
            }

            return result.Id;
        }

        public static bool SendComposite(uint value, ushort extra)
        {
            RuntimeSession session = RuntimeSession.GetInstance();
            CompositeBox message = new CompositeBox();
            message.WriteUInt(value);
            message.WriteUShort(extra);
            return session.ExchangeMessage<BoolHolder>(message).GetValue();
        }

        public static object OpenHandle(uint value, Assembly assembly)
        {
            if (IsForeignAssembly(assembly))
            {
                SetLastError(-25);
                return null;
            }

            if (!EnsureApiAssembly(assembly))
            {
                return null;
            }

            uint handle = RequestHandle(value);
            if (handle == 0u)
            {
                return null;
            }

            return CreateSysEntry(handle, apiAssembly);
        }

        private static Assembly apiAssembly = null;

        private static object syncRoot = new object();

        private static bool unloadHandlerRegistered = false;

        private static object unloadLock = new object();
    }

    public struct UIntField2 : IEncodable
    {
        void IEncodable.Bind(int position, CodeStream stream) => Init(position, stream);
        private FieldLocator table;

        public bool MutateValue(uint value)
        {
            int offset = table.GetFieldOffset(4);
            if (offset != 0)
            {
                table.GetStream().PutUint(offset + table.GetPosition(), value);
                return true;
            }

            return false;
        }

        public void UnPackTo(UIntValue2 target)
        {
            target.SetValue(this.GetValue());
        }

        public static Offset<UIntField2> EndUIntField(FlatBufferBuilder builder)
        {
            return new Offset<UIntField2>(builder.EndTable());
        }

        public static Offset<UIntField2> Pack(FlatBufferBuilder builder, UIntValue2 source)
        {
            if (source == null)
            {
                return default(Offset<UIntField2>);
            }

            return CreateUIntField(builder, source.GetValue());
        }

        public static void AddValue(FlatBufferBuilder builder, uint value)
        {
            builder.AddUint(0, value, 0u);
        }

        public CodeStream GetByteBuffer()
        {
            return this.table.GetStream();
        }

        public static void StartUIntField(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }

        public UIntField2 Assign(int position, CodeStream buffer)
        {
            this.Init(position, buffer);
            return this;
        }

        public static Offset<UIntField2> CreateUIntField(FlatBufferBuilder builder, uint value)
        {
            builder.StartTable(1);
            AddValue(builder, value);
            return EndUIntField(builder);
        }

        public static void ValidateVersion()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public static UIntField2 GetRootAs(CodeStream buffer, UIntField2 target)
        {
            return target.Assign(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }

        public uint GetValue()
        {
            int offset = this.table.GetFieldOffset(4);
            if (offset == 0)
            {
                return 0;
            }

            return this.table.GetStream().GetUint(offset + this.table.GetPosition());
        }

        public UIntValue2 UnPack()
        {
            UIntValue2 result = new UIntValue2();
            this.UnPackTo(result);
            return result;
        }

        public static UIntField2 GetRootAs(CodeStream buffer)
        {
            return GetRootAs(buffer, default(UIntField2));
        }

        public void Init(int position, CodeStream buffer)
        {
            this.table = new FieldLocator(position, buffer);
        }
    }

    public class UIntValue2
    {
        private uint value;

        public uint GetValue()
        {
            return this.value;
        }

        public UIntValue2()
        {
            this.SetValue(0u);
        }

        public void SetValue(uint newValue)
        {
            this.value = newValue;
        }
    }

    public static class ReadableRegionCheck
    {
        public static bool Verify(Verifier verifier, uint position)
        {
            return verifier.VerifyTableStart(position) && verifier.VerifyField(position, 4, 4u, 4u, false) && verifier.VerifyTableEnd(position);
        }
    }

    public struct BoolField : IEncodable
    {
        void IEncodable.Bind(int position, CodeStream stream) => Init(position, stream);
        private FieldLocator table;

        public static void StartBoolField(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }

        public static BoolField GetRootAs(CodeStream buffer)
        {
            return GetRootAs(buffer, default(BoolField));
        }

        public static BoolField GetRootAs(CodeStream buffer, BoolField target)
        {
            return target.Assign(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }

        public static Offset<BoolField> EndBoolField(FlatBufferBuilder builder)
        {
            return new Offset<BoolField>(builder.EndTable());
        }

        public static void AddValue(FlatBufferBuilder builder, bool value)
        {
            builder.AddBool(0, value, false);
        }

        public void UnPackTo(BoolValue target)
        {
            target.SetValue(this.GetValue());
        }

        public BoolValue UnPack()
        {
            BoolValue result = new BoolValue();
            this.UnPackTo(result);
            return result;
        }

        public static Offset<BoolField> Pack(FlatBufferBuilder builder, BoolValue source)
        {
            if (source == null)
            {
                return default(Offset<BoolField>);
            }

            return CreateBoolField(builder, source.GetValue());
        }

        public BoolField Assign(int position, CodeStream buffer)
        {
            this.Init(position, buffer);
            return this;
        }

        public static Offset<BoolField> CreateBoolField(FlatBufferBuilder builder, bool value)
        {
            builder.StartTable(1);
            AddValue(builder, value);
            return EndBoolField(builder);
        }

        public static void ValidateVersion()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public bool MutateValue(bool value)
        {
            int offset = this.table.GetFieldOffset(4);
            if (offset != 0)
            {
                this.table.GetStream().PutByte(offset + this.table.GetPosition(), (byte)(value ? 1 : 0));
                return true;
            }

            return false;
        }

        public void Init(int position, CodeStream buffer)
        {
            this.table = new FieldLocator(position, buffer);
        }

        public bool GetValue()
        {
            int offset = this.table.GetFieldOffset(4);
            if (offset == 0)
            {
                return false;
            }

            return this.table.GetStream().Get(offset + this.table.GetPosition()) != 0;
        }

        public CodeStream GetByteBuffer()
        {
            return this.table.GetStream();
        }
    }

    public class BoolValue
    {
        private bool value;

        public void SetValue(bool newValue)
        {
            this.value = newValue;
        }

        public BoolValue()
        {
            this.SetValue(false);
        }

        public bool GetValue()
        {
            return this.value;
        }
    }

    public static class WritableRegionCheck
    {
        public static bool Verify(Verifier verifier, uint position)
        {
            return verifier.VerifyTableStart(position) && verifier.VerifyField(position, 4, 1u, 1u, false) && verifier.VerifyTableEnd(position);
        }
    }
}
