namespace Anywhere_Zenritro_for_Outlook.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Anywhere_Zenritro_for_Outlook.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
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
        
        internal static System.Drawing.Bitmap confrence64x64 {
            get {
                object obj = ResourceManager.GetObject("confrence64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string dan_default {
            get {
                return ResourceManager.GetString("dan_default", resourceCulture);
            }
        }
        
        internal static string eng_default {
            get {
                return ResourceManager.GetString("eng_default", resourceCulture);
            }
        }
        
        internal static string fin_default {
            get {
                return ResourceManager.GetString("fin_default", resourceCulture);
            }
        }
        
        internal static string nno_default {
            get {
                return ResourceManager.GetString("nno_default", resourceCulture);
            }
        }
        
        internal static string nor_default {
            get {
                return ResourceManager.GetString("nor_default", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RentatoAnywhereBackgroundImage {
            get {
                object obj = ResourceManager.GetObject("RentatoAnywhereBackgroundImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RentatoAnywhereLogo {
            get {
                object obj = ResourceManager.GetObject("RentatoAnywhereLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings64x64 {
            get {
                object obj = ResourceManager.GetObject("settings64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string sme_default {
            get {
                return ResourceManager.GetString("sme_default", resourceCulture);
            }
        }
        
        internal static string swe_default {
            get {
                return ResourceManager.GetString("swe_default", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap update {
            get {
                object obj = ResourceManager.GetObject("update", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
