// Tests of VidInfo's jobs, run behind its argument gate through Program.Run; prints "N passed, N failed".
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;

static class VidInfoTests
{
    static int passed, failed;
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "vidinfo-tests-" + Process.GetCurrentProcess().Id);
    static readonly string Clip = Path.Combine(Dir, "clip.mkv");

    static string Capture(Action action)
    {
        var old = Console.Out;
        var sw = new StringWriter();
        Console.SetOut(sw);
        try { action(); } finally { Console.SetOut(old); }
        return sw.ToString();
    }

    static string Run(string file, string options)
    {
        var o = options.ToUpper();
        var run = typeof(VidInfo.Utils).Assembly.GetType("VidInfo.Program").GetMethod("Run", BindingFlags.NonPublic | BindingFlags.Static);
        return Capture(() => run.Invoke(null, new object[] { file, o.Contains("P"), o.Contains("M"), o.Contains("F"), o.Contains("C"), o == "3D_SBS", o == "3D_TAB", false }));
    }

    static void Check(string name, bool ok)
    {
        if (ok) passed++; else failed++;
        Console.WriteLine((ok ? "PASS " : "FAIL ") + name);
    }

    static string Section(string xml, string tag)
    {
        int a = xml.IndexOf("<" + tag + ">"), b = xml.IndexOf("</" + tag + ">");
        return a < 0 || b < a ? null : xml.Substring(a, b - a);
    }

    static bool Parses(string xml)
    {
        try { new System.Xml.XmlDocument().LoadXml(xml); return true; } catch (System.Xml.XmlException) { return false; }
    }

    static void Ffmpeg(string args)
    {
        using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-y -v error " + args) { UseShellExecute = false }))
            p.WaitForExit();
    }

    static int Main()
    {
        Directory.CreateDirectory(Dir);
        Ffmpeg("-f lavfi -i testsrc=duration=1:size=320x240:rate=25 -f lavfi -i sine=duration=1 -c:v libx264 -c:a aac \"" + Clip + "\"");

        var all = Run(Clip, "CFMP");
        var combined = Section(all, "CombinedDetails");
        Check("combined report gives the clip's size, codec and length", combined != null && combined.Contains("<VideoWidth>320</VideoWidth>") && combined.Contains("<VideoHeight>240</VideoHeight>") && combined.Contains("<VideoCodec>H.264</VideoCodec>") && combined.Contains("<VideoDuration>1</VideoDuration>"));
        Check("combined report holds a valid section of each engine", !all.Contains("<Valid>False</Valid>") && Section(all, "ffprobe") != null && Section(all, "MediaInfo") != null && Section(all, "FFMPEG") != null);

        var probe = Run(Clip, "P");
        Check("ffprobe alone reports the audio stream", Section(probe, "ffprobe") != null && probe.Contains("<AudioStreams>1</AudioStreams>") && probe.Contains("<AudioFreq>44100</AudioFreq>") && Section(probe, "MediaInfo") == null && Section(probe, "CombinedDetails") == null);

        var mediaInfo = Section(Run(Clip, "M"), "MediaInfo");
        Check("MediaInfo alone reads the clip", mediaInfo != null && !mediaInfo.Contains("<Valid>False</Valid>") && mediaInfo.Contains("320"));

        var ffmpeg = Section(Run(Clip, "F"), "FFMPEG");
        Check("ffmpeg alone reads the clip", ffmpeg != null && !ffmpeg.Contains("<Valid>False</Valid>") && ffmpeg.Contains("320"));

        Check("the combined report alone, with no engine reading the file, is well-formed XML", Parses(Run(Clip, "C")));
        var withoutFfmpeg = Run(Clip, "CM");
        Check("the combined report with MediaInfo and no ffmpeg warns of no disagreement", Section(withoutFfmpeg, "CombinedDetails") != null && !withoutFfmpeg.Contains("<CombinedWarning>"));
        Check("ffprobe reads the video bitrate of a Matroska file from its container", long.Parse(Section(probe, "VideoBitrate").Substring(14)) > 0);
        Check("MediaInfo gives a Matroska file's length in seconds", mediaInfo.Contains("<VideoDuration>1</VideoDuration>"));

        Check("a missing file is reported", Run(Path.Combine(Dir, "none.mkv"), "CFMP").Contains("<Error>File does not exist</Error>"));
        Check("disc images give no report", Run(Path.Combine(Dir, "disc.iso"), "CFMP") == "" && Run(Path.Combine(Dir, "disc.bin"), "P") == "");

        foreach (var mode in new[] { "3D_SBS", "3D_TAB" })
        {
            var folder = Path.Combine(Dir, mode);
            Directory.CreateDirectory(folder);
            Ffmpeg("-f lavfi -i testsrc=size=320x240 -frames:v 1 \"" + Path.Combine(folder, "thumbnail_000001.png") + "\"");
            Run(folder, mode);
            var result = Path.Combine(folder, "result_000001.png");
            var size = File.Exists(result) ? Image.FromFile(result).Size : Size.Empty;
            Check(mode + " compares the two halves of each thumbnail", mode == "3D_SBS" ? size == new Size(160, 240) : size == new Size(320, 120));
        }

        Check("the start refuses a file name that the host did not encrypt", Capture(() => typeof(VidInfo.Utils).Assembly.EntryPoint.Invoke(null, new object[] { new[] { Clip, "CFMP" } })) == "");

        Directory.Delete(Dir, true);
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed == 0 ? 0 : 1;
    }
}
