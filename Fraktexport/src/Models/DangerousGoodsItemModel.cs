/*
 * Describes one dangerous-goods line as edited in the program and converts it two ways: to the web
 * service's DangerousGoodsItem for sending, and to DangerousArticleSettings, whose fields hold
 * text. Clone gives an independent copy of every value, so an edit can work on copies. Only
 * ArticleNo raises PropertyChanged; the other properties change without notification.
 */
using System;
using System.ComponentModel;

using Fraktexport.DataTypes;
using Fraktexport.info.logtrade.webservices;

namespace Fraktexport.Models
{
    public class DangerousGoodsItemModel : ICloneable, INotifyPropertyChanged
    {
        public DangerousGoodsItemModel() { }

        protected void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Private auto property behind ArticleNo. Clone writes it directly, so copying raises no
        /// notification.
        /// </summary>
        private string articleno { get; set; }

        public string ArticleNo
        {
            get { return articleno; }
            set { articleno = value; FirePropertyChanged("ArticleNo"); }
        }
        public string ClassificationCode { get; set; }
        public string Description { get; set; }
        public string FlamingPoint { get; set; }
        public decimal GrossWeight { get; set; }
        public string IdentificationName { get; set; }
        public string IdentificationNameAlt { get; set; }
        public bool MarinePollutant { get; set; }
        public decimal NetWeight { get; set; }
        public decimal NetVolume { get; set; }
        public int NumberOfPackages { get; set; }
        public string PackingGroup { get; set; }
        public string TunnelRestrictions { get; set; }
        public string TypeOfPackageName { get; set; }
        public string TypeOfPackageNameAlt { get; set; }
        public string UNNumber { get; set; }
        public string EmS { get; set; }
        public string DeleteItem { get; set; }

        public event PropertyChangedEventHandler PropertyChanged; 

        /// <summary>
        /// Copies every property into a new instance. All of them are strings, numbers or bools, so
        /// the copy shares no mutable state with the source. Event subscribers are not carried
        /// over.
        /// </summary>
        public object Clone()
        {            
            return new DangerousGoodsItemModel() { 
                articleno=this.articleno
                ,UNNumber=this.UNNumber
                ,EmS=this.EmS
                ,TypeOfPackageNameAlt=this.TypeOfPackageNameAlt
                ,TypeOfPackageName=this.TypeOfPackageName
                ,TunnelRestrictions=this.TunnelRestrictions
                ,PackingGroup=this.PackingGroup
                ,NumberOfPackages=this.NumberOfPackages
                ,NetVolume=this.NetVolume
                ,NetWeight=this.NetWeight
                ,MarinePollutant=this.MarinePollutant
                ,IdentificationNameAlt=this.IdentificationNameAlt
                ,IdentificationName=this.IdentificationName
                ,GrossWeight=this.GrossWeight
                ,FlamingPoint=this.FlamingPoint
                ,ClassificationCode=this.ClassificationCode
                ,Description=this.Description
                ,DeleteItem=this.DeleteItem
            };           
        }

        /// <summary>
        /// Builds the outgoing service item. ArticleNo, Description and DeleteItem have no
        /// counterpart there and are dropped, and EmS travels in CustomData1.
        /// </summary>
        public DangerousGoodsItem ToDangerousGoodsItem()
        {
            return new DangerousGoodsItem
            {                
                ClassificationCode = this.ClassificationCode,
                FlamingPoint = this.FlamingPoint,
                GrossWeight = this.GrossWeight,
                IdentificationName = this.IdentificationName,
                IdentificationNameAlt = this.IdentificationNameAlt,
                MarinePollutant = this.MarinePollutant,
                NetWeight = this.NetWeight,
                NetVolume = this.NetVolume,
                NumberOfPackages = this.NumberOfPackages,
                PackingGroup = this.PackingGroup,
                TunnelRestrictions = this.TunnelRestrictions,
                TypeOfPackageName = this.TypeOfPackageName,
                TypeOfPackageNameAlt = this.TypeOfPackageNameAlt,
                UNNumber = this.UNNumber,
                CustomData1 = this.EmS
            };
        }

        /// <summary>
        /// Maps a model to settings in which each value becomes the FieldName of a sub-object.
        /// Numbers go through ToString with the current culture, so 1.5 comes out as "1,5" under a
        /// culture that uses a decimal comma.
        /// </summary>
        internal static DangerousArticleSettings ConvertDangerousItem(DangerousGoodsItemModel newItem)
        {
            DangerousArticleSettings settings = new DangerousArticleSettings();
            try
            {
                settings.ArticleNo = newItem.ArticleNo;
                settings.Title = newItem.Description;
                settings.ClassificationCode.FieldName = newItem.ClassificationCode;
                settings.EmS.FieldName = newItem.EmS;
                settings.FlamingPoint.FieldName = newItem.FlamingPoint;
                settings.GrossWeight.FieldName = newItem.GrossWeight.ToString();
                settings.IdentificationName.FieldName = newItem.IdentificationName;
                settings.IdentificationNameAlt.FieldName = newItem.IdentificationNameAlt;
                // The bool becomes the text "Ja" for true and "Nej" for false.
                settings.MarinePollutant.FieldName = newItem.MarinePollutant == true ? "Ja" : "Nej";
                settings.NetVolume.FieldName = newItem.NetVolume.ToString();
                settings.NetWeight.FieldName = newItem.NetWeight.ToString();
                settings.NumberOfPackages.FieldName = newItem.NumberOfPackages.ToString();
                settings.PackingGroup.FieldName = newItem.PackingGroup;
                settings.TunnelRestrictions.FieldName = newItem.TunnelRestrictions;
                settings.TypeOfPackageName.FieldName = newItem.TypeOfPackageName;
                settings.TypeOfPackageNameAlt.FieldName = newItem.TypeOfPackageNameAlt;
                settings.UNNumber.FieldName = newItem.UNNumber;
            }
            catch { }
            return settings;
        }
    }
}
