/*
 * Drives the program's main window, Test, the way a user does. Each test copies sample raw files
 * with Ui.CopyData, opens a window with Ui.Open, acts through menu items, grid cells and
 * message-box answers, and closes the window in a finally block. The stub tps2rin converter and an
 * update-server script do the outside work, and a log from Ui.StartExplorerLog records what the
 * program asked the file manager to open. Results are read back from grid cells, map pins, saved
 * settings and the RINEX headers written to fresh folders. The ui collection keeps these tests
 * from running in parallel, because they share Ui.Settings, the application theme and the update
 * address.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace BelraRel.Tests
{
    /// <summary>One test a job of the program, run from the main window as a user runs it.</summary>
    [Collection("ui")]
    public class Jobs
    {
        /// <summary>
        /// Finds the named controls of a window. Pins takes the map's first layer, which holds one
        /// pin for each file that has a position.
        /// </summary>
        static RadGridView Main(Test form) => Ui.Get<RadGridView>(form, "GridViewMain");
        static RadGridView Merge(Test form) => Ui.Get<RadGridView>(form, "GridViewMerge");
        static MapLayer Pins(Test form) => Ui.Get<RadMap>(form, "MapMain").Layers[0];
        static void Page(Test form, string page) => Ui.Do(() => Ui.Get<RadPageView>(form, "PageViewMain").SelectedPage = Ui.Get<RadPageViewPage>(form, page));
        /// <summary>
        /// Gives a cell's value as text, or null when the cell is empty, as the PointGeo of a file
        /// without a position is.
        /// </summary>
        static string Cell(RadGridView grid, int row, string column) => Ui.Do(() => grid.Rows[row].Cells[column].Value?.ToString());

        /// <summary>The height the converter's header line holds, waiting until the program has rewritten it (0: not at all).</summary>
        static string HeaderHeight(string folder, string pattern, string expected, int milliseconds = 30000)
        {
            string height = null;
            Ui.WaitFor(() =>
            {
                // In the fresh folders the tests use, each pattern matches a single file.
                var file = Directory.GetFiles(folder, pattern).FirstOrDefault();
                if (file == null) return false;
                // A read can fail while the program still holds the file open for its rewrite;
                // that poll then counts as not done.
                try
                {
                    var line = File.ReadAllLines(file).FirstOrDefault(l => l.EndsWith("ANTENNA: DELTA H/E/N"));
                    // The stub converter right-aligns the height in 14 columns, so trimming the
                    // line and taking its first space-separated word leaves only the number, for
                    // example "1.5230" for the raw ant/height 1.523.
                    height = line?.Trim().Split(' ')[0];
                }
                catch (IOException) { return false; }
                // Only the expected text ends the wait, so the raw height the converter writes
                // first keeps the wait going until the program's rewrite appears.
                return height == expected;
            }, "the antenna height " + expected + " in " + pattern + " of " + string.Join(",", Directory.GetFiles(folder)) + ", not " + height, milliseconds);
            return height;
        }

        /// <summary>
        /// Turns a slant height into a vertical one, sqrt(slant² − third²) + second − first,
        /// rounded to four decimals. For Vertical(1.5230, 0.0120, 0.0440, 0.0950): sqrt(2.319529 −
        /// 0.009025) = 1.52003, plus 0.0440 minus 0.0120 gives "1.5520".
        /// </summary>
        static string Vertical(double slant, double first, double second, double third) =>
            (Math.Sqrt(slant * slant - third * third) + second - first).ToString("F4", System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void StartOpensTheMainWindowWithMenuPagesAndRinex211()
        {
            var form = Ui.Open();
            try
            {
                Ui.Do(() =>
                {
                    Assert.Equal("Velsalio Rinex Dönüştürücü v1.0", form.Text);
                    var menu = Ui.Get<RadMenu>(form, "MenuMain");
                    Assert.Equal(new[] { "Dosya", "Seçenekler", "Hakkında", "Çıkış" }, menu.Items.Select(x => x.Text).ToArray());
                    var pages = Ui.Get<RadPageView>(form, "PageViewMain");
                    Assert.Equal(new[] { "Ham Datalar", "Ham Data Birleştirme", "Harita" }, pages.Pages.Select(x => x.Text).ToArray());
                    // RINEX 2.11 must be the starting version in both the drop-down and the
                    // version menu, and it must be the only checked item in the menu.
                    Assert.Equal("2.11", Ui.Get<RadDropDownList>(form, "DropDownListRinexVersion").SelectedItem.Text);
                    var versions = Ui.Get<RadMenuItem>(form, "MenuItemRinexVersion").Items.OfType<RadMenuItem>();
                    Assert.Equal(new[] { "2.11" }, versions.Where(x => x.IsChecked).Select(x => x.Text).ToArray());
                    Assert.Equal("Fluent", ThemeResolutionService.ApplicationThemeName);
                });
                // UpgradeSettings is expected to be turned off once the window has started, so the
                // test waits for that instead of checking at once.
                Ui.WaitFor(() => !(bool)Ui.Settings["UpgradeSettings"], "the settings upgrade");
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ImportFilesGivesOneRowAFileWithItsValuesAndPins()
        {
            var data = Ui.CopyData("ANK1_a.tps", "NOPOS.tps");
            var form = Ui.Open();
            try
            {
                var ank1 = Path.Combine(data, "ANK1_a.tps");
                // The first path is given twice, yet the count label and the rows below expect two
                // files, so importing a path again must add no row.
                Ui.Import(form, 2, ank1, Path.Combine(data, "NOPOS.tps"), ank1);
                var grid = Main(form);
                // Row 0 holds ANK1's header values as read from its raw file; the grid shows the
                // slant method as "Eğik (Slant)".
                Assert.Equal(new[] { "1", "ANK1", "39.9208 32.8541 938.512", "TPSHIPER_II     NONE", "1.523", "Eğik (Slant)", "30", "HIPER II", "1234-56789", ank1 },
                    new[] { "Id", "PointName", "PointGeo", "AntennaType", "AntennaHeight", "AntennaHeightMethod", "Interval", "GpsId", "GpsSerialNumber", "TpsPath" }.Select(c => Cell(grid, 0, c)));
                Assert.Equal("00:02:30", Cell(grid, 0, "Duration"));
                // NOPOS.tps has no position, so its PointGeo stays null and only the pin of Id 1
                // appears below.
                Assert.Equal(new[] { "2", "IZM3", null, "Düşey (Vertical)" }, new[] { "Id", "PointName", "PointGeo", "AntennaHeightMethod" }.Select(c => Cell(grid, 1, c)));
                Assert.Equal("Dosya Sayısı: 2", Ui.Do(() => Ui.Get<RadLabelElement>(form, "LabelFileCount").Text));
                Assert.Equal(new[] { "1" }, Ui.Do(() => Pins(form).Select(p => p.Text).ToArray()));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ImportFromFolderTakesAllTpsFilesBelowIt()
        {
            var data = Ui.CopyData("IST2.tps", "merge/MRG1_1.tps", "merge/MRG1_2.tps");
            // The folder holds a file that is not .tps, which must be skipped, and a merge
            // subfolder, which must be searched too; together these give three rows.
            File.WriteAllText(Path.Combine(data, "notes.txt"), "not raw data");
            var form = Ui.Open();
            try
            {
                Ui.Click(form, "MenuItemImportFromFolder");
                Ui.AnswerFolder(data);
                Ui.WaitFor(() => Main(form).Rows.Count == 3, "three rows");
                // The names are sorted because the order in which a folder lists its files is not
                // fixed.
                Assert.Equal(new[] { "IST2", "MRG1", "MRG1" }, Enumerable.Range(0, 3).Select(i => Cell(Main(form), i, "PointName")).OrderBy(x => x));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void DroppedFilesAndFoldersAreImported()
        {
            var data = Ui.CopyData("IST2.tps", "merge/MRG1_1.tps", "merge/MRG1_2.tps");
            File.WriteAllText(Path.Combine(data, "notes.txt"), "not raw data");
            var form = Ui.Open();
            try
            {
                var inner = Main(form).InnerGrid;
                // The drop mixes a raw file, a text file and a folder holding two raw files. Three
                // rows mean the text file was skipped and the folder was read.
                var drop = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(data, "IST2.tps"), Path.Combine(data, "notes.txt"), Path.Combine(data, "merge") });
                var enter = new DragEventArgs(drop, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.None);
                // The inner grid's OnDragEnter and OnDragDrop are called through Ui.Call, as a
                // real drag would raise them. The enter must allow Copy, because Windows Forms
                // delivers no drop to a target that allows none.
                Ui.Do(() => Ui.Call(inner, "OnDragEnter", enter));
                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                Ui.Do(() => Ui.Call(inner, "OnDragDrop", new DragEventArgs(drop, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy)));
                Ui.WaitFor(() => Main(form).Rows.Count == 3, "three dropped rows");
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void EditingSelectedCellsWritesAllOfThemAndRenamesThePins()
        {
            var data = Ui.CopyData("ANK1_a.tps", "IST2.tps", "NOPOS.tps");
            var form = Ui.Open();
            try
            {
                Ui.Import(form, 3, Path.Combine(data, "ANK1_a.tps"), Path.Combine(data, "IST2.tps"), Path.Combine(data, "NOPOS.tps"));
                var grid = Main(form);
                // Rows 0 and 1 of PointName are selected and made current, and a single edit is
                // then expected to write every selected cell while row 2 stays IZM3.
                Ui.Select(grid, "PointName", 0, 1);
                Ui.Do(() =>
                {
                    grid.CurrentColumn = grid.Columns["PointName"];
                    grid.Rows[1].Cells["PointName"].IsSelected = true;
                    grid.BeginEdit();
                    grid.EditingControl.Text = "ORTAK";
                    grid.EndEdit();
                });
                Assert.Equal(new[] { "ORTAK", "ORTAK", "IZM3" }, Enumerable.Range(0, 3).Select(i => Cell(grid, i, "PointName")));
                // Only ANK1 and IST2 have positions, so both of their pins carry the new name as
                // their tooltip.
                Assert.Equal(new[] { "ORTAK", "ORTAK" }, Ui.Do(() => Pins(form).Select(p => p.ToolTipText).ToArray()));
                Ui.Do(() =>
                {
                    grid.CurrentRow = grid.Rows[2];
                    grid.CurrentColumn = grid.Columns["AntennaType"];
                    grid.BeginEdit();
                    ((ComboBox)grid.EditingControl).Text = "Topcon HiPer V";
                    grid.EndEdit();
                });
                // The antenna editor lists model names, but the cell keeps the IGS name, which is
                // the model padded to 16 columns plus the radome. The formatted value and the
                // tooltip show the model name again.
                Assert.Equal("TPSHIPER_V      NONE", Cell(grid, 2, "AntennaType"));
                Assert.Equal("Topcon HiPer V", Ui.Do(() => grid.InnerGrid.Rows[2].Cells["AntennaType"].FormattedValue));
                Assert.Equal("Topcon HiPer V", Ui.Do(() => grid.InnerGrid.Rows[2].Cells["AntennaType"].ToolTipText));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void RemovingFilesTakesTheirRowsPinsAndMergeCopies()
        {
            var data = Ui.CopyData("ANK1_a.tps", "IST2.tps", "NOPOS.tps");
            var form = Ui.Open();
            try
            {
                Ui.Import(form, 3, Path.Combine(data, "ANK1_a.tps"), Path.Combine(data, "IST2.tps"), Path.Combine(data, "NOPOS.tps"));
                Ui.Select(Main(form), "PointName", 0, 1);
                // Rows 0 and 1 are sent to the merge grid so that the removal of ANK1 below can be
                // checked to take its merge copy as well.
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                Assert.Equal(2, Ui.Do(() => Merge(form).Rows.Count));
                Ui.Select(Main(form), "PointName", 0);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemRemoveSelectedFiles2").PerformClick());
                Assert.Equal(new[] { "IST2", "IZM3" }, Enumerable.Range(0, 2).Select(i => Cell(Main(form), i, "PointName")));
                // The remaining pin keeps IST2's Id 2, so removing a file does not renumber the
                // others.
                Assert.Equal(new[] { "2" }, Ui.Do(() => Pins(form).Select(p => p.Text).ToArray()));
                Assert.Equal("IST2", Cell(Merge(form), 0, "PointName"));
                Assert.Equal(1, Ui.Do(() => Merge(form).Rows.Count));
                Assert.Equal("Dosya Sayısı: 2", Ui.Do(() => Ui.Get<RadLabelElement>(form, "LabelFileCount").Text));

                Ui.Click(form, "MenuItemRemoveAllFiles");
                // The "no" answer must keep both rows. Only the second try, answered "yes",
                // empties both grids, the map and the _files list.
                Assert.Equal("Eklenen tüm dosyaları silmek istediğinize emin misiniz?", Ui.Answer("Hayır"));
                Assert.Equal(2, Ui.Do(() => Main(form).Rows.Count));
                Ui.Click(form, "MenuItemRemoveAllFiles");
                Ui.Answer("Evet");
                Ui.WaitFor(() => Main(form).Rows.Count == 0 && Merge(form).Rows.Count == 0 && Pins(form).Count == 0, "no rows and no pins");
                Assert.Empty(Ui.Get<List<ListenerResolver>>(form, "_files"));
                Assert.Equal("Dosya Sayısı: 0", Ui.Do(() => Ui.Get<RadLabelElement>(form, "LabelFileCount").Text));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ConvertWritesRinexWithTheVerticalHeightAndOpensTheFolder()
        {
            var data = Ui.CopyData("ANK1_a.tps", "IST2.tps");
            var output = Ui.NewFolder();
            var log = Ui.StartExplorerLog();
            var form = Ui.Open();
            try
            {
                Ui.Import(form, 2, Path.Combine(data, "ANK1_a.tps"), Path.Combine(data, "IST2.tps"));
                var grid = Main(form);
                // A name made of one space must count as empty, and both the selected and the all
                // conversion must refuse it before asking for a folder.
                Ui.Do(() => { grid.Rows[1].Cells["PointName"].Value = " "; });
                Ui.Select(grid, "PointName", 1);
                Ui.Click(form, "ButtonConvertSelectedFilesToRinex");
                Assert.Equal("Seçilen noktaların Nokta Adı boş!", Ui.Answer());
                Ui.Click(form, "ButtonConvertAllToRinex");
                Assert.Equal("Yüklenen ham dataların Nokta Adı boş!", Ui.Answer());

                Ui.Select(grid, "PointName", 0);
                Ui.Click(form, "ButtonConvertSelectedFilesToRinex");
                Ui.AnswerFolder(output);
                Ui.WaitFor(() => Ui.Explorer(log).Contains("open " + output), "the output folder opened");
                // ANK1 is slant, so its header must hold the vertical height: the stub writes the
                // raw 1.5230 and the program must replace it with 1.5520. The .24o pattern follows
                // the stub's naming: four lower-case marker characters, the day of year, an hour
                // letter, the two-digit year and o.
                HeaderHeight(output, "ank1*.24o", Vertical(1.5230, 0.0120, 0.0440, 0.0950), 0);
                // Only the selected file was converted.
                Assert.Single(Directory.GetFiles(output));

                Ui.Do(() => { grid.ClearSelection(); grid.Rows[1].Cells["PointName"].Value = "IST2"; });
                Ui.Click(form, "ButtonConvertAllToRinex");
                // Converting all asks first. IST2's expected height is given as it is, while
                // ANK1's is again the vertical one.
                Assert.Equal("Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?", Ui.Answer("Evet"));
                // A new folder keeps the two files of this run apart from the first one.
                var all = Ui.NewFolder();
                Ui.AnswerFolder(all);
                Ui.WaitFor(() => Ui.Explorer(log).Contains("open " + all), "the output folder opened");
                HeaderHeight(all, "ist2*.24o", "1.6545", 0);
                HeaderHeight(all, "ank1*.24o", Vertical(1.5230, 0.0120, 0.0440, 0.0950), 0);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SendToMergeCopiesTheFileValuesOnce()
        {
            var data = Ui.CopyData("ANK1_a.tps");
            var form = Ui.Open();
            try
            {
                Ui.Import(form, 1, Path.Combine(data, "ANK1_a.tps"));
                var grid = Main(form);
                Ui.Do(() =>
                {
                    // These edits must not reach the merge copy, which is expected to keep the
                    // file's own ANK1 and 1.523 while the main row keeps EDITED.
                    grid.Rows[0].Cells["PointName"].Value = "EDITED";
                    grid.Rows[0].Cells["AntennaHeight"].Value = 2.0;
                });
                Ui.Select(grid, "PointName", 0);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                // A second send of the same row must not add a second copy.
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                Assert.Equal(1, Ui.Do(() => Merge(form).Rows.Count));
                Assert.Equal(new[] { "ANK1", "1.523", "EDITED" }, new[] { Cell(Merge(form), 0, "PointName"), Cell(Merge(form), 0, "AntennaHeight"), Cell(grid, 0, "PointName") });
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MergeAllRefusesUnlikeFilesAndMergesInTimeOrder()
        {
            var data = Ui.CopyData("merge/MRG1_1.tps", "merge/MRG1_2.tps");
            var output = Ui.NewFolder();
            var log = Ui.StartExplorerLog();
            var form = Ui.Open();
            try
            {
                // The files are imported in reverse name order, so the time order checked at the
                // end cannot come from the order of import.
                Ui.Import(form, 2, Path.Combine(data, "merge", "MRG1_2.tps"), Path.Combine(data, "merge", "MRG1_1.tps"));
                Ui.Select(Main(form), "PointName", 0);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                Page(form, "PageViewPageMerge");
                Ui.Click(form, "ButtonMergeAll");
                // With only one merge row, merging must be refused.
                Assert.Equal("Birleştirme işlemini başlatmak için en az 2 ham data yüklemelisiniz!", Ui.Answer());
                Ui.Select(Main(form), "PointName", 0, 1);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                var merge = Merge(form);
                var refusals = new (string column, object value, string message)[]
                {
                    ("PointName", "", "Yüklenen ham dataların Nokta Adı boş!"),
                    ("PointName", "OTHER", "Farklı nokta adlarına sahip dosyalar birleştirilemez!"),
                    ("AntennaType", "TPSGR5          NONE", "Farklı anten tiplerine sahip dosyalar birleştirilemez!"),
                    ("AntennaHeight", 1.56, "Farklı anten yüksekliğine sahip dosyalar birleştirilemez!"),
                    ("AntennaHeightMethod", "Düşey (Vertical)", "Farklı anten tipi yüksekliğine sahip dosyalar birleştirilemez!"),
                    ("Interval", "60", "Farklı kayıt aralığına sahip dosyalar birleştirilemez!"),
                };
                // Each case changes one cell of merge row 1, checks the message, then puts the old
                // value back, so every message is caused by that one difference alone.
                foreach (var (column, value, message) in refusals)
                {
                    var kept = Ui.Do(() => merge.Rows[1].Cells[column].Value);
                    Ui.Do(() => { merge.Rows[1].Cells[column].Value = value; });
                    Ui.Click(form, "ButtonMergeAll");
                    Assert.Equal(message, Ui.Answer());
                    Ui.Do(() => { merge.Rows[1].Cells[column].Value = kept; });
                }
                // The GPS Id and the serial number are changed on the copies in _mergeFiles
                // themselves, and they are restored the same way.
                var copies = Ui.Get<List<ListenerResolver>>(form, "_mergeFiles");
                copies[1].GpsId = "OTHER";
                Ui.Click(form, "ButtonMergeAll");
                Assert.Equal("Farklı Gps Id değerine sahip dosyalar birleştirilemez!", Ui.Answer());
                copies[1].GpsId = copies[0].GpsId;
                copies[1].GpsSerialNumber = "OTHER";
                Ui.Click(form, "ButtonMergeAll");
                Assert.Equal("Farklı Gps Seri No değerine sahip dosyalar birleştirilemez!", Ui.Answer());
                copies[1].GpsSerialNumber = copies[0].GpsSerialNumber;

                Ui.Click(form, "ButtonMergeAll");
                Assert.Equal("Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?", Ui.Answer("Evet"));
                Ui.AnswerFolder(output);
                Ui.WaitFor(() => Ui.Explorer(log).Contains("open " + output), "the output folder opened");
                // The merged header must hold the vertical height worked out from the shared slant
                // height; *.24o matches the single file written.
                HeaderHeight(output, "*.24o", Vertical(1.5500, 0.0090, 0.0550, 0.0850), 0);
                var merged = File.ReadAllLines(Directory.GetFiles(output).Single());
                // The stub writes TIME OF FIRST OBS as year, month, day, hour and minute in 6
                // columns each, then the seconds in 13, so this text reads hour 9, minute 57,
                // second 0.
                Assert.Contains(merged, l => l.Contains("     9    57    0.0000000") && l.EndsWith("TIME OF FIRST OBS"));
                // A version 2 epoch line gives a two-digit year, then month, day, hour and minute
                // in 3 columns, the seconds, flag 0 and the satellite count. With two satellites,
                // each with one line of values, the next epoch comes three lines later, so the
                // 09:59:30 and 10:00:00 epochs must follow each other directly across the two
                // files.
                Assert.True(Array.IndexOf(merged, " 24  9  3  9 59 30.0000000  0  2G21G26") + 3 == Array.IndexOf(merged, " 24  9  3 10  0  0.0000000  0  2G21G26"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void RinexVersionMenuAndDropDownStayInStepAndReachTheConverter()
        {
            var data = Ui.CopyData("IST2.tps");
            var output = Ui.NewFolder();
            var log = Ui.StartExplorerLog();
            var form = Ui.Open();
            try
            {
                var list = Ui.Get<RadDropDownList>(form, "DropDownListRinexVersion");
                var versions = Ui.Get<RadMenuItem>(form, "MenuItemRinexVersion").Items.OfType<RadMenuItem>();
                // A version picked in the menu must show in the drop-down with only that menu item
                // checked, and a pick in the drop-down must check the matching menu item.
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemRinex302").PerformClick());
                Assert.Equal("3.02", Ui.Do(() => list.SelectedItem.Text));
                Assert.Equal(new[] { "3.02" }, Ui.Do(() => versions.Where(x => x.IsChecked).Select(x => x.Text).ToArray()));
                Ui.Do(() => { list.SelectedIndex = 0; });
                Assert.Equal(new[] { "2.10" }, Ui.Do(() => versions.Where(x => x.IsChecked).Select(x => x.Text).ToArray()));
                // Index 7 is expected to give 3.04, which the first line of the converted file
                // must show.
                Ui.Do(() => { list.SelectedIndex = 7; });

                Ui.Import(form, 1, Path.Combine(data, "IST2.tps"));
                Ui.Select(Main(form), "PointName", 0);
                Ui.Click(form, "ButtonConvertSelectedFilesToRinex");
                Ui.AnswerFolder(output);
                // Read once the program is done with the file: a read while it rewrites the file
                // would refuse its write.
                Ui.WaitFor(() => Ui.Explorer(log).Contains("open " + output), "the output folder opened");
                HeaderHeight(output, "*.24o", "1.6545", 0);
                // The stub pads the -v value to 9 columns at the start of the header, so this text
                // shows that 3.04 reached the converter.
                Assert.StartsWith("     3.04", File.ReadLines(Directory.GetFiles(output).Single()).First());
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void CompactRinexSwitchesStayInStepAndTheDFileIsPatched()
        {
            var data = Ui.CopyData("ANK1_a.tps");
            var output = Ui.NewFolder();
            var log = Ui.StartExplorerLog();
            var form = Ui.Open();
            try
            {
                var box = Ui.Get<RadCheckBox>(form, "CheckBoxGenerateCompactRinex");
                var item = Ui.Get<RadMenuItem>(form, "MenuItemGenerateCompactRinex");
                // The menu item and the check box must follow each other in both directions.
                Ui.Do(() => item.PerformClick());
                Assert.True(Ui.Do(() => box.IsChecked));
                Ui.Do(() => { box.IsChecked = false; });
                Assert.False(Ui.Do(() => item.IsChecked));
                Ui.Do(() => { box.IsChecked = true; });
                Assert.True(Ui.Do(() => item.IsChecked));

                Ui.Import(form, 1, Path.Combine(data, "ANK1_a.tps"));
                Ui.Select(Main(form), "PointName", 0);
                Ui.Click(form, "ButtonConvertSelectedFilesToRinex");
                Ui.AnswerFolder(output);
                Ui.WaitFor(() => Ui.Explorer(log).Contains("open " + output), "the output folder opened");
                // With compact RINEX the stub names the file .24d without compressing it, and the
                // program must still rewrite the height inside it.
                HeaderHeight(output, "ank1*.24d", Vertical(1.5230, 0.0120, 0.0440, 0.0950), 0);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MapShowsPinsTheirNamesAndJumpsToALocation()
        {
            var data = Ui.CopyData("ANK1_a.tps", "NOPOS.tps");
            var form = Ui.Open();
            try
            {
                var grid = Main(form);
                var jump = Ui.Get<RadMenuItem>(form, "MenuItemJumpToLocation");
                // A right click on the header of the empty grid opens the menu with no current row.
                Ui.Do(() => grid.RightClickCell(null, grid.Columns["PointName"]));
                // With no current row, jump-to-location is expected to be disabled.
                Assert.False(Ui.Do(() => jump.Enabled));
                Ui.Import(form, 2, Path.Combine(data, "ANK1_a.tps"), Path.Combine(data, "NOPOS.tps"));
                var map = Ui.Get<RadMap>(form, "MapMain");
                // Only ANK1 has a position, so a single pin at its latitude and longitude is
                // expected.
                var pin = Ui.Do(() => (MapPin)Pins(form).Single());
                Assert.Equal((39.9208, 32.8541), (pin.Location.Latitude, pin.Location.Longitude));
                // Centres the map on the pin, draws it, and counts pixels with brightness below
                // 0.4 in a band 80 pixels wide, from 18 to 8 pixels above the pin's point.
                // Centring first keeps the band on the same spot for every count, and a drawn
                // point name raises the count.
                Func<int> ink = () => Ui.Do(() =>
                {
                    map.Center = pin.Location;
                    map.Refresh();
                    using var image = new Bitmap(map.Width, map.Height);
                    map.DrawToBitmap(image, new Rectangle(0, 0, map.Width, map.Height));
                    var at = map.GeographicToClient(pin.Location);
                    var dark = 0;
                    for (var x = Math.Max(0, at.X - 40); x < Math.Min(map.Width, at.X + 40); x++)
                        for (var y = Math.Max(0, at.Y - 18); y < at.Y - 8; y++)
                            if (image.GetPixel(x, y).GetBrightness() < 0.4) dark++;
                    return dark;
                });
                Page(form, "PageViewPageMap");
                var without = ink();
                Ui.Do(() => { Ui.Get<RadCheckBox>(form, "CheckBoxShowPointName").IsChecked = true; });
                Assert.True(ink() > without + 10, "the point name is drawn beside the pin");
                Ui.Do(() => { Ui.Get<RadCheckBox>(form, "CheckBoxShowPointName").IsChecked = false; });
                // Hiding the name again must give exactly the count seen before it was shown.
                Assert.Equal(without, ink());

                Page(form, "PageViewPageHamDatalar");
                // Row 1 is NOPOS, which has no position, so the jump stays disabled; row 0 enables
                // it.
                Ui.Do(() => grid.RightClickCell(grid.Rows[1], grid.Columns["PointName"]));
                Assert.False(Ui.Do(() => jump.Enabled));
                Ui.Do(() => grid.RightClickCell(grid.Rows[0], grid.Columns["PointName"]));
                Assert.True(Ui.Do(() => jump.Enabled));
                // The map is first moved to zoom 3 over 0,0 so the jump's own centre and zoom 13
                // show in the result; the jump must also switch to the map page.
                Ui.Do(() => { map.Zoom(3); map.Center = new Telerik.WinControls.UI.Map.PointG(0, 0); jump.PerformClick(); });
                Assert.Same(Ui.Get<RadPageViewPage>(form, "PageViewPageMap"), Ui.Do(() => Ui.Get<RadPageView>(form, "PageViewMain").SelectedPage));
                Assert.Equal((39.9208, 32.8541, 13), Ui.Do(() => (map.Center.Latitude, map.Center.Longitude, map.ZoomLevel)));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void OpenFileLocationShowsTheFileInTheFileManager()
        {
            var data = Ui.CopyData("IST2.tps");
            var log = Ui.StartExplorerLog();
            var form = Ui.Open();
            try
            {
                var path = Path.Combine(data, "IST2.tps");
                // On the empty merge grid the menu's items have no row to act on and do nothing.
                Page(form, "PageViewPageMerge");
                Ui.Do(() => Merge(form).RightClickCell(null, Merge(form).Columns["PointName"]));
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemJumpToLocationMerge").PerformClick());
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemOpenFileLocationMerge").PerformClick());
                // When the merge menu acts on no row, the selected page must stay the same.
                Assert.Same(Ui.Get<RadPageViewPage>(form, "PageViewPageMerge"), Ui.Do(() => Ui.Get<RadPageView>(form, "PageViewMain").SelectedPage));
                Page(form, "PageViewPageHamDatalar");
                Ui.Import(form, 1, path);
                Ui.Select(Main(form), "PointName", 0);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemMergeSelectedFiles").PerformClick());
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemOpenFileLocation").PerformClick());
                // The log length is counted so each open is waited for before the next one. Both
                // entries must select the same raw file, once from the main row and once from its
                // merge copy.
                Ui.WaitFor(() => Ui.Explorer(log).Length == 1, "the file manager");
                Page(form, "PageViewPageMerge");
                Ui.Do(() => Merge(form).CurrentRow = Merge(form).Rows[0]);
                Ui.Do(() => Ui.Get<RadMenuItem>(form, "MenuItemOpenFileLocationMerge").PerformClick());
                Ui.WaitFor(() => Ui.Explorer(log).Length == 2, "the file manager again");
                Assert.Equal(new[] { "select " + path, "select " + path }, Ui.Explorer(log));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ThemeSwitchRecoloursAndComesBackAtTheNextStart()
        {
            var form = Ui.Open();
            Test next = null;
            try
            {
                var label = Ui.Get<RadLabel>(form, "LabelMergeWarningMessage");
                var dark = Ui.Get<RadMenuItem>(form, "MenuItemFluentDarkTheme");
                var light = Ui.Get<RadMenuItem>(form, "MenuItemFluentTheme");
                Ui.Do(() => dark.PerformClick());
                // The dark theme gives the label white, the stub palette's dark text colour, and
                // checks only its own menu item.
                Assert.Equal(("FluentDark", Color.White, true, false), Ui.Do(() => (ThemeResolutionService.ApplicationThemeName, label.ForeColor, dark.IsChecked, light.IsChecked)));
                // The stub's dark back colour 43,43,43 has a brightness of about 0.17, and white
                // has 1.
                Assert.True(Ui.Do(() => form.BackColor.GetBrightness()) < 0.5);
                // The choice is saved to the settings. After Reload, a window opened next must
                // start in the dark theme with its menu item checked.
                Assert.Equal("FluentDark", Ui.Settings["Theme"]);
                Ui.Do(() => Ui.Settings.Reload());
                next = Ui.Do(() => { var f = new Test(); f.Show(); return f; });
                Assert.Equal("FluentDark", Ui.Do(() => ThemeResolutionService.ApplicationThemeName));
                Assert.True(Ui.Do(() => Ui.Get<RadMenuItem>(next, "MenuItemFluentDarkTheme").IsChecked));
                Ui.Do(() => light.PerformClick());
                // In the light theme the label is expected to be red rather than the stub
                // palette's black, so that colour comes from the program after the theme change.
                Assert.Equal(("Fluent", Color.Red, false, true), Ui.Do(() => (ThemeResolutionService.ApplicationThemeName, label.ForeColor, dark.IsChecked, light.IsChecked)));
                Assert.True(Ui.Do(() => form.BackColor.GetBrightness()) > 0.5);
            }
            finally
            {
                Ui.Close(form);
                if (next != null) Ui.Close(next);
            }
        }

        /// <summary>Opens the About box from the main window and hands it to the action, closing it after.</summary>
        static void WithAbout(Test form, Action<Form> action)
        {
            // The About form is taken from Proc's GetInstance before the click, so the wait on its
            // Visible only ends if the menu shows that same instance.
            var about = (Form)Ui.Call(typeof(Test).Assembly.GetType("BelraRel.Proc"), "GetInstance");
            Ui.Click(form, "MenuItemAbout");
            Ui.WaitFor(() => about.Visible, "the About box");
            // The form is closed in finally, so a failed assertion does not leave the About box
            // open for later tests.
            try { action(about); }
            finally { Ui.Do(() => about.Close()); }
        }

        [Fact]
        public void AboutShowsLogoTextAndSavesTheStartUpCheck()
        {
            var form = Ui.Open();
            try
            {
                WithAbout(form, about => Ui.Do(() =>
                {
                    Assert.Equal("Hakkında - Velsalio Rinex Dönüştürücü v1.0", about.Text);
                    Assert.NotNull(Ui.Get<PictureBox>(about, "PictureBoxLogo").Image);
                    var box = Ui.Get<RadCheckBox>(about, "CheckBoxCheckUpdates");
                    Assert.True(box.Checked);
                    // Unchecking the box must store CheckUpdatesAtStartup at once, since the
                    // Reload below reads the stored value rather than the one in memory.
                    box.Checked = false;
                }));
                Ui.Do(() => Ui.Settings.Reload());
                Assert.False((bool)Ui.Settings["CheckUpdatesAtStartup"]);
            }
            finally { Ui.Close(form); }
        }

        /// <summary>Runs the update server stand-in on a free port of this machine, offering the version.</summary>
        static Process UpdateServer(string version, out string address)
        {
            // Port 0 lets the system pick a free port, and the listener is stopped so the script
            // can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            address = "http://127.0.0.1:" + port + "/update.json";
            // The script is found relative to the test assembly's folder and is given the port,
            // the version it offers, a download address and the message text.
            var server = Process.Start(new ProcessStartInfo("python3", $"../../../stubs/update-server {port} {version} http://127.0.0.1:{port}/download \"Yeni sürüm {version}\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            // Waits for the script's first line of output before its address is used.
            server.StandardOutput.ReadLine();
            return server;
        }

        [Fact]
        public void CheckForUpdatesReportsNewerUpToDateAndFailure()
        {
            var form = Ui.Open();
            var newer = UpdateServer("1.1.0.0", out var newerAddress);
            var same = UpdateServer("1.0.0.0", out var sameAddress);
            try
            {
                WithAbout(form, about =>
                {
                    var button = Ui.Get<RadButton>(about, "ButtonCheckUpdates");
                    // Each check points the program at one server, posts the click and answers the
                    // box it opens. A newer version is offered, the same version gives the
                    // up-to-date message, and an address with no server gives the failure message.
                    Observer.SetUpdateUrl(newerAddress);
                    Ui.Post(button.PerformClick);
                    Assert.Equal("Yeni sürüm 1.1.0.0", Ui.Answer("Hayır"));
                    Observer.SetUpdateUrl(sameAddress);
                    Ui.Post(button.PerformClick);
                    Assert.Equal("Güncel sürümü kullanıyorsunuz!", Ui.Answer());
                    Observer.SetUpdateUrl("http://127.0.0.1:9/");
                    Ui.Post(button.PerformClick);
                    Assert.Equal("Güncellemeler kontrol edilemedi!", Ui.Answer());
                });
            }
            finally
            {
                // The address is set back to the one that fails and both servers are killed, so no
                // later test reaches them.
                Observer.SetUpdateUrl("http://127.0.0.1:9/");
                newer.Kill();
                same.Kill();
                Ui.Close(form);
            }
        }

        [Fact]
        public void CheckAtStartAsksOnlyForANewerVersionWhenTheSettingIsOn()
        {
            var newer = UpdateServer("1.1.0.0", out var newerAddress);
            var same = UpdateServer("1.0.0.0", out var sameAddress);
            var forms = new List<Test>();
            Func<Test> start = () => Ui.Do(() => { var f = new Test(); f.Show(); forms.Add(f); return f; });
            try
            {
                // Reset brings the settings back to their defaults, under which the first start is
                // expected to ask about the newer version.
                Ui.Do(() => Ui.Settings.Reset());
                Observer.SetUpdateUrl(newerAddress);
                start();
                Assert.Equal("Yeni sürüm 1.1.0.0", Ui.Answer("Hayır"));
                Observer.SetUpdateUrl(sameAddress);
                // The same version must bring no question, and with the setting off a newer
                // version must bring none either.
                start();
                Observer.SetUpdateUrl(newerAddress);
                Ui.Do(() => { Ui.Settings["CheckUpdatesAtStartup"] = false; });
                start();
                // Three seconds give a late startup check time to show its box before the test
                // checks that no message box is open.
                Thread.Sleep(3000);
                Assert.Empty(Ui.Do(() => Application.OpenForms.OfType<RadMessageBoxForm>().ToArray()));
            }
            finally
            {
                Observer.SetUpdateUrl("http://127.0.0.1:9/");
                newer.Kill();
                same.Kill();
                forms.ForEach(Ui.Close);
            }
        }

        [Fact]
        public void ExitAsksThenCloses()
        {
            var form = Ui.Open();
            try
            {
                Ui.Click(form, "MenuItemExit");
                Assert.Equal("Programdan çıkış yapmak istiyor musunuz?", Ui.Answer("Hayır"));
                Assert.True(Ui.Do(() => form.Visible));
                // Ui.Exits is read before the "yes" answer, so its growth shows that the program
                // asked to exit; the window must also be hidden.
                var exits = Ui.Exits;
                Ui.Click(form, "MenuItemExit");
                Ui.Answer("Evet");
                Ui.WaitFor(() => Ui.Exits > exits && !form.Visible, "the program to close");
            }
            finally { Ui.Close(form); }
        }
    }
}
