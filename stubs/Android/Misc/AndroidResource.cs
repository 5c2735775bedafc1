// Stand-in for Android.Resource (the Android framework's own resource ids, android.R): the few the app names.
namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 0x0102002c;
            public const int Content = 0x01020002;
            public const int Text1 = 0x01020014;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
            public const int SimpleDropDownItem1Line = 0x0109000a;
        }

        public static class Drawable
        {
            public const int StatSysDownloadDone = 0x01080082;
        }
    }
}
