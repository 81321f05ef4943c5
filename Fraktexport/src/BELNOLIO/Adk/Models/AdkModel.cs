namespace BELNOLIO.Adk.Models
{
    using System;
    using AdkNet4Wrapper;

    /// <summary>
    /// A record wrapper that owns its ADK data buffer on one table; Dispose frees the buffer.
    /// The company must be open (AdkUtils.ConnectAdk) before a model is made.
    /// </summary>
    public abstract class AdkModel : AdkHelper, IDisposable
    {
        protected AdkModel(int table)
            : base(table, CreateData(table))
        {
        }

        /// <summary>
        /// Empties the buffer: the fields set or read so far are gone; the sort order stays.
        /// </summary>
        public void ResetStruct()
        {
            var sort = AdkSortOrder;
            Api.AdkDeleteStruct(Buffer);
            Buffer = CreateData(Table);
            AdkSortOrder = sort;
        }

        public void Dispose()
        {
            if (Buffer != 0)
                Api.AdkDeleteStruct(Buffer);
            Buffer = 0;
        }

        private static int CreateData(int table)
        {
            int buffer = Api.AdkCreateData(table);
            if (buffer == 0)
                throw new Exception(string.Format("Kunde inte läsa tabell {0} i Visma Administration, är företaget öppnat?", table));
            return buffer;
        }
    }
}
