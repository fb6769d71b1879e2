namespace QJVideo.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("QJVideo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap 截图down状态 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("截图down状态")));
            }
        }
        
        internal static System.Drawing.Bitmap 截图hover状态 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("截图hover状态")));
            }
        }
        
        internal static System.Drawing.Bitmap 截图常态 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("截图常态")));
            }
        }
    }
}
