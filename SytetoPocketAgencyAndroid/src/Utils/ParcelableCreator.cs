/*
 * Adapts a delegate to Android's IParcelableCreator so a Java.Lang.Object type can be rebuilt from
 * a Parcel. CreateFromParcel simply calls the delegate, and NewArray returns an array of T whose
 * entries are all null.
 */
using System;

using Android.OS;

using Java.Lang;

namespace Syteto.PocketAgency.Android.Utils
{
    public class ParcelableCreator<T> : Java.Lang.Object, IParcelableCreator
        where T : Java.Lang.Object, new()
    {
        private readonly Func<Parcel, T> _createFromParcel;

        public ParcelableCreator(Func<Parcel, T> createFromParcel)
        {
            _createFromParcel = createFromParcel;
        }

        public Java.Lang.Object CreateFromParcel(Parcel source)
        {
            return _createFromParcel(source);
        }

        public Java.Lang.Object[] NewArray(int size)
        {
            return new T[size];
        }
    }
}
