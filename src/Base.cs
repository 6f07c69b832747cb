/*
 * Loads .tps raw data files, shows them in an editable grid and as map pins, and produces Rinex
 * output by running the program at Expression.ConverterPath. The file, folder and drag-drop
 * handlers all feed ImportFilesAsync, which calls ReadTpsFile on a worker thread for each path.
 * AddTpsFiles and RefreshTpsFiles then give the new files ids, add pins and rebind the grid.
 * rawFiles backs the main grid and mergeFiles holds clones for the merge tab; a pin is tied to its
 * row by its Text, which holds the file id. Conversion and merging go through ExportAsync, which
 * asks for an output folder and runs RunConverter off the UI thread, reaching controls through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using BelraRel.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Map;

namespace BelraRel
{
    /// <summary>
    /// Main form: it owns the two file lists, the map layer and all UI handlers, and turns grid
    /// rows into converter command lines.
    /// </summary>
    public class Base : RadForm
    {
        /// <summary>
        /// Prevents the cell value change handler from re-entering while selected cells are updated.
        /// </summary>
        private bool isUpdatingCells;

        /// <summary>
        /// Last id given to a loaded file.
        /// </summary>
        private int fileIdCounter;

        /// <summary>
        /// Picks a random color for the map pins.
        /// </summary>
        private readonly Random random = new Random();

        /// <summary>
        /// Antenna list read once when the form is created. It is the data source of both
        /// AntennaType combo columns and the lookup table that ReadTpsFile and UpdateAntennaHeight
        /// match on FullName.
        /// </summary>
        private List<ErrorResolver> antennas = Params.LoadAntennas();

        /// <summary>
        /// Files shown in the main grid; RefreshTpsFiles replaces this list and rebinds
        /// gridViewMain to it.
        /// </summary>
        private List<Message> rawFiles = new List<Message>();
        /// <summary>
        /// Clones sent from the main grid, bound to gridViewMerge. Edits here do not reach the raw
        /// files, because MergeSelectedFiles adds copies.
        /// </summary>
        private List<Message> mergeFiles = new List<Message>();

        private global::System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.FluentDarkTheme fluentDarkTheme;
        private Telerik.WinControls.Themes.FluentTheme fluentTheme;
        private Telerik.WinControls.UI.RadMenuItem menuItemFile;
        private Telerik.WinControls.UI.RadMenuItem menuItemOptions;
        private Telerik.WinControls.UI.RadMenuItem menuItemExit;
        private Telerik.WinControls.UI.RadMenuItem menuItemImportFile;
        private Telerik.WinControls.UI.RadMenuItem menuItemImportFromFolder;
        private Telerik.WinControls.UI.RadMenuItem menuItemRemoveSelectedFiles;
        private Telerik.WinControls.UI.RadMenuItem menuItemRemoveAllFiles;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinexVersion;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex210;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex211;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex212;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex300;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex301;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex302;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex303;
        private Telerik.WinControls.UI.RadMenuItem menuItemRinex304;
        private Telerik.WinControls.UI.RadMenuItem menuItemGenerateCompactRinex;
        private Telerik.WinControls.UI.RadMenuItem menuItemTheme;
        private Telerik.WinControls.UI.RadMenuItem menuItemFluentTheme;
        private Telerik.WinControls.UI.RadMenuItem menuItemFluentDarkTheme;
        private Telerik.WinControls.UI.RadPageViewPage pageViewPageMap;
        private Telerik.WinControls.UI.RadPageViewPage pageViewPageRawData;
        private Telerik.WinControls.UI.RadPageView pageViewMain;
        private Telerik.WinControls.UI.RadMap mapMain;
        private Telerik.WinControls.UI.RadButton buttonConvertAllToRinex;
        private Telerik.WinControls.UI.RadPanel panelTop;
        private Telerik.WinControls.UI.RadStatusStrip statusStripMain;
        private Telerik.WinControls.UI.RadDropDownList dropDownListRinexVersion;
        private Telerik.WinControls.UI.RadLabel labelRinexVersion;
        private Telerik.WinControls.UI.RadMenuItem menuItemAbout;
        private Telerik.WinControls.UI.RadContextMenu contextMenuMain;
        private Telerik.WinControls.UI.RadMenuItem menuItemRemoveSelectedFiles2;
        private Telerik.WinControls.UI.RadMenuItem menuItemConvertSelectedFilesToRinex;
        private Telerik.WinControls.UI.RadMenuItem menuItemMergeSelectedFiles;
        private Telerik.WinControls.UI.RadCheckBox checkBoxGenerateCompactRinex;
        private Telerik.WinControls.UI.RadButton buttonImportFromFolder;
        private Telerik.WinControls.UI.RadButton buttonImportFile;
        private Telerik.WinControls.UI.RadPanel panelBottom;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuItem menuItemJumpToLocation;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem1;
        private Telerik.WinControls.UI.RadLabelElement labelFileCount;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadProgressBarElement progressBarLoading;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem menuItemOpenFileLocation;
        private Telerik.WinControls.UI.RadPanel panelMapTop;
        private Telerik.WinControls.UI.RadCheckBox checkBoxShowPointName;
        private Telerik.WinControls.UI.RadMenu menuMain;
        private Telerik.WinControls.UI.RadPanel panelMain;
        private Telerik.WinControls.UI.RadButton buttonConvertSelectedFilesToRinex;
        private Telerik.WinControls.UI.RadGridView gridViewMain;
        private Telerik.WinControls.UI.RadPageViewPage pageViewPageMerge;
        private Telerik.WinControls.UI.RadGridView gridViewMerge;
        private Telerik.WinControls.UI.RadPanel panelMergeBottom;
        private Telerik.WinControls.UI.RadButton buttonMergeAll;
        private Telerik.WinControls.UI.RadContextMenu contextMenuMerge;
        private Telerik.WinControls.UI.RadMenuItem menuItemJumpToLocationMerge;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem1Merge;
        private Telerik.WinControls.UI.RadMenuItem menuItemOpenFileLocationMerge;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem2Merge;
        private Telerik.WinControls.UI.RadMenuItem menuItemMergeAllFiles;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuSeparatorItem3Merge;
        private Telerik.WinControls.UI.RadMenuItem menuItemRemoveSelectedFilesMerge;
        private Telerik.WinControls.UI.RadLabel labelMergeWarningMessage;

        #region Lists

        public List<ErrorResolver> GetAntennas()
        {
            return antennas;
        }

        public void SetAntennas(List<ErrorResolver> value)
        {
            antennas = value;
        }

        public List<Message> GetRawFiles()
        {
            return rawFiles;
        }
        
        /// <summary>
        /// Only swaps the reference; a grid bound to the old list keeps showing it until its
        /// DataSource is set again, as RefreshTpsFiles does.
        /// </summary>
        public void SetRawFiles(List<Message> value)
        {
            rawFiles = value;
        }

        public List<Message> GetMergeFiles()
        {
            return mergeFiles;
        }
        
        public void SetMergeFiles(List<Message> value)
        {
            mergeFiles = value;
        }
        #endregion
        #region Base

        public Base()
        {
            // The controls must exist before the theme, grids and map below touch them.
            InitializeComponent();

            InitializeTheme();

            // Both grids get the same combo sources so that values stay comparable between the raw
            // and merge tabs.
            InitializeGrid(gridViewMain);
            InitializeGrid(gridViewMerge);

            InitializeMap();

            // Index 1 is the "2.10", "2.11", … item list's "2.11". Setting it raises
            // RinexVersion_SelectedIndexChanged, which checks the matching menu item, so the
            // drop-down and the menu start in step.
            dropDownListRinexVersion.SelectedIndex = 1;

            // InitializeComponent wires no Click for these context menu items, so they are hooked
            // up here. The Jump-to-location and Remove handlers are shared by both menus and pick
            // their grid from the selected page.
            menuItemJumpToLocation.Click += JumpToLocation_Click;
            menuItemRemoveSelectedFiles2.Click += RemoveSelectedFiles_Click;
            menuItemConvertSelectedFilesToRinex.Click += ConvertSelectedFilesToRinex_Click;
            menuItemMergeSelectedFiles.Click += MergeSelectedFiles_Click;
            menuItemJumpToLocationMerge.Click += JumpToLocation_Click;
            menuItemRemoveSelectedFilesMerge.Click += RemoveSelectedFiles_Click;
            menuItemMergeAllFiles.Click += MergeAll_Click;
        }

        #endregion

        #region Form Event

        private async void ConvertSelectedFilesToRinex_Click(object sender, EventArgs e)
        {
            if (gridViewMain.SelectedCells.Count <= 0)
                return;

            {
                // Several selected cells in one row give a single id, because the cells are
                // grouped by the row's Id value.
                var ids = gridViewMain.SelectedCells.GroupBy(x => Convert.ToInt32(x.RowInfo.Cells["Id"].Value))
                    .Select(x => x.Key)
                    .ToList();

                // The files are in the same order as the ids, so files[index] pairs with
                // ids[index].
                var files = ids.Select(GetRawFile).ToList();

                // Conversion is refused as a whole if any selected file lacks a point name or
                // antenna type, since both go into the converter's -M and -A arguments.
                if (files.Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
                {
                    Params.ShowInfo(this, "Seçilen noktaların Nokta Adı boş!");
                    return;
                }

                if (files.Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
                {
                    Params.ShowInfo(this, "Seçilen noktaların Anten Tipi boş!");
                    return;
                }

                // The delegate runs on a worker thread inside ExportAsync, so the progress bar is
                // set through Invoke; for 4 files it shows 25, 50, 75 and 100.
                await ExportAsync(delegate(string path)
                {
                    for (var index = 0; index < ids.Count; index++)
                    {
                        ConvertToRinex(files[index], path);
                        Invoke((Action)(() => progressBarLoading.Value1 = (index + 1) * 100 / ids.Count));
                    }
                });
            }
        }
        
        /// <summary>
        /// Sends the selected raw files to the merge tab as clones. Each clone is reset to the
        /// values read from the file, so grid edits on the raw tab are not carried over.
        /// </summary>
        private void MergeSelectedFiles_Click(object sender, EventArgs e)
        {
            if (gridViewMain.SelectedCells.Count <= 0)
                return;
            
            var ids = gridViewMain.SelectedCells.GroupBy(x => Convert.ToInt32(x.RowInfo.Cells["Id"].Value)).Select(x => x.Key).ToList(); 

            var clones = ids.Select(id => GetRawFile(id).Clone()).ToList();

            foreach (var clone in clones)
            {
                var tpsFile = (Message)clone;
                // A file whose Id is already on the merge tab is skipped, so sending the same rows
                // twice adds nothing.
                var isNew = GetMergeFiles().All(x => x.Id != tpsFile.Id);

                if (!isNew)
                    continue;

                tpsFile.PointName = tpsFile.OriginalPointName;
                tpsFile.AntennaType = tpsFile.OriginalAntennaType;
                tpsFile.AntennaHeight = tpsFile.OriginalAntennaHeight;
                tpsFile.AntennaHeightMethod = tpsFile.OriginalAntennaHeightMethod;
                tpsFile.Interval = tpsFile.OriginalInterval;

                GetMergeFiles().Add(tpsFile);
            }

            // Clearing DataSource first makes the grid rebind even though the same list object is
            // assigned again.
            gridViewMerge.DataSource = null;
            gridViewMerge.DataSource = GetMergeFiles();
        }
        
        /// <summary>
        /// Deleting from gridViewMain raises UserDeletingRow, which also drops the file's pin and
        /// its row on the merge tab.
        /// </summary>
        private void RemoveSelectedFiles_Click(object sender, EventArgs e)
        {
            var grid = pageViewMain.SelectedPage == pageViewPageMerge ? gridViewMerge : gridViewMain;

            if (grid.SelectedCells.Count <= 0)
                return;

            grid.GridViewElement.Navigator.DeleteSelectedRows();
        }

        private void RemoveAllFiles_Click(object sender, EventArgs e)
        {
            var grid = pageViewMain.SelectedPage == pageViewPageMerge ? gridViewMerge : gridViewMain;

            if (grid.Rows.Count <= 0)
                return;

            // Asks before removing; only a Yes answer goes on.
            if (Params.AskYesNo(this, "Eklenen tüm dosyaları silmek istediğinize emin misiniz?") != DialogResult.Yes)
                return;

            grid.GridViewElement.Navigator.SelectAll();
            grid.GridViewElement.Navigator.DeleteSelectedRows();
        }

        /// <summary>
        /// Menu and drop-down are kept in step both ways: this sets the drop-down, and its
        /// SelectedIndexChanged handler in turn marks the menu item.
        /// </summary>
        private void RinexVersion_Click(object sender, EventArgs e)
        {
            var control = (RadMenuItem)sender;
            Params.CheckOnly(control);

            dropDownListRinexVersion.SelectedValue = control.Text;
        }

        /// <summary>
        /// The compact option has a menu item and a check box; each handler copies its state to the
        /// other.
        /// </summary>
        private void GenerateCompactRinexMenu_Click(object sender, EventArgs e)
        {
            checkBoxGenerateCompactRinex.IsChecked = menuItemGenerateCompactRinex.IsChecked;
        }

        private void Theme_Click(object sender, EventArgs e)
        {
            var control = (RadMenuItem)sender;

            Params.CheckOnly(control);

            // The theme is picked by whether the clicked item's Name contains "Dark";
            // ThemeResolutionService_ApplicationThemeChanged then saves the choice.
            ThemeResolutionService.ApplicationThemeName = control.Name.Contains("Dark") ? Expression.DarkTheme : Expression.LightTheme;
        }

        private void About_Click(object sender, EventArgs e)
        {
            Reponse.GetInstance().ShowDialog();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            if (RadMessageBox.Show(this, "Programdan çıkış yapmak istiyor musunuz?", "Çıkış Yap",
                    MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        #endregion

        #region Grid Event

        private async void ImportFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog
            {
                Filter = "Tps dosyası (*.tps)|*.tps|Tüm dosyalar (*.*)|*.*",
                CheckFileExists = true,
                Multiselect = true,
                RestoreDirectory = true
            })
            {
                // A cancelled dialog or an empty selection imports nothing.
                if (dialog.ShowDialog() != DialogResult.OK || dialog.FileNames.Length == 0)
                {
                    return;
                }

                await ImportFilesAsync(dialog.FileNames);
            }
        }
        private async void ImportFromFolder_Click(object sender, EventArgs e)
        {
            using (var browser = new CommonOpenFileDialog() { IsFolderPicker = true, Multiselect = false })
            {
                browser.RestoreDirectory = true;

                if (browser.ShowDialog() != CommonFileDialogResult.Ok)
                    return;

                var folder = browser.FileName;
                // The search goes through all subfolders, so nested .tps files are imported too.
                var filesPath = Directory.GetFiles(folder, "*.tps", SearchOption.AllDirectories);

                if (filesPath.Length == 0)
                    return;

                await ImportFilesAsync(filesPath);
            }
        }

        /// <summary>
        /// Checks the menu item whose text equals the drop-down's selected text; if none matches,
        /// the menu is left as it is.
        /// </summary>
        private void RinexVersion_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (menuItemRinexVersion.Items.FirstOrDefault(IsSelectedRinexVersion) is RadMenuItem item)
            {
                Params.CheckOnly(item);
            }
        }

        private void GenerateCompactRinexCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            menuItemGenerateCompactRinex.IsChecked = checkBoxGenerateCompactRinex.IsChecked;
        }

        private void ShowPointName_CheckStateChanged(object sender, EventArgs e)
        {
            // The choice is passed to Registry.SetShowLabels and the map is redrawn so the change
            // shows at once.
            Registry.SetShowLabels(checkBoxShowPointName.Checked);

            mapMain.Refresh();
        }

        private void GridViewMain_DragEnter(object sender, DragEventArgs e)
        {
            // While the form cannot take focus, the drag is ignored and the effect is left
            // unchanged.
            if (!CanFocus)
                return;

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Accepts dropped .tps files, matching the extension in any case, and folders, which are
        /// searched recursively for .tps files; other entries are skipped.
        /// </summary>
        private async void GridViewMain_DragDrop(object sender, DragEventArgs e)
        {
            if (!CanFocus)
                return;

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
            var filesPath = new List<string>();

            foreach (var path in paths)
            {
                if (File.Exists(path) && string.Equals(Path.GetExtension(path), ".tps", StringComparison.InvariantCultureIgnoreCase))
                {
                    filesPath.Add(path);
                    continue;
                }

                if (Directory.Exists(path))
                {
                    filesPath.AddRange(Directory.GetFiles(path, "*.tps", SearchOption.AllDirectories));
                }
            }

            if (filesPath.Count <= 0)
                return;

            await ImportFilesAsync(filesPath);
        }

        /// <summary>
        /// The main grid also updates map tooltips when the point name changes; the merge grid does
        /// not.
        /// </summary>
        private void GridViewMain_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            ApplyValueToSelectedCells(gridViewMain, e, true);
        }

        /// <summary>
        /// Before rows leave the main grid, the pin whose Text equals each row's Id is removed,
        /// along with any merge-tab row with the same Id, so no pin or clone outlives its raw file.
        /// </summary>
        private void GridViewMain_UserDeletingRow(object sender, GridViewRowCancelEventArgs e)
        {
            foreach (GridViewRowInfo info in e.Rows)
            {
                var id = info.Cells["Id"].Value.ToString();

                var pin = mapMain.Layers[0].FirstOrDefault(x => x.Text == id);
                if (pin != null)
                {
                    mapMain.Layers[0].Remove(pin);
                }

                var mergeRow = gridViewMerge.Rows.FirstOrDefault(x => x.Cells["Id"].Value.ToString() == id);
                if (mergeRow != null)
                {
                    gridViewMerge.Rows.Remove(mergeRow);
                }
            }
        }

        private void GridViewMain_UserDeletedRow(object sender, GridViewRowEventArgs e)
        {
            UpdateFileCount();
        }

        /// <summary>
        /// For data rows the full cell text becomes the tooltip, so narrow columns can still be
        /// read.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Row is GridViewDataRowInfo)
            {
                e.CellElement.ToolTipText = e.CellElement.Text;
            }
        }

        private void GridViewMain_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            var grid = pageViewMain.SelectedPage == pageViewPageMerge ? gridViewMerge : gridViewMain;

            // "Jump to location" is enabled only for rows that have a coordinate; an empty grid
            // has no current row.
            var pos = grid.CurrentRow?.Cells["PointGeo"].Value?.ToString();

            ((RadMenuItem)contextMenuMain.Items["MenuItemJumpToLocation"]).Enabled = !string.IsNullOrWhiteSpace(pos);
            // Items are looked up by Name, so "MenuItemJumpToLocation" has to match the Name set
            // in InitializeComponent.
            e.ContextMenu = contextMenuMain.DropDown;
        }

        private void GridViewMerge_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            ApplyValueToSelectedCells(gridViewMerge, e, false);
        }

        private void GridViewMerge_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu = contextMenuMerge.DropDown;
        }

        /// <summary>
        /// Pins are found by their Text, which RefreshTpsFiles sets to the file id. A row without a
        /// pin, such as one with no coordinate, leaves the page unchanged.
        /// </summary>
        private void JumpToLocation_Click(object sender, EventArgs e)
        {
            var grid = pageViewMain.SelectedPage == pageViewPageMerge ? gridViewMerge : gridViewMain;

            var id = grid.CurrentRow?.Cells["Id"].Value.ToString();
            var pin = mapMain.Layers[0].FirstOrDefault(x => x.Text == id);

            if (pin == null)
                return;

            pageViewMain.SelectedPage = pageViewPageMap;
            // The view is first fitted to the pin's bounds, then zoomed to level 13 with the
            // second argument set to true.
            mapMain.BringIntoView(Params.GetPinBounds(pin as MapPin));

            mapMain.Zoom(13, true);
        }

        /// <summary>
        /// Opens Explorer with the row's .tps file selected, using the "/e, /select," form and the
        /// quoted path.
        /// </summary>
        private void OpenFileLocation_Click(object sender, EventArgs e)
        {
            var grid = pageViewMain.SelectedPage == pageViewPageMerge ? gridViewMerge : gridViewMain;

            var filePath = grid.CurrentRow?.Cells["TpsPath"].Value.ToString();
            if (filePath == null)
                return;

            Process.Start("explorer.exe", @"/e, /select, " + "\"" + filePath + "\"");
        }

        private async void ConvertAllToRinex_Click(object sender, EventArgs e)
        {
            if (gridViewMain.Rows.Count <= 0)
                return;

            // All loaded files must have a point name and antenna type before the confirmation is
            // shown.
            if (GetRawFiles().Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
            {
                Params.ShowInfo(this, "Yüklenen ham dataların Nokta Adı boş!");
                return;
            }

            if (GetRawFiles().Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
            {
                Params.ShowInfo(this, "Yüklenen ham dataların Anten Tipi boş!");
                return;
            }

            if (Params.AskYesNo(this, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?") == DialogResult.No)
                return;

            await ExportAsync(ConvertAllFiles);
        }

        /// <summary>
        /// Merging needs at least two files that agree on every field written to the converter or
        /// read from the file header. The first merge file is the reference, and the checks stop at
        /// the first mismatch.
        /// </summary>
        private async void MergeAll_Click(object sender, EventArgs e)
        {
            if (gridViewMerge.Rows.Count < 2)
            {
                Params.ShowInfo(this, "Birleştirme işlemini başlatmak için en az 2 ham data yüklemelisiniz!");
                return;
            }

            if (GetMergeFiles().Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
            {
                Params.ShowInfo(this, "Yüklenen ham dataların Nokta Adı boş!");
                return;
            }

            if (GetMergeFiles().Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
            {
                Params.ShowInfo(this, "Yüklenen ham dataların Anten Tipi boş!");
                return;
            }

            // RunConverter takes name, antenna type and interval only from the first file, so the
            // checks below make that choice stand for the whole set.
            var first = GetMergeFiles().First();

            if (GetMergeFiles().Count(x => x.PointName != first.PointName) > 0)
            {
                Params.ShowInfo(this, "Farklı nokta adlarına sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.AntennaType != first.AntennaType) > 0)
            {
                Params.ShowInfo(this, "Farklı anten tiplerine sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.AntennaHeight != first.AntennaHeight) > 0)
            {
                Params.ShowInfo(this, "Farklı anten yüksekliğine sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.AntennaHeightMethod != first.AntennaHeightMethod) > 0)
            {
                Params.ShowInfo(this, "Farklı anten tipi yüksekliğine sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.Interval != first.Interval) > 0)
            {
                Params.ShowInfo(this, "Farklı kayıt aralığına sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.GpsId != first.GpsId) > 0)
            {
                Params.ShowInfo(this, "Farklı Gps Id değerine sahip dosyalar birleştirilemez!");
                return;
            }

            if (GetMergeFiles().Count(x => x.GpsSerialNumber != first.GpsSerialNumber) > 0)
            {
                Params.ShowInfo(this, "Farklı Gps Seri No değerine sahip dosyalar birleştirilemez!");
                return;
            }

            if (Params.AskYesNo(this, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?") == DialogResult.No)
                return;

            await ExportAsync(MergeAllFiles);
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Builds a Message from the converter's "--preview" output and the first lines of the .tps
        /// file itself. The result keeps Id -1, which RefreshTpsFiles takes as "new". Each value
        /// read also fills its Original* twin so that MergeSelectedFiles can restore it later.
        /// </summary>
        private Message ReadTpsFile(string path)
        {
            var startInfo = new ProcessStartInfo(Expression.ConverterPath)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                ErrorDialog = false,
                Arguments = "\"" + path + "\" --preview"
            };

            // Blocks on the task; this is safe here because ReadTpsFile is only called from the
            // worker in ImportFilesAsync.
            var result = Context.RunAsync(startInfo).Result;

            // Defaults used when the preview has no SITE line and the file no antenna height line:
            // the file name without extension and vertical height.
            var tpsFile = new Message
            {
                Id = -1,
                PointName = Path.GetFileNameWithoutExtension(path),
                TpsPath = Path.GetFullPath(path),
                AntennaHeightMethod = Expression.VerticalHeight
            };

            tpsFile.OriginalPointName = tpsFile.PointName;
            tpsFile.OriginalAntennaHeightMethod = tpsFile.AntennaHeightMethod;

            foreach (var tpsRow in result.GetStandardOutput())
            {
                if (tpsRow.StartsWith("SITE: "))
                {
                    var siteName = tpsRow.Replace("SITE: ", string.Empty);
                    tpsFile.OriginalPointName = siteName;
                    tpsFile.PointName = siteName;
                    continue;
                }

                if (tpsRow.StartsWith("ANTENNA: "))
                {
                    // An antenna is only set when its FullName equals the preview text exactly;
                    // otherwise AntennaType stays unset and conversion will ask for it.
                    var antenna = GetAntennas().FirstOrDefault(x => string.Equals(x.FullName, tpsRow.Replace("ANTENNA: ", string.Empty)));
                    if (antenna != null)
                    {
                        tpsFile.OriginalAntennaType = antenna.FullName;
                        tpsFile.AntennaType = antenna.FullName;
                    }
                    continue;
                }

                if (tpsRow.StartsWith("GEO: "))
                {
                    tpsFile.PointGeo = tpsRow.Replace("GEO: ", string.Empty);
                    continue;
                }

                if (tpsRow.StartsWith("FIRST EPOCH: "))
                {
                    tpsFile.StartTime = DateTime.Parse(tpsRow.Replace("FIRST EPOCH: ", string.Empty));
                    continue;
                }

                if (tpsRow.StartsWith("LAST EPOCH: "))
                {
                    tpsFile.StopTime = DateTime.Parse(tpsRow.Replace("LAST EPOCH: ", string.Empty));
                    continue;
                }

                if (tpsRow.StartsWith("INTERVAL: "))
                {
                    // The interval is cut to a whole number, for example "15.0" gives "15" and
                    // "1.9" gives "1", to match the string values of the Interval combo column.
                    var interval = ((int)Convert.ToDouble(tpsRow.Replace("INTERVAL: ", string.Empty))).ToString();
                    tpsFile.OriginalInterval = interval;
                    tpsFile.Interval = interval;
                }
            }

            using (var reader = File.OpenText(path))
            {
                var index = 0;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the first 50 lines are scanned for the antenna height and receiver
                    // fields.
                    if (++index > 50)
                        break;

                    if (line.Contains("\"ANTENNA_IS_SLANT\"") || line.Contains("\"ANTENNA_IS_NOT_SLANT\""))
                    {
                        // Takes the first quoted number on the line, for example "1.5000" out of a
                        // line holding "1.5000" as its first quoted value.
                        var match = Regex.Match(line, @"\""([\d.]+)\""");
                        if (match.Success)
                        {
                            var height = Convert.ToDouble(match.Groups[1].Value);
                            tpsFile.OriginalAntennaHeight = height;
                            tpsFile.AntennaHeight = height;

                            // "ANTENNA_IS_NOT_SLANT" does not contain "ANTENNA_IS_SLANT", so this
                            // test tells the two lines apart.
                            var heightMethod = line.Contains("ANTENNA_IS_SLANT") ? Expression.SlantHeight : Expression.VerticalHeight;
                            tpsFile.OriginalAntennaHeightMethod = heightMethod;
                            tpsFile.AntennaHeightMethod = heightMethod;
                        }
                    }
                    else if (line.Contains("rcv/id"))
                    {
                        var match = Regex.Match(line, "rcv/id=\"(.*?)\"");

                        if (match.Success)
                        {
                            tpsFile.GpsId = match.Groups[1].Value;
                        }
                    }
                    else if (line.Contains("rcv/sn"))
                    {
                        var match = Regex.Match(line, "rcv/sn=\"(.*?)\"");

                        if (match.Success)
                        {
                            tpsFile.GpsSerialNumber = match.Groups[1].Value;
                        }
                    }
                }

                return tpsFile;
            }
        }

        /// <summary>
        /// New files are appended after the existing ones, so the dedup in RefreshTpsFiles keeps
        /// the older entry when a path is loaded twice.
        /// </summary>
        private void AddTpsFiles(IEnumerable<Message> files)
        {
            GetRawFiles().AddRange(files);
            RefreshTpsFiles();
        }

        private void RefreshTpsFiles()
        {
            // Keeps one file per TpsPath, the first in list order; the dropped duplicates never
            // get an id or a pin.
            SetRawFiles(GetRawFiles().GroupBy(x => x.TpsPath).Select(x => x.First()).ToList());

            // Only files still at Id -1 get a new id and a pin; files already numbered keep
            // theirs, so ids are not reused.
            foreach (var tpsFile in GetRawFiles().Where(x => x.Id == -1))
            {
                tpsFile.Id = ++fileIdCounter;

                if (tpsFile.PointGeo == null)
                    continue;

                // PointGeo is split on spaces; the first two parts become the pin's PointG and
                // anything after them is not used. With fewer than two parts the file gets an id
                // but no pin.
                var coordinates = Listener.SplitOnSpace(tpsFile.PointGeo);
                if (coordinates.Length <= 1)
                    continue;

                var mapPin = new Registry(new PointG(Convert.ToDouble(coordinates[0]),
                    Convert.ToDouble(coordinates[1])))
                {
                    // Each pin gets a random color so nearby points can be told apart.
                    BackColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)),
                    Text = tpsFile.Id.ToString(),
                    ToolTipText = tpsFile.PointName
                };

                mapMain.Layers[0].Add(mapPin);
            }

            gridViewMain.DataSource = null;
            gridViewMain.DataSource = GetRawFiles();

            UpdateFileCount();
        }
        
        /// <summary>
        /// Reads every path on a worker thread, then adds the results on the UI thread after the
        /// await. The finally block hides the progress bar even when a read throws.
        /// </summary>
        private async Task ImportFilesAsync(IReadOnlyList<string> paths)
        {
            try
            {
                var list = new List<Message>();

                progressBarLoading.Value1 = 0;
                progressBarLoading.Visibility = ElementVisibility.Visible;
                commandBarSeparator1.Visibility = ElementVisibility.Visible;

                await Task.Run(delegate
                {
                    for (var i = 0; i < paths.Count; i++)
                    {
                        list.Add(ReadTpsFile(paths[i]));
                        // Percent done, for example 1, 2 and 3 of 3 files give 33, 66 and 100; the
                        // bar is set on the UI thread.
                        Invoke((Action)(() => progressBarLoading.Value1 = (i + 1) * 100 / paths.Count));
                    }
                });

                if (list.Count > 0)
                {
                    AddTpsFiles(list);
                }
            }
            finally
            {
                progressBarLoading.Visibility = ElementVisibility.Collapsed;
                commandBarSeparator1.Visibility = ElementVisibility.Collapsed;
            }
        }
        
        /// <summary>
        /// Runs an export action against a folder the user picks, with the main panel disabled so
        /// the lists cannot be changed while the worker uses them. On success the folder is opened
        /// through the shell; a cancelled dialog does nothing.
        /// </summary>
        private async Task ExportAsync(Action<string> method)
        {
            using (var dialog = new CommonOpenFileDialog() { IsFolderPicker = true, Multiselect = false })
            {
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() != CommonFileDialogResult.Ok)
                    return;

                try
                {
                    panelMain.Enabled = false;
                    progressBarLoading.Value1 = 0;
                    progressBarLoading.Visibility = ElementVisibility.Visible;
                    commandBarSeparator1.Visibility = ElementVisibility.Visible;

                    await Task.Run(() => method.Invoke(dialog.FileName));

                    Process.Start(dialog.FileName);
                }
                finally
                {
                    panelMain.Enabled = true;
                    progressBarLoading.Visibility = ElementVisibility.Collapsed;
                    commandBarSeparator1.Visibility = ElementVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// First throws when no file has the id, so callers pass ids taken from grid rows.
        /// </summary>
        private Message GetRawFile(int id)
        {
            return GetRawFiles().First(x => x.Id == id);
        }

        private bool IsSelectedRinexVersion(RadItem item)
        {
            return item.Text == dropDownListRinexVersion.SelectedItem.Text;
        }

        /// <summary>
        /// The row count is read again through Invoke on every pass, while the file itself is taken
        /// from rawFiles by the same index.
        /// </summary>
        private void ConvertAllFiles(string outputFolder)
        {
            // Runs on a worker thread: the grid and the progress bar are reached on the UI thread.
            for (var index = 0; index < (int)Invoke((Func<int>)(() => gridViewMain.Rows.Count)); index++)
            {
                ConvertToRinex(GetRawFiles()[index], outputFolder);
                Invoke((Action)(() => progressBarLoading.Value1 = (index + 1) * 100 / gridViewMain.Rows.Count));
            }
        }

        private void MergeAllFiles(string outputFolder)
        {
            // Files are passed to the converter in order of start time, and of stop time for equal
            // starts.
            var files = GetMergeFiles().OrderBy(x => x.StartTime).ThenBy(x => x.StopTime).ToList();

            RunConverter(files, outputFolder, true);
            // The merge is one converter run, so the bar goes straight to 100.
            Invoke((Action)(() => progressBarLoading.Value1 = 100));
        }

        private void ConvertToRinex(Message file, string outputFolder)
        {
            RunConverter(new List<Message> { file }, outputFolder, false);
        }

        /// <summary>
        /// Builds "-v &lt;version&gt; [-c] --no-cnav -M "name" -A "type" -I interval -i "path" … -o
        /// "folder" [--merge]" from the first file and the listed paths, runs the converter and
        /// waits for it. Then it finds the observation file named on standard error and rewrites
        /// its antenna height.
        /// </summary>
        private void RunConverter(IReadOnlyList<Message> files, string outputFolder, bool merge = true)
        {
            var firstFile = files[0];
            var builder = new StringBuilder();

            // Called on a worker thread, so the controls are read on the UI thread.
            Listener.AppendWithSpace(builder, $"-v {Invoke((Func<object>)(() => dropDownListRinexVersion.SelectedItem))}");

            if ((bool)Invoke((Func<bool>)(() => checkBoxGenerateCompactRinex.IsChecked)))
            {
                Listener.AppendWithSpace(builder, "-c");
            }

            Listener.AppendWithSpace(builder, "--no-cnav");
            // Quotes are taken out of the point name so it cannot end the quoted argument early.
            Listener.AppendWithSpace(builder, "-M \"" + firstFile.PointName?.Replace("\"", string.Empty) + "\"");
            Listener.AppendWithSpace(builder, "-A \"" + firstFile.AntennaType + "\"");
            Listener.AppendWithSpace(builder, "-I " + firstFile.Interval);
            Listener.AppendWithSpace(builder, "-i");

            foreach (var tpsFile in files)
            {
                Listener.AppendWithSpace(builder, "\"" + tpsFile.TpsPath + "\"");
            }

            Listener.AppendWithSpace(builder, "-o \"" + outputFolder + "\"");

            if (merge)
            {
                builder.Append("--merge");
            }

            var startInfo = new ProcessStartInfo(Expression.ConverterPath)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                ErrorDialog = false,
                Arguments = builder.ToString()
            };

            var result = Context.RunAsync(startInfo).Result;
            var outputFilePath = FindObservationFile(result.GetStandardError(), outputFolder);

            UpdateAntennaHeight(firstFile, outputFilePath);
        }

        /// <summary>
        /// Recomputes the height for the RINEX header from the file's height, method and the
        /// matching antenna's offsets; nothing is written if the file or antenna is not found.
        /// </summary>
        private void UpdateAntennaHeight(Message file, string rinexPath)
        {
            if (!File.Exists(rinexPath))
                return;

            var antenna = GetAntennas().FirstOrDefault(x => x.FullName == file.AntennaType);
            if (antenna == null)
                return;

            var height = file.AntennaHeight;

            if (file.AntennaHeightMethod == Expression.SlantHeight)
            {
                var vertical = antenna.GetThirdOffset();
                var horizontal = antenna.GetFirstOffset();
                var measured = antenna.GetSecondOffset();

                // Slant example: height 1.5, vertical 0.1, measured 0.05, horizontal 0.02 gives
                // √(2.25 − 0.01) + 0.05 − 0.02 ≈ 1.5267. A vertical height is used as it is.
                height = Math.Sqrt(height * height - vertical * vertical) + measured - horizontal;
            }

            // If the slant is shorter than the vertical term, the square root is NaN. In that case
            // 0 is written instead, rounded to 4 decimals through Listener.ToFixed.
            WriteAntennaHeight(rinexPath, Listener.ToFixed(double.IsNaN(height) ? 0 : height, 4));
        }
        
        /// <summary>
        /// Rebuilds the whole file in memory, swapping the first number on each matching header
        /// line for the new height.
        /// </summary>
        private void WriteAntennaHeight(string rinexPath, string height)
        {
            var builder = new StringBuilder();

            using (var reader = new StreamReader(rinexPath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Contains("ANTENNA: DELTA H/E/N"))
                    {
                        // Group 1 keeps the leading spaces and group 3 keeps the text after the
                        // number, so only the height value changes.
                        var regex = new Regex(@"^(\s+)([\d\.]+)(.*ANTENNA: DELTA H\/E\/N$)");

                        var match = regex.Match(line);

                        if (match.Success)
                        {
                            height = match.Groups[1].Value + height + match.Groups[3].Value;
                            builder.AppendLine(height);
                        }
                        else
                        {
                            builder.AppendLine(line);
                        }
                    }
                    else
                    {
                        builder.AppendLine(line);
                    }
                }

                // The reader is closed first because the same file is overwritten while still
                // inside the using block.
                reader.Close();
                File.WriteAllText(rinexPath, builder.ToString());
            }
        }
        
        /// <summary>
        /// Takes the first standard-error line that starts with "obs: " and ends in "o" or "d", and
        /// joins the rest of it to the output folder. With no such line the empty path is returned.
        /// </summary>
        private string FindObservationFile(IEnumerable<string> outputLines, string outputFolder)
        {
            var path = string.Empty;

            foreach (var line in outputLines)
            {
                if (!line.StartsWith("obs: ") || !line.EndsWith("o") && !line.EndsWith("d"))
                    continue;

                path = Path.Combine(outputFolder, line.Replace("obs: ", string.Empty));
                break;
            }

            return path;
        }
        
        private void UpdateFileCount()
        {
            labelFileCount.Text = $"Dosya Sayısı: {GetRawFiles().Count}";
        }
        
        /// <summary>
        /// Copies an edited value into every selected cell of the same column, so one edit fills
        /// many rows. Setting cellInfo.Value raises CellValueChanged again, and the isUpdatingCells
        /// flag stops that nested call; the finally block clears the flag even on error.
        /// </summary>
        private void ApplyValueToSelectedCells(RadGridView grid, GridViewCellEventArgs e, bool updateMap = false)
        {
            if (isUpdatingCells) return;

            try
            {
                isUpdatingCells = true;

                // When the column has no "PointName" column to compare with, the null index never
                // equals e.ColumnIndex, so pins are left alone.
                var isPointNameColumn = grid.Columns.FirstOrDefault(x => x.Name == "PointName")?.Index == e.ColumnIndex;

                foreach (var cellInfo in grid.SelectedCells.Where(x => x.ColumnInfo.Index == e.ColumnIndex))
                {
                    cellInfo.Value = e.Value;

                    if (!isPointNameColumn || !updateMap)
                        continue;

                    var id = cellInfo.RowInfo.Cells["Id"].Value.ToString();
                    var pin = mapMain.Layers[0].FirstOrDefault(x => x.Text == id);

                    if (pin == null)
                        continue;

                    // Pin tooltips follow the new point name; a null value gives an empty tooltip.
                    pin.ToolTipText = e.Value != null ? e.Value.ToString() : string.Empty;
                }
            }
            finally
            {
                isUpdatingCells = false;
            }
        }
        #endregion

        #region Themes

        /// <summary>
        /// The handler is attached before the theme is set so that the assignment below can reach
        /// it. A stored name that is neither theme falls back to the light theme.
        /// </summary>
        private void InitializeTheme()
        {
            ThemeResolutionService.ApplicationThemeChanged += ThemeResolutionService_ApplicationThemeChanged;

            var selectedTheme = Settings.Default.Theme;

            if (selectedTheme != Expression.LightTheme && selectedTheme != Expression.DarkTheme)
            {
                selectedTheme = Expression.LightTheme;
            }

            ThemeResolutionService.ApplicationThemeName = selectedTheme;
        }
        
        #endregion

        #region Controls
        
        /// <summary>
        /// Column generation is off so only the designer's columns show. The antenna column stores
        /// FullName and shows DisplayName, which makes AntennaType hold the same key that
        /// ReadTpsFile and UpdateAntennaHeight look up.
        /// </summary>
        private void InitializeGrid(RadGridView grid)
        {
            grid.AutoGenerateColumns = false;

            ((GridViewComboBoxColumn)grid.Columns["AntennaType"]).DataSource = GetAntennas();
            ((GridViewComboBoxColumn)grid.Columns["AntennaType"]).ValueMember = "FullName";
            ((GridViewComboBoxColumn)grid.Columns["AntennaType"]).DisplayMember = "DisplayName";
            ((GridViewComboBoxColumn)grid.Columns["AntennaHeightMethod"]).DataSource = new[] { Expression.VerticalHeight, Expression.SlantHeight };
            ((GridViewComboBoxColumn)grid.Columns["Interval"]).DataSource = new[] { "1", "5", "10", "15", "30", "60" };
        }
        
        /// <summary>
        /// Map tiles come from a Bing REST provider with a local file cache under data\cache. The
        /// "Default" layer added here is Layers[0], which every pin lookup uses.
        /// </summary>
        private void InitializeMap()
        {
            var provider = new BingRestMapProvider
            {
                UseSession = true,
                BingKey = "YOUR_BING_MAPS_KEY",
                CacheProvider = new LocalFileCacheProvider("data\\cache")
            };

            mapMain.Providers.Add(provider);

            mapMain.Layers.Add(new MapLayer("Default"));
            mapMain.BringIntoView(new PointG(46, 13));
            mapMain.Zoom(5);
        }

        /// <summary>
        /// Keeps the label color and the dark menu check in line with the active theme and stores
        /// its name in settings. Save runs in finally, so it is called even when an earlier line
        /// throws.
        /// </summary>
        private void ThemeResolutionService_ApplicationThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            try
            {
                var selectedTheme = ThemeResolutionService.ApplicationThemeName;

                if (selectedTheme == Expression.DarkTheme)
                {
                    labelMergeWarningMessage.ForeColor = Color.White;
                    Params.CheckOnly(menuItemFluentDarkTheme);
                }
                else
                {
                    labelMergeWarningMessage.ForeColor = Color.Red;
                }

                Settings.Default.Theme = selectedTheme;
            }
            finally
            {
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Disposes the container that holds the context menus before the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. Both grids get the same 13 columns; the AntennaHeight
        /// column is limited to 0–10 with 4 decimals. Control Names set here, such as
        /// "MenuItemJumpToLocation", are used as lookup keys elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Base));
            this.fluentDarkTheme = new Telerik.WinControls.Themes.FluentDarkTheme();
            this.fluentTheme = new Telerik.WinControls.Themes.FluentTheme();
            this.menuItemFile = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemImportFile = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemImportFromFolder = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRemoveSelectedFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRemoveAllFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemOptions = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinexVersion = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex210 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex211 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex212 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex300 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex301 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex302 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex303 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemRinex304 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemGenerateCompactRinex = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemTheme = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemFluentTheme = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemFluentDarkTheme = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemExit = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.pageViewPageMap = new Telerik.WinControls.UI.RadPageViewPage();
            this.mapMain = new Telerik.WinControls.UI.RadMap();
            this.panelMapTop = new Telerik.WinControls.UI.RadPanel();
            this.checkBoxShowPointName = new Telerik.WinControls.UI.RadCheckBox();
            this.pageViewPageRawData = new Telerik.WinControls.UI.RadPageViewPage();
            this.gridViewMain = new Telerik.WinControls.UI.RadGridView();
            this.panelBottom = new Telerik.WinControls.UI.RadPanel();
            this.labelMergeWarningMessage = new Telerik.WinControls.UI.RadLabel();
            this.buttonConvertSelectedFilesToRinex = new Telerik.WinControls.UI.RadButton();
            this.buttonConvertAllToRinex = new Telerik.WinControls.UI.RadButton();
            this.statusStripMain = new Telerik.WinControls.UI.RadStatusStrip();
            this.progressBarLoading = new Telerik.WinControls.UI.RadProgressBarElement();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.labelFileCount = new Telerik.WinControls.UI.RadLabelElement();
            this.pageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.pageViewPageMerge = new Telerik.WinControls.UI.RadPageViewPage();
            this.gridViewMerge = new Telerik.WinControls.UI.RadGridView();
            this.panelMergeBottom = new Telerik.WinControls.UI.RadPanel();
            this.buttonMergeAll = new Telerik.WinControls.UI.RadButton();
            this.panelTop = new Telerik.WinControls.UI.RadPanel();
            this.buttonImportFromFolder = new Telerik.WinControls.UI.RadButton();
            this.buttonImportFile = new Telerik.WinControls.UI.RadButton();
            this.checkBoxGenerateCompactRinex = new Telerik.WinControls.UI.RadCheckBox();
            this.dropDownListRinexVersion = new Telerik.WinControls.UI.RadDropDownList();
            this.labelRinexVersion = new Telerik.WinControls.UI.RadLabel();
            this.contextMenuMain = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.menuItemJumpToLocation = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemOpenFileLocation = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemConvertSelectedFilesToRinex = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItemMergeSelectedFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemRemoveSelectedFiles2 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuMain = new Telerik.WinControls.UI.RadMenu();
            this.panelMain = new Telerik.WinControls.UI.RadPanel();
            this.contextMenuMerge = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.menuItemJumpToLocationMerge = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem1Merge = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemOpenFileLocationMerge = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem2Merge = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemMergeAllFiles = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSeparatorItem3Merge = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItemRemoveSelectedFilesMerge = new Telerik.WinControls.UI.RadMenuItem();
            this.pageViewPageMap.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mapMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMapTop)).BeginInit();
            this.panelMapTop.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxShowPointName)).BeginInit();
            this.pageViewPageRawData.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMain.MasterTemplate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.labelMergeWarningMessage)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonConvertSelectedFilesToRinex)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonConvertAllToRinex)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.statusStripMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageViewMain)).BeginInit();
            this.pageViewMain.SuspendLayout();
            this.pageViewPageMerge.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMerge)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMerge.MasterTemplate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMergeBottom)).BeginInit();
            this.panelMergeBottom.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonMergeAll)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonImportFromFolder)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonImportFile)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxGenerateCompactRinex)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dropDownListRinexVersion)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.labelRinexVersion)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.menuMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // menuItemFile
            // 
            this.menuItemFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemImportFile,
            this.menuItemImportFromFolder,
            this.menuItemRemoveSelectedFiles,
            this.menuItemRemoveAllFiles});
            this.menuItemFile.Name = "MenuItemFile";
            this.menuItemFile.Text = "Dosya";
            // 
            // menuItemImportFile
            // 
            this.menuItemImportFile.Name = "MenuItemImportFile";
            this.menuItemImportFile.Text = "Dosya Ekle";
            this.menuItemImportFile.Click += new global::System.EventHandler(this.ImportFile_Click);
            // 
            // menuItemImportFromFolder
            // 
            this.menuItemImportFromFolder.Name = "MenuItemImportFromFolder";
            this.menuItemImportFromFolder.Text = "Klasörden Dosya Ekle";
            this.menuItemImportFromFolder.Click += new global::System.EventHandler(this.ImportFromFolder_Click);
            // 
            // menuItemRemoveSelectedFiles
            // 
            this.menuItemRemoveSelectedFiles.Name = "MenuItemRemoveSelectedFiles";
            this.menuItemRemoveSelectedFiles.Text = "Seçilen Dosyaları Kaldır";
            this.menuItemRemoveSelectedFiles.Click += new global::System.EventHandler(this.RemoveSelectedFiles_Click);
            // 
            // menuItemRemoveAllFiles
            // 
            this.menuItemRemoveAllFiles.Name = "MenuItemRemoveAllFiles";
            this.menuItemRemoveAllFiles.Text = "Tüm Dosyaları Kaldır";
            this.menuItemRemoveAllFiles.Click += new global::System.EventHandler(this.RemoveAllFiles_Click);
            // 
            // menuItemOptions
            // 
            this.menuItemOptions.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemRinexVersion,
            this.menuItemGenerateCompactRinex,
            this.menuItemTheme});
            this.menuItemOptions.Name = "MenuItemOptions";
            this.menuItemOptions.Text = "Seçenekler";
            // 
            // menuItemRinexVersion
            // 
            this.menuItemRinexVersion.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemRinex210,
            this.menuItemRinex211,
            this.menuItemRinex212,
            this.menuItemRinex300,
            this.menuItemRinex301,
            this.menuItemRinex302,
            this.menuItemRinex303,
            this.menuItemRinex304});
            this.menuItemRinexVersion.Name = "MenuItemRinexVersion";
            this.menuItemRinexVersion.Text = "Rinex Sürümü";
            // 
            // menuItemRinex210
            // 
            this.menuItemRinex210.CheckOnClick = true;
            this.menuItemRinex210.Name = "MenuItemRinex210";
            this.menuItemRinex210.Text = "2.10";
            this.menuItemRinex210.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex211
            // 
            this.menuItemRinex211.CheckOnClick = true;
            this.menuItemRinex211.Name = "MenuItemRinex211";
            this.menuItemRinex211.Text = "2.11";
            this.menuItemRinex211.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex212
            // 
            this.menuItemRinex212.CheckOnClick = true;
            this.menuItemRinex212.Name = "MenuItemRinex212";
            this.menuItemRinex212.Text = "2.12";
            this.menuItemRinex212.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex300
            // 
            this.menuItemRinex300.CheckOnClick = true;
            this.menuItemRinex300.Name = "MenuItemRinex300";
            this.menuItemRinex300.Text = "3.00";
            this.menuItemRinex300.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex301
            // 
            this.menuItemRinex301.CheckOnClick = true;
            this.menuItemRinex301.Name = "MenuItemRinex301";
            this.menuItemRinex301.Text = "3.01";
            this.menuItemRinex301.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex302
            // 
            this.menuItemRinex302.CheckOnClick = true;
            this.menuItemRinex302.Name = "MenuItemRinex302";
            this.menuItemRinex302.Text = "3.02";
            this.menuItemRinex302.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex303
            // 
            this.menuItemRinex303.CheckOnClick = true;
            this.menuItemRinex303.Name = "MenuItemRinex303";
            this.menuItemRinex303.Text = "3.03";
            this.menuItemRinex303.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemRinex304
            // 
            this.menuItemRinex304.CheckOnClick = true;
            this.menuItemRinex304.Name = "MenuItemRinex304";
            this.menuItemRinex304.Text = "3.04";
            this.menuItemRinex304.Click += new global::System.EventHandler(this.RinexVersion_Click);
            // 
            // menuItemGenerateCompactRinex
            // 
            this.menuItemGenerateCompactRinex.CanFocus = false;
            this.menuItemGenerateCompactRinex.CheckOnClick = true;
            this.menuItemGenerateCompactRinex.Name = "MenuItemGenerateCompactRinex";
            this.menuItemGenerateCompactRinex.Text = "Compact Rinex Oluştur";
            this.menuItemGenerateCompactRinex.Click += new global::System.EventHandler(this.GenerateCompactRinexMenu_Click);
            // 
            // menuItemTheme
            // 
            this.menuItemTheme.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemFluentTheme,
            this.menuItemFluentDarkTheme});
            this.menuItemTheme.Name = "MenuItemTheme";
            this.menuItemTheme.Text = "Tema";
            // 
            // menuItemFluentTheme
            // 
            this.menuItemFluentTheme.CheckOnClick = true;
            this.menuItemFluentTheme.IsChecked = true;
            this.menuItemFluentTheme.Name = "MenuItemFluentTheme";
            this.menuItemFluentTheme.Text = "Fluent Theme";
            this.menuItemFluentTheme.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.menuItemFluentTheme.Click += new global::System.EventHandler(this.Theme_Click);
            // 
            // menuItemFluentDarkTheme
            // 
            this.menuItemFluentDarkTheme.CheckOnClick = true;
            this.menuItemFluentDarkTheme.Name = "MenuItemFluentDarkTheme";
            this.menuItemFluentDarkTheme.Text = "Fluent Dark Theme";
            this.menuItemFluentDarkTheme.Click += new global::System.EventHandler(this.Theme_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "MenuItemExit";
            this.menuItemExit.Text = "Çıkış";
            this.menuItemExit.Click += new global::System.EventHandler(this.Exit_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Name = "MenuItemAbout";
            this.menuItemAbout.Text = "Hakkında";
            this.menuItemAbout.Click += new global::System.EventHandler(this.About_Click);
            // 
            // pageViewPageMap
            // 
            this.pageViewPageMap.Controls.Add(this.mapMain);
            this.pageViewPageMap.Controls.Add(this.panelMapTop);
            this.pageViewPageMap.ItemSize = new global::System.Drawing.SizeF(47F, 29F);
            this.pageViewPageMap.Location = new global::System.Drawing.Point(6, 35);
            this.pageViewPageMap.Name = "PageViewPageMap";
            this.pageViewPageMap.Size = new global::System.Drawing.Size(1180, 437);
            this.pageViewPageMap.Text = "Harita";
            // 
            // mapMain
            // 
            this.mapMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mapMain.Location = new global::System.Drawing.Point(0, 35);
            this.mapMain.Name = "MapMain";
            this.mapMain.ShowSearchBar = false;
            this.mapMain.Size = new global::System.Drawing.Size(1180, 402);
            this.mapMain.TabIndex = 0;
            this.mapMain.ThemeName = "Fluent";
            // 
            // panelMapTop
            // 
            this.panelMapTop.Controls.Add(this.checkBoxShowPointName);
            this.panelMapTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelMapTop.Location = new global::System.Drawing.Point(0, 0);
            this.panelMapTop.Name = "PanelMapTop";
            this.panelMapTop.Size = new global::System.Drawing.Size(1180, 35);
            this.panelMapTop.TabIndex = 2;
            this.panelMapTop.ThemeName = "Fluent";
            // 
            // checkBoxShowPointName
            // 
            this.checkBoxShowPointName.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowPointName.Location = new global::System.Drawing.Point(1039, 8);
            this.checkBoxShowPointName.Name = "CheckBoxShowPointName";
            this.checkBoxShowPointName.Size = new global::System.Drawing.Size(119, 18);
            this.checkBoxShowPointName.TabIndex = 5;
            this.checkBoxShowPointName.Text = "Nokta Adını Göster";
            this.checkBoxShowPointName.ThemeName = "Fluent";
            this.checkBoxShowPointName.CheckStateChanged += new global::System.EventHandler(this.ShowPointName_CheckStateChanged);
            // 
            // pageViewPageRawData
            // 
            this.pageViewPageRawData.Controls.Add(this.gridViewMain);
            this.pageViewPageRawData.Controls.Add(this.panelBottom);
            this.pageViewPageRawData.ItemSize = new global::System.Drawing.SizeF(83F, 29F);
            this.pageViewPageRawData.Location = new global::System.Drawing.Point(6, 35);
            this.pageViewPageRawData.Name = "PageViewPageHamDatalar";
            this.pageViewPageRawData.Size = new global::System.Drawing.Size(1180, 437);
            this.pageViewPageRawData.Text = "Ham Datalar";
            // 
            // gridViewMain
            // 
            this.gridViewMain.AllowDrop = true;
            this.gridViewMain.BackColor = global::System.Drawing.Color.Black;
            this.gridViewMain.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.gridViewMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridViewMain.Font = new global::System.Drawing.Font("Segoe UI", 8.25F);
            this.gridViewMain.ForeColor = global::System.Drawing.Color.White;
            this.gridViewMain.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.gridViewMain.Location = new global::System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridViewMain.MasterTemplate.AllowAddNewRow = false;
            this.gridViewMain.MasterTemplate.AllowColumnChooser = false;
            this.gridViewMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridViewMain.MasterTemplate.AllowRowResize = false;
            this.gridViewMain.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gridViewMain.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disabled;
            this.gridViewMain.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disabled;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.MinWidth = 40;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 40;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "PointName";
            gridViewTextBoxColumn2.HeaderText = "Nokta Adı";
            gridViewTextBoxColumn2.MinWidth = 85;
            gridViewTextBoxColumn2.Name = "PointName";
            gridViewTextBoxColumn2.Width = 85;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "PointGeo";
            gridViewTextBoxColumn3.HeaderText = "Nokta Koordinatı";
            gridViewTextBoxColumn3.MaxWidth = 220;
            gridViewTextBoxColumn3.MinWidth = 210;
            gridViewTextBoxColumn3.Name = "PointGeo";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 210;
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "AntennaType";
            gridViewComboBoxColumn1.HeaderText = "Anten Tipi";
            gridViewComboBoxColumn1.MinWidth = 155;
            gridViewComboBoxColumn1.Name = "AntennaType";
            gridViewComboBoxColumn1.Width = 155;
            gridViewDecimalColumn1.DataType = typeof(double);
            gridViewDecimalColumn1.DecimalPlaces = 4;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "AntennaHeight";
            gridViewDecimalColumn1.HeaderText = "Anten Yüksekliği";
            gridViewDecimalColumn1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn1.MinWidth = 120;
            gridViewDecimalColumn1.Name = "AntennaHeight";
            gridViewDecimalColumn1.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            gridViewDecimalColumn1.Width = 120;
            gridViewComboBoxColumn2.EnableExpressionEditor = false;
            gridViewComboBoxColumn2.FieldName = "AntennaHeightMethod";
            gridViewComboBoxColumn2.HeaderText = "Anten Yük. Tipi";
            gridViewComboBoxColumn2.MinWidth = 110;
            gridViewComboBoxColumn2.Name = "AntennaHeightMethod";
            gridViewComboBoxColumn2.Width = 110;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.FieldName = "StartTime";
            gridViewTextBoxColumn4.HeaderText = "Başlangıç Zamanı";
            gridViewTextBoxColumn4.MaxWidth = 120;
            gridViewTextBoxColumn4.MinWidth = 110;
            gridViewTextBoxColumn4.Name = "StartTime";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 110;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.FieldName = "StopTime";
            gridViewTextBoxColumn5.HeaderText = "Bitiş Zamanı";
            gridViewTextBoxColumn5.MaxWidth = 120;
            gridViewTextBoxColumn5.MinWidth = 110;
            gridViewTextBoxColumn5.Name = "StopTime";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 110;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.FieldName = "Duration";
            gridViewTextBoxColumn6.HeaderText = "Süre";
            gridViewTextBoxColumn6.MaxWidth = 85;
            gridViewTextBoxColumn6.MinWidth = 75;
            gridViewTextBoxColumn6.Name = "Duration";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 75;
            gridViewComboBoxColumn3.EnableExpressionEditor = false;
            gridViewComboBoxColumn3.FieldName = "Interval";
            gridViewComboBoxColumn3.HeaderText = "Kayıt Aralığı (sn)";
            gridViewComboBoxColumn3.MinWidth = 100;
            gridViewComboBoxColumn3.Name = "Interval";
            gridViewComboBoxColumn3.Width = 100;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.FieldName = "GpsId";
            gridViewTextBoxColumn7.HeaderText = "Gps Id";
            gridViewTextBoxColumn7.MinWidth = 100;
            gridViewTextBoxColumn7.Name = "GpsId";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn8.EnableExpressionEditor = false;
            gridViewTextBoxColumn8.FieldName = "GpsSerialNumber";
            gridViewTextBoxColumn8.HeaderText = "Gps Seri No";
            gridViewTextBoxColumn8.MinWidth = 100;
            gridViewTextBoxColumn8.Name = "GpsSerialNumber";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn9.EnableExpressionEditor = false;
            gridViewTextBoxColumn9.FieldName = "TpsPath";
            gridViewTextBoxColumn9.HeaderText = "Dosya Yolu";
            gridViewTextBoxColumn9.MinWidth = 100;
            gridViewTextBoxColumn9.Name = "TpsPath";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 100;
            this.gridViewMain.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewComboBoxColumn1,
            gridViewDecimalColumn1,
            gridViewComboBoxColumn2,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewComboBoxColumn3,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9});
            this.gridViewMain.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridViewMain.MasterTemplate.MultiSelect = true;
            this.gridViewMain.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.CellSelect;
            this.gridViewMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridViewMain.Name = "GridViewMain";
            this.gridViewMain.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.gridViewMain.ShowGroupPanel = false;
            this.gridViewMain.Size = new global::System.Drawing.Size(1180, 387);
            this.gridViewMain.TabIndex = 2;
            this.gridViewMain.ThemeName = "Fluent";
            this.gridViewMain.UseScrollbarsInHierarchy = true;
            this.gridViewMain.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_CellFormatting);
            this.gridViewMain.UserDeletingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.GridViewMain_UserDeletingRow);
            this.gridViewMain.UserDeletedRow += new Telerik.WinControls.UI.GridViewRowEventHandler(this.GridViewMain_UserDeletedRow);
            this.gridViewMain.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GridViewMain_CellValueChanged);
            this.gridViewMain.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.GridViewMain_ContextMenuOpening);
            this.gridViewMain.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.GridViewMain_DragDrop);
            this.gridViewMain.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.GridViewMain_DragEnter);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelMergeWarningMessage);
            this.panelBottom.Controls.Add(this.buttonConvertSelectedFilesToRinex);
            this.panelBottom.Controls.Add(this.buttonConvertAllToRinex);
            this.panelBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new global::System.Drawing.Point(0, 387);
            this.panelBottom.Name = "PanelBottom";
            this.panelBottom.Size = new global::System.Drawing.Size(1180, 50);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.ThemeName = "Fluent";
            // 
            // labelMergeWarningMessage
            // 
            this.labelMergeWarningMessage.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelMergeWarningMessage.ForeColor = global::System.Drawing.Color.Red;
            this.labelMergeWarningMessage.Location = new global::System.Drawing.Point(6, 15);
            this.labelMergeWarningMessage.Name = "LabelMergeWarningMessage";
            this.labelMergeWarningMessage.Size = new global::System.Drawing.Size(466, 19);
            this.labelMergeWarningMessage.TabIndex = 3;
            this.labelMergeWarningMessage.Text = "Birleştirme sekmesine gönderirken dosyalardaki yaptığınız değişikler yok sayılacaktır!";
            // 
            // buttonConvertSelectedFilesToRinex
            // 
            this.buttonConvertSelectedFilesToRinex.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConvertSelectedFilesToRinex.Location = new global::System.Drawing.Point(762, 7);
            this.buttonConvertSelectedFilesToRinex.Name = "ButtonConvertSelectedFilesToRinex";
            this.buttonConvertSelectedFilesToRinex.Size = new global::System.Drawing.Size(200, 35);
            this.buttonConvertSelectedFilesToRinex.TabIndex = 1;
            this.buttonConvertSelectedFilesToRinex.Text = "Seçilen Dosyaları Rinex\'e Dönüştür";
            this.buttonConvertSelectedFilesToRinex.ThemeName = "Fluent";
            this.buttonConvertSelectedFilesToRinex.Click += new global::System.EventHandler(this.ConvertSelectedFilesToRinex_Click);
            // 
            // buttonConvertAllToRinex
            // 
            this.buttonConvertAllToRinex.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConvertAllToRinex.Location = new global::System.Drawing.Point(971, 7);
            this.buttonConvertAllToRinex.Name = "ButtonConvertAllToRinex";
            this.buttonConvertAllToRinex.Size = new global::System.Drawing.Size(200, 35);
            this.buttonConvertAllToRinex.TabIndex = 0;
            this.buttonConvertAllToRinex.Text = "Tüm Dosyaları Rinex\'e Dönüştür";
            this.buttonConvertAllToRinex.ThemeName = "Fluent";
            this.buttonConvertAllToRinex.Click += new global::System.EventHandler(this.ConvertAllToRinex_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.progressBarLoading,
            this.commandBarSeparator1,
            this.labelFileCount});
            this.statusStripMain.Location = new global::System.Drawing.Point(0, 553);
            this.statusStripMain.Name = "StatusStripMain";
            this.statusStripMain.Size = new global::System.Drawing.Size(1192, 24);
            this.statusStripMain.TabIndex = 3;
            this.statusStripMain.ThemeName = "Fluent";
            // 
            // progressBarLoading
            // 
            this.progressBarLoading.AutoSize = false;
            this.progressBarLoading.Bounds = new global::System.Drawing.Rectangle(0, 0, 100, 18);
            this.progressBarLoading.Name = "ProgressBarLoading";
            this.progressBarLoading.SeparatorColor1 = global::System.Drawing.Color.White;
            this.progressBarLoading.SeparatorColor2 = global::System.Drawing.Color.White;
            this.progressBarLoading.SeparatorColor3 = global::System.Drawing.Color.White;
            this.progressBarLoading.SeparatorColor4 = global::System.Drawing.Color.White;
            this.progressBarLoading.SeparatorGradientAngle = 0;
            this.progressBarLoading.SeparatorGradientPercentage1 = 0.4F;
            this.progressBarLoading.SeparatorGradientPercentage2 = 0.6F;
            this.progressBarLoading.SeparatorNumberOfColors = 2;
            this.statusStripMain.SetSpring(this.progressBarLoading, false);
            this.progressBarLoading.StepWidth = 14;
            this.progressBarLoading.SweepAngle = 90;
            this.progressBarLoading.Text = "";
            this.progressBarLoading.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.Name = "CommandBarSeparator1";
            this.statusStripMain.SetSpring(this.commandBarSeparator1, false);
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // labelFileCount
            // 
            this.labelFileCount.Name = "LabelFileCount";
            this.statusStripMain.SetSpring(this.labelFileCount, false);
            this.labelFileCount.Text = "Dosya Sayısı: 0";
            this.labelFileCount.TextWrap = true;
            // 
            // pageViewMain
            // 
            this.pageViewMain.Controls.Add(this.pageViewPageRawData);
            this.pageViewMain.Controls.Add(this.pageViewPageMerge);
            this.pageViewMain.Controls.Add(this.pageViewPageMap);
            this.pageViewMain.DefaultPage = this.pageViewPageRawData;
            this.pageViewMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pageViewMain.Location = new global::System.Drawing.Point(0, 75);
            this.pageViewMain.Name = "PageViewMain";
            this.pageViewMain.SelectedPage = this.pageViewPageRawData;
            this.pageViewMain.Size = new global::System.Drawing.Size(1192, 478);
            this.pageViewMain.TabIndex = 2;
            this.pageViewMain.ThemeName = "Fluent";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageViewMain.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageViewMain.GetChildAt(0))).ItemAlignment = Telerik.WinControls.UI.StripViewItemAlignment.Near;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageViewMain.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pageViewMain.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            // 
            // pageViewPageMerge
            // 
            this.pageViewPageMerge.Controls.Add(this.gridViewMerge);
            this.pageViewPageMerge.Controls.Add(this.panelMergeBottom);
            this.pageViewPageMerge.ItemSize = new global::System.Drawing.SizeF(130F, 29F);
            this.pageViewPageMerge.Location = new global::System.Drawing.Point(6, 35);
            this.pageViewPageMerge.Name = "PageViewPageMerge";
            this.pageViewPageMerge.Size = new global::System.Drawing.Size(1180, 437);
            this.pageViewPageMerge.Text = "Ham Data Birleştirme";
            // 
            // gridViewMerge
            // 
            this.gridViewMerge.AllowDrop = true;
            this.gridViewMerge.BackColor = global::System.Drawing.Color.Black;
            this.gridViewMerge.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.gridViewMerge.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridViewMerge.Font = new global::System.Drawing.Font("Segoe UI", 8.25F);
            this.gridViewMerge.ForeColor = global::System.Drawing.Color.White;
            this.gridViewMerge.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.gridViewMerge.Location = new global::System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridViewMerge.MasterTemplate.AllowAddNewRow = false;
            this.gridViewMerge.MasterTemplate.AllowColumnChooser = false;
            this.gridViewMerge.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridViewMerge.MasterTemplate.AllowRowResize = false;
            this.gridViewMerge.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gridViewMerge.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disabled;
            this.gridViewMerge.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disabled;
            gridViewTextBoxColumn10.AllowResize = false;
            gridViewTextBoxColumn10.DataType = typeof(int);
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.FieldName = "Id";
            gridViewTextBoxColumn10.HeaderText = "ID";
            gridViewTextBoxColumn10.MinWidth = 40;
            gridViewTextBoxColumn10.Name = "Id";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 40;
            gridViewTextBoxColumn11.EnableExpressionEditor = false;
            gridViewTextBoxColumn11.FieldName = "PointName";
            gridViewTextBoxColumn11.HeaderText = "Nokta Adı";
            gridViewTextBoxColumn11.MinWidth = 85;
            gridViewTextBoxColumn11.Name = "PointName";
            gridViewTextBoxColumn11.Width = 85;
            gridViewTextBoxColumn12.EnableExpressionEditor = false;
            gridViewTextBoxColumn12.FieldName = "PointGeo";
            gridViewTextBoxColumn12.HeaderText = "Nokta Koordinatı";
            gridViewTextBoxColumn12.MaxWidth = 220;
            gridViewTextBoxColumn12.MinWidth = 210;
            gridViewTextBoxColumn12.Name = "PointGeo";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 210;
            gridViewComboBoxColumn4.EnableExpressionEditor = false;
            gridViewComboBoxColumn4.FieldName = "AntennaType";
            gridViewComboBoxColumn4.HeaderText = "Anten Tipi";
            gridViewComboBoxColumn4.MinWidth = 155;
            gridViewComboBoxColumn4.Name = "AntennaType";
            gridViewComboBoxColumn4.Width = 155;
            gridViewDecimalColumn2.DataType = typeof(double);
            gridViewDecimalColumn2.DecimalPlaces = 4;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.FieldName = "AntennaHeight";
            gridViewDecimalColumn2.HeaderText = "Anten Yüksekliği";
            gridViewDecimalColumn2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            gridViewDecimalColumn2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn2.MinWidth = 120;
            gridViewDecimalColumn2.Name = "AntennaHeight";
            gridViewDecimalColumn2.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            gridViewDecimalColumn2.Width = 120;
            gridViewComboBoxColumn5.EnableExpressionEditor = false;
            gridViewComboBoxColumn5.FieldName = "AntennaHeightMethod";
            gridViewComboBoxColumn5.HeaderText = "Anten Yük. Tipi";
            gridViewComboBoxColumn5.MinWidth = 110;
            gridViewComboBoxColumn5.Name = "AntennaHeightMethod";
            gridViewComboBoxColumn5.Width = 110;
            gridViewTextBoxColumn13.EnableExpressionEditor = false;
            gridViewTextBoxColumn13.FieldName = "StartTime";
            gridViewTextBoxColumn13.HeaderText = "Başlangıç Zamanı";
            gridViewTextBoxColumn13.MaxWidth = 120;
            gridViewTextBoxColumn13.MinWidth = 110;
            gridViewTextBoxColumn13.Name = "StartTime";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 110;
            gridViewTextBoxColumn14.EnableExpressionEditor = false;
            gridViewTextBoxColumn14.FieldName = "StopTime";
            gridViewTextBoxColumn14.HeaderText = "Bitiş Zamanı";
            gridViewTextBoxColumn14.MaxWidth = 120;
            gridViewTextBoxColumn14.MinWidth = 110;
            gridViewTextBoxColumn14.Name = "StopTime";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 110;
            gridViewTextBoxColumn15.EnableExpressionEditor = false;
            gridViewTextBoxColumn15.FieldName = "Duration";
            gridViewTextBoxColumn15.HeaderText = "Süre";
            gridViewTextBoxColumn15.MaxWidth = 85;
            gridViewTextBoxColumn15.MinWidth = 75;
            gridViewTextBoxColumn15.Name = "Duration";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 75;
            gridViewComboBoxColumn6.EnableExpressionEditor = false;
            gridViewComboBoxColumn6.FieldName = "Interval";
            gridViewComboBoxColumn6.HeaderText = "Kayıt Aralığı (sn)";
            gridViewComboBoxColumn6.MinWidth = 100;
            gridViewComboBoxColumn6.Name = "Interval";
            gridViewComboBoxColumn6.Width = 100;
            gridViewTextBoxColumn16.EnableExpressionEditor = false;
            gridViewTextBoxColumn16.FieldName = "GpsId";
            gridViewTextBoxColumn16.HeaderText = "Gps Id";
            gridViewTextBoxColumn16.MinWidth = 100;
            gridViewTextBoxColumn16.Name = "GpsId";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 100;
            gridViewTextBoxColumn17.EnableExpressionEditor = false;
            gridViewTextBoxColumn17.FieldName = "GpsSerialNumber";
            gridViewTextBoxColumn17.HeaderText = "Gps Seri No";
            gridViewTextBoxColumn17.MinWidth = 100;
            gridViewTextBoxColumn17.Name = "GpsSerialNumber";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 100;
            gridViewTextBoxColumn18.EnableExpressionEditor = false;
            gridViewTextBoxColumn18.FieldName = "TpsPath";
            gridViewTextBoxColumn18.HeaderText = "Dosya Yolu";
            gridViewTextBoxColumn18.MinWidth = 100;
            gridViewTextBoxColumn18.Name = "TpsPath";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.Width = 100;
            this.gridViewMerge.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewComboBoxColumn4,
            gridViewDecimalColumn2,
            gridViewComboBoxColumn5,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewComboBoxColumn6,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18});
            this.gridViewMerge.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridViewMerge.MasterTemplate.MultiSelect = true;
            this.gridViewMerge.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.CellSelect;
            this.gridViewMerge.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gridViewMerge.Name = "GridViewMerge";
            this.gridViewMerge.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.gridViewMerge.ShowGroupPanel = false;
            this.gridViewMerge.Size = new global::System.Drawing.Size(1180, 387);
            this.gridViewMerge.TabIndex = 4;
            this.gridViewMerge.ThemeName = "Fluent";
            this.gridViewMerge.UseScrollbarsInHierarchy = true;
            this.gridViewMerge.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_CellFormatting);
            this.gridViewMerge.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GridViewMerge_CellValueChanged);
            this.gridViewMerge.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.GridViewMerge_ContextMenuOpening);
            // 
            // panelMergeBottom
            // 
            this.panelMergeBottom.Controls.Add(this.buttonMergeAll);
            this.panelMergeBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panelMergeBottom.Location = new global::System.Drawing.Point(0, 387);
            this.panelMergeBottom.Name = "radPanel1";
            this.panelMergeBottom.Size = new global::System.Drawing.Size(1180, 50);
            this.panelMergeBottom.TabIndex = 3;
            this.panelMergeBottom.ThemeName = "Fluent";
            // 
            // buttonMergeAll
            // 
            this.buttonMergeAll.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMergeAll.Location = new global::System.Drawing.Point(971, 7);
            this.buttonMergeAll.Name = "ButtonMergeAll";
            this.buttonMergeAll.Size = new global::System.Drawing.Size(200, 35);
            this.buttonMergeAll.TabIndex = 0;
            this.buttonMergeAll.Text = "Tüm Dosyaları Birleştir";
            this.buttonMergeAll.ThemeName = "Fluent";
            this.buttonMergeAll.Click += new global::System.EventHandler(this.MergeAll_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonImportFromFolder);
            this.panelTop.Controls.Add(this.buttonImportFile);
            this.panelTop.Controls.Add(this.checkBoxGenerateCompactRinex);
            this.panelTop.Controls.Add(this.dropDownListRinexVersion);
            this.panelTop.Controls.Add(this.labelRinexVersion);
            this.panelTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new global::System.Drawing.Point(0, 25);
            this.panelTop.Name = "PanelTop";
            this.panelTop.Size = new global::System.Drawing.Size(1192, 50);
            this.panelTop.TabIndex = 1;
            this.panelTop.ThemeName = "Fluent";
            // 
            // buttonImportFromFolder
            // 
            this.buttonImportFromFolder.Location = new global::System.Drawing.Point(155, 7);
            this.buttonImportFromFolder.Name = "ButtonImportFromFolder";
            this.buttonImportFromFolder.Size = new global::System.Drawing.Size(140, 35);
            this.buttonImportFromFolder.TabIndex = 1;
            this.buttonImportFromFolder.Text = "Klasörden Dosya Ekle";
            this.buttonImportFromFolder.ThemeName = "Fluent";
            this.buttonImportFromFolder.Click += new global::System.EventHandler(this.ImportFromFolder_Click);
            // 
            // buttonImportFile
            // 
            this.buttonImportFile.Location = new global::System.Drawing.Point(9, 7);
            this.buttonImportFile.Name = "ButtonImportFile";
            this.buttonImportFile.Size = new global::System.Drawing.Size(140, 35);
            this.buttonImportFile.TabIndex = 0;
            this.buttonImportFile.Text = "Dosya Ekle";
            this.buttonImportFile.ThemeName = "Fluent";
            this.buttonImportFile.Click += new global::System.EventHandler(this.ImportFile_Click);
            // 
            // checkBoxGenerateCompactRinex
            // 
            this.checkBoxGenerateCompactRinex.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxGenerateCompactRinex.Location = new global::System.Drawing.Point(1045, 16);
            this.checkBoxGenerateCompactRinex.Name = "CheckBoxGenerateCompactRinex";
            this.checkBoxGenerateCompactRinex.Size = new global::System.Drawing.Size(138, 18);
            this.checkBoxGenerateCompactRinex.TabIndex = 4;
            this.checkBoxGenerateCompactRinex.Text = "Compact Rinex Oluştur";
            this.checkBoxGenerateCompactRinex.ThemeName = "Fluent";
            this.checkBoxGenerateCompactRinex.CheckStateChanged += new global::System.EventHandler(this.GenerateCompactRinexCheckBox_CheckStateChanged);
            // 
            // dropDownListRinexVersion
            // 
            this.dropDownListRinexVersion.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownListRinexVersion.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "2.10";
            radListDataItem2.Text = "2.11";
            radListDataItem3.Text = "2.12";
            radListDataItem4.Text = "3.00";
            radListDataItem5.Text = "3.01";
            radListDataItem6.Text = "3.02";
            radListDataItem7.Text = "3.03";
            radListDataItem8.Text = "3.04";
            this.dropDownListRinexVersion.Items.Add(radListDataItem1);
            this.dropDownListRinexVersion.Items.Add(radListDataItem2);
            this.dropDownListRinexVersion.Items.Add(radListDataItem3);
            this.dropDownListRinexVersion.Items.Add(radListDataItem4);
            this.dropDownListRinexVersion.Items.Add(radListDataItem5);
            this.dropDownListRinexVersion.Items.Add(radListDataItem6);
            this.dropDownListRinexVersion.Items.Add(radListDataItem7);
            this.dropDownListRinexVersion.Items.Add(radListDataItem8);
            this.dropDownListRinexVersion.Location = new global::System.Drawing.Point(974, 13);
            this.dropDownListRinexVersion.Name = "DropDownListRinexVersion";
            this.dropDownListRinexVersion.Size = new global::System.Drawing.Size(65, 24);
            this.dropDownListRinexVersion.TabIndex = 3;
            this.dropDownListRinexVersion.ThemeName = "Fluent";
            this.dropDownListRinexVersion.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.RinexVersion_SelectedIndexChanged);
            // 
            // labelRinexVersion
            // 
            this.labelRinexVersion.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.labelRinexVersion.Location = new global::System.Drawing.Point(890, 16);
            this.labelRinexVersion.Name = "LabelRinexVersion";
            this.labelRinexVersion.Size = new global::System.Drawing.Size(78, 18);
            this.labelRinexVersion.TabIndex = 2;
            this.labelRinexVersion.Text = "Rinex Sürümü:";
            this.labelRinexVersion.ThemeName = "Fluent";
            // 
            // contextMenuMain
            // 
            this.contextMenuMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemJumpToLocation,
            this.menuSeparatorItem1,
            this.menuItemOpenFileLocation,
            this.menuSeparatorItem2,
            this.menuItemConvertSelectedFilesToRinex,
            this.menuItemMergeSelectedFiles,
            this.menuSeparatorItem3,
            this.menuItemRemoveSelectedFiles2});
            this.contextMenuMain.ThemeName = "Fluent";
            // 
            // menuItemJumpToLocation
            // 
            this.menuItemJumpToLocation.Name = "MenuItemJumpToLocation";
            this.menuItemJumpToLocation.Text = "Noktayı Haritada Göster";
            // 
            // menuSeparatorItem1
            // 
            this.menuSeparatorItem1.Name = "MenuSeparatorItem1";
            this.menuSeparatorItem1.Text = "MenuSeparatorItem1";
            this.menuSeparatorItem1.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItemOpenFileLocation
            // 
            this.menuItemOpenFileLocation.Name = "MenuItemOpenFileLocation";
            this.menuItemOpenFileLocation.Text = "Dosya Konumunu Aç";
            this.menuItemOpenFileLocation.Click += new global::System.EventHandler(this.OpenFileLocation_Click);
            // 
            // menuSeparatorItem2
            // 
            this.menuSeparatorItem2.Name = "MenuSeparatorItem2";
            this.menuSeparatorItem2.Text = "MenuSeparatorItem2";
            this.menuSeparatorItem2.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItemConvertSelectedFilesToRinex
            // 
            this.menuItemConvertSelectedFilesToRinex.Name = "MenuItemConvertSelectedFilesToRinex";
            this.menuItemConvertSelectedFilesToRinex.Text = "Seçilen Dosyaları Rinex\'e Dönüştür";
            // 
            // menuItemMergeSelectedFiles
            // 
            this.menuItemMergeSelectedFiles.Name = "MenuItemMergeSelectedFiles";
            this.menuItemMergeSelectedFiles.Text = "Seçilen Dosyaları Birleştirme Sekmesine Gönder";
            // 
            // menuSeparatorItem3
            // 
            this.menuSeparatorItem3.Name = "MenuSeparatorItem3";
            this.menuSeparatorItem3.Text = "MenuSeparatorItem3";
            this.menuSeparatorItem3.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItemRemoveSelectedFiles2
            // 
            this.menuItemRemoveSelectedFiles2.Name = "MenuItemRemoveSelectedFiles2";
            this.menuItemRemoveSelectedFiles2.Text = "Seçilen Dosyaları Kaldır";
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemFile,
            this.menuItemOptions,
            this.menuItemAbout,
            this.menuItemExit});
            this.menuMain.Location = new global::System.Drawing.Point(0, 0);
            this.menuMain.Name = "MenuMain";
            this.menuMain.Size = new global::System.Drawing.Size(1192, 25);
            this.menuMain.TabIndex = 0;
            this.menuMain.ThemeName = "Fluent";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.pageViewMain);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Controls.Add(this.menuMain);
            this.panelMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new global::System.Drawing.Point(0, 0);
            this.panelMain.Name = "PanelMain";
            this.panelMain.Size = new global::System.Drawing.Size(1192, 553);
            this.panelMain.TabIndex = 4;
            // 
            // contextMenuMerge
            // 
            this.contextMenuMerge.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItemJumpToLocationMerge,
            this.menuSeparatorItem1Merge,
            this.menuItemOpenFileLocationMerge,
            this.menuSeparatorItem2Merge,
            this.menuItemMergeAllFiles,
            this.menuSeparatorItem3Merge,
            this.menuItemRemoveSelectedFilesMerge});
            this.contextMenuMerge.ThemeName = "Fluent";
            // 
            // menuItemJumpToLocationMerge
            // 
            this.menuItemJumpToLocationMerge.Name = "MenuItemJumpToLocationMerge";
            this.menuItemJumpToLocationMerge.Text = "Noktayı Haritada Göster";
            this.menuItemJumpToLocationMerge.UseCompatibleTextRendering = false;
            // 
            // menuSeparatorItem1Merge
            // 
            this.menuSeparatorItem1Merge.Name = "MenuSeparatorItem1Merge";
            this.menuSeparatorItem1Merge.Text = "MenuSeparatorItem1";
            this.menuSeparatorItem1Merge.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.menuSeparatorItem1Merge.UseCompatibleTextRendering = false;
            // 
            // menuItemOpenFileLocationMerge
            // 
            this.menuItemOpenFileLocationMerge.Name = "MenuItemOpenFileLocationMerge";
            this.menuItemOpenFileLocationMerge.Text = "Dosya Konumunu Aç";
            this.menuItemOpenFileLocationMerge.UseCompatibleTextRendering = false;
            this.menuItemOpenFileLocationMerge.Click += new global::System.EventHandler(this.OpenFileLocation_Click);
            // 
            // menuSeparatorItem2Merge
            // 
            this.menuSeparatorItem2Merge.Name = "MenuSeparatorItem2Merge";
            this.menuSeparatorItem2Merge.Text = "MenuSeparatorItem2";
            this.menuSeparatorItem2Merge.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.menuSeparatorItem2Merge.UseCompatibleTextRendering = false;
            // 
            // menuItemMergeAllFiles
            // 
            this.menuItemMergeAllFiles.Name = "MenuItemMergeAllFiles";
            this.menuItemMergeAllFiles.Text = "Tüm Dosyaları Birleştir";
            this.menuItemMergeAllFiles.UseCompatibleTextRendering = false;
            // 
            // menuSeparatorItem3Merge
            // 
            this.menuSeparatorItem3Merge.Name = "MenuSeparatorItem3Merge";
            this.menuSeparatorItem3Merge.Text = "MenuSeparatorItem3";
            this.menuSeparatorItem3Merge.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.menuSeparatorItem3Merge.UseCompatibleTextRendering = false;
            // 
            // menuItemRemoveSelectedFilesMerge
            // 
            this.menuItemRemoveSelectedFilesMerge.Name = "MenuItemRemoveSelectedFilesMerge";
            this.menuItemRemoveSelectedFilesMerge.Text = "Seçilen Dosyaları Kaldır";
            this.menuItemRemoveSelectedFilesMerge.UseCompatibleTextRendering = false;
            // 
            // Base
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1192, 577);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStripMain);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new global::System.Drawing.Size(800, 400);
            this.Name = "FrmMain";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Velsalio Rinex Dönüştürücü v1.0";
            this.ThemeName = "Fluent";
            this.pageViewPageMap.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.mapMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMapTop)).EndInit();
            this.panelMapTop.ResumeLayout(false);
            this.panelMapTop.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxShowPointName)).EndInit();
            this.pageViewPageRawData.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMain.MasterTemplate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.labelMergeWarningMessage)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonConvertSelectedFilesToRinex)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonConvertAllToRinex)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.statusStripMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageViewMain)).EndInit();
            this.pageViewMain.ResumeLayout(false);
            this.pageViewPageMerge.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMerge.MasterTemplate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewMerge)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMergeBottom)).EndInit();
            this.panelMergeBottom.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonMergeAll)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonImportFromFolder)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonImportFile)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkBoxGenerateCompactRinex)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dropDownListRinexVersion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.labelRinexVersion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.menuMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
