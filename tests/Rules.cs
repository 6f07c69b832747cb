/*
 * Exercises the program's rules one at a time, mostly by calling the main window's private methods
 * through Ui's reflection helpers, with real processes for the runner tests. WithForm gives each
 * test a fresh, shown main window and disposes it afterwards. OnForm runs the body on the UI
 * thread, while Read starts each read there and waits on the test thread. The runner tests go
 * through /bin/sh and read /proc, so they need a Unix host. Being in the "ui" collection keeps
 * these tests from running in parallel with the other tests in that collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using Xunit;

namespace BelraRel.Tests
{
    /// <summary>
    /// The rules, branches and error paths the jobs rest on, through the program's own code; the
    /// paths the job tests already take end to end (Jobs.cs) are not repeated.
    /// </summary>
    [Collection("ui")]
    public class Rules
    {
        /// <summary>
        /// Delta is the header label whose line the height patch rewrites; the other two are
        /// antenna type fields as they appear in the data, padded to a fixed width.
        /// </summary>
        private const string Delta = "ANTENNA: DELTA H/E/N", HiPer2 = "TPSHIPER_II     NONE", Unknown = "UNKNOWN         NONE";

        private static T WithForm<T>(Func<Test, T> act)
        {
            var form = Ui.Open();
            // The finally disposes the window even when an assertion inside act throws, so a
            // failing test leaves no form open for the next one.
            try { return act(form); } finally { Ui.Close(form); }
        }

        /// <summary>Runs the action on a new main window, on the UI thread.</summary>
        private static void OnForm(Action<Test> act) => WithForm(form => Ui.Do(() => { act(form); return 0; }));

        /// <summary>
        /// The script is wrapped in single quotes, so it must contain none itself.
        /// </summary>
        private static Task<Repository> Shell(string script, CancellationToken token) =>
            Policy.RunAsync(new ProcessStartInfo("/bin/sh", "-c '" + script + "'"), token);

        [Fact]
        public void HeightPatchChangesOnlyTheDeltaLineAndSkipsNaNUnknownAntennasAndMissingFiles()
        {
            var lines = new[] { "     2.11           OBSERVATION DATA    G                   RINEX VERSION / TYPE",
                "  4208830.5612  2668263.8761  4069004.3245                  APPROX POSITION XYZ",
                "        {H}        0.0000        0.0000                  " + Delta,
                "                                                            END OF HEADER", " 24  3 15  8  0  0.0000000  0  1G05", "  21345678.123  112171061.137  " };
            // Each call builds the whole header from the same lines with only the height
            // placeholder filled in, so comparing files checks that every other line is unchanged.
            string Header(string height) => string.Join("\n", lines).Replace("{H}", height) + "\n";
            var folder = Ui.NewFolder();
            var (nan, unknown) = (Path.Combine(folder, "nan.24o"), Path.Combine(folder, "unknown.24o"));
            File.WriteAllText(nan, Header("1.5230"));
            File.WriteAllText(unknown, Header("1.5230"));
            ListenerResolver Row(string antenna, double height, string method) => new ListenerResolver { AntennaType = antenna, AntennaHeight = height, AntennaHeightMethod = method };
            OnForm(form =>
            {
                // The culture comes from Ui's static setup, and the expected headers still use a
                // dot for the decimal separator.
                Assert.Equal("tr-TR", Thread.CurrentThread.CurrentCulture.Name);
                Ui.Call(form, "CorrectAntennaHeight", Row(HiPer2, 0.05, Expression.SlantHeight), nan); // slant below the third offset, 0.095
                Ui.Call(form, "CorrectAntennaHeight", Row(Unknown, 1.6545, Expression.VerticalHeight), unknown);
                Ui.Call(form, "CorrectAntennaHeight", Row(HiPer2, 1.6545, Expression.VerticalHeight), Path.Combine(folder, "missing.24o"));
                Ui.Call(form, "CorrectAntennaHeight", Row(HiPer2, 1.6545, Expression.VerticalHeight), "");
            });
            // The nan file's height becomes 0.0000, while the unknown antenna's file keeps 1.5230.
            Assert.Equal(Header("0.0000"), File.ReadAllText(nan));
            Assert.Equal(Header("1.5230"), File.ReadAllText(unknown));
            // Only the two written files exist, so the missing path and the empty path created
            // nothing.
            Assert.Equal(2, Directory.GetFiles(folder).Length);
        }

        [Fact]
        public void ObservationFileIsTheFirstObsLineEndingInOOrD()
        {
            var folder = Ui.NewFolder();
            OnForm(form =>
            {
                string Pick(params string[] lines) => (string)Ui.Call(form, "GetOutputFilePath", lines, folder);
                // The .24n and .24g lines are passed over, and "note: x.24o" does not count
                // because it is not an obs line, so the first obs line ending in o wins.
                Assert.Equal(Path.Combine(folder, "ank1075i.24o"), Pick("tps2rin 1.0", "obs: ank1075i.24n", "obs: ank1075i.24g", "note: x.24o", "obs: ank1075i.24o", "obs: ank1075i.24d"));
                Assert.Equal(Path.Combine(folder, "ank1075i.24d"), Pick("obs: ank1075i.24d", "obs: ank1075i.24o"));
                // With no matching obs line, or no lines at all, the result is an empty string
                // rather than the folder.
                Assert.Equal(new[] { "", "" }, new[] { Pick("obs: ank1075i.24n", "tps2rin: no epochs"), Pick() });
            });
        }

        [Fact]
        public void HeightsCompareRelativelyAndSymmetrically()
        {
            // A difference of 0.0009 on 1000 (9E-7 relative) counts as equal, but 0.0001 on 1.5230
            // (about 6.6E-5) does not. Zero against 1E-300 is unequal, so there is no absolute
            // tolerance near zero.
            foreach (var (a, b, equal) in new[] { (1000.0, 1000.0009, true), (1.5230, 1.5231, false), (0.0, 0.0, true), (0.0, 1E-300, false) })
            {
                // Both orders are asserted so that the result cannot depend on which value is the
                // base.
                Assert.Equal(equal, a.NearlyEquals(b));
                Assert.Equal(equal, b.NearlyEquals(a));
            }
        }

        [Theory] // newer and same versions: Jobs.CheckForUpdates*
        [InlineData("1.2.0.0", "1.1.9.9", false)]
        [InlineData(null, "0.0.0.0", false)]
        [InlineData(null, "0.0.0.1", true)]
        public void OnlyANewerNonZeroVersionIsOffered(string current, string offered, bool expected) =>
            Assert.Equal(expected, new Algo { CurrentVersion = current == null ? null : new Version(current), LatestVersion = new Version(offered) }.IsNewerVersion());

        [Fact]
        public async Task ArgumentsAreQuotedSoTheChildGetsThemIntact()
        {
            string Quote(string value) => (string)Ui.Call(typeof(Test), "QuoteArgument", value);
            Assert.Equal("\"C:\\a b\\c.tps\"", Quote("C:\\a b\\c.tps"));
            // A lone embedded quote gets one backslash in front of it.
            Assert.Equal("\"a\\\"b\"", Quote("a\"b"));
            // A backslash before a quote is doubled, and the quote is then escaped: a\"b becomes
            // "a\\\"b".
            Assert.Equal("\"a\\\\\\\"b\"", Quote("a\\\"b"));
            // A trailing backslash is doubled so that it does not escape the closing quote.
            Assert.Equal("\"C:\\out\\\\\"", Quote("C:\\out\\"));
            Assert.Equal("\"\"", Quote(null));
            var value = "C:\\my \"dir\\\"\\ x\\";
            // The value holds spaces, quotes and a trailing backslash, and the null argument
            // becomes an empty one, so the child must print both exactly.
            var run = await Policy.RunAsync(new ProcessStartInfo("/usr/bin/printf", "'[%s]\\n' " + Quote(value) + " " + Quote(null)));
            Assert.Equal(new[] { "[" + value + "]", "[]" }, run.GetStandardOutput());
        }

        [Fact]
        public async Task RunnerCollectsAllLinesInOrderAndTheExitCode()
        {
            // Each stream is compared as a whole ordered list, so any dropped, duplicated or
            // reordered line fails, and exit 3 must come back as the exit code.
            var run = await Shell("i=0; while [ $i -lt 3000 ]; do echo out$i; echo err$i >&2; i=$((i+1)); done; exit 3", CancellationToken.None);
            Assert.Equal(Enumerable.Range(0, 3000).Select(i => "out" + i), run.GetStandardOutput());
            Assert.Equal(Enumerable.Range(0, 3000).Select(i => "err" + i), run.GetStandardError());
            Assert.Equal(3, run.GetExitCode());
        }

        [Fact]
        public async Task CancellingNeverStartsOrKillsTheProcess()
        {
            var folder = Ui.NewFolder();
            var (started, pidFile) = (Path.Combine(folder, "started"), Path.Combine(folder, "pid"));
            // With a token that is already cancelled, the task throws and the script never runs;
            // the check that "started" is absent comes last.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => Shell("touch " + started, new CancellationToken(true)));
            var cancel = new CancellationTokenSource();
            // Because of exec, sleep keeps the shell's pid, so the pid file names the process that
            // cancelling must end.
            var task = Shell("echo $$ > " + pidFile + "; exec sleep 30", cancel.Token);
            Ui.WaitFor(() => File.Exists(pidFile) && File.ReadAllText(pidFile).Trim().Length > 0, "the process to start", 10000);
            var pid = File.ReadAllText(pidFile).Trim();
            var watch = Stopwatch.StartNew();
            cancel.Cancel();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => task);
            // The process counts as ended once its stat shows state Z or the file can no longer be
            // read.
            Ui.WaitFor(() => { try { return File.ReadAllText("/proc/" + pid + "/stat").Contains(") Z "); } catch (IOException) { return true; } }, "the process to end", 5000);
            // Ten seconds is well under the 30 s sleep, so passing means cancellation ended the
            // process rather than waiting it out.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10));
            Assert.False(File.Exists(started));
        }

        [Fact] // the same file imported twice and a file without GEO: Jobs.ImportFiles*
        public void SamePathKeepsTheFirstRowAndIdsAreNeverReused()
        {
            var folder = Ui.NewFolder();
            // The path uses only the first letter of the name, so A1 and A2 share A.tps.
            ListenerResolver Tps(string name, string geo) => new ListenerResolver { Id = -1, PointName = name, PointGeo = geo, TpsPath = Path.Combine(folder, name.Substring(0, 1) + ".tps") };
            OnForm(form =>
            {
                var grid = Ui.Get<RadGridView>(form, "GridViewMain");
                // A2 is refused as a duplicate without taking an id, so A1, C and D get ids 1, 2
                // and 3.
                foreach (var file in new[] { Tps("A1", "39.9 32.8"), Tps("A2", "41.0 29.0"), Tps("C", "39.9"), Tps("D", "40.0 30.0") })
                    Ui.Call(form, "AddFile", file);
                // Row 2 is D, so removing it frees id 3, yet E gets 4.
                Ui.Select(grid, "PointName", 2);
                Ui.Call(form, "RemoveSelectedFilesClick", null, EventArgs.Empty);
                Ui.Call(form, "AddFile", Tps("E", "38.0 27.0"));
                Assert.Equal(new[] { "A1:1", "C:2", "E:4" }, form.GetFiles().Select(x => x.PointName + ":" + x.Id));
                Assert.Equal(3, grid.Rows.Count);
                // C's geo has a single value and puts no marker on the map, so only A1 and E
                // appear, each with its id as text and its name as tooltip.
                Assert.Equal(new[] { "1:A1", "4:E" }, Ui.Get<RadMap>(form, "MapMain").Layers[0].Select(x => x.Text + ":" + x.ToolTipText));
            });
        }

        private static ListenerResolver[] Read(params string[] paths) => WithForm(form =>
            paths.Select(path => ((Task<ListenerResolver>)Ui.Do(() => Ui.Call(form, "ReadTpsFileAsync", path))).Result).ToArray());

        [Fact] // ANK1's values and the merge copy's name and height: Jobs.ImportFiles*, Jobs.SendToMerge*
        public void ReadingTruncatesTheIntervalScans50LinesAndKeepsTheValuesForTheMergeCopy()
        {
            // No site, an antenna not in the table, interval 29.9, rcv/id on line 50, rcv/sn and the height beyond.
            var lines = File.ReadAllLines(Path.Combine(Ui.DataFolder, "ANK1_a.tps")).Where(x => !x.StartsWith("site="))
                .Select(x => x.Replace(HiPer2, Unknown).Replace("\"30\"", "\"29.9\"")).ToList();
            // The filler lines push rcv/sn and the height past the 50 scanned lines, so only GpsId
            // "HIPER II" is found, and the type, serial number and height stay at null, null and
            // 0.0.
            lines.InsertRange(1, Enumerable.Repeat("#", 48));
            var late = Path.Combine(Ui.NewFolder(), "late.tps");
            File.WriteAllLines(late, lines);
            var read = Read(Path.Combine(Ui.DataFolder, "ANT5_half.tps"), late);
            var (half, scan) = (read[0], read[1]);
            Assert.Equal(new object[] { "0", "ANT5", "TPSGR5          NONE", 1.412, Expression.SlantHeight, "0" },
                new object[] { half.Interval, half.GetOriginalPointName(), half.GetOriginalAntennaType(), half.GetOriginalAntennaHeight(), half.GetOriginalAntennaHeightMethod(), half.GetOriginalInterval() });
            // With no site line, the point name falls back to the file name "late". The interval
            // 29.9 is truncated to 29, not rounded to 30.
            Assert.Equal(new object[] { "late", "late", null, null, 0.0, Expression.VerticalHeight, Expression.VerticalHeight, "HIPER II", null, "29", "29" },
                new object[] { scan.PointName, scan.GetOriginalPointName(), scan.AntennaType, scan.GetOriginalAntennaType(), scan.AntennaHeight, scan.AntennaHeightMethod,
                    scan.GetOriginalAntennaHeightMethod(), scan.GpsId, scan.GpsSerialNumber, scan.Interval, scan.GetOriginalInterval() });
        }
    }
}
