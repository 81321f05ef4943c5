/*
 * Drives the program's editable grids the way a user would. The real forms are shown, and clicks
 * and keys are delivered by building window messages and invoking Control's protected WndProc on
 * the grid or its editing control. Application.DoEvents runs after each step so the grid can react
 * before the next one. The first test changes static settings that other tests read: the data
 * path, the forwarder mappings, the ERP selection and the GUI flag. It puts them back in finally,
 * and the "Globals" collection keeps this class from running in parallel with the other classes
 * that touch those settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fraktexport.DataTypes;
using Fraktexport.Dialogs;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The editable grids as a user works them, with their forms shown.
    /// </summary>
    [Collection("Globals")]
    public class GridTests : IClassFixture<FlowFixture>
    {
        private readonly FlowFixture fixture;

        public GridTests(FlowFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void OrderWindow_KolliRowTypedIntoTheNewRow_StartsWithTheLastPackageTypePickedAndIsSentWithTheShipment()
        {
            GeneralAppSettings.Instance.DataPath = fixture.DataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = fixture.LogTrade.DistributionUrl;
            var savedMappings = FormMain.SpeditorSettings;
            var savedErp = Globals.Settings.ErpSystemSelected;
            FormMain.DisableGui = true;
            // The first mapping's DefaultPackageType "PKT" is the package type the first goods row
            // keeps, since that row is never edited; the final assertion checks for it.
            FormMain.SpeditorSettings = new List<SpeditorSetting> { new SpeditorSetting { Code = "DHL", ForwarderCode = "FWDA", ProductCode = "FWDA-PAKET", DefaultPackageType = "PKT" }, SpeditorSetting.GetDefaultInstance() };
            Globals.Settings.ErpSystemSelected = DataTypes.EnumDefs.ErpSystems.Visma;
            var form = FormMain.FrmPrimary;
            // The main window, when the order window is docked in it.
            var window = form.DockPanel?.FindForm() ?? form;
            // Showing the window creates the handles and lays out the cells, and
            // GetCellDisplayRectangle and the built messages both need those.
            window.Show();
            // After the show: the window's company list makes its own selection the current company.
            string company = DialogTests.UseSampleCompany();
            try
            {
                // Loads order 1001 of the sample company into the form; DoEvents lets the grids
                // finish binding before they are searched.
                form.RunExport(company, "1001", true);
                Application.DoEvents();
                var grid = DialogTests.Find<DataGridView>(form, "dataGridView3");
                // The column is looked up by its bound property rather than by position, so a
                // change in column order does not break the click below.
                int packageColumn = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "TypeOfPackageCode").Index;
                // Row 1 is the second goods row; F2 opens its combo-box editor, which becomes
                // grid.EditingControl.
                Click(grid, packageColumn, 1);
                Send(grid, 0x100, (IntPtr)Keys.F2, true);
                var packages = (ComboBox)grid.EditingControl;
                Assert.Equal(new[] { "Paket", "Pall" }, packages.Items.Cast<object>().Select(packages.GetItemText));
                // Picking "Pall" here makes it the last package type picked, which the new row is
                // expected to start with.
                packages.SelectedIndex = 1;
                Click(grid, 0, grid.NewRowIndex);
                // "Extra", Tab, "2", Tab fills the description, moves to the next cell, enters 2,
                // and Tab leaves the row so it is committed; the package type is never typed.
                Type(grid, "Extra\t2\t");
                // The private field is read before the send, so the assertions after it see
                // whatever the send left in this same Shipment object.
                var shipment = (Shipment)typeof(FormMain2).GetField("shipment", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                form.SendToLogTrade("1001");

                // The two goods items from the order have no description, and null is compared as
                // ""; the typed row comes third.
                Assert.Equal(new[] { "", "", "Extra" }, shipment.GoodsItems.Select(g => g.GoodsDescription ?? ""));
                Assert.Equal(2, shipment.GoodsItems[2].NumberOfPackages);
                // PKT comes from the mapping's default, the second row is PLL because "Pall" was
                // picked, and the typed row is PLL because it took the last pick.
                Assert.Equal(new[] { "PKT", "PLL", "PLL" }, shipment.GoodsItems.Select(g => g.TypeOfPackageCode));
            }
            finally
            {
                // The restores happen in finally, so a failed assertion does not leave the changed
                // settings for later tests; the sample company's folder is deleted with its
                // contents.
                window.Hide();
                FormMain.DisableGui = false;
                FormMain.SpeditorSettings = savedMappings;
                Globals.Settings.ErpSystemSelected = savedErp;
                FormMain2.DisconnectAdk();
                Directory.Delete(company, true);
            }
        }

        [Fact]
        public void OrderWindow_DoubleClickOnTheEmptyServiceList_OpensNoEditor()
        {
            var form = FormMain.FrmPrimary;
            // Clearing the GUI through reflection leaves the service grid with no rows, which is
            // the case under test.
            typeof(FormMain2).GetMethod("ClearTheGUI", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            var services = DialogTests.Find<DataGridView>(form, "DGTransportInstruktioner");

            // OnDoubleClick is protected, so it is raised through reflection; if a double click
            // opened an editor, a current row would exist afterwards.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(services, new object[] { EventArgs.Empty });

            Assert.Null(services.CurrentRow);
        }

        [Fact]
        public void DangerousGoods_AddedFromTheOrderRowAndSplit_AreTheRowsSaved()
        {
            // One order row of this article gives 4 packages with a gross weight of 5; splitting
            // into 2 rows should give 2 + 2 packages and 5 / 2 = 2.5 weight each.
            var article = new DangerousArticleSettings { ArticleNo = "A-300", Title = "Lacknafta 5 l" };
            article.UNNumber.FieldName = "1263";
            article.NumberOfPackages.FieldName = "4";
            article.GrossWeight.FieldName = "5";
            var model = new DangerousGoodsItemsEditModel();

            using (var form = new DangerousGoodsItemsForm())
            {
                form.DataSource = model;
                form.SetOrderRows(new List<DangerousGoodsTuple> { new DangerousGoodsTuple { Prefs = article, Line = "A-300", Qty = 1 } });
                form.Show();
                Application.DoEvents();
                DialogTests.Find<Button>(form, "AddFromOrderRowBtn").PerformClick();
                Application.DoEvents();

                // The handler is set up before the click that opens the split dialog, so it can
                // fill in the row count and press its split button when the dialog appears.
                DialogTests.WhenShown(f => f is SplitDangerousGoodsRowDetailsDialog, f =>
                {
                    DialogTests.Find<TextBox>(f, "NumRowsTB").Text = "2";
                    DialogTests.Find<Button>(f, "SplitRowBtn").PerformClick();
                });
                DialogTests.Find<Button>(form, "SplitRowBtn").PerformClick();
                Application.DoEvents();

                var grid = DialogTests.Find<DataGridView>(form, "DGItems");
                // The expected values are boxed ints because cell values are objects; the grid's
                // empty new row is left out.
                Assert.Equal(new object[] { 2, 2 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["NumberOfPackages"].Value));
                DialogTests.Find<Button>(form, "OKBtn").PerformClick();
            }

            // After OK the model holds the split rows with the weight divided evenly and the UN
            // number copied to each.
            Assert.Equal(new[] { 2, 2 }, model.Items.Select(x => x.NumberOfPackages));
            Assert.Equal(new[] { 2.5m, 2.5m }, model.Items.Select(x => x.GrossWeight));
            Assert.All(model.Items, x => Assert.Equal("1263", x.UNNumber));
        }

        /// <summary>
        /// Cached once: WndProc is protected, and calling it hands a message straight to the
        /// control without going through the message queue.
        /// </summary>
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Types the text into the grid as the message loop passes keys on to it or to its editing
        /// control: each key down is first offered to the control's key preprocessing (where Tab
        /// moves on), then the key down, character and key up go to the control itself.
        /// </summary>
        private static void Type(DataGridView grid, string text)
        {
            foreach (char ch in text)
            {
                // A letter or digit maps to its key code by its upper-case character, for example
                // 'e' becomes Keys.E and '2' becomes Keys.D2.
                var key = ch == '\t' ? Keys.Tab : (Keys)char.ToUpperInvariant(ch);
                Send(grid, 0x100, (IntPtr)key, true);
                // Tab sends no character message; its key down alone moves to the next cell.
                if (ch != '\t')
                    Send(grid, 0x102, (IntPtr)ch, true);
                // Key up skips preprocessing.
                Send(grid, 0x101, (IntPtr)key, false);
                Application.DoEvents();
            }
        }

        /// <summary>Presses and releases the left mouse button in the middle of the grid's cell.</summary>
        private static void Click(DataGridView grid, int column, int row)
        {
            var rect = grid.GetCellDisplayRectangle(column, row, true);
            // The position is packed with y in the high 16 bits and x in the low 16: a cell at X
            // 100, width 50, Y 20, height 22 gives x 125 and y 31, so (31 << 16) | 125 = 2031741.
            var at = (IntPtr)((rect.Y + rect.Height / 2) << 16 | (rect.X + rect.Width / 2));
            // The button-down message carries wParam 1, which marks the left button as held.
            WndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x201, (IntPtr)1, at) });
            WndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x202, IntPtr.Zero, at) });
            Application.DoEvents();
        }

        private static void Send(DataGridView grid, int msg, IntPtr wParam, bool preProcess)
        {
            // While a cell is being edited, keys go to its editing control, such as the package
            // combo box; otherwise they go to the grid.
            Control target = grid.EditingControl ?? grid;
            var m = Message.Create(target.Handle, msg, wParam, IntPtr.Zero);
            // When preprocessing reports the message as processed, as with Tab moving to the next
            // cell, it is not delivered again, just as the message loop would do.
            if (preProcess && target.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed)
                return;
            WndProc.Invoke(target, new object[] { m });
        }
    }
}
