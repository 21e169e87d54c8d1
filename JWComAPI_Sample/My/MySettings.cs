/*
 * Provides one shared, synchronized settings object for the application and saves it at shutdown
 * when the project's SaveMySettingsOnExit flag is set. The first read of Default attaches the save
 * handler to the application's Shutdown event; later reads only return the instance.
 */
using System;

namespace JWComAPI_Sample.My
{
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static global::System.Boolean addedHandler;
        
        /// <summary>
        /// Created once when the type is initialized and wrapped by SettingsBase.Synchronized, the
        /// synchronized form of the settings object.
        /// </summary>
        private static MySettings defaultInstance = (MySettings)global::System.Configuration.SettingsBase.Synchronized(new MySettings());
        
        private static global::System.Object addedHandlerLockObject = global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(new global::System.Object());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void AutoSaveSettings(global::System.Object sender, global::System.EventArgs e)
        {
            if (My.MyProject.Application.SaveMySettingsOnExit)
            {
                My.MySettings.Default.Save();
            }
        }
        
        public static MySettings Default {
            get {
                // The lock and the flag together attach the Shutdown handler exactly once, even
                // when several threads read Default at the same time.
                lock (addedHandlerLockObject) {
                    if (!addedHandler) {
                        MyProject.Application.Shutdown += AutoSaveSettings;
                        addedHandler = true;
                    }
                }
                return MySettings.defaultInstance;
            }
        }
    }
}
