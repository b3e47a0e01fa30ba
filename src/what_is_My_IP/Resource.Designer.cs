#pragma warning disable 1591

namespace what_is_My_IP
{
	/// <summary>
	///  Wrapper klasa za upravljanje raznim resursima, koje dodaje Xamarin Android u procesu kompilacije.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010006
			public const int adSize = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int adSizes = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int adUnitId = 2130771976;
			
			// aapt resource value: 0x7f010003
			public const int buttonSize = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int colorScheme = 2130771972;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			// aapt resource value: 0x7f010005
			public const int scopeUris = 2130771973;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f06000b
			public const int Secondary_color = 2131099659;
			
			// aapt resource value: 0x7f06000a
			public const int Text_color = 2131099658;
			
			// aapt resource value: 0x7f060009
			public const int background_color = 2131099657;
			
			// aapt resource value: 0x7f06000c
			public const int common_google_signin_btn_text_dark = 2131099660;
			
			// aapt resource value: 0x7f060000
			public const int common_google_signin_btn_text_dark_default = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int common_google_signin_btn_text_dark_disabled = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int common_google_signin_btn_text_dark_focused = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_google_signin_btn_text_dark_pressed = 2131099651;
			
			// aapt resource value: 0x7f06000d
			public const int common_google_signin_btn_text_light = 2131099661;
			
			// aapt resource value: 0x7f060004
			public const int common_google_signin_btn_text_light_default = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int common_google_signin_btn_text_light_disabled = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int common_google_signin_btn_text_light_focused = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int common_google_signin_btn_text_light_pressed = 2131099655;
			
			// aapt resource value: 0x7f06000e
			public const int common_google_signin_btn_tint = 2131099662;
			
			// aapt resource value: 0x7f060008
			public const int primary_color = 2131099656;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int common_full_open_on_phone = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int common_google_signin_btn_icon_dark = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int common_google_signin_btn_icon_dark_focused = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int common_google_signin_btn_icon_dark_normal = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int common_google_signin_btn_icon_disabled = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int common_google_signin_btn_icon_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_google_signin_btn_icon_light_focused = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_light_normal = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_light_normal_background = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_text_dark = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_text_dark_focused = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_text_dark_normal = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_text_dark_normal_background = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_text_disabled = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_text_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_text_light_focused = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_light_normal = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_light_normal_background = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int googleg_disabled_color_18 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int googleg_standard_color_18 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int Icon = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int loading = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int menu = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int sharel = 2130837528;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f090000
			public const int adjust_height = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int adjust_width = 2131296257;
			
			// aapt resource value: 0x7f090006
			public const int auto = 2131296262;
			
			// aapt resource value: 0x7f090016
			public const int bannerAd1 = 2131296278;
			
			// aapt resource value: 0x7f09001c
			public const int bannerAd2 = 2131296284;
			
			// aapt resource value: 0x7f09001e
			public const int bradcastAdd = 2131296286;
			
			// aapt resource value: 0x7f090027
			public const int bssIdadd = 2131296295;
			
			// aapt resource value: 0x7f090010
			public const int city = 2131296272;
			
			// aapt resource value: 0x7f09002a
			public const int conectionType = 2131296298;
			
			// aapt resource value: 0x7f090012
			public const int country = 2131296274;
			
			// aapt resource value: 0x7f090007
			public const int dark = 2131296263;
			
			// aapt resource value: 0x7f090021
			public const int dns1 = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int dns2 = 2131296290;
			
			// aapt resource value: 0x7f090026
			public const int frequency = 2131296294;
			
			// aapt resource value: 0x7f090020
			public const int gatewayadd = 2131296288;
			
			// aapt resource value: 0x7f090018
			public const int hostAdd = 2131296280;
			
			// aapt resource value: 0x7f090003
			public const int icon_only = 2131296259;
			
			// aapt resource value: 0x7f090019
			public const int ip = 2131296281;
			
			// aapt resource value: 0x7f090013
			public const int latitude = 2131296275;
			
			// aapt resource value: 0x7f090028
			public const int leasedDuration = 2131296296;
			
			// aapt resource value: 0x7f090008
			public const int light = 2131296264;
			
			// aapt resource value: 0x7f09000a
			public const int linearLayout1 = 2131296266;
			
			// aapt resource value: 0x7f09001d
			public const int linearLayout22 = 2131296285;
			
			// aapt resource value: 0x7f090023
			public const int linearLayout23 = 2131296291;
			
			// aapt resource value: 0x7f090015
			public const int link_one = 2131296277;
			
			// aapt resource value: 0x7f090025
			public const int localhostAdd = 2131296293;
			
			// aapt resource value: 0x7f090014
			public const int longitude = 2131296276;
			
			// aapt resource value: 0x7f09001a
			public const int macAdd = 2131296282;
			
			// aapt resource value: 0x7f090009
			public const int main_ip_tv = 2131296265;
			
			// aapt resource value: 0x7f09001f
			public const int mask = 2131296287;
			
			// aapt resource value: 0x7f09000d
			public const int menuBtn = 2131296269;
			
			// aapt resource value: 0x7f090030
			public const int popouterClose = 2131296304;
			
			// aapt resource value: 0x7f09002d
			public const int popouterMoreApps = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int popouterRate = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int popouterShareApps = 2131296303;
			
			// aapt resource value: 0x7f09002c
			public const int netWorkid = 2131296300;
			
			// aapt resource value: 0x7f090002
			public const int none = 2131296258;
			
			// aapt resource value: 0x7f09001b
			public const int poweredTextView = 2131296283;
			
			// aapt resource value: 0x7f09000c
			public const int refreshBtn = 2131296268;
			
			// aapt resource value: 0x7f090011
			public const int region = 2131296273;
			
			// aapt resource value: 0x7f090029
			public const int server_add = 2131296297;
			
			// aapt resource value: 0x7f09000b
			public const int shareBtn = 2131296267;
			
			// aapt resource value: 0x7f09000e
			public const int signal = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int speed = 2131296271;
			
			// aapt resource value: 0x7f090017
			public const int ssid = 2131296279;
			
			// aapt resource value: 0x7f090004
			public const int standard = 2131296260;
			
			// aapt resource value: 0x7f090024
			public const int textView1 = 2131296292;
			
			// aapt resource value: 0x7f09002b
			public const int wifiType = 2131296299;
			
			// aapt resource value: 0x7f090005
			public const int wide = 2131296261;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f040000
			public const int google_play_services_version = 2130968576;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f080000
			public const int popup_menu = 2131230720;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f05001c
			public const int ApplicationName = 2131034140;
			
			// aapt resource value: 0x7f05002f
			public const int BSSID = 2131034159;
			
			// aapt resource value: 0x7f050029
			public const int Broadcast_address = 2131034153;
			
			// aapt resource value: 0x7f05001f
			public const int City = 2131034143;
			
			// aapt resource value: 0x7f050032
			public const int Connection = 2131034162;
			
			// aapt resource value: 0x7f050022
			public const int Coordinates = 2131034146;
			
			// aapt resource value: 0x7f050021
			public const int Country = 2131034145;
			
			// aapt resource value: 0x7f05002c
			public const int DNS1_address = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int DNS2_address = 2131034157;
			
			// aapt resource value: 0x7f05002b
			public const int Gateway = 2131034155;
			
			// aapt resource value: 0x7f05001b
			public const int Hello = 2131034139;
			
			// aapt resource value: 0x7f050026
			public const int Host = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int Internet_IP = 2131034151;
			
			// aapt resource value: 0x7f050023
			public const int Latitude = 2131034147;
			
			// aapt resource value: 0x7f050030
			public const int Lease_Duration = 2131034160;
			
			// aapt resource value: 0x7f05002e
			public const int Local_host = 2131034158;
			
			// aapt resource value: 0x7f050024
			public const int Longitude = 2131034148;
			
			// aapt resource value: 0x7f050028
			public const int MAC_address = 2131034152;
			
			// aapt resource value: 0x7f05002a
			public const int Mask = 2131034154;
			
			// aapt resource value: 0x7f050034
			public const int Network_ID = 2131034164;
			
			// aapt resource value: 0x7f050020
			public const int Region = 2131034144;
			
			// aapt resource value: 0x7f050025
			public const int SSID = 2131034149;
			
			// aapt resource value: 0x7f050031
			public const int Server_address = 2131034161;
			
			// aapt resource value: 0x7f05001d
			public const int Signal = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int Speed = 2131034142;
			
			// aapt resource value: 0x7f050033
			public const int Type = 2131034163;
			
			// aapt resource value: 0x7f050011
			public const int accept = 2131034129;
			
			// aapt resource value: 0x7f050035
			public const int bannerida = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int banneridb = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int banneridc = 2131034167;
			
			// aapt resource value: 0x7f050001
			public const int common_google_play_services_enable_button = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int common_google_play_services_enable_text = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int common_google_play_services_enable_title = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int common_google_play_services_install_button = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int common_google_play_services_install_text = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int common_google_play_services_install_title = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int common_google_play_services_notification_ticker = 2131034119;
			
			// aapt resource value: 0x7f050000
			public const int common_google_play_services_unknown_issue = 2131034112;
			
			// aapt resource value: 0x7f050008
			public const int common_google_play_services_unsupported_text = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int common_google_play_services_update_button = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_play_services_update_text = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_play_services_update_title = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_play_services_updating_text = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_play_services_wear_update_text = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int common_open_on_phone = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int common_signin_button_text = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int common_signin_button_text_long = 2131034128;
			
			// aapt resource value: 0x7f050012
			public const int create_calendar_message = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int create_calendar_title = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int debug_menu_ad_information = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int debug_menu_creative_preview = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int debug_menu_title = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int debug_menu_troubleshooting = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int decline = 2131034136;
			
			// aapt resource value: 0x7f050038
			public const int link = 2131034168;
			
			// aapt resource value: 0x7f050019
			public const int store_picture_message = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int store_picture_title = 2131034138;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f070001
			public const int MyTheme = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int Theme_IAPTheme = 2131165184;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			
			// aapt resource value: { 0x7f010006, 0x7f010007, 0x7f010008 }
			public static int[] AdsAttrs = new int[] {
					2130771974,
					2130771975,
					2130771976};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002 }
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			// aapt resource value: { 0x7f010003, 0x7f010004, 0x7f010005 }
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
