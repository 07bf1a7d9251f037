#pragma warning disable 1591

namespace GeezMedbileGis.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0801e6
			public const int settingsLottieAnimation = 2131231206;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f0b0070
			public const int splash_popup = 2131427440;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Styleable
		{

			private Styleable()
			{
			}
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f110000
			public const int image_share_filepaths = 2131951616;
			
			// aapt resource value: 0x7f110001
			public const int network_security_config = 2131951617;
			
			// aapt resource value: 0x7f110002
			public const int standalone_badge = 2131951618;
			
			// aapt resource value: 0x7f110003
			public const int standalone_badge_gravity_bottom_end = 2131951619;
			
			// aapt resource value: 0x7f110004
			public const int standalone_badge_gravity_bottom_start = 2131951620;
			
			// aapt resource value: 0x7f110005
			public const int standalone_badge_gravity_top_start = 2131951621;
			
			// aapt resource value: 0x7f110006
			public const int standalone_badge_offset = 2131951622;
			
			// aapt resource value: 0x7f110007
			public const int xamarin_essentials_fileprovider_file_paths = 2131951623;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
