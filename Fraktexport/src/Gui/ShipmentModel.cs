/*
 * Static helpers for shipment screens: an obsolete stub that returns an empty string, and a filter
 * that copies package types by visibility state into a new list.
 */
using System;
using System.Collections.Generic;
using Fraktexport.info.logtrade.webservices;
// ReSharper disable MemberCanBePrivate.Global

namespace Fraktexport.gui
{
    public class ShipmentModel
    {

        [Obsolete("GetStringCodeForSpeditor")]
        public static string GetStringCodeForSpeditor(LicensedForwardersAndProducts wrapper)
        {
            return string.Empty;
        }

        public static List<Fraktexport.DataTypes.PackageType>
            GetFilterPackageTypeList(List<Fraktexport.DataTypes.PackageType> listtofilter, Fraktexport.DataTypes.PackageType.PackageTypeVisibility state)
        {
            // A null input yields null rather than an empty list.
            if (listtofilter == null) return null;

            // For Visible, the whole input is copied as it is, without checking each item's
            // Visible value.
            if (state == Fraktexport.DataTypes.PackageType.PackageTypeVisibility.Visible)
            {
                return new List<Fraktexport.DataTypes.PackageType>(listtofilter);
            }

            // Other states keep only items whose Visible equals the state; the list is new but the
            // items are shared with the input.
            var list = new List<Fraktexport.DataTypes.PackageType>();
            foreach (var item in listtofilter)
            {
                if (item.Visible == state)
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
