	
/*
 * Exposes the shared settings as Settings; every read goes through MySettings.Default, so the
 * first read also attaches the shutdown save handler.
 */
namespace JWComAPI_Sample.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	internal sealed class MySettingsProperty
	{
		
		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
		internal static global::JWComAPI_Sample.My.MySettings Settings {
			get {
				return global::JWComAPI_Sample.My.MySettings.Default;
			}
		}
	}
}
