#pragma warning disable 1591

namespace KeepInCalendar {
	
	
	/// <summary>
	/// Class containing all the designer generated references to resources compiled into the application.
	/// </summary>
	public partial class Resource {
		
		public class Array {
			
			// aapt resource value: 0x7f0b0001
			public const int eventDeleteMenuItems = 2131427329;
			
			// aapt resource value: 0x7f0b0000
			public const int eventMenuItems = 2131427328;
			
			// aapt resource value: 0x7f0b0002
			public const int menu = 2131427330;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f0c0001
			public const int blue_500 = 2131492865;
			
			// aapt resource value: 0x7f0c0000
			public const int primary = 2131492864;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0e0068
			public const int CatListView = 2131624040;
			
			// aapt resource value: 0x7f0e0056
			public const int CatPageListView = 2131624022;
			
			// aapt resource value: 0x7f0e00ae
			public const int ContentView = 2131624110;
			
			// aapt resource value: 0x7f0e0072
			public const int DateListView = 2131624050;
			
			// aapt resource value: 0x7f0e006f
			public const int FavListView = 2131624047;
			
			// aapt resource value: 0x7f0e006e
			public const int FavPanel = 2131624046;
			
			// aapt resource value: 0x7f0e0070
			public const int HomeLayout = 2131624048;
			
			// aapt resource value: 0x7f0e0054
			public const int MainLayout = 2131624020;
			
			// aapt resource value: 0x7f0e006a
			public const int NoFavPanel = 2131624042;
			
			// aapt resource value: 0x7f0e00af
			public const int Photo = 2131624111;
			
			// aapt resource value: 0x7f0e0086
			public const int action0 = 2131624070;
			
			// aapt resource value: 0x7f0e0045
			public const int action_bar = 2131624005;
			
			// aapt resource value: 0x7f0e0000
			public const int action_bar_activity_content = 2131623936;
			
			// aapt resource value: 0x7f0e0044
			public const int action_bar_container = 2131624004;
			
			// aapt resource value: 0x7f0e0040
			public const int action_bar_root = 2131624000;
			
			// aapt resource value: 0x7f0e0001
			public const int action_bar_spinner = 2131623937;
			
			// aapt resource value: 0x7f0e0026
			public const int action_bar_subtitle = 2131623974;
			
			// aapt resource value: 0x7f0e0025
			public const int action_bar_title = 2131623973;
			
			// aapt resource value: 0x7f0e0046
			public const int action_context_bar = 2131624006;
			
			// aapt resource value: 0x7f0e008a
			public const int action_divider = 2131624074;
			
			// aapt resource value: 0x7f0e0002
			public const int action_menu_divider = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int action_menu_presenter = 2131623939;
			
			// aapt resource value: 0x7f0e0042
			public const int action_mode_bar = 2131624002;
			
			// aapt resource value: 0x7f0e0041
			public const int action_mode_bar_stub = 2131624001;
			
			// aapt resource value: 0x7f0e0027
			public const int action_mode_close_button = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int activity_chooser_view_content = 2131623976;
			
			// aapt resource value: 0x7f0e0009
			public const int adjust_height = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int adjust_width = 2131623946;
			
			// aapt resource value: 0x7f0e0034
			public const int alertTitle = 2131623988;
			
			// aapt resource value: 0x7f0e001d
			public const int always = 2131623965;
			
			// aapt resource value: 0x7f0e001a
			public const int beginning = 2131623962;
			
			// aapt resource value: 0x7f0e0023
			public const int bold = 2131623971;
			
			// aapt resource value: 0x7f0e0073
			public const int bottomToolbar = 2131624051;
			
			// aapt resource value: 0x7f0e002f
			public const int buttonPanel = 2131623983;
			
			// aapt resource value: 0x7f0e0087
			public const int cancel_action = 2131624071;
			
			// aapt resource value: 0x7f0e007d
			public const int cardview = 2131624061;
			
			// aapt resource value: 0x7f0e0078
			public const int catImage = 2131624056;
			
			// aapt resource value: 0x7f0e00aa
			public const int catListAd = 2131624106;
			
			// aapt resource value: 0x7f0e007c
			public const int catListItemDate = 2131624060;
			
			// aapt resource value: 0x7f0e007a
			public const int catListItemImage = 2131624058;
			
			// aapt resource value: 0x7f0e007b
			public const int catListItemTitle = 2131624059;
			
			// aapt resource value: 0x7f0e0055
			public const int catListProgressBar = 2131624021;
			
			// aapt resource value: 0x7f0e00a3
			public const int catProgressBar = 2131624099;
			
			// aapt resource value: 0x7f0e0079
			public const int catTitle = 2131624057;
			
			// aapt resource value: 0x7f0e00a2
			public const int categoriesListView = 2131624098;
			
			// aapt resource value: 0x7f0e003d
			public const int checkbox = 2131623997;
			
			// aapt resource value: 0x7f0e008d
			public const int chronometer = 2131624077;
			
			// aapt resource value: 0x7f0e001e
			public const int collapseActionView = 2131623966;
			
			// aapt resource value: 0x7f0e0035
			public const int contentPanel = 2131623989;
			
			// aapt resource value: 0x7f0e0065
			public const int content_frame = 2131624037;
			
			// aapt resource value: 0x7f0e0071
			public const int ctrlActivityIndicator = 2131624049;
			
			// aapt resource value: 0x7f0e0067
			public const int ctrlCatActivityIndicator = 2131624039;
			
			// aapt resource value: 0x7f0e003b
			public const int custom = 2131623995;
			
			// aapt resource value: 0x7f0e003a
			public const int customPanel = 2131623994;
			
			// aapt resource value: 0x7f0e007e
			public const int dateImage = 2131624062;
			
			// aapt resource value: 0x7f0e009f
			public const int dateListView = 2131624095;
			
			// aapt resource value: 0x7f0e007f
			public const int dateTitle = 2131624063;
			
			// aapt resource value: 0x7f0e0043
			public const int decor_content_parent = 2131624003;
			
			// aapt resource value: 0x7f0e002b
			public const int default_activity_button = 2131623979;
			
			// aapt resource value: 0x7f0e0080
			public const int detailCatImage = 2131624064;
			
			// aapt resource value: 0x7f0e005e
			public const int detailCatListView = 2131624030;
			
			// aapt resource value: 0x7f0e005d
			public const int detailDate = 2131624029;
			
			// aapt resource value: 0x7f0e005f
			public const int detailDesc = 2131624031;
			
			// aapt resource value: 0x7f0e0058
			public const int detailImage = 2131624024;
			
			// aapt resource value: 0x7f0e0059
			public const int detailProgressBar = 2131624025;
			
			// aapt resource value: 0x7f0e005c
			public const int detailTitle = 2131624028;
			
			// aapt resource value: 0x7f0e000f
			public const int disableHome = 2131623951;
			
			// aapt resource value: 0x7f0e00a8
			public const int dt_catlist_listView = 2131624104;
			
			// aapt resource value: 0x7f0e0047
			public const int edit_query = 2131624007;
			
			// aapt resource value: 0x7f0e001b
			public const int end = 2131623963;
			
			// aapt resource value: 0x7f0e0092
			public const int end_padder = 2131624082;
			
			// aapt resource value: 0x7f0e0029
			public const int expand_activities_button = 2131623977;
			
			// aapt resource value: 0x7f0e003c
			public const int expanded_menu = 2131623996;
			
			// aapt resource value: 0x7f0e0069
			public const int favListProgressBar = 2131624041;
			
			// aapt resource value: 0x7f0e00a6
			public const int favPanel = 2131624102;
			
			// aapt resource value: 0x7f0e00a7
			public const int favProgressBar = 2131624103;
			
			// aapt resource value: 0x7f0e00a4
			public const int favoritesListView = 2131624100;
			
			// aapt resource value: 0x7f0e0004
			public const int home = 2131623940;
			
			// aapt resource value: 0x7f0e0010
			public const int homeAsUp = 2131623952;
			
			// aapt resource value: 0x7f0e002d
			public const int icon = 2131623981;
			
			// aapt resource value: 0x7f0e001f
			public const int ifRoom = 2131623967;
			
			// aapt resource value: 0x7f0e002a
			public const int image = 2131623978;
			
			// aapt resource value: 0x7f0e006c
			public const int imageView1 = 2131624044;
			
			// aapt resource value: 0x7f0e0091
			public const int info = 2131624081;
			
			// aapt resource value: 0x7f0e0076
			public const int intercept_suggestion_comment = 2131624054;
			
			// aapt resource value: 0x7f0e0077
			public const int intercept_suggestion_done = 2131624055;
			
			// aapt resource value: 0x7f0e0074
			public const int intercept_suggestion_header = 2131624052;
			
			// aapt resource value: 0x7f0e0075
			public const int intercept_suggestion_id = 2131624053;
			
			// aapt resource value: 0x7f0e0024
			public const int italic = 2131623972;
			
			// aapt resource value: 0x7f0e008b
			public const int line1 = 2131624075;
			
			// aapt resource value: 0x7f0e008f
			public const int line3 = 2131624079;
			
			// aapt resource value: 0x7f0e006b
			public const int linearLayout1 = 2131624043;
			
			// aapt resource value: 0x7f0e000c
			public const int listMode = 2131623948;
			
			// aapt resource value: 0x7f0e002c
			public const int list_item = 2131623980;
			
			// aapt resource value: 0x7f0e0094
			public const int listview_background_shape = 2131624084;
			
			// aapt resource value: 0x7f0e005a
			public const int main_scroll = 2131624026;
			
			// aapt resource value: 0x7f0e0057
			public const int mainlayout = 2131624023;
			
			// aapt resource value: 0x7f0e0089
			public const int media_actions = 2131624073;
			
			// aapt resource value: 0x7f0e0099
			public const int menu_about = 2131624089;
			
			// aapt resource value: 0x7f0e0097
			public const int menu_add = 2131624087;
			
			// aapt resource value: 0x7f0e009a
			public const int menu_back = 2131624090;
			
			// aapt resource value: 0x7f0e0096
			public const int menu_export = 2131624086;
			
			// aapt resource value: 0x7f0e009b
			public const int menu_home = 2131624091;
			
			// aapt resource value: 0x7f0e009d
			public const int menu_next = 2131624093;
			
			// aapt resource value: 0x7f0e0098
			public const int menu_search = 2131624088;
			
			// aapt resource value: 0x7f0e009e
			public const int menu_searchOnPage = 2131624094;
			
			// aapt resource value: 0x7f0e009c
			public const int menu_select = 2131624092;
			
			// aapt resource value: 0x7f0e0095
			public const int menu_share = 2131624085;
			
			// aapt resource value: 0x7f0e00b1
			public const int menuitem_home = 2131624113;
			
			// aapt resource value: 0x7f0e00b3
			public const int menuitem_next = 2131624115;
			
			// aapt resource value: 0x7f0e00b0
			public const int menuitem_prev = 2131624112;
			
			// aapt resource value: 0x7f0e00b2
			public const int menuitem_select_date = 2131624114;
			
			// aapt resource value: 0x7f0e001c
			public const int middle = 2131623964;
			
			// aapt resource value: 0x7f0e0015
			public const int multiply = 2131623957;
			
			// aapt resource value: 0x7f0e0020
			public const int never = 2131623968;
			
			// aapt resource value: 0x7f0e00a5
			public const int noFavPanel = 2131624101;
			
			// aapt resource value: 0x7f0e00a1
			public const int noInternet = 2131624097;
			
			// aapt resource value: 0x7f0e0083
			public const int noInternetPanel = 2131624067;
			
			// aapt resource value: 0x7f0e00ac
			public const int noInternetPanel_textView = 2131624108;
			
			// aapt resource value: 0x7f0e0084
			public const int noInternetTextView = 2131624068;
			
			// aapt resource value: 0x7f0e000b
			public const int none = 2131623947;
			
			// aapt resource value: 0x7f0e000d
			public const int normal = 2131623949;
			
			// aapt resource value: 0x7f0e0081
			public const int otherListItemImage = 2131624065;
			
			// aapt resource value: 0x7f0e0082
			public const int otherListItemTitle = 2131624066;
			
			// aapt resource value: 0x7f0e0060
			public const int otherListView = 2131624032;
			
			// aapt resource value: 0x7f0e005b
			public const int padding_layout = 2131624027;
			
			// aapt resource value: 0x7f0e0062
			public const int pager = 2131624034;
			
			// aapt resource value: 0x7f0e0031
			public const int parentPanel = 2131623985;
			
			// aapt resource value: 0x7f0e0005
			public const int progress_circular = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int progress_horizontal = 2131623942;
			
			// aapt resource value: 0x7f0e00a9
			public const int progress_spinner_catlist = 2131624105;
			
			// aapt resource value: 0x7f0e00ab
			public const int progress_spinner_searchpage = 2131624107;
			
			// aapt resource value: 0x7f0e0093
			public const int psts_tab_title = 2131624083;
			
			// aapt resource value: 0x7f0e003f
			public const int radio = 2131623999;
			
			// aapt resource value: 0x7f0e0016
			public const int screen = 2131623958;
			
			// aapt resource value: 0x7f0e0039
			public const int scrollIndicatorDown = 2131623993;
			
			// aapt resource value: 0x7f0e0036
			public const int scrollIndicatorUp = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int scrollView = 2131623991;
			
			// aapt resource value: 0x7f0e00ad
			public const int search = 2131624109;
			
			// aapt resource value: 0x7f0e0063
			public const int searchListProgressBar = 2131624035;
			
			// aapt resource value: 0x7f0e0064
			public const int searchListView = 2131624036;
			
			// aapt resource value: 0x7f0e0049
			public const int search_badge = 2131624009;
			
			// aapt resource value: 0x7f0e0048
			public const int search_bar = 2131624008;
			
			// aapt resource value: 0x7f0e004a
			public const int search_button = 2131624010;
			
			// aapt resource value: 0x7f0e004f
			public const int search_close_btn = 2131624015;
			
			// aapt resource value: 0x7f0e004b
			public const int search_edit_frame = 2131624011;
			
			// aapt resource value: 0x7f0e0051
			public const int search_go_btn = 2131624017;
			
			// aapt resource value: 0x7f0e004c
			public const int search_mag_icon = 2131624012;
			
			// aapt resource value: 0x7f0e004d
			public const int search_plate = 2131624013;
			
			// aapt resource value: 0x7f0e004e
			public const int search_src_text = 2131624014;
			
			// aapt resource value: 0x7f0e0052
			public const int search_voice_btn = 2131624018;
			
			// aapt resource value: 0x7f0e0053
			public const int select_dialog_listview = 2131624019;
			
			// aapt resource value: 0x7f0e003e
			public const int shortcut = 2131623998;
			
			// aapt resource value: 0x7f0e0011
			public const int showCustom = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int showHome = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int showTitle = 2131623955;
			
			// aapt resource value: 0x7f0e0030
			public const int spacer = 2131623984;
			
			// aapt resource value: 0x7f0e0007
			public const int split_action_bar = 2131623943;
			
			// aapt resource value: 0x7f0e0017
			public const int src_atop = 2131623959;
			
			// aapt resource value: 0x7f0e0018
			public const int src_in = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int src_over = 2131623961;
			
			// aapt resource value: 0x7f0e0088
			public const int status_bar_latest_event_content = 2131624072;
			
			// aapt resource value: 0x7f0e0050
			public const int submit_area = 2131624016;
			
			// aapt resource value: 0x7f0e000e
			public const int tabMode = 2131623950;
			
			// aapt resource value: 0x7f0e0061
			public const int tabs = 2131624033;
			
			// aapt resource value: 0x7f0e0090
			public const int text = 2131624080;
			
			// aapt resource value: 0x7f0e008e
			public const int text2 = 2131624078;
			
			// aapt resource value: 0x7f0e0038
			public const int textSpacerNoButtons = 2131623992;
			
			// aapt resource value: 0x7f0e006d
			public const int textView1 = 2131624045;
			
			// aapt resource value: 0x7f0e008c
			public const int time = 2131624076;
			
			// aapt resource value: 0x7f0e002e
			public const int title = 2131623982;
			
			// aapt resource value: 0x7f0e0033
			public const int title_template = 2131623987;
			
			// aapt resource value: 0x7f0e00a0
			public const int todayProgressBar = 2131624096;
			
			// aapt resource value: 0x7f0e0066
			public const int toolbar = 2131624038;
			
			// aapt resource value: 0x7f0e0032
			public const int topPanel = 2131623986;
			
			// aapt resource value: 0x7f0e0085
			public const int tryAgainButton = 2131624069;
			
			// aapt resource value: 0x7f0e0008
			public const int up = 2131623944;
			
			// aapt resource value: 0x7f0e0014
			public const int useLogo = 2131623956;
			
			// aapt resource value: 0x7f0e0021
			public const int withText = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int wrap_content = 2131623970;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityDefaultDur = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int abc_config_activityShortDur = 2131361795;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_max_action_buttons = 2131361793;
			
			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;
			
			// aapt resource value: 0x7f0a0000
			public const int google_play_services_version = 2131361792;
			
			// aapt resource value: 0x7f0a0005
			public const int status_bar_notification_info_maxnum = 2131361797;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f04003d
			public const int DetailCat_ListView = 2130968637;
			
			// aapt resource value: 0x7f040039
			public const int DetailCategory = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int SearchActivitys = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int SettingsActivitys = 2130968635;
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_expanded_menu_layout = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_icon = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_layout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_radio = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_popup_menu_item_layout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_screen_content_include = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_screen_simple = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_simple_overlay_action_mode = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_toolbar = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_search_dropdown_item_icons_2line = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_search_view = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_select_dialog_material = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int activity_catList = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int activity_detail = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int activity_main = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int activity_search = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int activity_settings = 2130968605;
			
			// aapt resource value: 0x7f040037
			public const int fragment_cat_list = 2130968631;
			
			// aapt resource value: 0x7f04001e
			public const int fragment_categories = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int fragment_favorites = 2130968607;
			
			// aapt resource value: 0x7f040038
			public const int fragment_favorites_list = 2130968632;
			
			// aapt resource value: 0x7f040020
			public const int fragment_home = 2130968608;
			
			// aapt resource value: 0x7f040036
			public const int fragment_today = 2130968630;
			
			// aapt resource value: 0x7f040021
			public const int intercept_suggestion_layout = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int item_catListView = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int item_catPageListView = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int item_dateListView = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int item_detailCatListView = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int item_otherListView = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int nointernet = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int notification_media_action = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int notification_media_cancel_action = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int notification_template_big_media = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int notification_template_big_media_narrow = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int notification_template_lines = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int notification_template_media = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int notification_template_part_chronometer = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int notification_template_part_time = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int psts_tab = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int select_dialog_item_material = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int select_dialog_multichoice_material = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int select_dialog_singlechoice_material = 2130968627;
			
			// aapt resource value: 0x7f04003c
			public const int setting_custom = 2130968636;
			
			// aapt resource value: 0x7f040034
			public const int support_simple_spinner_dropdown_item = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int toolbar = 2130968629;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f100000
			public const int DetailActivityMenu = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int MainActivityMenu = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int MainBottomActivityMenu = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int SearchActivityMenu = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int TodayToolbarMenu = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int main_menu = 2131755013;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int Icon = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Logo = 2130903041;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f070000
			public const int gtm_analytics = 2131165184;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f080026
			public const int abc_action_bar_home_description = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int abc_action_bar_home_description_format = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int abc_action_bar_home_subtitle_description_format = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int abc_action_bar_up_description = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int abc_action_menu_overflow_description = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int abc_action_mode_done = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int abc_activity_chooser_view_see_all = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int abc_activitychooserview_choose_application = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int abc_capital_off = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int abc_capital_on = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int abc_search_hint = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int abc_searchview_description_clear = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int abc_searchview_description_query = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int abc_searchview_description_search = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int abc_searchview_description_submit = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int abc_searchview_description_voice = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int abc_shareactionprovider_share_with = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int abc_shareactionprovider_share_with_application = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int abc_toolbar_collapse_description = 2131230776;
			
			// aapt resource value: 0x7f080022
			public const int accept = 2131230754;
			
			// aapt resource value: 0x7f08003b
			public const int app_name = 2131230779;
			
			// aapt resource value: 0x7f080001
			public const int auth_google_play_services_client_facebook_display_name = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int auth_google_play_services_client_google_display_name = 2131230720;
			
			// aapt resource value: 0x7f080004
			public const int common_android_wear_notification_needs_update_text = 2131230724;
			
			// aapt resource value: 0x7f080011
			public const int common_android_wear_update_text = 2131230737;
			
			// aapt resource value: 0x7f08000f
			public const int common_android_wear_update_title = 2131230735;
			
			// aapt resource value: 0x7f08001d
			public const int common_google_play_services_api_unavailable_text = 2131230749;
			
			// aapt resource value: 0x7f08000d
			public const int common_google_play_services_enable_button = 2131230733;
			
			// aapt resource value: 0x7f08000c
			public const int common_google_play_services_enable_text = 2131230732;
			
			// aapt resource value: 0x7f08000b
			public const int common_google_play_services_enable_title = 2131230731;
			
			// aapt resource value: 0x7f080006
			public const int common_google_play_services_error_notification_requested_by_msg = 2131230726;
			
			// aapt resource value: 0x7f08000a
			public const int common_google_play_services_install_button = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int common_google_play_services_install_text_phone = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int common_google_play_services_install_text_tablet = 2131230729;
			
			// aapt resource value: 0x7f080007
			public const int common_google_play_services_install_title = 2131230727;
			
			// aapt resource value: 0x7f080017
			public const int common_google_play_services_invalid_account_text = 2131230743;
			
			// aapt resource value: 0x7f080016
			public const int common_google_play_services_invalid_account_title = 2131230742;
			
			// aapt resource value: 0x7f080005
			public const int common_google_play_services_needs_enabling_title = 2131230725;
			
			// aapt resource value: 0x7f080015
			public const int common_google_play_services_network_error_text = 2131230741;
			
			// aapt resource value: 0x7f080014
			public const int common_google_play_services_network_error_title = 2131230740;
			
			// aapt resource value: 0x7f080003
			public const int common_google_play_services_notification_needs_update_title = 2131230723;
			
			// aapt resource value: 0x7f080002
			public const int common_google_play_services_notification_ticker = 2131230722;
			
			// aapt resource value: 0x7f08001f
			public const int common_google_play_services_sign_in_failed_text = 2131230751;
			
			// aapt resource value: 0x7f08001e
			public const int common_google_play_services_sign_in_failed_title = 2131230750;
			
			// aapt resource value: 0x7f080018
			public const int common_google_play_services_unknown_issue = 2131230744;
			
			// aapt resource value: 0x7f08001a
			public const int common_google_play_services_unsupported_text = 2131230746;
			
			// aapt resource value: 0x7f080019
			public const int common_google_play_services_unsupported_title = 2131230745;
			
			// aapt resource value: 0x7f08001b
			public const int common_google_play_services_update_button = 2131230747;
			
			// aapt resource value: 0x7f080010
			public const int common_google_play_services_update_text = 2131230736;
			
			// aapt resource value: 0x7f08000e
			public const int common_google_play_services_update_title = 2131230734;
			
			// aapt resource value: 0x7f080013
			public const int common_google_play_services_updating_text = 2131230739;
			
			// aapt resource value: 0x7f080012
			public const int common_google_play_services_updating_title = 2131230738;
			
			// aapt resource value: 0x7f08001c
			public const int common_open_on_phone = 2131230748;
			
			// aapt resource value: 0x7f080025
			public const int create_calendar_message = 2131230757;
			
			// aapt resource value: 0x7f080024
			public const int create_calendar_title = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int decline = 2131230755;
			
			// aapt resource value: 0x7f08003a
			public const int library_name = 2131230778;
			
			// aapt resource value: 0x7f08003c
			public const int sharePicture = 2131230780;
			
			// aapt resource value: 0x7f080039
			public const int status_bar_notification_info_overflow = 2131230777;
			
			// aapt resource value: 0x7f080021
			public const int store_picture_message = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int store_picture_title = 2131230752;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
