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
        /// ValidateResolver; callers receive whatever was stored last, including null.
        /// </summary>
        private static Proc _ExpressionResolver;
        public static Proc MapResolver() => _ExpressionResolver;
        public static void ValidateResolver(Proc value) { _ExpressionResolver = value; }

        static Proc()
        {
            DispatcherResolver.CancelCandidate();
            _ExpressionResolver = new Proc();
        }

        public Proc()
        {
            DispatcherResolver.CancelCandidate();
            InitializeComponent();
            Text = "Hakkında - " + Expression._Helper;
        }

        /// <summary>
        /// Setting Checked here also raises ToggleStateChanged, which saves the value straight
        /// back, so each open of the dialog writes the settings once.
        /// </summary>
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                // Read failures are swallowed so the dialog still opens, leaving the box at its
                // designer default.
                CheckBoxCheckUpdates.Checked = Settings.Default.CheckUpdatesAtStartup;
            }
            catch { }
        }

        /// <summary>
        /// The handler is async void, so the catch is the only thing keeping a failed check from
        /// escaping to the UI thread; any failure gets the same message.
        /// </summary>
        private async void ButtonCheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                var result = await Observer.AssetExpression();
                Observer.PatchExpression(this, result, true);
            }
            catch
            {
                Server.CloneExpression(this, "Güncellemeler kontrol edilemedi!");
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
