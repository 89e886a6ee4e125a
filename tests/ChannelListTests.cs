using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Qam_Headend_Interface.Tests
{
    public class ChannelListTests
    {
        private static string[] DataFilePackages(string table)
        {
            XDocument dataBase = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QAM_Satellite_DataBase.xml"));
            return dataBase.Root.Elements(table).Select(row => (string)row.Element("packageName")).ToArray();
        }

        private static string[] Packages(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Opens the list named by prefix, types search into its box, chooses the given row of
        /// what it finds and presses OK.
        /// </summary>
        private static void AssertListJob(Form form, string prefix, string table, string search, string[] found, int chosen, string[] returned)
        {
            string[] shown = null, narrowed = null;
            DialogResult result = new DialogDriver().Show(form, () =>
            {
                DataGridView grid = DialogDriver.Find<DataGridView>(form, prefix + "GridView");
                shown = Packages(grid);
                DialogDriver.Find<TextBox>(form, prefix + "SearchBox").Text = search;
                narrowed = Packages(grid);
                grid.CurrentCell = grid.Rows[chosen].Cells[1];
                DialogDriver.Find<Button>(form, prefix + "SelectButton").PerformClick();
            });
            Assert.Equal(DataFilePackages(table), shown);
            Assert.Equal(found, narrowed);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(returned, Enumerable.Range(1, 8).Select(i => form.GetType().GetProperty("ReturnValue" + i).GetValue(form)));
        }

        [Fact]
        public void TurksatList_ShowsItsRowsNarrowsThemAndHandsBackTheChosenOne()
        {
            AssertListJob(new turksatForm(), "turksat", "TurksatChannelList", "TRT", new[] { "TRT HD", "TRT Mux 1", "TRT Mux 2" }, 1,
                new[] { "TRT Mux 1", "11958", "27500", "V", "5/6", "Universal", "1", "DVB-S" });
        }

        [Fact]
        public void HotbirdList_ShowsItsRowsNarrowsThemAndHandsBackTheChosenOne()
        {
            AssertListJob(new hotbirdForm(), "hotbird", "HotbirdChannelList", "Rai", new[] { "Rai HD", "Rai Mux A", "Rai Mux B" }, 0,
                new[] { "Rai HD", "10992", "27500", "V", "2/3", "Universal", "2", "DVB-S2" });
        }

        [Fact]
        public void Search_TakesWildcardsAndQuotesLiterallyAndEmptiesTheGridWhenNothingMatches()
        {
            turksatForm form = new turksatForm();
            string[] texts = { "TRT%", "%", "*", "[", "'", "Astra" };
            int[] rowCounts = new int[texts.Length];
            new DialogDriver().Show(form, () =>
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    DialogDriver.Find<TextBox>(form, "turksatSearchBox").Text = texts[i];
                    rowCounts[i] = DialogDriver.Find<DataGridView>(form, "turksatGridView").Rows.Count;
                }
            });
            Assert.Equal(new int[texts.Length], rowCounts);
        }

        [Fact]
        public void Ok_WithNoRowSelected_LeavesTheDialogOpenAndSetsNothing()
        {
            turksatForm form = new turksatForm();
            DialogResult result = new DialogDriver().Show(form, () =>
            {
                DialogDriver.Find<DataGridView>(form, "turksatGridView").ClearSelection();
                DialogDriver.Find<Button>(form, "turksatSelectButton").PerformClick();
            });
            Assert.Equal(DialogResult.Abort, result);
            Assert.Null(form.ReturnValue1);
        }
    }
}
