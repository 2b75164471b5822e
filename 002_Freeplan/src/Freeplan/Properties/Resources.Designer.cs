namespace Freeplan.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up the images of Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Freeplan.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap BasicSegImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BasicSegImage")));
            }
        }
        
        internal static System.Drawing.Bitmap DeleteTableImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteTableImage")));
            }
        }
        
        internal static System.Drawing.Bitmap OffRampImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OffRampImage")));
            }
        }
        
        internal static System.Drawing.Bitmap OnRampImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OnRampImage")));
            }
        }
        
        internal static System.Drawing.Bitmap RowDeleteImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RowDeleteImage")));
            }
        }
        
        internal static System.Drawing.Bitmap RowInsertImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RowInsertImage")));
            }
        }
        
        internal static System.Drawing.Bitmap SaveImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SaveImage")));
            }
        }
        
        internal static System.Drawing.Bitmap Toll_ORT_only {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Toll_ORT_only")));
            }
        }
        
        internal static System.Drawing.Bitmap Toll_ORT_w_trad {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Toll_ORT_w_trad")));
            }
        }
        
        internal static System.Drawing.Bitmap Toll_Trad {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Toll_Trad")));
            }
        }
        
        internal static System.Drawing.Bitmap TwoSidedWeaveImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("TwoSidedWeaveImage")));
            }
        }
        
        internal static System.Drawing.Bitmap WeaveSegImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WeaveSegImage")));
            }
        }
    }
}
