/*
 * Sets a Turkish culture with a period as decimal separator for new threads, installs the Telerik
 * message localization provider, then runs the Base form on an STA thread.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace BelraRel
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("tr-TR");
            // The period and comma separators, and the thread defaults, are applied only when this
            // culture's decimal separator is not already a period.
            if (cultureInfo.NumberFormat.NumberDecimalSeparator != ".")
            {
                cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
                cultureInfo.NumberFormat.NumberGroupSeparator = ",";
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            }
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new RadMessageLocalizationProvider();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the Base form closes, which ends the application.
            Application.Run(new Base());
        }

        



    }
}
