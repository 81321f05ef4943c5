/*
 * Coordinates shipping of orders: it turns order numbers into CommandLineParams for
 * QueueController, then takes items one at a time, raises OnNextItemInQueue for each and moves it
 * to the processed or error queue. After a LogTrade shipment is created, StoreLogtradeShipmentInfo
 * writes goods items, package numbers and the shipment number back, as the settings say, through
 * KolliController, an order remark or the clipboard. On the Figurator ERP these calls go to
 * FiguratorController or are handed to FeatureDoesNotExistsInFiguratorHelper. TryStartExecute and
 * StopExecute guard a single executing flag and tell listeners when a run starts and ends. It also
 * keeps a per-user print queue id in a file and builds the two ADK menu entries.
 */
#region

using BELNOLIO.Adk.Models;
using BELNOLIOCommonClasses.Models;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.ErpProvider.Figurator.Helpers;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.Helpers;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Interop;
using Fraktexport.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Fraktexport.Controllers {
	public class ApplicationController {
		private static          ApplicationController instance;
		/// <summary>
		/// Static, so the lock in TryStartExecute is shared by every instance of this class.
		/// </summary>
		private static readonly Mutex                 mutex = new Mutex();
		/// <summary>
		/// True between a successful TryStartExecute and the next StopExecute.
		/// </summary>
		private                 bool                  executing;

		/// <summary>
		/// The list must exist before LoadPrintQueueItems fills it, and it must be loaded before
		/// CurrentPrintQueueItem is looked up below.
		/// </summary>
		public ApplicationController() {
			executing      = false;
			PrintQueueItems = new List<PrintQueueIdUserItem>();
			LoadPrintQueueItems();
			// The signed-in user's entry, or a new one for that user, so a send always has a
			// print queue item to read.
			CurrentPrintQueueItem = PrintQueueItems.FirstOrDefault(w => w.User?.ToLower() == Environment.UserName.ToLower())
			                        ?? new PrintQueueIdUserItem { User = Environment.UserName, PrintQueueId = string.Empty };
			AdkMenuItems = new List<AdkMenuItem>();
			InitAdkMenu();
		}

		public List<PrintQueueIdUserItem> PrintQueueItems { get; private set; }

		public PrintQueueIdUserItem CurrentPrintQueueItem { get; set; }

		public List<AdkMenuItem> AdkMenuItems { get; private set; }

		public event OnNextItemFired OnNextItemInQueue;

		public event OnExecutingEnd ExecutingEnd;

		public event OnExecutingStart ExecutingStart;

		/// <summary>
		/// Clears first, so calling it again rebuilds the two entries instead of adding duplicates.
		/// Both entries start this executable on REG_ID_ORDER; only the first also passes
		/// /unlockgui.
		/// </summary>
		internal void InitAdkMenu() {
			var ordToShipCommand =
					CommandLineActionHelper.ActionTypeCommands[CommandLineActionTypes.GrabFirstInQueue];
			var ordSearchToShipCommand =
					CommandLineActionHelper.ActionTypeCommands[CommandLineActionTypes.SearchAndQueue];
			AdkMenuItems.Clear();
			AdkMenuItems.Add(AdkMenuItem.Create("se.belnolio.fraktexport", string.Empty, Application.ExecutablePath,
					ordToShipCommand + " /unlockgui", "Click To Ship", "REG_ID_ORDER", 1));
			AdkMenuItems.Add(AdkMenuItem.Create("se.belnolio.fraktexport", string.Empty, Application.ExecutablePath,
					ordSearchToShipCommand, "One Click To Ship Them All", "REG_ID_ORDER", 2));
		}

		/// <summary>
		/// Replaces the contents, not the list, so code holding a reference to PrintQueueItems sees
		/// the reloaded entries.
		/// </summary>
		public void LoadPrintQueueItems() {
			PrintQueueItems.Clear();
			PrintQueueItems.AddRange(PrintQueueIdUserItem.Load(Defs.PrintQueueItemsFilename));
		}

		/// <summary>
		/// Entries with an empty or whitespace user are left out of the file.
		/// </summary>
		public void SavePrintQueueItems() {
			PrintQueueIdUserItem.Save(PrintQueueItems.Where(w => !string.IsNullOrWhiteSpace(w.User)).ToArray(),
					Defs.PrintQueueItemsFilename);
		}

		/// <summary>
		/// Users are matched without regard to case; a match keeps its object and only takes the
		/// new PrintQueueId. An item with a null User matches the first entry whose User is also
		/// null, because both sides compare as null.
		/// </summary>
		public void AddOrUpdatePrintQueueItem(PrintQueueIdUserItem item) {
			var found = PrintQueueItems.FirstOrDefault(w => w.User?.ToLower() == item.User?.ToLower());
			if( found != null ) {
				found.PrintQueueId = item.PrintQueueId;
				return;
			}

			PrintQueueItems.Add(item);
		}

		/// <summary>
		/// Created on first read; that first read also runs the constructor's file load and menu
		/// setup.
		/// </summary>
		public static ApplicationController Instance {
			get {
				if( instance == null ) {
					instance = new ApplicationController();
				}

				return instance;
			}
		}

		/// <summary>
		/// Figurator answers directly. Otherwise the ADK connection is opened for this one read and
		/// closed in the finally block, so it is closed even when reading the kollis throws; the
		/// outer catch passes the exception on unchanged.
		/// </summary>
		internal TraceOrderModel GetTraceKolliInfo(decimal orderno) {
			if( CurrentErpSystem.IsFigurator() ) {
				return FiguratorController.GetTraceKolliInfo(orderno);
			}

			try {
				FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername,
						Globals.CurrentFTG.CompanyPassword);

				try {
					return new TraceOrderModel {
							OrderNo = orderno,
							Items   = KolliController.GetKollisForOrder((double)orderno)
					};
				}
				finally {
					FormMain2.DisconnectAdk();
				}
			}
			catch {
				throw;
			}
		}

		/// <summary>
		/// Runs three steps in this order: goods items, package numbers, shipment number. Goods
		/// items are written only in the Always mode and package numbers only in the KolliTable
		/// mode; other non-Never modes do nothing here. An unknown shipment-number mode throws only
		/// after the first two steps have already written.
		/// </summary>
		internal static void StoreLogtradeShipmentInfo(CreateShipmentResponse r, Shipment shipment, double orderno) {
			LogController.Instance.NewMessage("Återrapporterar data från LogTrade");
			if( Globals.Settings.StoreGoodsItems != EnumDefs.SaveGoodsItemsModes.Never ) {
				if( Globals.Settings.StoreGoodsItems == EnumDefs.SaveGoodsItemsModes.Always ) {
					if( CurrentErpSystem.IsFigurator() ) {
						FeatureDoesNotExistsInFiguratorHelper.NotImplemented("Stöds ej att återrapportera kolli mot Figurator");
					}
					else {
						StoreGoodsItems(orderno, shipment);
					}
				}
			}

			if( Globals.Settings.StorePackageNumbers != EnumDefs.StoreKolliNumbersModes.Never ) {
				if( Globals.Settings.StorePackageNumbers == EnumDefs.StoreKolliNumbersModes.KolliTable ) {
					if( CurrentErpSystem.IsFigurator() ) {
						FeatureDoesNotExistsInFiguratorHelper.NotImplemented(
								"Stöds ej att skriva ner kolli-id vid användande av Figurator i nuvarande version");
					}
					else {
						StorePackageNumbersToKolli(r.PackageDetails, orderno);
					}
				}
			}

			// Both kolli-table modes pass the mode on, so StoreShipmentNumberToKolli can choose
			// between the batch number field and the identity field.
			switch( Globals.Settings.StoreShipmentNumber ) {
				case EnumDefs.SaveShipmentNumbersMode.KolliTableBatchno:
					StoreShipmentNumberToKolli(r.ShipmentNumber, orderno, Globals.Settings.StoreShipmentNumber);
					break;

				case EnumDefs.SaveShipmentNumbersMode.KolliTableIdentity:
					StoreShipmentNumberToKolli(r.ShipmentNumber, orderno, Globals.Settings.StoreShipmentNumber);
					break;
				case EnumDefs.SaveShipmentNumbersMode.LocalRemark:
					if( CurrentErpSystem.IsFigurator() ) {
						FeatureDoesNotExistsInFiguratorHelper.NotImplemented(
								"Spara sändningsinformation till lokal anmärkning stödjs ej mot Figurator");
					}
					else {
						StoreShipmentNumberToLocalRemark(orderno, r.ShipmentNumber);
					}

					break;

				case EnumDefs.SaveShipmentNumbersMode.ToClipBoard:
					StoreShipmentNumberToClipBoard(r.ShipmentNumber);
					break;

				case EnumDefs.SaveShipmentNumbersMode.Never:
					break;

				default:
					throw new NotImplementedException("WriteBackToVisma:: " +
					                                  Globals.Settings.StoreShipmentNumber.ToString());
			}
		}

		private static void StoreShipmentNumberToClipBoard(string shipmentnumber) {
			Clipboard.SetText(shipmentnumber);
		}

		/// <summary>
		/// Gives every package a kolli row, then pairs them by index. For example, 3 package
		/// details and 1 existing row add 2 rows of Qty 1; after the reread, rows 0 to 2 get
		/// package numbers 0 to 2. If there are more rows than packages, the extra rows keep their
		/// identity but are stored again.
		/// </summary>
		private static void StorePackageNumbersToKolli(PackageDetail[] packageDetail, double orderno) {
			using( var kolliController = new KolliController() ) {
				var kollis = KolliController.GetKollisForOrder(orderno).ToList();
				var missing = packageDetail.Length - kollis.Count();
				if( missing > 0 ) {
					var newItems = new List<KolliModel>();
					for( var i = 0; i < missing; i++ ) {
						var kolli = new KolliModel
						{
								OrderNo = System.Convert.ToInt64(orderno),
								Qty     = 1
						};
						newItems.Add(kolli);
					}

					kolliController.AddKollis(newItems);
				}

				kollis.Clear();
				// Read again because the rows just added exist only in the store, not in kollis.
				kollis = KolliController.GetKollisForOrder(orderno).ToList();
				for( var i = 0; i < packageDetail.Length; i++ ) {
					kollis[i].Identity = packageDetail[i].PackageNumber;
				}

				kollis.ForEach(w => { kolliController.StoreIdentityOnly(w); });
			}
		}

		private static void StoreShipmentNumberToLocalRemark(double orderno, string shipno) {
			var orderController = new OrderController();
			orderController.AddToLocalRemark(orderno, shipno);
		}

		/// <summary>
		/// Called only with the two kolli-table modes. With no rows for the order, it creates one
		/// row that carries the number. With rows present, the same shipment number goes into every
		/// row, and only the chosen field is stored.
		/// </summary>
		private static void StoreShipmentNumberToKolli(string shipmentnumber, double orderno,
				EnumDefs.SaveShipmentNumbersMode saveShipmentNumbersMode) {
			using( var kolliController = new KolliController() ) {
				var kolliItems = KolliController.GetKollisForOrder(orderno).ToList();
				if( kolliItems == null || kolliItems.Count() == 0 ) {
					var kolli = new KolliModel
					{
							OrderNo = System.Convert.ToInt64(orderno),
							Qty     = 1
					};
					switch( saveShipmentNumbersMode ) {
						case EnumDefs.SaveShipmentNumbersMode.KolliTableBatchno:
							kolli.BatchNumber = shipmentnumber;
							break;

						case EnumDefs.SaveShipmentNumbersMode.KolliTableIdentity:
							kolli.Identity = shipmentnumber;
							break;
					}

					kolliController.AddKollis(new[] { kolli });
					return;
				}

				switch( saveShipmentNumbersMode ) {
					case EnumDefs.SaveShipmentNumbersMode.KolliTableBatchno:
						kolliItems.ForEach(w => w.BatchNumber = shipmentnumber);
						kolliItems.ForEach(w => { kolliController.StoreBatchNoOnly(w); });
						break;

					case EnumDefs.SaveShipmentNumbersMode.KolliTableIdentity:
						kolliItems.ForEach(w => w.Identity = shipmentnumber);
						kolliItems.ForEach(w => { kolliController.StoreIdentityOnly(w); });
						break;
				}
			}
		}

		/// <summary>
		/// Deletes the order's kolli rows and writes one row per goods item. A failure is logged
		/// and not rethrown, so the package-number and shipment-number steps still run.
		/// </summary>
		private static void StoreGoodsItems(double orderno, Shipment shipment) {
			try {
				using( var kolliController = new KolliController() ) {
					kolliController.ClearOrder(orderno);
					var kolliItems = CreateKolliModelsForGoodsItems(shipment.GoodsItems, orderno);
					kolliController.AddKollis(kolliItems);
				}
			}
			catch( Exception ex ) {
				LogController.Log.Debug("StoreGoodsItems failed hard", ex);
				LogController.Instance.ItemError("Misslyckades att spara godsrader i Administration: " + ex.Message, ex);
			}
		}

		/// <summary>
		/// A lazy iterator: the rows are built only when AddKollis enumerates the result.
		/// </summary>
		private static IEnumerable<KolliModel> CreateKolliModelsForGoodsItems(GoodsItem[] goodsItem, double orderno) {
			foreach( var item in goodsItem ) {
				var kolli = new KolliModel
				{
						Area        = (double)item.LoadingMeters,
						GrossWeight = (double)item.GrossWeight,
						GrossVolume = (double)item.Volume,
						Qty         = item.NumberOfPackages,
						OrderNo     = System.Convert.ToInt64(orderno)
				};
				var packageCode      = item.TypeOfPackageCode;
				// The package code is passed both as the key and as the second argument.
				// PackageType is set only when the result is non-empty; otherwise it keeps the
				// KolliModel default.
				var vismaPackageName = PackageTranslator.GetVismaValueFor(packageCode, packageCode);
				if( !string.IsNullOrEmpty(vismaPackageName) ) {
					kolli.PackageType = vismaPackageName;
				}

				yield return kolli;
			}
		}

		/// <summary>
		/// Does nothing unless at least one of the two settings is on. Figurator gets the whole
		/// job. On ADK the order is found by key, the flag and/or today's date are set, and both go
		/// out in one UpdateRecord. Any failure is logged and rethrown to the caller.
		/// </summary>
		internal static void SetDeliveredState(double orderno) {
			try {
				if( !(Globals.Settings.FraktExportSetDeliveredFlagOnExport ||
				      Globals.Settings.FraktExportSetStockVerDate) ) {
					return;
				}

				//write to admin
				if( CurrentErpSystem.IsFigurator() ) {
					FiguratorController.SetDeliveredState(orderno);
				}
				else {
					using( var order = new Order() ) {
						if( !order.MatchOnKeyField(orderno.ToString()) ) {
							throw new Exception("Failed to locate order: " + orderno);
						}

						if( Globals.Settings.FraktExportSetDeliveredFlagOnExport ) {
							LogController.Instance.NewMessage("Levererar order.");
							order.Order_delivered = true;
						}

						if( Globals.Settings.FraktExportSetStockVerDate ) {
							order.Stock_ship_ver_date = DateTime.Today;
						}

						order.UpdateRecord();
					}
				}
			}
			catch( Exception ex ) {
				LogController.Instance.ItemError("Misslyckades sätta levererad / datum: " + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Wraps the single order number in an array and defers to the array overload with the same
		/// flags.
		/// </summary>
		internal void Enqueue(string ordernr, bool sendToLogTrade, bool nogui = false, bool shutdown = false,
				bool unlockGui = false, string printerqueueid = "") {
			Enqueue(new[] { ordernr }, sendToLogTrade, nogui, shutdown, unlockGui, printerqueueid);
		}

		internal void Enqueue(CommandLineParams cmd) {
			QueueController.Instance.Add(cmd);
		}

		internal void Enqueue(string ordernr) {
			Enqueue(new[] { ordernr });
		}

		/// <summary>
		/// Defaults: no LogTrade send, GUI enabled, no shutdown, no GUI unlock, empty printer queue
		/// id.
		/// </summary>
		internal void Enqueue(string[] ordernumbers) {
			Enqueue(ordernumbers, false);
		}

		/// <summary>
		/// Each order number becomes its own command in the Order register with identical flags.
		/// The Select is lazy and is enumerated by AddRange.
		/// </summary>
		internal void Enqueue(string[] ordernumbers, bool sendToLogTrade, bool nogui = false,
				bool shutdown = false, bool unlockgui = false, string printerqueueid = "") {
			var cmds = ordernumbers.Select(ordernr => new CommandLineParams
			{
					OrderNr       = ordernr,
					Register      = (int)FormMain.VismaRegisters.Order,
					SendToLogtrade = sendToLogTrade,
					Shutdown      = shutdown,
					DisableGui    = nogui,
					UnlockGui     = unlockgui,
					PrinterQueueId = printerqueueid
			});
			QueueController.Instance.AddRange(cmds);
		}

		/// <summary>
		/// Waits at most 100 ms for the mutex, so testing and setting executing happen as one step
		/// between callers. Returns false if the mutex is busy or a run is already going.
		/// ExecutingStart is raised while the mutex is still held.
		/// </summary>
		public bool TryStartExecute() {
			if( !mutex.WaitOne(100) ) {
				return false;
			}

			if( executing ) {
				mutex.ReleaseMutex();
				return false;
			}

			executing = true;
			if( ExecutingStart != null ) {
				ExecutingStart();
			}

			mutex.ReleaseMutex();
			return true;
		}

		/// <summary>
		/// Clears the flag without taking the mutex and raises ExecutingEnd; it is meant to follow
		/// a TryStartExecute that returned true.
		/// </summary>
		public void StopExecute() {
			executing = false;
			if( ExecutingEnd != null ) {
				ExecutingEnd();
			}
		}

		public bool Executing => executing;

		/// <summary>
		/// Only the pending queue is emptied; the processed and error queues keep their items.
		/// </summary>
		internal void ClearQueue() {
			QueueController.Instance.Queue.Clear();
		}

		/// <summary>
		/// Inserted at index 0, so it becomes the next item processed, with all flags off.
		/// </summary>
		internal void AddFirst(string ordernr) {
			var cmd = new CommandLineParams
			{
					OrderNr        = ordernr,
					Register       = (int)FormMain.VismaRegisters.Order,
					SendToLogtrade  = false,
					Shutdown       = false,
					DisableGui     = false
			};
			QueueController.Instance.Queue.Insert(0, cmd);
		}

		/// <summary>
		/// The record is built from the order number alone, so it shows default flags, not those of
		/// the queued command.
		/// </summary>
		internal void MoveToProcessed(string ordernr) {
			var cmd = new CommandLineParams
			{
					OrderNr        = ordernr,
					Register       = (int)FormMain.VismaRegisters.Order,
					SendToLogtrade  = false,
					Shutdown       = false,
					DisableGui     = false
			};
			MoveToProcessed(cmd);
		}

		/// <summary>
		/// Timestamps the item, adds it to the processed queue, then removes the pending entry by
		/// order number.
		/// </summary>
		internal void MoveToProcessed(CommandLineParams param) {
			var item = new CommandLineExecuted(param)
			{
					LastExecutionTime = DateTime.Now
			};
			ProcessedQueueController.Instance.Add(item);
			QueueController.Instance.Remove(param.OrderNr);
		}

		internal void MoveToError(string ordernr, Exception ex) {
			var cmd = new CommandLineParams
			{
					OrderNr        = ordernr,
					Register       = (int)FormMain.VismaRegisters.Order,
					SendToLogtrade  = false,
					Shutdown       = false,
					DisableGui     = false
			};
			MoveToError(cmd, ex);
		}

		/// <summary>
		/// Like MoveToProcessed, but the exception is kept on the record in the error queue.
		/// </summary>
		internal void MoveToError(CommandLineParams param, Exception ex) {
			var errorItem = new CommandLineExecuted(param)
			{
					Ex                = ex,
					LastExecutionTime = DateTime.Now
			};
			ErrorQueueController.Instance.Add(errorItem);
			QueueController.Instance.Remove(param.OrderNr);
		}

		internal bool IsQueueEmpty() {
			return QueueController.Instance.Queue.Count == 0;
		}

		internal CommandLineParams Dequeue() {
			return QueueController.Instance?.Next;
		}

		internal CommandLineParams Peek() {
			// Returns the head without removing it, or null when the queue is empty.
			return QueueController.Instance.Queue.FirstOrDefault();
		}

		/// <summary>
		/// The attached OnNextItemInQueue handler does the actual work. The item moves to processed
		/// only if a handler is attached and returns normally. Each known exception type is logged
		/// with its own message and rethrown to the outer catch. There, silent mode records the
		/// item in the error queue and logs it; otherwise the exception reaches the caller.
		/// </summary>
		internal void ProcessNextItemInQueue(bool forceSendToLogTrade = false, bool silentMode = false) {
			CommandLineParams item = null;
			try {
				item = QueueController.Instance.Next;
				if( item == null ) {
					return;
				}

				if( forceSendToLogTrade ) {
					item.SendToLogtrade = true;
				}

				try {
					if( OnNextItemInQueue != null ) {
						OnNextItemInQueue(item);
						Instance.MoveToProcessed(item);
					}
				}
				catch( NoShipmentInGUIException noex ) {
					LogController.Instance.ItemError("Fel uppstod: Ingen sändning är upphämtad i GUI", noex);
					throw;
				}
				catch( LogTradeValidationException vex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte validera sändning", vex);
					throw;
				}
				catch( PopulateShipmentException ppex ) {
					LogController.Instance.ItemError(
							"Fel uppstod: Kunde inte populera sänding till LogTrade", ppex);
					throw;
				}
				catch( LogTradeCreateShipmentException cstex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte skapa sändning hos LogTrade", cstex);
					throw;
				}
				catch( VismaReportBackException vrbex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte återrapportera till Visma", vrbex);
					throw;
				}
				catch( CustomEventExecutionException coex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde int exekvera custom events", coex);
					throw;
				}
				catch( Exception e ) {
					LogController.Instance.ItemError("Fel uppstod", e);
					throw;
				}
			}
			catch( Exception ex ) {
				if( silentMode ) {
					Instance.MoveToError(item, ex);
				}
				else {
					throw;
				}

				LogController.Log.Error("ProcessNextItemInQueue ", ex);
			}
		}

		/// <summary>
		/// Works through the queue by calling itself after each successful item, so each item adds
		/// a stack frame. The nested calls use the default silent mode, whatever this call was
		/// given.
		/// </summary>
		internal void ProcessNextItemInQueueRecursive(bool silentMode = true) {
			CommandLineParams item = QueueController.Instance.Next;
			if( item == null ) {
				return;
			}

			try {
				try {
					if( OnNextItemInQueue != null ) {
						OnNextItemInQueue(item);
					}

					Instance.MoveToProcessed(item);
					ProcessNextItemInQueueRecursive();
				}
				catch( NoShipmentInGUIException noex ) {
					LogController.Instance.ItemError("Fel uppstod: Ingen sändning är upphämtad i GUI", noex);
					throw;
				}
				catch( LogTradeValidationException vex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte validera sändning", vex);
					throw;
				}
				catch( PopulateShipmentException ppex ) {
					LogController.Instance.ItemError(
							"Fel uppstod: Kunde inte populera sänding till LogTrade", ppex);
					throw;
				}
				catch( LogTradeCreateShipmentException cstex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte skapa sändning hos LogTrade", cstex);
					throw;
				}
				catch( VismaReportBackException vrbex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde inte återrapportera till Visma", vrbex);
					throw;
				}
				catch( CustomEventExecutionException coex ) {
					LogController.Instance.ItemError("Fel uppstod: Kunde int exekvera custom events", coex);
					throw;
				}
				catch( Exception e ) {
					LogController.Instance.ItemError("Fel uppstod", e);
					throw;
				}

				// Reached only after success, checked as the recursion unwinds. The application
				// exits when the queue is empty and this item asked for shutdown.
				if( QueueController.Instance.Queue.Count == 0 ) {
					if( item.Shutdown ) {
						Application.Exit();
					}
				}
			}
			catch( Exception ex ) {
				// In silent mode the failed item goes to the error queue. Processing then goes on
				// with the rest, or, if nothing remains, exits when the item asked for shutdown.
				LogController.Log.Error("ProcessNextItemInQueueRecursive", ex);
				if( silentMode ) {
					Instance.MoveToError(item, ex);
					if( QueueController.Instance.Queue.Count == 0 ) {
						if( item.Shutdown ) {
							Application.Exit();
						}
					}
					else {
						ProcessNextItemInQueueRecursive();
					}
				}
				else {
					throw;
				}
			}
		}

		/// <summary>
		/// Joins the configured dangerous articles with the given numbers, ignoring case; a number
		/// listed twice gives two tuples. Qty sums Delivered over order rows whose ArticleNo equals
		/// the line exactly, with case. For example, rows AB1 with 2 and 3 delivered give Qty 5.
		/// Returns null, not an empty array, when nothing matches.
		/// </summary>
		public static DangerousGoodsTuple[] GetDangerousArticles(IEnumerable<string> articlenumbers,
				List<OrderRowItem> orderdata) {
			var items = Globals.Settings.DangerousArticles.Join(articlenumbers, x => x.ArticleNo.ToUpper(),
					y => y.ToUpper(),
					(x, y) =>
							new DangerousGoodsTuple
							{
									Prefs = x,
									Line = y,
									Qty   = orderdata.Where(w => w.ArticleNo == y).Sum(q => q.Delivered)
							});
			if( items.Any() ) {
				PopulateWeightFromVisma(items);
				return items.ToArray();
			}

			return null;
		}

		/// <summary>
		/// Writes the weight as text into Prefs.GrossWeight.FieldName on the settings entry the
		/// tuple refers to. ResetStruct clears the previous article first. If the article is not
		/// found, an error is logged and the weight still read from the reset record is written.
		/// </summary>
		private static void PopulateWeightFromVisma(IEnumerable<DangerousGoodsTuple> tuples) {
			if( CurrentErpSystem.IsFigurator() ) {
				FiguratorController.PopulateWeightFromVisma(tuples);
				return;
			}

			using( var article = new Article() ) {
				foreach( var item in tuples ) {
					article.ResetStruct();
					if( !article.MatchOnKeyField(item.Prefs.ArticleNo) ) {
						LogController.Log.Error("Hittade inte artikel " + item.Prefs.ArticleNo + " i Visma för att hämta vikt");
					}

					item.Prefs.GrossWeight.FieldName = article.Weight.ToString();
				}
			}
		}
	}
}
