/*
 * Holds one bill row's display strings together with the bill, installation and account they came
 * from, so the row can travel between Android components as a Parcelable. The public constructor
 * formats the strings from the bill. WriteToParcel writes all six values, and the private parcel
 * constructor, reached through the exported creator, reads them back in the same order.
 */
namespace Syteto.PocketAgency.Android.UI.Screens
{
    using System;
    using System.Globalization;

    using Syteto.PocketAgency.Android.Extensions;
    using Syteto.PocketAgency.Android.Utils;

    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.OS;
    using global::Android.Runtime;
    using global::Android.Views;
    using global::Android.Widget;

    using Java.Interop;

    using Newtonsoft.Json;

    using Torbevan.C2M2.Data.Model;

    /// <summary>
    /// Bill row with display strings precomputed; the bill, installation and account go into a
    /// parcel as JSON after those three strings.
    /// </summary>
    public class DebtDetailsListItem : Java.Lang.Object, IParcelable
    {
        #region Fields

        public string Title { get; set; }
        public string Value { get; set; }
        public string DueDate { get; set; }
        public Debt Bill { get; private set; }
        public Install Facility { get; private set; }
        public Account Account { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public DebtDetailsListItem() {}

        public DebtDetailsListItem(Context context, Debt bill, Install facility, Account account)
        {
            this.Account = account;
            this.Bill = bill;
            this.Facility = facility;
            // Period shown as a Portuguese month and year, e.g. "março 2015".
            Title = bill.Period.ToString("MMMM yyyy", new CultureInfo("pt-BR"));
            // Currency with two decimals, formatted through an extension taking the context.
            Value = bill.Value.ToString("C2", context);
            // Due date uses the day/month/year pattern and goes through the same context-taking
            // extension as Value.
            DueDate = bill.Validity.ToString("dd/MM/yyyy", context);
        }

        #endregion

        #region Creator

        private DebtDetailsListItem(Parcel parcel)
        {
            // The reads must follow WriteToParcel's order: three plain strings, then the bill,
            // installation and account JSON. Swapping any two would put text into the wrong
            // property or hand the wrong JSON to the deserializer.
            Title = parcel.ReadString();
            Value = parcel.ReadString();
            DueDate = parcel.ReadString();
            Bill = JsonConvert.DeserializeObject<Debt>(parcel.ReadString());
            Facility = JsonConvert.DeserializeObject<Install>(parcel.ReadString());
            Account = JsonConvert.DeserializeObject<Account>(parcel.ReadString());
        }
        private static readonly ParcelableCreator<DebtDetailsListItem> _creator = new ParcelableCreator<DebtDetailsListItem>(parcel =>
        {
            return new DebtDetailsListItem(parcel);
        });

        /// <summary>
        /// Android rebuilds a parcelled object through a static field named CREATOR. ExportField
        /// exposes this method's result under that name.
        /// </summary>
        [ExportField("CREATOR")]
        public static ParcelableCreator<DebtDetailsListItem> GetCreator()
        {
            return _creator;
        }

        #endregion

        #region Implementation of IParcelable

        /// <inheritdoc />
        public int DescribeContents()
        {
            // Zero reports that the parcel carries no file descriptors.
            return 0;
        }

        /// <inheritdoc />
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteString(Title);
            dest.WriteString(Value);
            dest.WriteString(DueDate);
            // A null Bill, Facility or Account is written as the JSON text "null" and is read back
            // as null.
            dest.WriteString(JsonConvert.SerializeObject(Bill));
            dest.WriteString(JsonConvert.SerializeObject(Facility));
            dest.WriteString(JsonConvert.SerializeObject(Account));
        }

        #endregion

    }
}
