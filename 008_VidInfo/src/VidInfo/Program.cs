/*
 * Reads a media file path from the command line, probes the file with up to three engines
 * (ffprobe.VideoInfo, MediaInfo and FFMPEG) and prints one XML document about its video, audio and
 * subtitle streams to standard output. Main sets the mode and picks the engines, either from fixed
 * local flags or by decrypting the first argument and reading option letters from the second, and
 * then hands everything to Run. Run can instead compare the halves of numbered thumbnail images in
 * a folder, in which case it prints nothing. Otherwise it builds the XML as one growing string:
 * either a merged CombinedDetails section, which takes each field from the first engine able to
 * supply it, followed by per-engine sections, or separate sections for the engines that were asked
 * for. Every free-text value placed between tags goes through XmlText so that reserved characters
 * are escaped.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Windows.Forms;
using VidInfo;
using ffprobe;

namespace VidInfo
{
    /// <summary>
    /// Holds the whole program as static members. The class has no fields, so the only shared state
    /// Run reads is the static ProgramLauncher.AllOutput and ProgramLauncher.Error.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Sets the file name, mode and engine flags in one of three branches, then calls Run once.
        /// Each early return leaves the console empty. Only the qwertyLocal branch prints a usage
        /// message.
        /// </summary>
        static void Main(string[] args)
        {
            // Starts empty. Every branch that goes on to Run overwrites it.
            string FileName = string.Empty;
            // Each of these switches enables one probing engine. Combined selects the merged
            // report layout instead of only separate per-engine sections.
            bool FFProbe = false;
            bool MediaInfo = false;
            bool FFMPEG = false;
            bool Combined = false;
            // These two locals are fixed literals and are not read from the arguments. With both
            // false, as set here, the argument-decoding branch below is the one taken.
            bool debugInGermany = false;
            // Setting either flag puts Run into thumbnail comparison mode. The crop rectangles in
            // Run show is3DMVC splitting each image left and right and is3DTAB splitting it top
            // and bottom.
            bool is3DMVC = false;
            bool is3DTAB = false;
            bool qwertyLocal = false;

            // This branch turns on every engine in the combined layout against a fixed path and
            // skips argument parsing. Run also waits for a key press at the end when this flag is
            // set.
            if (debugInGermany)
            {
                is3DMVC = false;
                is3DTAB = false;
                Combined = true;
                FFProbe = true;
                FFMPEG = true;
                MediaInfo = true;
                FileName = @"Z:\Video\3D\Seventh Son (2015) 1080p 3D HSBS-3DBD x264 AC3\Seventh Son (2015) 1080p 3D HSBS-3DBD x264 AC3.mkv";
            }
            else if (qwertyLocal)
            {
                // Exactly one argument is required here. Any other count prints usage and exits
                // without calling Run.
                if (args.Length != 1)
                {
                    Console.WriteLine("Usage:");
                    Console.WriteLine("    VidInfo.exe [filename]");
                    return;
                }

                // The path is used exactly as given, with every engine and the combined layout
                // enabled.
                FileName = args[0];
                Combined = true;
                FFProbe = true;
                MediaInfo = true;
                FFMPEG = true;
            }
            else
            {
                // The whole decoding step is inside one try. Any exception ends the program
                // silently, including one from Decrypt or from StartsWith being called on a null
                // result.
                try
                {
                    // Two arguments are required: the encrypted path and an options word. A wrong
                    // count exits with no output at all.
                    if (args.Length != 2)
                    {
                        return;
                    }

                    // args[0] goes through SecureNew.Decrypt with the fixed settings shown. The
                    // plain text it yields must carry a marker prefix ahead of the real path.
                    FileName = SecureNew.Decrypt(args[0], "SHA1", 7, "ARGUMENT_PASSPHRASE_PLACEHOLDER", 256);

                    // Decrypted text without the marker is rejected and Run is never called.
                    if (!FileName.StartsWith("||MCM||"))
                    {
                        return;
                    }

                    // Substring(7) removes exactly the seven characters of "||MCM||", so
                    // "||MCM||movie.mkv" becomes "movie.mkv".
                    FileName = FileName.Substring(7);


                    // The 3D options must match the whole word, case-insensitively, because
                    // ToUpper is applied before an exact comparison. For example, "3d_sbs" selects
                    // the side-by-side split.
                    if (args[1].ToUpper() == "3D_SBS")
                    {
                        is3DMVC = true;
                    }
                    if (args[1].ToUpper() == "3D_TAB")
                    {
                        is3DTAB = true;
                    }

                    // Engine letters are tested independently with Contains, so their order and
                    // any extra characters do not matter. For example, "cmp" turns on Combined,
                    // MediaInfo and ffprobe but not FFMPEG. Neither 3D word contains C, F, M or P,
                    // so choosing a 3D mode enables no engine.
                    if (args[1].ToUpper().Contains("C"))
                    {
                        Combined = true;
                    }

                    if (args[1].ToUpper().Contains("F"))
                    {
                        FFMPEG = true;
                    }

                    if (args[1].ToUpper().Contains("M"))
                    {
                        MediaInfo = true;
                    }

                    if (args[1].ToUpper().Contains("P"))
                    {
                        FFProbe = true;
                    }
                }
                catch
                {
                    // The exception is discarded and Main returns void, so a caller sees the same
                    // empty output and the same exit as for the other early returns.
                    return;
                }
            }

            // The flags are passed by value. Run reports nothing back and writes straight to the
            // console.
            Run(FileName, FFProbe, MediaInfo, FFMPEG, Combined, is3DMVC, is3DTAB, debugInGermany);
        }

        /// <summary>
        /// Produces all output for one file. The two 3D modes and the .iso/.bin check return early.
        /// Otherwise the XML is accumulated in Results and written once at the end, so nothing
        /// appears on the console until every engine has finished.
        /// </summary>
        static void Run(string FileName, bool FFProbe, bool MediaInfo, bool FFMPEG, bool Combined, bool is3DMVC, bool is3DTAB, bool debugInGermany)
        {
            // Results is assigned only after the 3D branches, which never read it.
            string Results;

            // Side-by-side mode treats FileName as a folder holding thumbnail_000001.png to
            // thumbnail_000036.png, and compares the left and right halves of each image.
            if (is3DMVC)
            {
                // The loop runs from 1 to 36 inclusive. The "000000" format pads to six digits, so
                // Loop 7 gives thumbnail_000007.png.
                for (int Loop = 1; Loop <= 36; Loop++)
                {
                    // This try covers one image only. A thumbnail that cannot be loaded or
                    // processed skips to the next number instead of stopping the loop.
                    try
                    {
                        Image MyFile1 = Utils.LoadPictureFromDisk(Path.Combine(FileName, "thumbnail_" + Loop.ToString("000000") + ".png"));
                        // Two separate Bitmap copies are made from the loaded image, one for each
                        // half, so each crop is cloned from its own copy.
                        Bitmap MyFile1Bitmap = new Bitmap(MyFile1);
                        // The left half starts at x 0 and is Width / 2 wide, using integer
                        // division. For a 1921-pixel-wide image both halves are 960 wide and the
                        // last column is not compared.
                        Bitmap MyFile1BitmapL = MyFile1Bitmap.Clone(new Rectangle(0, 0, MyFile1.Width / 2, MyFile1.Height), MyFile1Bitmap.PixelFormat);
                        Bitmap MyFile1BitmapR = new Bitmap(MyFile1);
                        // The right half starts at Width / 2. For a 1920-wide image it covers x
                        // 960 to 1919, the same size as the left half, so PixelDiff receives two
                        // inputs of equal size.
                        Bitmap MyFile1BitmapR2 = MyFile1BitmapR.Clone(new Rectangle(MyFile1.Width / 2, 0, MyFile1.Width / 2, MyFile1.Height), MyFile1BitmapR.PixelFormat);
                        try
                        {
                            // The loaded image is released only after its Width and Height have
                            // been read for both rectangles. The Bitmap copies made from it are
                            // used from here on.
                            MyFile1.Dispose();
                        }
                        catch { }

                        // Utils.PixelDiff takes the two halves and returns a bitmap. That bitmap
                        // is saved in the same folder under result_ with the same six-digit
                        // number, so thumbnail_000007.png yields result_000007.png.
                        Bitmap CompareResult = Utils.PixelDiff(MyFile1BitmapL, MyFile1BitmapR2);
                        Bitmap CompareResultFake1 = (Bitmap)CompareResult.Clone();
                        Utils.SaveImage_HQ(Path.Combine(FileName, "result_" + Loop.ToString("000000") + ".png"), CompareResult);

                        try
                        {
                            // Each Dispose has its own empty catch. A failure while releasing one
                            // bitmap therefore does not skip the releases after it, and does not
                            // fall through to the loop's outer catch.
                            MyFile1Bitmap.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapR.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapR2.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapL.Dispose();
                        }
                        catch { }
                        try
                        {
                            CompareResult.Dispose();
                        }
                        catch { }
                        try
                        {
                            CompareResultFake1.Dispose();
                        }
                        catch { }
                    }
                    catch
                    {

                    }
                }


                // Returns before any XML is built, so this mode prints nothing and its only output
                // is the saved result images.
                return;
            }

            // Top-and-bottom mode uses the same loop, file names and clean-up as above, but splits
            // each thumbnail into upper and lower halves.
            if (is3DTAB)
            {
                for (int Loop = 1; Loop <= 36; Loop++)
                {
                    try
                    {
                        Image MyFile1 = Utils.LoadPictureFromDisk(Path.Combine(FileName, "thumbnail_" + Loop.ToString("000000") + ".png"));
                        Bitmap MyFile1Bitmap = new Bitmap(MyFile1);
                        // The upper half is full width and Height / 2 rows tall from the top. A
                        // 1081-row image gives 540-row halves and its bottom row is left out.
                        Bitmap MyFile1BitmapL = MyFile1Bitmap.Clone(new Rectangle(0, 0, MyFile1.Width, MyFile1.Height / 2), MyFile1Bitmap.PixelFormat);
                        Bitmap MyFile1BitmapR = new Bitmap(MyFile1);
                        // The lower half starts at row Height / 2, for example row 540 of a
                        // 1080-row image, so both halves have the same size.
                        Bitmap MyFile1BitmapR2 = MyFile1BitmapR.Clone(new Rectangle(0, MyFile1.Height / 2, MyFile1.Width, MyFile1.Height / 2), MyFile1BitmapR.PixelFormat);
                        try
                        {
                            MyFile1.Dispose();
                        }
                        catch { }

                        Bitmap CompareResult = Utils.PixelDiff(MyFile1BitmapL, MyFile1BitmapR2);
                        Bitmap CompareResultFake1 = (Bitmap)CompareResult.Clone();
                        Utils.SaveImage_HQ(Path.Combine(FileName, "result_" + Loop.ToString("000000") + ".png"), CompareResult);

                        try
                        {
                            MyFile1Bitmap.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapR.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapR2.Dispose();
                        }
                        catch { }
                        try
                        {
                            MyFile1BitmapL.Dispose();
                        }
                        catch { }
                        try
                        {
                            CompareResult.Dispose();
                        }
                        catch { }
                        try
                        {
                            CompareResultFake1.Dispose();
                        }
                        catch { }
                    }
                    catch
                    {

                    }
                }


                // As in side-by-side mode, only the result images are produced.
                return;
            }

            // Each element sits on its own line with tab indentation and CRLF endings. Results
            // grows by string concatenation for the rest of the method.
            Results = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\r\n";
            Results += "<VidInfo>\r\n";
            // .iso and .bin files are rejected, case-insensitively, before anything is printed, so
            // for these names the program produces no output at all. A null FileName makes ToLower
            // throw, and the catch then returns just as silently.
            try
            {
                if (FileName.ToLower().EndsWith(".iso"))
                {
                    return;
                }

                if (FileName.ToLower().EndsWith(".bin"))
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            try
            {
                // The file path is echoed first, escaped, even when the file does not exist.
                Results = Results + "\t" + "<File>" + XmlText(FileName) + "</File>" + "\r\n";
                // When DiskTools.FileExists reports false, only an Error element follows and no
                // engine is constructed.
                if (!DiskTools.FileExists(FileName))
                {
                    Results += "\t" + "<Error>File does not exist</Error>" + "\r\n";
                }
                else
                {
                    // In the combined layout all three engine objects are built and a merged
                    // CombinedDetails section is written. Then, if any engine is valid, ffprobe,
                    // MediaInfo and FFMPEG sections follow.
                    if (Combined)
                    {
                        Results += "\t" + "<CombinedDetails>" + "\r\n";
                        // Takes a snapshot of the text up to and including the opening
                        // CombinedDetails tag. Strings are immutable, so this reference keeps that
                        // text unchanged while Results grows. The catch below restores it, which
                        // drops any partly written content.
                        string CombinedStart = Results;

                        try
                        {
                            // An engine that is switched off is still created, through its
                            // parameterless constructor, so every later property read has an
                            // object to act on. The per-engine sections further down test both the
                            // switch and Valid.
                            MediaInfo EngineMediaInfo = MediaInfo ? new MediaInfo(FileName) : new MediaInfo();
                            FFMPEG EngineFFMPEG = FFMPEG ? new FFMPEG(FileName) : new FFMPEG();
                            // The construction order is MediaInfo, FFMPEG, then ffprobe, so
                            // ffprobe.VideoInfo is the last engine built before the ffprobe
                            // section reads ProgramLauncher.
                            ffprobe.VideoInfo EngineFFProbe = FFProbe ? new ffprobe.VideoInfo(FileName) : new ffprobe.VideoInfo();

                            // When no engine is valid, the merged section is closed empty and none
                            // of the per-engine sections is written.
                            if (EngineFFProbe.Valid || EngineMediaInfo.Valid || EngineFFMPEG.Valid)
                            {
                                // Quality is taken from ffprobe, then MediaInfo, then FFMPEG. An
                                // engine is skipped when it is invalid or reports "unknown".
                                if (EngineFFProbe.Valid && EngineFFProbe.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFProbe.Quality) + "</VideoQuality>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid && EngineMediaInfo.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineMediaInfo.Quality) + "</VideoQuality>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid && EngineFFMPEG.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFMPEG.Quality) + "</VideoQuality>" + "\r\n";
                                }
                                else
                                {
                                    // When every engine is skipped, the element is still written,
                                    // but empty.
                                    Results += "\t\t" + "<VideoQuality></VideoQuality>" + "\r\n";
                                }

                                // The test here is on Quality, not QualityShort, and it runs in
                                // the same order as above. The short form therefore always comes
                                // from the same engine as VideoQuality.
                                if (EngineFFProbe.Valid && EngineFFProbe.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFProbe.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid && EngineMediaInfo.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineMediaInfo.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid && EngineFFMPEG.Quality != "unknown")
                                {
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFMPEG.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<VideoQualityShort></VideoQualityShort>" + "\r\n";
                                }

                                // Width and height are chosen by Utils.BiggerInt over all three
                                // engines. MediaInfo contributes 0 when it is invalid, while the
                                // ffprobe and FFMPEG values are passed as they are.
                                Results = Results + "\t\t" + "<VideoWidth>" + Utils.BiggerInt(EngineFFProbe.VideoWidth, EngineFFMPEG.Width, (EngineMediaInfo.Valid ? EngineMediaInfo.Width : 0)).ToString() + "</VideoWidth>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoHeight>" + Utils.BiggerInt(EngineFFProbe.VideoHeight, EngineFFMPEG.Height, (EngineMediaInfo.Valid ? EngineMediaInfo.Height : 0)).ToString() + "</VideoHeight>" + "\r\n";


                                // Aspect comes from the first valid engine, in the order ffprobe,
                                // MediaInfo, FFMPEG, with no "unknown" test.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFProbe.VideoAspectRatio) + "</VideoAspect>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineMediaInfo.Aspect) + "</VideoAspect>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFMPEG.Aspect) + "</VideoAspect>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<VideoAspect></VideoAspect>" + "\r\n";
                                }

                                // ffprobe's numeric VideoAspect is formatted to two decimals with
                                // ":1" appended, so 2.3529 becomes "2.35:1". The other engines
                                // supply AspectForMB as ready-made text.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + EngineFFProbe.VideoAspect.ToString("0.00") + ":1</VideoAspectForMB>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineMediaInfo.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineFFMPEG.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<VideoAspectForMB></VideoAspectForMB>" + "\r\n";
                                }

                                // MediaInfo's bitrate text wins when Utils.CInt reads it as a
                                // positive number. Otherwise Utils.BiggerInt compares all three,
                                // with ffprobe's figure divided by 1000 first, so an ffprobe
                                // VideoBitrate of 8000000 enters the comparison as 8000.
                                if (EngineMediaInfo.Valid && Utils.CInt(EngineMediaInfo.VideoBitrate, 0) > 0)
                                {
                                    Results = Results + "\t\t" + "<VideoBitrate>" + XmlText(EngineMediaInfo.VideoBitrate) + "</VideoBitrate>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<VideoBitrate>" + Utils.BiggerInt(EngineFFProbe.VideoBitrate / 1000, EngineFFMPEG.VideoBitrate, (EngineMediaInfo.Valid ? EngineMediaInfo.VideoBitrate : "0")).ToString() + "</VideoBitrate>" + "\r\n";
                                }

                                // ffprobe's frame rate is used when it is above zero, printed with
                                // up to three decimals: 23.976 stays "23.976" and 25.0 becomes
                                // "25". Otherwise MediaInfo's text is used if it is non-empty,
                                // else FFMPEG's.
                                if (EngineFFProbe.Valid && EngineFFProbe.VideoFrameRate > 0)
                                {
                                    Results = Results + "\t\t" + "<VideoFrameRate>" + EngineFFProbe.VideoFrameRate.ToString("0.###") + "</VideoFrameRate>" + "\r\n";
                                }
                                else
                                {
                                    // Valid is tested before VideoFrameRate.Length, so the length
                                    // of an invalid MediaInfo's frame rate is never read.
                                    Results = Results + "\t\t" + "<VideoFrameRate>" + XmlText(EngineMediaInfo.Valid && EngineMediaInfo.VideoFrameRate.Length > 0 ? EngineMediaInfo.VideoFrameRate : EngineFFMPEG.VideoFrameRate) + "</VideoFrameRate>" + "\r\n";
                                }
                                
                                // The codec name comes from the first valid engine, in the same
                                // ffprobe, MediaInfo, FFMPEG order.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFProbe.VideoCodec) + "</VideoCodec>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineMediaInfo.VideoCodec) + "</VideoCodec>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFMPEG.VideoCodec) + "</VideoCodec>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<VideoCodec></VideoCodec>" + "\r\n";
                                }

                                // The friendly codec name prefers MediaInfo. Without MediaInfo,
                                // ffprobe's VideoCodec is reused unless it is "unknown", in which
                                // case the element is empty.
                                if (EngineMediaInfo.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineMediaInfo.VideoCodecFriendly) + "</VideoCodecFriendly>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineFFProbe.Valid && EngineFFProbe.VideoCodec != "unknown" ? EngineFFProbe.VideoCodec : "") + "</VideoCodecFriendly>" + "\r\n";
                                }

                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFProbe.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                }
                                else if (EngineMediaInfo.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineMediaInfo.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                }
                                else if (EngineFFMPEG.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFMPEG.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<VideoCodecRaw></VideoCodecRaw>" + "\r\n";
                                }

                                // Duration in whole seconds comes from ffprobe's FileDuration,
                                // rounded, when it is positive. Otherwise Utils.BiggerDbl picks
                                // from the FFMPEG and MediaInfo lengths, each counted as 0 when
                                // its engine is invalid. For example, 5423.6 seconds prints as
                                // 5424.
                                if (EngineFFProbe.Valid && EngineFFProbe.FileDuration > 0)
                                {
                                    Results = Results + "\t\t" + "<VideoDuration>" + Math.Round(EngineFFProbe.FileDuration).ToString("0") + "</VideoDuration>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<VideoDuration>" + Utils.BiggerDbl((EngineFFMPEG.Valid ? EngineFFMPEG.Length.TotalSeconds : 0), (EngineMediaInfo.Valid ? EngineMediaInfo.Length.TotalSeconds : 0)).ToString("0") + "</VideoDuration>" + "\r\n";
                                }

                                // This makes the same choice as VideoDuration but prints three
                                // decimals, so 5423.6 becomes "5423.600".
                                if (EngineFFProbe.Valid && EngineFFProbe.FileDuration > 0)
                                {
                                    Results = Results + "\t\t" + "<VideoDurationPrecise>" + EngineFFProbe.FileDuration.ToString("0.000") + "</VideoDurationPrecise>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<VideoDurationPrecise>" + Utils.BiggerDbl((EngineFFMPEG.Valid ? EngineFFMPEG.Length.TotalSeconds : 0), (EngineMediaInfo.Valid ? EngineMediaInfo.Length.TotalSeconds : 0)).ToString("0.000") + "</VideoDurationPrecise>" + "\r\n";
                                }

                                // ffprobe's interlace flag becomes the word Interlaced or
                                // Progressive. The fallback copies MediaInfo's own text, or leaves
                                // the element empty.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoScanType>" + (EngineFFProbe.VideoIsInterlaced ? "Interlaced" : "Progressive") + "</VideoScanType>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<VideoScanType>" + XmlText(EngineMediaInfo.Valid ? EngineMediaInfo.VideoScanType : "") + "</VideoScanType>" + "\r\n";
                                }

                                // Stream indexes are zero-based internally and printed one-based,
                                // so WhichStreamToUseForAudio 0 is written as 1. When neither
                                // ffprobe nor MediaInfo is valid, the element is empty.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineFFProbe.WhichStreamToUseForAudio + 1).ToString() + "</AudioPreferedStream>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineMediaInfo.Valid ? (EngineMediaInfo.WhichStreamToUseForAudio + 1).ToString() : "") + "</AudioPreferedStream>" + "\r\n";
                                }

                                // The ffprobe language, channel layout and combined channel count
                                // share one gate: a non-empty language code on the chosen audio
                                // stream. An ffprobe audio stream without a language code
                                // therefore sends all three fields to MediaInfo or FFMPEG.
                                if (EngineFFProbe.Valid && !string.IsNullOrEmpty(EngineFFProbe.AudioStream.LanguageCode))
                                {
                                    Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineFFProbe.AudioStream.LanguageCode) + "</AudioLanguage>" + "\r\n";
                                }
                                else
                                {
                                    // The MediaInfo fallback uses MediaInfo's own preferred stream
                                    // index, which is chosen separately from ffprobe's.
                                    Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineMediaInfo.Valid ? EngineMediaInfo.AudioLanguage(EngineMediaInfo.WhichStreamToUseForAudio) : "") + "</AudioLanguage>" + "\r\n";
                                }

                                if (EngineFFProbe.Valid && !string.IsNullOrEmpty(EngineFFProbe.AudioStream.LanguageCode))
                                {
                                    // The layout is the main channel count, a dot, then the
                                    // remainder. AudioChannelsMain 5 with AudioChannelsCombined 6
                                    // gives "5.1"; 2 with 2 gives "2.0".
                                    Results = Results + "\t\t" + "<AudioChannels>" + EngineFFProbe.AudioChannelsMain + "." + (EngineFFProbe.AudioChannelsCombined - EngineFFProbe.AudioChannelsMain) + "</AudioChannels>" + "\r\n";
                                }
                                else
                                {
                                    // MediaInfo is used only when its combined channel count for
                                    // its preferred stream reads as a positive integer. Otherwise
                                    // FFMPEG's channel text is taken as it is.
                                    Results = Results + "\t\t" + "<AudioChannels>" + XmlText(EngineMediaInfo.Valid && Utils.CInt(EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio), 0) > 0 ? EngineMediaInfo.AudioChannels(EngineMediaInfo.WhichStreamToUseForAudio) : EngineFFMPEG.AudioChannels) + "</AudioChannels>" + "\r\n";
                                }

                                if (EngineFFProbe.Valid && !string.IsNullOrEmpty(EngineFFProbe.AudioStream.LanguageCode))
                                {
                                    Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineFFProbe.AudioStream.AudioChannelsCombined) + "</AudioChannelsCombined>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineMediaInfo.Valid && Utils.CInt(EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio), 0) > 0 ? EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio) : EngineFFMPEG.AudioChannelsCombined) + "</AudioChannelsCombined>" + "\r\n";
                                }

                                // Audio bitrate is chosen by Utils.BiggerInt from ffprobe's figure
                                // divided by 1000, FFMPEG's value, and MediaInfo's value for its
                                // preferred stream.
                                Results = Results + "\t\t" + "<AudioBitrate>" + Utils.BiggerInt(EngineFFProbe.AudioBitrate / 1000, EngineFFMPEG.AudioBitrate, (EngineMediaInfo.Valid ? EngineMediaInfo.AudioBitrate(EngineMediaInfo.WhichStreamToUseForAudio) : "0")).ToString() + "</AudioBitrate>" + "\r\n";
                                // The raw variant works on the undivided scale: ffprobe's figure
                                // is used unchanged and FFMPEG's is multiplied by 1000, so an
                                // FFMPEG value of 640 competes as 640000.
                                Results = Results + "\t\t" + "<AudioBitrateRaw>" + Utils.BiggerInt(EngineFFProbe.AudioBitrate, (Utils.CInt(EngineFFMPEG.AudioBitrate, 0) * 1000), (EngineMediaInfo.Valid ? EngineMediaInfo.AudioBitrateRaw(EngineMediaInfo.WhichStreamToUseForAudio) : "0")).ToString() + "</AudioBitrateRaw>" + "\r\n";
                                // The sample rate is chosen by the same three-way comparison, with
                                // MediaInfo counting as "0" when it is invalid.
                                Results = Results + "\t\t" + "<AudioFreq>" + Utils.BiggerInt(EngineFFProbe.AudioFreq, EngineFFMPEG.AudioFreq, (EngineMediaInfo.Valid ? EngineMediaInfo.AudioFreq(EngineMediaInfo.WhichStreamToUseForAudio) : "0")).ToString() + "</AudioFreq>" + "\r\n";

                                // Audio codec comes from ffprobe when its name is non-empty.
                                // Otherwise MediaInfo is used if its raw codec text for the
                                // preferred stream is non-empty, else FFMPEG. The MediaInfo test
                                // checks AudioCodecRaw, but the value written is AudioCodec.
                                if (EngineFFProbe.Valid && !string.IsNullOrEmpty(EngineFFProbe.AudioCodec))
                                {
                                    Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineFFProbe.AudioCodec) + "</AudioCodec>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineMediaInfo.Valid && EngineMediaInfo.AudioCodecRaw(EngineMediaInfo.WhichStreamToUseForAudio).Length > 0 ? EngineMediaInfo.AudioCodec(EngineMediaInfo.WhichStreamToUseForAudio) : EngineFFMPEG.AudioCodec) + "</AudioCodec>" + "\r\n";
                                }

                                // The raw codec uses the same fallback, with ffprobe's
                                // AudioCodecSimple as the first choice.
                                if (EngineFFProbe.Valid && !string.IsNullOrEmpty(EngineFFProbe.AudioCodecSimple))
                                {
                                    Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineFFProbe.AudioCodecSimple) + "</AudioCodecRaw>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineMediaInfo.Valid && EngineMediaInfo.AudioCodecRaw(EngineMediaInfo.WhichStreamToUseForAudio).Length > 0 ? EngineMediaInfo.AudioCodecRaw(EngineMediaInfo.WhichStreamToUseForAudio) : EngineFFMPEG.AudioCodecRaw) + "</AudioCodecRaw>" + "\r\n";
                                }

                                // The subtitle count comes from ffprobe's list when ffprobe is
                                // valid, else from MediaInfo's count. With neither valid, the
                                // element is empty.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<SubtitleStreams>" + EngineFFProbe.SubtitleStreams.Count + "</SubtitleStreams>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<SubtitleStreams>" + (EngineMediaInfo.Valid ? EngineMediaInfo.NumberOfSubtitleStreams.ToString() : "") + "</SubtitleStreams>" + "\r\n";
                                }

                                // bool.ToString writes "True" or "False" here, unlike the Yes/No
                                // used in the per-stream blocks.
                                if (EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<Subtitles>" + (EngineFFProbe.SubtitleStreams.Count > 0).ToString() + "</Subtitles>" + "\r\n";
                                }
                                else
                                {
                                    Results = Results + "\t\t" + "<Subtitles>" + (EngineMediaInfo.Valid ? (EngineMediaInfo.NumberOfSubtitleStreams > 0).ToString() : "") + "</Subtitles>" + "\r\n";
                                }

                                // The merged section ends here. The per-engine sections that
                                // follow are its siblings under VidInfo.
                                Results += "\t" + "</CombinedDetails>" + "\r\n";

                                Results += "\t" + "<ffprobe>" + "\r\n";
                                // The ffprobe section is written in full only when the engine was
                                // requested and is valid. Otherwise it holds a Valid False marker
                                // plus diagnostic output.
                                if (FFProbe && EngineFFProbe.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFProbe.Quality) + "</VideoQuality>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFProbe.QualityShort) + "</VideoQualityShort>" + "\r\n";

                                    Results = Results + "\t\t" + "<VideoWidth>" + EngineFFProbe.VideoWidth.ToString() + "</VideoWidth>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoHeight>" + EngineFFProbe.VideoHeight.ToString() + "</VideoHeight>" + "\r\n";                                    

                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFProbe.VideoAspectRatio) + "</VideoAspect>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + EngineFFProbe.VideoAspect.ToString("0.00") + ":1</VideoAspectForMB>" + "\r\n";
                                    // The division here uses 1000d, so the result is a double
                                    // rounded by the "0" format: 7654321 prints as "7654".
                                    Results = Results + "\t\t" + "<VideoBitrate>" + (EngineFFProbe.VideoBitrate / 1000d).ToString("0") + "</VideoBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoFrameRate>" + EngineFFProbe.VideoFrameRate.ToString("0.###") + "</VideoFrameRate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFProbe.VideoCodec) + "</VideoCodec>" + "\r\n";
                                    // For ffprobe, VideoCodecFriendly is filled with the same
                                    // VideoCodec value.
                                    Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineFFProbe.VideoCodec) + "</VideoCodecFriendly>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFProbe.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                    // Unlike in the merged section, the whole-second duration is
                                    // formatted directly with "0", not passed through Math.Round
                                    // first.
                                    Results = Results + "\t\t" + "<VideoDuration>" + EngineFFProbe.FileDuration.ToString("0") + "</VideoDuration>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoDurationPrecise>" + EngineFFProbe.FileDuration.ToString("0.000") + "</VideoDurationPrecise>" + "\r\n";
                                    // The stream-level and container-level durations are written
                                    // as ffprobe reports them, next to the file duration.
                                    Results = Results + "\t\t" + "<VideoDurationVideoStream>" + XmlText(EngineFFProbe.VideoDuration) + "</VideoDurationVideoStream>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoDurationContainer>" + XmlText(EngineFFProbe.ContainerDuration) + "</VideoDurationContainer>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoScanType>" + (EngineFFProbe.VideoIsInterlaced ? "Interlaced" : "Progressive") + "</VideoScanType>" + "\r\n";
                                    // AudioStreams counts every audio stream, including streams
                                    // the detail loop below leaves out.
                                    Results = Results + "\t\t" + "<AudioStreams>" + EngineFFProbe.AudioStreams.Count + "</AudioStreams>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineFFProbe.WhichStreamToUseForAudio + 1).ToString() + "</AudioPreferedStream>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineFFProbe.AudioStream.LanguageCode) + "</AudioLanguage>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannels>" + EngineFFProbe.AudioChannelsMain + "." + (EngineFFProbe.AudioChannelsCombined - EngineFFProbe.AudioChannelsMain) + "</AudioChannels>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannelsCombined>" + EngineFFProbe.AudioChannelsCombined + "</AudioChannelsCombined>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioBitrate>" + (EngineFFProbe.AudioBitrate / 1000d).ToString("0") + "</AudioBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioBitrateRaw>" + EngineFFProbe.AudioBitrate.ToString("0") + "</AudioBitrateRaw>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineFFProbe.AudioFreq) + "</AudioFreq>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineFFProbe.AudioCodec) + "</AudioCodec>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineFFProbe.AudioCodecSimple) + "</AudioCodecRaw>" + "\r\n"; 

                                    // Detail blocks are written only for audio streams with a
                                    // non-zero bit_rate tag or a non-zero channel count. Blocks
                                    // are numbered by goodStreams, so the numbers stay
                                    // consecutive. With streams 0, 1 and 2, where stream 1 has
                                    // neither, stream 0 becomes AudioStreamDetails0 and stream 2
                                    // becomes AudioStreamDetails1.
                                    int goodStreams = 0;
                                    for (int Loop2 = 0; Loop2 < EngineFFProbe.AudioStreams.Count; Loop2++)
                                    {
                                        if (Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0) != 0 || Utils.CInt(EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined, 0) != 0)
                                        {
                                            goodStreams++;
                                            Results = Results + "\t\t" + "<AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                            // Preferred compares the real stream index Loop2 with
                                            // the chosen audio stream, not the block number.
                                            Results = Results + "\t\t\t" + "<Preferred>" + (Loop2 == EngineFFProbe.WhichStreamToUseForAudio ? "Yes" : "No") + "</Preferred>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Title>" + XmlText(EngineFFProbe.AudioStreams[Loop2].Title) + "</Title>" + "\r\n";
                                            // Default reads ffprobe's disposition:default tag, and
                                            // only the exact text "1" counts as Yes.
                                            Results = Results + "\t\t\t" + "<Default>" + (EngineFFProbe.AudioStreams[Loop2].Tag("disposition:default") == "1" ? "Yes" : "No") + "</Default>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineFFProbe.AudioStreams[Loop2].LanguageCode) + "</Language>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Channels>" + EngineFFProbe.AudioStreams[Loop2].AudioChannelsMain + "." + (EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined - EngineFFProbe.AudioStreams[Loop2].AudioChannelsMain) + "</Channels>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<ChannelsCombined>" + EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined + "</ChannelsCombined>" + "\r\n";
                                            // The bit_rate tag is read as a double and divided by
                                            // 1000, and the "0" format then rounds it, so 448000
                                            // and 447600 both print as "448".
                                            Results = Results + "\t\t\t" + "<Bitrate>" + (Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0) / 1000).ToString("0") + "</Bitrate>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<BitrateRaw>" + Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0).ToString("0") + "</BitrateRaw>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Freq>" + Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("sample_rate"), 0).ToString("0") + "</Freq>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Codec>" + XmlText(EngineFFProbe.AudioStreams[Loop2].FriendlyCodec) + "</Codec>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<CodecRaw>" + XmlText(EngineFFProbe.AudioStreams[Loop2].SimpleCodec) + "</CodecRaw>" + "\r\n";
                                            // RateAudioQuality is multiplied by 20 and printed as
                                            // a whole number, so a rating of 4 prints as 80.
                                            Results = Results + "\t\t\t" + "<RatedQuality>" + (EngineFFProbe.RateAudioQuality(Loop2) * 20).ToString("0") + "</RatedQuality>" + "\r\n";
                                            Results = Results + "\t\t" + "</AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                        }
                                    }

                                    // Subtitle blocks are numbered by their raw index, one block
                                    // per subtitle stream, with no filtering.
                                    Results = Results + "\t\t" + "<SubtitleStreams>" + EngineFFProbe.SubtitleStreams.Count.ToString() + "</SubtitleStreams>" + "\r\n";
                                    for (int Loop2 = 0; Loop2 < EngineFFProbe.SubtitleStreams.Count; Loop2++)
                                    {
                                        Results = Results + "\t\t" + "<SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Title>" + XmlText(EngineFFProbe.SubtitleStreams[Loop2].Title) + "</Title>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Default>" + (EngineFFProbe.SubtitleStreams[Loop2].Tag("disposition:default") == "1" ? "Yes" : "No") + "</Default>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineFFProbe.SubtitleStreams[Loop2].LanguageCode) + "</Language>" + "\r\n";
                                        Results = Results + "\t\t" + "</SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                    }

                                    Results = Results + "\t\t" + "<Subtitles>" + (EngineFFProbe.SubtitleStreams.Count > 0).ToString() + "</Subtitles>" + "\r\n";
                                }
                                else
                                {
                                    // When ffprobe is off or invalid, this branch writes the
                                    // static ProgramLauncher.AllOutput. It also writes
                                    // ProgramLauncher.Error, expanded by
                                    // Errors.GetAllErrorDetails, when that error is set.
                                    Results += "\t\t" + "<Valid>False</Valid>" + "\r\n";
                                    Results = Results + "\t\t" + "<AllOutput>" + XmlText(ProgramLauncher.AllOutput) + "</AllOutput>" + "\r\n";

                                    if (ProgramLauncher.Error != null)
                                    {
                                        Results = Results + "\t\t" + "<Error>" + XmlText(Errors.GetAllErrorDetails(ProgramLauncher.Error)) + "</Error>" + "\r\n";
                                    }
                                    else
                                    {
                                        // A null ProgramLauncher.Error is reported as the literal
                                        // text "no exception".
                                        Results += "\t\t" + "<Error>no exception</Error>" + "\r\n";
                                    }
                                }
                                Results += "\t" + "</ffprobe>" + "\r\n";

                                Results += "\t" + "<MediaInfo>" + "\r\n";
                                // In the MediaInfo section, goodStreams is first counted over all
                                // audio streams so that AudioStreamsValid can be written before
                                // the per-stream blocks. It is then reset and counted again while
                                // those blocks are written.
                                if (MediaInfo && EngineMediaInfo.Valid)
                                {
                                    int goodStreams = 0;
                                    for (int Loop2 = 0; Loop2 < EngineMediaInfo.NumberOfAudioStreams; Loop2++)
                                    {
                                        // A stream counts when its raw bitrate reads as a non-zero
                                        // double or its combined channel count reads as a non-zero
                                        // integer.
                                        if (Utils.CDbl(EngineMediaInfo.AudioBitrateRaw(Loop2), 0) != 0 || Utils.CInt(EngineMediaInfo.AudioChannelsCombined(Loop2), 0) != 0)
                                        {
                                            goodStreams++;
                                        }
                                    }

                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineMediaInfo.Quality) + "</VideoQuality>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineMediaInfo.QualityShort) + "</VideoQualityShort>" + "\r\n";

                                    Results = Results + "\t\t" + "<VideoWidth>" + EngineMediaInfo.Width.ToString() + "</VideoWidth>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoHeight>" + EngineMediaInfo.Height.ToString() + "</VideoHeight>" + "\r\n";

                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineMediaInfo.Aspect) + "</VideoAspect>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineMediaInfo.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoBitrate>" + XmlText(EngineMediaInfo.VideoBitrate) + "</VideoBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoFrameRate>" + XmlText(EngineMediaInfo.VideoFrameRate) + "</VideoFrameRate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineMediaInfo.VideoCodec) + "</VideoCodec>" + "\r\n";
                                    // Valid is already true inside this branch, so this test only
                                    // turns an "unknown" friendly name into an empty element.
                                    Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineMediaInfo.Valid && EngineMediaInfo.VideoCodecFriendly != "unknown" ? EngineMediaInfo.VideoCodecFriendly : "") + "</VideoCodecFriendly>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineMediaInfo.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoDuration>" + EngineMediaInfo.Length.TotalSeconds.ToString("0") + "</VideoDuration>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoScanType>" + XmlText(EngineMediaInfo.VideoScanType) + "</VideoScanType>" + "\r\n";
                                    // AudioStreams and AudioStreamsInformed both carry
                                    // NumberOfAudioStreams, while AudioStreamsValid carries the
                                    // filtered count.
                                    Results = Results + "\t\t" + "<AudioStreams>" + EngineMediaInfo.NumberOfAudioStreams.ToString().ToString() + "</AudioStreams>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioStreamsInformed>" + EngineMediaInfo.NumberOfAudioStreams.ToString() + "</AudioStreamsInformed>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioStreamsValid>" + goodStreams.ToString() + "</AudioStreamsValid>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineMediaInfo.WhichStreamToUseForAudio + 1).ToString() + "</AudioPreferedStream>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineMediaInfo.AudioLanguage(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioLanguage>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannels>" + XmlText(EngineMediaInfo.AudioChannels(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioChannels>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioChannelsCombined>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioBitrate>" + XmlText(EngineMediaInfo.AudioBitrate(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioBitrateRaw>" + XmlText(EngineMediaInfo.AudioBitrateRaw(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioBitrateRaw>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineMediaInfo.AudioFreq(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioFreq>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineMediaInfo.AudioCodec(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioCodec>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineMediaInfo.AudioCodecRaw(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioCodecRaw>" + "\r\n";

                                    // The reset makes block numbers start again at 0 for the
                                    // detail loop.
                                    goodStreams = 0;
                                    for (int Loop2 = 0; Loop2 < EngineMediaInfo.NumberOfAudioStreams; Loop2++)
                                    {
                                        if (Utils.CDbl(EngineMediaInfo.AudioBitrateRaw(Loop2), 0) != 0 || Utils.CInt(EngineMediaInfo.AudioChannelsCombined(Loop2), 0) != 0)
                                        {
                                            goodStreams++;
                                            Results = Results + "\t\t" + "<AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                            // As in the ffprobe blocks, Preferred compares the
                                            // real index with MediaInfo's preferred stream.
                                            Results = Results + "\t\t\t" + "<Preferred>" + (Loop2 == EngineMediaInfo.WhichStreamToUseForAudio ? "Yes" : "No") + "</Preferred>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Default>" + (EngineMediaInfo.AudioDefault(Loop2) ? "Yes" : "No") + "</Default>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineMediaInfo.AudioLanguage(Loop2)) + "</Language>" + "\r\n";
                                            // Unlike the summary fields above, per-stream channels
                                            // and codec go through Utils.PrettyAudioChannels and
                                            // Utils.PrettyAudioCodec. The codec call also receives
                                            // the stream's format profile.
                                            Results = Results + "\t\t\t" + "<Channels>" + XmlText(Utils.PrettyAudioChannels(EngineMediaInfo.AudioChannels(Loop2))) + "</Channels>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<ChannelsCombined>" + XmlText(EngineMediaInfo.AudioChannelsCombined(Loop2)) + "</ChannelsCombined>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Bitrate>" + XmlText(EngineMediaInfo.AudioBitrate(Loop2)) + "</Bitrate>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<BitrateRaw>" + XmlText(EngineMediaInfo.AudioBitrateRaw(Loop2)) + "</BitrateRaw>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Freq>" + XmlText(EngineMediaInfo.AudioFreq(Loop2)) + "</Freq>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<Codec>" + XmlText(Utils.PrettyAudioCodec(EngineMediaInfo.AudioCodecRaw(Loop2), EngineMediaInfo.AudioFormatProfile(Loop2))) + "</Codec>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<CodecRaw>" + XmlText(EngineMediaInfo.AudioCodecRaw(Loop2)) + "</CodecRaw>" + "\r\n";
                                            Results = Results + "\t\t\t" + "<RatedQuality>" + (EngineMediaInfo.RateAudioQuality(Loop2) * 20).ToString("0") + "</RatedQuality>" + "\r\n";
                                            Results = Results + "\t\t" + "</AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                        }
                                    }

                                    // MediaInfo subtitle blocks carry only Default and Language,
                                    // numbered by raw index.
                                    Results = Results + "\t\t" + "<SubtitleStreams>" + EngineMediaInfo.NumberOfSubtitleStreams + "</SubtitleStreams>" + "\r\n";
                                    for (int Loop2 = 0; Loop2 < EngineMediaInfo.NumberOfSubtitleStreams; Loop2++)
                                    {
                                        Results = Results + "\t\t" + "<SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Default>" + (EngineMediaInfo.TextDefault(Loop2) ? "Yes" : "No") + "</Default>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineMediaInfo.TextLanguage(Loop2)) + "</Language>" + "\r\n";
                                        Results = Results + "\t\t" + "</SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                    }

                                    Results = Results + "\t\t" + "<Subtitles>" + (EngineMediaInfo.NumberOfSubtitleStreams > 0).ToString() + "</Subtitles>" + "\r\n";
                                }
                                else
                                {
                                    // A disabled or invalid MediaInfo gets only a Valid False
                                    // marker, with no diagnostics.
                                    Results += "\t\t" + "<Valid>False</Valid>" + "\r\n";
                                }
                                Results += "\t" + "</MediaInfo>" + "\r\n";

                                Results += "\t" + "<FFMPEG>" + "\r\n";
                                // The FFMPEG section is one summary of the file, with no
                                // per-stream blocks and no subtitle data.
                                if (FFMPEG && EngineFFMPEG.Valid)
                                {
                                    Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFMPEG.Quality) + "</VideoQuality>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFMPEG.QualityShort) + "</VideoQualityShort>" + "\r\n";

                                    Results = Results + "\t\t" + "<VideoWidth>" + EngineFFMPEG.Width.ToString() + "</VideoWidth>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoHeight>" + EngineFFMPEG.Height.ToString() + "</VideoHeight>" + "\r\n";

                                    Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFMPEG.Aspect) + "</VideoAspect>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineFFMPEG.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoBitrate>" + XmlText(EngineFFMPEG.VideoBitrate) + "</VideoBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoFrameRate>" + XmlText(EngineFFMPEG.VideoFrameRate) + "</VideoFrameRate>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFMPEG.VideoCodec) + "</VideoCodec>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFMPEG.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                    Results = Results + "\t\t" + "<VideoDuration>" + EngineFFMPEG.Length.TotalSeconds.ToString("0") + "</VideoDuration>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannels>" + XmlText(Utils.PrettyAudioChannels(EngineFFMPEG.AudioChannels)) + "</AudioChannels>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineFFMPEG.AudioChannelsCombined) + "</AudioChannelsCombined>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioBitrate>" + XmlText(EngineFFMPEG.AudioBitrate) + "</AudioBitrate>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineFFMPEG.AudioFreq) + "</AudioFreq>" + "\r\n";
                                    // An empty profile is passed to Utils.PrettyAudioCodec because
                                    // no profile value is read from FFMPEG.
                                    Results = Results + "\t\t" + "<AudioCodec>" + XmlText(Utils.PrettyAudioCodec(EngineFFMPEG.AudioCodecRaw, "")) + "</AudioCodec>" + "\r\n";
                                    Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineFFMPEG.AudioCodecRaw) + "</AudioCodecRaw>" + "\r\n";
                                }
                                else
                                {
                                    Results += "\t\t" + "<Valid>False</Valid>" + "\r\n";
                                }
                                Results += "\t" + "</FFMPEG>" + "\r\n";
                            }
                            else
                            {
                                // No engine produced valid data, so CombinedDetails is closed
                                // empty and the per-engine sections are skipped.
                                Results += "\t" + "</CombinedDetails>" + "\r\n";
                            }

                            // The channel-count warning needs both MediaInfo and FFMPEG requested
                            // and valid. It compares MediaInfo's count for its preferred stream
                            // with FFMPEG's combined count using !=, so "6" against "2" triggers
                            // it. It is written after the engine sections, directly under VidInfo.
                            if (EngineMediaInfo.Valid || EngineFFMPEG.Valid)
                            {
                                if (MediaInfo && EngineMediaInfo.Valid && FFMPEG && EngineFFMPEG.Valid && EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio) != EngineFFMPEG.AudioChannelsCombined)
                                {
                                    Results += "\t" + "<CombinedWarning>" + "\r\n";
                                    Results += "\t\t" + "<Message>MediaInfo and FFMPEG don't agree on the number of channels.  This is usually caused by quality inspection differences in the audio streams.</Message>" + "\r\n";
                                    Results += "\t" + "</CombinedWarning>" + "\r\n";
                                }
                            }
                        }
                        catch (Exception EngineException)
                        {
                            // Any exception while building or reading the engines discards
                            // everything written after the opening CombinedDetails tag, including
                            // engine sections already added. The exception type and message
                            // replace that content before the tag is closed.
                            Results = CombinedStart;
                            Results = Results + "\t\t" + "<Exception>" + EngineException.GetType().ToString() + "</Exception>" + "\r\n";
                            Results = Results + "\t\t" + "<ExceptionMessage>" + XmlText(EngineException.Message) + "</ExceptionMessage>" + "\r\n";
                            Results += "\t" + "</CombinedDetails>" + "\r\n";
                        }
                    }
                    else
                    {
                            // In the separate layout, each requested engine gets its own section,
                            // in the order ffprobe, MediaInfo, FFMPEG, with no merging and no
                            // channel warning.
                            ffprobe.VideoInfo EngineFFProbe;
                            
                            // The ffprobe section has no try of its own. An exception here goes to
                            // the outer catch of the method, and the remaining sections are not
                            // written.
                            if (FFProbe)
                            {
                                // The engine is constructed here, only when requested, rather than
                                // ahead of the branch.
                                EngineFFProbe = new ffprobe.VideoInfo(FileName);
                                Results += "\t" + "<ffprobe>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFProbe.Quality) + "</VideoQuality>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFProbe.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoWidth>" + EngineFFProbe.VideoWidth.ToString() + "</VideoWidth>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoHeight>" + EngineFFProbe.VideoHeight.ToString() + "</VideoHeight>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFProbe.VideoAspectRatio) + "</VideoAspect>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoAspectForMB>" + EngineFFProbe.VideoAspect.ToString("0.00") + ":1</VideoAspectForMB>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoBitrate>" + (EngineFFProbe.VideoBitrate / 1000d).ToString("0") + "</VideoBitrate>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoFrameRate>" + EngineFFProbe.VideoFrameRate.ToString("0.###") + "</VideoFrameRate>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFProbe.VideoCodec) + "</VideoCodec>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineFFProbe.VideoCodec) + "</VideoCodecFriendly>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFProbe.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";

                                // This layout formats duration with "0.###", so 5423.6 prints as
                                // "5423.6" rather than as a whole number.
                                Results = Results + "\t\t" + "<VideoDuration>" + EngineFFProbe.FileDuration.ToString("0.###") + "</VideoDuration>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoDurationPrecise>" + EngineFFProbe.FileDuration.ToString("0.000") + "</VideoDurationPrecise>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoDurationVideoStream>" + XmlText(EngineFFProbe.VideoDuration) + "</VideoDurationVideoStream>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoDurationContainer>" + XmlText(EngineFFProbe.ContainerDuration) + "</VideoDurationContainer>" + "\r\n";
                                Results = Results + "\t\t" + "<VideoScanType>" + (EngineFFProbe.VideoIsInterlaced ? "Interlaced" : "Progressive") + "</VideoScanType>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioStreams>" + EngineFFProbe.AudioStreams.Count + "</AudioStreams>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineFFProbe.WhichStreamToUseForAudio + 1).ToString() + "</AudioPreferedStream>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineFFProbe.AudioStream.LanguageCode) + "</AudioLanguage>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioChannels>" + EngineFFProbe.AudioChannelsMain + "." + (EngineFFProbe.AudioChannelsCombined - EngineFFProbe.AudioChannelsMain) + "</AudioChannels>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioChannelsCombined>" + EngineFFProbe.AudioChannelsCombined + "</AudioChannelsCombined>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioBitrate>" + (EngineFFProbe.AudioBitrate / 1000d).ToString("0") + "</AudioBitrate>" + "\r\n";



                                Results = Results + "\t\t" + "<AudioBitrateRaw>" + EngineFFProbe.AudioBitrate.ToString("0") + "</AudioBitrateRaw>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineFFProbe.AudioFreq) + "</AudioFreq>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineFFProbe.AudioCodec) + "</AudioCodec>" + "\r\n";
                                Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineFFProbe.AudioCodecSimple) + "</AudioCodecRaw>" + "\r\n";


                                int goodStreams = 0;
                                // The same filter and consecutive numbering apply as in the
                                // combined ffprobe section.
                                for (int Loop2 = 0; Loop2 < EngineFFProbe.AudioStreams.Count; Loop2++)
                                {
                                    if (Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0) != 0 || Utils.CInt(EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined, 0) != 0)
                                    {
                                        goodStreams++;
                                        Results = Results + "\t\t" + "<AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Preferred>" + (Loop2 == EngineFFProbe.WhichStreamToUseForAudio ? "Yes" : "No") + "</Preferred>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Title>" + XmlText(EngineFFProbe.AudioStreams[Loop2].Title) + "</Title>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Default>" + (EngineFFProbe.AudioStreams[Loop2].Tag("disposition:default") == "1" ? "Yes" : "No") + "</Default>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineFFProbe.AudioStreams[Loop2].LanguageCode) + "</Language>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Channels>" + EngineFFProbe.AudioStreams[Loop2].AudioChannelsMain + "." + (EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined - EngineFFProbe.AudioStreams[Loop2].AudioChannelsMain) + "</Channels>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<ChannelsCombined>" + EngineFFProbe.AudioStreams[Loop2].AudioChannelsCombined + "</ChannelsCombined>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Bitrate>" + (Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0) / 1000).ToString("0") + "</Bitrate>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<BitrateRaw>" + Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("bit_rate"), 0).ToString("0") + "</BitrateRaw>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Freq>" + Utils.CDbl(EngineFFProbe.AudioStreams[Loop2].Tag("sample_rate"), 0).ToString("0") + "</Freq>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<Codec>" + XmlText(EngineFFProbe.AudioStreams[Loop2].FriendlyCodec) + "</Codec>" + "\r\n";
                                        // CodecRaw here is the upper-cased codec_name tag rather
                                        // than SimpleCodec.
                                        Results = Results + "\t\t\t" + "<CodecRaw>" + XmlText(EngineFFProbe.AudioStreams[Loop2].Tag("codec_name").ToUpper()) + "</CodecRaw>" + "\r\n";
                                        Results = Results + "\t\t\t" + "<RatedQuality>" + (EngineFFProbe.RateAudioQuality(Loop2) * 20).ToString("0") + "</RatedQuality>" + "\r\n";
                                        Results = Results + "\t\t" + "</AudioStreamDetails" + (goodStreams - 1).ToString() + ">" + "\r\n";
                                    }
                                }

                                Results = Results + "\t\t" + "<SubtitleStreams>" + EngineFFProbe.SubtitleStreams.Count.ToString() + "</SubtitleStreams>" + "\r\n";
                                for (int Loop2 = 0; Loop2 < EngineFFProbe.SubtitleStreams.Count; Loop2++)
                                {
                                    Results = Results + "\t\t" + "<SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                    Results = Results + "\t\t\t" + "<Title>" + XmlText(EngineFFProbe.SubtitleStreams[Loop2].Title) + "</Title>" + "\r\n";
                                    Results = Results + "\t\t\t" + "<Default>" + (EngineFFProbe.SubtitleStreams[Loop2].Tag("disposition:default") == "1" ? "Yes" : "No") + "</Default>" + "\r\n";
                                    Results = Results + "\t\t\t" + "<Language>" + XmlText(EngineFFProbe.SubtitleStreams[Loop2].LanguageCode) + "</Language>" + "\r\n";
                                    Results = Results + "\t\t" + "</SubtitleStreamDetails" + Loop2 + ">" + "\r\n";
                                }

                                Results = Results + "\t\t" + "<Subtitles>" + (EngineFFProbe.SubtitleStreams.Count > 0).ToString() + "</Subtitles>" + "\r\n";
                                Results += "\t" + "</ffprobe>" + "\r\n";
                            }

                            // MediaInfo has its own try, so a failure stays inside its section.
                            // The exception is written there, the closing tag still follows, and
                            // FFMPEG still runs afterwards.
                            if (MediaInfo)
                            {
                                Results += "\t" + "<MediaInfo>" + "\r\n";
                                try
                                {
                                    // The engine is created inside the try so that an exception
                                    // from construction is also recorded in this section.
                                    MediaInfo EngineMediaInfo = new MediaInfo(FileName);
                                    if (EngineMediaInfo.Valid)
                                    {
                                        Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineMediaInfo.Quality) + "</VideoQuality>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineMediaInfo.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoWidth>" + EngineMediaInfo.Width.ToString() + "</VideoWidth>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoHeight>" + EngineMediaInfo.Height.ToString() + "</VideoHeight>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineMediaInfo.Aspect) + "</VideoAspect>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineMediaInfo.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoBitrate>" + XmlText(EngineMediaInfo.VideoBitrate) + "</VideoBitrate>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoFrameRate>" + XmlText(EngineMediaInfo.VideoFrameRate) + "</VideoFrameRate>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineMediaInfo.VideoCodec) + "</VideoCodec>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoCodecFriendly>" + XmlText(EngineMediaInfo.Valid && EngineMediaInfo.VideoCodecFriendly != "unknown" ? EngineMediaInfo.VideoCodecFriendly : "") + "</VideoCodecFriendly>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineMediaInfo.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoDuration>" + EngineMediaInfo.Length.TotalSeconds.ToString("0") + "</VideoDuration>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoScanType>" + XmlText(EngineMediaInfo.VideoScanType) + "</VideoScanType>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioPreferedStream>" + (EngineMediaInfo.WhichStreamToUseForAudio + 1).ToString() + "</AudioPreferedStream>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioLanguage>" + XmlText(EngineMediaInfo.AudioLanguage(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioLanguage>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioChannels>" + XmlText(EngineMediaInfo.AudioChannels(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioChannels>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineMediaInfo.AudioChannelsCombined(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioChannelsCombined>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioBitrate>" + XmlText(EngineMediaInfo.AudioBitrate(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioBitrate>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioBitrateRaw>" + XmlText(EngineMediaInfo.AudioBitrateRaw(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioBitrateRaw>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineMediaInfo.AudioFreq(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioFreq>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineMediaInfo.AudioCodec(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioCodec>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineMediaInfo.AudioCodecRaw(EngineMediaInfo.WhichStreamToUseForAudio)) + "</AudioCodecRaw>" + "\r\n";
                                        // The separate layout writes only summary counts for
                                        // MediaInfo, with no per-stream blocks and no valid-stream
                                        // count.
                                        Results = Results + "\t\t" + "<AudioStreams>" + EngineMediaInfo.NumberOfAudioStreams.ToString() + "</AudioStreams>" + "\r\n";
                                        Results = Results + "\t\t" + "<SubtitleStreams>" + EngineMediaInfo.NumberOfSubtitleStreams + "</SubtitleStreams>" + "\r\n";
                                        Results = Results + "\t\t" + "<Subtitles>" + (EngineMediaInfo.NumberOfSubtitleStreams > 0).ToString() + "</Subtitles>" + "\r\n";
                                    }
                                    else
                                    {
                                        Results += "\t\t" + "<Valid>False</Valid>" + "\r\n";
                                    }
                                }
                                catch (Exception EngineException)
                                {
                                    Results = Results + "\t\t" + "<Exception>" + EngineException.GetType().ToString() + "</Exception>" + "\r\n";
                                    Results = Results + "\t\t" + "<ExceptionMessage>" + XmlText(EngineException.Message) + "</ExceptionMessage>" + "\r\n";
                                }
                                Results += "\t" + "</MediaInfo>" + "\r\n";
                            }

                            // FFMPEG follows the same pattern as MediaInfo: construction and reads
                            // are inside a try, and failures are recorded inside the FFMPEG
                            // section.
                            if (FFMPEG)
                            {
                                Results += "\t" + "<FFMPEG>" + "\r\n";
                                try
                                {
                                    FFMPEG EngineFFMPEG = new FFMPEG(FileName);
                                    if (EngineFFMPEG.Valid)
                                    {
                                        Results = Results + "\t\t" + "<VideoQuality>" + XmlText(EngineFFMPEG.Quality) + "</VideoQuality>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoQualityShort>" + XmlText(EngineFFMPEG.QualityShort) + "</VideoQualityShort>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoWidth>" + EngineFFMPEG.Width.ToString() + "</VideoWidth>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoHeight>" + EngineFFMPEG.Height.ToString() + "</VideoHeight>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoAspect>" + XmlText(EngineFFMPEG.Aspect) + "</VideoAspect>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoAspectForMB>" + XmlText(EngineFFMPEG.AspectForMB) + "</VideoAspectForMB>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoBitrate>" + XmlText(EngineFFMPEG.VideoBitrate) + "</VideoBitrate>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoFrameRate>" + XmlText(EngineFFMPEG.VideoFrameRate) + "</VideoFrameRate>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoCodec>" + XmlText(EngineFFMPEG.VideoCodec) + "</VideoCodec>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoCodecRaw>" + XmlText(EngineFFMPEG.VideoCodecRaw) + "</VideoCodecRaw>" + "\r\n";
                                        Results = Results + "\t\t" + "<VideoDuration>" + EngineFFMPEG.Length.TotalSeconds.ToString("0") + "</VideoDuration>" + "\r\n";
                                        // Here AudioChannels and AudioCodec are FFMPEG's values
                                        // unchanged, without the Pretty conversions used in the
                                        // combined layout.
                                        Results = Results + "\t\t" + "<AudioChannels>" + XmlText(EngineFFMPEG.AudioChannels) + "</AudioChannels>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioChannelsCombined>" + XmlText(EngineFFMPEG.AudioChannelsCombined) + "</AudioChannelsCombined>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioBitrate>" + XmlText(EngineFFMPEG.AudioBitrate) + "</AudioBitrate>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioFreq>" + XmlText(EngineFFMPEG.AudioFreq) + "</AudioFreq>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioCodec>" + XmlText(EngineFFMPEG.AudioCodec) + "</AudioCodec>" + "\r\n";
                                        Results = Results + "\t\t" + "<AudioCodecRaw>" + XmlText(EngineFFMPEG.AudioCodecRaw) + "</AudioCodecRaw>" + "\r\n";
                                    }
                                    else
                                    {
                                        Results += "\t\t" + "<Valid>False</Valid>" + "\r\n";
                                    }
                                }
                                catch (Exception EngineException)
                                {
                                    Results = Results + "\t\t" + "<Exception>" + EngineException.GetType().ToString() + "</Exception>" + "\r\n";
                                    Results = Results + "\t\t" + "<ExceptionMessage>" + XmlText(EngineException.Message) + "</ExceptionMessage>" + "\r\n";
                                }
                                Results += "\t" + "</FFMPEG>" + "\r\n";
                            }
                    }
                }
            }
            catch (Exception EngineException)
            {
                // The outer catch appends the exception at the top level, and the closing VidInfo
                // tag below is still written.
                Results = Results + "\t" + "<Exception>" + EngineException.GetType().ToString() + "</Exception>" + "\r\n";
                Results = Results + "\t" + "<ExceptionMessage>" + XmlText(EngineException.Message) + "</ExceptionMessage>" + "\r\n";
            }
            Results += "</VidInfo>" + "\r\n";

            // The complete document is written in a single Console.Write call at the end.
            Console.Write(Results);

            // Only in debug mode does the program wait for a key before exiting.
            if (debugInGermany)
            {
                Console.ReadKey();
            }
        }

        /// <summary>
        /// Turns any value into escaped XML text. Null becomes empty; otherwise the ToString result
        /// goes through SecurityElement.Escape, so "R&amp;B &lt;Live&gt;" becomes "R&amp;amp;B
        /// &amp;lt;Live&amp;gt;". Numbers written without this call, such as widths, contain no
        /// reserved characters.
        /// </summary>
        private static string XmlText(object value)
        {
            return value == null ? string.Empty : SecurityElement.Escape(value.ToString());
        }
    }
}
