/*
 * Describes one attendance option that is read from Android array resources and passed between
 * screens as a Parcelable. GetAllItems walks an outer typed array whose entries point at per-item
 * arrays, builds one item from each, and recycles every TypedArray it obtains. WriteToParcel and
 * the private Parcel constructor must handle the same fields in the same order, and the exported
 * CREATOR is how Android rebuilds an item.
 */
namespace Syteto.PocketAgency.Android.UI.Screens
{
    using System.Collections.Generic;

    using Syteto.PocketAgency.Android.Utils;

    using global::Android.Content;
    using global::Android.Content.Res;
    using global::Android.OS;
    using global::Android.Runtime;

    using Java.Interop;

    public class AttendanceListItem : Java.Lang.Object, IParcelable
    {
        #region Fields

        public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int Image { get; set; }
        public int Icon { get; set; }
        public string Screen { get; set; }
        public bool ShowFacilityScreen { get; set; }
        /// <summary>
        /// Maps the text before a colon in the Screen resource, such as CNPJ, to an alternative
        /// screen type name. Only the TypedArray constructor fills it.
        /// </summary>
        public Dictionary<string, string> ValidScreen { get; set; }
        public string AttendanceType { get; set; }
        public string ConfirmationMessage { get; set; }

        #endregion

        #region Constructors

        public AttendanceListItem() {}

        /// <summary>
        /// Reads fixed indexes 0 to 7 of one item's array. Image and icon fall back to 0 when
        /// absent, and the facility flag defaults to true.
        /// </summary>
        public AttendanceListItem(TypedArray dataArray)
            : this()
        {
            Name = dataArray.GetString(0);
            Title = dataArray.GetString(1);
            Description = dataArray.GetString(2);
            Image = dataArray.GetResourceId(3, 0);
            Icon = dataArray.GetResourceId(4, 0);
            Screen = dataArray.GetString(5);
            ShowFacilityScreen = dataArray.GetBoolean(6, true);
            AttendanceType = dataArray.GetString(7);
            
            ValidScreen = new Dictionary<string, string>();

            // Screen must not be null here. Example: "A.Default,CNPJ:B.Company" yields Screen
            // "A.Default" and ValidScreen["CNPJ"] = "B.Company". With several plain entries, the
            // last one wins.
            foreach (var item in this.Screen.Split(','))
            {
                if (item.Contains(":"))
                {
                    var screenItem = item.Split(':');
                    // Only the first two colon parts are used, and a repeated key makes
                    // Dictionary.Add throw.
                    this.ValidScreen.Add(screenItem[0].Trim(), screenItem[1].Trim());
                }
                else
                {
                    this.Screen = item;
                }
            }
        }

        #endregion

        #region Creator

        /// <summary>
        /// Reads eight values in exactly the order WriteToParcel writes them. The flag is restored
        /// from its "True" or "False" text through bool.Parse.
        /// </summary>
        private AttendanceListItem(Parcel parcel)
        {
            Name = parcel.ReadString();
            Title = parcel.ReadString();
            Description = parcel.ReadString();
            Screen = parcel.ReadString();
            Image = parcel.ReadInt();
            Icon = parcel.ReadInt();
            AttendanceType = parcel.ReadString();
            ShowFacilityScreen = bool.Parse(parcel.ReadString());
        }
        private static readonly ParcelableCreator<AttendanceListItem> _creator = new ParcelableCreator<AttendanceListItem>(parcel =>
        {
            return new AttendanceListItem(parcel);
        });

        /// <summary>
        /// Exposed to Java as the static CREATOR field that Android looks up to unparcel this type.
        /// </summary>
        [ExportField("CREATOR")]
        public static ParcelableCreator<AttendanceListItem> GetCreator()
        {
            return _creator;
        }

        #endregion

        #region Implementation of IParcelable

        /// <inheritdoc />
        public int DescribeContents()
        {
            return 0;
        }

        /// <inheritdoc />
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteString(Name);
            dest.WriteString(Title);
            dest.WriteString(Description);
            dest.WriteString(Screen);
            dest.WriteInt(Image);
            dest.WriteInt(Icon);
            dest.WriteString(AttendanceType);
            dest.WriteString(ShowFacilityScreen.ToString());
        }

        #endregion

        public static IList<AttendanceListItem> GetAllItems(Context context)
        {
            TypedArray itemList = context.Resources.ObtainTypedArray(Resource.Array.AttendanceList);
            var list = new List<AttendanceListItem>(itemList.Length());

            for (var i = 0; i < itemList.Length(); i++)
            {
                var resourceId = itemList.GetResourceId(i, 0);
                var itemResource = context.Resources.ObtainTypedArray(resourceId);
                
                var item = new AttendanceListItem(itemResource);
                list.Add(item);
                // Recycled right away because the item has already copied every value it needs.
                itemResource.Recycle();
            }
            itemList.Recycle();

            return list;
        }
    }
}
