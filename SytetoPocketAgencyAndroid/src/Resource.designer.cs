#pragma warning disable 1591

namespace Syteto.PocketAgency.Android {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::Gcm.Client.Resource.String.library_name = global::Syteto.PocketAgency.Android.Resource.String.library_name;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsDividerColor = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsDividerColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsDividerPadding = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsDividerPadding;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsIndicatorColor = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsIndicatorColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsIndicatorHeight = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsIndicatorHeight;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsScrollOffset = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsScrollOffset;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsShouldExpand = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsShouldExpand;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsTabBackground = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsTabBackground;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsTabPaddingLeftRight = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsTabPaddingLeftRight;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsTextAllCaps = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsTextAllCaps;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsUnderlineColor = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsUnderlineColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Attribute.pstsUnderlineHeight = global::Syteto.PocketAgency.Android.Resource.Attribute.pstsUnderlineHeight;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Color.background_tab_pressed = global::Syteto.PocketAgency.Android.Resource.Color.background_tab_pressed;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Drawable.pagerslidingtabstrip_background_tab = global::Syteto.PocketAgency.Android.Resource.Drawable.pagerslidingtabstrip_background_tab;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Layout.pagerslidingtabstrip_texttab = global::Syteto.PocketAgency.Android.Resource.Layout.pagerslidingtabstrip_texttab;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.String.ApplicationName = global::Syteto.PocketAgency.Android.Resource.String.ApplicationName;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.String.Hello = global::Syteto.PocketAgency.Android.Resource.String.Hello;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsDividerColor = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsDividerColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsDividerPadding = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsDividerPadding;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsIndicatorColor = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsIndicatorColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsIndicatorHeight = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsIndicatorHeight;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsScrollOffset = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsScrollOffset;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsShouldExpand = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsShouldExpand;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsTabBackground = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsTabBackground;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsTabPaddingLeftRight = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsTabPaddingLeftRight;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsTextAllCaps = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsTextAllCaps;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsUnderlineColor = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsUnderlineColor;
            global::Library.Android.Widget.PagerSlidingTabStrip.Resource.Styleable.PagerSlidingTabStrip_pstsUnderlineHeight = global::Syteto.PocketAgency.Android.Resource.Styleable.PagerSlidingTabStrip_pstsUnderlineHeight;
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7f040000
            public const int abc_fade_in = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_fade_out = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int abc_slide_in_bottom = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int abc_slide_in_top = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int abc_slide_out_bottom = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int abc_slide_out_top = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int PushDownIn = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int PushDownOut = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int PushUpIn = 2130968584;
            
            // aapt resource value: 0x7f040009
            public const int PushUpOut = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int abc_slide_down_out = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int abc_slide_in_left = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int abc_slide_out_left = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public const int abc_slide_up_in = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public const int activity_slide_up = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public const int anim_slide_in_left = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int anim_slide_out_left = 2130968592;
            
            // aapt resource value: 0x7f040011
            public const int CoachMarkActivityDesceAnimation = 2130968593;
            
            // aapt resource value: 0x7f040012
            public const int CoachMarkActivityEntrarAnimation = 2130968594;
            
            // aapt resource value: 0x7f040013
            public const int fadein = 2130968595;
            
            // aapt resource value: 0x7f040014
            public const int fadeout = 2130968596;
            
            // aapt resource value: 0x7f040015
            public const int InstallationNumberCoachMarkTranslateLeft = 2130968597;
            
            // aapt resource value: 0x7f040016
            public const int InstallationNumberCoachMarkTranslateLeftExit = 2130968598;
            
            // aapt resource value: 0x7f040017
            public const int no_animation = 2130968599;
            
            // aapt resource value: 0x7f040018
            public const int right_in = 2130968600;
            
            // aapt resource value: 0x7f040019
            public const int right_out = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int slide_in_back = 2130968602;
            
            // aapt resource value: 0x7f04001b
            public const int slide_out_back = 2130968603;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public partial class Array {
            
            // aapt resource value: 0x7f0c0000
            public const int AttendanceList = 2131492864;
            
            // aapt resource value: 0x7f0c0003
            public const int AttendanceList_Debt = 2131492867;
            
            // aapt resource value: 0x7f0c0004
            public const int AttendanceList_History = 2131492868;
            
            // aapt resource value: 0x7f0c0002
            public const int AttendanceList_PowerMeasurement = 2131492866;
            
            // aapt resource value: 0x7f0c0001
            public const int AttendanceList_PowerOutage = 2131492865;
            
            // aapt resource value: 0x7f0c0019
            public const int CandlePowerList = 2131492889;
            
            // aapt resource value: 0x7f0c0058
            public const int DamageCauseArray = 2131492952;
            
            // aapt resource value: 0x7f0c0050
            public const int Hint1_Items = 2131492944;
            
            // aapt resource value: 0x7f0c0051
            public const int Hint2_Items = 2131492945;
            
            // aapt resource value: 0x7f0c0052
            public const int Hint3_Items = 2131492946;
            
            // aapt resource value: 0x7f0c0053
            public const int Hint4_Items = 2131492947;
            
            // aapt resource value: 0x7f0c0054
            public const int Hint5_Items = 2131492948;
            
            // aapt resource value: 0x7f0c001a
            public const int List_AirConditioning = 2131492890;
            
            // aapt resource value: 0x7f0c0040
            public const int List_Answering = 2131492928;
            
            // aapt resource value: 0x7f0c0033
            public const int List_Blender = 2131492915;
            
            // aapt resource value: 0x7f0c0023
            public const int List_Boiler = 2131492899;
            
            // aapt resource value: 0x7f0c0039
            public const int List_ClockRadio = 2131492921;
            
            // aapt resource value: 0x7f0c003f
            public const int List_ClothesDryer = 2131492927;
            
            // aapt resource value: 0x7f0c0031
            public const int List_ClothesWasher = 2131492913;
            
            // aapt resource value: 0x7f0c001d
            public const int List_CoffeePot = 2131492893;
            
            // aapt resource value: 0x7f0c0020
            public const int List_Computer = 2131492896;
            
            // aapt resource value: 0x7f0c0043
            public const int List_CordlessPhone = 2131492931;
            
            // aapt resource value: 0x7f0c002a
            public const int List_Drill = 2131492906;
            
            // aapt resource value: 0x7f0c003d
            public const int List_Dryer = 2131492925;
            
            // aapt resource value: 0x7f0c0045
            public const int List_ElectricFaucet = 2131492933;
            
            // aapt resource value: 0x7f0c0028
            public const int List_ElectricOven = 2131492904;
            
            // aapt resource value: 0x7f0c0027
            public const int List_ElectricStove = 2131492903;
            
            // aapt resource value: 0x7f0c003a
            public const int List_ElectricalRepellent = 2131492922;
            
            // aapt resource value: 0x7f0c0022
            public const int List_Epilator = 2131492898;
            
            // aapt resource value: 0x7f0c0046
            public const int List_Fan = 2131492934;
            
            // aapt resource value: 0x7f0c0025
            public const int List_Fax = 2131492901;
            
            // aapt resource value: 0x7f0c0024
            public const int List_FloorPolisher = 2131492900;
            
            // aapt resource value: 0x7f0c0029
            public const int List_Freezer = 2131492905;
            
            // aapt resource value: 0x7f0c0041
            public const int List_Hacksaw = 2131492929;
            
            // aapt resource value: 0x7f0c003e
            public const int List_Hairdryer = 2131492926;
            
            // aapt resource value: 0x7f0c0026
            public const int List_Iron = 2131492902;
            
            // aapt resource value: 0x7f0c0030
            public const int List_LampFlu20w = 2131492912;
            
            // aapt resource value: 0x7f0c002f
            public const int List_LampFlu40w = 2131492911;
            
            // aapt resource value: 0x7f0c002d
            public const int List_LampInc100w = 2131492909;
            
            // aapt resource value: 0x7f0c002e
            public const int List_LampInc60w = 2131492910;
            
            // aapt resource value: 0x7f0c0021
            public const int List_LawnMower = 2131492897;
            
            // aapt resource value: 0x7f0c0036
            public const int List_MicroSystem = 2131492918;
            
            // aapt resource value: 0x7f0c0035
            public const int List_Microwave = 2131492917;
            
            // aapt resource value: 0x7f0c0037
            public const int List_MiniSystem = 2131492919;
            
            // aapt resource value: 0x7f0c001c
            public const int List_Mixer = 2131492892;
            
            // aapt resource value: 0x7f0c001e
            public const int List_MobilePhoneCharger = 2131492894;
            
            // aapt resource value: 0x7f0c0038
            public const int List_Nebulizer = 2131492920;
            
            // aapt resource value: 0x7f0c002c
            public const int List_Printer = 2131492908;
            
            // aapt resource value: 0x7f0c002b
            public const int List_Refrigerator = 2131492907;
            
            // aapt resource value: 0x7f0c003b
            public const int List_Sandwich = 2131492923;
            
            // aapt resource value: 0x7f0c003c
            public const int List_Sauna = 2131492924;
            
            // aapt resource value: 0x7f0c0034
            public const int List_SewingMachine = 2131492916;
            
            // aapt resource value: 0x7f0c001f
            public const int List_Shower = 2131492895;
            
            // aapt resource value: 0x7f0c0044
            public const int List_TV = 2131492932;
            
            // aapt resource value: 0x7f0c0042
            public const int List_Tanquinho = 2131492930;
            
            // aapt resource value: 0x7f0c0047
            public const int List_VCR = 2131492935;
            
            // aapt resource value: 0x7f0c001b
            public const int List_VacuumCleaner = 2131492891;
            
            // aapt resource value: 0x7f0c0048
            public const int List_VideoGame = 2131492936;
            
            // aapt resource value: 0x7f0c0032
            public const int List_WashingDishes = 2131492914;
            
            // aapt resource value: 0x7f0c004e
            public const int MenuList = 2131492942;
            
            // aapt resource value: 0x7f0c0049
            public const int MenuList_Attendance = 2131492937;
            
            // aapt resource value: 0x7f0c004b
            public const int MenuList_Hint = 2131492939;
            
            // aapt resource value: 0x7f0c004a
            public const int MenuList_Institutional = 2131492938;
            
            // aapt resource value: 0x7f0c004d
            public const int MenuList_Investor = 2131492941;
            
            // aapt resource value: 0x7f0c004c
            public const int MenuList_Simulator = 2131492940;
            
            // aapt resource value: 0x7f0c0017
            public const int OptionList_AccountDebit = 2131492887;
            
            // aapt resource value: 0x7f0c0016
            public const int OptionList_BarCode = 2131492886;
            
            // aapt resource value: 0x7f0c0015
            public const int OptionList_DuplicateBill = 2131492885;
            
            // aapt resource value: 0x7f0c0014
            public const int attendancelist_AnnualAcquittance = 2131492884;
            
            // aapt resource value: 0x7f0c000a
            public const int attendancelist_BillBarCode = 2131492874;
            
            // aapt resource value: 0x7f0c0009
            public const int attendancelist_BillByEmail = 2131492873;
            
            // aapt resource value: 0x7f0c0006
            public const int attendancelist_BillHistory = 2131492870;
            
            // aapt resource value: 0x7f0c0007
            public const int attendancelist_BillPayment = 2131492871;
            
            // aapt resource value: 0x7f0c000f
            public const int attendancelist_CancelingContract = 2131492879;
            
            // aapt resource value: 0x7f0c0010
            public const int attendancelist_ChangeDeliveryAddress = 2131492880;
            
            // aapt resource value: 0x7f0c0008
            public const int attendancelist_ChangeDuedate = 2131492872;
            
            // aapt resource value: 0x7f0c0011
            public const int attendancelist_ChangeLocation = 2131492881;
            
            // aapt resource value: 0x7f0c000e
            public const int attendancelist_DamageReimbursement = 2131492878;
            
            // aapt resource value: 0x7f0c000b
            public const int attendancelist_DisconnectorReplacement = 2131492875;
            
            // aapt resource value: 0x7f0c0005
            public const int attendancelist_DuplicateBill = 2131492869;
            
            // aapt resource value: 0x7f0c000c
            public const int attendancelist_MaintenanceCutOff = 2131492876;
            
            // aapt resource value: 0x7f0c000d
            public const int attendancelist_NotifyPaidBill = 2131492877;
            
            // aapt resource value: 0x7f0c0013
            public const int attendancelist_PruneTree = 2131492883;
            
            // aapt resource value: 0x7f0c0012
            public const int attendancelist_TemporaryConnection = 2131492882;
            
            // aapt resource value: 0x7f0c004f
            public const int emailSubject_array = 2131492943;
            
            // aapt resource value: 0x7f0c0057
            public const int installClassArray = 2131492951;
            
            // aapt resource value: 0x7f0c0056
            public const int installTypeArray = 2131492950;
            
            // aapt resource value: 0x7f0c0018
            public const int payment_OptionList = 2131492888;
            
            // aapt resource value: 0x7f0c0055
            public const int stateArray = 2131492949;
            
            // aapt resource value: 0x7f0c0059
            public const int DamageCause = 2131492953;
            
            // aapt resource value: 0x7f0c005a
            public const int federal_states_array = 2131492954;
            
            // aapt resource value: 0x7f0c005b
            public const int installClass = 2131492955;
            
            // aapt resource value: 0x7f0c005c
            public const int installType = 2131492956;
            
            // aapt resource value: 0x7f0c005d
            public const int LeftMenuKeys = 2131492957;
            
            // aapt resource value: 0x7f0c005e
            public const int MenuList_Reset = 2131492958;
            
            // aapt resource value: 0x7f0c005f
            public const int subject_array = 2131492959;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        public partial class Attribute {
            
            // aapt resource value: 0x7f01000f
            public const int actionBarDivider = 2130771983;
            
            // aapt resource value: 0x7f010010
            public const int actionBarItemBackground = 2130771984;
            
            // aapt resource value: 0x7f01000e
            public const int actionBarSize = 2130771982;
            
            // aapt resource value: 0x7f01000c
            public const int actionBarSplitStyle = 2130771980;
            
            // aapt resource value: 0x7f01000b
            public const int actionBarStyle = 2130771979;
            
            // aapt resource value: 0x7f010008
            public const int actionBarTabBarStyle = 2130771976;
            
            // aapt resource value: 0x7f010007
            public const int actionBarTabStyle = 2130771975;
            
            // aapt resource value: 0x7f010009
            public const int actionBarTabTextStyle = 2130771977;
            
            // aapt resource value: 0x7f01000d
            public const int actionBarWidgetTheme = 2130771981;
            
            // aapt resource value: 0x7f010016
            public const int actionButtonStyle = 2130771990;
            
            // aapt resource value: 0x7f010047
            public const int actionDropDownStyle = 2130772039;
            
            // aapt resource value: 0x7f01004e
            public const int actionLayout = 2130772046;
            
            // aapt resource value: 0x7f010011
            public const int actionMenuTextAppearance = 2130771985;
            
            // aapt resource value: 0x7f010012
            public const int actionMenuTextColor = 2130771986;
            
            // aapt resource value: 0x7f01003c
            public const int actionModeBackground = 2130772028;
            
            // aapt resource value: 0x7f01003b
            public const int actionModeCloseButtonStyle = 2130772027;
            
            // aapt resource value: 0x7f01003e
            public const int actionModeCloseDrawable = 2130772030;
            
            // aapt resource value: 0x7f010040
            public const int actionModeCopyDrawable = 2130772032;
            
            // aapt resource value: 0x7f01003f
            public const int actionModeCutDrawable = 2130772031;
            
            // aapt resource value: 0x7f010044
            public const int actionModeFindDrawable = 2130772036;
            
            // aapt resource value: 0x7f010041
            public const int actionModePasteDrawable = 2130772033;
            
            // aapt resource value: 0x7f010046
            public const int actionModePopupWindowStyle = 2130772038;
            
            // aapt resource value: 0x7f010042
            public const int actionModeSelectAllDrawable = 2130772034;
            
            // aapt resource value: 0x7f010043
            public const int actionModeShareDrawable = 2130772035;
            
            // aapt resource value: 0x7f01003d
            public const int actionModeSplitBackground = 2130772029;
            
            // aapt resource value: 0x7f01003a
            public const int actionModeStyle = 2130772026;
            
            // aapt resource value: 0x7f010045
            public const int actionModeWebSearchDrawable = 2130772037;
            
            // aapt resource value: 0x7f01000a
            public const int actionOverflowButtonStyle = 2130771978;
            
            // aapt resource value: 0x7f010050
            public const int actionProviderClass = 2130772048;
            
            // aapt resource value: 0x7f01004f
            public const int actionViewClass = 2130772047;
            
            // aapt resource value: 0x7f01006c
            public const int activityChooserViewStyle = 2130772076;
            
            // aapt resource value: 0x7f01002f
            public const int background = 2130772015;
            
            // aapt resource value: 0x7f010031
            public const int backgroundSplit = 2130772017;
            
            // aapt resource value: 0x7f010030
            public const int backgroundStacked = 2130772016;
            
            // aapt resource value: 0x7f010018
            public const int buttonBarButtonStyle = 2130771992;
            
            // aapt resource value: 0x7f010017
            public const int buttonBarStyle = 2130771991;
            
            // aapt resource value: 0x7f010032
            public const int customNavigationLayout = 2130772018;
            
            // aapt resource value: 0x7f010054
            public const int disableChildrenWhenDisabled = 2130772052;
            
            // aapt resource value: 0x7f010028
            public const int displayOptions = 2130772008;
            
            // aapt resource value: 0x7f01002e
            public const int divider = 2130772014;
            
            // aapt resource value: 0x7f01001b
            public const int dividerHorizontal = 2130771995;
            
            // aapt resource value: 0x7f010056
            public const int dividerPadding = 2130772054;
            
            // aapt resource value: 0x7f01001a
            public const int dividerVertical = 2130771994;
            
            // aapt resource value: 0x7f010021
            public const int dropDownListViewStyle = 2130772001;
            
            // aapt resource value: 0x7f010048
            public const int dropdownListPreferredItemHeight = 2130772040;
            
            // aapt resource value: 0x7f01006b
            public const int expandActivityOverflowButtonDrawable = 2130772075;
            
            // aapt resource value: 0x7f010026
            public const int height = 2130772006;
            
            // aapt resource value: 0x7f010013
            public const int homeAsUpIndicator = 2130771987;
            
            // aapt resource value: 0x7f010033
            public const int homeLayout = 2130772019;
            
            // aapt resource value: 0x7f01002c
            public const int icon = 2130772012;
            
            // aapt resource value: 0x7f01005a
            public const int iconifiedByDefault = 2130772058;
            
            // aapt resource value: 0x7f010035
            public const int indeterminateProgressStyle = 2130772021;
            
            // aapt resource value: 0x7f01006a
            public const int initialActivityCount = 2130772074;
            
            // aapt resource value: 0x7f010059
            public const int isLightTheme = 2130772057;
            
            // aapt resource value: 0x7f010037
            public const int itemPadding = 2130772023;
            
            // aapt resource value: 0x7f01004c
            public const int listChoiceBackgroundIndicator = 2130772044;
            
            // aapt resource value: 0x7f010022
            public const int listPopupWindowStyle = 2130772002;
            
            // aapt resource value: 0x7f01001c
            public const int listPreferredItemHeight = 2130771996;
            
            // aapt resource value: 0x7f01001e
            public const int listPreferredItemHeightLarge = 2130771998;
            
            // aapt resource value: 0x7f01001d
            public const int listPreferredItemHeightSmall = 2130771997;
            
            // aapt resource value: 0x7f01001f
            public const int listPreferredItemPaddingLeft = 2130771999;
            
            // aapt resource value: 0x7f010020
            public const int listPreferredItemPaddingRight = 2130772000;
            
            // aapt resource value: 0x7f01002d
            public const int logo = 2130772013;
            
            // aapt resource value: 0x7f010027
            public const int navigationMode = 2130772007;
            
            // aapt resource value: 0x7f010039
            public const int paddingEnd = 2130772025;
            
            // aapt resource value: 0x7f010038
            public const int paddingStart = 2130772024;
            
            // aapt resource value: 0x7f01004b
            public const int panelMenuListTheme = 2130772043;
            
            // aapt resource value: 0x7f01004a
            public const int panelMenuListWidth = 2130772042;
            
            // aapt resource value: 0x7f010049
            public const int popupMenuStyle = 2130772041;
            
            // aapt resource value: 0x7f010053
            public const int popupPromptView = 2130772051;
            
            // aapt resource value: 0x7f010036
            public const int progressBarPadding = 2130772022;
            
            // aapt resource value: 0x7f010034
            public const int progressBarStyle = 2130772020;
            
            // aapt resource value: 0x7f010051
            public const int prompt = 2130772049;
            
            // aapt resource value: 0x7f010070
            public const int pstsDividerColor = 2130772080;
            
            // aapt resource value: 0x7f010073
            public const int pstsDividerPadding = 2130772083;
            
            // aapt resource value: 0x7f01006e
            public const int pstsIndicatorColor = 2130772078;
            
            // aapt resource value: 0x7f010071
            public const int pstsIndicatorHeight = 2130772081;
            
            // aapt resource value: 0x7f010075
            public const int pstsScrollOffset = 2130772085;
            
            // aapt resource value: 0x7f010077
            public const int pstsShouldExpand = 2130772087;
            
            // aapt resource value: 0x7f010076
            public const int pstsTabBackground = 2130772086;
            
            // aapt resource value: 0x7f010074
            public const int pstsTabPaddingLeftRight = 2130772084;
            
            // aapt resource value: 0x7f010078
            public const int pstsTextAllCaps = 2130772088;
            
            // aapt resource value: 0x7f01006f
            public const int pstsUnderlineColor = 2130772079;
            
            // aapt resource value: 0x7f010072
            public const int pstsUnderlineHeight = 2130772082;
            
            // aapt resource value: 0x7f01005b
            public const int queryHint = 2130772059;
            
            // aapt resource value: 0x7f01005c
            public const int searchDropdownBackground = 2130772060;
            
            // aapt resource value: 0x7f010065
            public const int searchResultListItemHeight = 2130772069;
            
            // aapt resource value: 0x7f010069
            public const int searchViewAutoCompleteTextView = 2130772073;
            
            // aapt resource value: 0x7f01005d
            public const int searchViewCloseIcon = 2130772061;
            
            // aapt resource value: 0x7f010061
            public const int searchViewEditQuery = 2130772065;
            
            // aapt resource value: 0x7f010062
            public const int searchViewEditQueryBackground = 2130772066;
            
            // aapt resource value: 0x7f01005e
            public const int searchViewGoIcon = 2130772062;
            
            // aapt resource value: 0x7f01005f
            public const int searchViewSearchIcon = 2130772063;
            
            // aapt resource value: 0x7f010063
            public const int searchViewTextField = 2130772067;
            
            // aapt resource value: 0x7f010064
            public const int searchViewTextFieldRight = 2130772068;
            
            // aapt resource value: 0x7f010060
            public const int searchViewVoiceIcon = 2130772064;
            
            // aapt resource value: 0x7f010019
            public const int selectableItemBackground = 2130771993;
            
            // aapt resource value: 0x7f01004d
            public const int showAsAction = 2130772045;
            
            // aapt resource value: 0x7f010055
            public const int showDividers = 2130772053;
            
            // aapt resource value: 0x7f010058
            public const int spinnerDropDownItemStyle = 2130772056;
            
            // aapt resource value: 0x7f010052
            public const int spinnerMode = 2130772050;
            
            // aapt resource value: 0x7f010057
            public const int spinnerStyle = 2130772055;
            
            // aapt resource value: 0x7f010029
            public const int subtitle = 2130772009;
            
            // aapt resource value: 0x7f01002b
            public const int subtitleTextStyle = 2130772011;
            
            // aapt resource value: 0x7f01006d
            public const int textAllCaps = 2130772077;
            
            // aapt resource value: 0x7f010014
            public const int textAppearanceLargePopupMenu = 2130771988;
            
            // aapt resource value: 0x7f010023
            public const int textAppearanceListItem = 2130772003;
            
            // aapt resource value: 0x7f010024
            public const int textAppearanceListItemSmall = 2130772004;
            
            // aapt resource value: 0x7f010067
            public const int textAppearanceSearchResultSubtitle = 2130772071;
            
            // aapt resource value: 0x7f010066
            public const int textAppearanceSearchResultTitle = 2130772070;
            
            // aapt resource value: 0x7f010015
            public const int textAppearanceSmallPopupMenu = 2130771989;
            
            // aapt resource value: 0x7f010068
            public const int textColorSearchUrl = 2130772072;
            
            // aapt resource value: 0x7f010025
            public const int title = 2130772005;
            
            // aapt resource value: 0x7f01002a
            public const int titleTextStyle = 2130772010;
            
            // aapt resource value: 0x7f010000
            public const int windowActionBar = 2130771968;
            
            // aapt resource value: 0x7f010001
            public const int windowActionBarOverlay = 2130771969;
            
            // aapt resource value: 0x7f010006
            public const int windowFixedHeightMajor = 2130771974;
            
            // aapt resource value: 0x7f010004
            public const int windowFixedHeightMinor = 2130771972;
            
            // aapt resource value: 0x7f010003
            public const int windowFixedWidthMajor = 2130771971;
            
            // aapt resource value: 0x7f010005
            public const int windowFixedWidthMinor = 2130771973;
            
            // aapt resource value: 0x7f010002
            public const int windowSplitActionBar = 2130771970;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public partial class Boolean {
            
            // aapt resource value: 0x7f050000
            public const int abc_action_bar_embed_tabs_pre_jb = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int abc_action_bar_expanded_action_views_exclusive = 2131034113;
            
            // aapt resource value: 0x7f050005
            public const int abc_config_actionMenuItemAllCaps = 2131034117;
            
            // aapt resource value: 0x7f050004
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131034116;
            
            // aapt resource value: 0x7f050003
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131034115;
            
            // aapt resource value: 0x7f050002
            public const int abc_split_action_bar_is_narrow = 2131034114;
            
            // aapt resource value: 0x7f050006
            public const int ga_autoActivityTracking = 2131034118;
            
            // aapt resource value: 0x7f050007
            public const int ga_reportUncaughtExceptions = 2131034119;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        public partial class Color {
            
            // aapt resource value: 0x7f06001e
            public const int abc_search_url_text_holo = 2131099678;
            
            // aapt resource value: 0x7f060000
            public const int abc_search_url_text_normal = 2131099648;
            
            // aapt resource value: 0x7f060002
            public const int abc_search_url_text_pressed = 2131099650;
            
            // aapt resource value: 0x7f060001
            public const int abc_search_url_text_selected = 2131099649;
            
            // aapt resource value: 0x7f06001f
            public const int ActionBarTitleText = 2131099679;
            
            // aapt resource value: 0x7f060020
            public const int ActionMenuText = 2131099680;
            
            // aapt resource value: 0x7f060004
            public const int background = 2131099652;
            
            // aapt resource value: 0x7f060003
            public const int background_tab_pressed = 2131099651;
            
            // aapt resource value: 0x7f06001a
            public const int beige = 2131099674;
            
            // aapt resource value: 0x7f06001b
            public const int beige_dark = 2131099675;
            
            // aapt resource value: 0x7f060019
            public const int black = 2131099673;
            
            // aapt resource value: 0x7f06000b
            public const int gree_icon = 2131099659;
            
            // aapt resource value: 0x7f06000d
            public const int green = 2131099661;
            
            // aapt resource value: 0x7f060011
            public const int green_button = 2131099665;
            
            // aapt resource value: 0x7f06000e
            public const int green_dark = 2131099662;
            
            // aapt resource value: 0x7f060012
            public const int green_dark_button = 2131099666;
            
            // aapt resource value: 0x7f060010
            public const int green_gradient_end = 2131099664;
            
            // aapt resource value: 0x7f06000f
            public const int green_gradient_start = 2131099663;
            
            // aapt resource value: 0x7f06000c
            public const int green_light = 2131099660;
            
            // aapt resource value: 0x7f060013
            public const int grey = 2131099667;
            
            // aapt resource value: 0x7f060014
            public const int grey_dark = 2131099668;
            
            // aapt resource value: 0x7f060016
            public const int grey_light = 2131099670;
            
            // aapt resource value: 0x7f060015
            public const int grey_medium = 2131099669;
            
            // aapt resource value: 0x7f060017
            public const int orange = 2131099671;
            
            // aapt resource value: 0x7f060018
            public const int orange_dark = 2131099672;
            
            // aapt resource value: 0x7f060005
            public const int overlay = 2131099653;
            
            // aapt resource value: 0x7f06001d
            public const int red = 2131099677;
            
            // aapt resource value: 0x7f06001c
            public const int white = 2131099676;
            
            // aapt resource value: 0x7f060006
            public const int yellow = 2131099654;
            
            // aapt resource value: 0x7f060009
            public const int yellow_center_splash = 2131099657;
            
            // aapt resource value: 0x7f060008
            public const int yellow_dark = 2131099656;
            
            // aapt resource value: 0x7f060007
            public const int yellow_light = 2131099655;
            
            // aapt resource value: 0x7f06000a
            public const int yellow_splash = 2131099658;
            
            // aapt resource value: 0x7f060021
            public const int ActionBarIconColor = 2131099681;
            
            // aapt resource value: 0x7f060022
            public const int text_hint = 2131099682;
            
            // aapt resource value: 0x7f060023
            public const int Whitesmoke = 2131099683;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public partial class Dimension {
            
            // aapt resource value: 0x7f070002
            public const int abc_action_bar_default_height = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int abc_action_bar_icon_vertical_padding = 2131165187;
            
            // aapt resource value: 0x7f07000a
            public const int abc_action_bar_progress_bar_size = 2131165194;
            
            // aapt resource value: 0x7f070009
            public const int abc_action_bar_stacked_max_height = 2131165193;
            
            // aapt resource value: 0x7f070001
            public const int abc_action_bar_stacked_tab_max_width = 2131165185;
            
            // aapt resource value: 0x7f070007
            public const int abc_action_bar_subtitle_bottom_margin = 2131165191;
            
            // aapt resource value: 0x7f070005
            public const int abc_action_bar_subtitle_text_size = 2131165189;
            
            // aapt resource value: 0x7f070006
            public const int abc_action_bar_subtitle_top_margin = 2131165190;
            
            // aapt resource value: 0x7f070004
            public const int abc_action_bar_title_text_size = 2131165188;
            
            // aapt resource value: 0x7f070008
            public const int abc_action_button_min_width = 2131165192;
            
            // aapt resource value: 0x7f070000
            public const int abc_config_prefDialogWidth = 2131165184;
            
            // aapt resource value: 0x7f070010
            public const int abc_dropdownitem_icon_width = 2131165200;
            
            // aapt resource value: 0x7f07000e
            public const int abc_dropdownitem_text_padding_left = 2131165198;
            
            // aapt resource value: 0x7f07000f
            public const int abc_dropdownitem_text_padding_right = 2131165199;
            
            // aapt resource value: 0x7f07000b
            public const int abc_panel_menu_list_width = 2131165195;
            
            // aapt resource value: 0x7f07000d
            public const int abc_search_view_preferred_width = 2131165197;
            
            // aapt resource value: 0x7f07000c
            public const int abc_search_view_text_min_width = 2131165196;
            
            // aapt resource value: 0x7f070025
            public const int border1 = 2131165221;
            
            // aapt resource value: 0x7f070013
            public const int dialog_fixed_height_major = 2131165203;
            
            // aapt resource value: 0x7f070014
            public const int dialog_fixed_height_minor = 2131165204;
            
            // aapt resource value: 0x7f070011
            public const int dialog_fixed_width_major = 2131165201;
            
            // aapt resource value: 0x7f070012
            public const int dialog_fixed_width_minor = 2131165202;
            
            // aapt resource value: 0x7f070021
            public const int divider1 = 2131165217;
            
            // aapt resource value: 0x7f070022
            public const int divider2 = 2131165218;
            
            // aapt resource value: 0x7f070023
            public const int divider3 = 2131165219;
            
            // aapt resource value: 0x7f070024
            public const int divider4 = 2131165220;
            
            // aapt resource value: 0x7f07001b
            public const int font_l = 2131165211;
            
            // aapt resource value: 0x7f07001c
            public const int font_m = 2131165212;
            
            // aapt resource value: 0x7f07001d
            public const int font_s = 2131165213;
            
            // aapt resource value: 0x7f07001e
            public const int font_xs = 2131165214;
            
            // aapt resource value: 0x7f07001a
            public const int font_xxl = 2131165210;
            
            // aapt resource value: 0x7f07001f
            public const int font_xxs = 2131165215;
            
            // aapt resource value: 0x7f070020
            public const int font_xxxs = 2131165216;
            
            // aapt resource value: 0x7f070015
            public const int spacing1 = 2131165205;
            
            // aapt resource value: 0x7f070016
            public const int spacing2 = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int spacing3 = 2131165207;
            
            // aapt resource value: 0x7f070018
            public const int spacing4 = 2131165208;
            
            // aapt resource value: 0x7f070019
            public const int spacing5 = 2131165209;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int abc_ab_share_pack_holo_light = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int abc_ab_solid_dark_holo = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int abc_ab_solid_light_holo = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int abc_ab_transparent_dark_holo = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int abc_ab_transparent_light_holo = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int abc_cab_background_top_holo_dark = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int abc_cab_background_top_holo_light = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int abc_ic_ab_back_holo_light = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int abc_ic_cab_done_holo_light = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int abc_ic_clear = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int abc_ic_clear_disabled = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int abc_ic_clear_holo_light = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int abc_ic_clear_normal = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int abc_ic_go = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int abc_ic_menu_share_holo_light = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int abc_ic_search = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int abc_ic_search_api_holo_light = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int abc_ic_voice_search = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int abc_item_background_holo_dark = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int abc_item_background_holo_light = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int abc_list_divider_holo_dark = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int abc_list_divider_holo_light = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int abc_list_focused_holo = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int abc_list_longpressed_holo = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int abc_list_pressed_holo_light = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int abc_list_selector_holo_dark = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int abc_list_selector_holo_light = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int abc_search_dropdown_dark = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int abc_search_dropdown_light = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int abc_spinner_ab_holo_dark = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int abc_spinner_ab_holo_light = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int abc_tab_indicator_ab_holo = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int abc_tab_selected_focused_holo = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int abc_tab_selected_holo = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int abc_tab_selected_pressed_holo = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int abc_textfield_search_default_holo_light = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int abc_textfield_searchview_holo_light = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int AboutAneel = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int AboutFapemig = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int AboutTorbevan = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int ActionBarAnnualAcquittance = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int ActionBarAttendance = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int ActionBarBackground = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int ActionBarBillBarCode = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int ActionBarBillByEmail = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int ActionBarBillHistory = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int ActionBarCancelingContract = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int ActionBarChangeAddress = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int ActionBarChangeDuedate = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int ActionBarChangeLocation = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int ActionBarContactSyteto = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int ActionBarDebt = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int ActionBarDisconnectorReplacement = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int ActionBarDuplicate = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int ActionBarHelp = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int ActionBarHint = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int ActionBarHistory = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int ActionBarInstitutional = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int ActionBarInvestor = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int ActionBarMaintenanceCutOff = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int ActionBarNotifyPaidBill = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int ActionBarPowerMeasurement = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int ActionBarPowerOutage = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int ActionBarProfile = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int ActionBarPruneTree = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int ActionBarReimbursement = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int ActionBarService = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int ActionBarSimulator = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int ActionBarTemporaryConnection = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int ActoinBarPowerMeasurement = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int AnalogPowerMeter = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int Arrow = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int ArrowBack = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int AttendanceAnnualAcquittance = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int AttendanceBillBarCode = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int AttendanceBillByEmail = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int AttendanceBillHistory = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int AttendanceCancelingContract = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int AttendanceChangeAddress = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int AttendanceChangeDuedate = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int AttendanceChangeLocation = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int AttendanceDebt = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int AttendanceDisconnectorReplacement = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int AttendanceDuplicate = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int AttendanceHistory = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int AttendanceMaintenanceCutOff = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int AttendancePowerMeasurement = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int AttendancePowerOutage = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int AttendancePruneTree = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int AttendanceReimbursement = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int AttendanceTemporaryConnection = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int Attention = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int BalloonBackground = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int BiegeBackground = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int BiegeDefaultBackground = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int BillPayment = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int Bradesco = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int BradescoExclusive = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int BradescoPrime = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int ContactSyteto = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int CustomerNumberLizAccount = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int CustomerNumberNormalAccount = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int DigitalPowerMeter = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int Download = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int Error = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int Facebook = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int GooglePlay = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int GreenBackground = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int GreenButtonBackground = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int GreenDefaultBackground = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int IconGreen = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int IconRed = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int IconYellow = 2130837666;
            
            // aapt resource value: 0x7f0200a3
            public const int Info = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int InstallationNumberLizAccount = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int InstallationNumberNormalAccount = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int LabelBackground = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int LayoutButtonTextColor = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int ListSelector = 2130837672;
            
            // aapt resource value: 0x7f0200a9
            public const int Logo = 2130837673;
            
            // aapt resource value: 0x7f0200aa
            public const int LogoNew = 2130837674;
            
            // aapt resource value: 0x7f0200ab
            public const int Menu = 2130837675;
            
            // aapt resource value: 0x7f0200ac
            public const int MenuAbout = 2130837676;
            
            // aapt resource value: 0x7f0200ad
            public const int message = 2130837677;
            
            // aapt resource value: 0x7f0200ae
            public const int NotifyPaidBill = 2130837678;
            
            // aapt resource value: 0x7f0200af
            public const int NotifyPayiBill = 2130837679;
            
            // aapt resource value: 0x7f0200b0
            public const int Ok = 2130837680;
            
            // aapt resource value: 0x7f0200b1
            public const int OrangeBackground = 2130837681;
            
            // aapt resource value: 0x7f0200b2
            public const int OrangeDefaultBackground = 2130837682;
            
            // aapt resource value: 0x7f0200b3
            public const int pagerslidingtabstrip_background_tab = 2130837683;
            
            // aapt resource value: 0x7f0200b4
            public const int Phone = 2130837684;
            
            // aapt resource value: 0x7f0200b5
            public const int PocketAgencyLogo = 2130837685;
            
            // aapt resource value: 0x7f0200b6
            public const int Profile = 2130837686;
            
            // aapt resource value: 0x7f0200b7
            public const int RadioButtonTabBackground = 2130837687;
            
            // aapt resource value: 0x7f0200b8
            public const int Search = 2130837688;
            
            // aapt resource value: 0x7f0200b9
            public const int SelectableBackground = 2130837689;
            
            // aapt resource value: 0x7f0200ba
            public const int Slogan = 2130837690;
            
            // aapt resource value: 0x7f0200bb
            public const int Splash = 2130837691;
            
            // aapt resource value: 0x7f0200bc
            public const int splashscreen = 2130837692;
            
            // aapt resource value: 0x7f0200bd
            public const int TabBackground = 2130837693;
            
            // aapt resource value: 0x7f0200be
            public const int TabIndicator = 2130837694;
            
            // aapt resource value: 0x7f0200bf
            public const int tabselected = 2130837695;
            
            // aapt resource value: 0x7f0200c0
            public const int tabselectedfocused = 2130837696;
            
            // aapt resource value: 0x7f0200c1
            public const int tabselectedpressed = 2130837697;
            
            // aapt resource value: 0x7f0200c2
            public const int tabunselected = 2130837698;
            
            // aapt resource value: 0x7f0200c3
            public const int tabunselectedfocused = 2130837699;
            
            // aapt resource value: 0x7f0200c4
            public const int tabunselectedpressed = 2130837700;
            
            // aapt resource value: 0x7f0200c5
            public const int ToogleWhiteBackground = 2130837701;
            
            // aapt resource value: 0x7f0200c6
            public const int TorpedoSyteto = 2130837702;
            
            // aapt resource value: 0x7f0200c7
            public const int Twitter = 2130837703;
            
            // aapt resource value: 0x7f0200c8
            public const int WhiteBackground = 2130837704;
            
            // aapt resource value: 0x7f0200c9
            public const int WhiteDefaultBackground = 2130837705;
            
            // aapt resource value: 0x7f0200ca
            public const int ABC_ic_drawer_am = 2130837706;
            
            // aapt resource value: 0x7f0200cb
            public const int account = 2130837707;
            
            // aapt resource value: 0x7f0200cc
            public const int actionbarannualacquittance = 2130837708;
            
            // aapt resource value: 0x7f0200cd
            public const int actionbarback = 2130837709;
            
            // aapt resource value: 0x7f0200ce
            public const int actionbarchangeaddress = 2130837710;
            
            // aapt resource value: 0x7f0200cf
            public const int actionbarchangelocation = 2130837711;
            
            // aapt resource value: 0x7f0200d0
            public const int ActionbarDuplicate = 2130837712;
            
            // aapt resource value: 0x7f0200d1
            public const int ActionBarGood = 2130837713;
            
            // aapt resource value: 0x7f0200d2
            public const int actionbarinvestor = 2130837714;
            
            // aapt resource value: 0x7f0200d3
            public const int actionbarprunetree = 2130837715;
            
            // aapt resource value: 0x7f0200d4
            public const int ActionBarReimbursementMarker = 2130837716;
            
            // aapt resource value: 0x7f0200d5
            public const int actionbartemporaryconnection = 2130837717;
            
            // aapt resource value: 0x7f0200d6
            public const int AttendanceImageOverviewFailure = 2130837718;
            
            // aapt resource value: 0x7f0200d7
            public const int AttendanceImageOverviewSuccess = 2130837719;
            
            // aapt resource value: 0x7f0200d8
            public const int AttentionFilled = 2130837720;
            
            // aapt resource value: 0x7f0200d9
            public const int bradesco_exclusive = 2130837721;
            
            // aapt resource value: 0x7f0200da
            public const int bradesco_prime = 2130837722;
            
            // aapt resource value: 0x7f0200db
            public const int bradesco_varejo = 2130837723;
            
            // aapt resource value: 0x7f0200dc
            public const int error = 2130837724;
            
            // aapt resource value: 0x7f0200dd
            public const int ErrorIcon = 2130837725;
            
            // aapt resource value: 0x7f0200de
            public const int ExceptionBluelightningbolt = 2130837726;
            
            // aapt resource value: 0x7f0200df
            public const int Exclamation = 2130837727;
            
            // aapt resource value: 0x7f0200e0
            public const int ic_warning_white_24dp = 2130837728;
            
            // aapt resource value: 0x7f0200e1
            public const int IconDocument = 2130837729;
            
            // aapt resource value: 0x7f0200e2
            public const int IconError = 2130837730;
            
            // aapt resource value: 0x7f0200e3
            public const int NotifyPaidBillResult = 2130837731;
            
            // aapt resource value: 0x7f0200e4
            public const int OneLineError = 2130837732;
            
            // aapt resource value: 0x7f0200e5
            public const int primaryOrangeColor = 2130837733;
            
            // aapt resource value: 0x7f0200e6
            public const int TextFieldMessageError = 2130837734;
            
            // aapt resource value: 0x7f0200e7
            public const int warning = 2130837735;
            
            // aapt resource value: 0x7f0200e8
            public const int warning_16x16 = 2130837736;
            
            // aapt resource value: 0x7f0200e9
            public const int WarningIcon = 2130837737;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7f090043
            public const int AccountRegister = 2131296323;
            
            // aapt resource value: 0x7f090088
            public const int AcountEmail = 2131296392;
            
            // aapt resource value: 0x7f0900d3
            public const int AdditionalInformation = 2131296467;
            
            // aapt resource value: 0x7f09006e
            public const int Address = 2131296366;
            
            // aapt resource value: 0x7f090061
            public const int AddressCity = 2131296353;
            
            // aapt resource value: 0x7f090062
            public const int AddressCityMessage = 2131296354;
            
            // aapt resource value: 0x7f09006b
            public const int AddressComplement = 2131296363;
            
            // aapt resource value: 0x7f09006c
            public const int AddressComplementSpinner = 2131296364;
            
            // aapt resource value: 0x7f090076
            public const int AddressContent = 2131296374;
            
            // aapt resource value: 0x7f0900c4
            public const int AddressContentCurrent = 2131296452;
            
            // aapt resource value: 0x7f0900c2
            public const int AddressContentRequest = 2131296450;
            
            // aapt resource value: 0x7f090065
            public const int AddressDistrict = 2131296357;
            
            // aapt resource value: 0x7f090066
            public const int AddressDistrictMessage = 2131296358;
            
            // aapt resource value: 0x7f090077
            public const int AddressFacilityNotice = 2131296375;
            
            // aapt resource value: 0x7f0900c5
            public const int AddressFacilityNoticeCurrent = 2131296453;
            
            // aapt resource value: 0x7f0900c3
            public const int AddressFacilityNoticeRequest = 2131296451;
            
            // aapt resource value: 0x7f09005e
            public const int AddressHeadMessage = 2131296350;
            
            // aapt resource value: 0x7f09014b
            public const int AddressMessage = 2131296587;
            
            // aapt resource value: 0x7f090069
            public const int AddressNumber = 2131296361;
            
            // aapt resource value: 0x7f09006a
            public const int AddressNumberMessage = 2131296362;
            
            // aapt resource value: 0x7f09005f
            public const int AddressPostalCode = 2131296351;
            
            // aapt resource value: 0x7f090060
            public const int AddressPostalCodeMessage = 2131296352;
            
            // aapt resource value: 0x7f090063
            public const int AddressState = 2131296355;
            
            // aapt resource value: 0x7f090064
            public const int AddressStateMessage = 2131296356;
            
            // aapt resource value: 0x7f090067
            public const int AddressStreet = 2131296359;
            
            // aapt resource value: 0x7f090068
            public const int AddressStreetMessage = 2131296360;
            
            // aapt resource value: 0x7f09006d
            public const int AddressSubmit = 2131296365;
            
            // aapt resource value: 0x7f090072
            public const int AttendaceImageResult = 2131296370;
            
            // aapt resource value: 0x7f090073
            public const int AttendanceExtraInformation = 2131296371;
            
            // aapt resource value: 0x7f090075
            public const int AttendanceNotice = 2131296373;
            
            // aapt resource value: 0x7f090071
            public const int AttendanceNoticeValue = 2131296369;
            
            // aapt resource value: 0x7f090070
            public const int AttendanceResult = 2131296368;
            
            // aapt resource value: 0x7f090079
            public const int AttendancesListView = 2131296377;
            
            // aapt resource value: 0x7f090082
            public const int BarCode = 2131296386;
            
            // aapt resource value: 0x7f090083
            public const int BarCodeNotice = 2131296387;
            
            // aapt resource value: 0x7f090086
            public const int BillByEmailNotice = 2131296390;
            
            // aapt resource value: 0x7f09008b
            public const int BillByEmailSentEmailNotice = 2131296395;
            
            // aapt resource value: 0x7f090087
            public const int BillByEmailTip = 2131296391;
            
            // aapt resource value: 0x7f090090
            public const int BillHistory = 2131296400;
            
            // aapt resource value: 0x7f090091
            public const int BillHistoryListView = 2131296401;
            
            // aapt resource value: 0x7f090044
            public const int Body = 2131296324;
            
            // aapt resource value: 0x7f09007c
            public const int ButtonItem = 2131296380;
            
            // aapt resource value: 0x7f0900a5
            public const int CallMe = 2131296421;
            
            // aapt resource value: 0x7f0900a7
            public const int CallMeButton = 2131296423;
            
            // aapt resource value: 0x7f0900a6
            public const int CallMeLinearLayout = 2131296422;
            
            // aapt resource value: 0x7f0900a0
            public const int CallMeName = 2131296416;
            
            // aapt resource value: 0x7f0900a1
            public const int CallMeNameMessage = 2131296417;
            
            // aapt resource value: 0x7f0900a3
            public const int CallMeTel = 2131296419;
            
            // aapt resource value: 0x7f0900a4
            public const int CallMeTelMessage = 2131296420;
            
            // aapt resource value: 0x7f09009e
            public const int CancelButton = 2131296414;
            
            // aapt resource value: 0x7f090140
            public const int CandlePower = 2131296576;
            
            // aapt resource value: 0x7f090141
            public const int CandlePowerMessage = 2131296577;
            
            // aapt resource value: 0x7f0900be
            public const int SytetoTorpedo = 2131296446;
            
            // aapt resource value: 0x7f0900c7
            public const int ChangeAddressButton = 2131296455;
            
            // aapt resource value: 0x7f090126
            public const int CheckboxTerms = 2131296550;
            
            // aapt resource value: 0x7f090055
            public const int CoachMark = 2131296341;
            
            // aapt resource value: 0x7f0900b1
            public const int CoachMarkButton = 2131296433;
            
            // aapt resource value: 0x7f09012f
            public const int CoachMarkMeterTwoButton = 2131296559;
            
            // aapt resource value: 0x7f09008d
            public const int ConfirmationCode = 2131296397;
            
            // aapt resource value: 0x7f09008a
            public const int ConfirmationCodeLayout = 2131296394;
            
            // aapt resource value: 0x7f09008e
            public const int ConfirmationCodeMessage = 2131296398;
            
            // aapt resource value: 0x7f090148
            public const int Consumption = 2131296584;
            
            // aapt resource value: 0x7f090092
            public const int ConsumptionTitle = 2131296402;
            
            // aapt resource value: 0x7f090093
            public const int ConsumptionValue = 2131296403;
            
            // aapt resource value: 0x7f0900bf
            public const int ContactSyteto = 2131296447;
            
            // aapt resource value: 0x7f0900cc
            public const int ContactUS = 2131296460;
            
            // aapt resource value: 0x7f0900ce
            public const int ContactUSErrorMessage = 2131296462;
            
            // aapt resource value: 0x7f0900c1
            public const int Content = 2131296449;
            
            // aapt resource value: 0x7f090139
            public const int ContentContainer = 2131296569;
            
            // aapt resource value: 0x7f0900e6
            public const int Continue = 2131296486;
            
            // aapt resource value: 0x7f0900dd
            public const int ContinueButton = 2131296477;
            
            // aapt resource value: 0x7f090107
            public const int ContinueDownloadBill = 2131296519;
            
            // aapt resource value: 0x7f090052
            public const int CpfCnpj = 2131296338;
            
            // aapt resource value: 0x7f090051
            public const int CpfCnpjLayout = 2131296337;
            
            // aapt resource value: 0x7f090053
            public const int CpfCnpjMessage = 2131296339;
            
            // aapt resource value: 0x7f09010e
            public const int CreatedAt = 2131296526;
            
            // aapt resource value: 0x7f0900c6
            public const int CurrentAddress = 2131296454;
            
            // aapt resource value: 0x7f090056
            public const int CustomerNumber = 2131296342;
            
            // aapt resource value: 0x7f090106
            public const int CustomerNumberCoachMark = 2131296518;
            
            // aapt resource value: 0x7f090054
            public const int CustomerNumberLayout = 2131296340;
            
            // aapt resource value: 0x7f090057
            public const int CustomerNumberMessage = 2131296343;
            
            // aapt resource value: 0x7f090118
            public const int CutOffDate = 2131296536;
            
            // aapt resource value: 0x7f090006
            public const int CutOffDateValue = 2131296262;
            
            // aapt resource value: 0x7f09011b
            public const int CutOffPeriodAfternoon = 2131296539;
            
            // aapt resource value: 0x7f09011c
            public const int CutOffPeriodAttention = 2131296540;
            
            // aapt resource value: 0x7f09011d
            public const int CutOffPeriodMessage = 2131296541;
            
            // aapt resource value: 0x7f09011a
            public const int CutOffPeriodMorning = 2131296538;
            
            // aapt resource value: 0x7f090119
            public const int CutOffRadioGroup = 2131296537;
            
            // aapt resource value: 0x7f0900d1
            public const int DamageCause = 2131296465;
            
            // aapt resource value: 0x7f0900d2
            public const int DamageCauseMessage = 2131296466;
            
            // aapt resource value: 0x7f0900d4
            public const int DamageReimbursementEquipmentNotice = 2131296468;
            
            // aapt resource value: 0x7f0900e7
            public const int DatePickerLayout = 2131296487;
            
            // aapt resource value: 0x7f090121
            public const int DateReconnectAfternoon = 2131296545;
            
            // aapt resource value: 0x7f090123
            public const int DateReconnectMessage = 2131296547;
            
            // aapt resource value: 0x7f090120
            public const int DateReconnectMorning = 2131296544;
            
            // aapt resource value: 0x7f090122
            public const int DateReconnectRadioGroupAttention = 2131296546;
            
            // aapt resource value: 0x7f0900f9
            public const int DayActive = 2131296505;
            
            // aapt resource value: 0x7f090144
            public const int DaysPerMonth = 2131296580;
            
            // aapt resource value: 0x7f090145
            public const int DaysPerMonthMessage = 2131296581;
            
            // aapt resource value: 0x7f0900eb
            public const int DebtDetails = 2131296491;
            
            // aapt resource value: 0x7f0900ec
            public const int DebtDetailsListView = 2131296492;
            
            // aapt resource value: 0x7f0900e9
            public const int DebtLayout = 2131296489;
            
            // aapt resource value: 0x7f09007b
            public const int Description = 2131296379;
            
            // aapt resource value: 0x7f0900ab
            public const int DescriptionNotice = 2131296427;
            
            // aapt resource value: 0x7f090042
            public const int Developer = 2131296322;
            
            // aapt resource value: 0x7f09009c
            public const int DialogTitle = 2131296412;
            
            // aapt resource value: 0x7f090161
            public const int DisconnectorCapacity = 2131296609;
            
            // aapt resource value: 0x7f090162
            public const int DisconnectorCapacityMessage = 2131296610;
            
            // aapt resource value: 0x7f0900f7
            public const int DisconnectorReplacementConfirmationButton = 2131296503;
            
            // aapt resource value: 0x7f09009b
            public const int DismissActivity = 2131296411;
            
            // aapt resource value: 0x7f090111
            public const int DrawerLayout = 2131296529;
            
            // aapt resource value: 0x7f090112
            public const int DrawerMenu = 2131296530;
            
            // aapt resource value: 0x7f090081
            public const int DueDate = 2131296385;
            
            // aapt resource value: 0x7f090094
            public const int DueDateDivider = 2131296404;
            
            // aapt resource value: 0x7f090080
            public const int DueDateTitle = 2131296384;
            
            // aapt resource value: 0x7f0900fa
            public const int DuplicateListView = 2131296506;
            
            // aapt resource value: 0x7f09004f
            public const int Email = 2131296335;
            
            // aapt resource value: 0x7f0900cd
            public const int EmailBody = 2131296461;
            
            // aapt resource value: 0x7f09004e
            public const int EmailLayout = 2131296334;
            
            // aapt resource value: 0x7f090050
            public const int EmailMessage = 2131296336;
            
            // aapt resource value: 0x7f090138
            public const int EmptyContainer = 2131296568;
            
            // aapt resource value: 0x7f090048
            public const int EncryptedBarcode = 2131296328;
            
            // aapt resource value: 0x7f090152
            public const int EndDate = 2131296594;
            
            // aapt resource value: 0x7f090155
            public const int EndDatePeriodAfternoon = 2131296597;
            
            // aapt resource value: 0x7f090157
            public const int EndDatePeriodMessage = 2131296599;
            
            // aapt resource value: 0x7f090154
            public const int EndDatePeriodMorning = 2131296596;
            
            // aapt resource value: 0x7f090153
            public const int EndDateRadioGroup = 2131296595;
            
            // aapt resource value: 0x7f090156
            public const int EndDateRadioGroupAttention = 2131296598;
            
            // aapt resource value: 0x7f090147
            public const int Equipment = 2131296583;
            
            // aapt resource value: 0x7f0900d9
            public const int EquipmentBrand = 2131296473;
            
            // aapt resource value: 0x7f0900da
            public const int EquipmentBrandMessage = 2131296474;
            
            // aapt resource value: 0x7f0900d7
            public const int EquipmentModel = 2131296471;
            
            // aapt resource value: 0x7f0900d8
            public const int EquipmentModelMessage = 2131296472;
            
            // aapt resource value: 0x7f0900d5
            public const int EquipmentTypeAutoComplete = 2131296469;
            
            // aapt resource value: 0x7f0900d6
            public const int EquipmentTypeMessage = 2131296470;
            
            // aapt resource value: 0x7f0900db
            public const int EquipmentUsageTime = 2131296475;
            
            // aapt resource value: 0x7f0900dc
            public const int EquipmentUsageTimeMessage = 2131296476;
            
            // aapt resource value: 0x7f090163
            public const int Equipments = 2131296611;
            
            // aapt resource value: 0x7f090164
            public const int EquipmentsMessage = 2131296612;
            
            // aapt resource value: 0x7f0900e8
            public const int ErrorMessage = 2131296488;
            
            // aapt resource value: 0x7f090108
            public const int ExpandableListView = 2131296520;
            
            // aapt resource value: 0x7f0900bb
            public const int FaceAndTwitter = 2131296443;
            
            // aapt resource value: 0x7f0900bc
            public const int Facebook = 2131296444;
            
            // aapt resource value: 0x7f0900fd
            public const int FacilityListView = 2131296509;
            
            // aapt resource value: 0x7f090105
            public const int FacilityRequestButton = 2131296517;
            
            // aapt resource value: 0x7f0900b7
            public const int FacilityShutdownAttention = 2131296439;
            
            // aapt resource value: 0x7f0900b8
            public const int FacilityShutdownMessage = 2131296440;
            
            // aapt resource value: 0x7f0900b6
            public const int FacilityShutdownNo = 2131296438;
            
            // aapt resource value: 0x7f0900b4
            public const int FacilityShutdownRadioGroup = 2131296436;
            
            // aapt resource value: 0x7f0900b5
            public const int FacilityShutdownYes = 2131296437;
            
            // aapt resource value: 0x7f090078
            public const int GenericButton = 2131296376;
            
            // aapt resource value: 0x7f09013d
            public const int GeographicReference = 2131296573;
            
            // aapt resource value: 0x7f09015a
            public const int GeographicReferenceLayout = 2131296602;
            
            // aapt resource value: 0x7f09013e
            public const int GeographicReferenceMessage = 2131296574;
            
            // aapt resource value: 0x7f090116
            public const int GooglePlay = 2131296534;
            
            // aapt resource value: 0x7f090046
            public const int Gridview = 2131296326;
            
            // aapt resource value: 0x7f090113
            public const int HeaderLinearLayout = 2131296531;
            
            // aapt resource value: 0x7f090167
            public const int Help = 2131296615;
            
            // aapt resource value: 0x7f09010c
            public const int HistoryListView = 2131296524;
            
            // aapt resource value: 0x7f09010d
            public const int HistoryTitlePlaceholder = 2131296525;
            
            // aapt resource value: 0x7f090142
            public const int HoursPerDay = 2131296578;
            
            // aapt resource value: 0x7f090143
            public const int HoursPerDayMessage = 2131296579;
            
            // aapt resource value: 0x7f09007a
            public const int Icon = 2131296378;
            
            // aapt resource value: 0x7f0900ae
            public const int IdCardExpediter = 2131296430;
            
            // aapt resource value: 0x7f0900af
            public const int IdCardExpediterMessage = 2131296431;
            
            // aapt resource value: 0x7f0900ac
            public const int IdCardNumber = 2131296428;
            
            // aapt resource value: 0x7f0900ad
            public const int IdCardNumberMessage = 2131296429;
            
            // aapt resource value: 0x7f0900e5
            public const int Info = 2131296485;
            
            // aapt resource value: 0x7f09015f
            public const int InstallClass = 2131296607;
            
            // aapt resource value: 0x7f090160
            public const int InstallClassMessage = 2131296608;
            
            // aapt resource value: 0x7f09015e
            public const int InstallClassayout = 2131296606;
            
            // aapt resource value: 0x7f09015c
            public const int InstallType = 2131296604;
            
            // aapt resource value: 0x7f09015b
            public const int InstallTypeLayout = 2131296603;
            
            // aapt resource value: 0x7f09015d
            public const int InstallTypeMessage = 2131296605;
            
            // aapt resource value: 0x7f090103
            public const int InstallationNumber = 2131296515;
            
            // aapt resource value: 0x7f090102
            public const int InstallationNumberCoachMark = 2131296514;
            
            // aapt resource value: 0x7f090104
            public const int InstallationNumberMessage = 2131296516;
            
            // aapt resource value: 0x7f09004c
            public const int Landline = 2131296332;
            
            // aapt resource value: 0x7f09004b
            public const int LandlineLayout = 2131296331;
            
            // aapt resource value: 0x7f09004d
            public const int LandlineMessage = 2131296333;
            
            // aapt resource value: 0x7f09006f
            public const int LinearLayoutResult = 2131296367;
            
            // aapt resource value: 0x7f0900ba
            public const int Logo = 2131296442;
            
            // aapt resource value: 0x7f090117
            public const int LogoLinearLayout = 2131296535;
            
            // aapt resource value: 0x7f09005d
            public const int MainContainer = 2131296349;
            
            // aapt resource value: 0x7f090124
            public const int MaintenanceCutOffScheduledCutOff = 2131296548;
            
            // aapt resource value: 0x7f090125
            public const int MaintenanceCutOffScheduledReconnection = 2131296549;
            
            // aapt resource value: 0x7f090129
            public const int Message = 2131296553;
            
            // aapt resource value: 0x7f09012b
            public const int MeterOne = 2131296555;
            
            // aapt resource value: 0x7f09012c
            public const int MeterOneLabel = 2131296556;
            
            // aapt resource value: 0x7f09012d
            public const int MeterTwo = 2131296557;
            
            // aapt resource value: 0x7f090059
            public const int MobileNumber = 2131296345;
            
            // aapt resource value: 0x7f090058
            public const int MobileNumberLayout = 2131296344;
            
            // aapt resource value: 0x7f09005a
            public const int MobileNumberMessage = 2131296346;
            
            // aapt resource value: 0x7f0900aa
            public const int MoreInformation = 2131296426;
            
            // aapt resource value: 0x7f09012e
            public const int MoreInformationMeterTwo = 2131296558;
            
            // aapt resource value: 0x7f09009f
            public const int Name = 2131296415;
            
            // aapt resource value: 0x7f0900f5
            public const int NightlyReplacementAttention = 2131296501;
            
            // aapt resource value: 0x7f0900f6
            public const int NightlyReplacementMessage = 2131296502;
            
            // aapt resource value: 0x7f0900f4
            public const int NightlyReplacementNo = 2131296500;
            
            // aapt resource value: 0x7f0900f2
            public const int NightlyReplacementRadioGroup = 2131296498;
            
            // aapt resource value: 0x7f0900f3
            public const int NightlyReplacementYes = 2131296499;
            
            // aapt resource value: 0x7f0900cf
            public const int NoButton = 2131296463;
            
            // aapt resource value: 0x7f090100
            public const int Notice = 2131296512;
            
            // aapt resource value: 0x7f090074
            public const int NoticeLayout = 2131296372;
            
            // aapt resource value: 0x7f090045
            public const int NoticeNoRecords = 2131296325;
            
            // aapt resource value: 0x7f0900a8
            public const int NoticeTextView = 2131296424;
            
            // aapt resource value: 0x7f090115
            public const int NoticeTitle = 2131296533;
            
            // aapt resource value: 0x7f0900f8
            public const int Number = 2131296504;
            
            // aapt resource value: 0x7f090047
            public const int OriginalBarcode = 2131296327;
            
            // aapt resource value: 0x7f0900fb
            public const int Pagar = 2131296507;
            
            // aapt resource value: 0x7f09010b
            public const int PagerSlidingTabStrip = 2131296523;
            
            // aapt resource value: 0x7f090128
            public const int PaidDate = 2131296552;
            
            // aapt resource value: 0x7f090098
            public const int PayButton = 2131296408;
            
            // aapt resource value: 0x7f090084
            public const int PaymentButton = 2131296388;
            
            // aapt resource value: 0x7f090097
            public const int PaymentDate = 2131296407;
            
            // aapt resource value: 0x7f090095
            public const int PaymentDateContainer = 2131296405;
            
            // aapt resource value: 0x7f090096
            public const int PaymentDateTitle = 2131296406;
            
            // aapt resource value: 0x7f09009d
            public const int PaymentDialogListView = 2131296413;
            
            // aapt resource value: 0x7f0900c0
            public const int Phone = 2131296448;
            
            // aapt resource value: 0x7f0900c8
            public const int PhoneNumber = 2131296456;
            
            // aapt resource value: 0x7f0900c9
            public const int PhoneNumberMessage = 2131296457;
            
            // aapt resource value: 0x7f0900ff
            public const int PostalCode = 2131296511;
            
            // aapt resource value: 0x7f0900fe
            public const int PostalCodeTitle = 2131296510;
            
            // aapt resource value: 0x7f0900b9
            public const int PowerMeasurementConfirmationButton = 2131296441;
            
            // aapt resource value: 0x7f090135
            public const int PowerMeasurementEstimatedValue = 2131296565;
            
            // aapt resource value: 0x7f090136
            public const int PowerMeasurementFacilityNotice = 2131296566;
            
            // aapt resource value: 0x7f090132
            public const int PowerMeasurementLayout = 2131296562;
            
            // aapt resource value: 0x7f09012a
            public const int PowerMeasurementMainLayout = 2131296554;
            
            // aapt resource value: 0x7f090133
            public const int PowerMeasurementResponseSuccess = 2131296563;
            
            // aapt resource value: 0x7f0900ef
            public const int PowerNo = 2131296495;
            
            // aapt resource value: 0x7f0900f0
            public const int PowerOutageAttention = 2131296496;
            
            // aapt resource value: 0x7f090137
            public const int PowerOutageLayout = 2131296567;
            
            // aapt resource value: 0x7f0900f1
            public const int PowerOutageMessage = 2131296497;
            
            // aapt resource value: 0x7f0900ed
            public const int PowerOutageRadioGroup = 2131296493;
            
            // aapt resource value: 0x7f0900ee
            public const int PowerYes = 2131296494;
            
            // aapt resource value: 0x7f0900a9
            public const int ProceedButton = 2131296425;
            
            // aapt resource value: 0x7f090168
            public const int ProfileIcon = 2131296616;
            
            // aapt resource value: 0x7f09013a
            public const int ProgressContainer = 2131296570;
            
            // aapt resource value: 0x7f090110
            public const int Protocol = 2131296528;
            
            // aapt resource value: 0x7f09010f
            public const int ProtocolLabel = 2131296527;
            
            // aapt resource value: 0x7f09013b
            public const int ProtocolLayout = 2131296571;
            
            // aapt resource value: 0x7f09013c
            public const int ProtocolTitle = 2131296572;
            
            // aapt resource value: 0x7f0900b2
            public const int ReadingNumber = 2131296434;
            
            // aapt resource value: 0x7f0900b3
            public const int ReadingNumberMessage = 2131296435;
            
            // aapt resource value: 0x7f090130
            public const int ReadingNumberMeterTwo = 2131296560;
            
            // aapt resource value: 0x7f090131
            public const int ReadingNumberMeterTwoMessage = 2131296561;
            
            // aapt resource value: 0x7f09011e
            public const int ReconnectDate = 2131296542;
            
            // aapt resource value: 0x7f090007
            public const int ReconnectDateValue = 2131296263;
            
            // aapt resource value: 0x7f09011f
            public const int ReconnectRadioGroup = 2131296543;
            
            // aapt resource value: 0x7f0900de
            public const int ReimbursementDate = 2131296478;
            
            // aapt resource value: 0x7f090008
            public const int ReimbursementDateValue = 2131296264;
            
            // aapt resource value: 0x7f0900e1
            public const int ReimbursementIsFixed = 2131296481;
            
            // aapt resource value: 0x7f0900e3
            public const int ReimbursementIsFixedAttention = 2131296483;
            
            // aapt resource value: 0x7f0900e4
            public const int ReimbursementIsFixedMessage = 2131296484;
            
            // aapt resource value: 0x7f0900e0
            public const int ReimbursementIsFixedRadioGroup = 2131296480;
            
            // aapt resource value: 0x7f0900e2
            public const int ReimbursementIsNotFixed = 2131296482;
            
            // aapt resource value: 0x7f0900df
            public const int ReimbursementTime = 2131296479;
            
            // aapt resource value: 0x7f090009
            public const int ReimbursementTimeValue = 2131296265;
            
            // aapt resource value: 0x7f090101
            public const int RequestAnotherAddress = 2131296513;
            
            // aapt resource value: 0x7f0900b0
            public const int RequestService = 2131296432;
            
            // aapt resource value: 0x7f090158
            public const int RequestServiceButton = 2131296600;
            
            // aapt resource value: 0x7f09008c
            public const int ResendButton = 2131296396;
            
            // aapt resource value: 0x7f09013f
            public const int ResetButton = 2131296575;
            
            // aapt resource value: 0x7f090127
            public const int RetryButton = 2131296551;
            
            // aapt resource value: 0x7f09005b
            public const int SaveButton = 2131296347;
            
            // aapt resource value: 0x7f090166
            public const int Search = 2131296614;
            
            // aapt resource value: 0x7f09008f
            public const int SendButton = 2131296399;
            
            // aapt resource value: 0x7f090114
            public const int Signup = 2131296532;
            
            // aapt resource value: 0x7f090146
            public const int SimulateButton = 2131296582;
            
            // aapt resource value: 0x7f09014a
            public const int Simulated = 2131296586;
            
            // aapt resource value: 0x7f090149
            public const int SimulatedTitle = 2131296585;
            
            // aapt resource value: 0x7f09014c
            public const int StartDate = 2131296588;
            
            // aapt resource value: 0x7f09014f
            public const int StartDatePeriodAfternoon = 2131296591;
            
            // aapt resource value: 0x7f090151
            public const int StartDatePeriodMessage = 2131296593;
            
            // aapt resource value: 0x7f09014e
            public const int StartDatePeriodMorning = 2131296590;
            
            // aapt resource value: 0x7f09014d
            public const int StartDateRadioGroup = 2131296589;
            
            // aapt resource value: 0x7f090150
            public const int StartDateRadioGroupAttention = 2131296592;
            
            // aapt resource value: 0x7f090099
            public const int StatusColor = 2131296409;
            
            // aapt resource value: 0x7f0900ca
            public const int SubjectSpinner = 2131296458;
            
            // aapt resource value: 0x7f0900cb
            public const int SubjectSpinnerMessage = 2131296459;
            
            // aapt resource value: 0x7f090089
            public const int SubmitButton = 2131296393;
            
            // aapt resource value: 0x7f090134
            public const int SucessImageView = 2131296564;
            
            // aapt resource value: 0x7f0900a2
            public const int Tel = 2131296418;
            
            // aapt resource value: 0x7f090159
            public const int TemporaryConnectionNotice = 2131296601;
            
            // aapt resource value: 0x7f090165
            public const int TermsOfUseParagraph1 = 2131296613;
            
            // aapt resource value: 0x7f090109
            public const int Text = 2131296521;
            
            // aapt resource value: 0x7f09007d
            public const int TextName = 2131296381;
            
            // aapt resource value: 0x7f09005c
            public const int Title = 2131296348;
            
            // aapt resource value: 0x7f0900ea
            public const int Total = 2131296490;
            
            // aapt resource value: 0x7f0900bd
            public const int Twitter = 2131296445;
            
            // aapt resource value: 0x7f09004a
            public const int Username = 2131296330;
            
            // aapt resource value: 0x7f090049
            public const int UsernameLayout = 2131296329;
            
            // aapt resource value: 0x7f09007f
            public const int Value = 2131296383;
            
            // aapt resource value: 0x7f09007e
            public const int ValueTitle = 2131296382;
            
            // aapt resource value: 0x7f090041
            public const int Version = 2131296321;
            
            // aapt resource value: 0x7f09010a
            public const int ViewPager = 2131296522;
            
            // aapt resource value: 0x7f0900d0
            public const int YesButton = 2131296464;
            
            // aapt resource value: 0x7f090020
            public const int action_bar = 2131296288;
            
            // aapt resource value: 0x7f090001
            public const int action_bar_activity_content = 2131296257;
            
            // aapt resource value: 0x7f09001f
            public const int action_bar_container = 2131296287;
            
            // aapt resource value: 0x7f090023
            public const int action_bar_overlay_layout = 2131296291;
            
            // aapt resource value: 0x7f09001e
            public const int action_bar_root = 2131296286;
            
            // aapt resource value: 0x7f090027
            public const int action_bar_subtitle = 2131296295;
            
            // aapt resource value: 0x7f090026
            public const int action_bar_title = 2131296294;
            
            // aapt resource value: 0x7f090021
            public const int action_context_bar = 2131296289;
            
            // aapt resource value: 0x7f090002
            public const int action_menu_divider = 2131296258;
            
            // aapt resource value: 0x7f090003
            public const int action_menu_presenter = 2131296259;
            
            // aapt resource value: 0x7f090028
            public const int action_mode_close_button = 2131296296;
            
            // aapt resource value: 0x7f090029
            public const int activity_chooser_view_content = 2131296297;
            
            // aapt resource value: 0x7f090013
            public const int always = 2131296275;
            
            // aapt resource value: 0x7f09009a
            public const int arrow = 2131296410;
            
            // aapt resource value: 0x7f09001a
            public const int beginning = 2131296282;
            
            // aapt resource value: 0x7f0900fc
            public const int button1 = 2131296508;
            
            // aapt resource value: 0x7f090031
            public const int checkbox = 2131296305;
            
            // aapt resource value: 0x7f090014
            public const int collapseActionView = 2131296276;
            
            // aapt resource value: 0x7f09002c
            public const int default_activity_button = 2131296300;
            
            // aapt resource value: 0x7f090018
            public const int dialog = 2131296280;
            
            // aapt resource value: 0x7f09000d
            public const int disableHome = 2131296269;
            
            // aapt resource value: 0x7f090019
            public const int dropdown = 2131296281;
            
            // aapt resource value: 0x7f090034
            public const int edit_query = 2131296308;
            
            // aapt resource value: 0x7f09001b
            public const int end = 2131296283;
            
            // aapt resource value: 0x7f09002a
            public const int expand_activities_button = 2131296298;
            
            // aapt resource value: 0x7f090030
            public const int expanded_menu = 2131296304;
            
            // aapt resource value: 0x7f090000
            public const int home = 2131296256;
            
            // aapt resource value: 0x7f09000e
            public const int homeAsUp = 2131296270;
            
            // aapt resource value: 0x7f09002e
            public const int icon = 2131296302;
            
            // aapt resource value: 0x7f090015
            public const int ifRoom = 2131296277;
            
            // aapt resource value: 0x7f09002b
            public const int image = 2131296299;
            
            // aapt resource value: 0x7f09000a
            public const int listMode = 2131296266;
            
            // aapt resource value: 0x7f09002d
            public const int list_item = 2131296301;
            
            // aapt resource value: 0x7f090040
            public const int logo_header = 2131296320;
            
            // aapt resource value: 0x7f09001c
            public const int middle = 2131296284;
            
            // aapt resource value: 0x7f090016
            public const int never = 2131296278;
            
            // aapt resource value: 0x7f09001d
            public const int none = 2131296285;
            
            // aapt resource value: 0x7f09000b
            public const int normal = 2131296267;
            
            // aapt resource value: 0x7f090004
            public const int progress_circular = 2131296260;
            
            // aapt resource value: 0x7f090005
            public const int progress_horizontal = 2131296261;
            
            // aapt resource value: 0x7f090033
            public const int radio = 2131296307;
            
            // aapt resource value: 0x7f090036
            public const int search_badge = 2131296310;
            
            // aapt resource value: 0x7f090035
            public const int search_bar = 2131296309;
            
            // aapt resource value: 0x7f090037
            public const int search_button = 2131296311;
            
            // aapt resource value: 0x7f09003c
            public const int search_close_btn = 2131296316;
            
            // aapt resource value: 0x7f090038
            public const int search_edit_frame = 2131296312;
            
            // aapt resource value: 0x7f09003e
            public const int search_go_btn = 2131296318;
            
            // aapt resource value: 0x7f090039
            public const int search_mag_icon = 2131296313;
            
            // aapt resource value: 0x7f09003a
            public const int search_plate = 2131296314;
            
            // aapt resource value: 0x7f09003b
            public const int search_src_text = 2131296315;
            
            // aapt resource value: 0x7f09003f
            public const int search_voice_btn = 2131296319;
            
            // aapt resource value: 0x7f090032
            public const int shortcut = 2131296306;
            
            // aapt resource value: 0x7f09000f
            public const int showCustom = 2131296271;
            
            // aapt resource value: 0x7f090010
            public const int showHome = 2131296272;
            
            // aapt resource value: 0x7f090011
            public const int showTitle = 2131296273;
            
            // aapt resource value: 0x7f090022
            public const int split_action_bar = 2131296290;
            
            // aapt resource value: 0x7f09003d
            public const int submit_area = 2131296317;
            
            // aapt resource value: 0x7f09000c
            public const int tabMode = 2131296268;
            
            // aapt resource value: 0x7f090085
            public const int textItem = 2131296389;
            
            // aapt resource value: 0x7f09002f
            public const int title = 2131296303;
            
            // aapt resource value: 0x7f090024
            public const int top_action_bar = 2131296292;
            
            // aapt resource value: 0x7f090025
            public const int up = 2131296293;
            
            // aapt resource value: 0x7f090012
            public const int useLogo = 2131296274;
            
            // aapt resource value: 0x7f090017
            public const int withText = 2131296279;
            
            // aapt resource value: 0x7f090169
            public const int acceptCheckBox = 2131296617;
            
            // aapt resource value: 0x7f09016a
            public const int account_debit_body = 2131296618;
            
            // aapt resource value: 0x7f09016b
            public const int account_gridview = 2131296619;
            
            // aapt resource value: 0x7f09016c
            public const int account_notice_no_records = 2131296620;
            
            // aapt resource value: 0x7f09016d
            public const int accountScreenMenuHelpForm = 2131296621;
            
            // aapt resource value: 0x7f09016e
            public const int action_filter = 2131296622;
            
            // aapt resource value: 0x7f09016f
            public const int action_search = 2131296623;
            
            // aapt resource value: 0x7f090170
            public const int addres_text = 2131296624;
            
            // aapt resource value: 0x7f090171
            public const int address_content = 2131296625;
            
            // aapt resource value: 0x7f090172
            public const int address_text_view = 2131296626;
            
            // aapt resource value: 0x7f090173
            public const int AddressButton = 2131296627;
            
            // aapt resource value: 0x7f090174
            public const int addressContent = 2131296628;
            
            // aapt resource value: 0x7f090176
            public const int addressTextView = 2131296630;
            
            // aapt resource value: 0x7f090177
            public const int AnotherAddressTextView = 2131296631;
            
            // aapt resource value: 0x7f090178
            public const int attendance_facility_notice = 2131296632;
            
            // aapt resource value: 0x7f090179
            public const int attendance_image_result = 2131296633;
            
            // aapt resource value: 0x7f09017a
            public const int attendance_notice_text = 2131296634;
            
            // aapt resource value: 0x7f09017b
            public const int attendance_notice_value = 2131296635;
            
            // aapt resource value: 0x7f09017c
            public const int attendance_result = 2131296636;
            
            // aapt resource value: 0x7f09017d
            public const int attendanceFacilityNoticeTextView = 2131296637;
            
            // aapt resource value: 0x7f09017e
            public const int AttendanceListView = 2131296638;
            
            // aapt resource value: 0x7f09017f
            public const int AttendanceNoticeProtocolLayout = 2131296639;
            
            // aapt resource value: 0x7f090180
            public const int AttendanceNoticeProtocolTextView = 2131296640;
            
            // aapt resource value: 0x7f090181
            public const int AttendanceNoticeProtocolTitleTextView = 2131296641;
            
            // aapt resource value: 0x7f090182
            public const int AttendanceResultEditText = 2131296642;
            
            // aapt resource value: 0x7f090183
            public const int barcode_encrypted_textview = 2131296643;
            
            // aapt resource value: 0x7f090184
            public const int BarCodeGridView = 2131296644;
            
            // aapt resource value: 0x7f090185
            public const int BillHistoryListNothing = 2131296645;
            
            // aapt resource value: 0x7f090186
            public const int BillHistoryNotice = 2131296646;
            
            // aapt resource value: 0x7f090187
            public const int BillHistoryNoticeDescription = 2131296647;
            
            // aapt resource value: 0x7f090188
            public const int BillHistoryNoticeMoreInformation = 2131296648;
            
            // aapt resource value: 0x7f090189
            public const int BillValue = 2131296649;
            
            // aapt resource value: 0x7f09018a
            public const int billValueTextView = 2131296650;
            
            // aapt resource value: 0x7f09018b
            public const int BlankPaymentDialog_CancelButton = 2131296651;
            
            // aapt resource value: 0x7f09018c
            public const int BlankPaymentDialog_OptionsList = 2131296652;
            
            // aapt resource value: 0x7f09018d
            public const int body = 2131296653;
            
            // aapt resource value: 0x7f09018e
            public const int BtnContinue = 2131296654;
            
            // aapt resource value: 0x7f09018f
            public const int Button = 2131296655;
            
            // aapt resource value: 0x7f090190
            public const int button_back = 2131296656;
            
            // aapt resource value: 0x7f090191
            public const int buttonProceed = 2131296657;
            
            // aapt resource value: 0x7f090192
            public const int cancelButton = 2131296658;
            
            // aapt resource value: 0x7f090193
            public const int changeButton = 2131296659;
            
            // aapt resource value: 0x7f090194
            public const int coach_mark_layout = 2131296660;
            
            // aapt resource value: 0x7f090195
            public const int CoachMarkLayout = 2131296661;
            
            // aapt resource value: 0x7f090196
            public const int common_backBtn = 2131296662;
            
            // aapt resource value: 0x7f090197
            public const int ConfirmationButton = 2131296663;
            
            // aapt resource value: 0x7f090198
            public const int confirmationButton = 2131296664;
            
            // aapt resource value: 0x7f090199
            public const int contact_syteto = 2131296665;
            
            // aapt resource value: 0x7f09019a
            public const int contentCallMeButton = 2131296666;
            
            // aapt resource value: 0x7f09019b
            public const int contentChangeAddress = 2131296667;
            
            // aapt resource value: 0x7f09019c
            public const int continueButton = 2131296668;
            
            // aapt resource value: 0x7f09019d
            public const int cpf_cnpj_edit_text = 2131296669;
            
            // aapt resource value: 0x7f09019e
            public const int cpf_cnpj_edit_text_message = 2131296670;
            
            // aapt resource value: 0x7f09019f
            public const int Cpfcnpj = 2131296671;
            
            // aapt resource value: 0x7f0901a0
            public const int cpfcnpjTextView = 2131296672;
            
            // aapt resource value: 0x7f0901a1
            public const int createdAtTextView = 2131296673;
            
            // aapt resource value: 0x7f0901a2
            public const int currentAddress_layout = 2131296674;
            
            // aapt resource value: 0x7f0901a3
            public const int currentAddress_textView = 2131296675;
            
            // aapt resource value: 0x7f0901a4
            public const int customer_number_edit_text = 2131296676;
            
            // aapt resource value: 0x7f0901a5
            public const int customer_number_edit_text_message = 2131296677;
            
            // aapt resource value: 0x7f0901a6
            public const int customerCoachMarkLayout = 2131296678;
            
            // aapt resource value: 0x7f0901a7
            public const int customerNumberEditText = 2131296679;
            
            // aapt resource value: 0x7f0901a8
            public const int customerNumberErrorMessage = 2131296680;
            
            // aapt resource value: 0x7f0901a9
            public const int customerNumberMessage = 2131296681;
            
            // aapt resource value: 0x7f0901aa
            public const int cutOffForRepairScheduledCutOff = 2131296682;
            
            // aapt resource value: 0x7f0901ab
            public const int cutOffForRepairScheduledReconnection = 2131296683;
            
            // aapt resource value: 0x7f0901ac
            public const int DamageCauseSpinner = 2131296684;
            
            // aapt resource value: 0x7f0901ad
            public const int dayNotice = 2131296685;
            
            // aapt resource value: 0x7f0901ae
            public const int debtListView = 2131296686;
            
            // aapt resource value: 0x7f0901af
            public const int descriptionTextView = 2131296687;
            
            // aapt resource value: 0x7f0901b0
            public const int developerImageButton = 2131296688;
            
            // aapt resource value: 0x7f0901b1
            public const int DialogAlertButtonNo = 2131296689;
            
            // aapt resource value: 0x7f0901b2
            public const int DialogAlertButtonYes = 2131296690;
            
            // aapt resource value: 0x7f0901b3
            public const int dueDateTextView = 2131296691;
            
            // aapt resource value: 0x7f0901b4
            public const int editTextContactUsMessageTextView = 2131296692;
            
            // aapt resource value: 0x7f0901b5
            public const int editTextEmailMessageTextview = 2131296693;
            
            // aapt resource value: 0x7f0901b6
            public const int email = 2131296694;
            
            // aapt resource value: 0x7f0901b7
            public const int email_edit_text = 2131296695;
            
            // aapt resource value: 0x7f0901b8
            public const int email_layout = 2131296696;
            
            // aapt resource value: 0x7f0901b9
            public const int EmailEditText = 2131296697;
            
            // aapt resource value: 0x7f0901ba
            public const int equipmentAutoCompleteTextView = 2131296698;
            
            // aapt resource value: 0x7f0901bb
            public const int equipmentBrandlEditText = 2131296699;
            
            // aapt resource value: 0x7f0901bc
            public const int equipmentBrandMessageTextView = 2131296700;
            
            // aapt resource value: 0x7f0901bd
            public const int EquipmentIsFixed = 2131296701;
            
            // aapt resource value: 0x7f0901be
            public const int EquipmentIsNotFixed = 2131296702;
            
            // aapt resource value: 0x7f0901bf
            public const int equipmentMessageTextView = 2131296703;
            
            // aapt resource value: 0x7f0901c0
            public const int equipmentModelEditText = 2131296704;
            
            // aapt resource value: 0x7f0901c1
            public const int equipmentModelMessageTextView = 2131296705;
            
            // aapt resource value: 0x7f0901c2
            public const int EquipmentRadioGroup = 2131296706;
            
            // aapt resource value: 0x7f0901c3
            public const int equipmentUsageTimeEditText = 2131296707;
            
            // aapt resource value: 0x7f0901c4
            public const int equipmentUsageTimeMessageTextView = 2131296708;
            
            // aapt resource value: 0x7f0901c5
            public const int ErrorMessageTextView = 2131296709;
            
            // aapt resource value: 0x7f0901c6
            public const int estimatedValueTextView = 2131296710;
            
            // aapt resource value: 0x7f0901c7
            public const int extra_information_text = 2131296711;
            
            // aapt resource value: 0x7f0901c8
            public const int facebook_layout = 2131296712;
            
            // aapt resource value: 0x7f0901c9
            public const int facility_list = 2131296713;
            
            // aapt resource value: 0x7f0901ca
            public const int facilityNoticeTextView = 2131296714;
            
            // aapt resource value: 0x7f0901cb
            public const int FacilityRadioGroup = 2131296715;
            
            // aapt resource value: 0x7f0901cc
            public const int facilityRequestButton = 2131296716;
            
            // aapt resource value: 0x7f0901cd
            public const int FacilityShutdownAttentionImageView = 2131296717;
            
            // aapt resource value: 0x7f0901ce
            public const int FifteenDaysContinueButton = 2131296718;
            
            // aapt resource value: 0x7f0901cf
            public const int Fragment_BillByEmailCodeConfirmation_BillEmailSentText = 2131296719;
            
            // aapt resource value: 0x7f0901d0
            public const int Fragment_BillByEmailCodeConfirmation_CodeEditText = 2131296720;
            
            // aapt resource value: 0x7f0901d1
            public const int Fragment_BillByEmailCodeConfirmation_CodeHintMessage = 2131296721;
            
            // aapt resource value: 0x7f0901d2
            public const int Fragment_BillByEmailCodeConfirmation_ResendButton = 2131296722;
            
            // aapt resource value: 0x7f0901d3
            public const int Fragment_BillByEmailCodeConfirmation_SubmitButton = 2131296723;
            
            // aapt resource value: 0x7f0901d4
            public const int Fragment_BillHistoryDetail_AddressText = 2131296724;
            
            // aapt resource value: 0x7f0901d5
            public const int Fragment_BillHistoryDetail_AddresstitleText = 2131296725;
            
            // aapt resource value: 0x7f0901d6
            public const int Fragment_BillHistoryDetail_CEPText = 2131296726;
            
            // aapt resource value: 0x7f0901d7
            public const int Fragment_BillHistoryDetail_Divider2 = 2131296727;
            
            // aapt resource value: 0x7f0901d8
            public const int Fragment_BillHistoryDetail_EnergyAmountText = 2131296728;
            
            // aapt resource value: 0x7f0901d9
            public const int Fragment_BillHistoryDetail_InstallAddressContent = 2131296729;
            
            // aapt resource value: 0x7f0901da
            public const int Fragment_BillHistoryDetail_MonthText = 2131296730;
            
            // aapt resource value: 0x7f0901db
            public const int Fragment_BillHistoryDetail_PaidDateContainer = 2131296731;
            
            // aapt resource value: 0x7f0901dc
            public const int Fragment_BillHistoryDetail_PaidText = 2131296732;
            
            // aapt resource value: 0x7f0901dd
            public const int Fragment_BillHistoryDetail_PayButton = 2131296733;
            
            // aapt resource value: 0x7f0901de
            public const int Fragment_BillHistoryDetail_ProtocolText = 2131296734;
            
            // aapt resource value: 0x7f0901df
            public const int Fragment_BillHistoryDetail_ProtocolTitleText = 2131296735;
            
            // aapt resource value: 0x7f0901e0
            public const int Fragment_BillHistoryDetail_ValidityText = 2131296736;
            
            // aapt resource value: 0x7f0901e1
            public const int Fragment_BillHistoryDetail_ValueText = 2131296737;
            
            // aapt resource value: 0x7f0901e2
            public const int fragment_container = 2131296738;
            
            // aapt resource value: 0x7f0901e3
            public const int geographicReference = 2131296739;
            
            // aapt resource value: 0x7f0901e4
            public const int geographicReferenceMessageTextView = 2131296740;
            
            // aapt resource value: 0x7f0901e5
            public const int GooglePlayLink = 2131296741;
            
            // aapt resource value: 0x7f0901e6
            public const int gridview = 2131296742;
            
            // aapt resource value: 0x7f0901e7
            public const int HeaderContent = 2131296743;
            
            // aapt resource value: 0x7f0901e8
            public const int HelpButton = 2131296744;
            
            // aapt resource value: 0x7f0901e9
            public const int HintsListView = 2131296745;
            
            // aapt resource value: 0x7f0901ea
            public const int iconImageView = 2131296746;
            
            // aapt resource value: 0x7f0901ec
            public const int IdCardExpediterEditText = 2131296748;
            
            // aapt resource value: 0x7f0901ee
            public const int IdCardExpediterMessageTextView = 2131296750;
            
            // aapt resource value: 0x7f0901f0
            public const int IdCardNumberEditText = 2131296752;
            
            // aapt resource value: 0x7f0901f2
            public const int IdCardNumberMessageTextView = 2131296754;
            
            // aapt resource value: 0x7f0901f3
            public const int imageResult = 2131296755;
            
            // aapt resource value: 0x7f0901f4
            public const int imageView = 2131296756;
            
            // aapt resource value: 0x7f0901f5
            public const int IncidentFault = 2131296757;
            
            // aapt resource value: 0x7f0901f6
            public const int IncidentTime = 2131296758;
            
            // aapt resource value: 0x7f0901f7
            public const int infoTextView = 2131296759;
            
            // aapt resource value: 0x7f0901f8
            public const int installationCoachMarkLayout = 2131296760;
            
            // aapt resource value: 0x7f0901f9
            public const int installationNumberCoachMarkLayout = 2131296761;
            
            // aapt resource value: 0x7f0901fa
            public const int installationNumberEditText = 2131296762;
            
            // aapt resource value: 0x7f0901fb
            public const int installationNumberErrorMessage = 2131296763;
            
            // aapt resource value: 0x7f0901fc
            public const int InstallationNumberLayout = 2131296764;
            
            // aapt resource value: 0x7f0901fd
            public const int installationNumberMessage = 2131296765;
            
            // aapt resource value: 0x7f0901fe
            public const int installdata_addressNoticeLabel = 2131296766;
            
            // aapt resource value: 0x7f0901ff
            public const int installdata_geographicRefAddress = 2131296767;
            
            // aapt resource value: 0x7f090200
            public const int installdata_installClass = 2131296768;
            
            // aapt resource value: 0x7f090201
            public const int installdata_installClass_message = 2131296769;
            
            // aapt resource value: 0x7f090202
            public const int installdata_installType = 2131296770;
            
            // aapt resource value: 0x7f090203
            public const int installdata_installType_message = 2131296771;
            
            // aapt resource value: 0x7f090204
            public const int IsFixedMessage = 2131296772;
            
            // aapt resource value: 0x7f090205
            public const int logo_layout = 2131296773;
            
            // aapt resource value: 0x7f090206
            public const int logoContent = 2131296774;
            
            // aapt resource value: 0x7f090207
            public const int main_layout = 2131296775;
            
            // aapt resource value: 0x7f090208
            public const int mainLayout = 2131296776;
            
            // aapt resource value: 0x7f090209
            public const int maintenancecutoff_button = 2131296777;
            
            // aapt resource value: 0x7f09020a
            public const int maintenancecutoff_endDate = 2131296778;
            
            // aapt resource value: 0x7f09020b
            public const int maintenancecutoff_endDate_periodAfternoon = 2131296779;
            
            // aapt resource value: 0x7f09020c
            public const int maintenancecutoff_endDate_periodMorning = 2131296780;
            
            // aapt resource value: 0x7f09020d
            public const int maintenancecutoff_endDate_radiogrupo = 2131296781;
            
            // aapt resource value: 0x7f09020e
            public const int maintenancecutoff_startDate = 2131296782;
            
            // aapt resource value: 0x7f09020f
            public const int maintenancecutoff_startDate_periodAfternoon = 2131296783;
            
            // aapt resource value: 0x7f090210
            public const int maintenancecutoff_startDate_periodMorning = 2131296784;
            
            // aapt resource value: 0x7f090211
            public const int maintenancecutoff_startDate_radiogrupo = 2131296785;
            
            // aapt resource value: 0x7f090212
            public const int maintenancecutoff_warning_date_end_textview = 2131296786;
            
            // aapt resource value: 0x7f090213
            public const int maintenancecutoff_warning_date_start_textview = 2131296787;
            
            // aapt resource value: 0x7f090214
            public const int message = 2131296788;
            
            // aapt resource value: 0x7f090215
            public const int message_text_field = 2131296789;
            
            // aapt resource value: 0x7f090216
            public const int meterOneLayout = 2131296790;
            
            // aapt resource value: 0x7f090217
            public const int meterTwoLayout = 2131296791;
            
            // aapt resource value: 0x7f090218
            public const int mobile_number_edit_text = 2131296792;
            
            // aapt resource value: 0x7f090219
            public const int mobile_number_message = 2131296793;
            
            // aapt resource value: 0x7f09021a
            public const int mobileNumberMessageTextView = 2131296794;
            
            // aapt resource value: 0x7f09021b
            public const int more_information = 2131296795;
            
            // aapt resource value: 0x7f09021c
            public const int MoreButton = 2131296796;
            
            // aapt resource value: 0x7f09021d
            public const int NameEditText = 2131296797;
            
            // aapt resource value: 0x7f09021e
            public const int NameMessage = 2131296798;
            
            // aapt resource value: 0x7f09021f
            public const int newfacilityunitcheckaddress_changeAddress_addressTextView = 2131296799;
            
            // aapt resource value: 0x7f090220
            public const int nightlyReplacementAttentionImageView = 2131296800;
            
            // aapt resource value: 0x7f090221
            public const int nightlyReplacementMessageTextView = 2131296801;
            
            // aapt resource value: 0x7f090222
            public const int NoRecordsTextView = 2131296802;
            
            // aapt resource value: 0x7f090223
            public const int notice_text = 2131296803;
            
            // aapt resource value: 0x7f090224
            public const int original_barcode_textview = 2131296804;
            
            // aapt resource value: 0x7f090225
            public const int pager = 2131296805;
            
            // aapt resource value: 0x7f090226
            public const int paymentButton = 2131296806;
            
            // aapt resource value: 0x7f090227
            public const int PeriodRequestButton = 2131296807;
            
            // aapt resource value: 0x7f090228
            public const int PeriodRequestEndDate = 2131296808;
            
            // aapt resource value: 0x7f090229
            public const int PeriodRequestEndPeriodAfternoon = 2131296809;
            
            // aapt resource value: 0x7f09022a
            public const int PeriodRequestEndPeriodMessage = 2131296810;
            
            // aapt resource value: 0x7f09022b
            public const int PeriodRequestEndPeriodMorning = 2131296811;
            
            // aapt resource value: 0x7f09022c
            public const int PeriodRequestEndRadioGroup = 2131296812;
            
            // aapt resource value: 0x7f09022d
            public const int PeriodRequestStartDate = 2131296813;
            
            // aapt resource value: 0x7f09022e
            public const int PeriodRequestStartPeriodAfternoon = 2131296814;
            
            // aapt resource value: 0x7f09022f
            public const int PeriodRequestStartPeriodMessage = 2131296815;
            
            // aapt resource value: 0x7f090230
            public const int PeriodRequestStartPeriodMorning = 2131296816;
            
            // aapt resource value: 0x7f090231
            public const int PeriodRequestStartRadioGroup = 2131296817;
            
            // aapt resource value: 0x7f090232
            public const int phone = 2131296818;
            
            // aapt resource value: 0x7f090233
            public const int postal_code = 2131296819;
            
            // aapt resource value: 0x7f090234
            public const int postal_code_text_view = 2131296820;
            
            // aapt resource value: 0x7f090235
            public const int postalCode_textView = 2131296821;
            
            // aapt resource value: 0x7f090236
            public const int postalCodeTextView = 2131296822;
            
            // aapt resource value: 0x7f090237
            public const int PowerMeasurementResponseSucessTextView = 2131296823;
            
            // aapt resource value: 0x7f090238
            public const int powerOutageMessageAttentionImageView = 2131296824;
            
            // aapt resource value: 0x7f090239
            public const int powerOutageMessageTextView = 2131296825;
            
            // aapt resource value: 0x7f09023a
            public const int proceedButton = 2131296826;
            
            // aapt resource value: 0x7f09023b
            public const int protocol = 2131296827;
            
            // aapt resource value: 0x7f09023c
            public const int protocol_layout = 2131296828;
            
            // aapt resource value: 0x7f09023d
            public const int protocol_text = 2131296829;
            
            // aapt resource value: 0x7f09023e
            public const int protocol_title = 2131296830;
            
            // aapt resource value: 0x7f09023f
            public const int protocol_title_text = 2131296831;
            
            // aapt resource value: 0x7f090240
            public const int ProtocolTextView = 2131296832;
            
            // aapt resource value: 0x7f090241
            public const int protocolTextView = 2131296833;
            
            // aapt resource value: 0x7f090242
            public const int protocolTitleTextView = 2131296834;
            
            // aapt resource value: 0x7f090243
            public const int radioGroupNightlyReplacement = 2131296835;
            
            // aapt resource value: 0x7f090244
            public const int radioGroupPowerOutage = 2131296836;
            
            // aapt resource value: 0x7f090245
            public const int radioNightlyReplacementNo = 2131296837;
            
            // aapt resource value: 0x7f090246
            public const int radioNightlyReplacementYes = 2131296838;
            
            // aapt resource value: 0x7f090247
            public const int radioPowerNo = 2131296839;
            
            // aapt resource value: 0x7f090248
            public const int radioPowerYes = 2131296840;
            
            // aapt resource value: 0x7f090249
            public const int ReadingLayout = 2131296841;
            
            // aapt resource value: 0x7f09024a
            public const int ReadingNumberEditText = 2131296842;
            
            // aapt resource value: 0x7f09024b
            public const int readingNumberMeterOneEditText = 2131296843;
            
            // aapt resource value: 0x7f09024c
            public const int readingNumberMeterOneMessage = 2131296844;
            
            // aapt resource value: 0x7f09024d
            public const int readingNumberMeterTwoEditText = 2131296845;
            
            // aapt resource value: 0x7f09024e
            public const int readingNumberMeterTwoMessage = 2131296846;
            
            // aapt resource value: 0x7f09024f
            public const int register_button = 2131296847;
            
            // aapt resource value: 0x7f090250
            public const int registerdata_geographicRefAddress_message = 2131296848;
            
            // aapt resource value: 0x7f090251
            public const int requestAddress_layout = 2131296849;
            
            // aapt resource value: 0x7f090252
            public const int right_drawer_layout = 2131296850;
            
            // aapt resource value: 0x7f090253
            public const int rightMenuListView = 2131296851;
            
            // aapt resource value: 0x7f090254
            public const int ScreenNotifyPaidBill_DueDateTextView = 2131296852;
            
            // aapt resource value: 0x7f090255
            public const int ScreenNotifyPaidBill_NotifyPaidBillButton = 2131296853;
            
            // aapt resource value: 0x7f090256
            public const int ScreenNotifyPaidBill_PaidDateInput = 2131296854;
            
            // aapt resource value: 0x7f090257
            public const int ScreenNotifyPaidBill_ReferenceTextView = 2131296855;
            
            // aapt resource value: 0x7f090258
            public const int ScreenNotifyPaidBill_ValueTextView = 2131296856;
            
            // aapt resource value: 0x7f09025a
            public const int sendButton = 2131296858;
            
            // aapt resource value: 0x7f09025b
            public const int serviceListView = 2131296859;
            
            // aapt resource value: 0x7f09025c
            public const int SignUp = 2131296860;
            
            // aapt resource value: 0x7f09025d
            public const int simulator_candlePower = 2131296861;
            
            // aapt resource value: 0x7f09025e
            public const int simulator_candlePower_message = 2131296862;
            
            // aapt resource value: 0x7f09025f
            public const int simulator_daysPerMonth = 2131296863;
            
            // aapt resource value: 0x7f090260
            public const int simulator_daysPerMonth_message = 2131296864;
            
            // aapt resource value: 0x7f090261
            public const int simulator_hoursPerDay = 2131296865;
            
            // aapt resource value: 0x7f090262
            public const int simulator_hoursPerDay_message = 2131296866;
            
            // aapt resource value: 0x7f090263
            public const int simulator_simulateBtn = 2131296867;
            
            // aapt resource value: 0x7f090264
            public const int simulator_simulationResultConsumption = 2131296868;
            
            // aapt resource value: 0x7f090265
            public const int simulator_simulationResultName = 2131296869;
            
            // aapt resource value: 0x7f090266
            public const int simulator_simulationResultValue = 2131296870;
            
            // aapt resource value: 0x7f090267
            public const int simulatorcandlepower_candlePowerTextView = 2131296871;
            
            // aapt resource value: 0x7f090268
            public const int simulatorTabs = 2131296872;
            
            // aapt resource value: 0x7f090269
            public const int simulatorviewpager = 2131296873;
            
            // aapt resource value: 0x7f09026a
            public const int spinnerError = 2131296874;
            
            // aapt resource value: 0x7f09026b
            public const int spinnerErrorMessageText = 2131296875;
            
            // aapt resource value: 0x7f09026c
            public const int SucessImage = 2131296876;
            
            // aapt resource value: 0x7f09026d
            public const int tabs = 2131296877;
            
            // aapt resource value: 0x7f09026e
            public const int TechnicalInformation_Address = 2131296878;
            
            // aapt resource value: 0x7f09026f
            public const int TechnicalInformation_ContinueButton = 2131296879;
            
            // aapt resource value: 0x7f090270
            public const int TechnicalInformation_DisconnectorCapacity = 2131296880;
            
            // aapt resource value: 0x7f090271
            public const int TechnicalInformation_Equipments = 2131296881;
            
            // aapt resource value: 0x7f090272
            public const int TelEditText = 2131296882;
            
            // aapt resource value: 0x7f090273
            public const int telephone_edit_text = 2131296883;
            
            // aapt resource value: 0x7f090274
            public const int telephone_layout = 2131296884;
            
            // aapt resource value: 0x7f090275
            public const int TelMessage = 2131296885;
            
            // aapt resource value: 0x7f090276
            public const int TitleMessage = 2131296886;
            
            // aapt resource value: 0x7f090277
            public const int titleTextView = 2131296887;
            
            // aapt resource value: 0x7f090278
            public const int total_debts = 2131296888;
            
            // aapt resource value: 0x7f090279
            public const int total_debts_button = 2131296889;
            
            // aapt resource value: 0x7f09027a
            public const int twitter_layout = 2131296890;
            
            // aapt resource value: 0x7f09027b
            public const int UserButton = 2131296891;
            
            // aapt resource value: 0x7f09027c
            public const int username_layout = 2131296892;
            
            // aapt resource value: 0x7f09027d
            public const int username_text = 2131296893;
            
            // aapt resource value: 0x7f09027e
            public const int usernameTextView = 2131296894;
            
            // aapt resource value: 0x7f09027f
            public const int versionTextView = 2131296895;
            
            // aapt resource value: 0x7f090280
            public const int viewPager = 2131296896;
            
            // aapt resource value: 0x7f090281
            public const int warningIcon = 2131296897;
            
            // aapt resource value: 0x7f090282
            public const int yesButton = 2131296898;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Integer {
            
            // aapt resource value: 0x7f080000
            public const int abc_max_action_buttons = 2131230720;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f030000
            public const int abc_action_bar_decor = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int abc_action_bar_decor_include = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int abc_action_bar_decor_overlay = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int abc_action_bar_home = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int abc_action_bar_tab = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int abc_action_bar_tabbar = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int abc_action_bar_title_item = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int abc_action_menu_item_layout = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int abc_action_menu_layout = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int abc_action_mode_bar = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int abc_action_mode_close_item = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int abc_activity_chooser_view = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int abc_activity_chooser_view_include = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int abc_activity_chooser_view_list_item = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int abc_expanded_menu_layout = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int abc_list_menu_item_checkbox = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int abc_list_menu_item_icon = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int abc_list_menu_item_layout = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int abc_list_menu_item_radio = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int abc_popup_menu_item_layout = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int abc_search_dropdown_item_icons_2line = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int abc_search_view = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int abc_simple_decor = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int About = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int AccountCoachMark = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int AccountDebitBankSelection = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int AccountRegistration = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int ActionBarTitle = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int ActivityBaseScreen = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int Address = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int AdressAutoComplete = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int AttendanceResult = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int Attendances = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int AttendancesListItem = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int BankOptionItem = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int BarCodeDetails = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int BarCodeNumberItem = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int BillByEmail = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int BillByEmailCodeConfirmation = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int BillHistory = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int BillHistoryDetails = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int BillHistoryListItem = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int BillHistoryPayListItem = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int BillHistoryPaymentDialog = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int BillHistoryPaymentListItem = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int CallMe = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int CallMeButton = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int CancelAttendanceRequestAlert = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int CancelingContractDocumentInfo = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int CancelingContractPowerMeasurement = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int SytetoContacts = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int ChangeDeliveryAddressByAddress = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int ChangeDeliveryAddressCurrentLocation = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int ChangeDueDate = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int ContactSpinnerRowNothingSelected = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int ContactUs = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int CreateAccountDialog = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int CustomerNumberCoachMark = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int DamageCauseSpinnerRowNothingSelected = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int DamageReimbursementAdditionalInformationScreen = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int DamageReimbursementEquipmentDetails = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int DamageReimbursementIncidentData = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int DamageReimbursementInfo = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int DatePickerLayout = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int Debt = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int DebtDetails = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int DebtDetailsListItem = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int DisconnectorReplacement = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int DueDateDayItem = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int DuplicateBill = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int DuplicateBillListItem = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int DuplicateListItem = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int EquipmentListItem = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int Facilities = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int Facility = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int FacilityListFilled = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int FacilityListHeader = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int FacilityListRequest = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int FacilityRequestCpfCnpj = 2130903119;
            
            // aapt resource value: 0x7f030050
            public const int FacilityRequestCustomerNumber = 2130903120;
            
            // aapt resource value: 0x7f030051
            public const int FinishCancelingContract = 2130903121;
            
            // aapt resource value: 0x7f030052
            public const int Help = 2130903122;
            
            // aapt resource value: 0x7f030053
            public const int HelpListItem = 2130903123;
            
            // aapt resource value: 0x7f030054
            public const int Hint = 2130903124;
            
            // aapt resource value: 0x7f030055
            public const int HintListFooter = 2130903125;
            
            // aapt resource value: 0x7f030056
            public const int HintListItem = 2130903126;
            
            // aapt resource value: 0x7f030057
            public const int HintListItemChild = 2130903127;
            
            // aapt resource value: 0x7f030058
            public const int History = 2130903128;
            
            // aapt resource value: 0x7f030059
            public const int HistoryListHeader = 2130903129;
            
            // aapt resource value: 0x7f03005a
            public const int HistoryListItem = 2130903130;
            
            // aapt resource value: 0x7f03005b
            public const int Home = 2130903131;
            
            // aapt resource value: 0x7f03005c
            public const int HomeListItem = 2130903132;
            
            // aapt resource value: 0x7f03005d
            public const int HomeListProfile = 2130903133;
            
            // aapt resource value: 0x7f03005e
            public const int InstallationNumberCoachMark = 2130903134;
            
            // aapt resource value: 0x7f03005f
            public const int InstallClassSpinnerRowNothingSelected = 2130903135;
            
            // aapt resource value: 0x7f030060
            public const int InstallTypeSpinnerRowNothingSelected = 2130903136;
            
            // aapt resource value: 0x7f030061
            public const int Institutional = 2130903137;
            
            // aapt resource value: 0x7f030062
            public const int Investor = 2130903138;
            
            // aapt resource value: 0x7f030063
            public const int ListHeader = 2130903139;
            
            // aapt resource value: 0x7f030064
            public const int Logo = 2130903140;
            
            // aapt resource value: 0x7f030065
            public const int MaintenanceCutOff = 2130903141;
            
            // aapt resource value: 0x7f030066
            public const int MaintenanceCutOffTaxes = 2130903142;
            
            // aapt resource value: 0x7f030067
            public const int NetworkConnectionFailure = 2130903143;
            
            // aapt resource value: 0x7f030068
            public const int NotifyPaidBill = 2130903144;
            
            // aapt resource value: 0x7f030069
            public const int OutdatedClientDialog = 2130903145;
            
            // aapt resource value: 0x7f03006a
            public const int pagerslidingtabstrip_texttab = 2130903146;
            
            // aapt resource value: 0x7f03006b
            public const int PowerMeasurement = 2130903147;
            
            // aapt resource value: 0x7f03006c
            public const int PowerMeasurementCoachMark = 2130903148;
            
            // aapt resource value: 0x7f03006d
            public const int PowerMeasurementEstimatedValue = 2130903149;
            
            // aapt resource value: 0x7f03006e
            public const int PowerOutage = 2130903150;
            
            // aapt resource value: 0x7f03006f
            public const int Progress = 2130903151;
            
            // aapt resource value: 0x7f030070
            public const int Protocol = 2130903152;
            
            // aapt resource value: 0x7f030071
            public const int PruneTreeAdditionalInformation = 2130903153;
            
            // aapt resource value: 0x7f030072
            public const int Reset = 2130903154;
            
            // aapt resource value: 0x7f030073
            public const int ScreenTab = 2130903155;
            
            // aapt resource value: 0x7f030074
            public const int SimulatorCandlePower = 2130903156;
            
            // aapt resource value: 0x7f030075
            public const int SimulatorEquipment = 2130903157;
            
            // aapt resource value: 0x7f030076
            public const int SimulatorResult = 2130903158;
            
            // aapt resource value: 0x7f030077
            public const int support_simple_spinner_dropdown_item = 2130903159;
            
            // aapt resource value: 0x7f030078
            public const int TemporaryConnectionAddressSearch = 2130903160;
            
            // aapt resource value: 0x7f030079
            public const int TemporaryConnectionDates = 2130903161;
            
            // aapt resource value: 0x7f03007a
            public const int TemporaryConnectionInstallData = 2130903162;
            
            // aapt resource value: 0x7f03007b
            public const int TemporaryConnectionTechnicalInformation = 2130903163;
            
            // aapt resource value: 0x7f03007c
            public const int TermsOfUse = 2130903164;
            
            // aapt resource value: 0x7f03007d
            public const int UpdateEmailAndPhone = 2130903165;
            
            // aapt resource value: 0x7f03007e
            public const int account_debit = 2130903166;
            
            // aapt resource value: 0x7f03007f
            public const int ActionBarTitleLayout = 2130903167;
            
            // aapt resource value: 0x7f030080
            public const int AdditionalInformation = 2130903168;
            
            // aapt resource value: 0x7f030081
            public const int AddressComponent = 2130903169;
            
            // aapt resource value: 0x7f030082
            public const int AddressSearchScreen = 2130903170;
            
            // aapt resource value: 0x7f030083
            public const int AddressSpinnerItem = 2130903171;
            
            // aapt resource value: 0x7f030084
            public const int AttendanceLogo = 2130903172;
            
            // aapt resource value: 0x7f030085
            public const int AttendanceNotice = 2130903173;
            
            // aapt resource value: 0x7f030086
            public const int AttendanceScreen = 2130903174;
            
            // aapt resource value: 0x7f030087
            public const int BarCodeRow = 2130903175;
            
            // aapt resource value: 0x7f030088
            public const int BillByEmailFragment = 2130903176;
            
            // aapt resource value: 0x7f030089
            public const int BillHistoryListHeader = 2130903177;
            
            // aapt resource value: 0x7f03008a
            public const int BlankPaymentDialogFragment = 2130903178;
            
            // aapt resource value: 0x7f03008b
            public const int CallMeFragment = 2130903179;
            
            // aapt resource value: 0x7f03008c
            public const int CallMeRow = 2130903180;
            
            // aapt resource value: 0x7f03008d
            public const int CancelingContract = 2130903181;
            
            // aapt resource value: 0x7f03008e
            public const int ContactUsScreen = 2130903182;
            
            // aapt resource value: 0x7f03008f
            public const int Copyright = 2130903183;
            
            // aapt resource value: 0x7f030090
            public const int CustomerNumberInfo = 2130903184;
            
            // aapt resource value: 0x7f030091
            public const int CutOffTaxesScreen = 2130903185;
            
            // aapt resource value: 0x7f030092
            public const int DamageCauseSpinnerNothingSelected = 2130903186;
            
            // aapt resource value: 0x7f030093
            public const int DebtDetailsLayout = 2130903187;
            
            // aapt resource value: 0x7f030094
            public const int DocumentInfo = 2130903188;
            
            // aapt resource value: 0x7f030095
            public const int FacilityRequestCpfCnpjScreen = 2130903189;
            
            // aapt resource value: 0x7f030096
            public const int FacilityRequestCustomerNumberLayout = 2130903190;
            
            // aapt resource value: 0x7f030097
            public const int FacilityRequestScreen = 2130903191;
            
            // aapt resource value: 0x7f030098
            public const int FinishCancelingContractScreen = 2130903192;
            
            // aapt resource value: 0x7f030099
            public const int fragment_billbyemail_codeconfirmation = 2130903193;
            
            // aapt resource value: 0x7f03009a
            public const int Fragment_BillHistoryDetail = 2130903194;
            
            // aapt resource value: 0x7f03009b
            public const int fragment_cancel_attendance_request = 2130903195;
            
            // aapt resource value: 0x7f03009c
            public const int fragment_coach_mark = 2130903196;
            
            // aapt resource value: 0x7f03009d
            public const int fragment_contact = 2130903197;
            
            // aapt resource value: 0x7f03009e
            public const int fragment_finished_attendance = 2130903198;
            
            // aapt resource value: 0x7f03009f
            public const int fragment_outdated_client = 2130903199;
            
            // aapt resource value: 0x7f0300a0
            public const int fragment_prune_tree_additional_information = 2130903200;
            
            // aapt resource value: 0x7f0300a1
            public const int fragment_register = 2130903201;
            
            // aapt resource value: 0x7f0300a2
            public const int HelpLayout = 2130903202;
            
            // aapt resource value: 0x7f0300a3
            public const int HelpScreen = 2130903203;
            
            // aapt resource value: 0x7f0300a4
            public const int HolderView = 2130903204;
            
            // aapt resource value: 0x7f0300a5
            public const int IncidentDataScreen = 2130903205;
            
            // aapt resource value: 0x7f0300a6
            public const int InstallationNumberInfo = 2130903206;
            
            // aapt resource value: 0x7f0300a7
            public const int installdata = 2130903207;
            
            // aapt resource value: 0x7f0300a8
            public const int layoutChangingFacility = 2130903208;
            
            // aapt resource value: 0x7f0300a9
            public const int ListItem_MoreInformation = 2130903209;
            
            // aapt resource value: 0x7f0300aa
            public const int ListItem_RequestAnotherAddress = 2130903210;
            
            // aapt resource value: 0x7f0300ab
            public const int LogoWithSubtitle = 2130903211;
            
            // aapt resource value: 0x7f0300ac
            public const int MenuLayout = 2130903212;
            
            // aapt resource value: 0x7f0300ad
            public const int NetworkConnectionFailureAlert = 2130903213;
            
            // aapt resource value: 0x7f0300ae
            public const int PeriodRequest = 2130903214;
            
            // aapt resource value: 0x7f0300af
            public const int PowerMeasurementEstimatedValueLayout = 2130903215;
            
            // aapt resource value: 0x7f0300b0
            public const int PowerMeasurementLayout = 2130903216;
            
            // aapt resource value: 0x7f0300b1
            public const int PowerMeasurementScreen = 2130903217;
            
            // aapt resource value: 0x7f0300b2
            public const int ProfileLayout = 2130903218;
            
            // aapt resource value: 0x7f0300b3
            public const int RegisterRequestAlert = 2130903219;
            
            // aapt resource value: 0x7f0300b4
            public const int screen_about = 2130903220;
            
            // aapt resource value: 0x7f0300b5
            public const int screen_bill_duplicate_details = 2130903221;
            
            // aapt resource value: 0x7f0300b6
            public const int screen_bill_duplicate_details_item = 2130903222;
            
            // aapt resource value: 0x7f0300b7
            public const int Screen_ChageDueDate_GridDays = 2130903223;
            
            // aapt resource value: 0x7f0300b8
            public const int Screen_ChangeDeliveryAddress_CurrentAddress = 2130903224;
            
            // aapt resource value: 0x7f0300b9
            public const int Screen_ChangeDueDate_TermsOfUse = 2130903225;
            
            // aapt resource value: 0x7f0300ba
            public const int Screen_DamageReimbursement_Info = 2130903226;
            
            // aapt resource value: 0x7f0300bb
            public const int Screen_Debt = 2130903227;
            
            // aapt resource value: 0x7f0300bc
            public const int Screen_Facility = 2130903228;
            
            // aapt resource value: 0x7f0300bd
            public const int Screen_MaintenanceCutOff = 2130903229;
            
            // aapt resource value: 0x7f0300be
            public const int Screen_PowerOutage = 2130903230;
            
            // aapt resource value: 0x7f0300bf
            public const int ScreenHint = 2130903231;
            
            // aapt resource value: 0x7f0300c0
            public const int ScreenHistory = 2130903232;
            
            // aapt resource value: 0x7f0300c1
            public const int ScreenInstitutional = 2130903233;
            
            // aapt resource value: 0x7f0300c2
            public const int ScreenInvestor = 2130903234;
            
            // aapt resource value: 0x7f0300c3
            public const int ScreenNotifyPaidBill = 2130903235;
            
            // aapt resource value: 0x7f0300c4
            public const int ScreenPowerMeasurementInfo = 2130903236;
            
            // aapt resource value: 0x7f0300c5
            public const int ScreenReset = 2130903237;
            
            // aapt resource value: 0x7f0300c6
            public const int SimpleSpinnerItemGray = 2130903238;
            
            // aapt resource value: 0x7f0300c7
            public const int simulator = 2130903239;
            
            // aapt resource value: 0x7f0300c8
            public const int simulatorcandlepower = 2130903240;
            
            // aapt resource value: 0x7f0300c9
            public const int simulatorequipment = 2130903241;
            
            // aapt resource value: 0x7f0300ca
            public const int simulatorresult = 2130903242;
            
            // aapt resource value: 0x7f0300cb
            public const int spinnerclassnothingselected = 2130903243;
            
            // aapt resource value: 0x7f0300cc
            public const int spinnernothingselected = 2130903244;
            
            // aapt resource value: 0x7f0300cd
            public const int Tab_Fragment = 2130903245;
            
            // aapt resource value: 0x7f0300ce
            public const int TabHistory = 2130903246;
            
            // aapt resource value: 0x7f0300cf
            public const int TechnicalInformationScreen = 2130903247;
            
            // aapt resource value: 0x7f0300d0
            public const int view_bill_history_list_item = 2130903248;
            
            // aapt resource value: 0x7f0300d1
            public const int view_bill_history_payment_list_item = 2130903249;
            
            // aapt resource value: 0x7f0300d2
            public const int view_duplicate_bill_list_item = 2130903250;
            
            // aapt resource value: 0x7f0300d3
            public const int view_history_list_item = 2130903251;
            
            // aapt resource value: 0x7f0300d4
            public const int view_list_item = 2130903252;
            
            // aapt resource value: 0x7f0300d5
            public const int view_menu_list_item = 2130903253;
            
            // aapt resource value: 0x7f0300d6
            public const int view_menu_list_profile = 2130903254;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Menu {
            
            // aapt resource value: 0x7f0d0000
            public const int Facilities = 2131558400;
            
            // aapt resource value: 0x7f0d0001
            public const int OverflowActions = 2131558401;
            
            // aapt resource value: 0x7f0d0002
            public const int Profile = 2131558402;
            
            // aapt resource value: 0x7f0d0003
            public const int AttendanceHistoryMenu = 2131558403;
            
            // aapt resource value: 0x7f0d0004
            public const int AttendanceScreen = 2131558404;
            
            // aapt resource value: 0x7f0d0005
            public const int Filter = 2131558405;
            
            // aapt resource value: 0x7f0d0006
            public const int fragment_simulator = 2131558406;
            
            // aapt resource value: 0x7f0d0007
            public const int GeneralOptionsMenu = 2131558407;
            
            // aapt resource value: 0x7f0d0008
            public const int HelpMainMenu = 2131558408;
            
            // aapt resource value: 0x7f0d0009
            public const int main_menu = 2131558409;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7f0a0280
            public const int About = 2131362432;
            
            // aapt resource value: 0x7f0a0058
            public const int AboutDeveloper = 2131361880;
            
            // aapt resource value: 0x7f0a0012
            public const int AboutScreen = 2131361810;
            
            // aapt resource value: 0x7f0a0059
            public const int AboutTheApp = 2131361881;
            
            // aapt resource value: 0x7f0a005a
            public const int AccountCoachMarkNotice = 2131361882;
            
            // aapt resource value: 0x7f0a005b
            public const int AccountCpfCnpj = 2131361883;
            
            // aapt resource value: 0x7f0a005c
            public const int AccountCpfCnpjHint = 2131361884;
            
            // aapt resource value: 0x7f0a005d
            public const int AccountCpfCnpjInvalid = 2131361885;
            
            // aapt resource value: 0x7f0a005e
            public const int AccountCustomerNumber = 2131361886;
            
            // aapt resource value: 0x7f0a005f
            public const int AccountCustomerNumberHint = 2131361887;
            
            // aapt resource value: 0x7f0a0060
            public const int AccountCustomerNumberInvalid = 2131361888;
            
            // aapt resource value: 0x7f0a0062
            public const int AccountDebit = 2131361890;
            
            // aapt resource value: 0x7f0a0063
            public const int AccountDebitBankSelectionNotice = 2131361891;
            
            // aapt resource value: 0x7f0a0066
            public const int AccountDebitMessageResultError = 2131361894;
            
            // aapt resource value: 0x7f0a0067
            public const int AccountDebitMessageResultSucess = 2131361895;
            
            // aapt resource value: 0x7f0a0065
            public const int AccountDebitMessageValue = 2131361893;
            
            // aapt resource value: 0x7f0a0061
            public const int AccountDebitPay = 2131361889;
            
            // aapt resource value: 0x7f0a0068
            public const int AccountDebitPaymentAdressNotice = 2131361896;
            
            // aapt resource value: 0x7f0a0069
            public const int AccountDebitPaymentNotice = 2131361897;
            
            // aapt resource value: 0x7f0a0064
            public const int AccountDebitProtocol = 2131361892;
            
            // aapt resource value: 0x7f0a0057
            public const int AccountDebitScreen = 2131361879;
            
            // aapt resource value: 0x7f0a006a
            public const int AccountEmail = 2131361898;
            
            // aapt resource value: 0x7f0a006b
            public const int AccountEmailHint = 2131361899;
            
            // aapt resource value: 0x7f0a006c
            public const int AccountEmailInvalid = 2131361900;
            
            // aapt resource value: 0x7f0a006d
            public const int AccountErrorLimitExceeded = 2131361901;
            
            // aapt resource value: 0x7f0a006e
            public const int AccountFieldEmpty = 2131361902;
            
            // aapt resource value: 0x7f0a006f
            public const int AccountInstallNumberInvalid = 2131361903;
            
            // aapt resource value: 0x7f0a0070
            public const int AccountLandline = 2131361904;
            
            // aapt resource value: 0x7f0a0071
            public const int AccountLandlineHint = 2131361905;
            
            // aapt resource value: 0x7f0a0072
            public const int AccountLandlineInvalid = 2131361906;
            
            // aapt resource value: 0x7f0a0073
            public const int AccountMobileNumber = 2131361907;
            
            // aapt resource value: 0x7f0a0074
            public const int AccountMobileNumberHint = 2131361908;
            
            // aapt resource value: 0x7f0a0075
            public const int AccountMobileNumberInvalid = 2131361909;
            
            // aapt resource value: 0x7f0a0076
            public const int AccountNotice = 2131361910;
            
            // aapt resource value: 0x7f0a0077
            public const int AccountProfile = 2131361911;
            
            // aapt resource value: 0x7f0a0078
            public const int AccountRegister = 2131361912;
            
            // aapt resource value: 0x7f0a0079
            public const int AccountRegistration = 2131361913;
            
            // aapt resource value: 0x7f0a0013
            public const int AccountRequestCoachMarkScreen = 2131361811;
            
            // aapt resource value: 0x7f0a007a
            public const int AccountSave = 2131361914;
            
            // aapt resource value: 0x7f0a007b
            public const int AccountSavedSuccess = 2131361915;
            
            // aapt resource value: 0x7f0a0014
            public const int AccountScreen = 2131361812;
            
            // aapt resource value: 0x7f0a007c
            public const int AccountSignup = 2131361916;
            
            // aapt resource value: 0x7f0a007d
            public const int AccountUpdateSuccess = 2131361917;
            
            // aapt resource value: 0x7f0a007e
            public const int AccountUsername = 2131361918;
            
            // aapt resource value: 0x7f0a007f
            public const int AccountUsernamePlaceholder = 2131361919;
            
            // aapt resource value: 0x7f0a0015
            public const int AdditionalInformationScreen = 2131361813;
            
            // aapt resource value: 0x7f0a0080
            public const int Address = 2131361920;
            
            // aapt resource value: 0x7f0a008b
            public const int AddressCity = 2131361931;
            
            // aapt resource value: 0x7f0a008c
            public const int AddressCityHint = 2131361932;
            
            // aapt resource value: 0x7f0a0087
            public const int AddressComplement = 2131361927;
            
            // aapt resource value: 0x7f0a0088
            public const int AddressComplementHint = 2131361928;
            
            // aapt resource value: 0x7f0a0089
            public const int AddressDistrict = 2131361929;
            
            // aapt resource value: 0x7f0a008a
            public const int AddressDistrictHint = 2131361930;
            
            // aapt resource value: 0x7f0a0085
            public const int AddressNumber = 2131361925;
            
            // aapt resource value: 0x7f0a0086
            public const int AddressNumberHint = 2131361926;
            
            // aapt resource value: 0x7f0a0095
            public const int AddressPlaceholder = 2131361941;
            
            // aapt resource value: 0x7f0a0094
            public const int AddressPlaceholder2 = 2131361940;
            
            // aapt resource value: 0x7f0a0081
            public const int AddressPostalCode = 2131361921;
            
            // aapt resource value: 0x7f0a0082
            public const int AddressPostalCodeHint = 2131361922;
            
            // aapt resource value: 0x7f0a0090
            public const int AddressPostalCodeInvalid = 2131361936;
            
            // aapt resource value: 0x7f0a0091
            public const int AddressPostalCodeNotFound = 2131361937;
            
            // aapt resource value: 0x7f0a004d
            public const int AddressSearchScreen = 2131361869;
            
            // aapt resource value: 0x7f0a008d
            public const int AddressState = 2131361933;
            
            // aapt resource value: 0x7f0a008e
            public const int AddressStateHint = 2131361934;
            
            // aapt resource value: 0x7f0a008f
            public const int AddressStateRequired = 2131361935;
            
            // aapt resource value: 0x7f0a0083
            public const int AddressStreet = 2131361923;
            
            // aapt resource value: 0x7f0a0084
            public const int AddressStreetHint = 2131361924;
            
            // aapt resource value: 0x7f0a0096
            public const int Afternoon = 2131361942;
            
            // aapt resource value: 0x7f0a0097
            public const int AirConditioning = 2131361943;
            
            // aapt resource value: 0x7f0a0274
            public const int AnnualAcquittance = 2131362420;
            
            // aapt resource value: 0x7f0a0275
            public const int AnnualAcquittanceDescription = 2131362421;
            
            // aapt resource value: 0x7f0a0279
            public const int AnnualAcquittanceDownloadStarted = 2131362425;
            
            // aapt resource value: 0x7f0a0278
            public const int AnnualAcquittanceFacilitiesNotice = 2131362424;
            
            // aapt resource value: 0x7f0a027a
            public const int AnnualAcquittanceNoData = 2131362426;
            
            // aapt resource value: 0x7f0a0277
            public const int AnnualAcquittanceProtocol = 2131362423;
            
            // aapt resource value: 0x7f0a0054
            public const int AnnualAcquittanceScreen = 2131361876;
            
            // aapt resource value: 0x7f0a0276
            public const int AnnualAcquittanceUnavailableMessage = 2131362422;
            
            // aapt resource value: 0x7f0a0098
            public const int Answering = 2131361944;
            
            // aapt resource value: 0x7f0a000e
            public const int ApplicationName = 2131361806;
            
            // aapt resource value: 0x7f0a0099
            public const int Attendance = 2131361945;
            
            // aapt resource value: 0x7f0a009a
            public const int AttendanceAnotherAddress = 2131361946;
            
            // aapt resource value: 0x7f0a009b
            public const int AttendanceChannelColon = 2131361947;
            
            // aapt resource value: 0x7f0a009c
            public const int AttendanceError = 2131361948;
            
            // aapt resource value: 0x7f0a009d
            public const int AttendanceErrorNotice = 2131361949;
            
            // aapt resource value: 0x7f0a009e
            public const int AttendanceNoticeValuePlaceholder = 2131361950;
            
            // aapt resource value: 0x7f0a009f
            public const int AttendanceProtocolInvalid = 2131361951;
            
            // aapt resource value: 0x7f0a0016
            public const int AttendanceScreen = 2131361814;
            
            // aapt resource value: 0x7f0a00a1
            public const int AttendanceSearchNoRecords = 2131361953;
            
            // aapt resource value: 0x7f0a00a2
            public const int AttendanceSuccess = 2131361954;
            
            // aapt resource value: 0x7f0a00a0
            public const int Attendances = 2131361952;
            
            // aapt resource value: 0x7f0a00a3
            public const int Attention = 2131361955;
            
            // aapt resource value: 0x7f0a00a4
            public const int BarCode = 2131361956;
            
            // aapt resource value: 0x7f0a00a5
            public const int BarCodeBillNoticePlaceholder = 2131361957;
            
            // aapt resource value: 0x7f0a00a6
            public const int BarCodeCopyClipboard = 2131361958;
            
            // aapt resource value: 0x7f0a00a7
            public const int BarCodeCopyNotice = 2131361959;
            
            // aapt resource value: 0x7f0a00a8
            public const int BarCodeDescription = 2131361960;
            
            // aapt resource value: 0x7f0a003e
            public const int BarCodeDetailsScreen = 2131361854;
            
            // aapt resource value: 0x7f0a00a9
            public const int BarCodeHistoryNoticeNoRecords = 2131361961;
            
            // aapt resource value: 0x7f0a00aa
            public const int BarCodeNotice = 2131361962;
            
            // aapt resource value: 0x7f0a00ab
            public const int BarCodeNumber = 2131361963;
            
            // aapt resource value: 0x7f0a00ac
            public const int BarCodeProtocol = 2131361964;
            
            // aapt resource value: 0x7f0a003d
            public const int BarCodeScreen = 2131361853;
            
            // aapt resource value: 0x7f0a00ad
            public const int BarCodeTitle = 2131361965;
            
            // aapt resource value: 0x7f0a00ae
            public const int BillByEmail = 2131361966;
            
            // aapt resource value: 0x7f0a00af
            public const int BillByEmailCodeConfirmation = 2131361967;
            
            // aapt resource value: 0x7f0a00b0
            public const int BillByEmailCodeConfirmationNotice = 2131361968;
            
            // aapt resource value: 0x7f0a003f
            public const int BillByEmailCodeConfirmationScreen = 2131361855;
            
            // aapt resource value: 0x7f0a00b1
            public const int BillByEmailCofirmNotice = 2131361969;
            
            // aapt resource value: 0x7f0a00b5
            public const int BillByEmailConfirmTip = 2131361973;
            
            // aapt resource value: 0x7f0a00b2
            public const int BillByEmailConfirmationCodeEmpty = 2131361970;
            
            // aapt resource value: 0x7f0a00b3
            public const int BillByEmailConfirmationCodeHint = 2131361971;
            
            // aapt resource value: 0x7f0a00b4
            public const int BillByEmailConfirmationCodeInvalid = 2131361972;
            
            // aapt resource value: 0x7f0a00b6
            public const int BillByEmailDescription = 2131361974;
            
            // aapt resource value: 0x7f0a00b7
            public const int BillByEmailExtraInfo = 2131361975;
            
            // aapt resource value: 0x7f0a00b8
            public const int BillByEmailExtraInfoRemove = 2131361976;
            
            // aapt resource value: 0x7f0a00b9
            public const int BillByEmailFacilityNotice = 2131361977;
            
            // aapt resource value: 0x7f0a00ba
            public const int BillByEmailNoticeSucess = 2131361978;
            
            // aapt resource value: 0x7f0a00bb
            public const int BillByEmailNoticeSucessRemove = 2131361979;
            
            // aapt resource value: 0x7f0a00bc
            public const int BillByEmailProtocol = 2131361980;
            
            // aapt resource value: 0x7f0a00bd
            public const int BillByEmailRemoveNotice = 2131361981;
            
            // aapt resource value: 0x7f0a00be
            public const int BillByEmailResendEmail = 2131361982;
            
            // aapt resource value: 0x7f0a00bf
            public const int BillByEmailResendEmailNotice = 2131361983;
            
            // aapt resource value: 0x7f0a0017
            public const int BillByEmailScreen = 2131361815;
            
            // aapt resource value: 0x7f0a00c0
            public const int BillByEmailSentEmailNotice = 2131361984;
            
            // aapt resource value: 0x7f0a00c1
            public const int BillHistory = 2131361985;
            
            // aapt resource value: 0x7f0a00c2
            public const int BillHistoryDescription = 2131361986;
            
            // aapt resource value: 0x7f0a0019
            public const int BillHistoryDetailsScreen = 2131361817;
            
            // aapt resource value: 0x7f0a00c3
            public const int BillHistoryFacilityNotice = 2131361987;
            
            // aapt resource value: 0x7f0a00c4
            public const int BillHistoryNoRecordsMessage = 2131361988;
            
            // aapt resource value: 0x7f0a00c5
            public const int BillHistoryNoticeNoRecords = 2131361989;
            
            // aapt resource value: 0x7f0a00c6
            public const int BillHistoryOpen = 2131361990;
            
            // aapt resource value: 0x7f0a00c7
            public const int BillHistoryPaid = 2131361991;
            
            // aapt resource value: 0x7f0a00c8
            public const int BillHistoryPayButton = 2131361992;
            
            // aapt resource value: 0x7f0a00c9
            public const int BillHistoryPending = 2131361993;
            
            // aapt resource value: 0x7f0a00ca
            public const int BillHistoryProtocol = 2131361994;
            
            // aapt resource value: 0x7f0a0018
            public const int BillHistoryScreen = 2131361816;
            
            // aapt resource value: 0x7f0a00cb
            public const int BillHistoryStatusNotice = 2131361995;
            
            // aapt resource value: 0x7f0a00cc
            public const int BillNoticeOverdue = 2131361996;
            
            // aapt resource value: 0x7f0a00cd
            public const int BillPayment = 2131361997;
            
            // aapt resource value: 0x7f0a00ce
            public const int BillPaymentDescription = 2131361998;
            
            // aapt resource value: 0x7f0a00d1
            public const int BillPaymentFinishedScreen = 2131362001;
            
            // aapt resource value: 0x7f0a00d2
            public const int BillPaymentFinishedScreenError = 2131362002;
            
            // aapt resource value: 0x7f0a00d0
            public const int BillPaymentNoticeHeader = 2131362000;
            
            // aapt resource value: 0x7f0a00cf
            public const int BillPaymentNoticeNoRecords = 2131361999;
            
            // aapt resource value: 0x7f0a001a
            public const int BillPaymentScreen = 2131361818;
            
            // aapt resource value: 0x7f0a00d3
            public const int Blender = 2131362003;
            
            // aapt resource value: 0x7f0a00d4
            public const int Boiler = 2131362004;
            
            // aapt resource value: 0x7f0a00d6
            public const int CallMe = 2131362006;
            
            // aapt resource value: 0x7f0a00d5
            public const int CallMeSYTETO = 2131362005;
            
            // aapt resource value: 0x7f0a00d8
            public const int CallMeName = 2131362008;
            
            // aapt resource value: 0x7f0a00d9
            public const int CallMeNameHint = 2131362009;
            
            // aapt resource value: 0x7f0a00d7
            public const int CallMeNotice = 2131362007;
            
            // aapt resource value: 0x7f0a0053
            public const int CallMeScreen = 2131361875;
            
            // aapt resource value: 0x7f0a00db
            public const int CallMeSuccessNotice = 2131362011;
            
            // aapt resource value: 0x7f0a00da
            public const int CallMeTel = 2131362010;
            
            // aapt resource value: 0x7f0a00dc
            public const int Cancel = 2131362012;
            
            // aapt resource value: 0x7f0a0055
            public const int CancelAttendanceRequestAlert = 2131361877;
            
            // aapt resource value: 0x7f0a00e0
            public const int CancelingAttendanceRequestNotice = 2131362016;
            
            // aapt resource value: 0x7f0a00e1
            public const int CancelingContract = 2131362017;
            
            // aapt resource value: 0x7f0a00ed
            public const int CancelingContractCNPJMessage = 2131362029;
            
            // aapt resource value: 0x7f0a00e3
            public const int CancelingContractDescription = 2131362019;
            
            // aapt resource value: 0x7f0a00e4
            public const int CancelingContractDocumentInfoNote = 2131362020;
            
            // aapt resource value: 0x7f0a00e5
            public const int CancelingContractDocumentNotice = 2131362021;
            
            // aapt resource value: 0x7f0a00e8
            public const int CancelingContractFacilityShutdown = 2131362024;
            
            // aapt resource value: 0x7f0a00e7
            public const int CancelingContractIdCardExpediter = 2131362023;
            
            // aapt resource value: 0x7f0a00e6
            public const int CancelingContractIdCardNumber = 2131362022;
            
            // aapt resource value: 0x7f0a00e9
            public const int CancelingContractPowerMeasurementDisclaimer = 2131362025;
            
            // aapt resource value: 0x7f0a00ea
            public const int CancelingContractPowerMeasurementNotice = 2131362026;
            
            // aapt resource value: 0x7f0a00e2
            public const int CancelingContractProtocol = 2131362018;
            
            // aapt resource value: 0x7f0a00eb
            public const int CancelingContractTotalDebt = 2131362027;
            
            // aapt resource value: 0x7f0a00ec
            public const int CancelingContractTotalDownloadBill = 2131362028;
            
            // aapt resource value: 0x7f0a00dd
            public const int SytetoContact = 2131362013;
            
            // aapt resource value: 0x7f0a00de
            public const int SytetoSite = 2131362014;
            
            // aapt resource value: 0x7f0a00df
            public const int SytetoWebsite = 2131362015;
            
            // aapt resource value: 0x7f0a001c
            public const int ChangeAddressRequestScreen = 2131361820;
            
            // aapt resource value: 0x7f0a00ee
            public const int ChangeButton = 2131362030;
            
            // aapt resource value: 0x7f0a00ef
            public const int ChangeDeliveryAddress = 2131362031;
            
            // aapt resource value: 0x7f0a00fa
            public const int ChangeDeliveryAddressByAddress = 2131362042;
            
            // aapt resource value: 0x7f0a00fb
            public const int ChangeDeliveryAddressByAddressNotice = 2131362043;
            
            // aapt resource value: 0x7f0a00f1
            public const int ChangeDeliveryAddressByCNPJ_CPF = 2131362033;
            
            // aapt resource value: 0x7f0a00f7
            public const int ChangeDeliveryAddressCurrentNotice = 2131362039;
            
            // aapt resource value: 0x7f0a00f2
            public const int ChangeDeliveryAddressDescription = 2131362034;
            
            // aapt resource value: 0x7f0a00f5
            public const int ChangeDeliveryAddressFacilitiesNotice = 2131362037;
            
            // aapt resource value: 0x7f0a00f8
            public const int ChangeDeliveryAddressFacilityNotice = 2131362040;
            
            // aapt resource value: 0x7f0a00f9
            public const int ChangeDeliveryAddressNewDeliveryNotice = 2131362041;
            
            // aapt resource value: 0x7f0a00f3
            public const int ChangeDeliveryAddressNotice = 2131362035;
            
            // aapt resource value: 0x7f0a00f4
            public const int ChangeDeliveryAddressProtocol = 2131362036;
            
            // aapt resource value: 0x7f0a00f0
            public const int ChangeDeliveryAddressShort = 2131362032;
            
            // aapt resource value: 0x7f0a00f6
            public const int ChangeDeliveryAddressSuccessNotice = 2131362038;
            
            // aapt resource value: 0x7f0a00fc
            public const int ChangeDueDate = 2131362044;
            
            // aapt resource value: 0x7f0a00fd
            public const int ChangeDueDateAcceptTerms = 2131362045;
            
            // aapt resource value: 0x7f0a00fe
            public const int ChangeDueDateDayActive = 2131362046;
            
            // aapt resource value: 0x7f0a00ff
            public const int ChangeDueDateDayChangeNotice = 2131362047;
            
            // aapt resource value: 0x7f0a0102
            public const int ChangeDueDateNotice = 2131362050;
            
            // aapt resource value: 0x7f0a001d
            public const int ChangeDueDateScreen = 2131361821;
            
            // aapt resource value: 0x7f0a0105
            public const int ChangeDueDateTermsOfUse1 = 2131362053;
            
            // aapt resource value: 0x7f0a0106
            public const int ChangeDueDateTermsOfUse2 = 2131362054;
            
            // aapt resource value: 0x7f0a0100
            public const int ChangeDuedateDescription = 2131362048;
            
            // aapt resource value: 0x7f0a0101
            public const int ChangeDuedateFacilityNotice = 2131362049;
            
            // aapt resource value: 0x7f0a0103
            public const int ChangeDuedateNoticeSucesses = 2131362051;
            
            // aapt resource value: 0x7f0a0104
            public const int ChangeDuedateProtocol = 2131362052;
            
            // aapt resource value: 0x7f0a0107
            public const int ChangeLocation = 2131362055;
            
            // aapt resource value: 0x7f0a010b
            public const int ChangeLocationDeadlineNotice = 2131362059;
            
            // aapt resource value: 0x7f0a0108
            public const int ChangeLocationDescription = 2131362056;
            
            // aapt resource value: 0x7f0a001e
            public const int ChangeLocationDocInfo = 2131361822;
            
            // aapt resource value: 0x7f0a0109
            public const int ChangeLocationNotice = 2131362057;
            
            // aapt resource value: 0x7f0a010a
            public const int ChangeLocationProtocol = 2131362058;
            
            // aapt resource value: 0x7f0a010c
            public const int ClockRadio = 2131362060;
            
            // aapt resource value: 0x7f0a010d
            public const int ClothesDryer = 2131362061;
            
            // aapt resource value: 0x7f0a010e
            public const int ClothesWasher = 2131362062;
            
            // aapt resource value: 0x7f0a010f
            public const int CoffeePot = 2131362063;
            
            // aapt resource value: 0x7f0a0110
            public const int Computer = 2131362064;
            
            // aapt resource value: 0x7f0a0111
            public const int Confirm = 2131362065;
            
            // aapt resource value: 0x7f0a0112
            public const int ConsumptionPlaceholder = 2131362066;
            
            // aapt resource value: 0x7f0a0113
            public const int Contact = 2131362067;
            
            // aapt resource value: 0x7f0a011e
            public const int ContactSytetoDescription = 2131362078;
            
            // aapt resource value: 0x7f0a011f
            public const int ContactSytetoTitle = 2131362079;
            
            // aapt resource value: 0x7f0a001f
            public const int ContactScreen = 2131361823;
            
            // aapt resource value: 0x7f0a0121
            public const int ContactUSEmail = 2131362081;
            
            // aapt resource value: 0x7f0a0122
            public const int ContactUSEmailHint = 2131362082;
            
            // aapt resource value: 0x7f0a0123
            public const int ContactUSEmailInvalid = 2131362083;
            
            // aapt resource value: 0x7f0a0125
            public const int ContactUSMessage = 2131362085;
            
            // aapt resource value: 0x7f0a0127
            public const int ContactUSMessageHint = 2131362087;
            
            // aapt resource value: 0x7f0a0128
            public const int ContactUSMessageInvalid = 2131362088;
            
            // aapt resource value: 0x7f0a012b
            public const int ContactUSPhone = 2131362091;
            
            // aapt resource value: 0x7f0a012c
            public const int ContactUSPhoneHint = 2131362092;
            
            // aapt resource value: 0x7f0a012d
            public const int ContactUSSubject = 2131362093;
            
            // aapt resource value: 0x7f0a012e
            public const int ContactUSSubjectHint = 2131362094;
            
            // aapt resource value: 0x7f0a0120
            public const int ContactUs = 2131362080;
            
            // aapt resource value: 0x7f0a0124
            public const int ContactUsHelpDescription = 2131362084;
            
            // aapt resource value: 0x7f0a0126
            public const int ContactUsMessageFail = 2131362086;
            
            // aapt resource value: 0x7f0a0129
            public const int ContactUsMessageSent = 2131362089;
            
            // aapt resource value: 0x7f0a012a
            public const int ContactUsNotice = 2131362090;
            
            // aapt resource value: 0x7f0a0020
            public const int ContactUsScreen = 2131361824;
            
            // aapt resource value: 0x7f0a0114
            public const int Contact_LastDebtDescription = 2131362068;
            
            // aapt resource value: 0x7f0a0115
            public const int Contact_LastDebtTitle = 2131362069;
            
            // aapt resource value: 0x7f0a0116
            public const int Contact_Phone = 2131362070;
            
            // aapt resource value: 0x7f0a0117
            public const int Contact_PhoneDeaf = 2131362071;
            
            // aapt resource value: 0x7f0a0118
            public const int Contact_PhoneDeafTitle = 2131362072;
            
            // aapt resource value: 0x7f0a0119
            public const int Contact_PhoneTitle = 2131362073;
            
            // aapt resource value: 0x7f0a011a
            public const int Contact_PowerMeasurementDescription = 2131362074;
            
            // aapt resource value: 0x7f0a011b
            public const int Contact_PowerMeasurementTitle = 2131362075;
            
            // aapt resource value: 0x7f0a011c
            public const int Contact_PowerOutageDescription = 2131362076;
            
            // aapt resource value: 0x7f0a011d
            public const int Contact_PowerOutageTitle = 2131362077;
            
            // aapt resource value: 0x7f0a012f
            public const int ContinueButton = 2131362095;
            
            // aapt resource value: 0x7f0a0130
            public const int Copyright = 2131362096;
            
            // aapt resource value: 0x7f0a0131
            public const int CordlessPhone = 2131362097;
            
            // aapt resource value: 0x7f0a0132
            public const int Culture = 2131362098;
            
            // aapt resource value: 0x7f0a001b
            public const int CurrentAddressScreen = 2131361819;
            
            // aapt resource value: 0x7f0a0133
            public const int CustomerNumberCoachMarkNotice = 2131362099;
            
            // aapt resource value: 0x7f0a0021
            public const int CustomerNumberInfoScreen = 2131361825;
            
            // aapt resource value: 0x7f0a0134
            public const int CutOffDate = 2131362100;
            
            // aapt resource value: 0x7f0a0135
            public const int CutOffInfoWeekend = 2131362101;
            
            // aapt resource value: 0x7f0a0136
            public const int CutOffNoticeService = 2131362102;
            
            // aapt resource value: 0x7f0a0042
            public const int CutOffTaxesScreen = 2131361858;
            
            // aapt resource value: 0x7f0a0137
            public const int DamageReimbursement = 2131362103;
            
            // aapt resource value: 0x7f0a0148
            public const int DamageReimbursementAccountHolderNotice = 2131362120;
            
            // aapt resource value: 0x7f0a0139
            public const int DamageReimbursementAdditionalInformationLabel = 2131362105;
            
            // aapt resource value: 0x7f0a0138
            public const int DamageReimbursementAdditionalInformationNotice = 2131362104;
            
            // aapt resource value: 0x7f0a0146
            public const int DamageReimbursementDamageCauseEmpty = 2131362118;
            
            // aapt resource value: 0x7f0a0145
            public const int DamageReimbursementDamageCauseHint = 2131362117;
            
            // aapt resource value: 0x7f0a0144
            public const int DamageReimbursementDamageCauseLabel = 2131362116;
            
            // aapt resource value: 0x7f0a013a
            public const int DamageReimbursementDateLabel = 2131362106;
            
            // aapt resource value: 0x7f0a013b
            public const int DamageReimbursementDatePickerTitle = 2131362107;
            
            // aapt resource value: 0x7f0a013c
            public const int DamageReimbursementDescription = 2131362108;
            
            // aapt resource value: 0x7f0a013d
            public const int DamageReimbursementEquipmentBrand = 2131362109;
            
            // aapt resource value: 0x7f0a0048
            public const int DamageReimbursementEquipmentDetailsScreen = 2131361864;
            
            // aapt resource value: 0x7f0a013f
            public const int DamageReimbursementEquipmentHint = 2131362111;
            
            // aapt resource value: 0x7f0a013e
            public const int DamageReimbursementEquipmentModel = 2131362110;
            
            // aapt resource value: 0x7f0a0140
            public const int DamageReimbursementEquipmentModelHint = 2131362112;
            
            // aapt resource value: 0x7f0a0147
            public const int DamageReimbursementEquipmentNotice = 2131362119;
            
            // aapt resource value: 0x7f0a0141
            public const int DamageReimbursementEquipmentType = 2131362113;
            
            // aapt resource value: 0x7f0a0142
            public const int DamageReimbursementEquipmentUsageTime = 2131362114;
            
            // aapt resource value: 0x7f0a014c
            public const int DamageReimbursementInfo = 2131362124;
            
            // aapt resource value: 0x7f0a0049
            public const int DamageReimbursementInfoScreen = 2131361865;
            
            // aapt resource value: 0x7f0a014b
            public const int DamageReimbursementInformation = 2131362123;
            
            // aapt resource value: 0x7f0a0149
            public const int DamageReimbursementIsFixedLabel = 2131362121;
            
            // aapt resource value: 0x7f0a014d
            public const int DamageReimbursementNotice = 2131362125;
            
            // aapt resource value: 0x7f0a014a
            public const int DamageReimbursementProtocol = 2131362122;
            
            // aapt resource value: 0x7f0a014e
            public const int DamageReimbursementServiceNotice = 2131362126;
            
            // aapt resource value: 0x7f0a014f
            public const int DamageReimbursementTimeLabel = 2131362127;
            
            // aapt resource value: 0x7f0a0143
            public const int DamageReimbursementTimePickerTitle = 2131362115;
            
            // aapt resource value: 0x7f0a0150
            public const int DateHint = 2131362128;
            
            // aapt resource value: 0x7f0a015b
            public const int DateInvalidDateAfter30day = 2131362139;
            
            // aapt resource value: 0x7f0a015c
            public const int DateInvalidEndDatePreviosStartDate = 2131362140;
            
            // aapt resource value: 0x7f0a0151
            public const int DateInvalidFutureDate = 2131362129;
            
            // aapt resource value: 0x7f0a0152
            public const int DateInvalidFutureTime = 2131362130;
            
            // aapt resource value: 0x7f0a0153
            public const int DateInvalidHoliday = 2131362131;
            
            // aapt resource value: 0x7f0a0154
            public const int DateInvalidIncidentDateBefore90day = 2131362132;
            
            // aapt resource value: 0x7f0a015a
            public const int DateInvalidPast2Days = 2131362138;
            
            // aapt resource value: 0x7f0a0159
            public const int DateInvalidPast5Days = 2131362137;
            
            // aapt resource value: 0x7f0a0155
            public const int DateInvalidPastDateAM = 2131362133;
            
            // aapt resource value: 0x7f0a0156
            public const int DateInvalidPastDatePM = 2131362134;
            
            // aapt resource value: 0x7f0a0157
            public const int DateInvalidPastReconnectDate = 2131362135;
            
            // aapt resource value: 0x7f0a0158
            public const int DateInvalidReconnectDateAfter30day = 2131362136;
            
            // aapt resource value: 0x7f0a015d
            public const int DateInvalidWeekendDay = 2131362141;
            
            // aapt resource value: 0x7f0a0050
            public const int DatesScreen = 2131361872;
            
            // aapt resource value: 0x7f0a015e
            public const int Debt = 2131362142;
            
            // aapt resource value: 0x7f0a015f
            public const int DebtAttendance = 2131362143;
            
            // aapt resource value: 0x7f0a0160
            public const int DebtDescription = 2131362144;
            
            // aapt resource value: 0x7f0a0161
            public const int DebtDetails = 2131362145;
            
            // aapt resource value: 0x7f0a0162
            public const int DebtDetailsConsumption = 2131362146;
            
            // aapt resource value: 0x7f0a0163
            public const int DebtDetailsDueDate = 2131362147;
            
            // aapt resource value: 0x7f0a0164
            public const int DebtDetailsNotice = 2131362148;
            
            // aapt resource value: 0x7f0a0022
            public const int DebtDetailsScreen = 2131361826;
            
            // aapt resource value: 0x7f0a0165
            public const int DebtDetailsValue = 2131362149;
            
            // aapt resource value: 0x7f0a0044
            public const int DebtListScreen = 2131361860;
            
            // aapt resource value: 0x7f0a0166
            public const int DebtNoPendingDebts = 2131362150;
            
            // aapt resource value: 0x7f0a0169
            public const int DebtNoValue = 2131362153;
            
            // aapt resource value: 0x7f0a0167
            public const int DebtNotice = 2131362151;
            
            // aapt resource value: 0x7f0a0168
            public const int DebtNoticeRecentPayments = 2131362152;
            
            // aapt resource value: 0x7f0a016a
            public const int DebtProtocol = 2131362154;
            
            // aapt resource value: 0x7f0a016b
            public const int DebtRequest = 2131362155;
            
            // aapt resource value: 0x7f0a016c
            public const int DebtResponseSuccess = 2131362156;
            
            // aapt resource value: 0x7f0a0023
            public const int DebtScreen = 2131361827;
            
            // aapt resource value: 0x7f0a016d
            public const int DebtTotal = 2131362157;
            
            // aapt resource value: 0x7f0a016e
            public const int DebtValue = 2131362158;
            
            // aapt resource value: 0x7f0a016f
            public const int DebtValuePlaceholder = 2131362159;
            
            // aapt resource value: 0x7f0a0170
            public const int Description = 2131362160;
            
            // aapt resource value: 0x7f0a0171
            public const int DescriptionPlaceholder = 2131362161;
            
            // aapt resource value: 0x7f0a0172
            public const int DeveloperSite = 2131362162;
            
            // aapt resource value: 0x7f0a0173
            public const int DialogDebtInformationClose = 2131362163;
            
            // aapt resource value: 0x7f0a0174
            public const int DialogDebtInformationMessage = 2131362164;
            
            // aapt resource value: 0x7f0a0175
            public const int DialogDebtInformationTitle = 2131362165;
            
            // aapt resource value: 0x7f0a0176
            public const int DialogPowerMeasurementInformationClose = 2131362166;
            
            // aapt resource value: 0x7f0a0177
            public const int DialogPowerMeasurementInformationMessage = 2131362167;
            
            // aapt resource value: 0x7f0a0178
            public const int DialogPowerMeasurementInformationTitle = 2131362168;
            
            // aapt resource value: 0x7f0a0179
            public const int DisconnectorReplacement = 2131362169;
            
            // aapt resource value: 0x7f0a017a
            public const int DisconnectorReplacementDeadlineNotice = 2131362170;
            
            // aapt resource value: 0x7f0a017b
            public const int DisconnectorReplacementDescription = 2131362171;
            
            // aapt resource value: 0x7f0a017c
            public const int DisconnectorReplacementFacilityNotice = 2131362172;
            
            // aapt resource value: 0x7f0a017d
            public const int DisconnectorReplacementNightly = 2131362173;
            
            // aapt resource value: 0x7f0a017e
            public const int DisconnectorReplacementNotice = 2131362174;
            
            // aapt resource value: 0x7f0a017f
            public const int DisconnectorReplacementPowerOutage = 2131362175;
            
            // aapt resource value: 0x7f0a0180
            public const int DisconnectorReplacementProtocol = 2131362176;
            
            // aapt resource value: 0x7f0a0025
            public const int DisconnectorReplacementScreen = 2131361829;
            
            // aapt resource value: 0x7f0a0181
            public const int DisconnectorReplacementSuccess = 2131362177;
            
            // aapt resource value: 0x7f0a0047
            public const int DocumentInfo = 2131361863;
            
            // aapt resource value: 0x7f0a0182
            public const int DownloadComplete = 2131362178;
            
            // aapt resource value: 0x7f0a0183
            public const int DownloadDuplicateName = 2131362179;
            
            // aapt resource value: 0x7f0a0184
            public const int Drill = 2131362180;
            
            // aapt resource value: 0x7f0a0185
            public const int Dryer = 2131362181;
            
            // aapt resource value: 0x7f0a0186
            public const int DueDatePlaceholder = 2131362182;
            
            // aapt resource value: 0x7f0a0187
            public const int DuplicateBill = 2131362183;
            
            // aapt resource value: 0x7f0a0188
            public const int DuplicateBillDescription = 2131362184;
            
            // aapt resource value: 0x7f0a0189
            public const int DuplicateBillFacilityNotice = 2131362185;
            
            // aapt resource value: 0x7f0a018a
            public const int DuplicateBillNoticeHeader = 2131362186;
            
            // aapt resource value: 0x7f0a018b
            public const int DuplicateBillNoticeNoRecords = 2131362187;
            
            // aapt resource value: 0x7f0a018c
            public const int DuplicateBillProtocol = 2131362188;
            
            // aapt resource value: 0x7f0a0024
            public const int DuplicateBillScreen = 2131361828;
            
            // aapt resource value: 0x7f0a018d
            public const int DuplicateDownloadSuccess = 2131362189;
            
            // aapt resource value: 0x7f0a018e
            public const int DuplicateNotice = 2131362190;
            
            // aapt resource value: 0x7f0a0190
            public const int ElectricFaucet = 2131362192;
            
            // aapt resource value: 0x7f0a0191
            public const int ElectricOven = 2131362193;
            
            // aapt resource value: 0x7f0a0192
            public const int ElectricStove = 2131362194;
            
            // aapt resource value: 0x7f0a018f
            public const int ElectricalRepellent = 2131362191;
            
            // aapt resource value: 0x7f0a0193
            public const int Epilator = 2131362195;
            
            // aapt resource value: 0x7f0a0194
            public const int FacebookContact = 2131362196;
            
            // aapt resource value: 0x7f0a0195
            public const int FacebookSite = 2131362197;
            
            // aapt resource value: 0x7f0a0196
            public const int Facilities = 2131362198;
            
            // aapt resource value: 0x7f0a0197
            public const int FacilitiesAddressNotice = 2131362199;
            
            // aapt resource value: 0x7f0a0198
            public const int FacilitiesAddressSelection = 2131362200;
            
            // aapt resource value: 0x7f0a0199
            public const int FacilitiesEmptyList = 2131362201;
            
            // aapt resource value: 0x7f0a019a
            public const int FacilitiesSearch = 2131362202;
            
            // aapt resource value: 0x7f0a019b
            public const int FacilityBarCodeNotice = 2131362203;
            
            // aapt resource value: 0x7f0a019c
            public const int FacilityChangeLocation = 2131362204;
            
            // aapt resource value: 0x7f0a019d
            public const int FacilityDisconnectorReplacementNotice = 2131362205;
            
            // aapt resource value: 0x7f0a019e
            public const int FacilityDuplcateNotice = 2131362206;
            
            // aapt resource value: 0x7f0a019f
            public const int FacilityHistoryNotice = 2131362207;
            
            // aapt resource value: 0x7f0a01a0
            public const int FacilityInstallationNumber = 2131362208;
            
            // aapt resource value: 0x7f0a01a1
            public const int FacilityInstallationNumberHint = 2131362209;
            
            // aapt resource value: 0x7f0a01aa
            public const int FacilityListEmpty = 2131362218;
            
            // aapt resource value: 0x7f0a01a2
            public const int FacilityPowerMeasurementNotice = 2131362210;
            
            // aapt resource value: 0x7f0a01a3
            public const int FacilityPowerOutageNotice = 2131362211;
            
            // aapt resource value: 0x7f0a01a4
            public const int FacilityRequest = 2131362212;
            
            // aapt resource value: 0x7f0a01a5
            public const int FacilityRequestButton = 2131362213;
            
            // aapt resource value: 0x7f0a01a6
            public const int FacilityRequestByCpfCnpj = 2131362214;
            
            // aapt resource value: 0x7f0a01a7
            public const int FacilityRequestByCustomerNumber = 2131362215;
            
            // aapt resource value: 0x7f0a0026
            public const int FacilityRequestCpfCnpjScreen = 2131361830;
            
            // aapt resource value: 0x7f0a0027
            public const int FacilityRequestCustomerNumberScreen = 2131361831;
            
            // aapt resource value: 0x7f0a01a8
            public const int FacilityRequestNotice = 2131362216;
            
            // aapt resource value: 0x7f0a0028
            public const int FacilityRequestScreen = 2131361832;
            
            // aapt resource value: 0x7f0a0029
            public const int FacilityScreen = 2131361833;
            
            // aapt resource value: 0x7f0a01a9
            public const int FacilitySearchPlaceholder = 2131362217;
            
            // aapt resource value: 0x7f0a01ab
            public const int Fan = 2131362219;
            
            // aapt resource value: 0x7f0a01ac
            public const int Fax = 2131362220;
            
            // aapt resource value: 0x7f0a01ad
            public const int Fifteen = 2131362221;
            
            // aapt resource value: 0x7f0a004b
            public const int FinishCancelingContractScreen = 2131361867;
            
            // aapt resource value: 0x7f0a002a
            public const int FinishedAttendanceScreen = 2131361834;
            
            // aapt resource value: 0x7f0a01ae
            public const int FloorPolisher = 2131362222;
            
            // aapt resource value: 0x7f0a01af
            public const int Freezer = 2131362223;
            
            // aapt resource value: 0x7f0a01b0
            public const int GeographicReference = 2131362224;
            
            // aapt resource value: 0x7f0a01b1
            public const int GeographicReferenceHint = 2131362225;
            
            // aapt resource value: 0x7f0a004c
            public const int GoogleApiScreen = 2131361868;
            
            // aapt resource value: 0x7f0a01b2
            public const int Hacksaw = 2131362226;
            
            // aapt resource value: 0x7f0a01b3
            public const int Hairdryer = 2131362227;
            
            // aapt resource value: 0x7f0a000d
            public const int Hello = 2131361805;
            
            // aapt resource value: 0x7f0a01b4
            public const int Help = 2131362228;
            
            // aapt resource value: 0x7f0a002b
            public const int HelpScreen = 2131361835;
            
            // aapt resource value: 0x7f0a01b5
            public const int Hint = 2131362229;
            
            // aapt resource value: 0x7f0a01b6
            public const int Hint1_Title = 2131362230;
            
            // aapt resource value: 0x7f0a01b7
            public const int Hint2_Title = 2131362231;
            
            // aapt resource value: 0x7f0a01b8
            public const int Hint3_Title = 2131362232;
            
            // aapt resource value: 0x7f0a01b9
            public const int Hint4_Title = 2131362233;
            
            // aapt resource value: 0x7f0a01ba
            public const int Hint5_Title = 2131362234;
            
            // aapt resource value: 0x7f0a002c
            public const int HintScreen = 2131361836;
            
            // aapt resource value: 0x7f0a01bb
            public const int History = 2131362235;
            
            // aapt resource value: 0x7f0a01bc
            public const int HistoryAddress = 2131362236;
            
            // aapt resource value: 0x7f0a01bd
            public const int HistoryAnotherAddress = 2131362237;
            
            // aapt resource value: 0x7f0a01be
            public const int HistoryAttendanceNotFoundMessage = 2131362238;
            
            // aapt resource value: 0x7f0a01bf
            public const int HistoryAttendanceProtocol = 2131362239;
            
            // aapt resource value: 0x7f0a01c0
            public const int HistoryDescription = 2131362240;
            
            // aapt resource value: 0x7f0a01c1
            public const int HistoryNotice = 2131362241;
            
            // aapt resource value: 0x7f0a01c2
            public const int HistoryNoticeNoRecords = 2131362242;
            
            // aapt resource value: 0x7f0a002d
            public const int HistoryScreen = 2131361837;
            
            // aapt resource value: 0x7f0a01c3
            public const int HourHint = 2131362243;
            
            // aapt resource value: 0x7f0a002e
            public const int IncidentDataScreen = 2131361838;
            
            // aapt resource value: 0x7f0a01c5
            public const int InstallClass = 2131362245;
            
            // aapt resource value: 0x7f0a01c6
            public const int InstallClassHint = 2131362246;
            
            // aapt resource value: 0x7f0a004e
            public const int InstallDataScreen = 2131361870;
            
            // aapt resource value: 0x7f0a01c7
            public const int InstallType = 2131362247;
            
            // aapt resource value: 0x7f0a01c8
            public const int InstallTypeHint = 2131362248;
            
            // aapt resource value: 0x7f0a01c4
            public const int InstallationNumberCoachMarkNotice = 2131362244;
            
            // aapt resource value: 0x7f0a002f
            public const int InstallationNumberInfoScreen = 2131361839;
            
            // aapt resource value: 0x7f0a01c9
            public const int Institutional = 2131362249;
            
            // aapt resource value: 0x7f0a01ca
            public const int InstitutionalParagraph1 = 2131362250;
            
            // aapt resource value: 0x7f0a01cb
            public const int InstitutionalParagraph2 = 2131362251;
            
            // aapt resource value: 0x7f0a0030
            public const int InstitutionalScreen = 2131361840;
            
            // aapt resource value: 0x7f0a01cc
            public const int InsufficientMemory = 2131362252;
            
            // aapt resource value: 0x7f0a01cd
            public const int InvalidCodeMessage = 2131362253;
            
            // aapt resource value: 0x7f0a01ce
            public const int InvalidIdCardNumber = 2131362254;
            
            // aapt resource value: 0x7f0a01cf
            public const int Investor = 2131362255;
            
            // aapt resource value: 0x7f0a01d0
            public const int InvestorNotice = 2131362256;
            
            // aapt resource value: 0x7f0a01d1
            public const int InvestorNoticeTitle = 2131362257;
            
            // aapt resource value: 0x7f0a0040
            public const int InvestorScreen = 2131361856;
            
            // aapt resource value: 0x7f0a01d2
            public const int Iron = 2131362258;
            
            // aapt resource value: 0x7f0a01d3
            public const int LampFlu20w = 2131362259;
            
            // aapt resource value: 0x7f0a01d4
            public const int LampFlu40w = 2131362260;
            
            // aapt resource value: 0x7f0a01d5
            public const int LampInc100w = 2131362261;
            
            // aapt resource value: 0x7f0a01d6
            public const int LampInc60w = 2131362262;
            
            // aapt resource value: 0x7f0a01d7
            public const int LawnMower = 2131362263;
            
            // aapt resource value: 0x7f0a01d8
            public const int MaintenanceCutOff = 2131362264;
            
            // aapt resource value: 0x7f0a01d9
            public const int MaintenanceCutOffAcceptTerms = 2131362265;
            
            // aapt resource value: 0x7f0a01da
            public const int MaintenanceCutOffBillingTaxesNotice = 2131362266;
            
            // aapt resource value: 0x7f0a01db
            public const int MaintenanceCutOffDateNotice = 2131362267;
            
            // aapt resource value: 0x7f0a01dc
            public const int MaintenanceCutOffDescription = 2131362268;
            
            // aapt resource value: 0x7f0a01dd
            public const int MaintenanceCutOffProtocol = 2131362269;
            
            // aapt resource value: 0x7f0a01de
            public const int MaintenanceCutOffScheduledCutOff = 2131362270;
            
            // aapt resource value: 0x7f0a01df
            public const int MaintenanceCutOffScheduledCutOffValue = 2131362271;
            
            // aapt resource value: 0x7f0a01e0
            public const int MaintenanceCutOffScheduledReconnection = 2131362272;
            
            // aapt resource value: 0x7f0a01e1
            public const int MaintenanceCutOffScheduledReconnectionValue = 2131362273;
            
            // aapt resource value: 0x7f0a0043
            public const int MaintenanceCutOffScreen = 2131361859;
            
            // aapt resource value: 0x7f0a01e2
            public const int MaintenanceCutOffTaxes = 2131362274;
            
            // aapt resource value: 0x7f0a01e3
            public const int MenuClose = 2131362275;
            
            // aapt resource value: 0x7f0a01e4
            public const int MenuOpen = 2131362276;
            
            // aapt resource value: 0x7f0a0031
            public const int MenuScreen = 2131361841;
            
            // aapt resource value: 0x7f0a01e5
            public const int MicroSystem = 2131362277;
            
            // aapt resource value: 0x7f0a01e6
            public const int Microwave = 2131362278;
            
            // aapt resource value: 0x7f0a01e7
            public const int MiniSystem = 2131362279;
            
            // aapt resource value: 0x7f0a01e8
            public const int Mixer = 2131362280;
            
            // aapt resource value: 0x7f0a01e9
            public const int MobilePhoneCharger = 2131362281;
            
            // aapt resource value: 0x7f0a01ea
            public const int MoreHintsWebsite = 2131362282;
            
            // aapt resource value: 0x7f0a01eb
            public const int MoreInformationWebsite = 2131362283;
            
            // aapt resource value: 0x7f0a01ec
            public const int Morning = 2131362284;
            
            // aapt resource value: 0x7f0a01ed
            public const int Nebulizer = 2131362285;
            
            // aapt resource value: 0x7f0a0032
            public const int NetworkConnectionFailureAlert = 2131361842;
            
            // aapt resource value: 0x7f0a01ee
            public const int Ninety = 2131362286;
            
            // aapt resource value: 0x7f0a01ef
            public const int No = 2131362287;
            
            // aapt resource value: 0x7f0a01f0
            public const int NoInternectionConnectionNotice = 2131362288;
            
            // aapt resource value: 0x7f0a0092
            public const int NotValidDistrict = 2131361938;
            
            // aapt resource value: 0x7f0a0093
            public const int NotValidStreet = 2131361939;
            
            // aapt resource value: 0x7f0a01f1
            public const int NoticePlaceholder = 2131362289;
            
            // aapt resource value: 0x7f0a01f2
            public const int NotifyPaidBill = 2131362290;
            
            // aapt resource value: 0x7f0a01f3
            public const int NotifyPaidBillDateLabel = 2131362291;
            
            // aapt resource value: 0x7f0a01f4
            public const int NotifyPaidBillDescription = 2131362292;
            
            // aapt resource value: 0x7f0a01f5
            public const int NotifyPaidBillMessage = 2131362293;
            
            // aapt resource value: 0x7f0a01f6
            public const int NotifyPaidBillNotice = 2131362294;
            
            // aapt resource value: 0x7f0a01f7
            public const int NotifyPaidBillNoticeHeader = 2131362295;
            
            // aapt resource value: 0x7f0a01f8
            public const int NotifyPaidBillNoticeNoRecords = 2131362296;
            
            // aapt resource value: 0x7f0a01f9
            public const int NotifyPaidBillProtocol = 2131362297;
            
            // aapt resource value: 0x7f0a0045
            public const int NotifyPaidBillScreen = 2131361861;
            
            // aapt resource value: 0x7f0a0046
            public const int NotifyPaidBillThroughBank = 2131361862;
            
            // aapt resource value: 0x7f0a01fa
            public const int NumberPlaceholder = 2131362298;
            
            // aapt resource value: 0x7f0a01fb
            public const int OkButton = 2131362299;
            
            // aapt resource value: 0x7f0a01fc
            public const int OptionRequired = 2131362300;
            
            // aapt resource value: 0x7f0a01fd
            public const int Other = 2131362301;
            
            // aapt resource value: 0x7f0a0056
            public const int OutdatedClientAlert = 2131361878;
            
            // aapt resource value: 0x7f0a01fe
            public const int OutdatedClientNotice = 2131362302;
            
            // aapt resource value: 0x7f0a01ff
            public const int PostalCode = 2131362303;
            
            // aapt resource value: 0x7f0a0200
            public const int PostalCodePlaceholder = 2131362304;
            
            // aapt resource value: 0x7f0a0201
            public const int PowerMeasurement = 2131362305;
            
            // aapt resource value: 0x7f0a0202
            public const int PowerMeasurementAnalog = 2131362306;
            
            // aapt resource value: 0x7f0a0203
            public const int PowerMeasurementCoachMarkHelpNotice = 2131362307;
            
            // aapt resource value: 0x7f0a0204
            public const int PowerMeasurementCoachMarkNotice = 2131362308;
            
            // aapt resource value: 0x7f0a0205
            public const int PowerMeasurementConfirmationButton = 2131362309;
            
            // aapt resource value: 0x7f0a0206
            public const int PowerMeasurementDescription = 2131362310;
            
            // aapt resource value: 0x7f0a0207
            public const int PowerMeasurementDigital = 2131362311;
            
            // aapt resource value: 0x7f0a0208
            public const int PowerMeasurementEstimatedValue = 2131362312;
            
            // aapt resource value: 0x7f0a0033
            public const int PowerMeasurementEstimatedValueScreen = 2131361843;
            
            // aapt resource value: 0x7f0a0209
            public const int PowerMeasurementFacilityNotice = 2131362313;
            
            // aapt resource value: 0x7f0a0034
            public const int PowerMeasurementInfoScreen = 2131361844;
            
            // aapt resource value: 0x7f0a020b
            public const int PowerMeasurementNoValue = 2131362315;
            
            // aapt resource value: 0x7f0a020a
            public const int PowerMeasurementNotice = 2131362314;
            
            // aapt resource value: 0x7f0a020c
            public const int PowerMeasurementProtocol = 2131362316;
            
            // aapt resource value: 0x7f0a020d
            public const int PowerMeasurementReadingNumber = 2131362317;
            
            // aapt resource value: 0x7f0a0210
            public const int PowerMeasurementReadingNumberHint = 2131362320;
            
            // aapt resource value: 0x7f0a0211
            public const int PowerMeasurementReadingNumberInvalid = 2131362321;
            
            // aapt resource value: 0x7f0a020e
            public const int PowerMeasurementReadingNumberMeterOne = 2131362318;
            
            // aapt resource value: 0x7f0a020f
            public const int PowerMeasurementReadingNumberMeterTwo = 2131362319;
            
            // aapt resource value: 0x7f0a0212
            public const int PowerMeasurementReadingNumberNotice = 2131362322;
            
            // aapt resource value: 0x7f0a0213
            public const int PowerMeasurementRequest = 2131362323;
            
            // aapt resource value: 0x7f0a0035
            public const int PowerMeasurementRequestScreen = 2131361845;
            
            // aapt resource value: 0x7f0a0214
            public const int PowerMeasurementResponseSuccess = 2131362324;
            
            // aapt resource value: 0x7f0a004a
            public const int PowerMeasurementScreen = 2131361866;
            
            // aapt resource value: 0x7f0a0215
            public const int PowerOutage = 2131362325;
            
            // aapt resource value: 0x7f0a0216
            public const int PowerOutageDescription = 2131362326;
            
            // aapt resource value: 0x7f0a0217
            public const int PowerOutageNotice = 2131362327;
            
            // aapt resource value: 0x7f0a0218
            public const int PowerOutageProtocol = 2131362328;
            
            // aapt resource value: 0x7f0a0219
            public const int PowerOutageRequest = 2131362329;
            
            // aapt resource value: 0x7f0a021a
            public const int PowerOutageResponseSuccess = 2131362330;
            
            // aapt resource value: 0x7f0a0036
            public const int PowerOutageScreen = 2131361846;
            
            // aapt resource value: 0x7f0a021b
            public const int PowerOutageTitle = 2131362331;
            
            // aapt resource value: 0x7f0a021c
            public const int Printer = 2131362332;
            
            // aapt resource value: 0x7f0a021d
            public const int Profile = 2131362333;
            
            // aapt resource value: 0x7f0a021e
            public const int Protocol = 2131362334;
            
            // aapt resource value: 0x7f0a021f
            public const int ProtocolColon = 2131362335;
            
            // aapt resource value: 0x7f0a0220
            public const int ProtocolPlaceholder = 2131362336;
            
            // aapt resource value: 0x7f0a027b
            public const int PruneTree = 2131362427;
            
            // aapt resource value: 0x7f0a026d
            public const int PruneTreeAdditionalInfoNotice = 2131362413;
            
            // aapt resource value: 0x7f0a0051
            public const int PruneTreeAdditionalInformationScreen = 2131361873;
            
            // aapt resource value: 0x7f0a027e
            public const int PruneTreeAddressHeadMessage = 2131362430;
            
            // aapt resource value: 0x7f0a0052
            public const int PruneTreeAddressScreen = 2131361874;
            
            // aapt resource value: 0x7f0a027d
            public const int PruneTreeAlertMessage = 2131362429;
            
            // aapt resource value: 0x7f0a027f
            public const int PruneTreeDeadlineNotice = 2131362431;
            
            // aapt resource value: 0x7f0a027c
            public const int PruneTreeDescription = 2131362428;
            
            // aapt resource value: 0x7f0a0273
            public const int PruneTreeProtocol = 2131362419;
            
            // aapt resource value: 0x7f0a026e
            public const int PruneTreeReferencePoint = 2131362414;
            
            // aapt resource value: 0x7f0a026f
            public const int PruneTreeReferencePointHint = 2131362415;
            
            // aapt resource value: 0x7f0a0270
            public const int PruneTreeSchedule = 2131362416;
            
            // aapt resource value: 0x7f0a0221
            public const int ReconnectDate = 2131362337;
            
            // aapt resource value: 0x7f0a0222
            public const int Refrigerator = 2131362338;
            
            // aapt resource value: 0x7f0a0223
            public const int RegisterRequest = 2131362339;
            
            // aapt resource value: 0x7f0a0037
            public const int RegisterRequestAlert = 2131361847;
            
            // aapt resource value: 0x7f0a0224
            public const int Remove = 2131362340;
            
            // aapt resource value: 0x7f0a0225
            public const int RequestService = 2131362341;
            
            // aapt resource value: 0x7f0a0226
            public const int ResendCodeByMailSuccess = 2131362342;
            
            // aapt resource value: 0x7f0a0227
            public const int Reset = 2131362343;
            
            // aapt resource value: 0x7f0a0228
            public const int ResetButton = 2131362344;
            
            // aapt resource value: 0x7f0a0229
            public const int Sandwich = 2131362345;
            
            // aapt resource value: 0x7f0a022a
            public const int Sauna = 2131362346;
            
            // aapt resource value: 0x7f0a0272
            public const int ScheduleAnyTime = 2131362418;
            
            // aapt resource value: 0x7f0a0271
            public const int ScheduleBusinessHours = 2131362417;
            
            // aapt resource value: 0x7f0a022b
            public const int SearchPlaceholder = 2131362347;
            
            // aapt resource value: 0x7f0a024f
            public const int Select = 2131362383;
            
            // aapt resource value: 0x7f0a022c
            public const int Send = 2131362348;
            
            // aapt resource value: 0x7f0a022d
            public const int ServerConnectionUnavailableNotice = 2131362349;
            
            // aapt resource value: 0x7f0a022e
            public const int Seven = 2131362350;
            
            // aapt resource value: 0x7f0a022f
            public const int SewingMachine = 2131362351;
            
            // aapt resource value: 0x7f0a0230
            public const int Shower = 2131362352;
            
            // aapt resource value: 0x7f0a0231
            public const int Simulator = 2131362353;
            
            // aapt resource value: 0x7f0a0232
            public const int SimulatorButton = 2131362354;
            
            // aapt resource value: 0x7f0a0233
            public const int SimulatorCandlePower = 2131362355;
            
            // aapt resource value: 0x7f0a0234
            public const int SimulatorCandlePowerEmpty = 2131362356;
            
            // aapt resource value: 0x7f0a0235
            public const int SimulatorCandlePowerFormatted = 2131362357;
            
            // aapt resource value: 0x7f0a0236
            public const int SimulatorCandlePowerHint = 2131362358;
            
            // aapt resource value: 0x7f0a0237
            public const int SimulatorCandlePowerInsert = 2131362359;
            
            // aapt resource value: 0x7f0a0238
            public const int SimulatorCandlePowerInvalid = 2131362360;
            
            // aapt resource value: 0x7f0a0239
            public const int SimulatorCandlePowerNotice = 2131362361;
            
            // aapt resource value: 0x7f0a0038
            public const int SimulatorCandlePowerScreen = 2131361848;
            
            // aapt resource value: 0x7f0a023a
            public const int SimulatorCandlePowerTitle = 2131362362;
            
            // aapt resource value: 0x7f0a023b
            public const int SimulatorConsumption = 2131362363;
            
            // aapt resource value: 0x7f0a023c
            public const int SimulatorDaysPerMonth = 2131362364;
            
            // aapt resource value: 0x7f0a023d
            public const int SimulatorDaysPerMonthEmpty = 2131362365;
            
            // aapt resource value: 0x7f0a023e
            public const int SimulatorDaysPerMonthHint = 2131362366;
            
            // aapt resource value: 0x7f0a023f
            public const int SimulatorDaysPerMonthInvalid = 2131362367;
            
            // aapt resource value: 0x7f0a0240
            public const int SimulatorDaysPerMonthPlaceholder = 2131362368;
            
            // aapt resource value: 0x7f0a0241
            public const int SimulatorEquipment = 2131362369;
            
            // aapt resource value: 0x7f0a0242
            public const int SimulatorEquipmentHint = 2131362370;
            
            // aapt resource value: 0x7f0a0243
            public const int SimulatorEquipmentInvalid = 2131362371;
            
            // aapt resource value: 0x7f0a0244
            public const int SimulatorEquipmentNotice = 2131362372;
            
            // aapt resource value: 0x7f0a0245
            public const int SimulatorEquipmentPlaceholder = 2131362373;
            
            // aapt resource value: 0x7f0a0039
            public const int SimulatorEquipmentScreen = 2131361849;
            
            // aapt resource value: 0x7f0a0246
            public const int SimulatorHoursPerDay = 2131362374;
            
            // aapt resource value: 0x7f0a0247
            public const int SimulatorHoursPerDayEmpty = 2131362375;
            
            // aapt resource value: 0x7f0a0248
            public const int SimulatorHoursPerDayHint = 2131362376;
            
            // aapt resource value: 0x7f0a0249
            public const int SimulatorHoursPerDayInvalid = 2131362377;
            
            // aapt resource value: 0x7f0a024a
            public const int SimulatorHoursPerDayPlaceholder = 2131362378;
            
            // aapt resource value: 0x7f0a024b
            public const int SimulatorResultNotice = 2131362379;
            
            // aapt resource value: 0x7f0a003a
            public const int SimulatorResultScreen = 2131361850;
            
            // aapt resource value: 0x7f0a003b
            public const int SimulatorScreen = 2131361851;
            
            // aapt resource value: 0x7f0a024c
            public const int SimulatorSelectDevice = 2131362380;
            
            // aapt resource value: 0x7f0a024d
            public const int Slogan = 2131362381;
            
            // aapt resource value: 0x7f0a024e
            public const int Spacer = 2131362382;
            
            // aapt resource value: 0x7f0a0261
            public const int TV = 2131362401;
            
            // aapt resource value: 0x7f0a0250
            public const int Tanquinho = 2131362384;
            
            // aapt resource value: 0x7f0a004f
            public const int TechnicalInformationScreen = 2131361871;
            
            // aapt resource value: 0x7f0a0251
            public const int TemporaryConnection = 2131362385;
            
            // aapt resource value: 0x7f0a0254
            public const int TemporaryConnectionAddressNotice = 2131362388;
            
            // aapt resource value: 0x7f0a0255
            public const int TemporaryConnectionDatesNotice = 2131362389;
            
            // aapt resource value: 0x7f0a0252
            public const int TemporaryConnectionDescription = 2131362386;
            
            // aapt resource value: 0x7f0a0259
            public const int TemporaryConnectionDisconnectorCapacity = 2131362393;
            
            // aapt resource value: 0x7f0a025b
            public const int TemporaryConnectionEmptyDisconnectorCapacityField = 2131362395;
            
            // aapt resource value: 0x7f0a0258
            public const int TemporaryConnectionEndDate = 2131362392;
            
            // aapt resource value: 0x7f0a025a
            public const int TemporaryConnectionEquipamentData = 2131362394;
            
            // aapt resource value: 0x7f0a025c
            public const int TemporaryConnectionInvalidDisconnectorCapacityField = 2131362396;
            
            // aapt resource value: 0x7f0a0253
            public const int TemporaryConnectionProtocol = 2131362387;
            
            // aapt resource value: 0x7f0a0257
            public const int TemporaryConnectionStartDate = 2131362391;
            
            // aapt resource value: 0x7f0a0256
            public const int TemporaryConnectionTechnicalNotice = 2131362390;
            
            // aapt resource value: 0x7f0a003c
            public const int TermsOfUseScreen = 2131361852;
            
            // aapt resource value: 0x7f0a025d
            public const int Thirty = 2131362397;
            
            // aapt resource value: 0x7f0a025e
            public const int Title = 2131362398;
            
            // aapt resource value: 0x7f0a025f
            public const int TitlePlaceholder = 2131362399;
            
            // aapt resource value: 0x7f0a0260
            public const int Try = 2131362400;
            
            // aapt resource value: 0x7f0a0262
            public const int TwitterContact = 2131362402;
            
            // aapt resource value: 0x7f0a0263
            public const int TwitterSite = 2131362403;
            
            // aapt resource value: 0x7f0a0265
            public const int Update = 2131362405;
            
            // aapt resource value: 0x7f0a0264
            public const int UpdateEmailAndAddressNotice = 2131362404;
            
            // aapt resource value: 0x7f0a0041
            public const int UpdateEmailAndPhoneAlert = 2131361857;
            
            // aapt resource value: 0x7f0a0268
            public const int VCR = 2131362408;
            
            // aapt resource value: 0x7f0a0266
            public const int VacuumCleaner = 2131362406;
            
            // aapt resource value: 0x7f0a0267
            public const int ValuePlaceholder = 2131362407;
            
            // aapt resource value: 0x7f0a0281
            public const int Version = 2131362433;
            
            // aapt resource value: 0x7f0a0269
            public const int VersionName = 2131362409;
            
            // aapt resource value: 0x7f0a026a
            public const int VideoGame = 2131362410;
            
            // aapt resource value: 0x7f0a026b
            public const int WashingDishes = 2131362411;
            
            // aapt resource value: 0x7f0a026c
            public const int Yes = 2131362412;
            
            // aapt resource value: 0x7f0a0001
            public const int abc_action_bar_home_description = 2131361793;
            
            // aapt resource value: 0x7f0a0002
            public const int abc_action_bar_up_description = 2131361794;
            
            // aapt resource value: 0x7f0a0003
            public const int abc_action_menu_overflow_description = 2131361795;
            
            // aapt resource value: 0x7f0a0000
            public const int abc_action_mode_done = 2131361792;
            
            // aapt resource value: 0x7f0a000a
            public const int abc_activity_chooser_view_see_all = 2131361802;
            
            // aapt resource value: 0x7f0a0009
            public const int abc_activitychooserview_choose_application = 2131361801;
            
            // aapt resource value: 0x7f0a0006
            public const int abc_searchview_description_clear = 2131361798;
            
            // aapt resource value: 0x7f0a0005
            public const int abc_searchview_description_query = 2131361797;
            
            // aapt resource value: 0x7f0a0004
            public const int abc_searchview_description_search = 2131361796;
            
            // aapt resource value: 0x7f0a0007
            public const int abc_searchview_description_submit = 2131361799;
            
            // aapt resource value: 0x7f0a0008
            public const int abc_searchview_description_voice = 2131361800;
            
            // aapt resource value: 0x7f0a000c
            public const int abc_shareactionprovider_share_with = 2131361804;
            
            // aapt resource value: 0x7f0a000b
            public const int abc_shareactionprovider_share_with_application = 2131361803;
            
            // aapt resource value: 0x7f0a0011
            public const int ga_logLevel = 2131361809;
            
            // aapt resource value: 0x7f0a0010
            public const int ga_trackingId = 2131361808;
            
            // aapt resource value: 0x7f0a000f
            public const int library_name = 2131361807;
            
            // aapt resource value: 0x7f0a0282
            public const int address_postal_code = 2131362434;
            
            // aapt resource value: 0x7f0a0283
            public const int AddressHeadMessagePruneTree = 2131362435;
            
            // aapt resource value: 0x7f0a0284
            public const int app_version = 2131362436;
            
            // aapt resource value: 0x7f0a0285
            public const int AppVersion = 2131362437;
            
            // aapt resource value: 0x7f0a0286
            public const int AttendanceDamageReimbursementMarker = 2131362438;
            
            // aapt resource value: 0x7f0a0287
            public const int AttendanceDamageReimbursementMessage = 2131362439;
            
            // aapt resource value: 0x7f0a0288
            public const int AttendanceDamageReimbursementNote = 2131362440;
            
            // aapt resource value: 0x7f0a0289
            public const int AttendanceDamageReimbursementTitle = 2131362441;
            
            // aapt resource value: 0x7f0a028a
            public const int AttendanceNoticeScreen = 2131362442;
            
            // aapt resource value: 0x7f0a028b
            public const int AttendanceProtocolLabel = 2131362443;
            
            // aapt resource value: 0x7f0a028c
            public const int attendenceNumberFinishedMessageTitleFragment = 2131362444;
            
            // aapt resource value: 0x7f0a028d
            public const int BillByEmailCodeConfirmation_CodeEmptyErrorMessageLabel = 2131362445;
            
            // aapt resource value: 0x7f0a028e
            public const int BillByEmailCodeConfirmation_CodeErrorMessageLabelInvalidCode = 2131362446;
            
            // aapt resource value: 0x7f0a028f
            public const int BillByEmailCodeConfirmationMessage_SubTitleLabel = 2131362447;
            
            // aapt resource value: 0x7f0a0290
            public const int BillByEmailFinished_AdditionalMessageOnAcceptLabel = 2131362448;
            
            // aapt resource value: 0x7f0a0291
            public const int BillByEmailFinished_AdditionalMessageOnCancellationLabel = 2131362449;
            
            // aapt resource value: 0x7f0a0292
            public const int BillByEmailMessages_BillByEmailDetailedLabel = 2131362450;
            
            // aapt resource value: 0x7f0a0293
            public const int BillByEmailMessages_OperationCompletedLabel = 2131362451;
            
            // aapt resource value: 0x7f0a0294
            public const int BillByEmailNotice = 2131362452;
            
            // aapt resource value: 0x7f0a0295
            public const int BillByEmailRegisteredNotice = 2131362453;
            
            // aapt resource value: 0x7f0a0296
            public const int BillByEmailSituation_AceptMessageLabel = 2131362454;
            
            // aapt resource value: 0x7f0a0297
            public const int BillByEmailSituation_CancelMessageLabel = 2131362455;
            
            // aapt resource value: 0x7f0a0298
            public const int BillByEmailTip = 2131362456;
            
            // aapt resource value: 0x7f0a0299
            public const int BillByEmailTodayNoRegisteredInfo = 2131362457;
            
            // aapt resource value: 0x7f0a029a
            public const int BillByEmailTodayRegisteredInfo = 2131362458;
            
            // aapt resource value: 0x7f0a029b
            public const int BillFileName = 2131362459;
            
            // aapt resource value: 0x7f0a029c
            public const int BillHistoryDetailMessage_FacilityAddressNotice = 2131362460;
            
            // aapt resource value: 0x7f0a029d
            public const int BillHistoryDetailMessage_ProtocolTitle = 2131362461;
            
            // aapt resource value: 0x7f0a029e
            public const int billHistoryDetailsMessage_ClosedBill = 2131362462;
            
            // aapt resource value: 0x7f0a029f
            public const int billHistoryDetailsMessage_LateBill = 2131362463;
            
            // aapt resource value: 0x7f0a02a0
            public const int billHistoryDetailsMessage_OpenBill = 2131362464;
            
            // aapt resource value: 0x7f0a02a1
            public const int BillHistoryList_BillName = 2131362465;
            
            // aapt resource value: 0x7f0a02a2
            public const int BillHistoryMessage_BillHistoryDetailedTitleLabel = 2131362466;
            
            // aapt resource value: 0x7f0a02a3
            public const int BillHistoryMessage_BillHistoryTitleLabel = 2131362467;
            
            // aapt resource value: 0x7f0a02a4
            public const int BillHistoryMessage_DuplicateBillMessageDeliveryLabel = 2131362468;
            
            // aapt resource value: 0x7f0a02a5
            public const int BillHistoryPaymentDialog = 2131362469;
            
            // aapt resource value: 0x7f0a02a6
            public const int BillNotFound = 2131362470;
            
            // aapt resource value: 0x7f0a02a7
            public const int BillPaymentNoRecords = 2131362471;
            
            // aapt resource value: 0x7f0a02a8
            public const int BlankPaymentDialog_BillHistoryAction = 2131362472;
            
            // aapt resource value: 0x7f0a02a9
            public const int BlankPaymentDialog_DebtDebitAction = 2131362473;
            
            // aapt resource value: 0x7f0a02aa
            public const int BlankPaymentDialog_ShowBarCodeAction = 2131362474;
            
            // aapt resource value: 0x7f0a02ab
            public const int CallMeMessage = 2131362475;
            
            // aapt resource value: 0x7f0a02ac
            public const int CancelAttendanceRequestMessage = 2131362476;
            
            // aapt resource value: 0x7f0a02ad
            public const int CancelingContractBudget = 2131362477;
            
            // aapt resource value: 0x7f0a02ae
            public const int CantBlank = 2131362478;
            
            // aapt resource value: 0x7f0a02af
            public const int ChangeBillDeliveryAddressExtraMessage = 2131362479;
            
            // aapt resource value: 0x7f0a02b0
            public const int ChangeDeliveryAddressDoneExtraMessage = 2131362480;
            
            // aapt resource value: 0x7f0a02b1
            public const int ChangeDeliveryAddressExtraInfoMessage = 2131362481;
            
            // aapt resource value: 0x7f0a02b2
            public const int ChangeDeliveryAddressNoticeMessage = 2131362482;
            
            // aapt resource value: 0x7f0a02b3
            public const int ChangeDeliveryAddressScreen = 2131362483;
            
            // aapt resource value: 0x7f0a02b4
            public const int ChangeDueDateProtocol = 2131362484;
            
            // aapt resource value: 0x7f0a02b5
            public const int ChooseFacility = 2131362485;
            
            // aapt resource value: 0x7f0a02b6
            public const int Closeandoaplicativo = 2131362486;
            
            // aapt resource value: 0x7f0a02b7
            public const int CommonArgumentEmpty = 2131362487;
            
            // aapt resource value: 0x7f0a02b8
            public const int ConfirmationMessageDetailsScheduledWithDeadline = 2131362488;
            
            // aapt resource value: 0x7f0a02b9
            public const int ConfirmationMessageMontlyBillingPaymentDeadline = 2131362489;
            
            // aapt resource value: 0x7f0a02ba
            public const int ConfirmationOfCancelling = 2131362490;
            
            // aapt resource value: 0x7f0a02bb
            public const int ConsultAnotherAddress = 2131362491;
            
            // aapt resource value: 0x7f0a02bc
            public const int Continue = 2131362492;
            
            // aapt resource value: 0x7f0a02bd
            public const int continueText = 2131362493;
            
            // aapt resource value: 0x7f0a02be
            public const int CopiedToClipboardX = 2131362494;
            
            // aapt resource value: 0x7f0a02bf
            public const int CpfCnpj = 2131362495;
            
            // aapt resource value: 0x7f0a02c0
            public const int cpfCnpjInvalid = 2131362496;
            
            // aapt resource value: 0x7f0a02c1
            public const int cpfCpnjInvalidError = 2131362497;
            
            // aapt resource value: 0x7f0a02c2
            public const int createAccountSuccess = 2131362498;
            
            // aapt resource value: 0x7f0a02c3
            public const int CustomerNumberMessage1 = 2131362499;
            
            // aapt resource value: 0x7f0a02c4
            public const int CustomerNumberWhere = 2131362500;
            
            // aapt resource value: 0x7f0a02c5
            public const int CutOffForRepairConfirmation = 2131362501;
            
            // aapt resource value: 0x7f0a02c6
            public const int CutOffForRepairScheduledCutOff = 2131362502;
            
            // aapt resource value: 0x7f0a02c7
            public const int CutOffForRepairScheduledReconnection = 2131362503;
            
            // aapt resource value: 0x7f0a02c8
            public const int DamageReimbursement_EquipmentInvalid = 2131362504;
            
            // aapt resource value: 0x7f0a02c9
            public const int date_invalid = 2131362505;
            
            // aapt resource value: 0x7f0a02ca
            public const int DateAfter60dayTemporaryConnection = 2131362506;
            
            // aapt resource value: 0x7f0a02cb
            public const int DateAfterDayOfAttendance = 2131362507;
            
            // aapt resource value: 0x7f0a02cc
            public const int DateDayOfAttendance = 2131362508;
            
            // aapt resource value: 0x7f0a02cd
            public const int deadlineAttendance = 2131362509;
            
            // aapt resource value: 0x7f0a02ce
            public const int DebtAccountTitle = 2131362510;
            
            // aapt resource value: 0x7f0a02cf
            public const int DebtListTitle = 2131362511;
            
            // aapt resource value: 0x7f0a02d0
            public const int DebtNotFound = 2131362512;
            
            // aapt resource value: 0x7f0a02d1
            public const int DeveloperUrl = 2131362513;
            
            // aapt resource value: 0x7f0a02d2
            public const int DownloadContractCompletedTitle = 2131362514;
            
            // aapt resource value: 0x7f0a02d3
            public const int Downloading = 2131362515;
            
            // aapt resource value: 0x7f0a02d4
            public const int drawer_close = 2131362516;
            
            // aapt resource value: 0x7f0a02d5
            public const int drawer_open = 2131362517;
            
            // aapt resource value: 0x7f0a02d6
            public const int DuplicateBillMessageNothing = 2131362518;
            
            // aapt resource value: 0x7f0a02d7
            public const int DuplicateBillRequestState2 = 2131362519;
            
            // aapt resource value: 0x7f0a02d8
            public const int emailInvalid = 2131362520;
            
            // aapt resource value: 0x7f0a02d9
            public const int emailSent = 2131362521;
            
            // aapt resource value: 0x7f0a02da
            public const int empityField = 2131362522;
            
            // aapt resource value: 0x7f0a02db
            public const int EnergyDistribution = 2131362523;
            
            // aapt resource value: 0x7f0a02dc
            public const int FacebookLink = 2131362524;
            
            // aapt resource value: 0x7f0a02dd
            public const int FacturationRequestAbleTitle = 2131362525;
            
            // aapt resource value: 0x7f0a02de
            public const int FailedToCallLightAttendance = 2131362526;
            
            // aapt resource value: 0x7f0a02df
            public const int FinishCancelingContract = 2131362527;
            
            // aapt resource value: 0x7f0a02e0
            public const int FinishCancelingContractFinished = 2131362528;
            
            // aapt resource value: 0x7f0a02e1
            public const int FinishedAttendance_FinishButton = 2131362529;
            
            // aapt resource value: 0x7f0a02e2
            public const int FinishedAttendanceGetProtocolScreen = 2131362530;
            
            // aapt resource value: 0x7f0a02e3
            public const int FinishedAttendanceScreenHelp = 2131362531;
            
            // aapt resource value: 0x7f0a02e4
            public const int FinishedRequestNumber = 2131362532;
            
            // aapt resource value: 0x7f0a02e5
            public const int FinishedThanks = 2131362533;
            
            // aapt resource value: 0x7f0a02e6
            public const int ForColon = 2131362534;
            
            // aapt resource value: 0x7f0a02e7
            public const int ForColonUC = 2131362535;
            
            // aapt resource value: 0x7f0a02e8
            public const int FormMessageEmptyError = 2131362536;
            
            // aapt resource value: 0x7f0a02e9
            public const int FormMessageMobileNumberError = 2131362537;
            
            // aapt resource value: 0x7f0a02ea
            public const int ForServicesRelatedToColon = 2131362538;
            
            // aapt resource value: 0x7f0a02eb
            public const int HasNoAccessRightShown = 2131362539;
            
            // aapt resource value: 0x7f0a02ec
            public const int HistoryAttendancesNotFound = 2131362540;
            
            // aapt resource value: 0x7f0a02ed
            public const int HistoryProtocolTextViewTitle = 2131362541;
            
            // aapt resource value: 0x7f0a02ee
            public const int HistorySearchHint = 2131362542;
            
            // aapt resource value: 0x7f0a02ef
            public const int IdCardNumberInvalidError = 2131362543;
            
            // aapt resource value: 0x7f0a02f0
            public const int IncidentDate = 2131362544;
            
            // aapt resource value: 0x7f0a02f1
            public const int IncidentTime = 2131362545;
            
            // aapt resource value: 0x7f0a02f2
            public const int IncidentTimeInvalid = 2131362546;
            
            // aapt resource value: 0x7f0a02f3
            public const int InformTheLastProtocol = 2131362547;
            
            // aapt resource value: 0x7f0a02f4
            public const int InstallationNumberInvald = 2131362548;
            
            // aapt resource value: 0x7f0a02f5
            public const int installationNumberInvalid = 2131362549;
            
            // aapt resource value: 0x7f0a02f6
            public const int InstallationNumberIsRequired = 2131362550;
            
            // aapt resource value: 0x7f0a02f7
            public const int InstallationNumberWhere = 2131362551;
            
            // aapt resource value: 0x7f0a02f8
            public const int invalid_address_state = 2131362552;
            
            // aapt resource value: 0x7f0a02f9
            public const int invalid_field = 2131362553;
            
            // aapt resource value: 0x7f0a02fa
            public const int invalid_neighborhood = 2131362554;
            
            // aapt resource value: 0x7f0a02fb
            public const int invalid_street_name = 2131362555;
            
            // aapt resource value: 0x7f0a02fc
            public const int InvalidCustomerNumber = 2131362556;
            
            // aapt resource value: 0x7f0a02fd
            public const int InvalidDisconnectorCapacity = 2131362557;
            
            // aapt resource value: 0x7f0a02fe
            public const int InvalidInstallationNumber = 2131362558;
            
            // aapt resource value: 0x7f0a02ff
            public const int MaintenanceAfter30dayValidationMessage = 2131362559;
            
            // aapt resource value: 0x7f0a0300
            public const int MaintenancePastAfternoonDateValidationMessage = 2131362560;
            
            // aapt resource value: 0x7f0a0301
            public const int MaintenancePastDateValidationMessage = 2131362561;
            
            // aapt resource value: 0x7f0a0302
            public const int MaintenancePastMorningDateValidationMessage = 2131362562;
            
            // aapt resource value: 0x7f0a0303
            public const int MaintenanceWeekendDateValidationMessage = 2131362563;
            
            // aapt resource value: 0x7f0a0304
            public const int MandatoryField = 2131362564;
            
            // aapt resource value: 0x7f0a0305
            public const int MessageContactUs = 2131362565;
            
            // aapt resource value: 0x7f0a0306
            public const int messageInvalid = 2131362566;
            
            // aapt resource value: 0x7f0a0307
            public const int MessageSituationDebt = 2131362567;
            
            // aapt resource value: 0x7f0a0308
            public const int MeterOne = 2131362568;
            
            // aapt resource value: 0x7f0a0309
            public const int Mistake = 2131362569;
            
            // aapt resource value: 0x7f0a030a
            public const int mobileNumberInvalid = 2131362570;
            
            // aapt resource value: 0x7f0a030b
            public const int MobileNumberMessage1 = 2131362571;
            
            // aapt resource value: 0x7f0a030c
            public const int More = 2131362572;
            
            // aapt resource value: 0x7f0a030d
            public const int MyBills = 2131362573;
            
            // aapt resource value: 0x7f0a030e
            public const int NoDebtAccountMsg = 2131362574;
            
            // aapt resource value: 0x7f0a030f
            public const int NoResultsFound = 2131362575;
            
            // aapt resource value: 0x7f0a0310
            public const int NoThanks = 2131362576;
            
            // aapt resource value: 0x7f0a0311
            public const int noticeDueDate = 2131362577;
            
            // aapt resource value: 0x7f0a0312
            public const int NotifiedBillProtocol = 2131362578;
            
            // aapt resource value: 0x7f0a0313
            public const int NotifyAnotherPaidBill = 2131362579;
            
            // aapt resource value: 0x7f0a0314
            public const int NotifyPaidBill_DatePaidRequired = 2131362580;
            
            // aapt resource value: 0x7f0a0315
            public const int NotifyPaidBill_NotifyPaidBillSuccess = 2131362581;
            
            // aapt resource value: 0x7f0a0316
            public const int NotifyPaidBillCategory = 2131362582;
            
            // aapt resource value: 0x7f0a0317
            public const int NotifyPaidBillHeader = 2131362583;
            
            // aapt resource value: 0x7f0a0318
            public const int NotifyPaidBillPaymentTitle = 2131362584;
            
            // aapt resource value: 0x7f0a0319
            public const int NotifyPaidBillProtocolLabel = 2131362585;
            
            // aapt resource value: 0x7f0a031a
            public const int NotifyPaidBillText = 2131362586;
            
            // aapt resource value: 0x7f0a031b
            public const int Ok = 2131362587;
            
            // aapt resource value: 0x7f0a031c
            public const int OpsMessage = 2131362588;
            
            // aapt resource value: 0x7f0a031d
            public const int PaidBill_OverdueDebits = 2131362589;
            
            // aapt resource value: 0x7f0a031e
            public const int PastDateTemporaryConnection = 2131362590;
            
            // aapt resource value: 0x7f0a031f
            public const int PastDateThreePhaseError = 2131362591;
            
            // aapt resource value: 0x7f0a0320
            public const int PendingBillsMessage = 2131362592;
            
            // aapt resource value: 0x7f0a0321
            public const int PendingBillsMessageNothing = 2131362593;
            
            // aapt resource value: 0x7f0a0322
            public const int PendingBillsMessageProcol = 2131362594;
            
            // aapt resource value: 0x7f0a0323
            public const int PendingBillsMessageRedirect = 2131362595;
            
            // aapt resource value: 0x7f0a0324
            public const int PendingBillsMessageRedirectDownloading = 2131362596;
            
            // aapt resource value: 0x7f0a0325
            public const int PersonalizedCallMeMessage = 2131362597;
            
            // aapt resource value: 0x7f0a0326
            public const int PortalUrl = 2131362598;
            
            // aapt resource value: 0x7f0a0327
            public const int PowerMeasurementFinishedAttendanceMessage = 2131362599;
            
            // aapt resource value: 0x7f0a0328
            public const int PressHereToOpenBill = 2131362600;
            
            // aapt resource value: 0x7f0a0329
            public const int profileAccountUpdateMessageSucess = 2131362601;
            
            // aapt resource value: 0x7f0a032a
            public const int ProfileToNotDisplayBillingsPleaseSeeATeam = 2131362602;
            
            // aapt resource value: 0x7f0a032b
            public const int ProtocolLabelServiceAttendance = 2131362603;
            
            // aapt resource value: 0x7f0a032c
            public const int ProtocolNumber = 2131362604;
            
            // aapt resource value: 0x7f0a032d
            public const int PruneTreeFinishMessage = 2131362605;
            
            // aapt resource value: 0x7f0a032e
            public const int QueryDebt = 2131362606;
            
            // aapt resource value: 0x7f0a032f
            public const int reading_succes = 2131362607;
            
            // aapt resource value: 0x7f0a0330
            public const int Register = 2131362608;
            
            // aapt resource value: 0x7f0a0331
            public const int RegisterUpdate = 2131362609;
            
            // aapt resource value: 0x7f0a0332
            public const int RequestOtherAddress = 2131362610;
            
            // aapt resource value: 0x7f0a0333
            public const int RequiredField = 2131362611;
            
            // aapt resource value: 0x7f0a0334
            public const int ResetNotice = 2131362612;
            
            // aapt resource value: 0x7f0a0335
            public const int ResetScreen = 2131362613;
            
            // aapt resource value: 0x7f0a0336
            public const int RunTheChooseDao = 2131362614;
            
            // aapt resource value: 0x7f0a0337
            public const int Search = 2131362615;
            
            // aapt resource value: 0x7f0a0338
            public const int SearchFacilityHint = 2131362616;
            
            // aapt resource value: 0x7f0a0339
            public const int ServiceRequested = 2131362617;
            
            // aapt resource value: 0x7f0a033a
            public const int SimulatorCandlePowerLabel = 2131362618;
            
            // aapt resource value: 0x7f0a033b
            public const int SimulatorCandlePowerValue = 2131362619;
            
            // aapt resource value: 0x7f0a033c
            public const int SimulatorEquipmentLabel = 2131362620;
            
            // aapt resource value: 0x7f0a033d
            public const int SimulatorResultConsumption = 2131362621;
            
            // aapt resource value: 0x7f0a033e
            public const int SubmitRegister = 2131362622;
            
            // aapt resource value: 0x7f0a033f
            public const int SytetoLink = 2131362623;
            
            // aapt resource value: 0x7f0a0340
            public const int taker_phone = 2131362624;
            
            // aapt resource value: 0x7f0a0341
            public const int TemporaryConnectionRequestState2 = 2131362625;
            
            // aapt resource value: 0x7f0a0342
            public const int Thanks = 2131362626;
            
            // aapt resource value: 0x7f0a0343
            public const int TheProtocol = 2131362627;
            
            // aapt resource value: 0x7f0a0344
            public const int ThreePhaseError = 2131362628;
            
            // aapt resource value: 0x7f0a0345
            public const int TitleSituationDebt = 2131362629;
            
            // aapt resource value: 0x7f0a0346
            public const int TwitterLink = 2131362630;
            
            // aapt resource value: 0x7f0a0347
            public const int UIValidation_FieldEmpty = 2131362631;
            
            // aapt resource value: 0x7f0a0348
            public const int UIVersion = 2131362632;
            
            // aapt resource value: 0x7f0a0349
            public const int UserAccountUpdatedMessage = 2131362633;
            
            // aapt resource value: 0x7f0a034a
            public const int ValidationRG = 2131362634;
            
            // aapt resource value: 0x7f0a034b
            public const int WeWillCheckTheInforme5Days = 2131362635;
            
            // aapt resource value: 0x7f0a034c
            public const int WillTryHardReceiveTheFileBe = 2131362636;
            
            // aapt resource value: 0x7f0a034d
            public const int WithTheDigitalHelper = 2131362637;
            
            // aapt resource value: 0x7f0a034e
            public const int YouAreRegisteredInAnUnGroupedFacilityUC = 2131362638;
            
            // aapt resource value: 0x7f0a034f
            public const int YourDocumentIsAvaliable = 2131362639;
            
            // aapt resource value: 0x7f0a0350
            public const int YourProfileDoesNotShowYourBill = 2131362640;
            
            // aapt resource value: 0x7f0a0351
            public const int YourSolicitationHasBeenTakenCare = 2131362641;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7f0b00bf
            public const int ActionBar_Syteto = 2131427519;
            
            // aapt resource value: 0x7f0b00c1
            public const int ActionBarTabStyle_Syteto = 2131427521;
            
            // aapt resource value: 0x7f0b00c2
            public const int ActionBarTabTextStyle_Syteto = 2131427522;
            
            // aapt resource value: 0x7f0b00c0
            public const int ActionBarTitleText_Syteto = 2131427520;
            
            // aapt resource value: 0x7f0b00ac
            public const int AlertDialogButton = 2131427500;
            
            // aapt resource value: 0x7f0b00bb
            public const int AutoCompleteTextViewLight = 2131427515;
            
            // aapt resource value: 0x7f0b00a8
            public const int BigTitle = 2131427496;
            
            // aapt resource value: 0x7f0b00a9
            public const int BigTitle_Grey = 2131427497;
            
            // aapt resource value: 0x7f0b00a0
            public const int Description = 2131427488;
            
            // aapt resource value: 0x7f0b00a5
            public const int Description_Caps = 2131427493;
            
            // aapt resource value: 0x7f0b00a2
            public const int Description_Green = 2131427490;
            
            // aapt resource value: 0x7f0b00a4
            public const int Description_Green_Bold = 2131427492;
            
            // aapt resource value: 0x7f0b00a1
            public const int Description_Small = 2131427489;
            
            // aapt resource value: 0x7f0b00a3
            public const int Description_White = 2131427491;
            
            // aapt resource value: 0x7f0b00b9
            public const int Divider = 2131427513;
            
            // aapt resource value: 0x7f0b00b6
            public const int ImageButton = 2131427510;
            
            // aapt resource value: 0x7f0b00b5
            public const int InfoButton = 2131427509;
            
            // aapt resource value: 0x7f0b00a6
            public const int Label = 2131427494;
            
            // aapt resource value: 0x7f0b00b1
            public const int LayoutButton = 2131427505;
            
            // aapt resource value: 0x7f0b00b2
            public const int LayoutButton_White = 2131427506;
            
            // aapt resource value: 0x7f0b00b7
            public const int List = 2131427511;
            
            // aapt resource value: 0x7f0b00b8
            public const int ListItem = 2131427512;
            
            // aapt resource value: 0x7f0b00a7
            public const int Message = 2131427495;
            
            // aapt resource value: 0x7f0b00aa
            public const int MidianTitle = 2131427498;
            
            // aapt resource value: 0x7f0b00ab
            public const int MidianTitle_Green = 2131427499;
            
            // aapt resource value: 0x7f0b009f
            public const int MultiLine = 2131427487;
            
            // aapt resource value: 0x7f0b00c3
            public const int MyActionButtonOverflow = 2131427523;
            
            // aapt resource value: 0x7f0b009e
            public const int Number = 2131427486;
            
            // aapt resource value: 0x7f0b00ba
            public const int PagerSlidingTabStrip = 2131427514;
            
            // aapt resource value: 0x7f0b00af
            public const int SubmitButton = 2131427503;
            
            // aapt resource value: 0x7f0b0093
            public const int Subtitle = 2131427475;
            
            // aapt resource value: 0x7f0b0094
            public const int Subtitle_Gray = 2131427476;
            
            // aapt resource value: 0x7f0b008b
            public const int Text = 2131427467;
            
            // aapt resource value: 0x7f0b008c
            public const int Text_Bold = 2131427468;
            
            // aapt resource value: 0x7f0b008f
            public const int Text_ExtraSmall = 2131427471;
            
            // aapt resource value: 0x7f0b0091
            public const int Text_ExtraSmall_Bold = 2131427473;
            
            // aapt resource value: 0x7f0b0090
            public const int Text_ExtraSmall_Gray = 2131427472;
            
            // aapt resource value: 0x7f0b008d
            public const int Text_Small = 2131427469;
            
            // aapt resource value: 0x7f0b008e
            public const int Text_Small_Gray = 2131427470;
            
            // aapt resource value: 0x7f0b0063
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131427427;
            
            // aapt resource value: 0x7f0b006d
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131427437;
            
            // aapt resource value: 0x7f0b006f
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131427439;
            
            // aapt resource value: 0x7f0b006e
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131427438;
            
            // aapt resource value: 0x7f0b0069
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131427433;
            
            // aapt resource value: 0x7f0b006a
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131427434;
            
            // aapt resource value: 0x7f0b0070
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131427440;
            
            // aapt resource value: 0x7f0b0072
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131427442;
            
            // aapt resource value: 0x7f0b0071
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131427441;
            
            // aapt resource value: 0x7f0b006b
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131427435;
            
            // aapt resource value: 0x7f0b006c
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131427436;
            
            // aapt resource value: 0x7f0b0035
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131427381;
            
            // aapt resource value: 0x7f0b0034
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131427380;
            
            // aapt resource value: 0x7f0b0030
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131427376;
            
            // aapt resource value: 0x7f0b0031
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131427377;
            
            // aapt resource value: 0x7f0b0033
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131427379;
            
            // aapt resource value: 0x7f0b0032
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131427378;
            
            // aapt resource value: 0x7f0b001a
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131427354;
            
            // aapt resource value: 0x7f0b0006
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131427334;
            
            // aapt resource value: 0x7f0b0008
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131427336;
            
            // aapt resource value: 0x7f0b0005
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131427333;
            
            // aapt resource value: 0x7f0b0007
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131427335;
            
            // aapt resource value: 0x7f0b001e
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131427358;
            
            // aapt resource value: 0x7f0b0020
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131427360;
            
            // aapt resource value: 0x7f0b001d
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131427357;
            
            // aapt resource value: 0x7f0b001f
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131427359;
            
            // aapt resource value: 0x7f0b0054
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131427412;
            
            // aapt resource value: 0x7f0b0056
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131427414;
            
            // aapt resource value: 0x7f0b0058
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131427416;
            
            // aapt resource value: 0x7f0b0055
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131427413;
            
            // aapt resource value: 0x7f0b0057
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131427415;
            
            // aapt resource value: 0x7f0b0051
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131427409;
            
            // aapt resource value: 0x7f0b0053
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131427411;
            
            // aapt resource value: 0x7f0b0050
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131427408;
            
            // aapt resource value: 0x7f0b0052
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131427410;
            
            // aapt resource value: 0x7f0b0061
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131427425;
            
            // aapt resource value: 0x7f0b0021
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131427361;
            
            // aapt resource value: 0x7f0b002e
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131427374;
            
            // aapt resource value: 0x7f0b002f
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131427375;
            
            // aapt resource value: 0x7f0b0062
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131427426;
            
            // aapt resource value: 0x7f0b0028
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131427368;
            
            // aapt resource value: 0x7f0b00ad
            public const int TextButton = 2131427501;
            
            // aapt resource value: 0x7f0b00ae
            public const int TextButton_Green = 2131427502;
            
            // aapt resource value: 0x7f0b00b0
            public const int TextButton_White = 2131427504;
            
            // aapt resource value: 0x7f0b00b3
            public const int TextView = 2131427507;
            
            // aapt resource value: 0x7f0b00b4
            public const int TextView_Big = 2131427508;
            
            // aapt resource value: 0x7f0b0077
            public const int Theme_AppCompat = 2131427447;
            
            // aapt resource value: 0x7f0b0083
            public const int Theme_AppCompat_Base_CompactMenu = 2131427459;
            
            // aapt resource value: 0x7f0b0084
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131427460;
            
            // aapt resource value: 0x7f0b007c
            public const int Theme_AppCompat_CompactMenu = 2131427452;
            
            // aapt resource value: 0x7f0b007d
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131427453;
            
            // aapt resource value: 0x7f0b007a
            public const int Theme_AppCompat_DialogWhenLarge = 2131427450;
            
            // aapt resource value: 0x7f0b0078
            public const int Theme_AppCompat_Light = 2131427448;
            
            // aapt resource value: 0x7f0b0079
            public const int Theme_AppCompat_Light_DarkActionBar = 2131427449;
            
            // aapt resource value: 0x7f0b007b
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131427451;
            
            // aapt resource value: 0x7f0b007e
            public const int Theme_Base = 2131427454;
            
            // aapt resource value: 0x7f0b0080
            public const int Theme_Base_AppCompat = 2131427456;
            
            // aapt resource value: 0x7f0b0087
            public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131427463;
            
            // aapt resource value: 0x7f0b0088
            public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131427464;
            
            // aapt resource value: 0x7f0b0085
            public const int Theme_Base_AppCompat_DialogWhenLarge = 2131427461;
            
            // aapt resource value: 0x7f0b0089
            public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131427465;
            
            // aapt resource value: 0x7f0b0081
            public const int Theme_Base_AppCompat_Light = 2131427457;
            
            // aapt resource value: 0x7f0b0082
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131427458;
            
            // aapt resource value: 0x7f0b0086
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131427462;
            
            // aapt resource value: 0x7f0b008a
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131427466;
            
            // aapt resource value: 0x7f0b007f
            public const int Theme_Base_Light = 2131427455;
            
            // aapt resource value: 0x7f0b00be
            public const int Theme_Syteto = 2131427518;
            
            // aapt resource value: 0x7f0b00bd
            public const int Theme_Splash = 2131427517;
            
            // aapt resource value: 0x7f0b0095
            public const int Title = 2131427477;
            
            // aapt resource value: 0x7f0b009d
            public const int Title_Bold = 2131427485;
            
            // aapt resource value: 0x7f0b0098
            public const int Title_Caps = 2131427480;
            
            // aapt resource value: 0x7f0b0099
            public const int Title_Green = 2131427481;
            
            // aapt resource value: 0x7f0b009b
            public const int Title_Green_Bold = 2131427483;
            
            // aapt resource value: 0x7f0b009c
            public const int Title_Green_Small = 2131427484;
            
            // aapt resource value: 0x7f0b0096
            public const int Title_Small = 2131427478;
            
            // aapt resource value: 0x7f0b0097
            public const int Title_Small_Bold = 2131427479;
            
            // aapt resource value: 0x7f0b009a
            public const int Title_White = 2131427482;
            
            // aapt resource value: 0x7f0b0092
            public const int Value = 2131427474;
            
            // aapt resource value: 0x7f0b0000
            public const int Widget_AppCompat_ActionBar = 2131427328;
            
            // aapt resource value: 0x7f0b0002
            public const int Widget_AppCompat_ActionBar_Solid = 2131427330;
            
            // aapt resource value: 0x7f0b0011
            public const int Widget_AppCompat_ActionBar_TabBar = 2131427345;
            
            // aapt resource value: 0x7f0b0017
            public const int Widget_AppCompat_ActionBar_TabText = 2131427351;
            
            // aapt resource value: 0x7f0b0014
            public const int Widget_AppCompat_ActionBar_TabView = 2131427348;
            
            // aapt resource value: 0x7f0b000b
            public const int Widget_AppCompat_ActionButton = 2131427339;
            
            // aapt resource value: 0x7f0b000d
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131427341;
            
            // aapt resource value: 0x7f0b000f
            public const int Widget_AppCompat_ActionButton_Overflow = 2131427343;
            
            // aapt resource value: 0x7f0b001b
            public const int Widget_AppCompat_ActionMode = 2131427355;
            
            // aapt resource value: 0x7f0b0038
            public const int Widget_AppCompat_ActivityChooserView = 2131427384;
            
            // aapt resource value: 0x7f0b0036
            public const int Widget_AppCompat_AutoCompleteTextView = 2131427382;
            
            // aapt resource value: 0x7f0b003a
            public const int Widget_AppCompat_Base_ActionBar = 2131427386;
            
            // aapt resource value: 0x7f0b003c
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131427388;
            
            // aapt resource value: 0x7f0b0045
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131427397;
            
            // aapt resource value: 0x7f0b004b
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131427403;
            
            // aapt resource value: 0x7f0b0048
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131427400;
            
            // aapt resource value: 0x7f0b003f
            public const int Widget_AppCompat_Base_ActionButton = 2131427391;
            
            // aapt resource value: 0x7f0b0041
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131427393;
            
            // aapt resource value: 0x7f0b0043
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131427395;
            
            // aapt resource value: 0x7f0b004e
            public const int Widget_AppCompat_Base_ActionMode = 2131427406;
            
            // aapt resource value: 0x7f0b0075
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131427445;
            
            // aapt resource value: 0x7f0b0073
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131427443;
            
            // aapt resource value: 0x7f0b005d
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131427421;
            
            // aapt resource value: 0x7f0b0065
            public const int Widget_AppCompat_Base_ListPopupWindow = 2131427429;
            
            // aapt resource value: 0x7f0b005f
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131427423;
            
            // aapt resource value: 0x7f0b0064
            public const int Widget_AppCompat_Base_ListView_Menu = 2131427428;
            
            // aapt resource value: 0x7f0b0067
            public const int Widget_AppCompat_Base_PopupMenu = 2131427431;
            
            // aapt resource value: 0x7f0b005a
            public const int Widget_AppCompat_Base_ProgressBar = 2131427418;
            
            // aapt resource value: 0x7f0b0059
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131427417;
            
            // aapt resource value: 0x7f0b005b
            public const int Widget_AppCompat_Base_Spinner = 2131427419;
            
            // aapt resource value: 0x7f0b0024
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131427364;
            
            // aapt resource value: 0x7f0b0001
            public const int Widget_AppCompat_Light_ActionBar = 2131427329;
            
            // aapt resource value: 0x7f0b0003
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131427331;
            
            // aapt resource value: 0x7f0b0004
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131427332;
            
            // aapt resource value: 0x7f0b0012
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131427346;
            
            // aapt resource value: 0x7f0b0013
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131427347;
            
            // aapt resource value: 0x7f0b0018
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131427352;
            
            // aapt resource value: 0x7f0b0019
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131427353;
            
            // aapt resource value: 0x7f0b0015
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131427349;
            
            // aapt resource value: 0x7f0b0016
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131427350;
            
            // aapt resource value: 0x7f0b000c
            public const int Widget_AppCompat_Light_ActionButton = 2131427340;
            
            // aapt resource value: 0x7f0b000e
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131427342;
            
            // aapt resource value: 0x7f0b0010
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131427344;
            
            // aapt resource value: 0x7f0b001c
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131427356;
            
            // aapt resource value: 0x7f0b0039
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131427385;
            
            // aapt resource value: 0x7f0b0037
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131427383;
            
            // aapt resource value: 0x7f0b003b
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131427387;
            
            // aapt resource value: 0x7f0b003d
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131427389;
            
            // aapt resource value: 0x7f0b003e
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131427390;
            
            // aapt resource value: 0x7f0b0046
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131427398;
            
            // aapt resource value: 0x7f0b0047
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131427399;
            
            // aapt resource value: 0x7f0b004c
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131427404;
            
            // aapt resource value: 0x7f0b004d
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131427405;
            
            // aapt resource value: 0x7f0b0049
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131427401;
            
            // aapt resource value: 0x7f0b004a
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131427402;
            
            // aapt resource value: 0x7f0b0040
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131427392;
            
            // aapt resource value: 0x7f0b0042
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131427394;
            
            // aapt resource value: 0x7f0b0044
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131427396;
            
            // aapt resource value: 0x7f0b004f
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131427407;
            
            // aapt resource value: 0x7f0b0076
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131427446;
            
            // aapt resource value: 0x7f0b0074
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131427444;
            
            // aapt resource value: 0x7f0b005e
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131427422;
            
            // aapt resource value: 0x7f0b0066
            public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131427430;
            
            // aapt resource value: 0x7f0b0060
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131427424;
            
            // aapt resource value: 0x7f0b0068
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131427432;
            
            // aapt resource value: 0x7f0b005c
            public const int Widget_AppCompat_Light_Base_Spinner = 2131427420;
            
            // aapt resource value: 0x7f0b0025
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131427365;
            
            // aapt resource value: 0x7f0b002a
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131427370;
            
            // aapt resource value: 0x7f0b0027
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131427367;
            
            // aapt resource value: 0x7f0b002c
            public const int Widget_AppCompat_Light_PopupMenu = 2131427372;
            
            // aapt resource value: 0x7f0b0023
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131427363;
            
            // aapt resource value: 0x7f0b0029
            public const int Widget_AppCompat_ListPopupWindow = 2131427369;
            
            // aapt resource value: 0x7f0b0026
            public const int Widget_AppCompat_ListView_DropDown = 2131427366;
            
            // aapt resource value: 0x7f0b002d
            public const int Widget_AppCompat_ListView_Menu = 2131427373;
            
            // aapt resource value: 0x7f0b002b
            public const int Widget_AppCompat_PopupMenu = 2131427371;
            
            // aapt resource value: 0x7f0b000a
            public const int Widget_AppCompat_ProgressBar = 2131427338;
            
            // aapt resource value: 0x7f0b0009
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131427337;
            
            // aapt resource value: 0x7f0b0022
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131427362;
            
            // aapt resource value: 0x7f0b00bc
            public const int Widget_DropDownItemLight = 2131427516;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public partial class Styleable {
            public static int[] ActionBar = new int[] {
                    2130772005,
                    2130772006,
                    2130772007,
                    2130772008,
                    2130772009,
                    2130772010,
                    2130772011,
                    2130772012,
                    2130772013,
                    2130772014,
                    2130772015,
                    2130772016,
                    2130772017,
                    2130772018,
                    2130772019,
                    2130772020,
                    2130772021,
                    2130772022,
                    2130772023};
            
            // aapt resource value: 10
            public const int ActionBar_background = 10;
            
            // aapt resource value: 12
            public const int ActionBar_backgroundSplit = 12;
            
            // aapt resource value: 11
            public const int ActionBar_backgroundStacked = 11;
            
            // aapt resource value: 13
            public const int ActionBar_customNavigationLayout = 13;
            
            // aapt resource value: 3
            public const int ActionBar_displayOptions = 3;
            
            // aapt resource value: 9
            public const int ActionBar_divider = 9;
            
            // aapt resource value: 1
            public const int ActionBar_height = 1;
            
            // aapt resource value: 14
            public const int ActionBar_homeLayout = 14;
            
            // aapt resource value: 7
            public const int ActionBar_icon = 7;
            
            // aapt resource value: 16
            public const int ActionBar_indeterminateProgressStyle = 16;
            
            // aapt resource value: 18
            public const int ActionBar_itemPadding = 18;
            
            // aapt resource value: 8
            public const int ActionBar_logo = 8;
            
            // aapt resource value: 2
            public const int ActionBar_navigationMode = 2;
            
            // aapt resource value: 17
            public const int ActionBar_progressBarPadding = 17;
            
            // aapt resource value: 15
            public const int ActionBar_progressBarStyle = 15;
            
            // aapt resource value: 4
            public const int ActionBar_subtitle = 4;
            
            // aapt resource value: 6
            public const int ActionBar_subtitleTextStyle = 6;
            
            // aapt resource value: 0
            public const int ActionBar_title = 0;
            
            // aapt resource value: 5
            public const int ActionBar_titleTextStyle = 5;
            
            public static int[] ActionBarLayout = new int[] {
                    16842931};
            
            // aapt resource value: 0
            public const int ActionBarLayout_android_layout_gravity = 0;
            
            public static int[] ActionBarWindow = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971,
                    2130771972,
                    2130771973,
                    2130771974};
            
            // aapt resource value: 0
            public const int ActionBarWindow_windowActionBar = 0;
            
            // aapt resource value: 1
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            
            // aapt resource value: 6
            public const int ActionBarWindow_windowFixedHeightMajor = 6;
            
            // aapt resource value: 4
            public const int ActionBarWindow_windowFixedHeightMinor = 4;
            
            // aapt resource value: 3
            public const int ActionBarWindow_windowFixedWidthMajor = 3;
            
            // aapt resource value: 5
            public const int ActionBarWindow_windowFixedWidthMinor = 5;
            
            // aapt resource value: 2
            public const int ActionBarWindow_windowSplitActionBar = 2;
            
            public static int[] ActionMenuItemView = new int[] {
                    16843071};
            
            // aapt resource value: 0
            public const int ActionMenuItemView_android_minWidth = 0;
            
            public static int[] ActionMenuView;
            
            public static int[] ActionMode = new int[] {
                    2130772006,
                    2130772010,
                    2130772011,
                    2130772015,
                    2130772017};
            
            // aapt resource value: 3
            public const int ActionMode_background = 3;
            
            // aapt resource value: 4
            public const int ActionMode_backgroundSplit = 4;
            
            // aapt resource value: 0
            public const int ActionMode_height = 0;
            
            // aapt resource value: 2
            public const int ActionMode_subtitleTextStyle = 2;
            
            // aapt resource value: 1
            public const int ActionMode_titleTextStyle = 1;
            
            public static int[] ActivityChooserView = new int[] {
                    2130772074,
                    2130772075};
            
            // aapt resource value: 1
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            
            // aapt resource value: 0
            public const int ActivityChooserView_initialActivityCount = 0;
            
            public static int[] CompatTextView = new int[] {
                    2130772077};
            
            // aapt resource value: 0
            public const int CompatTextView_textAllCaps = 0;
            
            public static int[] LinearLayoutICS = new int[] {
                    2130772014,
                    2130772053,
                    2130772054};
            
            // aapt resource value: 0
            public const int LinearLayoutICS_divider = 0;
            
            // aapt resource value: 2
            public const int LinearLayoutICS_dividerPadding = 2;
            
            // aapt resource value: 1
            public const int LinearLayoutICS_showDividers = 1;
            
            public static int[] MenuGroup = new int[] {
                    16842766,
                    16842960,
                    16843156,
                    16843230,
                    16843231,
                    16843232};
            
            // aapt resource value: 5
            public const int MenuGroup_android_checkableBehavior = 5;
            
            // aapt resource value: 0
            public const int MenuGroup_android_enabled = 0;
            
            // aapt resource value: 1
            public const int MenuGroup_android_id = 1;
            
            // aapt resource value: 3
            public const int MenuGroup_android_menuCategory = 3;
            
            // aapt resource value: 4
            public const int MenuGroup_android_orderInCategory = 4;
            
            // aapt resource value: 2
            public const int MenuGroup_android_visible = 2;
            
            public static int[] MenuItem = new int[] {
                    16842754,
                    16842766,
                    16842960,
                    16843014,
                    16843156,
                    16843230,
                    16843231,
                    16843233,
                    16843234,
                    16843235,
                    16843236,
                    16843237,
                    16843375,
                    2130772045,
                    2130772046,
                    2130772047,
                    2130772048};
            
            // aapt resource value: 14
            public const int MenuItem_actionLayout = 14;
            
            // aapt resource value: 16
            public const int MenuItem_actionProviderClass = 16;
            
            // aapt resource value: 15
            public const int MenuItem_actionViewClass = 15;
            
            // aapt resource value: 9
            public const int MenuItem_android_alphabeticShortcut = 9;
            
            // aapt resource value: 11
            public const int MenuItem_android_checkable = 11;
            
            // aapt resource value: 3
            public const int MenuItem_android_checked = 3;
            
            // aapt resource value: 1
            public const int MenuItem_android_enabled = 1;
            
            // aapt resource value: 0
            public const int MenuItem_android_icon = 0;
            
            // aapt resource value: 2
            public const int MenuItem_android_id = 2;
            
            // aapt resource value: 5
            public const int MenuItem_android_menuCategory = 5;
            
            // aapt resource value: 10
            public const int MenuItem_android_numericShortcut = 10;
            
            // aapt resource value: 12
            public const int MenuItem_android_onClick = 12;
            
            // aapt resource value: 6
            public const int MenuItem_android_orderInCategory = 6;
            
            // aapt resource value: 7
            public const int MenuItem_android_title = 7;
            
            // aapt resource value: 8
            public const int MenuItem_android_titleCondensed = 8;
            
            // aapt resource value: 4
            public const int MenuItem_android_visible = 4;
            
            // aapt resource value: 13
            public const int MenuItem_showAsAction = 13;
            
            public static int[] MenuView = new int[] {
                    16842926,
                    16843052,
                    16843053,
                    16843054,
                    16843055,
                    16843056,
                    16843057,
                    18219093};
            
            // aapt resource value: 4
            public const int MenuView_android_headerBackground = 4;
            
            // aapt resource value: 2
            public const int MenuView_android_horizontalDivider = 2;
            
            // aapt resource value: 5
            public const int MenuView_android_itemBackground = 5;
            
            // aapt resource value: 6
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            
            // aapt resource value: 1
            public const int MenuView_android_itemTextAppearance = 1;
            
            // aapt resource value: 7
            public const int MenuView_android_preserveIconSpacing = 7;
            
            // aapt resource value: 3
            public const int MenuView_android_verticalDivider = 3;
            
            // aapt resource value: 0
            public const int MenuView_android_windowAnimationStyle = 0;
            
            public static int[] PagerSlidingTabStrip = new int[] {
                    2130772078,
                    2130772079,
                    2130772080,
                    2130772081,
                    2130772082,
                    2130772083,
                    2130772084,
                    2130772085,
                    2130772086,
                    2130772087,
                    2130772088};
            
            // aapt resource value: 2
            public const int PagerSlidingTabStrip_pstsDividerColor = 2;
            
            // aapt resource value: 5
            public const int PagerSlidingTabStrip_pstsDividerPadding = 5;
            
            // aapt resource value: 0
            public const int PagerSlidingTabStrip_pstsIndicatorColor = 0;
            
            // aapt resource value: 3
            public const int PagerSlidingTabStrip_pstsIndicatorHeight = 3;
            
            // aapt resource value: 7
            public const int PagerSlidingTabStrip_pstsScrollOffset = 7;
            
            // aapt resource value: 9
            public const int PagerSlidingTabStrip_pstsShouldExpand = 9;
            
            // aapt resource value: 8
            public const int PagerSlidingTabStrip_pstsTabBackground = 8;
            
            // aapt resource value: 6
            public const int PagerSlidingTabStrip_pstsTabPaddingLeftRight = 6;
            
            // aapt resource value: 10
            public const int PagerSlidingTabStrip_pstsTextAllCaps = 10;
            
            // aapt resource value: 1
            public const int PagerSlidingTabStrip_pstsUnderlineColor = 1;
            
            // aapt resource value: 4
            public const int PagerSlidingTabStrip_pstsUnderlineHeight = 4;
            
            public static int[] SearchView = new int[] {
                    16843039,
                    16843296,
                    16843364,
                    2130772058,
                    2130772059};
            
            // aapt resource value: 2
            public const int SearchView_android_imeOptions = 2;
            
            // aapt resource value: 1
            public const int SearchView_android_inputType = 1;
            
            // aapt resource value: 0
            public const int SearchView_android_maxWidth = 0;
            
            // aapt resource value: 3
            public const int SearchView_iconifiedByDefault = 3;
            
            // aapt resource value: 4
            public const int SearchView_queryHint = 4;
            
            public static int[] Spinner = new int[] {
                    16842927,
                    16843125,
                    16843126,
                    16843362,
                    16843436,
                    16843437,
                    2130772049,
                    2130772050,
                    2130772051,
                    2130772052};
            
            // aapt resource value: 4
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            
            // aapt resource value: 1
            public const int Spinner_android_dropDownSelector = 1;
            
            // aapt resource value: 5
            public const int Spinner_android_dropDownVerticalOffset = 5;
            
            // aapt resource value: 3
            public const int Spinner_android_dropDownWidth = 3;
            
            // aapt resource value: 0
            public const int Spinner_android_gravity = 0;
            
            // aapt resource value: 2
            public const int Spinner_android_popupBackground = 2;
            
            // aapt resource value: 9
            public const int Spinner_disableChildrenWhenDisabled = 9;
            
            // aapt resource value: 8
            public const int Spinner_popupPromptView = 8;
            
            // aapt resource value: 6
            public const int Spinner_prompt = 6;
            
            // aapt resource value: 7
            public const int Spinner_spinnerMode = 7;
            
            public static int[] Theme = new int[] {
                    2130772039,
                    2130772040,
                    2130772041,
                    2130772042,
                    2130772043,
                    2130772044};
            
            // aapt resource value: 0
            public const int Theme_actionDropDownStyle = 0;
            
            // aapt resource value: 1
            public const int Theme_dropdownListPreferredItemHeight = 1;
            
            // aapt resource value: 5
            public const int Theme_listChoiceBackgroundIndicator = 5;
            
            // aapt resource value: 4
            public const int Theme_panelMenuListTheme = 4;
            
            // aapt resource value: 3
            public const int Theme_panelMenuListWidth = 3;
            
            // aapt resource value: 2
            public const int Theme_popupMenuStyle = 2;
            
            public static int[] View = new int[] {
                    16842970,
                    2130772024,
                    2130772025};
            
            // aapt resource value: 0
            public const int View_android_focusable = 0;
            
            // aapt resource value: 2
            public const int View_paddingEnd = 2;
            
            // aapt resource value: 1
            public const int View_paddingStart = 1;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
