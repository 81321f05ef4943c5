using System.ComponentModel;

namespace Fraktexport.Models
{
    /// <summary>
    /// What the split dialog asks for. Setters raise PropertyChanged so the bound boxes clear
    /// when a rejected value is reset to null.
    /// </summary>
    public class SplitDangerousRowArgs : INotifyPropertyChanged
    {
        private int? numberOfRows;
        private int? desiredPiecesPerRow;

        public event PropertyChangedEventHandler PropertyChanged;

        public int? NumberOfRows
        {
            get { return numberOfRows; }
            set
            {
                numberOfRows = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NumberOfRows"));
            }
        }

        public int? DesiredPiecesPerRow
        {
            get { return desiredPiecesPerRow; }
            set
            {
                desiredPiecesPerRow = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DesiredPiecesPerRow"));
            }
        }
    }
}
