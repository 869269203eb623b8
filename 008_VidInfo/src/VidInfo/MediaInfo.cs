/*
 * Wraps a MediaInfo library handle to read properties of one media file and turn them into display
 * strings, numbers and ratings. The constructor checks that MediaInfo.dll sits beside the
 * executable, sets the library's Info_Version option and opens the file. Valid records whether all
 * of that succeeded. Members query the open handle in one of two ways: Get reads one field of a
 * given stream, while Option("Inform", template) followed by Inform returns text, so the template
 * set by one call is what the next Inform reads. Multi-value "a / b" fields are resolved by
 * choosing one part, the preferred audio stream is cached after its first rating pass, and
 * CloseInfo releases the handle from the finalizer or the static one-shot helpers.
 */
using System;
using System.Linq;
using VidInfo.MediaInfoLib;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VidInfo
{
    /// <summary>
    /// One instance per analysed file; the handle it holds stays open until CloseInfo runs, either
    /// from the finalizer or from the static helpers.
    /// </summary>
    public class MediaInfo
    {
        /// <summary>
        /// True only after the dll check, the version option and Open all completed without an
        /// exception; CloseInfo sets it back to false. VideoCodecFriendly returns "unknown" while
        /// it is false.
        /// </summary>
        public bool Valid;
        /// <summary>
        /// The library handle, null until the constructor gets past the dll check and null again
        /// after CloseInfo.
        /// </summary>
        public MediaInfoLib.MediaInfo MI;
        /// <summary>
        /// Assigned before the dll check, so it holds the requested path even when Valid ends up
        /// false.
        /// </summary>
        public string FileAnalyzed = string.Empty;

        /// <summary>
        /// Leaves MI null and Valid false, so members that call MI directly will throw or fall into
        /// their catch blocks.
        /// </summary>
        public MediaInfo()
        {
        }

        public MediaInfo(string sFileName)
        {
            try
            {
                // Cuts the executable path at its last directory separator, giving the program's
                // folder, which is where MediaInfo.dll is looked for.
                string strExePath2 = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));

                FileAnalyzed = sFileName;
                // With no dll present, no library call is attempted and MI stays null.
                if (DiskTools.FileExists(Path.Combine(strExePath2, "MediaInfo.dll")) == false)
                {
                    Valid = false;
                    return;
                }

                // The executable's own file version supplies the numbers appended to the version
                // string below.
                FileVersionInfo x = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);

                MI = new VidInfo.MediaInfoLib.MediaInfo();
                if (MI.Option("Info_Version", "18.3.1.0;VelteVik;" + x.FileMajorPart + "." + Utils.CInt(x.FileMinorPart, 0).ToString("00") + "." + x.FileBuildPart + "." + x.FilePrivatePart).Length == 0)
                {
                    Valid = false;
                    return;
                }

                // Open's return value is not checked; Valid becomes true whenever Open does not
                // throw.
                MI.Open(FileAnalyzed);
                Valid = true;
            }
            catch
            {
                // Any exception during loading, the version check or opening leaves Valid false.
                Valid = false;
            }
        }

        /// <summary>
        /// Runs when the object is collected; because CloseInfo checks MI for null, an earlier
        /// explicit close only makes this call reset Valid again.
        /// </summary>
        ~MediaInfo()
        {
            CloseInfo(this);
        }

        /// <summary>
        /// Cache for WhichStreamToUseForAudio, where -1 means not yet computed; nothing resets it
        /// once set.
        /// </summary>
        private int _WhichStreamToUseForAudio = -1;

        /// <summary>
        /// Counts audio streams up to the first one whose language is blank. For example, a count
        /// of 3 with languages "en", "", "fr" stops at index 1 and returns 1.
        /// </summary>
        public int NumberOfAudioStreams
        {
            get
            {
                try
                {
                    // Sets the Inform template so the following Inform call returns the audio
                    // stream count as text; the template stays in force for later Inform calls.
                    MI.Option("Inform", "Audio;%StreamCount%");
                    // Non-numeric text becomes 0 through CInt's default, and the cap of 100 bounds
                    // the language loop below.
                    int st = Math.Min(Utils.CInt(MI.Inform(), 0), 100);

                    for (int i = 0; i < st; i++)
                    {
                        if (AudioLanguage(i).Trim().Length == 0)
                        {
                            st = i;
                            break;
                        }
                    }

                    // A result below 1 (no streams, or a blank language on stream 0) is reported
                    // as 99 rather than 0; an exception, such as a null MI, returns 0 instead.
                    return (st < 1 ? 99 : st); // to work around some files that are "extremely" messed up in MediaInfo (The Great Debaters - Kerry Washington)
                }
                catch { }
                return 0;

            }
        }

        /// <summary>
        /// Raw text stream count capped at 100, with no language cut-off; 0 on exception.
        /// </summary>
        public int NumberOfSubtitleStreams_WithoutLanguageSet
        {
            get
            {
                try
                {
                    MI.Option("Inform", "Text;%StreamCount%");
                    int st = Math.Min(Utils.CInt(MI.Inform(), 0), 100);
                    return st;
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// Same count as above but truncated at the first stream with a blank language; unlike the
        /// audio count, a blank first language yields 0.
        /// </summary>
        public int NumberOfSubtitleStreams
        {
            get
            {
                try
                {
                    MI.Option("Inform", "Text;%StreamCount%");
                    int st = Math.Min(Utils.CInt(MI.Inform(), 0), 100);
                    // sometimes Mediainfo Inform is broken and reports random number of audio or subtitle streams.. and we need to stop somewhere
                    // consider a file to be not supporting audio or subtitle streams at the first instance of a blank language...

                    for (int i = 0; i < st; i++)
                    {
                        if (TextLanguage(i).Trim().Length == 0)
                        {
                            st = i;
                            break;
                        }
                    }

                    return (st < 1 ? 0 : st);
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// Runs any caller-supplied Inform template, replacing whatever template was set before;
        /// returns an empty string when the call throws, for example when MI is null.
        /// </summary>
        public string GetData(string sTag)
        {
            try
            {
                MI.Option("Inform", sTag);
                return MI.Inform();

            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Checks in priority order: encoder library string, then codec hint, then codec ID, then
        /// Format. For example, Encoded_Library "x264 core" returns "x264" even when Format is AVC.
        /// </summary>
        public string VideoCodecFriendly
        {
            get
            {
                if (Valid == false) return "unknown";

                string sCodecID = MI.Get(StreamKind.Video, 0, "CodecID");
                string sCodecHint = MI.Get(StreamKind.Video, 0, "CodecID/Hint");
                // Two spellings of the hint field are tried; the second only when the first is
                // empty.
                if (string.IsNullOrEmpty(sCodecHint)) sCodecHint = MI.Get(StreamKind.Video, 0, "CodecID_Hint");
                string sEncodedLibrary = MI.Get(StreamKind.Video, 0, "Encoded_Library/String");

                if (sEncodedLibrary.ToLower().Contains("xvid")) return "XviD";
                if (sEncodedLibrary.ToLower().Contains("divx")) return "DivX";
                if (sEncodedLibrary.ToLower().Contains("x264")) return "x264";
                if (sCodecHint.ToLower().Contains("xvid")) return "XviD";
                if (sCodecID.ToLower().Contains("xvid")) return "XviD";
                if (sCodecHint.ToLower().Contains("divx")) return "DivX";
                // Any codec ID beginning with "div", in any case, is reported as DivX.
                if (sCodecID.ToLower().StartsWith("div")) return "DivX";
                if (sCodecID.ToLower().Contains("avc")) return "H.264";
                if (VideoCodec.ToLower().Contains("avc")) return "H.264";

                // Fallback to the Format-based name with short forms substituted, e.g. "MPEG
                // Video" becomes "MPG".
                return VideoCodec.Replace("MPEG4", "MP4").Replace("MPEG4", "MP4").Replace("MPEG Video", "MPG");
            }
        }

        /// <summary>
        /// Scores one audio stream on a 0–5 scale from codec, bitrate and channel sub-ratings. When
        /// a bitrate rating exists it counts twice in an average of four: codec 3.0, bitrate 2.5
        /// and channels 5.0 give (3.0+2.5+2.5+5.0)/4 = 3.25. Without a bitrate rating, codec 3.0
        /// and channels 5.0 average to 4.0.
        /// </summary>
        public double RateAudioQuality(int iWhichStream)
        {
            try
            {
                string AC = AudioCodec(iWhichStream);
                string AChannels = AudioChannels(iWhichStream);
                // A single-character channel string such as "2" becomes "2.0", so it falls into
                // the ".0" branches of the channel rating.
                if (AChannels.Length == 1) AChannels += ".0";
                // AudioBitrate returns whole kbps, e.g. "640"; non-numeric text gives 0, which
                // drops the bitrate term.
                double ABitrate = Utils.CDbl(AudioBitrate(iWhichStream), 0.0);

                // Normalises the name to compare against: "DTS-HD MA" becomes "DTSHDMA", and
                // "E-AC-3" becomes "EAC3" and then "AC3". Any name not listed keeps a codec rating
                // of 0.
                AC = AC.ToUpper().Replace("-", "").Replace(" ", "").Replace("_", "").Replace("MPEG", "MP3").Replace("EAC3", "AC3");

                double audio_audioCodecRating = 0.0;
                if (AC == "DTSHDMA") audio_audioCodecRating = 5.0; // DTS-HD MA
                else if (AC == "TRUEHD") audio_audioCodecRating = 5.0; // Dolby TrueHD
                else if (AC == "DTSHD" || AC.Contains("FLAC")) audio_audioCodecRating = 4.5; // DTS-HD HRA, FLAC
                else if (AC == "DTSES") audio_audioCodecRating = 4.25; // DTS-ES
                else if (AC == "DTS" || AC == "ADTS") audio_audioCodecRating = 4.0; // DTS
                else if (AC == "AAC") audio_audioCodecRating = 3.5; // AAC
                else if (AC == "AC3") audio_audioCodecRating = 3.0; // AC3
                else if (AC == "MP3") audio_audioCodecRating = 2.2; // MP3
                else if (AC == "WMA") audio_audioCodecRating = 1.8; // WMA
                else if (AC == "VORBIS") audio_audioCodecRating = 1.0; // OGG Vorbis

                double audio_bitrateRating = 0.0;
                // Thresholds are in kbps; anything below 50 leaves the rating at 0, which switches
                // to the two-term average.
                if (ABitrate > 0)
                {
                    if (ABitrate >= 1470) audio_bitrateRating = (5.0); // 1.95G - lossless
                    else if (ABitrate >= 1200) audio_bitrateRating = (4.5); // 1.5G
                    else if (ABitrate >= 1000) audio_bitrateRating = (4.0); // 1.25G
                    else if (ABitrate >= 800) audio_bitrateRating = (3.5); // 1G
                    else if (ABitrate >= 600) audio_bitrateRating = (3.0); // 768k
                    else if (ABitrate >= 400) audio_bitrateRating = (2.5); // 512k
                    else if (ABitrate >= 300) audio_bitrateRating = (2.0); // 384k
                    else if (ABitrate >= 200) audio_bitrateRating = (1.5); // 192k
                    else if (ABitrate >= 100) audio_bitrateRating = (1.0); // 128k
                    else if (ABitrate >= 50) audio_bitrateRating = (0.5); // 64k
                }

                double audio_ChannelRating = 0.0;
                // The ".0" suffix separates the steps within each channel tier: "5.1" scores 5.0
                // while "6.0" scores 4.0. Counts below 2 score 0.
                int iChannel = Utils.CInt(Utils.ChopperBlank(AChannels, string.Empty, "."), 0);
                if (iChannel >= 5 && AChannels.Contains(".0") == false) audio_ChannelRating = 5.0; // 7.1 
                else if (iChannel >= 5 && AChannels.Contains(".0") == true) audio_ChannelRating = 4.0; // 6.0
                else if (iChannel >= 3 && AChannels.Contains(".0") == false) audio_ChannelRating = 3.0; // 5.1
                else if (iChannel >= 3 && AChannels.Contains(".0") == true) audio_ChannelRating = 2.5; // 4.0
                else if (iChannel >= 2 && AChannels.Contains(".0") == false) audio_ChannelRating = 2.0; // 3.1
                else if (iChannel >= 2 && AChannels.Contains(".0") == true) audio_ChannelRating = 1.0; // 2.0

                double dTotalAudioRating = 0.0;

                if (audio_bitrateRating > 0.0)
                {
                    dTotalAudioRating = (audio_audioCodecRating + audio_bitrateRating + audio_bitrateRating + audio_ChannelRating) / 4.0;
                }
                else dTotalAudioRating = (audio_audioCodecRating + audio_ChannelRating) / 2.0;

                return dTotalAudioRating;
            }
            catch { return 0.0; }
        }

        /// <summary>
        /// Picks the audio stream with the highest RateAudioQuality score and caches it. Only a
        /// strictly greater score replaces the current pick, so ties go to the lower index.
        /// </summary>
        public int WhichStreamToUseForAudio
        {
            get
            {
                try
                {
                    #region smarter audio picker

                    if (_WhichStreamToUseForAudio != -1) return _WhichStreamToUseForAudio;

                    // Also covers the exception path of NumberOfAudioStreams, which returns 0.
                    if (NumberOfAudioStreams <= 1)
                    {
                        _WhichStreamToUseForAudio = 0; // just take the first one if there's only 1 audio channel (else as you move back it will have the same rating)
                        return _WhichStreamToUseForAudio;
                    }

                    int iAStream = 0;
                    double audio_TotalRating = RateAudioQuality(0);

                    // NumberOfAudioStreams is evaluated again on each iteration, re-running its
                    // library queries and language checks every time.
                    for (int i = 1; i < NumberOfAudioStreams; i++)
                    {
                        double dLocalAudio_TotalRating = RateAudioQuality(i);
                        if (dLocalAudio_TotalRating > audio_TotalRating)
                        {
                            audio_TotalRating = dLocalAudio_TotalRating;
                            iAStream = i;
                        }
                    }

                    _WhichStreamToUseForAudio = iAStream;

                    return _WhichStreamToUseForAudio;
                    #endregion
                }
                catch { }
                // The exception path returns 0 without caching, so the next read tries again.
                return 0; // just pick the first one
            }
        }


        /// <summary>
        /// True when the raw text stream count is above 0; there is no try block, so a null MI
        /// throws to the caller.
        /// </summary>
        public bool Subtitles
        {
            get
            {
                MI.Option("Inform", "Text;%StreamCount%");
                return (Utils.CInt(MI.Inform(), 0) > 0);
            }
        }

        /// <summary>
        /// Raw DisplayAspectRatio text with ":1" appended, e.g. "1.778:1"; an empty field gives
        /// ":1".
        /// </summary>
        public string Aspect
        {
            get { return MI.Get(StreamKind.Video, 0, "DisplayAspectRatio") + ":1"; }
        }

        /// <summary>
        /// Parsed and rounded to two decimals, e.g. 1.778 becomes "1.78:1"; non-numeric text gives
        /// "0.00:1".
        /// </summary>
        public string AspectForMB
        {
            get { return Utils.CDbl(MI.Get(StreamKind.Video, 0, "DisplayAspectRatio"), 0.0).ToString("0.00") + ":1"; }
        }

        public string VideoScanType
        {
            get { return MI.Get(StreamKind.Video, 0, "ScanType"); }
        }

        public int Width
        {
            // 0 when the field is missing or not numeric.
            get { return Utils.CInt(MI.Get(StreamKind.Video, 0, "Width"), 0); }
        }

        public int Height
        {
            get { return Utils.CInt(MI.Get(StreamKind.Video, 0, "Height"), 0); }
        }

        // /Channel(s)//Channel(s)_Original//
        public string PickHighestChannelCount(string s)
        {
            // Spaces are removed, the value is split on "/", and the part with the largest integer
            // is kept. For example, "8 / 6" returns "8". Ties keep the first part, and parts that
            // are not positive are never chosen because the comparison starts from CInt("") = 0. A
            // single value is returned only if it is positive; otherwise the result is "".
            string sC = "";
            try
            {
                if (s.Contains("/"))
                {
                    foreach (string s2 in Utils.SubStrings(s.Replace(" ", ""), "/"))
                    {
                        if (Utils.CInt(s2, 0) > Utils.CInt(sC, 0)) sC = s2.Trim();
                    }
                }
                else if (Utils.CInt(s, 0) > 0) sC = s;
            }
            catch { }
            return sC;
        }

        public int AudioPartInfo(int iStream) // gets the info part ... 2/0... 6/2 ........
        {
            // Returns the index of the largest part of the channel field, falling back to
            // Channel(s) when Channel(s)_Original is empty. "2 / 6" yields parts "2" and "6" and
            // returns 1; a value with no "/" returns 0. AudioFreq uses this index to pick the
            // matching sampling rate part.
            int c = 0;

            string sC = "";
            string ChannelsOriginal = MI.Get(StreamKind.Audio, iStream, "Channel(s)_Original");
            if (string.IsNullOrEmpty(ChannelsOriginal))
            {
                ChannelsOriginal = MI.Get(StreamKind.Audio, iStream, "Channel(s)");
            }

            try
            {
                if (ChannelsOriginal.Contains("/"))
                {

                    c = 0;
                    int B = 0;
                    foreach (string s in Utils.SubStrings(ChannelsOriginal.Replace(" ", ""), "/"))
                    {
                        c++;
                        if (Utils.CInt(s, 0) > Utils.CInt(sC, 0))
                        {
                            sC = s.Trim();
                            B = c - 1;
                        }
                    }
                    c = B;
                }
            }
            catch { }

            return c;

        }
        public string AudioChannelsRaw(int iStream)
        {
            // Prefers the original channel field and falls back to Channel(s) only when the
            // original gives no positive count.
            string sC = MI.Get(StreamKind.Audio, iStream, "Channel(s)_Original");
            sC = PickHighestChannelCount(sC);
            if (Utils.CInt(sC, 0) > 0) return sC;

            sC = MI.Get(StreamKind.Audio, iStream, "Channel(s)");
            sC = PickHighestChannelCount(sC);
            return sC;
        }

        public string AudioChannels(int iStream)
        {
            // Maps raw counts to layout strings, e.g. "6" to "5.1", "8" to "7.1" and "3" to "2.1".
            // Unlisted values such as "2" or "1" pass through unchanged.
            string Channels = AudioChannelsRaw(iStream);

            if (Channels == "stereo") return "2";
            if (Channels == "21") return "2.1";
            if (Channels == "3") return "2.1";
            if (Channels == "51") return "5.1";
            if (Channels == "6") return "5.1";
            if (Channels == "62") return "5.1";
            if (Channels == "7") return "6.1";
            if (Channels == "71") return "7.1";
            if (Channels == "8") return "7.1";
            if (Channels == "82") return "8.2";

            return Channels;
        }

        public string AudioChannelsCombined(int iStream)
        {
            // Adds the parts on either side of the dot: "5.1" gives "6" and "2.1" gives "3"; a
            // value with no dot is returned as is.
            string c = AudioChannels(iStream);
            if (c.Contains(".") == false)
            { return c; }

            return (Utils.CInt(Utils.SubStrings(c, ".")[0], 0) + Utils.CInt(Utils.SubStrings(c, ".")[1], 0)).ToString();

        }
        public string AudioFormatProfile(int iStream)
        {
            return MI.Get(StreamKind.Audio, iStream, "Format_Profile");
        }
        public string AudioCodec(int iStream)
        {
            // For A_DTS, the profile with spaces removed decides the variant, so "MA / Core"
            // becomes "MA/CORE" and returns "DTS-HD MA".
            string codec = AudioCodecRaw(iStream);

            if (codec == "A_DTS")
            {
                string Format_Profile = AudioFormatProfile(iStream).Replace(" ", string.Empty).ToUpper();
                if (Format_Profile == "MA/CORE") return "DTS-HD MA";
                if (Format_Profile == "HD") return "DTS-HD";
                if (Format_Profile == "ES") return "DTS-ES";
                return "DTS";
            }

            // Replacements apply in order: "MPEG Audio" becomes "MPEG" and then "MP3", and
            // "E-AC-3" becomes "E-AC3" after the AC-3 step and then "AC3".
            return codec.Replace("MPEG Audio", "MPEG").Replace("A_DTS", "DTS").Replace("MPEG", "MP3").Replace("DTSVorbis", "DTS").Replace("AC-3", "AC3").Replace("E-AC3", "AC3");

        }
        public string AudioCodecRaw(int iStream)
        {
            // A Format containing DTS is turned into "A_DTS" only when CodecID or CodecID/String
            // equals A_DTS, ignoring case; otherwise Format is returned as read.
            string codec = MI.Get(StreamKind.Audio, iStream, "Format");

            if (codec.ToUpper().Contains("DTS"))
            {
                // incase this isn't an A_DTS extracted from mkv, but an AC3 whose format = DTS has been extracted, the CodecID will be A_AC3 not A_DTS in that case
                string formatInformation = MI.Get(StreamKind.Audio, iStream, "CodecID");
                string formatInformation2 = MI.Get(StreamKind.Audio, iStream, "CodecID/String");
                if ((formatInformation.ToUpper() == "A_DTS") || (formatInformation2.ToUpper() == "A_DTS"))
                {
                    codec = "A_DTS";
                }
            }

            return codec;
        }

        public string AudioFreq(int iStream)
        {
            string Freq = MI.Get(StreamKind.Audio, iStream, "SamplingRate");
            if (Freq.Contains("/") == false) return Freq;
            // Picks the part at the index of the largest channel count, so "48000 / 44100" paired
            // with channels "6 / 2" returns "48000".
            return Utils.SubStrings(Freq, "/")[AudioPartInfo(iStream)].Trim();
        }
        public string AudioBitrateRaw(int iStream)
        {
            // Tries BitRate, then BitRate_Encoded, then BitRate_Nominal, moving on only when the
            // previous one is empty.
            string Bitrate = MI.Get(StreamKind.Audio, iStream, "BitRate");
            if (string.IsNullOrEmpty(Bitrate)) Bitrate = MI.Get(StreamKind.Audio, iStream, "BitRate_Encoded");
            if (string.IsNullOrEmpty(Bitrate)) Bitrate = MI.Get(StreamKind.Audio, iStream, "BitRate_Nominal");

            if (Bitrate.Contains("/") == false) return Bitrate;
            return Utils.SubStrings(Bitrate, "/")[AudioPartInfoOld(iStream)].Trim();

        }

        /// <summary>
        /// Chooses part 1 only when the first part of a multi-value bitrate reads "unknown", in any
        /// case, so "Unknown / 1509000" resolves to "1509000"; in every other case it returns 0.
        /// </summary>
        public int AudioPartInfoOld(int iStream)
        {
            string ABitrate = MI.Get(StreamKind.Audio, iStream, "BitRate");
            if (string.IsNullOrEmpty(ABitrate)) ABitrate = MI.Get(StreamKind.Audio, iStream, "BitRate_Encoded");
            if (string.IsNullOrEmpty(ABitrate)) ABitrate = MI.Get(StreamKind.Audio, iStream, "BitRate_Nominal");

            if (ABitrate.Contains("/") == false) return 0;

            if (Utils.SubStrings(ABitrate, "/")[0].Trim().ToLower() == "unknown") return 1;
            return 0;
        }

        public string AudioBitrate(int iStream)
        {
            // Integer division turns bits per second into kbps: "448000" becomes "448", and
            // non-numeric text becomes "0".
            return (Utils.CInt(AudioBitrateRaw(iStream), 0) / 1000).ToString();
        }

        public string AudioLanguage(int iStream)
        {
            // Takes the first part of a multi-value language; an empty result is what the stream
            // counters treat as the end of the usable streams.
            string Language = MI.Get(StreamKind.Audio, iStream, "Language");
            if (Language.Contains("/") == false) return Language;
            return Utils.SubStrings(Language, "/")[0].Trim();
        }

        public string TextLanguage(int iStream)
        {
            string Language = MI.Get(StreamKind.Text, iStream, "Language");
            if (Language.Contains("/") == false) return Language;
            return Utils.SubStrings(Language, "/")[0].Trim();
        }

        public bool AudioDefault(int iStream)
        {
            // Accepts values starting with "y" or "t", or exactly "1", after lowercasing; for a
            // multi-value field only the first part counts.
            string Default = MI.Get(StreamKind.Audio, iStream, "Default").Trim().ToLower();
            if (Default.Contains("/")) Default = Utils.SubStrings(Default, "/")[0].Trim().ToLower();

            if (Default.StartsWith("y")) return true;
            if (Default.StartsWith("t")) return true;
            if (Default == "1") return true;

            return false;
        }

        public bool TextDefault(int iStream)
        {
            string Default = MI.Get(StreamKind.Text, iStream, "Default").Trim().ToLower();
            if (Default.Contains("/")) Default = Utils.SubStrings(Default, "/")[0].Trim().ToLower();

            if (Default.StartsWith("y")) return true;
            if (Default.StartsWith("t")) return true;
            if (Default == "1") return true;

            return false;
        }

        public string VideoCodec
        {
            get
            {
                // The replacements are case-sensitive, so only the exact spellings shown are
                // substituted.
                return VideoCodecRaw.Replace("MPEG-4 Visual", "MPEG-4").Replace("AVC", "H.264").Replace("xvid", "XviD");
            }
        }

        public string VideoFrameRate
        {
            get
            {
                return MI.Get(StreamKind.Video, 0, "FrameRate");
            }
        }

        public string VideoCodecRaw
        {
            get
            {
                // First video stream's Format field; VideoCodec and VideoCodecFriendly build on
                // it.
                return MI.Get(StreamKind.Video, 0, "Format"); ;
            }
        }

        public string VideoBitrateRaw
        {
            get
            {
                string Bitrate = MI.Get(StreamKind.Video, 0, "BitRate");

                // Text shorter than two characters is treated as missing, so each fallback field
                // is tried in turn.
                if (Bitrate.Length < 2)
                    Bitrate = MI.Get(StreamKind.Video, 0, "BitRate_Encoded");

                if (Bitrate.Length < 2)
                    Bitrate = MI.Get(StreamKind.Video, 0, "BitRate_Nominal");

                if (Bitrate.Length < 2) // take bitrate from General - Overall
                {
                    string sVideoOverall_BitRate = MI.Get(StreamKind.General, 0, "OverallBitRate");
                    // strip out audio bitrate
                    string sBitRateModeAudio = AudioBitrateRaw(WhichStreamToUseForAudio);
                    if (Utils.CInt(sVideoOverall_BitRate, 0) > 0)
                    {
                        // The overall rate is cleaned with Chopper and comma removal, then the
                        // audio rate is subtracted: "5000000" minus "640000" gives "4360000".
                        return ((Utils.CInt(Utils.Chopper(sVideoOverall_BitRate, null, " ").Replace(",", string.Empty).Trim(), 0)) - Utils.CInt(sBitRateModeAudio, 0)).ToString();
                    }
                }

                return Bitrate;
            }
        }

        public string VideoBitrate
        {
            get
            {
                // Converts bits per second to whole kbps by integer division; a missing rate gives
                // "0".
                return (Utils.CInt(VideoBitrateRaw, 0) / 1000).ToString();
            }
        }

        public System.TimeSpan Length
        {
            get
            {
                // Duration in milliseconds, tried from video Duration, then video Source_Duration,
                // then the same audio fields; the first value of at least 1 wins. Fractions are
                // truncated, so 5400000 ms becomes 1 h 30 min.
                int iLength = (int)Utils.CDbl(MI.Get(StreamKind.Video, 0, "Duration"), 0);
                if (iLength < 1) iLength = (int)Utils.CDbl(MI.Get(StreamKind.Video, 0, "Source_Duration"), 0);

                if (iLength < 1) iLength = (int)Utils.CDbl(MI.Get(StreamKind.Audio, 0, "Duration"), 0);
                if (iLength < 1) iLength = (int)Utils.CDbl(MI.Get(StreamKind.Audio, 0, "Source_Duration"), 0);

                return new System.TimeSpan(0, 0, 0, 0, iLength);
            }
        }

        public string Quality
        {
            get
            {
                // Exact classic resolutions are matched first, then descending thresholds that
                // both width and height must reach. The height limits are low so wide frames still
                // qualify: 1920x800 gives "Excellent (1080p HD)". Because 1024x768 matches "Great
                // (XGA)" exactly, it never reaches the threshold check, which would give "Good
                // (720-like HD)". Width or height of 0 gives "unknown".
                int w = Width;
                int h = Height;

                if (w == 1024 && h == 768) return "Great (XGA)";
                if (w == 800 && h == 600) return "Good (SVGA)";
                if (w == 640 && h == 480) return "Standard (VGA)";
                if (w == 320 && h == 240) return "Poor (QVGA)";
                if (w >= 7680 && h >= 3110) return "Phenomenal (8K UHD)"; // modern TV definitions
                if (w >= 6400 && h >= 2600) return "Phenomenal (8K-like UHD)"; // modern TV definitions
                if (w >= 3840 && h >= 1576) return "Superior (4K UHD)"; // modern TV definitions
                if (w >= 3200 && h >= 1300) return "Superior (4K-like UHD)"; // modern TV definitions
                if (w >= 1920 && h >= 788) return "Excellent (1080p HD)"; // modern TV definitions
                if (w >= 1600 && h >= 665) return "Excellent (1080-like HD)"; // modern TV definitions
                if (w >= 1280 && h >= 520) return "Great (720p HD)"; // modern TV definitions
                if (w >= 940 && h >= 390) return "Good (720-like HD)"; // modern TV definitions
                if (w >= 720 && h >= 300) return "Good (DVD)"; // regular DVD definitions
                if (w >= 600 && h >= 250) return "Standard";
                if (w >= 480 && h >= 200) return "Sub-Standard";
                if (w >= 320 && h >= 120) return "Poor";
                if (w >= 1 && h >= 1) return "Terrible";
                return "unknown";
            }
        }

        public string QualityShort
        {
            get  // simple quality EPG style quality definition - HD 4K 1080p 720p DVD SD
            {
                // inspired by http://en.wikipedia.org/wiki/File:HDTV_Format_Graph.svg
                int w = Width;
                // Uses the same thresholds as Quality, with the "p" suffix only for the higher
                // step of each tier: 1600x900 gives "1080" and 1920x1080 gives "1080p". Everything
                // below the SD threshold becomes "LOW".
                int h = Height;

                if (w >= 3840 && h >= 1576) return "2160p";
                if (w >= 3200 && h >= 1300) return "2160";
                if (w >= 1920 && h >= 788) return "1080p";
                if (w >= 1600 && h >= 665) return "1080";
                if (w >= 1280 && h >= 520) return "720p";
                if (w >= 940 && h >= 390) return "720";
                if (w >= 720 && h >= 300) return "DVD";
                if (w >= 600 && h >= 250) return "SD";
                if (w >= 480 && h >= 200) return "LOW";
                if (w >= 320 && h >= 120) return "LOW";
                if (w >= 1 && h >= 1) return "LOW";
                return "unknown";
            }
        }

        public string FPS
        {
            get
            {
                // Reads the same field as VideoFrameRate.
                return MI.Get(StreamKind.Video, 0, "FrameRate");
            }
        }

        private static void CloseInfo(MediaInfo m)
        {
            // Closing twice does nothing further, because MI is null after the first close; Valid
            // is always reset.
            if (m.MI != null)
            {
                m.MI.Close();
                m.MI = null;
            }
            m.Valid = false;
        }

        public static string GetAspect(string sFileName)
        {
            // Opens a fresh instance, reads one value and closes it in finally, so the handle is
            // released even when the read throws.
            MediaInfo m = new MediaInfo(sFileName);
            try { return m.Aspect; }
            finally { CloseInfo(m); }
        }

        public static int GetWidth(string sFileName)
        {
            MediaInfo m = new MediaInfo(sFileName);
            try { return m.Width; }
            finally { CloseInfo(m); }
        }

        public static int GetHeight(string sFileName)
        {
            MediaInfo m = new MediaInfo(sFileName);
            try { return m.Height; }
            finally { CloseInfo(m); }
        }

    } // MediaInfoClass
}
