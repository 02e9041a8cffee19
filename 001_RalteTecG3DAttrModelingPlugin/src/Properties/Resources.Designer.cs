namespace RalteTec.G3DAttrModeling.Plugin.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalteTec.G3DAttrModeling.Plugin.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static global::System.Drawing.Bitmap Png_AttCreate {
            get {
                object obj = ResourceManager.GetObject("Png_AttCreate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_AxisEdit {
            get {
                object obj = ResourceManager.GetObject("Png_AxisEdit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_EntCrack {
            get {
                object obj = ResourceManager.GetObject("Png_EntCrack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_LineCrack {
            get {
                object obj = ResourceManager.GetObject("Png_LineCrack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_MidlleSurfaceMode {
            get {
                object obj = ResourceManager.GetObject("Png_MidlleSurfaceMode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_ModeYueShu {
            get {
                object obj = ResourceManager.GetObject("Png_ModeYueShu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_MoveCut {
            get {
                object obj = ResourceManager.GetObject("Png_MoveCut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_RefreshView {
            get {
                object obj = ResourceManager.GetObject("Png_RefreshView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_SearchOnePnt {
            get {
                object obj = ResourceManager.GetObject("Png_SearchOnePnt", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_SearchPnt {
            get {
                object obj = ResourceManager.GetObject("Png_SearchPnt", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_see {
            get {
                object obj = ResourceManager.GetObject("Png_see", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_ShowAxis {
            get {
                object obj = ResourceManager.GetObject("Png_ShowAxis", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_StaticCut {
            get {
                object obj = ResourceManager.GetObject("Png_StaticCut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_surfaceCrack {
            get {
                object obj = ResourceManager.GetObject("Png_surfaceCrack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Png_ViewAll {
            get {
                object obj = ResourceManager.GetObject("Png_ViewAll", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
