#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("Syvelia.Mobile.Droid.Resource", IsApplication=true)]

namespace Syvelia.Mobile.Droid
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.99")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
