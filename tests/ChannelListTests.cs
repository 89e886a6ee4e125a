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

        [Fact]
        public void TurksatList_ShowsItsRowsNarrowsThemAndHandsBackTheChosenOne()
        {
            turksatForm form = new turksatForm();
            string[] shown = null, found = null;
            DialogResult result = new DialogDriver().Show(form, () =>
            {
                DataGridView grid = DialogDriver.Find<DataGridView>(form, "turksatGridView");
                shown = Packages(grid);
                DialogDriver.Find<TextBox>(form, "turksatSearchBox").Text = "TRT";
                found = Packages(grid);
                grid.CurrentCell = grid.Rows[1].Cells[1];
                DialogDriver.Find<Button>(form, "turksatSelectButton").PerformClick();
            });
            Assert.Equal(DataFilePackages("TurksatChannelList"), shown);
            Assert.Equal(new[] { "TRT HD", "TRT Mux 1", "TRT Mux 2" }, found);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { "TRT Mux 1", "11958", "27500", "V", "5/6", "Universal", "1", "DVB-S" },
                new[] { form.ReturnValue1, form.ReturnValue2, form.ReturnValue3, form.ReturnValue4, form.ReturnValue5, form.ReturnValue6, form.ReturnValue7, form.ReturnValue8 });
        }

        [Fact]
        public void HotbirdList_ShowsItsRowsNarrowsThemAndHandsBackTheChosenOne()
        {
            hotbirdForm form = new hotbirdForm();
            string[] shown = null, found = null;
            DialogResult result = new DialogDriver().Show(form, () =>
            {
                DataGridView grid = DialogDriver.Find<DataGridView>(form, "hotbirdGridView");
                shown = Packages(grid);
                DialogDriver.Find<TextBox>(form, "hotbirdSearchBox").Text = "Rai";
                found = Packages(grid);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                DialogDriver.Find<Button>(form, "hotbirdSelectButton").PerformClick();
            });
            Assert.Equal(DataFilePackages("HotbirdChannelList"), shown);
            Assert.Equal(new[] { "Rai HD", "Rai Mux A", "Rai Mux B" }, found);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { "Rai HD", "10992", "27500", "V", "2/3", "Universal", "2", "DVB-S2" },
                new[] { form.ReturnValue1, form.ReturnValue2, form.ReturnValue3, form.ReturnValue4, form.ReturnValue5, form.ReturnValue6, form.ReturnValue7, form.ReturnValue8 });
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
