namespace guidude.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("guidude.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string lb_flash {
            get {
                return ResourceManager.GetString("lb_flash", resourceCulture);
            }
        }
        
        internal static string lb_flash_eeprom {
            get {
                return ResourceManager.GetString("lb_flash_eeprom", resourceCulture);
            }
        }
        
        internal static string lb_fuse {
            get {
                return ResourceManager.GetString("lb_fuse", resourceCulture);
            }
        }
        
        internal static string msg_jump_web_page {
            get {
                return ResourceManager.GetString("msg_jump_web_page", resourceCulture);
            }
        }
        
        internal static string msg_save_eeprom {
            get {
                return ResourceManager.GetString("msg_save_eeprom", resourceCulture);
            }
        }
        
        internal static string msg_save_hex {
            get {
                return ResourceManager.GetString("msg_save_hex", resourceCulture);
            }
        }
        
        internal static string msg_sel_avrdude {
            get {
                return ResourceManager.GetString("msg_sel_avrdude", resourceCulture);
            }
        }
        
        internal static string msg_sel_eeprom {
            get {
                return ResourceManager.GetString("msg_sel_eeprom", resourceCulture);
            }
        }
        
        internal static string msg_sel_hex {
            get {
                return ResourceManager.GetString("msg_sel_hex", resourceCulture);
            }
        }
        
        internal static string warn_app_ext {
            get {
                return ResourceManager.GetString("warn_app_ext", resourceCulture);
            }
        }
        
        internal static string warn_avrdude_specify_first {
            get {
                return ResourceManager.GetString("warn_avrdude_specify_first", resourceCulture);
            }
        }
        
        internal static string warn_not_found_avrdude_conf {
            get {
                return ResourceManager.GetString("warn_not_found_avrdude_conf", resourceCulture);
            }
        }
        
        internal static string warn_restart_req {
            get {
                return ResourceManager.GetString("warn_restart_req", resourceCulture);
            }
        }
        
        internal static string warn_title_error {
            get {
                return ResourceManager.GetString("warn_title_error", resourceCulture);
            }
        }
        
        internal static string warn_title_warn {
            get {
                return ResourceManager.GetString("warn_title_warn", resourceCulture);
            }
        }
    }
}
