// Stand-in for the outside converter bin/tps2rin.exe (Topcon TPS raw data to RINEX observation files).
// The real converter decodes binary receiver data; this one reads a plain-text form of raw data:
//   lines starting with '#' are comments;
//   header lines hold key="value" pairs, e.g.  site="ANK1"  ant/type="TPSHIPER_II     NONE"
//     rcv/id, rcv/sn         receiver type and serial number
//     ant/height, ant/method antenna height and "ANTENNA_IS_SLANT" or "ANTENNA_IS_NOT_SLANT"
//     site                   site (marker) name
//     ant/type               full IGS antenna name (model padded to 16 + radome)
//     geo                    "<lat> <lon> <height>" in decimal degrees and metres (optional)
//     interval               recording interval in seconds
//     obs/types              observation codes in RINEX 3 form, e.g. "C1C L1C L2W"
//   epoch lines: epoch <yyyy-MM-dd> <HH:mm:ss[.f]> then, per satellite, its id and one value per obs type,
//     e.g. epoch 2024-03-15 08:00:00 G05 21345678.123 112345678.456 G12 22456789.234 118012345.678
// Usage:
//   tps2rin "<file>" --preview-extra | --preview
//   tps2rin -v <2.10..3.04> [-c] [--no-cnav] -M "<marker>" -A "<antenna>" -I <seconds> -i "<file>" ... -o "<folder>" [--merge]
// With -c the file gets the compact-RINEX name ('d') but no Hatanaka compression is applied.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Parses each raw file given with -i into a RawFile and writes one RINEX observation file per
/// input, or, with --merge, a single file holding the epochs of all inputs in time order.
/// RawFile.Read keeps the first value of a repeated key, takes obs/types at the first epoch line
/// and sorts the epochs. Write fills the header from the first file of a group, keeps only epochs a
/// whole number of -I steps after the first one, and names the file from the marker's first four
/// characters, the day of year, an hour letter and the two-digit year. A bad argument or input ends
/// with a message on standard error and exit code 1.
/// </summary>
internal sealed class Epoch
{
    public DateTime Time;
    public List<KeyValuePair<string, double[]>> Sats = new List<KeyValuePair<string, double[]>>();
}

internal sealed class RawFile
{
    public Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.Ordinal);
    public List<Epoch> Epochs = new List<Epoch>();
    public string[] Types;
    public double[] Geo;

    public string Get(string key) => Values.TryGetValue(key, out var v) ? v : null;

    public static RawFile Read(string path)
    {
        var raw = new RawFile();
        int lineNo = 0;
        foreach (var line in File.ReadAllLines(path))
        {
            lineNo++;
            var text = line.Trim();
            if (text.Length == 0 || text.StartsWith("#", StringComparison.Ordinal)) continue;
            if (text.StartsWith("epoch ", StringComparison.Ordinal))
            {
                raw.Epochs.Add(raw.ReadEpoch(text, path, lineNo));
                continue;
            }
            foreach (Match m in Regex.Matches(text, "([A-Za-z0-9_/]+)=\"([^\"]*)\""))
            {
                if (!raw.Values.ContainsKey(m.Groups[1].Value)) raw.Values[m.Groups[1].Value] = m.Groups[2].Value;
            }
        }
        var geo = raw.Get("geo");
        if (!string.IsNullOrWhiteSpace(geo))
        {
            raw.Geo = geo.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(x => Program.Number(x, "geo")).ToArray();
            if (raw.Geo.Length != 3) throw new FormatException(path + ": geo needs latitude, longitude and height");
        }
        if (raw.Epochs.Count == 0) throw new FormatException(path + ": no epochs");
        raw.Epochs.Sort((a, b) => a.Time.CompareTo(b.Time));
        return raw;
    }

    private Epoch ReadEpoch(string text, string path, int lineNo)
    {
        if (Types == null)
        {
            Types = (Get("obs/types") ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (Types.Length == 0 || Types.Any(t => t.Length != 3)) throw new FormatException(path + ": obs/types must list 3-character codes before the first epoch");
        }
        var parts = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        var epoch = new Epoch();
        if (parts.Length < 3 || !DateTime.TryParseExact(parts[1] + " " + parts[2], new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out epoch.Time))
            throw new FormatException(path + ":" + lineNo + ": bad epoch time");
        if ((parts.Length - 3) % (Types.Length + 1) != 0) throw new FormatException(path + ":" + lineNo + ": each satellite needs " + Types.Length + " values");
        for (int i = 3; i < parts.Length; i += Types.Length + 1)
        {
            epoch.Sats.Add(new KeyValuePair<string, double[]>(parts[i], parts.Skip(i + 1).Take(Types.Length).Select(x => Program.Number(x, "observation")).ToArray()));
        }
        return epoch;
    }
}

internal static class Program
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private static readonly string[] Versions = { "2.10", "2.11", "3.00", "3.01", "3.02", "3.03", "3.04" };

    private static int Main(string[] args)
    {
        try
        {
            if (args.Length == 2 && (args[1] == "--preview-extra" || args[1] == "--preview")) return Preview(args[0]);
            return Convert(args);
        }
        catch (Exception ex) when (ex is IOException || ex is FormatException || ex is ArgumentException || ex is UnauthorizedAccessException)
        {
            Console.Error.WriteLine("tps2rin: " + ex.Message);
            return 1;
        }
    }

    internal static double Number(string text, string what)
    {
        if (!double.TryParse(text, NumberStyles.Float, Inv, out var value)) throw new FormatException("bad " + what + " number: " + text);
        return value;
    }

    private static string Time(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss", Inv);

    private static int Preview(string path)
    {
        var raw = RawFile.Read(path);
        if (raw.Get("site") != null) Console.WriteLine("SITE: " + raw.Get("site"));
        if (raw.Get("ant/type") != null) Console.WriteLine("ANTENNA: " + raw.Get("ant/type"));
        if (raw.Geo != null) Console.WriteLine("GEO: " + string.Join(" ", raw.Geo.Select(x => x.ToString("R", Inv))));
        Console.WriteLine("FIRST EPOCH: " + Time(raw.Epochs.First().Time));
        Console.WriteLine("LAST EPOCH: " + Time(raw.Epochs.Last().Time));
        if (raw.Get("interval") != null) Console.WriteLine("INTERVAL: " + Number(raw.Get("interval"), "interval").ToString("R", Inv));
        return 0;
    }

    private static int Convert(string[] args)
    {
        string version = null, marker = null, antenna = null, interval = null, output = null;
        bool compact = false, merge = false;
        var inputs = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(args[i] + " needs a value");
            switch (args[i])
            {
                case "-v": version = Next(); break;
                case "-c": compact = true; break;
                case "--no-cnav": break; // no navigation files are written anyway
                case "-M": marker = Next(); break;
                case "-A": antenna = Next(); break;
                case "-I": interval = Next(); break;
                case "-o": output = Next(); break;
                case "--merge": merge = true; break;
                case "-i":
                    while (i + 1 < args.Length && !args[i + 1].StartsWith("-", StringComparison.Ordinal)) inputs.Add(args[++i]);
                    break;
                default: throw new ArgumentException("unknown argument: " + args[i]);
            }
        }
        if (!Versions.Contains(version, StringComparer.Ordinal)) throw new ArgumentException("-v must be one of " + string.Join(", ", Versions));
        if (inputs.Count == 0) throw new ArgumentException("no input files (-i)");
        if (output == null) throw new ArgumentException("no output folder (-o)");
        if (!Directory.Exists(output)) throw new ArgumentException("output folder does not exist: " + output);
        double step = interval == null ? 0 : Number(interval, "interval");
        foreach (var input in inputs)
        {
            if (!File.Exists(input)) throw new ArgumentException("file not found: " + input);
        }

        var files = inputs.Select(RawFile.Read).ToList();
        var groups = merge ? new List<List<RawFile>> { files.OrderBy(f => f.Epochs[0].Time).ToList() } : files.Select(f => new List<RawFile> { f }).ToList();
        foreach (var group in groups)
        {
            var name = Write(group, version, compact, marker, antenna, step, output);
            Console.Error.WriteLine("obs: " + name);
        }
        return 0;
    }

    private static string Line(string content, string label) => (content.Length > 60 ? content.Substring(0, 60) : content).PadRight(60) + label;

    private static string F(double value, int width, int decimals) => value.ToString("F" + decimals, Inv).PadLeft(width);

    private static string TimeLine(DateTime t) =>
        string.Concat(new[] { t.Year, t.Month, t.Day, t.Hour, t.Minute }.Select(x => x.ToString(Inv).PadLeft(6)))
        + F(t.Second + t.Millisecond / 1000.0, 13, 7) + "     GPS";

    private static string Write(List<RawFile> group, string version, bool compact, string marker, string antenna, double step, string folder)
    {
        var first = group[0];
        var epochs = group.SelectMany(f => f.Epochs).OrderBy(e => e.Time).ToList();
        var t0 = epochs[0].Time;
        if (step > 0)
        {
            epochs = epochs.Where(e =>
            {
                var n = (e.Time - t0).TotalSeconds / step;
                return Math.Abs(n - Math.Round(n)) < 1e-6;
            }).ToList();
        }
        var types = first.Types;
        if (group.Any(f => !f.Types.SequenceEqual(types))) throw new FormatException("merged files must have the same obs/types");
        marker = string.IsNullOrEmpty(marker) ? first.Get("site") ?? "UNKN" : marker;
        antenna = string.IsNullOrEmpty(antenna) ? first.Get("ant/type") ?? string.Empty : antenna;
        var height = first.Get("ant/height") == null ? 0.0 : Number(first.Get("ant/height"), "ant/height");
        var geo = group.Select(f => f.Geo).FirstOrDefault(g => g != null);
        var xyz = geo == null ? new double[3] : Ecef(geo[0], geo[1], geo[2]);
        var systems = epochs.SelectMany(e => e.Sats).Select(s => s.Key.Substring(0, 1)).Distinct(StringComparer.Ordinal).OrderBy(s => s, StringComparer.Ordinal).ToList();
        bool v3 = version[0] == '3';
        double headerInterval = step > 0 ? step : first.Get("interval") == null ? 0 : Number(first.Get("interval"), "interval");

        var h = new List<string>
        {
            Line(version.PadLeft(9) + new string(' ', 11) + "OBSERVATION DATA    " + (systems.Count == 1 ? systems[0] : "M"), "RINEX VERSION / TYPE"),
            Line("tps2rin".PadRight(20) + "".PadRight(20) + DateTime.UtcNow.ToString("yyyyMMdd HHmmss", Inv) + " UTC", "PGM / RUN BY / DATE"),
        };
        if (compact) h.Add(Line("compact name only: not Hatanaka-compressed", "COMMENT"));
        h.Add(Line(marker, "MARKER NAME"));
        h.Add(Line("", "OBSERVER / AGENCY"));
        h.Add(Line((first.Get("rcv/sn") ?? "").PadRight(20) + (first.Get("rcv/id") ?? "").PadRight(20), "REC # / TYPE / VERS"));
        h.Add(Line("".PadRight(20) + antenna, "ANT # / TYPE"));
        h.Add(Line(F(xyz[0], 14, 4) + F(xyz[1], 14, 4) + F(xyz[2], 14, 4), "APPROX POSITION XYZ"));
        h.Add(Line(F(height, 14, 4) + F(0, 14, 4) + F(0, 14, 4), "ANTENNA: DELTA H/E/N"));
        if (v3)
        {
            foreach (var s in systems) h.Add(Line(s + types.Length.ToString(Inv).PadLeft(5) + string.Concat(types.Select(t => " " + t)), "SYS / # / OBS TYPES"));
        }
        else
        {
            h.Add(Line("     1     1", "WAVELENGTH FACT L1/2"));
            h.Add(Line(types.Length.ToString(Inv).PadLeft(6) + string.Concat(types.Select(t => "    " + t.Substring(0, 2))), "# / TYPES OF OBSERV"));
        }
        if (headerInterval > 0) h.Add(Line(F(headerInterval, 10, 3), "INTERVAL"));
        h.Add(Line(TimeLine(t0), "TIME OF FIRST OBS"));
        h.Add(Line(TimeLine(epochs.Last().Time), "TIME OF LAST OBS"));
        h.Add(Line("", "END OF HEADER"));

        var text = new StringBuilder();
        foreach (var l in h) text.Append(l).Append('\n');
        foreach (var e in epochs)
        {
            var t = e.Time;
            var sec = F(t.Second + t.Millisecond / 1000.0, 11, 7);
            if (v3)
            {
                text.Append("> " + t.ToString("yyyy MM dd HH mm", Inv) + sec + "  0" + e.Sats.Count.ToString(Inv).PadLeft(3) + "\n");
                foreach (var s in e.Sats) text.Append((s.Key + string.Concat(s.Value.Select(v => F(v, 14, 3) + "  "))).TrimEnd() + "\n");
            }
            else
            {
                var head = " " + t.ToString("yy", Inv) + string.Concat(new[] { t.Month, t.Day, t.Hour, t.Minute }.Select(x => x.ToString(Inv).PadLeft(3)))
                    + sec + "  0" + e.Sats.Count.ToString(Inv).PadLeft(3);
                for (int i = 0; i < e.Sats.Count; i += 12)
                    text.Append((i == 0 ? head : new string(' ', 32)) + string.Concat(e.Sats.Skip(i).Take(12).Select(s => s.Key)) + "\n");
                foreach (var s in e.Sats)
                    for (int i = 0; i < s.Value.Length; i += 5)
                        text.Append(string.Concat(s.Value.Skip(i).Take(5).Select(v => F(v, 14, 3) + "  ")).TrimEnd() + "\n");
            }
        }

        var four = new string((marker + "____").Take(4).Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray()).ToLowerInvariant();
        var name = four + t0.DayOfYear.ToString("000", Inv) + (char)('a' + t0.Hour) + "." + t0.ToString("yy", Inv) + (compact ? "d" : "o");
        File.WriteAllText(Path.Combine(folder, name), text.ToString(), new UTF8Encoding(false));
        return name;
    }

    private static double[] Ecef(double lat, double lon, double height)
    {
        const double a = 6378137.0, f = 1 / 298.257223563;
        double e2 = f * (2 - f), phi = lat * Math.PI / 180, lambda = lon * Math.PI / 180;
        double n = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
        return new[] { (n + height) * Math.Cos(phi) * Math.Cos(lambda), (n + height) * Math.Cos(phi) * Math.Sin(lambda), (n * (1 - e2) + height) * Math.Sin(phi) };
    }
}
