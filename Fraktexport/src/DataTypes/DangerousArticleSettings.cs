/*
 * Holds one dangerous-goods article's export setup: a display title, an article number, a
 * delete-article value, and fifteen DangerousGoodsFieldMap properties that each say which table
 * and field supply one dangerous-goods detail. ArticleNo and Title raise PropertyChanged through
 * FirePropertyChanged so bound views refresh, while DeleteArticle and the maps change without
 * notice. The constructor fills every map, so none is null on a new instance.
 */
using System;
using System.ComponentModel;

namespace Fraktexport.DataTypes
{
    public class DangerousArticleSettings : INotifyPropertyChanged
    {
        private string title;
        private string articleno;
        private string deleteart;

        public DangerousArticleSettings()
        {
            // Title starts as placeholder text for a new entry, while ArticleNo and DeleteArticle
            // start empty rather than null, so reading them on a new instance never yields null.
            title    = "Nytt farligt gods";
            articleno    = String.Empty;
            deleteart    = String.Empty;
            
            // Each map is its own instance, so editing one detail's source leaves the others
            // unchanged. All start at table 1 (a fixed value) with no field chosen.
            ClassificationCode = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            FlamingPoint = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            GrossWeight = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            IdentificationName = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            IdentificationNameAlt = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };            
            MarinePollutant = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };            
            NetWeight = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            NetVolume = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            NumberOfPackages = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            PackingGroup = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            TunnelRestrictions = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            TypeOfPackageName = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            TypeOfPackageNameAlt = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            UNNumber = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
            EmS = new DangerousGoodsFieldMap() { Table = (int)Models.CustomTables.FixedValue, FieldName = null };
        }

        /// <summary>
        /// Stays null until a listener subscribes, which is why FirePropertyChanged checks it
        /// before raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public String ArticleNo
        {
            get { return articleno; }
            set
            {
                articleno = value;
                // The string passed must match the property name exactly, or listeners that filter
                // on the name will not react to the change.
                FirePropertyChanged("ArticleNo");
            }
        }

        public String Title
        {
            get { return title; }
            set
            {
                title = value;
                FirePropertyChanged("Title");
            }
        }

        public String DeleteArticle
        {
            get { return deleteart; }
            // This setter stores the value without calling FirePropertyChanged, so listeners are
            // not told when DeleteArticle changes.
            set { deleteart = value; }
        }

        /// <summary>
        /// Replacing a whole map through any of these setters raises no PropertyChanged event, and
        /// assigning null here would undo the non-null state the constructor sets up.
        /// </summary>
        public DangerousGoodsFieldMap ClassificationCode { get; set; }

        public DangerousGoodsFieldMap FlamingPoint { get; set; }

        public DangerousGoodsFieldMap GrossWeight { get; set; }

        public DangerousGoodsFieldMap IdentificationName { get; set; }

        public DangerousGoodsFieldMap IdentificationNameAlt { get; set; }

        public DangerousGoodsFieldMap MarinePollutant { get; set; }

        public DangerousGoodsFieldMap NetWeight { get; set; }
        
        public DangerousGoodsFieldMap NetVolume { get; set; }

        public DangerousGoodsFieldMap NumberOfPackages { get; set; }

        public DangerousGoodsFieldMap PackingGroup { get; set; }

        public DangerousGoodsFieldMap TunnelRestrictions { get; set; }

        public DangerousGoodsFieldMap TypeOfPackageName { get; set; }

        public DangerousGoodsFieldMap TypeOfPackageNameAlt { get; set; }

        public DangerousGoodsFieldMap UNNumber { get; set; }

        public DangerousGoodsFieldMap EmS { get; set; }

        /// <summary>
        /// Protected so subclasses can raise notifications for their own properties with the same
        /// null-safe pattern.
        /// </summary>
        protected void FirePropertyChanged(String propertyName)
        {
            // Raising the event with no subscribers would throw a NullReferenceException, so the
            // call only happens when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
