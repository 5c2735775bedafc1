/*
 * Packs the inputs and result of one consumption simulation into five strings that can travel
 * between screens inside an Android Parcel. Either calculation constructor fills the strings from
 * a calculation and localized resources. WriteToParcel and the private Parcel constructor then
 * write and rebuild them in one fixed order. The exported CREATOR field lets Android call that
 * constructor when it unpacks a parcel.
 */
using System;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Syteto.PocketAgency.Android.Utils;
using Syteto.PocketAgency.Contract.Models;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Android.UI.Screens
{
    public class CalculationParcelable : Java.Lang.Object, IParcelable
    {
        /// <summary>
        /// Android looks up a static field named CREATOR to rebuild parcelables, and ExportField
        /// exposes this method's result under that name.
        /// </summary>
        [ExportField("CREATOR")]
        public static ParcelableCreator<CalculationParcelable> GetCreator()
        {
            return _creator;
        }

        private static readonly ParcelableCreator<CalculationParcelable> _creator = new ParcelableCreator<CalculationParcelable>(
            (parcel => new CalculationParcelable(parcel)));

        public string Consumption { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
        public string DaysPerMonth { get; set; }
        public string HoursPerDay { get; set; }

        public CalculationParcelable() { }

        public CalculationParcelable(Context context, CandlePowerCalculation calculation)
        {
            // Consumption holds whatever string Simulate returns, and SimulatorResultScreen later
            // parses it as a double.
            Consumption = calculation.Simulate();
            Label = context.GetString(Resource.String.SimulatorCandlePowerLabel);
            // The power is inserted into a localized format string, so Value holds formatted
            // display text rather than a bare number.
            Value = string.Format(context.GetString(Resource.String.SimulatorCandlePowerValue), calculation.Power.ToString());
            DaysPerMonth = calculation.DaysPerMonth.ToString();
            HoursPerDay = calculation.HoursPerDay.ToString();
        }

        public CalculationParcelable(Context context, EquipmentCalculation calculation)
        {
            Consumption = calculation.Simulate();
            Label = context.GetString(Resource.String.SimulatorEquipmentLabel);
            // For equipment, Value is the equipment's type text.
            Value = calculation.Equipment.Type.ToString();
            DaysPerMonth = calculation.DaysPerMonth.ToString();
            HoursPerDay = calculation.HoursPerDay.ToString();
        }

        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// Reads the strings in exactly the order WriteToParcel writes them. Reordering either side
        /// shifts every value into the wrong property.
        /// </summary>
        private CalculationParcelable(Parcel parcel)
        {
            Consumption = parcel.ReadString();
            Label = parcel.ReadString();
            Value = parcel.ReadString();
            DaysPerMonth = parcel.ReadString();
            HoursPerDay = parcel.ReadString();
        }

        public int DescribeContents()
        {
            // Zero declares that the parcel holds no special contents such as file descriptors.
            return 0;
        }

        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteString(this.Consumption);
            dest.WriteString(this.Label);
            dest.WriteString(this.Value);
            dest.WriteString(this.DaysPerMonth);
            dest.WriteString(this.HoursPerDay);
        }
    }
}
