namespace DaldaDor.Properties {
    
    
    /// <summary>
    ///   Resimleri Resources.resx dosyasından okuyan, türü belirli kaynak sınıfı.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DaldaDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap epic_games {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("epic_games")));
            }
        }
        
        internal static global::System.Drawing.Bitmap epicyeni {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("epicyeni")));
            }
        }
        
        internal static global::System.Drawing.Bitmap steamyeni {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("steamyeni")));
            }
        }
        
        internal static global::System.Drawing.Bitmap SolmevoSplash {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SolmevoSplash")));
            }
        }
    }
}
