/*
 * A Telerik WinForms main window that imports .tps raw data files, shows them in an editable grid
 * and as pins on a map, and runs an external converter to produce RINEX output, either one file at
 * a time or several merged into one. Importing runs the converter in a preview mode and scans the
 * file's own first lines to build one ListenerResolver per file. RefreshFiles then removes
 * duplicate paths, gives each new file an Id and a map pin whose Text is that Id, and rebinds the
 * grid. That Id links rows in both grids with the pins, so deleting rows, jumping to a location
 * and renaming all look each other up through it. Every conversion goes through
 * RunWithOutputFolderAsync, which asks for a folder and disables the main panel while ConvertAsync
 * builds the converter's command line and then rewrites the antenna height in the output header.
 * The merge tab holds clones of main-tab files, and MergeAllClick checks their metadata before
 * merging them in start-time order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace BelraRel
{
    public class Test : RadForm
    {
        /// <summary>
        /// Supplies the random pin colours in RefreshFiles; one instance is reused for every pin.
        /// </summary>
        readonly Random _random;
        /// <summary>
        /// Last Id handed out. It only increments, so Ids start at 1 and a removed file's Id is not
        /// reused during the session.
        /// </summary>
        private int _lastFileId;
        /// <summary>
        /// Set while ApplyValueToSelectedCells writes cells, so the CellValueChanged events raised
        /// by those writes return at once instead of recursing.
        /// </summary>
        private bool _isSyncingCells;
        /// <summary>
        /// Antenna specs loaded once in the constructor; used as the AntennaType combo source and
        /// matched by FullName when reading and correcting files.
        /// </summary>
        List<ErrorResolver> _antennaTypes;
        /// <summary>
        /// Files on the main tab. RefreshFiles replaces this list with a deduplicated copy, so any
        /// reference kept to the old list goes stale.
        /// </summary>
        List<ListenerResolver> _files;
        /// <summary>
        /// Clones queued for merging; each keeps the Id of the main-tab file it was copied from.
        /// </summary>
        List<ListenerResolver> _mergeFiles;
        private IContainer components;

        private FluentDarkTheme fluentDarkTheme;
        private FluentTheme fluentTheme;
        private RadMenuItem MenuItemFile;
        private RadMenuItem MenuItemOptions;
        private RadMenuItem MenuItemExit;
        private RadMenuItem MenuItemImportFile;
        private RadMenuItem MenuItemImportFromFolder;
        private RadMenuItem MenuItemRemoveSelectedFiles;
        private RadMenuItem MenuItemRemoveAllFiles;
        private RadMenuItem MenuItemRinexVersion;
        private RadMenuItem MenuItemRinex210;
        private RadMenuItem MenuItemRinex211;
        private RadMenuItem MenuItemRinex212;
        private RadMenuItem MenuItemRinex300;
        private RadMenuItem MenuItemRinex301;
        private RadMenuItem MenuItemRinex302;
        private RadMenuItem MenuItemRinex303;
        private RadMenuItem MenuItemRinex304;
        private RadMenuItem MenuItemGenerateCompactRinex;
        private RadMenuItem MenuItemTheme;
        private RadMenuItem MenuItemFluentTheme;
        private RadMenuItem MenuItemFluentDarkTheme;
        private RadPageViewPage PageViewPageMap;
        private RadPageViewPage PageViewPageHamDatalar;
        private RadPageView PageViewMain;
        private RadMap MapMain;
        private RadButton ButtonConvertAllToRinex;
        private RadPanel PanelTop;
        private RadStatusStrip StatusStripMain;
        private RadDropDownList DropDownListRinexVersion;
        private RadLabel LabelRinexVersion;
        private RadMenuItem MenuItemAbout;
        private RadContextMenu ContextMenuGrid;
        private RadMenuItem MenuItemRemoveSelectedFiles2;
        private RadMenuItem MenuItemConvertSelectedFilesToRinex;
        private RadMenuItem MenuItemMergeSelectedFiles;
        private RadCheckBox CheckBoxGenerateCompactRinex;
        private RadButton ButtonImportFromFolder;
        private RadButton ButtonImportFile;
        private RadPanel PanelBottom;
        private RadMenuSeparatorItem MenuSeparatorItem3;
        private RadMenuItem MenuItemJumpToLocation;
        private RadMenuSeparatorItem MenuSeparatorItem1;
        private RadLabelElement LabelFileCount;
        private CommandBarSeparator CommandBarSeparator1;
        private RadProgressBarElement ProgressBarLoading;
        private RadMenuSeparatorItem MenuSeparatorItem2;
        private RadMenuItem MenuItemOpenFileLocation;
        private RadPanel PanelMapTop;
        private RadCheckBox CheckBoxShowPointName;
        private RadMenu MenuMain;
        private RadPanel PanelMain;
        private RadButton ButtonConvertSelectedFilesToRinex;
        private RadGridView GridViewMain;
        private RadPageViewPage PageViewPageMerge;
        private RadGridView GridViewMerge;
        private RadPanel PanelMergeBottom;
        private RadButton ButtonMergeAll;
        private RadContextMenu ContextMenuMerge;
        private RadMenuItem MenuItemJumpToLocationMerge;
        private RadMenuSeparatorItem MenuSeparatorItem1Merge;
        private RadMenuItem MenuItemOpenFileLocationMerge;
        private RadMenuSeparatorItem MenuSeparatorItem2Merge;
        private RadMenuItem MenuItemMergeAllFiles;
        private RadMenuSeparatorItem MenuSeparatorItem3Merge;
        private RadMenuItem MenuItemRemoveSelectedFilesMerge;
        private RadLabel LabelMergeWarningMessage;

        public List<ErrorResolver> GetAntennaTypes()
        {
            return _antennaTypes;
        }

        public void SetAntennaTypes(List<ErrorResolver> value)
        {
            _antennaTypes = value;
        }

        public List<ListenerResolver> GetFiles()
        {
            return _files;
        }

        public void SetFiles(List<ListenerResolver> value)
        {
            _files = value;
        }

        public List<ListenerResolver> GetMergeFiles()
        {
            return _mergeFiles;
        }

        public void SetMergeFiles(List<ListenerResolver> value)
        {
            _mergeFiles = value;
        }

        /// <summary>
        /// Order matters: the lists and antenna types must exist before InitializeGrid binds the
        /// AntennaType column, and InitializeComponent must run before anything touches the
        /// controls.
        /// </summary>
        public Test()
        {
            _random = new Random();
            _antennaTypes = Server.LoadAntennas();
            _files = new List<ListenerResolver>();
            _mergeFiles = new List<ListenerResolver>();
            InitializeComponent();
            // Replaces the title that InitializeComponent sets.
            Text = Expression.TitleWithVersion;
            InitializeTheme();
            InitializeGrid(GridViewMain);
            InitializeGrid(GridViewMerge);
            InitializeMap();
            // Index 1 selects the second dropdown item, "2.11"; the SelectedIndexChanged handler
            // then checks the matching Options menu item.
            DropDownListRinexVersion.SelectedIndex = 1;
            // The context-menu items get their Click handlers here rather than in
            // InitializeComponent; the Jump and Remove items of both grids share one handler each,
            // which pick the grid from the active page.
            MenuItemJumpToLocation.Click += new EventHandler(JumpToLocationClick);
            MenuItemRemoveSelectedFiles2.Click += new EventHandler(RemoveSelectedFilesClick);
            MenuItemConvertSelectedFilesToRinex.Click += new EventHandler(ConvertSelectedFilesClick);
            MenuItemMergeSelectedFiles.Click += new EventHandler(MergeSelectedFilesClick);
            MenuItemJumpToLocationMerge.Click += new EventHandler(JumpToLocationClick);
            MenuItemRemoveSelectedFilesMerge.Click += new EventHandler(RemoveSelectedFilesClick);
            MenuItemMergeAllFiles.Click += new EventHandler(MergeAllClick);
        }

        /// <summary>
        /// Each step swallows its own errors, so a failure while upgrading settings doesn't stop
        /// the update check, and neither stops the form from loading.
        /// </summary>
        private async void FrmMainLoad(object sender, EventArgs e)
        {
            try
            {
                UpgradeSettings();
            }
            catch
            {
                //ignored
            }

            try
            {
                // A newer version is offered at start when the About box's setting is on; an
                // up-to-date or unreachable server shows nothing.
                if (Properties.Settings.Default.CheckUpdatesAtStartup)
                {
                    Observer.OfferUpdate(this, await Observer.DownloadUpdateInfoAsync());
                }
            }
            catch
            {
                //ignored
            }
        }
        /// <summary>
        /// Converts each selected row on its own, without merging, into one chosen folder.
        /// </summary>
        private async void ConvertSelectedFilesClick(object sender, EventArgs e)
        {
            if (GridViewMain.SelectedCells.Count > 0)
            {
                // Grouping by the Id cell collapses the many selected cells of one row into a
                // single Id, in the order the cells are listed; cells from rows with Ids 3, 3 and
                // 5 give [3, 5].
                var selectedIds =
                    (from x in GridViewMain.SelectedCells
                        group x by Convert.ToInt32(x.RowInfo.Cells["Id"].Value)
                        into x
                        select x.Key)
                    .ToList();
                List<ListenerResolver> selectedFiles =
                    (from x in selectedIds
                        select GetFileById(x))
                    .ToList();

                // Any selected row with an empty name or antenna blocks the whole batch, and
                // nothing is converted.
                if (selectedFiles.Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
                {
                    Server.ShowInfo(this, "Seçilen noktaların Nokta Adı boş!");
                }
                else if (selectedFiles.Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
                {
                    Server.ShowInfo(this, "Seçilen noktaların Anten Tipi boş!");
                }
                else
                {
                    await RunWithOutputFolderAsync(async delegate(string outputPath)
                    {
                        for (int i = 0; i < selectedIds.Count; i++)
                        {
                            await ConvertFileAsync(selectedFiles[i], outputPath);
                            // Progress after each file; with 4 files the bar reads 25, 50, 75 and
                            // 100.
                            ProgressBarLoading.Value1 = (i + 1) * 100 / selectedIds.Count;
                        }
                    });
                }
            }
        }

        private void MergeSelectedFilesClick(object sender, EventArgs e)
        {
            if (GridViewMain.SelectedCells.Count > 0)
            {
                var selectedIds =
                    GridViewMain.SelectedCells.GroupBy(x => Convert.ToInt32(x.RowInfo.Cells["Id"].Value)).ToList().Select(x => x.Key)
                        .ToList();

                foreach (var selectedId in selectedIds)
                {
                    // A clone is queued. GetOriginalPointName and related methods then reset the
                    // editable fields to their stored values, so grid edits made on the main tab
                    // are dropped, as the warning label says. Ids already in the merge list are
                    // skipped.
                    var mergeFile = (ListenerResolver)GetFiles().First(j => j.Id == selectedId).Clone();
                    if (GetMergeFiles().All(x => x.Id != mergeFile.Id))
                    {
                        mergeFile.PointName = mergeFile.GetOriginalPointName();
                        mergeFile.AntennaType = mergeFile.GetOriginalAntennaType();
                        mergeFile.AntennaHeight = mergeFile.GetOriginalAntennaHeight();
                        mergeFile.AntennaHeightMethod = mergeFile.GetOriginalAntennaHeightMethod();
                        mergeFile.Interval = mergeFile.GetOriginalInterval();
                        GetMergeFiles().Add(mergeFile);
                    }
                }

                // Assigning a different value first makes the second assignment a real change, so
                // the grid rebinds to the list's current contents even though it is the same list
                // object.
                GridViewMerge.DataSource = typeof(List<ListenerResolver>);
                GridViewMerge.DataSource = GetMergeFiles();
            }
        }

        /// <summary>
        /// Serves the File menu and both context menus. The grid is chosen by the page on display,
        /// so on the map page the main grid is used.
        /// </summary>
        private void RemoveSelectedFilesClick(object sender, EventArgs e)
        {
            var grid = GridViewMain;
            if (PageViewMain.SelectedPage == PageViewPageMerge)
                grid = GridViewMerge;

            if (grid.SelectedCells.Count > 0)
            {
                grid.GridViewElement.Navigator.DeleteSelectedRows();
            }
        }

        private void RemoveAllFilesClick(object sender, EventArgs e)
        {
            var grid = GridViewMain;
            if (PageViewMain.SelectedPage == PageViewPageMerge)
                grid = GridViewMerge;

            // Confirmation is asked only when the grid has rows; SelectAll followed by
            // DeleteSelectedRows removes them through the same call as a selective delete.
            if ((grid.Rows.Count > 0) && (Server.AskYesNo(this,
                    "Eklenen tüm dosyaları silmek istediğinize emin misiniz?") == DialogResult.Yes))
            {
                grid.GridViewElement.Navigator.SelectAll();
                grid.GridViewElement.Navigator.DeleteSelectedRows();
            }
        }

        /// <summary>
        /// Keeps the version menu and the dropdown in step: the item's text, such as "3.02",
        /// becomes the dropdown value, and the dropdown's change handler then checks this same
        /// item.
        /// </summary>
        private void RinexVersionMenuItemClick(object sender, EventArgs e)
        {
            var menuItem = (RadMenuItem)sender;
            Server.CheckOnly(menuItem);
            DropDownListRinexVersion.SelectedValue = menuItem.Text;
        }

        private void GenerateCompactRinexMenuItemClick(object sender, EventArgs e)
        {
            // The menu item and the check box mirror each other through this handler and
            // CompactRinexCheckStateChanged; ConvertAsync reads only the check box.
            CheckBoxGenerateCompactRinex.IsChecked = MenuItemGenerateCompactRinex.IsChecked;
        }

        private void ThemeMenuItemClick(object sender, EventArgs e)
        {
            var menuItem = (RadMenuItem)sender;
            Server.CheckOnly(menuItem);
            // The theme is chosen by whether the item's Name contains "Dark". Setting
            // ApplicationThemeName raises ApplicationThemeChanged, which stores the choice.
            ThemeResolutionService.ApplicationThemeName =
                menuItem.Name.Contains("Dark") ? Expression.DarkTheme : Expression.LightTheme;
        }

        private void AboutClick(object sender, EventArgs e)
        {
            Proc.GetInstance().ShowDialog();
        }

        private void ExitClick(object sender, EventArgs e)
        {
            // Only a Yes answer exits; any other answer leaves the application running.
            if (RadMessageBox.Show(this, "Programdan çıkış yapmak istiyor musunuz?", "Çıkış Yap", MessageBoxButtons.YesNo,
                    RadMessageIcon.Question) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private async void ImportFileClick(object sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog();
            // The filter defaults to .tps but also offers all files, so files with other
            // extensions can reach ReadTpsFileAsync from this dialog.
            dialog.Filter = "Tps dosyası (*.tps)|*.tps|Tüm dosyalar (*.*)|*.*";
            dialog.CheckFileExists = true;
            dialog.Multiselect = true;
            dialog.RestoreDirectory = true;
            if ((dialog.ShowDialog() == DialogResult.OK) && (dialog.FileNames.Length > 0))
            {
                await ImportFilesAsync(dialog.FileNames);
            }
        }

        private async void ImportFromFolderClick(object sender, EventArgs e)
        {
            using var dialog = new CommonOpenFileDialog
            {
                IsFolderPicker = true,
                Multiselect = false
            };
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // Searches the chosen folder and all its subfolders; a folder without .tps files
                // imports nothing.
                var files = Directory.GetFiles(dialog.FileName, "*.tps", SearchOption.AllDirectories);

                if (files.Length > 0)
                {
                    await ImportFilesAsync(files);
                }
            }
        }

        private void RinexVersionSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Checks the version menu item whose text equals the dropdown's selected text; with no
            // match the menu is left as it is.
            var menuItem =
                MenuItemRinexVersion.Items.FirstOrDefault(IsSelectedRinexVersion) as RadMenuItem;
            if (menuItem != null) Server.CheckOnly(menuItem);
        }

        private void CompactRinexCheckStateChanged(object sender, EventArgs e)
        {
            MenuItemGenerateCompactRinex.IsChecked = CheckBoxGenerateCompactRinex.IsChecked;
        }

        private void ShowPointNameCheckStateChanged(object sender, EventArgs e)
        {
            // Label visibility is a static switch on Mock, so it applies to every pin; Refresh
            // redraws the map so the change shows at once.
            Mock.SetShowLabels(CheckBoxShowPointName.Checked);
            MapMain.Refresh();
        }
        private void GridViewMainDragEnter(object sender, DragEventArgs e)
        {
            // Offers the copy cursor only for file drops; while the form can't take focus, Effect
            // is left unchanged.
            if (CanFocus)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }

                e.Effect = DragDropEffects.None;
            }
        }

        private async void GridViewMainDragDrop(object sender, DragEventArgs e)
        {
            if (CanFocus && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                var validFiles = new List<string>();

                foreach (var file in files)
                {
                    // Accepts files whose extension is .tps in any letter case and expands dropped
                    // folders recursively; anything else in the drop is ignored.
                    if (File.Exists(file) && string.Equals(Path.GetExtension(file), ".tps", StringComparison.InvariantCultureIgnoreCase))
                    {
                        validFiles.Add(file);
                    }
                    else if (Directory.Exists(file))
                    {
                        validFiles.AddRange(Directory.GetFiles(file, "*.tps", SearchOption.AllDirectories));
                    }
                }

                if (validFiles.Count > 0)
                {
                    await ImportFilesAsync(validFiles);
                }
            }
        }

        private void GridViewMainCellValueChanged(object sender, GridViewCellEventArgs e)
        {
            // An edit is copied to the other selected cells in its column; only the main grid also
            // updates pin tooltips.
            ApplyValueToSelectedCells(GridViewMain, e, true);
        }

        /// <summary>
        /// Before main rows are removed, this drops the pin whose Text is the row's Id and the
        /// merge-tab row with the same Id, so the map and the merge tab lose the same file.
        /// </summary>
        private void GridViewMainUserDeletingRow(object sender, GridViewRowCancelEventArgs e)
        {
            foreach (var row in e.Rows)
            {
                var id = row.Cells["Id"].Value.ToString();

                var pin = MapMain.Layers[0].FirstOrDefault(x => x.Text == id);
                if (pin != null)
                {
                    MapMain.Layers[0].Remove(pin);
                }

                var mergeRow = GridViewMerge.Rows.FirstOrDefault(x => x.Cells["Id"].Value.ToString() == id);
                if (mergeRow != null)
                {
                    GridViewMerge.Rows.Remove(mergeRow);
                }
            }
        }

        private void GridViewMainUserDeletedRow(object sender, GridViewRowEventArgs e)
        {
            // UpdateFileCount counts the bound list, not the grid rows.
            UpdateFileCount();
        }

        private void GridViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only data rows get a tooltip showing the cell's full text; header and other special
            // rows are skipped.
            if (e.Row is GridViewDataRowInfo)
            {
                e.CellElement.ToolTipText = e.CellElement.Text;
            }
        }

        private void GridViewMainContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            var grid = GridViewMain;
            if (PageViewMain.SelectedPage == PageViewPageMerge)
                grid = GridViewMerge;

            // Uses the current row, not the clicked cell, to decide whether Jump To is enabled.
            // Rows without coordinates have no pin, and an empty grid has no current row.
            string pointGeo = grid.CurrentRow?.Cells["PointGeo"].Value?.ToString();
            ContextMenuGrid.Items["MenuItemJumpToLocation"].Enabled = !string.IsNullOrWhiteSpace(pointGeo);
            // The same menu is returned for every click; only the Jump To item's enabled state
            // changes between openings.
            e.ContextMenu = ContextMenuGrid.DropDown;
        }

        private void GridViewMergeCellValueChanged(object sender, GridViewCellEventArgs e)
        {
            // Copies edits across selected cells as on the main tab, but pins are left alone
            // because updateMap is false.
            ApplyValueToSelectedCells(GridViewMerge, e, false);
        }

        private void GridViewMergeContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu = ContextMenuMerge.DropDown;
        }

        private void JumpToLocationClick(object sender, EventArgs e)
        {
            var grid = GridViewMain;
            if (PageViewMain.SelectedPage == PageViewPageMerge)
                grid = GridViewMerge;

            // With no current row the Id is null and the pin search finds nothing. Rows without
            // coordinates have no pin either, so the click does nothing for them.
            var id = grid.CurrentRow?.Cells["Id"].Value.ToString();
            bool IsPin(MapVisualElement x) => x.Text == id;
            var item = MapMain.Layers[0].FirstOrDefault(IsPin);
            if (item != null)
            {
                // Switches to the map page, brings the pin's bounds into view, then zooms to level
                // 13.
                PageViewMain.SelectedPage = PageViewPageMap;
                MapMain.BringIntoView(Server.GetPinBounds(item as MapPin));
                MapMain.Zoom(13, true);
            }
        }

        private void OpenFileLocationClick(object sender, EventArgs e)
        {

            var grid = GridViewMain;
            if (PageViewMain.SelectedPage == PageViewPageMerge)
                grid = GridViewMerge;

            // Uses the current row's TpsPath; with no current row path is null and nothing is
            // opened.
            var path = grid.CurrentRow?.Cells["TpsPath"].Value.ToString();
            if (path != null)
                Server.ShowInExplorer(path, false);
        }

        private async void ConvertAllClick(object sender, EventArgs e)
        {
            if (GridViewMain.Rows.Count > 0)
            {
                // Both field checks run before the confirmation; either empty field stops the run
                // with a message.
                if (GetFiles().Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
                {
                    Server.ShowInfo(this, "Yüklenen ham dataların Nokta Adı boş!");
                    return;
                }

                if (GetFiles().Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
                {
                    Server.ShowInfo(this, "Yüklenen ham dataların Anten Tipi boş!");
                    return;
                }

                if (Server.AskYesNo(this, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?") ==
                    DialogResult.No)
                    return;

                // ConvertAll runs inside the folder-dialog wrapper, which handles the progress bar
                // and the panel state.
                await RunWithOutputFolderAsync(ConvertAll);
            }
        }

        private async void MergeAllClick(object sender, EventArgs e)
        {
            // Fewer than two files are refused before any other check runs.
            if (GridViewMerge.Rows.Count < 2)
            {
                Server.ShowInfo(this, "Birleştirme işlemini başlatmak için en az 2 ham data yüklemelisiniz!");
                return;
            }

            // Checks run in order: at least 2 rows, no empty name or antenna, then every file must
            // match the first on name, antenna, height (compared with NearlyEquals), height
            // method, interval, receiver id and serial. The first mismatch stops the merge.
            if (GetMergeFiles().Count(x => string.IsNullOrWhiteSpace(x.PointName)) > 0)
            {
                Server.ShowInfo(this, "Yüklenen ham dataların Nokta Adı boş!");
                return;
            }

            if (GetMergeFiles().Count(x => string.IsNullOrWhiteSpace(x.AntennaType)) > 0)
            {
                Server.ShowInfo(this, "Yüklenen ham dataların Anten Tipi boş!");
                return;
            }

            var first = GetMergeFiles().First();
            if (GetMergeFiles().Count(x => x.PointName != first.PointName) > 0)
            {
                Server.ShowInfo(this, "Farklı nokta adlarına sahip dosyalar birleştirilemez!");
            }
            else if (GetMergeFiles().Count(x => x.AntennaType != first.AntennaType) > 0)
            {
                Server.ShowInfo(this, "Farklı anten tiplerine sahip dosyalar birleştirilemez!");

            }
            else if (GetMergeFiles().Count(x => !Listener.NearlyEquals(x.AntennaHeight, first.AntennaHeight)) > 0)
            {
                Server.ShowInfo(this, "Farklı anten yüksekliğine sahip dosyalar birleştirilemez!");
            }
            else if (GetMergeFiles().Count(x => x.AntennaHeightMethod != first.AntennaHeightMethod) > 0)
            {
                Server.ShowInfo(this, "Farklı anten tipi yüksekliğine sahip dosyalar birleştirilemez!");
            }
            else if (GetMergeFiles().Count(x => x.Interval != first.Interval) > 0)
            {
                Server.ShowInfo(this, "Farklı kayıt aralığına sahip dosyalar birleştirilemez!");
            }
            else if (GetMergeFiles().Count(x => x.GpsId != first.GpsId) > 0)
            {
                Server.ShowInfo(this, "Farklı Gps Id değerine sahip dosyalar birleştirilemez!");
            }
            else if (GetMergeFiles().Count(x => x.GpsSerialNumber != first.GpsSerialNumber) > 0)
            {
                Server.ShowInfo(this, "Farklı Gps Seri No değerine sahip dosyalar birleştirilemez!");
            }
            else if (Server.AskYesNo(this, "Yüklenen tüm ham dataları dönüştürmek istiyor musunuz?") ==
                     DialogResult.No)
                return;
            else
            {
                // MergeAll sorts the files by time and runs a single merging conversion.
                await RunWithOutputFolderAsync(MergeAll);
            }
        }

        /// <summary>
        /// Builds a file record in two passes: first from the converter's --preview-extra standard
        /// output, then from the first 50 text lines of the .tps file itself. Id -1 marks the
        /// record as not yet numbered until RefreshFiles assigns one.
        /// </summary>
        private async Task<ListenerResolver> ReadTpsFileAsync(string path)
        {
            var result = await Policy.RunAsync(new ProcessStartInfo
            {
                FileName = Expression.ConverterPath,
                CreateNoWindow = true,
                UseShellExecute = false,
                ErrorDialog = false,
                Arguments = $"\"{path}\" --preview-extra"
            });


            var tpsFile = new ListenerResolver();
            tpsFile.Id = -1;
            // Defaults before parsing: the name comes from the file name, so C:\data\P01.tps gives
            // "P01", and the height method is vertical; both are also stored as originals for the
            // merge-tab reset.
            tpsFile.PointName = Path.GetFileNameWithoutExtension(path);
            tpsFile.TpsPath = Path.GetFullPath(path);
            tpsFile.AntennaHeightMethod = Expression.VerticalHeight;
            tpsFile.SetOriginalPointName(tpsFile.PointName);
            tpsFile.SetOriginalAntennaHeightMethod(tpsFile.AntennaHeightMethod);
            var i = 0;
            foreach (var item in result.GetStandardOutput())
            {
                // The last SITE line wins, unlike the keys below, each of which keeps its first
                // value.
                if (item.StartsWith("SITE: "))
                {
                    var site = item.Replace("SITE: ", string.Empty);
                    tpsFile.SetOriginalPointName(site);
                    tpsFile.PointName = site;
                }
                else if (item.StartsWith("ANTENNA: "))
                {
                    // An antenna is kept only when its text equals a spec's FullName exactly; an
                    // unknown antenna leaves AntennaType null, and the conversion handlers refuse
                    // the file until one is picked.
                    var spec = GetAntennaTypes().FirstOrDefault(x => string.Equals(x.FullName, item.Replace("ANTENNA: ", string.Empty)));
                    if (spec != null)
                    {
                        if (tpsFile.AntennaType == null)
                        {
                            // A value from GetOriginalAntennaType takes precedence over the spec's name; the
                            // spec name is stored through SetOriginalAntennaType only when GetOriginalAntennaType
                            // returns null.
                            var antennaType = tpsFile.GetOriginalAntennaType();
                            if (antennaType == null)
                            {
                                antennaType = spec.FullName;
                                tpsFile.SetOriginalAntennaType(antennaType);
                            }

                            tpsFile.AntennaType = antennaType;
                        }
                    }
                }
                else if (item.StartsWith("GEO: "))
                {
                    if (tpsFile.PointGeo == null)
                    {
                        tpsFile.PointGeo = item.Replace("GEO: ", string.Empty);
                    }
                }
                else if (item.StartsWith("FIRST EPOCH: "))
                {
                    if (!tpsFile.StartTime.HasValue)
                    {
                        tpsFile.StartTime = DateTime.Parse(item.Replace("FIRST EPOCH: ", string.Empty));
                    }
                }
                else if (item.StartsWith("LAST EPOCH: "))
                {
                    if (!tpsFile.StopTime.HasValue)
                    {
                        tpsFile.StopTime = DateTime.Parse(item.Replace("LAST EPOCH: ", string.Empty));
                    }
                }
                else if (item.StartsWith("INTERVAL: "))
                {
                    if (tpsFile.Interval == null)
                    {
                        // The value is truncated to a whole number, not rounded: 15.0 becomes "15"
                        // and 0.5 becomes "0".
                        var interval = ((int)Convert.ToDouble(item.Replace("INTERVAL: ", string.Empty))).ToString();
                        tpsFile.SetOriginalInterval(interval);
                        tpsFile.Interval = interval;
                    }
                }
            }


            // The raw file is read as text; the counter i stops the loop once more than 50 lines
            // have been read.
            using var reader = File.OpenText(path);
            string line;
            while ((line = await reader.ReadLineAsync()) != null)
            {
                i++;
                if(i > 50) break;

                // "ANTENNA_IS_NOT_SLANT" does not contain "ANTENNA_IS_SLANT", so the test on the
                // next lines maps the two markers to slant and vertical height respectively.
                if (line.Contains("\"ANTENNA_IS_SLANT\"") || line.Contains("\"ANTENNA_IS_NOT_SLANT\""))
                {
                    // Takes the first quoted run of digits and dots on the line as the height;
                    // "1.5320" gives 1.532.
                    var match = System.Text.RegularExpressions.Regex.Match(line, "\\\"([\\d.]+)\\\"");

                    if (match.Success)
                    {
                        var antennaHeight = Convert.ToDouble(match.Groups[1].Value);
                        tpsFile.SetOriginalAntennaHeight(antennaHeight);
                        tpsFile.AntennaHeight = antennaHeight;
                        var antennaHeightMethod = line.Contains("ANTENNA_IS_SLANT") ? Expression.SlantHeight : Expression.VerticalHeight;
                        tpsFile.SetOriginalAntennaHeightMethod(antennaHeightMethod);
                        tpsFile.AntennaHeightMethod = antennaHeightMethod;
                    }
                }
                else if (line.Contains("rcv/id"))
                {
                    // The lazy match stops at the first closing quote, so rcv/id="X1" yields X1. A
                    // later matching line within the 50 overwrites an earlier one.
                    var match = System.Text.RegularExpressions.Regex.Match(line, "rcv/id=\"(.*?)\"");

                    if (match.Success)
                    {
                        tpsFile.GpsId = match.Groups[1].Value;
                    }
                }
                else if (line.Contains("rcv/sn"))
                {
                    var match = System.Text.RegularExpressions.Regex.Match(line, "rcv/sn=\"(.*?)\"");

                    if (match.Success)
                    {
                        tpsFile.GpsSerialNumber = match.Groups[1].Value;
                    }
                }
            }

            return tpsFile;
        }

        /// <summary>
        /// Each import refreshes the whole list, so deduplication, numbering and pin creation
        /// happen after every file.
        /// </summary>
        private void AddFile(ListenerResolver file)
        {
            GetFiles().Add(file);
            RefreshFiles();
        }

        private void RefreshFiles()
        {
            // Groups by full path and keeps the first record. Re-importing a loaded file drops the
            // new record before it gets an Id, so the existing row and its edits stay.
            SetFiles(
                (from x in GetFiles()
                    group x by x.TpsPath
                    into x
                    select x.First()).ToList());

            // Only records still at -1 are numbered and pinned, so files already on the map don't
            // get a second pin.
            foreach (var tpsFile in GetFiles().Where(x => x.Id == -1))
            {
                tpsFile.Id = ++_lastFileId;
                if (tpsFile.PointGeo != null)
                {
                    string[] point = Listener.SplitOnSpace(tpsFile.PointGeo);
                    // PointGeo must split into at least two parts, which become the pin's
                    // coordinates; otherwise the file keeps its new Id but gets no pin.
                    if (point.Length <= 1) continue;

                    // The pin's Text holds the Id, which every pin lookup in this class matches
                    // against; ToolTipText starts as the point name.
                    var mapVisualElement = new Mock(new Telerik.WinControls.UI.Map.PointG(Convert.ToDouble(point[0]), Convert.ToDouble(point[1])))
                    {
                        BackColor = Color.FromArgb(_random.Next(256), _random.Next(256),
                            _random.Next(256)),
                        Text = tpsFile.Id.ToString(),
                        ToolTipText = tpsFile.PointName,

                    };
                    MapMain.Layers[0].Add(mapVisualElement);
                }
            }

            // Same two-step rebind as on the merge grid, so the grid shows the replaced list.
            GridViewMain.DataSource = typeof(List<ListenerResolver>);
            GridViewMain.DataSource = GetFiles();
            UpdateFileCount();
        }

        private async Task ImportFilesAsync(IReadOnlyList<string> paths)
        {
            try
            {
                ProgressBarLoading.Value1 = 0;
                ProgressBarLoading.Visibility = ElementVisibility.Visible;
                CommandBarSeparator1.Visibility = ElementVisibility.Visible;
                // Files are read one after another and each is added as soon as it is read, so if
                // one fails, the files before it stay imported and finally still hides the
                // progress bar.
                for (int i = 0; i < paths.Count; i++)
                {
                    var tpsFile = await ReadTpsFileAsync(paths[i]);
                    AddFile(tpsFile);
                    ProgressBarLoading.Value1 = (i + 1) *100 / paths.Count;
                }
            }
            finally
            {
                ProgressBarLoading.Visibility = ElementVisibility.Collapsed;
                CommandBarSeparator1.Visibility = ElementVisibility.Collapsed;
            }

        }

        /// <summary>
        /// method is awaited to its end on the UI thread. The progress bar and panel are reset here
        /// before the run, and restored in finally even if the delegate throws.
        /// </summary>
        private async Task RunWithOutputFolderAsync(Func<string, Task> method)
        {
            // Cancelling the folder dialog returns without running method. Disabling PanelMain
            // blocks the menu, the top panel and the tabs, while the status strip sits outside it
            // so progress stays visible.
            using var dialog = new CommonOpenFileDialog
            {
                IsFolderPicker = true,
                Multiselect = false
            };
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                try
                {
                    PanelMain.Enabled = false;
                    ProgressBarLoading.Value1 = 0;
                    ProgressBarLoading.Visibility = ElementVisibility.Visible;
                    CommandBarSeparator1.Visibility = ElementVisibility.Visible;

                    await method(dialog.FileName);
                    // The output folder is shown only when method finishes without throwing.
                    Server.ShowInExplorer(dialog.FileName, true);
                }
                finally
                {
                    PanelMain.Enabled = true;
                    ProgressBarLoading.Visibility = ElementVisibility.Collapsed;
                    CommandBarSeparator1.Visibility = ElementVisibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Wraps one file as a single-item list and turns merging off.
        /// </summary>
        private async Task ConvertFileAsync(ListenerResolver row, string outputPath)
        {
            await ConvertAsync(new List<ListenerResolver> { row }, outputPath, false);
        }

        /// <summary>
        /// The first row supplies the name, antenna and interval for the whole run; for a merge,
        /// MergeAllClick has already required these to be equal across rows. One output file is
        /// expected per call.
        /// </summary>
        private async Task ConvertAsync(IReadOnlyList<ListenerResolver> rows, string outputPath, bool isMerge = true)
        {
            var firstRow = rows[0];

            var stringBuilder = new StringBuilder();
            Listener.AppendWithSpace(stringBuilder, $"-v {DropDownListRinexVersion.SelectedItem}");
            if (CheckBoxGenerateCompactRinex.IsChecked)
            {
                Listener.AppendWithSpace(stringBuilder, "-c");
            }

            Listener.AppendWithSpace(stringBuilder, "--no-cnav");
            // Values are quoted, so a point name with spaces stays one argument; each input path
            // follows -i in list order, which is time order for a merge.
            Listener.AppendWithSpace(stringBuilder, $"-M {QuoteArgument(firstRow.PointName)}");
            Listener.AppendWithSpace(stringBuilder, $"-A {QuoteArgument(firstRow.AntennaType)}");
            Listener.AppendWithSpace(stringBuilder, $"-I {firstRow.Interval}");
            Listener.AppendWithSpace(stringBuilder, "-i");
            foreach (var row in rows)
            {
                Listener.AppendWithSpace(stringBuilder, QuoteArgument(row.TpsPath));
            }

            Listener.AppendWithSpace(stringBuilder, $"-o {QuoteArgument(outputPath)}");
            // "--merge" is appended without a leading separator, unlike the other options. Any
            // spacing before it depends on what AppendWithSpace leaves at the end of the builder.
            if (isMerge)
                stringBuilder.Append("--merge");

            var result = await Policy.RunAsync(new ProcessStartInfo
            {
                FileName = Expression.ConverterPath,
                CreateNoWindow = true,
                UseShellExecute = false,
                ErrorDialog = false,
                Arguments = stringBuilder.ToString()
            });

            // The converter reports the output file name on standard error, not standard output.
            var outputLines = result.GetStandardError();
            var outputFilePath = GetOutputFilePath(outputLines.ToList(), outputPath);
            // Only the first row's antenna and height are written, into the one output file.
            CorrectAntennaHeight(firstRow, outputFilePath);
        }

        /// <summary>
        /// Quotes a value by the Windows command-line rules: backslashes before a quote are doubled
        /// and the quote is escaped, so a"b becomes "a\"b". Trailing backslashes are doubled so
        /// they don't escape the closing quote, so C:\out\ becomes "C:\out\\". Null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var escaped = System.Text.RegularExpressions.Regex.Replace(value ?? string.Empty, "(\\\\*)\"", "$1$1\\\"");
            escaped = System.Text.RegularExpressions.Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        private void CorrectAntennaHeight(ListenerResolver file, string outputFilePath)
        {
            // An empty path from GetOutputFilePath fails this test, so nothing is rewritten when
            // the converter reported no output.
            if (!File.Exists(outputFilePath)) return;


            // With no spec of that FullName, the file is left as the converter wrote it.
            var spec = GetAntennaTypes().FirstOrDefault(x => x.FullName == file.AntennaType);
            if (spec != null)
            {
                var antennaHeight = file.AntennaHeight;
                if (file.AntennaHeightMethod == Expression.SlantHeight)
                {
                    var ott = spec.GetThirdOffset();
                    var apc = spec.GetFirstOffset();
                    var eos = spec.GetSecondOffset();

                    // Slant to vertical: sqrt(h² − ott²) + eos − apc. For h = 1.5, ott = 0.1, eos
                    // = 0.05 and apc = 0.02: sqrt(2.24) = 1.4967, plus 0.05, minus 0.02, gives
                    // 1.5267.
                    antennaHeight = Math.Sqrt(antennaHeight * antennaHeight - ott * ott) + eos - apc;
                }

                // A slant height smaller than ott makes the square root NaN, and the file then
                // gets 0.0 instead.
                WriteAntennaHeight(outputFilePath, (Listener.ToFixed(double.IsNaN(antennaHeight) ? 0.0 : antennaHeight, 4)));
            }
        }

        /// <summary>
        /// Rewrites the file in memory. On a line ending in ANTENNA: DELTA H/E/N that starts with
        /// spaces and a number, only that first number is replaced; the leading spaces and the rest
        /// of the line stay.
        /// </summary>
        private void WriteAntennaHeight(string filePath, string value)
        {
            var stringBuilder = new StringBuilder();
            using (StreamReader inputReader = new StreamReader(filePath))
            {
                string line;
                while ((line = inputReader.ReadLine()) != null)
                {
                    if (line.Contains("ANTENNA: DELTA H/E/N"))
                    {
                        var antennaDeltaRegex = new System.Text.RegularExpressions.Regex("^(\\s+)([\\d\\.]+)(.*ANTENNA: DELTA H\\/E\\/N$)");
                        var matches = antennaDeltaRegex.Match(line);
                        if (matches.Success)
                        {
                            // Group 1 keeps the original indentation and group 3 keeps the
                            // remaining fields and the label, so the header's column layout is
                            // preserved when the new value has the same width.
                            value = matches.Groups[1].Value + value + matches.Groups[3].Value;
                            stringBuilder.AppendLine(value);
                            continue;
                        }
                    }

                    // Lines are rejoined with AppendLine, so every line ends with
                    // Environment.NewLine in the rewritten file.
                    stringBuilder.AppendLine(line);

                }
                // The reader is closed before writing, so the file is no longer held open when
                // WriteAllText replaces it.
                inputReader.Close();

                File.WriteAllText(filePath, stringBuilder.ToString());
            }
        }

        private string GetOutputFilePath(IEnumerable<string> lines, string outputFolder)
        {
            var outputFilePath = string.Empty;
            foreach (var line in lines)
            {
                // Takes the first line of the form "obs: name" whose text ends in o or d; "obs:
                // P01.o" with the folder C:\out gives C:\out\P01.o. With no such line the result
                // stays empty.
                if (line.StartsWith("obs: ") && (line.EndsWith("o") || line.EndsWith("d")))
                {
                    outputFilePath =
                        Path.Combine(outputFolder, line.Replace("obs: ", string.Empty));
                    break;
                }
            }

            return outputFilePath;
        }

        private void UpdateFileCount()
        {
            // Counts the main list only; merge files are not included.
            LabelFileCount.Text = string.Format("Dosya Sayısı: {0}", GetFiles().Count);
        }

        private void ApplyValueToSelectedCells(RadGridView grid, GridViewCellEventArgs e, bool updateMap = false)
        {
            // Writing cell.Value below raises CellValueChanged again; this guard ends that nested
            // call at once.
            if (_isSyncingCells) return;

            try
            {
                _isSyncingCells = true;
                var column = grid.Columns.FirstOrDefault(x => x.Name == "PointName");
                // Pin tooltips follow only edits to the point-name column.
                var isPointNameColumn = column != null && column.Index == e.ColumnIndex;
                // Only selected cells in the edited column are written; cells in other columns
                // keep their values.
                foreach (var cell in grid.SelectedCells.Where(x => x.ColumnInfo.Index == e.ColumnIndex))
                {
                    cell.Value = e.Value;
                    if (isPointNameColumn && updateMap)
                    {
                        // The pin is found by the row's Id, the same key RefreshFiles put in the
                        // pin's Text.
                        var pin = MapMain.Layers[0].FirstOrDefault(x => x.Text == cell.RowInfo.Cells["Id"].Value.ToString());
                        if (pin != null)
                        {
                            pin.ToolTipText = e.Value?.ToString() ?? string.Empty;
                        }
                    }

                }
            }
            finally
            {
                _isSyncingCells = false;
            }
        }

        private void InitializeTheme()
        {

            // The handler is attached before the theme is set, so a change made here is handled
            // and saved like one from the menu.
            ThemeResolutionService.ApplicationThemeChanged += ApplicationThemeChanged;

            var theme = Properties.Settings.Default.Theme;
            // Any stored name other than the two known themes falls back to the light theme.
            if ((theme != Expression.LightTheme) && (theme != Expression.DarkTheme))
            {
                theme = Expression.LightTheme;
            }

            ThemeResolutionService.ApplicationThemeName = theme;
        }

        private void InitializeGrid(RadGridView grid)
        {
            // Stops the grid from adding columns for ListenerResolver's properties, so only the
            // designer's columns show.
            grid.AutoGenerateColumns = false;
            var antennaTypeColumn = (GridViewComboBoxColumn)grid.Columns["AntennaType"];
            antennaTypeColumn.DataSource = GetAntennaTypes();
            // Cells store FullName, the same key ReadTpsFileAsync and CorrectAntennaHeight use,
            // while the dropdown shows DisplayName.
            antennaTypeColumn.ValueMember = "FullName";
            antennaTypeColumn.DisplayMember = "DisplayName";
            var heightMethodColumn = (GridViewComboBoxColumn)grid.Columns["AntennaHeightMethod"];
            heightMethodColumn.DataSource = new[] { Expression.VerticalHeight, Expression.SlantHeight };

            var intervalColumn = (GridViewComboBoxColumn)grid.Columns["Interval"];
            // Intervals are strings, matching the string that ReadTpsFileAsync builds and that
            // MergeAllClick compares.
            intervalColumn.DataSource = new[] { "1", "5", "10", "15", "30", "60" };
        }

        private void InitializeMap()
        {
            Telerik.WinControls.UI.BingRestMapProvider provider = new Telerik.WinControls.UI.BingRestMapProvider();

            provider.UseSession = true;
            provider.BingKey = "YOUR_BING_MAPS_KEY";
            // Map tiles are cached under data\cache, a path relative to the current working
            // directory.
            provider.CacheProvider = new Telerik.WinControls.UI.LocalFileCacheProvider(@"data\cache");

            MapMain.Providers.Add(provider);
            // This first layer is Layers[0], where every pin is added and looked up.
            MapMain.Layers.Add(new Telerik.WinControls.UI.MapLayer("Default"));

            MapMain.BringIntoView(new Telerik.WinControls.UI.Map.PointG(37, 45));
            MapMain.Zoom(5);
        }

        private void ApplicationThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            try
            {
                var themeName = ThemeResolutionService.ApplicationThemeName;

                if (themeName == Expression.DarkTheme)
                {
                    LabelMergeWarningMessage.ForeColor = Color.White;
                    Server.CheckOnly(MenuItemFluentDarkTheme);
                }
                else
                {
                    LabelMergeWarningMessage.ForeColor = Color.Red;
                }

                Properties.Settings.Default.Theme = themeName;
            }
            finally
            {
                // Save runs in finally, so the settings are written even if a step above throws.
                Properties.Settings.Default.Save();
            }
        }

        private static void UpgradeSettings()
        {
            // While the flag is set, Upgrade copies values from the previous settings store;
            // clearing the flag and saving makes this run once.
            if (Properties.Settings.Default.UpgradeSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeSettings = false;
                Properties.Settings.Default.Save();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two identical thirteen-column grids, the menus, the tabs and the status
        /// strip. Column Names such as Id, PointName, PointGeo and TpsPath, and the Name
        /// MenuItemJumpToLocation, are looked up by string elsewhere, so renaming them here breaks
        /// those lookups. Only the main grid gets drag-and-drop and delete handlers. The status
        /// strip is added to the form outside PanelMain.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn1 = new GridViewComboBoxColumn();
            GridViewDecimalColumn gridViewDecimalColumn1 = new GridViewDecimalColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn2 = new GridViewComboBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn3 = new GridViewComboBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            GridViewTextBoxColumn gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn4 = new GridViewComboBoxColumn();
            GridViewDecimalColumn gridViewDecimalColumn2 = new GridViewDecimalColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn5 = new GridViewComboBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn14 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn6 = new GridViewComboBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn16 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn17 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn18 = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition2 = new TableViewDefinition();
            RadListDataItem radListDataItem1 = new RadListDataItem();
            RadListDataItem radListDataItem2 = new RadListDataItem();
            RadListDataItem radListDataItem3 = new RadListDataItem();
            RadListDataItem radListDataItem4 = new RadListDataItem();
            RadListDataItem radListDataItem5 = new RadListDataItem();
            RadListDataItem radListDataItem6 = new RadListDataItem();
            RadListDataItem radListDataItem7 = new RadListDataItem();
            RadListDataItem radListDataItem8 = new RadListDataItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Test));
            fluentDarkTheme = new FluentDarkTheme();
            fluentTheme = new FluentTheme();
            MenuItemFile = new RadMenuItem();
            MenuItemImportFile = new RadMenuItem();
            MenuItemImportFromFolder = new RadMenuItem();
            MenuItemRemoveSelectedFiles = new RadMenuItem();
            MenuItemRemoveAllFiles = new RadMenuItem();
            MenuItemOptions = new RadMenuItem();
            MenuItemRinexVersion = new RadMenuItem();
            MenuItemRinex210 = new RadMenuItem();
            MenuItemRinex211 = new RadMenuItem();
            MenuItemRinex212 = new RadMenuItem();
            MenuItemRinex300 = new RadMenuItem();
            MenuItemRinex301 = new RadMenuItem();
            MenuItemRinex302 = new RadMenuItem();
            MenuItemRinex303 = new RadMenuItem();
            MenuItemRinex304 = new RadMenuItem();
            MenuItemGenerateCompactRinex = new RadMenuItem();
            MenuItemTheme = new RadMenuItem();
            MenuItemFluentTheme = new RadMenuItem();
            MenuItemFluentDarkTheme = new RadMenuItem();
            MenuItemExit = new RadMenuItem();
            MenuItemAbout = new RadMenuItem();
            PageViewPageMap = new RadPageViewPage();
            MapMain = new RadMap();
            PanelMapTop = new RadPanel();
            CheckBoxShowPointName = new RadCheckBox();
            PageViewPageHamDatalar = new RadPageViewPage();
            GridViewMain = new RadGridView();
            PanelBottom = new RadPanel();
            LabelMergeWarningMessage = new RadLabel();
            ButtonConvertSelectedFilesToRinex = new RadButton();
            ButtonConvertAllToRinex = new RadButton();
            StatusStripMain = new RadStatusStrip();
            ProgressBarLoading = new RadProgressBarElement();
            CommandBarSeparator1 = new CommandBarSeparator();
            LabelFileCount = new RadLabelElement();
            PageViewMain = new RadPageView();
            PageViewPageMerge = new RadPageViewPage();
            GridViewMerge = new RadGridView();
            PanelMergeBottom = new RadPanel();
            ButtonMergeAll = new RadButton();
            PanelTop = new RadPanel();
            ButtonImportFromFolder = new RadButton();
            ButtonImportFile = new RadButton();
            CheckBoxGenerateCompactRinex = new RadCheckBox();
            DropDownListRinexVersion = new RadDropDownList();
            LabelRinexVersion = new RadLabel();
            ContextMenuGrid = new RadContextMenu(components);
            MenuItemJumpToLocation = new RadMenuItem();
            MenuSeparatorItem1 = new RadMenuSeparatorItem();
            MenuItemOpenFileLocation = new RadMenuItem();
            MenuSeparatorItem2 = new RadMenuSeparatorItem();
            MenuItemConvertSelectedFilesToRinex = new RadMenuItem();
            MenuItemMergeSelectedFiles = new RadMenuItem();
            MenuSeparatorItem3 = new RadMenuSeparatorItem();
            MenuItemRemoveSelectedFiles2 = new RadMenuItem();
            MenuMain = new RadMenu();
            PanelMain = new RadPanel();
            ContextMenuMerge = new RadContextMenu(components);
            MenuItemJumpToLocationMerge = new RadMenuItem();
            MenuSeparatorItem1Merge = new RadMenuSeparatorItem();
            MenuItemOpenFileLocationMerge = new RadMenuItem();
            MenuSeparatorItem2Merge = new RadMenuSeparatorItem();
            MenuItemMergeAllFiles = new RadMenuItem();
            MenuSeparatorItem3Merge = new RadMenuSeparatorItem();
            MenuItemRemoveSelectedFilesMerge = new RadMenuItem();
            PageViewPageMap.SuspendLayout();
            ((ISupportInitialize)(MapMain)).BeginInit();
            ((ISupportInitialize)(PanelMapTop)).BeginInit();
            PanelMapTop.SuspendLayout();
            ((ISupportInitialize)(CheckBoxShowPointName)).BeginInit();
            PageViewPageHamDatalar.SuspendLayout();
            ((ISupportInitialize)(GridViewMain)).BeginInit();
            ((ISupportInitialize)(GridViewMain.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(PanelBottom)).BeginInit();
            PanelBottom.SuspendLayout();
            ((ISupportInitialize)(LabelMergeWarningMessage)).BeginInit();
            ((ISupportInitialize)(ButtonConvertSelectedFilesToRinex)).BeginInit();
            ((ISupportInitialize)(ButtonConvertAllToRinex)).BeginInit();
            ((ISupportInitialize)(StatusStripMain)).BeginInit();
            ((ISupportInitialize)(PageViewMain)).BeginInit();
            PageViewMain.SuspendLayout();
            PageViewPageMerge.SuspendLayout();
            ((ISupportInitialize)(GridViewMerge)).BeginInit();
            ((ISupportInitialize)(GridViewMerge.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(PanelMergeBottom)).BeginInit();
            PanelMergeBottom.SuspendLayout();
            ((ISupportInitialize)(ButtonMergeAll)).BeginInit();
            ((ISupportInitialize)(PanelTop)).BeginInit();
            PanelTop.SuspendLayout();
            ((ISupportInitialize)(ButtonImportFromFolder)).BeginInit();
            ((ISupportInitialize)(ButtonImportFile)).BeginInit();
            ((ISupportInitialize)(CheckBoxGenerateCompactRinex)).BeginInit();
            ((ISupportInitialize)(DropDownListRinexVersion)).BeginInit();
            ((ISupportInitialize)(LabelRinexVersion)).BeginInit();
            ((ISupportInitialize)(MenuMain)).BeginInit();
            ((ISupportInitialize)(PanelMain)).BeginInit();
            PanelMain.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // MenuItemFile
            // 
            MenuItemFile.Items.AddRange(new RadItem[] {
            MenuItemImportFile,
            MenuItemImportFromFolder,
            MenuItemRemoveSelectedFiles,
            MenuItemRemoveAllFiles});
            MenuItemFile.Name = "MenuItemFile";
            MenuItemFile.Text = "Dosya";
            // 
            // MenuItemImportFile
            // 
            MenuItemImportFile.Name = "MenuItemImportFile";
            MenuItemImportFile.Text = "Dosya Ekle";
            MenuItemImportFile.Click += new EventHandler(ImportFileClick);
            // 
            // MenuItemImportFromFolder
            // 
            MenuItemImportFromFolder.Name = "MenuItemImportFromFolder";
            MenuItemImportFromFolder.Text = "Klasörden Dosya Ekle";
            MenuItemImportFromFolder.Click += new EventHandler(ImportFromFolderClick);
            // 
            // MenuItemRemoveSelectedFiles
            // 
            MenuItemRemoveSelectedFiles.Name = "MenuItemRemoveSelectedFiles";
            MenuItemRemoveSelectedFiles.Text = "Seçilen Dosyaları Kaldır";
            MenuItemRemoveSelectedFiles.Click += new EventHandler(RemoveSelectedFilesClick);
            // 
            // MenuItemRemoveAllFiles
            // 
            MenuItemRemoveAllFiles.Name = "MenuItemRemoveAllFiles";
            MenuItemRemoveAllFiles.Text = "Tüm Dosyaları Kaldır";
            MenuItemRemoveAllFiles.Click += new EventHandler(RemoveAllFilesClick);
            // 
            // MenuItemOptions
            // 
            MenuItemOptions.Items.AddRange(new RadItem[] {
            MenuItemRinexVersion,
            MenuItemGenerateCompactRinex,
            MenuItemTheme});
            MenuItemOptions.Name = "MenuItemOptions";
            MenuItemOptions.Text = "Seçenekler";
            // 
            // MenuItemRinexVersion
            // 
            MenuItemRinexVersion.Items.AddRange(new RadItem[] {
            MenuItemRinex210,
            MenuItemRinex211,
            MenuItemRinex212,
            MenuItemRinex300,
            MenuItemRinex301,
            MenuItemRinex302,
            MenuItemRinex303,
            MenuItemRinex304});
            MenuItemRinexVersion.Name = "MenuItemRinexVersion";
            MenuItemRinexVersion.Text = "Rinex Sürümü";
            // 
            // MenuItemRinex210
            // 
            MenuItemRinex210.CheckOnClick = true;
            MenuItemRinex210.Name = "MenuItemRinex210";
            MenuItemRinex210.Text = "2.10";
            MenuItemRinex210.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex211
            // 
            MenuItemRinex211.CheckOnClick = true;
            MenuItemRinex211.Name = "MenuItemRinex211";
            MenuItemRinex211.Text = "2.11";
            MenuItemRinex211.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex212
            // 
            MenuItemRinex212.CheckOnClick = true;
            MenuItemRinex212.Name = "MenuItemRinex212";
            MenuItemRinex212.Text = "2.12";
            MenuItemRinex212.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex300
            // 
            MenuItemRinex300.CheckOnClick = true;
            MenuItemRinex300.Name = "MenuItemRinex300";
            MenuItemRinex300.Text = "3.00";
            MenuItemRinex300.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex301
            // 
            MenuItemRinex301.CheckOnClick = true;
            MenuItemRinex301.Name = "MenuItemRinex301";
            MenuItemRinex301.Text = "3.01";
            MenuItemRinex301.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex302
            // 
            MenuItemRinex302.CheckOnClick = true;
            MenuItemRinex302.Name = "MenuItemRinex302";
            MenuItemRinex302.Text = "3.02";
            MenuItemRinex302.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex303
            // 
            MenuItemRinex303.CheckOnClick = true;
            MenuItemRinex303.Name = "MenuItemRinex303";
            MenuItemRinex303.Text = "3.03";
            MenuItemRinex303.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemRinex304
            // 
            MenuItemRinex304.CheckOnClick = true;
            MenuItemRinex304.Name = "MenuItemRinex304";
            MenuItemRinex304.Text = "3.04";
            MenuItemRinex304.Click += new EventHandler(RinexVersionMenuItemClick);
            // 
            // MenuItemGenerateCompactRinex
            // 
            MenuItemGenerateCompactRinex.CanFocus = false;
            MenuItemGenerateCompactRinex.CheckOnClick = true;
            MenuItemGenerateCompactRinex.Name = "MenuItemGenerateCompactRinex";
            MenuItemGenerateCompactRinex.Text = "Compact Rinex Oluştur";
            MenuItemGenerateCompactRinex.Click += new EventHandler(GenerateCompactRinexMenuItemClick);
            // 
            // MenuItemTheme
            // 
            MenuItemTheme.Items.AddRange(new RadItem[] {
            MenuItemFluentTheme,
            MenuItemFluentDarkTheme});
            MenuItemTheme.Name = "MenuItemTheme";
            MenuItemTheme.Text = "Tema";
            // 
            // MenuItemFluentTheme
            // 
            MenuItemFluentTheme.CheckOnClick = true;
            MenuItemFluentTheme.IsChecked = true;
            MenuItemFluentTheme.Name = "MenuItemFluentTheme";
            MenuItemFluentTheme.Text = "Fluent Theme";
            MenuItemFluentTheme.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            MenuItemFluentTheme.Click += new EventHandler(ThemeMenuItemClick);
            // 
            // MenuItemFluentDarkTheme
            // 
            MenuItemFluentDarkTheme.CheckOnClick = true;
            MenuItemFluentDarkTheme.Name = "MenuItemFluentDarkTheme";
            MenuItemFluentDarkTheme.Text = "Fluent Dark Theme";
            MenuItemFluentDarkTheme.Click += new EventHandler(ThemeMenuItemClick);
            // 
            // MenuItemExit
            // 
            MenuItemExit.Name = "MenuItemExit";
            MenuItemExit.Text = "Çıkış";
            MenuItemExit.Click += new EventHandler(ExitClick);
            // 
            // MenuItemAbout
            // 
            MenuItemAbout.Name = "MenuItemAbout";
            MenuItemAbout.Text = "Hakkında";
            MenuItemAbout.Click += new EventHandler(AboutClick);
            // 
            // PageViewPageMap
            // 
            PageViewPageMap.Controls.Add(MapMain);
            PageViewPageMap.Controls.Add(PanelMapTop);
            PageViewPageMap.ItemSize = new SizeF(47F, 29F);
            PageViewPageMap.Location = new Point(6, 35);
            PageViewPageMap.Name = "PageViewPageMap";
            PageViewPageMap.Size = new Size(1180, 437);
            PageViewPageMap.Text = "Harita";
            // 
            // MapMain
            // 
            MapMain.Dock = DockStyle.Fill;
            MapMain.Location = new Point(0, 35);
            MapMain.Name = "MapMain";
            MapMain.ShowSearchBar = false;
            MapMain.Size = new Size(1180, 402);
            MapMain.TabIndex = 0;
            MapMain.ThemeName = "Fluent";
            // 
            // PanelMapTop
            // 
            PanelMapTop.Controls.Add(CheckBoxShowPointName);
            PanelMapTop.Dock = DockStyle.Top;
            PanelMapTop.Location = new Point(0, 0);
            PanelMapTop.Name = "PanelMapTop";
            PanelMapTop.Size = new Size(1180, 35);
            PanelMapTop.TabIndex = 2;
            PanelMapTop.ThemeName = "Fluent";
            // 
            // CheckBoxShowPointName
            // 
            CheckBoxShowPointName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CheckBoxShowPointName.Location = new Point(1039, 8);
            CheckBoxShowPointName.Name = "CheckBoxShowPointName";
            CheckBoxShowPointName.Size = new Size(119, 18);
            CheckBoxShowPointName.TabIndex = 5;
            CheckBoxShowPointName.Text = "Nokta Adını Göster";
            CheckBoxShowPointName.ThemeName = "Fluent";
            CheckBoxShowPointName.CheckStateChanged += new EventHandler(ShowPointNameCheckStateChanged);
            // 
            // PageViewPageHamDatalar
            // 
            PageViewPageHamDatalar.Controls.Add(GridViewMain);
            PageViewPageHamDatalar.Controls.Add(PanelBottom);
            PageViewPageHamDatalar.ItemSize = new SizeF(83F, 29F);
            PageViewPageHamDatalar.Location = new Point(6, 35);
            PageViewPageHamDatalar.Name = "PageViewPageHamDatalar";
            PageViewPageHamDatalar.Size = new Size(1180, 437);
            PageViewPageHamDatalar.Text = "Ham Datalar";
            // 
            // GridViewMain
            // 
            GridViewMain.AllowDrop = true;
            GridViewMain.BackColor = Color.Black;
            GridViewMain.Cursor = Cursors.Default;
            GridViewMain.Dock = DockStyle.Fill;
            GridViewMain.Font = new Font("Segoe UI", 8.25F);
            GridViewMain.ForeColor = Color.White;
            GridViewMain.ImeMode = ImeMode.NoControl;
            GridViewMain.Location = new Point(0, 0);
            // 
            // 
            // 
            GridViewMain.MasterTemplate.AllowAddNewRow = false;
            GridViewMain.MasterTemplate.AllowColumnChooser = false;
            GridViewMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            GridViewMain.MasterTemplate.AllowRowResize = false;
            GridViewMain.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            GridViewMain.MasterTemplate.ClipboardCutMode = GridViewClipboardCutMode.Disable;
            GridViewMain.MasterTemplate.ClipboardPasteMode = GridViewClipboardPasteMode.Disable;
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
            gridViewDecimalColumn1.TextAlignment = ContentAlignment.MiddleLeft;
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
            GridViewMain.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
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
            GridViewMain.MasterTemplate.EnableAlternatingRowColor = true;
            GridViewMain.MasterTemplate.MultiSelect = true;
            GridViewMain.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
            GridViewMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            GridViewMain.Name = "GridViewMain";
            GridViewMain.RightToLeft = RightToLeft.No;
            GridViewMain.ShowGroupPanel = false;
            GridViewMain.Size = new Size(1180, 387);
            GridViewMain.TabIndex = 2;
            GridViewMain.ThemeName = "Fluent";
            GridViewMain.UseScrollbarsInHierarchy = true;
            GridViewMain.CellFormatting += new CellFormattingEventHandler(GridViewCellFormatting);
            GridViewMain.UserDeletingRow += new GridViewRowCancelEventHandler(GridViewMainUserDeletingRow);
            GridViewMain.UserDeletedRow += new GridViewRowEventHandler(GridViewMainUserDeletedRow);
            GridViewMain.CellValueChanged += new GridViewCellEventHandler(GridViewMainCellValueChanged);
            GridViewMain.ContextMenuOpening += new ContextMenuOpeningEventHandler(GridViewMainContextMenuOpening);
            GridViewMain.DragDrop += new DragEventHandler(GridViewMainDragDrop);
            GridViewMain.DragEnter += new DragEventHandler(GridViewMainDragEnter);
            // 
            // PanelBottom
            // 
            PanelBottom.Controls.Add(LabelMergeWarningMessage);
            PanelBottom.Controls.Add(ButtonConvertSelectedFilesToRinex);
            PanelBottom.Controls.Add(ButtonConvertAllToRinex);
            PanelBottom.Dock = DockStyle.Bottom;
            PanelBottom.Location = new Point(0, 387);
            PanelBottom.Name = "PanelBottom";
            PanelBottom.Size = new Size(1180, 50);
            PanelBottom.TabIndex = 1;
            PanelBottom.ThemeName = "Fluent";
            // 
            // LabelMergeWarningMessage
            // 
            LabelMergeWarningMessage.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            LabelMergeWarningMessage.ForeColor = Color.Red;
            LabelMergeWarningMessage.Location = new Point(6, 15);
            LabelMergeWarningMessage.Name = "LabelMergeWarningMessage";
            LabelMergeWarningMessage.Size = new Size(478, 19);
            LabelMergeWarningMessage.TabIndex = 3;
            LabelMergeWarningMessage.Text = "Birleştirme sekmesine gönderirken dosyalardaki yaptığınız değişiklikler yok sayılacaktır!";
            // 
            // ButtonConvertSelectedFilesToRinex
            // 
            ButtonConvertSelectedFilesToRinex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonConvertSelectedFilesToRinex.Location = new Point(762, 7);
            ButtonConvertSelectedFilesToRinex.Name = "ButtonConvertSelectedFilesToRinex";
            ButtonConvertSelectedFilesToRinex.Size = new Size(200, 35);
            ButtonConvertSelectedFilesToRinex.TabIndex = 1;
            ButtonConvertSelectedFilesToRinex.Text = "Seçilen Dosyaları Rinex'e Dönüştür";
            ButtonConvertSelectedFilesToRinex.ThemeName = "Fluent";
            ButtonConvertSelectedFilesToRinex.Click += new EventHandler(ConvertSelectedFilesClick);
            // 
            // ButtonConvertAllToRinex
            // 
            ButtonConvertAllToRinex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonConvertAllToRinex.Location = new Point(971, 7);
            ButtonConvertAllToRinex.Name = "ButtonConvertAllToRinex";
            ButtonConvertAllToRinex.Size = new Size(200, 35);
            ButtonConvertAllToRinex.TabIndex = 0;
            ButtonConvertAllToRinex.Text = "Tüm Dosyaları Rinex'e Dönüştür";
            ButtonConvertAllToRinex.ThemeName = "Fluent";
            ButtonConvertAllToRinex.Click += new EventHandler(ConvertAllClick);
            // 
            // StatusStripMain
            // 
            StatusStripMain.Items.AddRange(new RadItem[] {
            ProgressBarLoading,
            CommandBarSeparator1,
            LabelFileCount});
            StatusStripMain.Location = new Point(0, 553);
            StatusStripMain.Name = "StatusStripMain";
            StatusStripMain.Size = new Size(1192, 24);
            StatusStripMain.TabIndex = 3;
            StatusStripMain.ThemeName = "Fluent";
            // 
            // ProgressBarLoading
            // 
            ProgressBarLoading.AutoSize = false;
            ProgressBarLoading.Bounds = new Rectangle(0, 0, 100, 18);
            ProgressBarLoading.Name = "ProgressBarLoading";
            ProgressBarLoading.SeparatorColor1 = Color.White;
            ProgressBarLoading.SeparatorColor2 = Color.White;
            ProgressBarLoading.SeparatorColor3 = Color.White;
            ProgressBarLoading.SeparatorColor4 = Color.White;
            ProgressBarLoading.SeparatorGradientAngle = 0;
            ProgressBarLoading.SeparatorGradientPercentage1 = 0.4F;
            ProgressBarLoading.SeparatorGradientPercentage2 = 0.6F;
            ProgressBarLoading.SeparatorNumberOfColors = 2;
            StatusStripMain.SetSpring(ProgressBarLoading, false);
            ProgressBarLoading.StepWidth = 14;
            ProgressBarLoading.SweepAngle = 90;
            ProgressBarLoading.Text = "";
            ProgressBarLoading.Visibility = ElementVisibility.Collapsed;
            // 
            // CommandBarSeparator1
            // 
            CommandBarSeparator1.Name = "CommandBarSeparator1";
            StatusStripMain.SetSpring(CommandBarSeparator1, false);
            CommandBarSeparator1.Visibility = ElementVisibility.Collapsed;
            CommandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // LabelFileCount
            // 
            LabelFileCount.Name = "LabelFileCount";
            StatusStripMain.SetSpring(LabelFileCount, false);
            LabelFileCount.Text = "Dosya Sayısı: 0";
            LabelFileCount.TextWrap = true;
            // 
            // PageViewMain
            // 
            PageViewMain.Controls.Add(PageViewPageHamDatalar);
            PageViewMain.Controls.Add(PageViewPageMerge);
            PageViewMain.Controls.Add(PageViewPageMap);
            PageViewMain.DefaultPage = PageViewPageHamDatalar;
            PageViewMain.Dock = DockStyle.Fill;
            PageViewMain.Location = new Point(0, 75);
            PageViewMain.Name = "PageViewMain";
            PageViewMain.SelectedPage = PageViewPageHamDatalar;
            PageViewMain.Size = new Size(1192, 478);
            PageViewMain.TabIndex = 2;
            PageViewMain.ThemeName = "Fluent";
            ((RadPageViewStripElement)(PageViewMain.GetChildAt(0))).StripButtons = StripViewButtons.All;
            ((RadPageViewStripElement)(PageViewMain.GetChildAt(0))).ItemAlignment = StripViewItemAlignment.Near;
            ((RadPageViewStripElement)(PageViewMain.GetChildAt(0))).ItemFitMode = StripViewItemFitMode.None;
            ((RadPageViewStripElement)(PageViewMain.GetChildAt(0))).StripAlignment = StripViewAlignment.Top;
            // 
            // PageViewPageMerge
            // 
            PageViewPageMerge.Controls.Add(GridViewMerge);
            PageViewPageMerge.Controls.Add(PanelMergeBottom);
            PageViewPageMerge.ItemSize = new SizeF(130F, 29F);
            PageViewPageMerge.Location = new Point(6, 35);
            PageViewPageMerge.Name = "PageViewPageMerge";
            PageViewPageMerge.Size = new Size(1180, 437);
            PageViewPageMerge.Text = "Ham Data Birleştirme";
            // 
            // GridViewMerge
            // 
            GridViewMerge.AllowDrop = true;
            GridViewMerge.BackColor = Color.Black;
            GridViewMerge.Cursor = Cursors.Default;
            GridViewMerge.Dock = DockStyle.Fill;
            GridViewMerge.Font = new Font("Segoe UI", 8.25F);
            GridViewMerge.ForeColor = Color.White;
            GridViewMerge.ImeMode = ImeMode.NoControl;
            GridViewMerge.Location = new Point(0, 0);
            // 
            // 
            // 
            GridViewMerge.MasterTemplate.AllowAddNewRow = false;
            GridViewMerge.MasterTemplate.AllowColumnChooser = false;
            GridViewMerge.MasterTemplate.AllowColumnHeaderContextMenu = false;
            GridViewMerge.MasterTemplate.AllowRowResize = false;
            GridViewMerge.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            GridViewMerge.MasterTemplate.ClipboardCutMode = GridViewClipboardCutMode.Disable;
            GridViewMerge.MasterTemplate.ClipboardPasteMode = GridViewClipboardPasteMode.Disable;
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
            gridViewDecimalColumn2.TextAlignment = ContentAlignment.MiddleLeft;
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
            GridViewMerge.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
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
            GridViewMerge.MasterTemplate.EnableAlternatingRowColor = true;
            GridViewMerge.MasterTemplate.MultiSelect = true;
            GridViewMerge.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
            GridViewMerge.MasterTemplate.ViewDefinition = tableViewDefinition2;
            GridViewMerge.Name = "GridViewMerge";
            GridViewMerge.RightToLeft = RightToLeft.No;
            GridViewMerge.ShowGroupPanel = false;
            GridViewMerge.Size = new Size(1180, 387);
            GridViewMerge.TabIndex = 4;
            GridViewMerge.ThemeName = "Fluent";
            GridViewMerge.UseScrollbarsInHierarchy = true;
            GridViewMerge.CellFormatting += new CellFormattingEventHandler(GridViewCellFormatting);
            GridViewMerge.CellValueChanged += new GridViewCellEventHandler(GridViewMergeCellValueChanged);
            GridViewMerge.ContextMenuOpening += new ContextMenuOpeningEventHandler(GridViewMergeContextMenuOpening);
            // 
            // PanelMergeBottom
            // 
            PanelMergeBottom.Controls.Add(ButtonMergeAll);
            PanelMergeBottom.Dock = DockStyle.Bottom;
            PanelMergeBottom.Location = new Point(0, 387);
            PanelMergeBottom.Name = "radPanel1";
            PanelMergeBottom.Size = new Size(1180, 50);
            PanelMergeBottom.TabIndex = 3;
            PanelMergeBottom.ThemeName = "Fluent";
            // 
            // ButtonMergeAll
            // 
            ButtonMergeAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonMergeAll.Location = new Point(971, 7);
            ButtonMergeAll.Name = "ButtonMergeAll";
            ButtonMergeAll.Size = new Size(200, 35);
            ButtonMergeAll.TabIndex = 0;
            ButtonMergeAll.Text = "Tüm Dosyaları Birleştir";
            ButtonMergeAll.ThemeName = "Fluent";
            ButtonMergeAll.Click += new EventHandler(MergeAllClick);
            // 
            // PanelTop
            // 
            PanelTop.Controls.Add(ButtonImportFromFolder);
            PanelTop.Controls.Add(ButtonImportFile);
            PanelTop.Controls.Add(CheckBoxGenerateCompactRinex);
            PanelTop.Controls.Add(DropDownListRinexVersion);
            PanelTop.Controls.Add(LabelRinexVersion);
            PanelTop.Dock = DockStyle.Top;
            PanelTop.Location = new Point(0, 25);
            PanelTop.Name = "PanelTop";
            PanelTop.Size = new Size(1192, 50);
            PanelTop.TabIndex = 1;
            PanelTop.ThemeName = "Fluent";
            // 
            // ButtonImportFromFolder
            // 
            ButtonImportFromFolder.Location = new Point(155, 7);
            ButtonImportFromFolder.Name = "ButtonImportFromFolder";
            ButtonImportFromFolder.Size = new Size(140, 35);
            ButtonImportFromFolder.TabIndex = 1;
            ButtonImportFromFolder.Text = "Klasörden Dosya Ekle";
            ButtonImportFromFolder.ThemeName = "Fluent";
            ButtonImportFromFolder.Click += new EventHandler(ImportFromFolderClick);
            // 
            // ButtonImportFile
            // 
            ButtonImportFile.Location = new Point(9, 7);
            ButtonImportFile.Name = "ButtonImportFile";
            ButtonImportFile.Size = new Size(140, 35);
            ButtonImportFile.TabIndex = 0;
            ButtonImportFile.Text = "Dosya Ekle";
            ButtonImportFile.ThemeName = "Fluent";
            ButtonImportFile.Click += new EventHandler(ImportFileClick);
            // 
            // CheckBoxGenerateCompactRinex
            // 
            CheckBoxGenerateCompactRinex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CheckBoxGenerateCompactRinex.Location = new Point(1045, 16);
            CheckBoxGenerateCompactRinex.Name = "CheckBoxGenerateCompactRinex";
            CheckBoxGenerateCompactRinex.Size = new Size(138, 18);
            CheckBoxGenerateCompactRinex.TabIndex = 4;
            CheckBoxGenerateCompactRinex.Text = "Compact Rinex Oluştur";
            CheckBoxGenerateCompactRinex.ThemeName = "Fluent";
            CheckBoxGenerateCompactRinex.CheckStateChanged += new EventHandler(CompactRinexCheckStateChanged);
            // 
            // DropDownListRinexVersion
            // 
            DropDownListRinexVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DropDownListRinexVersion.DropDownAnimationEnabled = true;
            DropDownListRinexVersion.DropDownStyle = RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "2.10";
            radListDataItem2.Text = "2.11";
            radListDataItem3.Text = "2.12";
            radListDataItem4.Text = "3.00";
            radListDataItem5.Text = "3.01";
            radListDataItem6.Text = "3.02";
            radListDataItem7.Text = "3.03";
            radListDataItem8.Text = "3.04";
            DropDownListRinexVersion.Items.Add(radListDataItem1);
            DropDownListRinexVersion.Items.Add(radListDataItem2);
            DropDownListRinexVersion.Items.Add(radListDataItem3);
            DropDownListRinexVersion.Items.Add(radListDataItem4);
            DropDownListRinexVersion.Items.Add(radListDataItem5);
            DropDownListRinexVersion.Items.Add(radListDataItem6);
            DropDownListRinexVersion.Items.Add(radListDataItem7);
            DropDownListRinexVersion.Items.Add(radListDataItem8);
            DropDownListRinexVersion.Location = new Point(974, 13);
            DropDownListRinexVersion.Name = "DropDownListRinexVersion";
            DropDownListRinexVersion.Size = new Size(65, 24);
            DropDownListRinexVersion.TabIndex = 3;
            DropDownListRinexVersion.ThemeName = "Fluent";
            DropDownListRinexVersion.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(RinexVersionSelectedIndexChanged);
            // 
            // LabelRinexVersion
            // 
            LabelRinexVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LabelRinexVersion.Location = new Point(890, 16);
            LabelRinexVersion.Name = "LabelRinexVersion";
            LabelRinexVersion.Size = new Size(78, 18);
            LabelRinexVersion.TabIndex = 2;
            LabelRinexVersion.Text = "Rinex Sürümü:";
            LabelRinexVersion.ThemeName = "Fluent";
            // 
            // ContextMenuGrid
            // 
            ContextMenuGrid.Items.AddRange(new RadItem[] {
            MenuItemJumpToLocation,
            MenuSeparatorItem1,
            MenuItemOpenFileLocation,
            MenuSeparatorItem2,
            MenuItemConvertSelectedFilesToRinex,
            MenuItemMergeSelectedFiles,
            MenuSeparatorItem3,
            MenuItemRemoveSelectedFiles2});
            ContextMenuGrid.ThemeName = "Fluent";
            // 
            // MenuItemJumpToLocation
            // 
            MenuItemJumpToLocation.Name = "MenuItemJumpToLocation";
            MenuItemJumpToLocation.Text = "Noktayı Haritada Göster";
            // 
            // MenuSeparatorItem1
            // 
            MenuSeparatorItem1.Name = "MenuSeparatorItem1";
            MenuSeparatorItem1.Text = "MenuSeparatorItem1";
            MenuSeparatorItem1.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // MenuItemOpenFileLocation
            // 
            MenuItemOpenFileLocation.Name = "MenuItemOpenFileLocation";
            MenuItemOpenFileLocation.Text = "Dosya Konumunu Aç";
            MenuItemOpenFileLocation.Click += new EventHandler(OpenFileLocationClick);
            // 
            // MenuSeparatorItem2
            // 
            MenuSeparatorItem2.Name = "MenuSeparatorItem2";
            MenuSeparatorItem2.Text = "MenuSeparatorItem2";
            MenuSeparatorItem2.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // MenuItemConvertSelectedFilesToRinex
            // 
            MenuItemConvertSelectedFilesToRinex.Name = "MenuItemConvertSelectedFilesToRinex";
            MenuItemConvertSelectedFilesToRinex.Text = "Seçilen Dosyaları Rinex'e Dönüştür";
            // 
            // MenuItemMergeSelectedFiles
            // 
            MenuItemMergeSelectedFiles.Name = "MenuItemMergeSelectedFiles";
            MenuItemMergeSelectedFiles.Text = "Seçilen Dosyaları Birleştirme Sekmesine Gönder";
            // 
            // MenuSeparatorItem3
            // 
            MenuSeparatorItem3.Name = "MenuSeparatorItem3";
            MenuSeparatorItem3.Text = "MenuSeparatorItem3";
            MenuSeparatorItem3.TextAlignment = ContentAlignment.MiddleLeft;
            // 
            // MenuItemRemoveSelectedFiles2
            // 
            MenuItemRemoveSelectedFiles2.Name = "MenuItemRemoveSelectedFiles2";
            MenuItemRemoveSelectedFiles2.Text = "Seçilen Dosyaları Kaldır";
            // 
            // MenuMain
            // 
            MenuMain.Items.AddRange(new RadItem[] {
            MenuItemFile,
            MenuItemOptions,
            MenuItemAbout,
            MenuItemExit});
            MenuMain.Location = new Point(0, 0);
            MenuMain.Name = "MenuMain";
            MenuMain.Size = new Size(1192, 25);
            MenuMain.TabIndex = 0;
            MenuMain.ThemeName = "Fluent";
            // 
            // PanelMain
            // 
            PanelMain.Controls.Add(PageViewMain);
            PanelMain.Controls.Add(PanelTop);
            PanelMain.Controls.Add(MenuMain);
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Location = new Point(0, 0);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new Size(1192, 553);
            PanelMain.TabIndex = 4;
            // 
            // ContextMenuMerge
            // 
            ContextMenuMerge.Items.AddRange(new RadItem[] {
            MenuItemJumpToLocationMerge,
            MenuSeparatorItem1Merge,
            MenuItemOpenFileLocationMerge,
            MenuSeparatorItem2Merge,
            MenuItemMergeAllFiles,
            MenuSeparatorItem3Merge,
            MenuItemRemoveSelectedFilesMerge});
            ContextMenuMerge.ThemeName = "Fluent";
            // 
            // MenuItemJumpToLocationMerge
            // 
            MenuItemJumpToLocationMerge.Name = "MenuItemJumpToLocationMerge";
            MenuItemJumpToLocationMerge.Text = "Noktayı Haritada Göster";
            MenuItemJumpToLocationMerge.UseCompatibleTextRendering = false;
            // 
            // MenuSeparatorItem1Merge
            // 
            MenuSeparatorItem1Merge.Name = "MenuSeparatorItem1Merge";
            MenuSeparatorItem1Merge.Text = "MenuSeparatorItem1";
            MenuSeparatorItem1Merge.TextAlignment = ContentAlignment.MiddleLeft;
            MenuSeparatorItem1Merge.UseCompatibleTextRendering = false;
            // 
            // MenuItemOpenFileLocationMerge
            // 
            MenuItemOpenFileLocationMerge.Name = "MenuItemOpenFileLocationMerge";
            MenuItemOpenFileLocationMerge.Text = "Dosya Konumunu Aç";
            MenuItemOpenFileLocationMerge.UseCompatibleTextRendering = false;
            MenuItemOpenFileLocationMerge.Click += new EventHandler(OpenFileLocationClick);
            // 
            // MenuSeparatorItem2Merge
            // 
            MenuSeparatorItem2Merge.Name = "MenuSeparatorItem2Merge";
            MenuSeparatorItem2Merge.Text = "MenuSeparatorItem2";
            MenuSeparatorItem2Merge.TextAlignment = ContentAlignment.MiddleLeft;
            MenuSeparatorItem2Merge.UseCompatibleTextRendering = false;
            // 
            // MenuItemMergeAllFiles
            // 
            MenuItemMergeAllFiles.Name = "MenuItemMergeAllFiles";
            MenuItemMergeAllFiles.Text = "Tüm Dosyaları Birleştir";
            MenuItemMergeAllFiles.UseCompatibleTextRendering = false;
            // 
            // MenuSeparatorItem3Merge
            // 
            MenuSeparatorItem3Merge.Name = "MenuSeparatorItem3Merge";
            MenuSeparatorItem3Merge.Text = "MenuSeparatorItem3";
            MenuSeparatorItem3Merge.TextAlignment = ContentAlignment.MiddleLeft;
            MenuSeparatorItem3Merge.UseCompatibleTextRendering = false;
            // 
            // MenuItemRemoveSelectedFilesMerge
            // 
            MenuItemRemoveSelectedFilesMerge.Name = "MenuItemRemoveSelectedFilesMerge";
            MenuItemRemoveSelectedFilesMerge.Text = "Seçilen Dosyaları Kaldır";
            MenuItemRemoveSelectedFilesMerge.UseCompatibleTextRendering = false;
            // 
            // FrmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1192, 577);
            Controls.Add(PanelMain);
            Controls.Add(StatusStripMain);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new Size(800, 400);
            Name = "FrmMain";
            // 
            // 
            // 
            RootElement.ApplyShapeToControl = true;
            Text = "Velsalio Rinex Dönüştürücü";
            ThemeName = "Fluent";
            Load += new EventHandler(FrmMainLoad);
            PageViewPageMap.ResumeLayout(false);
            ((ISupportInitialize)(MapMain)).EndInit();
            ((ISupportInitialize)(PanelMapTop)).EndInit();
            PanelMapTop.ResumeLayout(false);
            PanelMapTop.PerformLayout();
            ((ISupportInitialize)(CheckBoxShowPointName)).EndInit();
            PageViewPageHamDatalar.ResumeLayout(false);
            ((ISupportInitialize)(GridViewMain.MasterTemplate)).EndInit();
            ((ISupportInitialize)(GridViewMain)).EndInit();
            ((ISupportInitialize)(PanelBottom)).EndInit();
            PanelBottom.ResumeLayout(false);
            PanelBottom.PerformLayout();
            ((ISupportInitialize)(LabelMergeWarningMessage)).EndInit();
            ((ISupportInitialize)(ButtonConvertSelectedFilesToRinex)).EndInit();
            ((ISupportInitialize)(ButtonConvertAllToRinex)).EndInit();
            ((ISupportInitialize)(StatusStripMain)).EndInit();
            ((ISupportInitialize)(PageViewMain)).EndInit();
            PageViewMain.ResumeLayout(false);
            PageViewPageMerge.ResumeLayout(false);
            ((ISupportInitialize)(GridViewMerge.MasterTemplate)).EndInit();
            ((ISupportInitialize)(GridViewMerge)).EndInit();
            ((ISupportInitialize)(PanelMergeBottom)).EndInit();
            PanelMergeBottom.ResumeLayout(false);
            ((ISupportInitialize)(ButtonMergeAll)).EndInit();
            ((ISupportInitialize)(PanelTop)).EndInit();
            PanelTop.ResumeLayout(false);
            PanelTop.PerformLayout();
            ((ISupportInitialize)(ButtonImportFromFolder)).EndInit();
            ((ISupportInitialize)(ButtonImportFile)).EndInit();
            ((ISupportInitialize)(CheckBoxGenerateCompactRinex)).EndInit();
            ((ISupportInitialize)(DropDownListRinexVersion)).EndInit();
            ((ISupportInitialize)(LabelRinexVersion)).EndInit();
            ((ISupportInitialize)(MenuMain)).EndInit();
            ((ISupportInitialize)(PanelMain)).EndInit();
            PanelMain.ResumeLayout(false);
            PanelMain.PerformLayout();
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        ListenerResolver GetFileById(int id)
        {
            // First throws InvalidOperationException when no file has this Id.
            return GetFiles().First(j => j.Id == id);
        }

        bool IsSelectedRinexVersion(RadItem item)
        {
            // The menu items and the dropdown items carry the same eight version texts, so a text
            // match pairs them.
            return item.Text == DropDownListRinexVersion.SelectedItem.Text;
        }


        async Task ConvertAll(string outputPath)
        {
            // Walks the list by position, bounded by the main grid's row count; each file is
            // converted on its own, and progress is (i + 1) * 100 / count.
            for (int i = 0; i < GridViewMain.Rows.Count; i++)
            {
                await ConvertFileAsync(GetFiles()[i], outputPath);
                ProgressBarLoading.Value1 = (i + 1) *100 / GridViewMain.Rows.Count;
            }
        }

        async Task MergeAll(string outputPath)
        {
            // Sorts by start time, then by stop time; files with no start time come first, as a
            // null DateTime? sorts lowest. The whole set goes to a single merging conversion,
            // after which the bar jumps to 100.
            var files = GetMergeFiles().ToList()
                .OrderBy(x => x.StartTime)
                .ThenBy(x => x.StopTime).ToList();

            await ConvertAsync(files, outputPath);
            ProgressBarLoading.Value1 = 100;
        }
    }
}
