namespace Fraktexport.DataTypes.CustomEventArgs
{
    /// <summary>
    /// What a custom event program is told about the order it runs for.
    /// </summary>
    public class ExecuteAfterLogTradeArgs
    {
        public long OrderNo { get; set; }

        /// <summary>
        /// The arguments for the program; the parameter set ("v1") passes the order number.
        /// </summary>
        public string[] ToArgumentString(string paramSetVersion)
        {
            return new[] { OrderNo.ToString() };
        }
    }
}
