namespace Fraktexport.Controllers
{
	using BELNOLIO.Adk;
	using BELNOLIO.Adk.Models;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Fraktexport.DataTypes;
	using Fraktexport.DataAccess;
	using Fraktexport.Models;
    using Fraktexport.Helpers;

    /// <summary>
    /// Controllerklass för att koppla ihop hämtning, uppdatering och inläggning kolli.
    /// </summary>
    public class KolliController : IDisposable
	{
		private PackageModel adkkolli;

		public KolliController()
		{
			this.adkkolli = null;
		}

        public void Dispose()
        {
            this.Dispose(true);
        }

		/// <summary>
		/// Deletes all records with a certain orderno.
		/// </summary>
		/// <param name="orderno">The orderno.</param>
		public void ClearOrder(double orderno)
		{
            // Under this ERP mode the package table is never touched, and the method returns
            // without deleting anything.
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
                return;

			try
			{
				// Records are taken in descending package number, so the highest-numbered package
				// is deleted first and the lowest last.
				IOrderedEnumerable<KolliModel> items = GetKollisForOrder(orderno).OrderByDescending(x => x.KolliNo);
				// An order with no packages leaves the table untouched; the check runs before any
				// PackageModel is opened.
				if (items == null || items.Count() == 0)
					return;

				using (PackageModel kolli = new PackageModel())
				{
					foreach (KolliModel item in items)
					{
						// The same PackageModel is reused for every package, so its buffer is
						// reset before each lookup so that nothing carries over from the previous
						// record.
						kolli.ResetStruct();

						kolli.AdkNavFindKolli(Convert.ToInt64(orderno), item.KolliNo);
                        kolli.Delete();
					}
				}
			}
			catch (Exception ex)
			{
                // The user sees an error item in the log and the debug log keeps the stack; the
                // error is rethrown so the caller adds no packages beside the old ones.
                LogController.Instance.ItemError("Misslyckades att rensa kollitabellen.", ex);
                LogController.Log.Debug("ClearOrder failed", ex);
                throw;
			}
		}

		/// <summary>
		/// Adds new kollis with all details.
		/// </summary>
		/// <param name="items">The kollis.</param>
		public void AddKollis(IEnumerable<KolliModel> items)
		{
			if (items == null || items.Count() == 0)
				return;

            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
                return;

			using (PackageModel kolli = new PackageModel())
			{
				foreach (KolliModel item in items)
				{
					kolli.ResetStruct();

					// The order number is narrowed to Int32 here, while lookups use Int64, so
					// order numbers beyond the Int32 range make Convert throw an
					// OverflowException.
					kolli.Connection_document = Convert.ToInt32(item.OrderNo);
					kolli.Quantity = item.Qty;

					// Only store the data if not 0.
					if (item.GrossWeight != 0)
						kolli.Gross_weight = Math.Round(item.GrossWeight, 2);
					if (item.GrossVolume != 0)
						kolli.Gross_volume = Math.Round(item.GrossVolume, 2);
					if (item.NetWeight != 0)
						kolli.Net_weight = Math.Round(item.NetWeight, 2);
					if (item.NetVolume != 0)
						kolli.Net_volume = Math.Round(item.NetVolume, 2);
                    if (!string.IsNullOrEmpty(item.PackageType))
						kolli.Package_type = item.PackageType;
                    if (!string.IsNullOrEmpty(item.Package_reference))
                        kolli.Package_reference = item.Package_reference;
                    if (!string.IsNullOrWhiteSpace(item.Identity))
                        kolli.Ident = item.Identity;
                    if (0 != item.Area)
                        kolli.Area = Math.Round(item.Area, 2);
                    if (!string.IsNullOrEmpty(item.BatchNumber))
                        kolli.Batch_number = item.BatchNumber;
                    if(item.BestBefore != DateTime.MinValue)
                        kolli.Best_before = item.BestBefore;

					kolli.AddRecord();
				}
			}
		}

		/// <summary>
		/// Gets all kollis for a specific order.
		/// </summary>
		/// <param name="orderno">The orderno.</param>
		public static KolliModel[] GetKollisForOrder(double orderno)
		{
			List<KolliModel> items = new List<KolliModel>();

            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
                return items.ToArray();

            using (PackageModel kolli = new PackageModel())
			{
				// The search starts at package number 1 and then walks forward with AdkNavNext, so
				// packages are collected in table order from the first package of the order.
				bool match = kolli.AdkNavFindKolli(Convert.ToInt64(orderno), 1);
				while (match)
				{
					// AdkNavNext ends with the last package of the order; a record from another
					// order would end the loop by throwing rather than returning mixed results.
					if (kolli.Connection_document != Convert.ToInt32(orderno))
						throw new Exception("Panic, got match but wrong orderno.");

					KolliModel kolliModel = new KolliModel
					{
						OrderNo = Convert.ToInt64(orderno),
						KolliNo = kolli.Package_number,
						Qty = kolli.Quantity,
						Identity = kolli.Ident,
						PackageType = kolli.Package_type,
						GrossVolume = kolli.Gross_volume,
						GrossWeight = kolli.Gross_weight,
						NetVolume = kolli.Net_volume,
						NetWeight = kolli.Net_weight,
                        Package_reference = kolli.Package_reference,
                        Area = kolli.Area,
						BatchNumber = kolli.Batch_number,
						BestBefore = kolli.Best_before,					
					};

					items.Add(kolliModel);

					match = kolli.AdkNavNext();
				}
			}

			return items.ToArray();
		}

        /// <summary>
        /// Under ominrefaktorisering så används denna för att spara batchinformation till relaterad kolli.
        /// </summary>
        /// <param name="w">Kollit vars batchnummer ska sparas.</param>
        /// <returns><c>true</c> om batchnumret sparades, <c>false</c> annars</returns>
        public bool StoreBatchNoOnly(KolliModel w)
        {
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
                return false;

            try
            {
                if (w == null)
                    throw new ArgumentNullException("w");

                using (var kolli = new PackageModel())
                {
                    // Both this method and StoreIdentityOnly update a single existing record only;
                    // a missing package is logged as an error and false is returned, never a new
                    // record.
                    var match = kolli.AdkNavFindKolli(w.OrderNo, w.KolliNo);
                    if (!match)
                        throw new Exception("Eftersökt kolli saknas, " + w.KolliNo);

                    kolli.Batch_number = w.BatchNumber;
                    kolli.UpdateRecord();
                }

                return true;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Misslyckades spara sändningsinfo (batch) för:" + (w != null ? w.BatchNumber : null), ex);
            }

            return false;
        }
        public bool StoreIdentityOnly(KolliModel w)
        {
            // Unlike StoreBatchNoOnly, this mode returns true, so callers treat the skipped write
            // as a success.
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
                return true;

            try
            {
                if (w == null)
                    throw new ArgumentNullException("w");

                using (var kolli = new PackageModel())
                {
                    var match = kolli.AdkNavFindKolli(w.OrderNo, w.KolliNo);
                    if (!match)
                        throw new Exception("Eftersökt kolli saknas, " + w.KolliNo);

                    kolli.Ident = w.Identity;
                    kolli.UpdateRecord();
                }

                return true;
            }
            catch (Exception ex)
            {
               // The log text shows the batch number even though this method stores the identity.
               LogController.Instance.ItemError("Misslyckades spara sändningsinfo (identitet) för:" + (w != null ? w.BatchNumber : null), ex);
            }

            return false;
        }


        #region disposing
        protected virtual void Dispose(bool dispose)
        {
            // adkkolli is only set to null in the constructor, so this branch runs only if the
            // field is assigned elsewhere.
            if (adkkolli != null)
                adkkolli.Dispose();
        }
        #endregion
    }
}
