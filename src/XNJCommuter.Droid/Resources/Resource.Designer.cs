#pragma warning disable 1591

namespace XNJCommuter.Droid {
	
	
	/// <summary>
	///  Auto-generated resource holder class.
	/// </summary>
	/// <remarks>
	///  Unless creating Android Resources, this class will never be used.
	///  This class should not be modified.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
			global::com.refractored.fab.Resource.Attribute.fab_colorDisabled = global::XNJCommuter.Droid.Resource.Attribute.fab_colorDisabled;
			global::com.refractored.fab.Resource.Attribute.fab_colorNormal = global::XNJCommuter.Droid.Resource.Attribute.fab_colorNormal;
			global::com.refractored.fab.Resource.Attribute.fab_colorPressed = global::XNJCommuter.Droid.Resource.Attribute.fab_colorPressed;
			global::com.refractored.fab.Resource.Attribute.fab_colorRipple = global::XNJCommuter.Droid.Resource.Attribute.fab_colorRipple;
			global::com.refractored.fab.Resource.Attribute.fab_shadow = global::XNJCommuter.Droid.Resource.Attribute.fab_shadow;
			global::com.refractored.fab.Resource.Attribute.fab_size = global::XNJCommuter.Droid.Resource.Attribute.fab_size;
			global::com.refractored.fab.Resource.Attribute.layoutManager = global::XNJCommuter.Droid.Resource.Attribute.layoutManager;
			global::com.refractored.fab.Resource.Attribute.reverseLayout = global::XNJCommuter.Droid.Resource.Attribute.reverseLayout;
			global::com.refractored.fab.Resource.Attribute.spanCount = global::XNJCommuter.Droid.Resource.Attribute.spanCount;
			global::com.refractored.fab.Resource.Attribute.stackFromEnd = global::XNJCommuter.Droid.Resource.Attribute.stackFromEnd;
			global::com.refractored.fab.Resource.Color.fab_material_blue_500 = global::XNJCommuter.Droid.Resource.Color.fab_material_blue_500;
			global::com.refractored.fab.Resource.Dimension.fab_elevation_lollipop = global::XNJCommuter.Droid.Resource.Dimension.fab_elevation_lollipop;
			global::com.refractored.fab.Resource.Dimension.fab_scroll_threshold = global::XNJCommuter.Droid.Resource.Dimension.fab_scroll_threshold;
			global::com.refractored.fab.Resource.Dimension.fab_shadow_size = global::XNJCommuter.Droid.Resource.Dimension.fab_shadow_size;
			global::com.refractored.fab.Resource.Dimension.fab_size_mini = global::XNJCommuter.Droid.Resource.Dimension.fab_size_mini;
			global::com.refractored.fab.Resource.Dimension.fab_size_normal = global::XNJCommuter.Droid.Resource.Dimension.fab_size_normal;
			global::com.refractored.fab.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame = global::XNJCommuter.Droid.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame;
			global::com.refractored.fab.Resource.Drawable.fab_shadow = global::XNJCommuter.Droid.Resource.Drawable.fab_shadow;
			global::com.refractored.fab.Resource.Drawable.fab_shadow_mini = global::XNJCommuter.Droid.Resource.Drawable.fab_shadow_mini;
			global::com.refractored.fab.Resource.Id.item_touch_helper_previous_elevation = global::XNJCommuter.Droid.Resource.Id.item_touch_helper_previous_elevation;
			global::com.refractored.fab.Resource.Id.mini = global::XNJCommuter.Droid.Resource.Id.mini;
			global::com.refractored.fab.Resource.Id.normal = global::XNJCommuter.Droid.Resource.Id.normal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorDisabled = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_colorDisabled;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorNormal = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_colorNormal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorPressed = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_colorPressed;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorRipple = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_colorRipple;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_shadow = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_shadow;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_size = global::XNJCommuter.Droid.Resource.Styleable.FloatingActionButton_fab_size;
			global::com.refractored.fab.Resource.Styleable.RecyclerView = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_android_orientation = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView_android_orientation;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_layoutManager = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView_layoutManager;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_reverseLayout = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView_reverseLayout;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_spanCount = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView_spanCount;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_stackFromEnd = global::XNJCommuter.Droid.Resource.Styleable.RecyclerView_stackFromEnd;
		}
		
		public class Attribute {
			
			// aapt resource value: 2130771974
			public const int adSize = 2130771974;
			
			// aapt resource value: 2130771975
			public const int adSizes = 2130771975;
			
			// aapt resource value: 2130771976
			public const int adUnitId = 2130771976;
			
			// aapt resource value: 2130771971
			public const int buttonSize = 2130771971;
			
			// aapt resource value: 2130771970
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 2130771972
			public const int colorScheme = 2130771972;
			
			// aapt resource value: 2130771983
			public const int fab_colorDisabled = 2130771983;
			
			// aapt resource value: 2130771982
			public const int fab_colorNormal = 2130771982;
			
			// aapt resource value: 2130771981
			public const int fab_colorPressed = 2130771981;
			
			// aapt resource value: 2130771984
			public const int fab_colorRipple = 2130771984;
			
			// aapt resource value: 2130771985
			public const int fab_shadow = 2130771985;
			
			// aapt resource value: 2130771986
			public const int fab_size = 2130771986;
			
			// aapt resource value: 2130771969
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 2130771968
			public const int imageAspectRatioAdjust = 2130771968;
			
			// aapt resource value: 2130771977
			public const int layoutManager = 2130771977;
			
			// aapt resource value: 2130771979
			public const int reverseLayout = 2130771979;
			
			// aapt resource value: 2130771973
			public const int scopeUris = 2130771973;
			
			// aapt resource value: 2130771978
			public const int spanCount = 2130771978;
			
			// aapt resource value: 2130771980
			public const int stackFromEnd = 2130771980;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 2131099657
			public const int MaterialBlue = 2131099657;
			
			// aapt resource value: 2131099658
			public const int MaterialBluePressed = 2131099658;
			
			// aapt resource value: 2131099659
			public const int MaterialBlueRipple = 2131099659;
			
			// aapt resource value: 2131099660
			public const int MaterialRed = 2131099660;
			
			// aapt resource value: 2131099661
			public const int MaterialRedPressed = 2131099661;
			
			// aapt resource value: 2131099662
			public const int MaterialRedRipple = 2131099662;
			
			// aapt resource value: 2131099664
			public const int common_google_signin_btn_text_dark = 2131099664;
			
			// aapt resource value: 2131099648
			public const int common_google_signin_btn_text_dark_default = 2131099648;
			
			// aapt resource value: 2131099649
			public const int common_google_signin_btn_text_dark_disabled = 2131099649;
			
			// aapt resource value: 2131099650
			public const int common_google_signin_btn_text_dark_focused = 2131099650;
			
			// aapt resource value: 2131099651
			public const int common_google_signin_btn_text_dark_pressed = 2131099651;
			
			// aapt resource value: 2131099665
			public const int common_google_signin_btn_text_light = 2131099665;
			
			// aapt resource value: 2131099652
			public const int common_google_signin_btn_text_light_default = 2131099652;
			
			// aapt resource value: 2131099653
			public const int common_google_signin_btn_text_light_disabled = 2131099653;
			
			// aapt resource value: 2131099654
			public const int common_google_signin_btn_text_light_focused = 2131099654;
			
			// aapt resource value: 2131099655
			public const int common_google_signin_btn_text_light_pressed = 2131099655;
			
			// aapt resource value: 2131099666
			public const int common_google_signin_btn_tint = 2131099666;
			
			// aapt resource value: 2131099656
			public const int fab_material_blue_500 = 2131099656;
			
			// aapt resource value: 2131099663
			public const int splash_color = 2131099663;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 2131230727
			public const int fab_elevation_lollipop = 2131230727;
			
			// aapt resource value: 2131230726
			public const int fab_scroll_threshold = 2131230726;
			
			// aapt resource value: 2131230725
			public const int fab_shadow_size = 2131230725;
			
			// aapt resource value: 2131230724
			public const int fab_size_mini = 2131230724;
			
			// aapt resource value: 2131230723
			public const int fab_size_normal = 2131230723;
			
			// aapt resource value: 2131230720
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131230720;
			
			// aapt resource value: 2131230721
			public const int item_touch_helper_swipe_escape_max_velocity = 2131230721;
			
			// aapt resource value: 2131230722
			public const int item_touch_helper_swipe_escape_velocity = 2131230722;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 2130837504
			public const int alert = 2130837504;
			
			// aapt resource value: 2130837544
			public const int AlertIcon = 2130837544;
			
			// aapt resource value: 2130837545
			public const int androidwearicon = 2130837545;
			
			// aapt resource value: 2130837505
			public const int ArrowBack = 2130837505;
			
			// aapt resource value: 2130837506
			public const int ArrowDown = 2130837506;
			
			// aapt resource value: 2130837546
			public const int border = 2130837546;
			
			// aapt resource value: 2130837507
			public const int circle = 2130837507;
			
			// aapt resource value: 2130837508
			public const int circle_blue = 2130837508;
			
			// aapt resource value: 2130837509
			public const int common_full_open_on_phone = 2130837509;
			
			// aapt resource value: 2130837510
			public const int common_google_signin_btn_icon_dark = 2130837510;
			
			// aapt resource value: 2130837511
			public const int common_google_signin_btn_icon_dark_focused = 2130837511;
			
			// aapt resource value: 2130837512
			public const int common_google_signin_btn_icon_dark_normal = 2130837512;
			
			// aapt resource value: 2130837513
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837513;
			
			// aapt resource value: 2130837514
			public const int common_google_signin_btn_icon_disabled = 2130837514;
			
			// aapt resource value: 2130837515
			public const int common_google_signin_btn_icon_light = 2130837515;
			
			// aapt resource value: 2130837516
			public const int common_google_signin_btn_icon_light_focused = 2130837516;
			
			// aapt resource value: 2130837517
			public const int common_google_signin_btn_icon_light_normal = 2130837517;
			
			// aapt resource value: 2130837518
			public const int common_google_signin_btn_icon_light_normal_background = 2130837518;
			
			// aapt resource value: 2130837519
			public const int common_google_signin_btn_text_dark = 2130837519;
			
			// aapt resource value: 2130837520
			public const int common_google_signin_btn_text_dark_focused = 2130837520;
			
			// aapt resource value: 2130837521
			public const int common_google_signin_btn_text_dark_normal = 2130837521;
			
			// aapt resource value: 2130837522
			public const int common_google_signin_btn_text_dark_normal_background = 2130837522;
			
			// aapt resource value: 2130837523
			public const int common_google_signin_btn_text_disabled = 2130837523;
			
			// aapt resource value: 2130837524
			public const int common_google_signin_btn_text_light = 2130837524;
			
			// aapt resource value: 2130837525
			public const int common_google_signin_btn_text_light_focused = 2130837525;
			
			// aapt resource value: 2130837526
			public const int common_google_signin_btn_text_light_normal = 2130837526;
			
			// aapt resource value: 2130837527
			public const int common_google_signin_btn_text_light_normal_background = 2130837527;
			
			// aapt resource value: 2130837528
			public const int Commuter_Theme = 2130837528;
			
			// aapt resource value: 2130837529
			public const int fab_alerts = 2130837529;
			
			// aapt resource value: 2130837530
			public const int fab_shadow = 2130837530;
			
			// aapt resource value: 2130837531
			public const int fab_shadow_mini = 2130837531;
			
			// aapt resource value: 2130837532
			public const int flipButton = 2130837532;
			
			// aapt resource value: 2130837533
			public const int flipStationButton = 2130837533;
			
			// aapt resource value: 2130837534
			public const int fromToButton = 2130837534;
			
			// aapt resource value: 2130837535
			public const int googleg_disabled_color_18 = 2130837535;
			
			// aapt resource value: 2130837536
			public const int googleg_standard_color_18 = 2130837536;
			
			// aapt resource value: 2130837537
			public const int Icon = 2130837537;
			
			// aapt resource value: 2130837538
			public const int LiveDeparture_Image = 2130837538;
			
			// aapt resource value: 2130837539
			public const int Logo = 2130837539;
			
			// aapt resource value: 2130837540
			public const int NJCommuterWearAdvt = 2130837540;
			
			// aapt resource value: 2130837541
			public const int scheduleButton = 2130837541;
			
			// aapt resource value: 2130837542
			public const int Splash = 2130837542;
			
			// aapt resource value: 2130837543
			public const int SplashPic = 2130837543;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 2131296318
			public const int AlertsListResults = 2131296318;
			
			// aapt resource value: 2131296312
			public const int EndStationsView = 2131296312;
			
			// aapt resource value: 2131296307
			public const int ImgBackbutton = 2131296307;
			
			// aapt resource value: 2131296311
			public const int ImgShowEndStation = 2131296311;
			
			// aapt resource value: 2131296309
			public const int ListEndStations = 2131296309;
			
			// aapt resource value: 2131296274
			public const int LstAlerts = 2131296274;
			
			// aapt resource value: 2131296278
			public const int Text = 2131296278;
			
			// aapt resource value: 2131296279
			public const int Text1 = 2131296279;
			
			// aapt resource value: 2131296280
			public const int Text2 = 2131296280;
			
			// aapt resource value: 2131296308
			public const int TextViewBack = 2131296308;
			
			// aapt resource value: 2131296257
			public const int adjust_height = 2131296257;
			
			// aapt resource value: 2131296258
			public const int adjust_width = 2131296258;
			
			// aapt resource value: 2131296263
			public const int auto = 2131296263;
			
			// aapt resource value: 2131296306
			public const int btnAlert = 2131296306;
			
			// aapt resource value: 2131296303
			public const int btnCancelWearApp = 2131296303;
			
			// aapt resource value: 2131296317
			public const int btnDownload = 2131296317;
			
			// aapt resource value: 2131296298
			public const int btnFlipStation = 2131296298;
			
			// aapt resource value: 2131296296
			public const int btnFrom = 2131296296;
			
			// aapt resource value: 2131296294
			public const int btnGetLiveDepart = 2131296294;
			
			// aapt resource value: 2131296302
			public const int btnGetWearApp = 2131296302;
			
			// aapt resource value: 2131296293
			public const int btnLiveDepart = 2131296293;
			
			// aapt resource value: 2131296271
			public const int btnSchedule = 2131296271;
			
			// aapt resource value: 2131296314
			public const int btnShowDepartTime = 2131296314;
			
			// aapt resource value: 2131296304
			public const int btnShowSchedSub = 2131296304;
			
			// aapt resource value: 2131296297
			public const int btnTo = 2131296297;
			
			// aapt resource value: 2131296305
			public const int btnswap = 2131296305;
			
			// aapt resource value: 2131296282
			public const int circledImgBack = 2131296282;
			
			// aapt resource value: 2131296264
			public const int dark = 2131296264;
			
			// aapt resource value: 2131296300
			public const int dialog_imageview = 2131296300;
			
			// aapt resource value: 2131296295
			public const int fab = 2131296295;
			
			// aapt resource value: 2131296277
			public const int grdAlpha = 2131296277;
			
			// aapt resource value: 2131296275
			public const int grdAlphaPage = 2131296275;
			
			// aapt resource value: 2131296273
			public const int gridLayout1 = 2131296273;
			
			// aapt resource value: 2131296260
			public const int icon_only = 2131296260;
			
			// aapt resource value: 2131296289
			public const int imgArrowDown = 2131296289;
			
			// aapt resource value: 2131296256
			public const int item_touch_helper_previous_elevation = 2131296256;
			
			// aapt resource value: 2131296316
			public const int ivImage = 2131296316;
			
			// aapt resource value: 2131296291
			public const int layoutDepartTimes = 2131296291;
			
			// aapt resource value: 2131296287
			public const int layoutDown = 2131296287;
			
			// aapt resource value: 2131296265
			public const int light = 2131296265;
			
			// aapt resource value: 2131296286
			public const int linearCircledImgLayout = 2131296286;
			
			// aapt resource value: 2131296301
			public const int linearLayoutBtn = 2131296301;
			
			// aapt resource value: 2131296285
			public const int lstEndStations = 2131296285;
			
			// aapt resource value: 2131296276
			public const int lstStations = 2131296276;
			
			// aapt resource value: 2131296281
			public const int lytEndStations = 2131296281;
			
			// aapt resource value: 2131296266
			public const int mini = 2131296266;
			
			// aapt resource value: 2131296259
			public const int none = 2131296259;
			
			// aapt resource value: 2131296267
			public const int normal = 2131296267;
			
			// aapt resource value: 2131296270
			public const int ratingbar = 2131296270;
			
			// aapt resource value: 2131296268
			public const int relativeLayout1 = 2131296268;
			
			// aapt resource value: 2131296290
			public const int scrollDepartTimes = 2131296290;
			
			// aapt resource value: 2131296284
			public const int space1 = 2131296284;
			
			// aapt resource value: 2131296261
			public const int standard = 2131296261;
			
			// aapt resource value: 2131296315
			public const int textView1 = 2131296315;
			
			// aapt resource value: 2131296313
			public const int txtAbout = 2131296313;
			
			// aapt resource value: 2131296283
			public const int txtBack = 2131296283;
			
			// aapt resource value: 2131296292
			public const int txtDescription = 2131296292;
			
			// aapt resource value: 2131296288
			public const int txtGoingTo = 2131296288;
			
			// aapt resource value: 2131296272
			public const int txtHeader = 2131296272;
			
			// aapt resource value: 2131296269
			public const int txtHeader1 = 2131296269;
			
			// aapt resource value: 2131296310
			public const int txtShowEndStation = 2131296310;
			
			// aapt resource value: 2131296299
			public const int wbSched = 2131296299;
			
			// aapt resource value: 2131296262
			public const int wide = 2131296262;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 2130968576
			public const int google_play_services_version = 2130968576;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 2130903052
			public const int AboutActivity = 2130903052;
			
			// aapt resource value: 2130903040
			public const int AboutRating = 2130903040;
			
			// aapt resource value: 2130903041
			public const int alerts = 2130903041;
			
			// aapt resource value: 2130903053
			public const int AlertsActivity = 2130903053;
			
			// aapt resource value: 2130903054
			public const int AlertsAdapterActivity = 2130903054;
			
			// aapt resource value: 2130903042
			public const int alphaSelector = 2130903042;
			
			// aapt resource value: 2130903043
			public const int customAlertsList = 2130903043;
			
			// aapt resource value: 2130903049
			public const int DepartureList = 2130903049;
			
			// aapt resource value: 2130903044
			public const int DisplayDepartures = 2130903044;
			
			// aapt resource value: 2130903050
			public const int LiveDepartUI = 2130903050;
			
			// aapt resource value: 2130903045
			public const int LiveDeparture = 2130903045;
			
			// aapt resource value: 2130903046
			public const int Main = 2130903046;
			
			// aapt resource value: 2130903047
			public const int schedule = 2130903047;
			
			// aapt resource value: 2130903048
			public const int WearAppAdvt = 2130903048;
			
			// aapt resource value: 2130903051
			public const int WearDialogLayout = 2130903051;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 2131034129
			public const int accept = 2131034129;
			
			// aapt resource value: 2131034140
			public const int app_name = 2131034140;
			
			// aapt resource value: 2131034141
			public const int btnFromLbl = 2131034141;
			
			// aapt resource value: 2131034147
			public const int btnGetLiveDepart = 2131034147;
			
			// aapt resource value: 2131034146
			public const int btnLiveDepart = 2131034146;
			
			// aapt resource value: 2131034142
			public const int btnToLbl = 2131034142;
			
			// aapt resource value: 2131034113
			public const int common_google_play_services_enable_button = 2131034113;
			
			// aapt resource value: 2131034114
			public const int common_google_play_services_enable_text = 2131034114;
			
			// aapt resource value: 2131034115
			public const int common_google_play_services_enable_title = 2131034115;
			
			// aapt resource value: 2131034116
			public const int common_google_play_services_install_button = 2131034116;
			
			// aapt resource value: 2131034117
			public const int common_google_play_services_install_text = 2131034117;
			
			// aapt resource value: 2131034118
			public const int common_google_play_services_install_title = 2131034118;
			
			// aapt resource value: 2131034119
			public const int common_google_play_services_notification_ticker = 2131034119;
			
			// aapt resource value: 2131034112
			public const int common_google_play_services_unknown_issue = 2131034112;
			
			// aapt resource value: 2131034120
			public const int common_google_play_services_unsupported_text = 2131034120;
			
			// aapt resource value: 2131034121
			public const int common_google_play_services_update_button = 2131034121;
			
			// aapt resource value: 2131034122
			public const int common_google_play_services_update_text = 2131034122;
			
			// aapt resource value: 2131034123
			public const int common_google_play_services_update_title = 2131034123;
			
			// aapt resource value: 2131034124
			public const int common_google_play_services_updating_text = 2131034124;
			
			// aapt resource value: 2131034125
			public const int common_google_play_services_wear_update_text = 2131034125;
			
			// aapt resource value: 2131034126
			public const int common_open_on_phone = 2131034126;
			
			// aapt resource value: 2131034127
			public const int common_signin_button_text = 2131034127;
			
			// aapt resource value: 2131034128
			public const int common_signin_button_text_long = 2131034128;
			
			// aapt resource value: 2131034130
			public const int create_calendar_message = 2131034130;
			
			// aapt resource value: 2131034131
			public const int create_calendar_title = 2131034131;
			
			// aapt resource value: 2131034132
			public const int debug_menu_ad_information = 2131034132;
			
			// aapt resource value: 2131034133
			public const int debug_menu_creative_preview = 2131034133;
			
			// aapt resource value: 2131034134
			public const int debug_menu_title = 2131034134;
			
			// aapt resource value: 2131034135
			public const int debug_menu_troubleshooting = 2131034135;
			
			// aapt resource value: 2131034136
			public const int decline = 2131034136;
			
			// aapt resource value: 2131034149
			public const int destinationstation = 2131034149;
			
			// aapt resource value: 2131034144
			public const int fontFamily = 2131034144;
			
			// aapt resource value: 2131034145
			public const int fontSize = 2131034145;
			
			// aapt resource value: 2131034139
			public const int hello = 2131034139;
			
			// aapt resource value: 2131034143
			public const int lstStations = 2131034143;
			
			// aapt resource value: 2131034150
			public const int onebutton = 2131034150;
			
			// aapt resource value: 2131034148
			public const int originstation = 2131034148;
			
			// aapt resource value: 2131034137
			public const int store_picture_message = 2131034137;
			
			// aapt resource value: 2131034138
			public const int store_picture_title = 2131034138;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 2131165188
			public const int A_theme_Background = 2131165188;
			
			// aapt resource value: 2131165185
			public const int DroidTheme = 2131165185;
			
			// aapt resource value: 2131165187
			public const int MyTheme_Splash = 2131165187;
			
			// aapt resource value: 2131165186
			public const int SplashTheme_Droid = 2131165186;
			
			// aapt resource value: 2131165184
			public const int Theme_IAPTheme = 2131165184;
			
			// aapt resource value: 2131165191
			public const int button_text = 2131165191;
			
			// aapt resource value: 2131165190
			public const int descriptive_text = 2131165190;
			
			// aapt resource value: 2131165192
			public const int grid_background = 2131165192;
			
			// aapt resource value: 2131165189
			public const int header_text = 2131165189;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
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
			
			public static int[] FloatingActionButton = new int[] {
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986};
			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			public static int[] RecyclerView = new int[] {
					16842948,
					16842993,
					2130771977,
					2130771978,
					2130771979,
					2130771980};
			
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 2
			public const int FloatingActionButton_fab_colorDisabled = 2;
			
			// aapt resource value: 1
			public const int FloatingActionButton_fab_colorNormal = 1;
			
			// aapt resource value: 0
			public const int FloatingActionButton_fab_colorPressed = 0;
			
			// aapt resource value: 3
			public const int FloatingActionButton_fab_colorRipple = 3;
			
			// aapt resource value: 4
			public const int FloatingActionButton_fab_shadow = 4;
			
			// aapt resource value: 5
			public const int FloatingActionButton_fab_size = 5;
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			// aapt resource value: 1
			public const int RecyclerView_android_descendantFocusability = 1;
			
			// aapt resource value: 0
			public const int RecyclerView_android_orientation = 0;
			
			// aapt resource value: 2
			public const int RecyclerView_layoutManager = 2;
			
			// aapt resource value: 4
			public const int RecyclerView_reverseLayout = 4;
			
			// aapt resource value: 3
			public const int RecyclerView_spanCount = 3;
			
			// aapt resource value: 5
			public const int RecyclerView_stackFromEnd = 5;
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
