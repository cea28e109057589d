namespace Ethernet_IP_Viewer.Properties {
    /// <summary>
    ///   En klasse til opslag med strengt indskrevne resurser osv.
    /// </summary>
    // Klassen er oprettet automatisk af StronglyTypedResourceBuilder
    // gennem et værktøj såsom ResGen eller Visual Studio.
    // Foretag ændringer ved at redigere .ResX-filen og kør derefter ResGen
    // igen, eller genopbyg VS-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created lazily on the first access of ResourceManager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until it is set, and then the resource manager uses the UI culture of the
        /// current thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerer cachelagret ResourceManager-instans, der anvendes af denne klasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Two threads can both find the field null, but each builds an equal manager, so
                // the last assignment wins without harm.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded .resources name, or lookups fail at
                    // run time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ethernet_IP_Viewer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Alle sprogdata for denne stærkt indtastede ressourceklasse anvendes ved hjælp af Resource Manager-egenskaben i den aktuelle tråd.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Changing this affects every later lookup made through this class on all threads.
                resourceCulture = value;
            }
        }
    }
}
