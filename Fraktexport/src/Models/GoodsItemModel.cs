/*
 * Extends the web service's GoodsItem with a list of dangerous-goods models and a list of package
 * dimensions, adding change notifications for binding. Height, Width and Length read as sums over
 * all packages but write only to the first, creating it when the list is empty. The derived volume
 * and area are computed from the same list. ToGoodsItem turns the model back into a plain
 * GoodsItem for sending. GetItemClones and SetDangerousItems let an edit work on copies and then
 * replace the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Fraktexport.info.logtrade.webservices;

namespace Fraktexport.Models
{
    public class GoodsItemModel : GoodsItem, INotifyPropertyChanged
    {
        public List<DangerousGoodsItemModel> DangerousItems { get; set; }

        public List<PackageItemModel> PackageItemsList { get; set; }

        public GoodsItemModel()
        {
            this.DangerousItems = new List<DangerousGoodsItemModel>();
            this.PackageItemsList = new List<PackageItemModel>();
        }

        /// <summary>
        /// Hides the base property with new, so setting it through this type raises a notification.
        /// Code holding the object as GoodsItem reaches the base property directly and raises
        /// nothing.
        /// </summary>
        public new decimal Volume
        {
            get { return base.Volume; }
            set { base.Volume = value; FirePropertyChanged("Volume"); }
        }
        public new string TypeOfPackageCode
        {
            get { return base.TypeOfPackageCode; }
            set { base.TypeOfPackageCode = value; FirePropertyChanged("TypeOfPackageCode"); }
        }
        public new string TypeOfPackages
        {
            get { return base.TypeOfPackages; }
            set { base.TypeOfPackages = value; FirePropertyChanged("TypeOfPackages"); }
        } 

        /// <summary>
        /// Reading sums every package's height, with nulls counted as 0, while writing changes only
        /// the first package. With heights 2 and 3 this reads 5; setting 4 then leaves 4 and 3, so
        /// it reads back 7.
        /// </summary>
        public decimal? Height
        {
            get { return this.PackageItemsList.Sum(w => w.Height.GetValueOrDefault(0)); }
            set { 
                if(this.PackageItemsList.Count() == 0)
                    this.PackageItemsList.Add(new PackageItemModel() { Height = value });
                else 
                    this.PackageItemsList.First().Height = value;
                FirePropertyChanged("Height");
                // Volume is announced as well, although its stored value is unchanged, so
                // listeners re-read it along with the calculated volume.
                FirePropertyChanged("CalculatedVolume");
                FirePropertyChanged("Volume");
            } 
        }

        /// <summary>
        /// Follows the same pattern as Height. Width and Length also raise CalculatedArea, because
        /// area depends on them.
        /// </summary>
        public decimal? Width {
            get { return this.PackageItemsList.Sum(w => w.Width.GetValueOrDefault(0)); }
            set { 
                if(this.PackageItemsList.Count() == 0)
                    this.PackageItemsList.Add(new PackageItemModel() { Width = value });
                else 
                    this.PackageItemsList.First().Width = value;
                FirePropertyChanged("Width");
                FirePropertyChanged("CalculatedVolume");
                FirePropertyChanged("CalculatedArea");
                FirePropertyChanged("Volume");
            } 
        }

        public decimal? Length
        {
            get { return this.PackageItemsList.Sum(w => w.Length.GetValueOrDefault(0)); }
            set{
                if(this.PackageItemsList.Count() == 0)
                    this.PackageItemsList.Add(new PackageItemModel() { Length = value });
                else 
                    this.PackageItemsList.First().Length = value;
                FirePropertyChanged("Length");
                FirePropertyChanged("CalculatedVolume");
                FirePropertyChanged("CalculatedArea");
                FirePropertyChanged("Volume");
            } 
        }

        /// <summary>
        /// The packages' volumes summed, each height times width times length. One package of
        /// 2×3×4 gives 24, and no packages give 0.
        /// </summary>
        public decimal? CalculatedVolume
        {
            get
            {
                return this.PackageItemsList.Sum(w => w.Height.GetValueOrDefault(0) *
                    w.Width.GetValueOrDefault(0) *
                    w.Length.GetValueOrDefault(0));
            }
        }

        /// <summary>
        /// The packages' areas summed, each width times length; height is not involved, which is why
        /// the Height setter does not announce this property.
        /// </summary>
        public decimal? CalculatedArea
        {
            get
            {
                return 
                    this.PackageItemsList.Sum(w => w.Width.GetValueOrDefault(0) *
                    w.Length.GetValueOrDefault(0));
            }
        }

        /// <summary>
        /// Builds a fresh GoodsItem carrying only the service fields. The model's own lists are
        /// translated into service types rather than copied.
        /// </summary>
        internal GoodsItem ToGoodsItem()
        {
            GoodsItem g = new GoodsItem()
            {
                GoodsDescription = this.GoodsDescription,                
                GrossWeight = this.GrossWeight,
                LoadingMeters = this.LoadingMeters,
                NumberOfPackages = this.NumberOfPackages,
                PackageItems = this.PackageItems,
                PalletSpace = this.PalletSpace,
                ShippingMarks = this.ShippingMarks
            };

            // A null package code becomes an empty string; any other code is upper-cased, so "eur"
            // is sent as "EUR".
            g.TypeOfPackageCode = (this.TypeOfPackageCode ?? "").ToUpper();
            g.TypeOfPackages = this.TypeOfPackages;
            g.Volume = this.Volume;
            g.DangerousGoodsItems = GetLTDangerousItems();
            // Replaces the PackageItems copied in the initializer with items built from
            // PackageItemsList.
            g.PackageItems = GetPackageItems().ToArray();
            return g;
        }

        /// <summary>
        /// Converts each package that IsEmpty does not reject into a service PackageItem, sending
        /// missing sizes as 0.
        /// </summary>
        private IEnumerable<PackageItem> GetPackageItems()
        {
            foreach (var item in PackageItemsList)
            {
                if (item.IsEmpty()) continue;
                yield return new PackageItem()
                {
                    Height = item.Height.GetValueOrDefault(0),
                    Width = item.Width.GetValueOrDefault(0),
                    Length = item.Length.GetValueOrDefault(0)
                };
            }
        }

        /// <summary>
        /// Returns clones of the dangerous items, or an empty array if the list is null. Changes to
        /// the copies leave this item unchanged until SetDangerousItems is called.
        /// </summary>
        internal DangerousGoodsItemModel[] GetItemClones()
        {
            List<DangerousGoodsItemModel> list = new List<DangerousGoodsItemModel>();
            if (this.DangerousItems != null)
            {
                foreach (DangerousGoodsItemModel item in this.DangerousItems)
                {
                    list.Add((DangerousGoodsItemModel)item.Clone());
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Clears and refills the existing list in place, so references to it held elsewhere see
        /// the new contents. The objects from editmodel.Items are added as they are, not cloned.
        /// </summary>
        internal void SetDangerousItems(DangerousGoodsItemsEditModel editmodel)
        {
            this.DangerousItems.Clear();
            this.DangerousItems.AddRange(editmodel.Items);
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no dangerous items.
        /// </summary>
        private DangerousGoodsItem[] GetLTDangerousItems()
        {
            List<DangerousGoodsItem> list = new List<DangerousGoodsItem>();
            foreach (DangerousGoodsItemModel item in this.DangerousItems)
            {
                list.Add(item.ToDangerousGoodsItem());
            }

            if (list.Count() == 0)
                return null;
            
            return list.ToArray();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
