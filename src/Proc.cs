/*
 * About dialog that loads the start-up update-check preference from user settings into its
 * checkbox on Load and writes it back and saves on each toggle. Its button runs a manual update
 * check, and any failure is reported in a message box.
 */
using System;
using System.Windows.Forms;
using BelraRel.Properties;
using Telerik.WinControls.UI;

namespace BelraRel
{
    internal partial class Proc : RadForm
    {
        /// <summary>
        /// Shared instance, created eagerly by the static constructor and replaceable through
        /// SetInstance; callers receive whatever was stored last, including null.
        /// </summary>
        private static Proc _instance;
        public static Proc GetInstance() => _instance;
        public static void SetInstance(Proc value) { _instance = value; }

        static Proc()
        {
            DispatcherResolver.CancelCandidate();
            _instance = new Proc();
        }

        public Proc()
        {
            DispatcherResolver.CancelCandidate();
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the designer's fixed title with one
            // carrying the version.
            Text = "Hakkında - " + Expression.TitleWithVersion;
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                CheckBoxCheckUpdates.Checked = Settings.Default.CheckUpdatesAtStartup;
            }
            catch { }
        }

        private async void ButtonCheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                var result = await Observer.DownloadUpdateInfoAsync();
                Observer.OfferUpdate(this, result, true);
            }
            catch
            {
                Server.ShowInfo(this, "Güncellemeler kontrol edilemedi!");
            }
        }

        private void CheckBoxCheckUpdates_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                Settings.Default.CheckUpdatesAtStartup = CheckBoxCheckUpdates.Checked;
                Settings.Default.Save();
            }
            catch { }
        }
    }
}
