	
/*
 * Gives lazy access to a resource manager for the "JWComAPI_Sample.Resources" resources in this
 * assembly, plus a culture value held in a static field.
 */
namespace JWComAPI_Sample.My.Resources
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
	[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	internal sealed class Resources
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Starts as null; the Culture setter stores whatever is assigned, including null.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// The manager is built on the first read and cached in resourceMan; later reads
				// return the same instance.
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JWComAPI_Sample.Resources", typeof(Resources).Assembly);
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
	}
}
