/*
 * Holds the program's startup and shared helpers: fixed paths and names, Turkish message-box
 * captions, string and number extensions, map pin drawing, menu checking, antenna loading and an
 * async process runner. Config.Main sets the culture, TLS and localization before any window is
 * created, then runs the main form. Policy.RunAsync starts a process, collects its output and
 * error lines through events, and completes with a Repository only after the process has exited
 * and both streams have closed. Mock pins share one static flag that decides whether their labels
 * are drawn.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace BelraRel
{
    public static class Expression
    {
        /// <summary>
        /// Static fields are initialized in textual order, so every field below that combines
        /// others (TitleWithVersion, BinDirectory, ConverterPath) must stay after the fields it
        /// reads.
        /// </summary>
        public static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        internal static readonly string Title = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTitleAttribute>().Title;
        internal static readonly Version ApplicationVersion = Assembly.GetExecutingAssembly().GetName().Version;
        internal static readonly string TitleWithVersion = Title + " " + Listener.ToShortVersionString(ApplicationVersion);
        public static readonly string BinDirectory = System.IO.Path.Combine(BaseDirectory, "bin");
        public static readonly string ConverterPath = System.IO.Path.Combine(BinDirectory, "tps2rin.exe");
        public static readonly string VerticalHeight = "Düşey (Vertical)";
        public static readonly string SlantHeight = "Eğik (Slant)";
        /// <summary>
        /// Theme names; LightTheme matches the default value of Settings.Theme.
        /// </summary>
        public static readonly string LightTheme = "Fluent";
        public static readonly string DarkTheme = "FluentDark";
        public static readonly string DefaultUpdateUrl = "https://updates.example/rinexconverter/update.json";
    }
    /// <summary>
    /// Config.SetLocalization installs this provider, so Telerik message boxes get Turkish captions
    /// for the OK, Yes and No buttons. Every other id falls back to the base provider's text.
    /// </summary>
    public class Product : Telerik.WinControls.RadMessageLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "OK": return "Tamam";
                case "Yes": return "Evet";
                case "No": return "Hayır";
                default: return base.GetLocalizedString(id);
            }
        }
    }
    public static class Listener
    {
        /// <summary>
        /// Empty pieces are dropped, so "a  b" split on a single space gives two entries, not
        /// three.
        /// </summary>
        public static string[] SplitNonEmpty(this string text, string[] separators) => text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        public static string[] SplitOnSpace(this string text) => text.SplitNonEmpty(new string[] { " " });
        public static void AppendWithSpace(this System.Text.StringBuilder builder, string value) => builder.Append(value + " ");
        /// <summary>
        /// Always uses the invariant culture, so 3.14159.ToFixed(2) gives "3.14" whatever the
        /// thread culture is.
        /// </summary>
        public static string ToFixed(this double value, int decimals) => value.ToString(string.Format("F{0}", decimals), System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Relative comparison: the tolerance is one millionth of the larger magnitude. For
        /// example, 1000 and 1000.0005 differ by 0.0005, which is under 0.001, so the result is
        /// true. The 4E-323 floor keeps two zeros equal, because 0 &lt; 4E-323 holds.
        /// </summary>
        public static bool NearlyEquals(this double value, double other) => Math.Abs(other - value) < Math.Max(1E-06 * Math.Max(Math.Abs(value), Math.Abs(other)), 4E-323);
        public static string ToShortVersionString(this Version version) => "v" + version.ToString().Substring(0, version.ToString().IndexOf('.', 3));
    }
    public class Server
    {
        /// <summary>
        /// Starts from sentinel extremes and folds in the single pin's location, so max and min
        /// both end up at that point. The returned rectangle therefore has zero size and sits on
        /// the pin.
        /// </summary>
        public static Telerik.WinControls.UI.Map.RectangleG GetPinBounds(Telerik.WinControls.UI.MapPin pin)
        {
            Telerik.WinControls.UI.Map.PointG max = new Telerik.WinControls.UI.Map.PointG(-9999, -9999), min = new Telerik.WinControls.UI.Map.PointG(9999, 9999);
            max = new Telerik.WinControls.UI.Map.PointG(Math.Max(max.Latitude, pin.Location.Latitude), Math.Max(max.Longitude, pin.Location.Longitude));
            min = new Telerik.WinControls.UI.Map.PointG(Math.Min(min.Latitude, pin.Location.Latitude), Math.Min(min.Longitude, pin.Location.Longitude));
            return new Telerik.WinControls.UI.Map.RectangleG(max.Latitude, min.Longitude, min.Latitude, max.Longitude);
        }
        /// <summary>
        /// Gives radio-button behaviour inside one dropdown. The owner control must be a
        /// RadDropDownMenu or the cast throws. Items that are not RadMenuItem are skipped, and
        /// every other menu item is unchecked.
        /// </summary>
        public static void CheckOnly(RadMenuItem checkedItem)
        {
            checkedItem.IsChecked = true;
            foreach (RadMenuItem menuItem in
                ((from object item in ((RadDropDownMenu)checkedItem.OwnerControl).Items
                  select new { item, menuItem = item as RadMenuItem }).Where(x => x.menuItem != null).Where(x => !x.item.Equals(checkedItem)).Select(x => x.menuItem)))
            {
                menuItem.IsChecked = false;
            }
        }
        public static System.Collections.Generic.List<ErrorResolver> LoadAntennas()
        {
            string[] lines = Properties.Resources.ant_info.SplitNonEmpty(new string[] { Environment.NewLine });
            System.Collections.Generic.List<ErrorResolver> antennas = new System.Collections.Generic.List<ErrorResolver>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(';');
                antennas.Add(new ErrorResolver(parts[0], parts[1], parts[2], Convert.ToDouble(parts[3]), Convert.ToDouble(parts[4]), Convert.ToDouble(parts[5])));
            }
            return antennas;
        }
        public static void ShowInfo(IWin32Window owner, string message) => Telerik.WinControls.RadMessageBox.Show(owner, message, "Bilgi", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
        public static DialogResult AskYesNo(IWin32Window owner, string message) => AskYesNo(owner, message, "Soru");
        public static DialogResult AskYesNo(IWin32Window owner, string message, string caption) => Telerik.WinControls.RadMessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Info);
        /// <summary>
        /// With openFolder false, explorer gets "/e, /select," so it opens the containing folder
        /// with the item selected. With openFolder true, only the quoted path is passed, so
        /// explorer opens that path itself.
        /// </summary>
        public static void ShowInExplorer(string path, bool openFolder = false)
        {
            var arguments = new System.Text.StringBuilder();
            if (!openFolder)
            {
                arguments.Append("/e, /select, ");
            }
            arguments.Append("\"" + path + "\"");
            Process.Start("explorer.exe", arguments.ToString());
        }
    }
    public class Mock : Telerik.WinControls.UI.MapPin
    {
        /// <summary>
        /// Static, so a single toggle turns labels on or off for all Mock pins at once; they pick
        /// the change up on their next viewport update and paint.
        /// </summary>
        private static bool showLabels;
        private Telerik.WinControls.UI.Map.PointL pixelLocation;
        private Telerik.WinControls.UI.Map.RectangleL labelBounds;
        public static bool GetShowLabels() => showLabels;
        public static void SetShowLabels(bool value) => showLabels = value;
        public Mock(Telerik.WinControls.UI.Map.PointG location) : base(location) { }
        /// <summary>
        /// Moves the origin to the label rectangle worked out in ViewportChanged. It then draws the
        /// label once per map wraparound, shifting each copy right by one full map width in pixels
        /// at the current zoom.
        /// </summary>
        public override void Paint(Telerik.WinControls.Paint.IGraphics graphics, Telerik.WinControls.UI.IMapViewport viewport)
        {
            base.Paint(graphics, viewport);
            object state = graphics.SaveState();
            graphics.TranslateTransform(labelBounds.X, labelBounds.Y);
            long mapSize = Telerik.WinControls.UI.MapTileSystemHelper.MapSize(viewport.ZoomLevel);
            for (int i = 0; i <= viewport.NumberOfWraparounds - 1; i++)
            {
                using System.Drawing.StringFormat format = new System.Drawing.StringFormat()
                {
                    Alignment = Telerik.WinControls.TelerikAlignHelper.TranslateAlignment(System.Drawing.ContentAlignment.MiddleLeft),
                    LineAlignment = Telerik.WinControls.TelerikAlignHelper.TranslateLineAlignment(System.Drawing.ContentAlignment.MiddleLeft),
                };
                graphics.DrawString(Mock.GetShowLabels() ? ToolTipText : string.Empty, new System.Drawing.Rectangle(i * Convert.ToInt32(mapSize), 0, Convert.ToInt32(labelBounds.Width), Convert.ToInt32(labelBounds.Height)), Font, ForeColor, format, System.Windows.Forms.Orientation.Horizontal, false);
            }
            graphics.RestoreSmoothingMode();
            graphics.RestoreState(state);
        }
        /// <summary>
        /// pixelLocation is recomputed only on zoom and labelBounds only on pan, so the bounds use
        /// the pixel position from the latest zoom. The text is measured on every change because
        /// the shared label flag may have changed.
        /// </summary>
        public override void ViewportChanged(Telerik.WinControls.UI.IMapViewport viewport, Telerik.WinControls.UI.ViewportChangeAction action)
        {
            base.ViewportChanged(viewport, action);
            if ((action & Telerik.WinControls.UI.ViewportChangeAction.Zoom) != 0)
            {
                pixelLocation = Telerik.WinControls.UI.MapTileSystemHelper.LatLongToPixelXY(Location, viewport.ZoomLevel);
            }
            System.Drawing.SizeF size = Telerik.WinControls.Paint.RadGdiGraphics.MeasurementGraphics.MeasureString(Mock.GetShowLabels() ? ToolTipText : string.Empty, Font);
            if ((action & Telerik.WinControls.UI.ViewportChangeAction.Pan) != 0)
            {
                // Centres the label horizontally over the pin and places it just above it, with
                // 100 px of extra width. For example, pixel (500,300) and text 60×14 give bounds
                // (470,286,160,14).
                labelBounds = new Telerik.WinControls.UI.Map.RectangleL((long)(pixelLocation.X - size.Width / 2d), (long)(pixelLocation.Y - size.Height), (long)(size.Width + 100), (long)(size.Height));
            }
        }
    }
    public static class Policy {
        /// <summary>
        /// Callers may pass their own lists and watch lines arrive while the process runs; the
        /// Repository receives array snapshots taken when each stream ends. Event-based reading
        /// needs UseShellExecute false and both streams redirected, so these are always
        /// overwritten.
        /// </summary>
        public static async System.Threading.Tasks.Task<Repository> RunAsync(ProcessStartInfo processStartInfo, System.Collections.Generic.List<string> standardOutput, System.Collections.Generic.List<string> standardError, System.Threading.CancellationToken cancellationToken)
        {
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.RedirectStandardError = true;
            var completion = new System.Threading.Tasks.TaskCompletionSource<Repository>();
            var process = new Process() { StartInfo = processStartInfo, EnableRaisingEvents = true };
            var outputCompletion = new System.Threading.Tasks.TaskCompletionSource<string[]>();
            process.OutputDataReceived += (sender, args) =>
            {
                // A null Data marks end of stream, and only then is the task completed, so each
                // stream completes at most once.
                if (args.Data != null) { standardOutput.Add(args.Data); }
                else
                {
                    outputCompletion.SetResult(standardOutput.ToArray());
                }
            };
            var errorCompletion = new System.Threading.Tasks.TaskCompletionSource<string[]>();
            process.ErrorDataReceived += (sender, args) =>
            {
                if (args.Data != null) { standardError.Add(args.Data); }
                else
                {
                    errorCompletion.SetResult(standardError.ToArray());
                }
            };
            var startTimeCompletion = new System.Threading.Tasks.TaskCompletionSource<System.DateTime>();
            // Exited can fire before the last output lines arrive. Waiting on both stream tasks
            // and the start time makes sure the result is complete.
            process.Exited += async delegate
            {
                System.DateTime startTime = await startTimeCompletion.Task.ConfigureAwait(false);
                string[] output = await outputCompletion.Task.ConfigureAwait(false);
                string[] errors = await errorCompletion.Task.ConfigureAwait(false);
                // After a cancellation nobody takes the result, so the process is released here.
                if (!completion.TrySetResult(new Repository(process, startTime, output, errors))) process.Dispose();
            };
            // Cancelling fails the returned task at once, then tries to kill the process. The
            // InvalidOperationException that Kill or HasExited can raise, for example when the
            // process has no live handle, is ignored.
            var registration = cancellationToken.Register(() =>
            {
                completion.TrySetCanceled();
                try
                {
                    if (!process.HasExited) process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            });
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Falls back to the time just before Start if StartTime cannot be read. The run
                // time is then measured from this value.
                var startTime = DateTime.Now;
                if (!process.Start()) completion.TrySetException(new InvalidOperationException("Failed to start process"));
                else
                {
                    try
                    {
                        startTime = process.StartTime;
                    }
                    catch (Exception)
                    {
                    }
                    // Set before reading begins, so the Exited handler's first await can always
                    // finish once the process has started.
                    startTimeCompletion.SetResult(startTime);
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }
                return await completion.Task.ConfigureAwait(false);
            }
            finally
            {
                // Unregistering stops a later cancellation from trying to kill a process whose
                // result has already been returned.
                registration.Dispose();
            }
        }
        public static System.Threading.Tasks.Task<Repository> RunAsync(string fileName) => RunAsync(new System.Diagnostics.ProcessStartInfo(fileName));
        public static System.Threading.Tasks.Task<Repository> RunAsync(string fileName, System.Threading.CancellationToken cancellationToken) => RunAsync(new System.Diagnostics.ProcessStartInfo(fileName), cancellationToken);
        public static System.Threading.Tasks.Task<Repository> RunAsync(string fileName, string arguments) => RunAsync(new System.Diagnostics.ProcessStartInfo(fileName, arguments));
        public static System.Threading.Tasks.Task<Repository> RunAsync(string fileName, string arguments, System.Threading.CancellationToken cancellationToken) => RunAsync(new System.Diagnostics.ProcessStartInfo(fileName, arguments), cancellationToken);
        public static System.Threading.Tasks.Task<Repository> RunAsync(System.Diagnostics.ProcessStartInfo processStartInfo) => RunAsync(processStartInfo, System.Threading.CancellationToken.None);
        /// <summary>
        /// Each shorter overload ends here, with fresh lists and, if no token is given,
        /// CancellationToken.None.
        /// </summary>
        public static System.Threading.Tasks.Task<Repository> RunAsync(System.Diagnostics.ProcessStartInfo processStartInfo, System.Threading.CancellationToken cancellationToken) => RunAsync(processStartInfo, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>(), cancellationToken);
    }
    public sealed class Repository : IDisposable {
        private readonly System.Diagnostics.Process process;
        private readonly int exitCode;
        private readonly System.TimeSpan runTime;
        private readonly string[] standardOutput;
        private readonly string[] standardError;
        /// <summary>
        /// Reads ExitCode and ExitTime at once, so it must be built only after the process has
        /// exited, as the Exited handler in RunAsync does.
        /// </summary>
        public Repository(System.Diagnostics.Process process, System.DateTime startTime, string[] standardOutput, string[] standardError)
        {
            this.process = process;
            exitCode = process.ExitCode;
            runTime = process.ExitTime - startTime;
            this.standardOutput = standardOutput;
            this.standardError = standardError;
        }
        public Process GetProcess() => process;
        public int GetExitCode() => exitCode;
        public System.TimeSpan GetRunTime() => runTime;
        public string[] GetStandardOutput() => standardOutput;
        public string[] GetStandardError() => standardError;
        /// <summary>
        /// Disposing releases the wrapped Process; GetProcess returns that same object, which
        /// must not be used afterwards.
        /// </summary>
        public void Dispose() => GetProcess().Dispose();
    }
    internal static class Config
    {
        [STAThread]
        static void Main()
        {
            // The order matters: culture first so every later parse and format uses it, and
            // localization before any message box. Visual styles and text rendering must be set
            // before the first window is created.
            SetCulture();
            EnableTls();
            SetLocalization();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Test());
        }
        static void SetCulture()
        {
            // Keeps Turkish culture but forces '.' decimals and ',' grouping, so numbers read and
            // print as "1,234.5". The default cultures change only when tr-TR does not already use
            // '.'.
            var culture = new System.Globalization.CultureInfo("tr-TR");
            if (culture.NumberFormat.NumberDecimalSeparator != ".")
            {
                culture.NumberFormat.NumberDecimalSeparator = ".";
                culture.NumberFormat.NumberGroupSeparator = ",";
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
            }
        }
        static void SetLocalization() => Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new Product();
        /// <summary>
        /// OR-ing adds TLS 1.1 and 1.2 and keeps the protocols already enabled; any failure to set
        /// them is ignored.
        /// </summary>
        static void EnableTls() { try { System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12; } catch { }; }
    }
}
