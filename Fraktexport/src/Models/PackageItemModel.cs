/*
 * Holds optional package dimensions and reports whether any real dimension has been given.
 */
namespace Fraktexport.Models
{
    public class PackageItemModel
    {
        public decimal? Length { get; set; }

        public decimal? Height { get; set; }

        public decimal? Width { get; set; }

        /// <summary>
        /// Null and zero count the same, so all null, all zero or a mix of the two is empty. Any
        /// non-zero value, even a negative one, makes the package non-empty.
        /// </summary>
        internal bool IsEmpty()
        {
            return (Length ?? 0) == 0 && (Height ?? 0) == 0 && (Width ?? 0) == 0;

        }
    }
}
