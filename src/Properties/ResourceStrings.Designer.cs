using System.Reflection;

namespace torneTec.Veos.Components.ApplicationCoreServices.Properties {
    using System.Globalization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceStrings() {
        }

        internal static string LocalizedText01 {
            get {
                return ResourceManagerInstance.GetString("skhvoabedi", resourceCulture);
            }
        }
        internal static string LocalizedText02 {
            get {
                return ResourceManagerInstance.GetString("yersganung", resourceCulture);
            }
        }
        
        internal static string LocalizedText03 {
            get {
                return ResourceManagerInstance.GetString("wlesisdgcc", resourceCulture);
            }
        }
        internal static string LocalizedText04 {
            get {
                return ResourceManagerInstance.GetString("evnnrrchxc", resourceCulture);
            }
        }
        internal static string LocalizedText05 {
            get {
                return ResourceManagerInstance.GetString("lqgnkevmqb", resourceCulture);
            }
        }
        
        internal static string LocalizedText06 {
            get {
                return ResourceManagerInstance.GetString("fgbevqotiy", resourceCulture);
            }
        }
        internal static string LocalizedText07 {
            get {
                return ResourceManagerInstance.GetString("yfqdfpnmgx", resourceCulture);
            }
        }
        internal static string LocalizedText08 {
            get {
                return ResourceManagerInstance.GetString("kdimsyvcia", resourceCulture);
            }
        }
        
        internal static string LocalizedText09 {
            get {
                return ResourceManagerInstance.GetString("ffqnrdazqr", resourceCulture);
            }
        }
        internal static string LocalizedText10 {
            get {
                return ResourceManagerInstance.GetString("wzsezgoxil", resourceCulture);
            }
        }
        internal static string LocalizedText11 {
            get {
                return ResourceManagerInstance.GetString("mrgjjnpgcu", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManagerInstance {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("torneTec.Veos.Components.ApplicationCoreServices.dll.AxProtectorResources", typeof(ResourceStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string LocalizedText12 {
            get {
                return ResourceManagerInstance.GetString("amabulbunq", resourceCulture);
            }
        }
        internal static string LocalizedText13 {
            get {
                return ResourceManagerInstance.GetString("immyekrhyz", resourceCulture);
            }
        }
        internal static string LocalizedText14 {
            get {
                return ResourceManagerInstance.GetString("rjtoxnzwna", resourceCulture);
            }
        }
        
        internal static string LocalizedText15 {
            get {
                return ResourceManagerInstance.GetString("whzhwlotpq", resourceCulture);
            }
        }
        internal static string LocalizedText16 {
            get {
                return ResourceManagerInstance.GetString("cgenwbdzsi", resourceCulture);
            }
        }
        internal static string LocalizedText17 {
            get {
                return ResourceManagerInstance.GetString("qauyujcplr", resourceCulture);
            }
        }
        internal static string LocalizedText18 {
            get {
                return ResourceManagerInstance.GetString("qbipfoleal", resourceCulture);
            }
        }
        internal static string LocalizedText19 {
            get {
                return ResourceManagerInstance.GetString("kqvmtfwaka", resourceCulture);
            }
        }
        
        internal static string LocalizedText20 {
            get {
                return ResourceManagerInstance.GetString("rpjqasczrx", resourceCulture);
            }
        }
        
        internal static string LocalizedText21 {
            get {
                return ResourceManagerInstance.GetString("pktfkjvjpr", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string LocalizedText22 {
            get {
                return ResourceManagerInstance.GetString("lchgchcnsm", resourceCulture);
            }
        }
        internal static string LocalizedText23 {
            get {
                return ResourceManagerInstance.GetString("tajtyrlyvi", resourceCulture);
            }
        }
        internal static string LocalizedText24 {
            get {
                return ResourceManagerInstance.GetString("npkeogidmm", resourceCulture);
            }
        }
        internal static string LocalizedText25 {
            get {
                return ResourceManagerInstance.GetString("jgojfddwdl", resourceCulture);
            }
        }
        internal static string LocalizedText26 {
            get {
                return ResourceManagerInstance.GetString("hltfegbvyi", resourceCulture);
            }
        }
        
        internal static string LocalizedText27 {
            get {
                return ResourceManagerInstance.GetString("naqucnyfui", resourceCulture);
            }
        }
        internal static string LocalizedText28 {
            get {
                return ResourceManagerInstance.GetString("cmxaczoyul", resourceCulture);
            }
        }
        internal static string LocalizedText29 {
            get {
                return ResourceManagerInstance.GetString("jikfohvuua", resourceCulture);
            }
        }
        internal static string LocalizedText30 {
            get {
                return ResourceManagerInstance.GetString("cbajzqrsef", resourceCulture);
            }
        }
        internal static string LocalizedText31 {
            get {
                return ResourceManagerInstance.GetString("bjkwfrwpvu", resourceCulture);
            }
        }
        internal static string LocalizedText32 {
            get {
                return ResourceManagerInstance.GetString("zgivtauwbl", resourceCulture);
            }
        }
        internal static string LocalizedText33 {
            get {
                return ResourceManagerInstance.GetString("adqkhxqkph", resourceCulture);
            }
        }
        internal static string LocalizedText34 {
            get {
                return ResourceManagerInstance.GetString("hodceshjkt", resourceCulture);
            }
        }
        internal static string LocalizedText35 {
            get {
                return ResourceManagerInstance.GetString("xivkmotvlp", resourceCulture);
            }
        }
    }
}
