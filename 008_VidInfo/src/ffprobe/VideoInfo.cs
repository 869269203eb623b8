/*
 * Runs the ffprobe tool on one media file and exposes what it reports as properties on VideoInfo.
 * The constructor that takes a path launches ffprobe with compact output, keeps the format line
 * and the stream lines as text, and calls Parse_ffprobe. Parse_ffprobe turns each stream line into
 * a StreamDetails that holds every key=value piece plus a few extracted fields. Most properties
 * are recomputed on every read, by looking up keys in the format line, the first video stream or
 * the chosen audio stream. The chosen audio stream is rated once by RateAudioQuality and then
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VidInfo;

namespace ffprobe
{
    // ---------------------------------------------------------------------
    // Metadata for a video file holding all video details of interest
    // within easily accessible properties
    // ---------------------------------------------------------------------
    public class VideoInfo
    {
        /// <summary>
        /// Becomes true only when the probe output holds at least one stream section. It stays
        /// false for the parameterless constructor.
        /// </summary>
        public bool Valid = false;
        public string VideoFile = string.Empty;
        /// <summary>
        /// Holds the raw probe output at first. The constructor then cuts it down so it starts at
        /// the first stream line, and that shortened text is what Parse_ffprobe splits into lines.
        /// </summary>
        string ffprobeAllTXT = string.Empty;
        /// <summary>
        /// Holds only the single format line. GetTagValueFromFormat splits it at '|' each time a
        /// container-level key is read.
        /// </summary>
        string ffprobeFormatTXT = string.Empty;
        /// <summary>
        /// Filled by Parse_ffprobe from the duration piece of a format line. FileDuration uses it
        /// as the last fallback, after ContainerDuration and VideoDuration.
        /// </summary>
        public string ContainerFormatDuration = "";

        // =================================================================

        #region Constructors

        public List<StreamDetails> FileStreams = new List<StreamDetails>();
        /// <summary>
        /// Cache behind WhichStreamToUseForAudio. The value -1 means no choice has been made yet.
        /// Once set, it is returned as is, even if FileStreams is parsed again later.
        /// </summary>
        int _WhichStreamToUseForAudio = -1;

        /// <summary>
        /// Leaves Valid false and FileStreams empty. Every stream-based property then reads from an
        /// empty placeholder StreamDetails and returns empty strings, zeros or an Index of -1.
        /// </summary>
        public VideoInfo()
        {
            return;
        }

        /// <summary>
        /// The steps must stay in this order. The full output is captured first. The format line is
        /// then cut out of it, before the text is trimmed to start at the stream lines, and only
        /// after that is the text parsed.
        /// </summary>
        public VideoInfo(string file_in)
        {
            Valid = false;
            FileStreams.Clear();

            VideoFile = file_in.Trim();

            // The arguments ask ffprobe for warnings only, a deep scan of up to 900000000 for both
            // analyzeduration (microseconds) and probesize (bytes), and compact
            // one-line-per-section output of the format and all streams. Double quotes inside the
            // path are escaped with a backslash, so a path such as a"b.mkv becomes "a\"b.mkv" and
            // stays a single argument.
            string cmd = "-hide_banner -v warning -analyzeduration 900000000 -probesize 900000000 -print_format compact -show_format -show_streams -find_stream_info -i \"" + VideoFile.Replace("\"", "\\\"") + "\"";

            // Only the executable name differs between platforms, plus a Trim of the output on
            // Windows. Two newlines are appended in both cases, so the last section always ends in
            // a line break for the cutting below.
            if (Utils.WindowsEnvironment)
            {
                ffprobeAllTXT = ProgramLauncher.LaunchProgram("ffprobe.exe", cmd).Trim() + Environment.NewLine + Environment.NewLine;
            }
            else
            {
                ffprobeAllTXT = ProgramLauncher.LaunchProgram("ffprobe", cmd) + Environment.NewLine + Environment.NewLine;
            }

            if (!Utils.ValidText(ffprobeFormatTXT))
            {
                ffprobeFormatTXT = ProgramLauncher.AllOutput;
            }

            // Takes the text from "format|" up to the end of that line. It is appended with a
            // newline so GetTagValueFromFormat sees a complete line. This happens before the trim
            // below, which may drop text that precedes the stream lines.
            ffprobeFormatTXT = Utils.ChopperBlank(ffprobeAllTXT, "format|", Environment.NewLine) + Environment.NewLine;

            // If no stream line exists, FileStreams stays empty and Valid stays false, so every
            // stream property returns its empty default.
            if (ffprobeAllTXT.Contains("stream|"))
            {
                // Drops everything before the first stream line. The prefix is added back because
                // the kept text begins just after the first "stream|", and Parse_ffprobe
                // recognises stream lines only by the full "stream|index=" start.
                ffprobeAllTXT = "stream|" + Utils.Chopper(ffprobeAllTXT, "stream|").Trim();
                // Parse_ffprobe reads the trimmed text. A format line that follows the streams in
                // that text is also read, which sets ContainerFormatDuration.
                Parse_ffprobe();
                Valid = true;
            }

            return;
        }

        /// <summary>
        /// Looks up one container key in the format line. The line is split at '|', each piece is
        /// split at its first '=', and keys are compared trimmed and case-insensitive, so
        /// "tag:encoder" also matches "tag:ENCODER". The first matching value is returned trimmed,
        /// for example "1434187806" for "size=1434187806". A missing key returns an empty string,
        /// which the numeric helpers used by callers turn into 0.
        /// </summary>
        string GetTagValueFromFormat(string tag)
        {
            string[] parts;
            string key, value;
            parts = Utils.SubStrings(ffprobeFormatTXT, "|");

            foreach (string str in parts)
            {
                key = Utils.ChopperBlank(str, null, "=");
                value = Utils.ChopperBlank(str, "=", null);

                if (key.ToLower().Trim() == tag.ToLower().Trim()) return value.Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// True when there is no video stream, no audio stream, or the container's own stream count
        /// differs from the number of parsed streams. For example, nb_streams=3 with only two
        /// parsed streams counts as missing. Image streams are counted in FileStreams but do not
        /// satisfy the video check.
        /// </summary>
        public bool IsMissingStreams
        {
            get
            {
                if (VideoStream.Index == -1) return true;
                if (AudioStream.Index == -1) return true;

                // ContainerStreams falls back to FileStreams.Count, so a format line without
                // nb_streams never fails this comparison.
                if (ContainerStreams != FileStreams.Count) return true;

                return false;
            }
        }

        /// <summary>
        /// Reads the nb_streams count from the format line. A missing or unparseable value (0)
        /// falls back to the parsed stream count.
        /// </summary>
        int ContainerStreams
        {
            get
            {
                int val = Utils.CInt(GetTagValueFromFormat("nb_streams"));
                if (val == 0) val = FileStreams.Count;
                return val;
            }
        }

        /// <summary>
        /// The container's duration in seconds, or 0 when the format line has none.
        /// </summary>
        public double ContainerDuration
        {
            get
            {
                return Utils.CDbl_FFPROBE(GetTagValueFromFormat("duration"));
            }
        }

        /// <summary>
        /// Tries three duration sources in order: the container, the video stream (which itself
        /// falls back to the container), and the duration captured from the format line. A source
        /// is rejected when it is 0 or at least 20000 seconds, about 5.5 hours. For example, a
        /// container value of 25000 is discarded and a video stream duration of 2581.78 is
        /// returned. If every source is rejected, the result is 0.
        /// </summary>
        public double FileDuration
        {
            get
            {
                // default the duration
                double dblDur = 0;

                // Try ContainerDuration
                if (dblDur == 0) dblDur = ContainerDuration;
                // Use 20000 since 5hours is the max length of a movie, up to 6 is allowed in case of errors
                if (dblDur >= 20000) dblDur = 0;

                // Try Video Duration
                if (dblDur == 0) dblDur = VideoDuration;
                // VideoDuration returns ContainerDuration when the stream has no duration, so a
                // container value rejected above can come back here and is rejected again by this
                // same limit.
                if (dblDur >= 20000) dblDur = 0;

                // Try Format String
                if (dblDur == 0) dblDur = Utils.CDbl_FFPROBE(ContainerFormatDuration);
                if (dblDur >= 20000) dblDur = 0;

                return dblDur;
            }
        }

        /// <summary>
        /// The file size in bytes, taken from the container's size key. It is 0 when the key is
        /// missing.
        /// </summary>
        public long FileSize
        {
            get
            {
                return Utils.CLng(GetTagValueFromFormat("size"));
            }
        }

        /// <summary>
        /// Returned exactly as ffprobe reports it, which may be a comma-separated list such as
        /// "matroska,webm" in the sample above.
        /// </summary>
        public string ContainerFormat
        {
            get
            {
                return GetTagValueFromFormat("format_name");
            }
        }

        /// <summary>
        /// Prefers the container's encoder tag. When that is empty, it uses the statistics
        /// writing-app tag of the first video stream. The result is empty when neither exists.
        /// VideoCodec searches this text for encoder names.
        /// </summary>
        public string ContainerWritingLibrary
        {
            get
            {
                string lib = string.Empty;

                if (!Utils.ValidText(lib)) lib = GetTagValueFromFormat("tag:encoder");

                if (!Utils.ValidText(lib)) lib = VideoStream.Tag("tag:_STATISTICS_WRITING_APP");

                return lib;
            }
        }

        /// <summary>
        /// Parses the container's creation_time tag. A missing tag leaves an empty string, which
        /// DateTime.Parse rejects by throwing. Any parse failure is swallowed and the current time
        /// is returned, so callers cannot tell a missing date from one that equals now.
        /// </summary>
        public DateTime FileOriginalCreation
        {
            get
            {
                try
                {
                    string datestr = string.Empty;

                    if (!Utils.ValidText(datestr)) datestr = GetTagValueFromFormat("tag:creation_time");

                    return DateTime.Parse(datestr);
                }
                catch { }
                return DateTime.Now;
            }
        }

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // =================================================================

        #endregion // Constructors

        #region PixFmt

        // =================================================================

        #region VideoPixFmt

        public string VideoPixFmt
        {
            get
            {
                // The lowercased pix_fmt of the first video stream, or an empty string when there
                // is no video stream.
                return VideoStream.PixelFormat;
            }
        }

        #endregion // VideoPixFmt

        // ------------------
        // ------------------
        // ------------------

        #region VideoFieldOrder

        public enum FieldOrders
        {
            bb,			// Both fields are encoded in the same order
            bt,			// Bottom field coded first (top field sampled first)
            tb,			// Top field coded first (bottom field sampled first)
            tt,			// Both fields are encoded in the same order
            progressive,// Progressive video
        }

        /// <summary>
        /// Maps the video stream's field_order tag onto the enum. Only the four two-letter codes
        /// match, so an empty tag, "progressive", "unknown" or any other value all become
        /// progressive.
        /// </summary>
        public FieldOrders VideoFieldOrder
        {
            get
            {
                string order = VideoStream.Tag("field_order").Trim().ToLower();

                if (order == "bb") return FieldOrders.bb;
                if (order == "bt") return FieldOrders.bt;
                if (order == "tb") return FieldOrders.tb;
                if (order == "tt") return FieldOrders.tt;
                return FieldOrders.progressive;
            }
        }

        #endregion // VideoFieldOrder

        // ------------------

        public bool VideoIsInterlaced
        {
            // Decided only from field order, so a video stream with no field_order tag counts as
            // not interlaced.
            get { return VideoFieldOrder != FieldOrders.progressive; }
        }

        public int VideoColorBits
        {
            get
            {
                // See StreamDetails.BitDepth. It returns 8 when there is no video stream.
                return VideoStream.BitDepth;
            }
        }

        [System.Reflection.Obfuscation(Feature = "renaming")]
        public enum StreamKind
        {
            Video,
            Audio,
            Subtitle,
            Data,
            Attachment,
            Image,
            Unknown
        }

        #endregion // PixFmt

        // =================================================================
        // =================================================================
        // =================================================================

        #region Stream info

        public VideoInfo.StreamDetails VideoStream
        {
            // Returns the first stream of Kind Video in FileStreams order, so image streams are
            // never picked. When there is none, a new empty StreamDetails is returned with Index
            // -1. Callers test for that, and its Tag lookups all return empty strings.
            get
            {
                foreach (StreamDetails sd in FileStreams)
                {
                    if (sd.Kind == StreamKind.Video) return sd;
                }

                return new StreamDetails();
            }
        }

        public int VideoStreamID
        {
            get
            {
                // Returns -1 when the file has no video stream.
                return VideoStream.Index;
            }
        }



        /// <summary>
        /// Uses the position chosen by WhichStreamToUseForAudio. If reading that position throws,
        /// for example on an empty list, it falls back to the first audio stream. If there is no
        /// audio stream at all, it returns an empty placeholder with Index -1.
        /// </summary>
        public StreamDetails AudioStream
        {
            get
            {
                try
                {
                    // The value is a position in the AudioStreams list, not the ffprobe stream
                    // index. For example, 1 means the second audio stream, even if its ffprobe
                    // index is 3.
                    return (StreamDetails)AudioStreams[WhichStreamToUseForAudio];
                }
                catch { }

                foreach (StreamDetails sd in FileStreams)
                {
                    if (sd.Kind == StreamKind.Audio) return sd;
                }

                return new StreamDetails();
            }
        }

        public int AudioStreamID
        {
            get
            {
                return AudioStream.Index;
            }
        }

        /// <summary>
        /// Builds a new list on every read, in FileStreams order. RateAudioQuality and
        /// WhichStreamToUseForAudio depend on these positions staying stable.
        /// </summary>
        public List<StreamDetails> AudioStreams
        {
            get
            {
                List<StreamDetails> list = new List<StreamDetails>();

                foreach (StreamDetails str in FileStreams)
                {
                    if (str.Kind == StreamKind.Audio) list.Add(str);
                }

                return list;
            }
        }



        public List<StreamDetails> SubtitleStreams
        {
            get
            {
                // Builds a new list on every read, in FileStreams order, keeping only streams
                // whose Kind is Subtitle.
                List<StreamDetails> list = new List<StreamDetails>();

                foreach (StreamDetails str in FileStreams)
                {
                    if (str.Kind == StreamKind.Subtitle) list.Add(str);
                }

                return list;
            }
        }

        #endregion // Stream info

        // =================================================================
        // =================================================================
        // =================================================================

        #region Stream Details

        public class StreamDetails
        {
            /// <summary>
            /// Set from disposition:forced=0 or =1 while parsing. If the piece appears more than
            /// once, the last one wins.
            /// </summary>
            public bool IsForced = false;

            /// <summary>
            /// Normalises Codec, the lowercased codec_name. It cuts the text before '(' and '/',
            /// trims it, and removes hyphens and spaces. A few names are then mapped, and short
            /// results are uppercased. For example, "aac" becomes "AAC", "truehd" (6 characters)
            /// becomes "TRUEHD", and "pcm_s16le" (9 characters) is returned unchanged. AudioCodec
            /// repeats these exact steps for the chosen audio stream.
            /// </summary>
            public string FriendlyCodec
            {
                get
                {
                    string codec = Codec;

                    codec = Utils.Chopper(codec, null, "(");
                    codec = Utils.Chopper(codec, null, "/");
                    codec = codec.Trim();

                    codec = Utils.ReplaceCharacters(codec, new char[] { '-', ' ' }, string.Empty);

                    if (codec.ToLower().Contains("eac3")) return "AC3";
                    // The "dtsvorbis" test must stay before the "vorbis" test, because any name
                    // containing "dtsvorbis" also contains "vorbis".
                    if (codec.ToLower().Contains("dtsvorbis")) return "DTS";
                    if (codec.ToLower().Contains("vorbis")) return "Vorbis";

                    codec = Utils.StringReplace(codec, "MPEG/L3", "MP3");
                    codec = Utils.StringReplace(codec, "TTA1", "TTA");

                    // Names longer than six characters keep their existing case. Only shorter ones
                    // are uppercased.
                    if (codec.Length > 6) return codec;

                    return codec.ToUpper();
                }
            }

            /// <summary>
            /// Returns the text inside the first parentheses of codec_long_name. For example, "MP2
            /// (MPEG audio layer 2)" gives "MPEG audio layer 2", and "ATSC A/52B (AC-3, E-AC-3)"
            /// gives "AC-3, E-AC-3". Without parentheses, it returns codec_name uppercased.
            /// </summary>
            public string SimpleCodec
            {
                get
                {
                    string codec = string.Empty;

                    codec = Tag("codec_long_name");

                    if (codec.Contains("("))
                    {
                        return Utils.ChopperBlank(codec, "(", ")").Trim();
                    }

                    return Tag("codec_name").ToUpper();
                }
            }

            /// <summary>
            /// The value -1 marks a stream whose index did not parse. Such streams are not added to
            /// FileStreams. Placeholder streams returned for a missing video or audio stream also
            /// carry -1.
            /// </summary>
            public int Index = -1;
            public StreamKind Kind = StreamKind.Unknown;
            /// <summary>
            /// Lowercased from tag:language. Markers for an undetermined language are cleared to an
            /// empty string while parsing.
            /// </summary>
            public string LanguageCode = string.Empty;
            public string Title = string.Empty;
            /// <summary>
            /// Lowercased value of tag:filename, which ffprobe reports for embedded attachments.
            /// Parse_ffprobe also uses it to spot image streams.
            /// </summary>
            public string FileName = string.Empty;

            #region Video Bits

            /// <summary>
            /// Lowercased pix_fmt, or an empty string for streams without one.
            /// </summary>
            public string PixelFormat = string.Empty;
            
            /// <summary>
            /// Uses bits_per_raw_sample when it is positive. Otherwise it reads the depth from the
            /// pixel format name, so "yuv420p10le" gives 10 because it contains "p10". Anything
            /// else, including "yuv420p" and every audio stream, gives 8.
            /// </summary>
            public int BitDepth
            {
                get
                {
                    int bits = Utils.CInt(Tag("bits_per_raw_sample"));
                    if (bits > 0) return bits;

                    if (PixelFormat.Contains("p9")) return 9;
                    if (PixelFormat.Contains("p10")) return 10;
                    if (PixelFormat.Contains("p12")) return 12;
                    if (PixelFormat.Contains("p14")) return 14;

                    return 8;
                }
            }

            #endregion // Video Bits


            #region Audio Channels

            /// <summary>
            /// Counts channels without the LFE. It tries the channel_layout text first: "mono"
            /// gives 1, "stereo" gives 2, and "5.1(side)" gives 5 from the number before the dot.
            /// Next it tries a dotted channels value. Last, it maps the total channel count.
            /// </summary>
            public int AudioChannelsMain
            {
                get
                {
                    string layout = Tag("channel_layout");

                    if (Utils.ValidText(layout))
                    {
                        if (layout.ToLower().Contains("mono")) return 1;
                        if (layout.ToLower().Contains("stereo")) return 2;

                        if (layout.Contains("."))
                        {
                            int ch = Utils.CInt(Utils.ChopperBlank(layout, null, "."));
                            if (ch > 0) return ch;
                        }
                    }

                    string chstr = Tag("channels");
                    if (chstr.Contains("."))
                    {
                        int ch = Utils.CInt(Utils.ChopperBlank(chstr, null, "."));
                        if (ch > 0) return ch;
                    }

                    // The total count is mapped to a main count: 6 gives 5 and 8 gives 7, while 0,
                    // 1 and 2 pass through. Counts not listed, such as 5 or 10, fall through to
                    // the raw channels value below.
                    int t = AudioChannelsCombined;
                    if (t <= 2) return t;
                    if (t == 3) return 2;
                    if (t == 4) return 3;
                    if (t == 6) return 5;
                    if (t == 7) return 5;
                    if (t == 8) return 7;
                    if (t == 9) return 7;

                    return Utils.CInt(chstr);
                }
            }

            /// <summary>
            /// The total channel count, including any LFE, taken from the channels key. It is 0
            /// when the key is missing or not positive.
            /// </summary>
            public int AudioChannelsCombined
            {
                get
                {
                    int ch = Utils.CInt(Tag("channels"));
                    if (ch > 0) return ch;
                    return 0;
                }
            }

            #endregion // Audio Channels

            /// <summary>
            /// Every '|'-separated piece of the stream line, including the leading "stream" section
            /// name. Tag searches this list, so any key ffprobe prints stays readable even if it is
            /// not copied into a field.
            /// </summary>
            public List<string> ffprobe_parts = new List<string>();

            /// <summary>
            /// Splits each piece at its first '=' and compares keys trimmed and case-insensitive.
            /// It returns the first matching value, trimmed. A missing key returns an empty string.
            /// Each call scans the whole list, and many properties call it several times per read.
            /// </summary>
            public string Tag(string tag)
            {
                foreach (string str in ffprobe_parts)
                {
                    string key = Utils.ChopperBlank(str, null, "=");
                    string value = Utils.ChopperBlank(str, "=", null);

                    if (key.ToLower().Trim() == tag.ToLower().Trim()) return value.Trim();
                }

                return string.Empty;
            }

            /// <summary>
            /// The lowercased codec_name. FriendlyCodec and the audio codec properties start from
            /// this value.
            /// </summary>
            public string Codec = string.Empty;
        }

        /*
         * 
    [STREAM]
    index=0
    codec_name=h264
    codec_long_name=H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10
    profile=Main
    codec_type=video
    codec_tag_string=[0][0][0][0]
    codec_tag=0x0000
    width=1920
    height=1080
    coded_width=1920
    coded_height=1088
    has_b_frames=1
    pix_fmt=yuv420p
    level=40
    chroma_location=left
    refs=1
    is_avc=1
    nal_length_size=4
    r_frame_rate=24000/1001
    avg_frame_rate=24000/1001
    time_base=1/1000
    start_pts=0
    start_time=0.000000
    duration_ts=1400989
    duration=1400.989000
    bit_rate=16500000
    bits_per_raw_sample=8
    disposition:default=1
    disposition:dub=0
    disposition:original=0
    disposition:comment=0
    disposition:lyrics=0
    disposition:karaoke=0
    disposition:forced=0
    disposition:hearing_impaired=0
    disposition:visual_impaired=0
    disposition:clean_effects=0
    disposition:attached_pic=0
    tag:ENCODER=-Lavc57.48.101
    [/STREAM]

    [STREAM]
    index=1
    codec_name=eac3
    codec_long_name=ATSC A/52B (AC-3, E-AC-3)
    codec_type=audio
    codec_tag_string=[0][0][0][0]
    codec_tag=0x0000
    sample_fmt=fltp
    sample_rate=48000
    channels=6
    channel_layout=5.1(side)
    bits_per_sample=0
    r_frame_rate=0/0
    avg_frame_rate=0/0
    time_base=1/1000
    start_pts=0
    start_time=0.000000
    duration_ts=1400928
    duration=1400.928000
    bit_rate=640000
    max_bit_rate=640000
    nb_frames=2693
    disposition:default=1
    disposition:dub=0
    disposition:original=0
    disposition:comment=0
    disposition:lyrics=0
    disposition:karaoke=0
    disposition:forced=0
    disposition:hearing_impaired=0
    disposition:visual_impaired=0
    disposition:clean_effects=0
    disposition:attached_pic=0
    tag:language=spa
    tag:ENCODER=Lavc57.48.101
    [/STREAM]

         * */

        #endregion // Stream Details

        /*
         * 
[FORMAT]
filename=D:/TV/Hells_Kitchen_US_Season_14/Hells_Kitchen_US_S14E12.mkv
nb_streams=3
nb_programs=0
format_name=matroska,webm
format_long_name=Matroska / WebM
start_time=0.000000
duration=2581.781000
size=1434187806
bit_rate=4441616
probe_score=100
tag:ENCODER=libebml v0.7.7 + libmatroska v0.8.1
tag:CREATION_TIME=2013-06-06 01:13:05
[/FORMAT]

[STREAM]
index=0
codec_name=h264
codec_long_name=H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10
profile=High
codec_type=video
codec_time_base=1/60
codec_tag_string=[0][0][0][0]
codec_tag=0x0000
width=1280
height=720
coded_width=1280
coded_height=720
has_b_frames=2
pix_fmt=yuv420p
level=30
r_frame_rate=30000/1001
avg_frame_rate=30000/1001
time_base=1/1000
start_pts=0
start_time=0.000000
duration_ts=2581782
duration=2581.782000
bit_rate=4264000
bits_per_raw_sample=8
disposition:default=1
disposition:dub=0
disposition:original=0
disposition:comment=0
disposition:lyrics=0
disposition:karaoke=0
disposition:forced=0
disposition:hearing_impaired=0
disposition:visual_impaired=0
disposition:clean_effects=0
disposition:attached_pic=0
tag:BPS=4457025
tag:DURATION=00:43:01.7820000
tag:NUMBER_OF_FRAMES=77344
tag:NUMBER_OF_BYTES=1375834099
tag:_STATISTICS_WRITING_APP=mkvmerge v5.3.0 ('The Perfect Day') 32-bit
tag:_STATISTICS_WRITING_DATE_UTC=2011-03-21 05:44:13
tag:_STATISTICS_TAGS=BPS DURATION NUMBER_OF_FRAMES NUMBER_OF_BYTES
[/STREAM]

[STREAM]
index=1
codec_name=mp2
codec_long_name=MP2 (MPEG audio layer 2)
codec_type=audio
codec_time_base=1/48000
codec_tag_string=[0][0][0][0]
codec_tag=0x0000
sample_fmt=fltp
sample_rate=48000
channels=2
channel_layout=stereo
bits_per_sample=0
r_frame_rate=0/0
avg_frame_rate=0/0
time_base=1/1000
start_pts=0
start_time=0.000000
duration_ts=2575198
duration=2575.198000
bit_rate=112000
bits_per_raw_sample=0
disposition:default=1
disposition:dub=0
disposition:original=0
disposition:comment=0
disposition:lyrics=0
disposition:karaoke=0
disposition:forced=0
disposition:hearing_impaired=0
disposition:visual_impaired=0
disposition:clean_effects=0
disposition:attached_pic=0
tag:BPS=101066
tag:DURATION=00:42:55.1980000
tag:NUMBER_OF_FRAMES=145952
tag:NUMBER_OF_BYTES=32467612
tag:_STATISTICS_WRITING_APP=mkvmerge v5.3.0 ('The Perfect Day') 32-bit
tag:_STATISTICS_WRITING_DATE_UTC=2011-03-21 05:44:13
tag:_STATISTICS_TAGS=BPS DURATION NUMBER_OF_FRAMES NUMBER_OF_BYTES
[/STREAM]

[STREAM]
index=2
codec_name=subrip
codec_long_name=SubRip subtitle
codec_type=subtitle
codec_time_base=0/1
codec_tag_string=[0][0][0][0]
codec_tag=0x0000
duration=Unknown
disposition:default=0
disposition:dub=0
disposition:original=1
disposition:comment=0
disposition:lyrics=0
disposition:karaoke=0
disposition:forced=0
disposition:hearing_impaired=0
disposition:visual_impaired=0
disposition:clean_effects=0
disposition:attached_pic=0
[/STREAM]
         * */

        #region Quality

        public string Quality
        {
            // The exact classic resolutions are checked first. Without that, 1024x768 would meet
            // the 940x390 threshold and be reported as "Good (720-like HD)". After that, width and
            // height must both reach each threshold. Heights are set low so that cropped
            // widescreen video still ranks, so 1920x800 is "Excellent (1080p HD)". With no video
            // stream, both are 0 and the result is "unknown".
            get
            {
                int width = VideoWidth;
                int height = VideoHeight;

                if (width == 1024 && height == 768) return "Great (XGA)";
                if (width == 800 && height == 600) return "Good (SVGA)";
                if (width == 640 && height == 480) return "Standard (VGA)";
                if (width == 320 && height == 240) return "Poor (QVGA)";
                // -----
                if (width >= 7680 && height >= 3110) return "Phenomenal (8K UHD)";
                if (width >= 6400 && height >= 2600) return "Phenomenal (8K-like UHD)";
                // -----
                if (width >= 3840 && height >= 1576) return "Superior (4K UHD)";
                if (width >= 3200 && height >= 1300) return "Superior (4K-like UHD)";
                // -----
                if (width >= 1920 && height >= 788) return "Excellent (1080p HD)";
                if (width >= 1600 && height >= 665) return "Excellent (1080-like HD)";
                // -----
                if (width >= 1280 && height >= 520) return "Great (720p HD)";
                if (width >= 940 && height >= 390) return "Good (720-like HD)";
                // -----
                if (width >= 720 && height >= 300) return "Good (DVD)";
                if (width >= 600 && height >= 250) return "Standard";
                if (width >= 480 && height >= 200) return "Sub-Standard";
                if (width >= 320 && height >= 120) return "Poor";
                if (width >= 1 && height >= 1) return "Terrible";

                return "unknown";
            }
        }

        /// <summary>
        /// Uses the same thresholds as Quality but without the exact classic cases. The "p" suffix
        /// is added only when the full width is reached. For example, 1440x1080 fails both 1080
        /// checks on width, then passes 1280x520, and so gives "720p".
        /// </summary>
        public string QualityShort
        {
            get
            {
                int width = VideoWidth;
                int height = VideoHeight;
                // -----
                if (width >= 3840 && height >= 1576) return "2160p";
                if (width >= 3200 && height >= 1300) return "2160";
                // -----
                if (width >= 1920 && height >= 788) return "1080p";
                if (width >= 1600 && height >= 665) return "1080";
                // -----
                if (width >= 1280 && height >= 520) return "720p";
                if (width >= 940 && height >= 390) return "720";
                // -----
                if (width >= 720 && height >= 300) return "DVD";
                if (width >= 600 && height >= 250) return "SD";
                if (width >= 480 && height >= 200) return "LOW";
                if (width >= 320 && height >= 120) return "LOW";
                if (width >= 1 && height >= 1) return "LOW";

                return "unknown";
            }
        }

        #endregion

        #region Audio Codec & Sample Detail

        /// <summary>
        /// Starts from codec_long_name, or from the codec name when that is empty. The checks run
        /// in a fixed order. HEVC comes first. Next, XviD or DivX in the codec tag string, then
        /// XviD, DivX or x264 in the writing library. VC-1 and the DivX names follow, and AVC is
        /// reported as "H.264". Moving a check changes which label wins when several match.
        /// </summary>
        public string VideoCodec
        {
            get
            {
                string codec = string.Empty;

                StreamDetails video = VideoStream;

                // Without a video stream the codec stays empty. The fallback below then uses
                // VideoCodecRaw, which is also empty because placeholder tags are empty.
                if (video.Index != -1)
                {
                    codec = VideoStream.Codec;

                    string value = VideoStream.Tag("codec_long_name");
                    if (Utils.ValidText(value)) codec = value;

                    if (codec.ToLower().Contains("hevc")) return "HEVC";
                    if (VideoStream.Tag("codec_tag_string").ToLower().Contains("xvid")) return "XviD";
                    if (VideoStream.Tag("codec_tag_string").ToLower().Contains("divx")) return "DivX";
                    if (ContainerWritingLibrary.ToLower().Contains("xvid")) return "XviD";
                    if (ContainerWritingLibrary.ToLower().Contains("divx")) return "DivX";
                    if (ContainerWritingLibrary.ToLower().Contains("x264")) return "x264";
                    if (codec.ToLower().Replace("-", "").Contains("vc1")) return "VC-1";
                    if (codec.ToLower().Contains("xvid")) return "XviD";
                    if (codec.ToLower().Contains("divx")) return "DivX";
                    if (codec.ToLower().StartsWith("div")) return "DivX";

                    if (Utils.CBool(video.Tag("is_avc"), false)) return "H.264";
                    if (codec.ToLower().Contains("avc")) return "H.264";

                    if (codec.ToLower().Contains("avc")) codec = "H.264";

                    // A label that is not special-cased is cut before any '(' or '/' and trimmed.
                    // For example, "H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10" would become
                    // "H.264" if it reached this point.
                    codec = Utils.Chopper(codec, null, "(");
                    codec = Utils.Chopper(codec, null, "/");
                    codec = codec.Trim();
                    codec = codec.Replace("MPEG4", "MP4").Replace("MPEG4", "MP4").Replace("MPEG Video", "MPG");
                }

                if (!Utils.ValidText(codec))
                {
                    codec = VideoCodecRaw;
                    codec = Utils.Chopper(codec, null, "(");
                    codec = Utils.Chopper(codec, null, "/");
                    codec = codec.Trim();
                }

                return codec;
            }
        }

        /// <summary>
        /// Like VideoCodec but with fewer cases. HEVC gives "HEVC", and AVC (from is_avc or the
        /// long name) gives "AVC". Any other long name is cut before '(' and '/'.
        /// </summary>
        public string VideoCodecRaw
        {
            get
            {
                string codec = VideoStream.Tag("codec_long_name");

                if (codec.ToLower().Contains("hevc")) return "HEVC";
                if (Utils.CBool(VideoStream.Tag("is_avc"), false)) return "AVC";
                if (codec.ToUpper().Contains("AVC")) return "AVC";

                codec = Utils.Chopper(codec, null, "(");
                codec = Utils.Chopper(codec, null, "/");
                codec = codec.Trim();
                return codec;
            }
        }

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------

        #region Audio Channels

        public int AudioChannelsMain
        {
            get
            {
                // Taken from the audio stream picked by WhichStreamToUseForAudio, not necessarily
                // the first audio stream.
                return AudioStream.AudioChannelsMain;
            }
        }

        public int AudioChannelsCombined
        {
            get
            {
                // The total channel count of the chosen audio stream, including any LFE.
                return AudioStream.AudioChannelsCombined;
            }
        }

        #endregion // Audio Channels

        /// <summary>
        /// Applies the same normalisation as StreamDetails.FriendlyCodec to the chosen audio
        /// stream. Keep the two in step if either changes.
        /// </summary>
        public string AudioCodec
        {
            get
            {
                string codec = AudioStream.Codec;

                codec = Utils.Chopper(codec, null, "(");
                codec = Utils.Chopper(codec, null, "/");
                codec = codec.Trim();

                codec = Utils.ReplaceCharacters(codec, new char[] { '-', ' ' }, string.Empty);

                if (codec.ToLower().Contains("eac3")) return "AC3";
                if (codec.ToLower().Contains("dtsvorbis")) return "DTS";
                if (codec.ToLower().Contains("vorbis")) return "Vorbis";

                codec = Utils.StringReplace(codec, "MPEG/L3", "MP3");
                codec = Utils.StringReplace(codec, "TTA1", "TTA");

                if (codec.Length > 6) return codec;

                return codec.ToUpper();
            }
        }

        /// <summary>
        /// Same rule as StreamDetails.SimpleCodec, applied to the chosen audio stream.
        /// </summary>
        public string AudioCodecSimple
        {
            get
            {
                string codec = string.Empty;

                codec = AudioStream.Tag("codec_long_name");

                if (codec.Contains("("))
                {
                    return Utils.ChopperBlank(codec, "(", ")").Trim();
                }

                return AudioStream.Tag("codec_name").ToUpper();
            }
        }

        public string AudioCodecSimple_old
        {
            get
            {
                string codec = string.Empty;

                codec = AudioCodecRaw;
                codec = Utils.StringReplace(AudioCodecRaw, "A_", string.Empty, true, Utils.StringReplacePosition.Beginning);

                codec = Utils.Chopper(codec, null, "(");
                codec = Utils.Chopper(codec, null, "/");
                codec = codec.Trim();

                codec = Utils.ReplaceCharacters(codec, new char[] { '-', ' ' }, string.Empty);

                if (codec.ToLower().Contains("eac3")) return "AC3";
                if (codec.ToLower().Contains("dtsvorbis")) return "DTS";
                if (codec.ToLower().Contains("vorbis")) return "Vorbis";

                codec = Utils.StringReplace(codec, "MPEG/L3", "MP3");
                codec = Utils.StringReplace(codec, "TTA1", "TTA");

                codec = Utils.Chopper(AudioStream.Codec, null, "(");
                codec = Utils.Chopper(codec, null, "/");
                codec = codec.Trim();

                if (codec.Length > 6) return codec;

                return codec.ToUpper();
            }
        }

        /// <summary>
        /// The chosen audio stream's long codec name, cut before '(' and '/'. For example, "MP2
        /// (MPEG audio layer 2)" gives "MP2".
        /// </summary>
        public string AudioCodecRaw
        {
            get
            {
                string codec = AudioStream.Tag("codec_long_name");

                codec = Utils.Chopper(codec, null, "(");
                codec = Utils.Chopper(codec, null, "/");
                codec = codec.Trim();

                return codec;
            }
        }
        #endregion // Audio Codec & Sample Detail

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------

        #region Video Aspect & Dimensions & Duration

        // ------------------------------
        // ---- Video Aspect Ratio
        // ------------------------------

        // aspect ratio
        public double VideoAspect
        {
            // Uses double division, so a missing height gives infinity (or NaN when both are 0)
            // rather than throwing.
            get { return Utils.CDbl_FFPROBE(VideoWidth) / Utils.CDbl_FFPROBE(VideoHeight); }
        }

        // find common aspect ratio
        public string VideoAspectRatio
        {
            // Puts the width-to-height ratio into one of five buckets by upper bound. For example,
            // 1280x720 is 1.778, which is at most 1.8 and gives "16:9". 1920x800 is 2.4 and gives
            // "2.35:1". A zero height makes the ratio infinite or NaN, which is caught by the
            // guard and returns "unknown".
            get
            {
                string str = "unknown";

                try
                {
                    // default
                    string[] val = new string[] { VideoWidth.ToString(), VideoHeight.ToString() };

                    // calc aspect
                    double dblAspect = Utils.CDbl_FFPROBE(val[0]) / Utils.CDbl_FFPROBE(val[1]);
                    if (double.IsInfinity(dblAspect) || double.IsNaN(dblAspect)) return str;

                    // 4:3	= 1.33333334
                    // 5:3	= 1.55555555
                    // 16:9 = 1.77777779
                    // 1.85:1 = 1.88194439
                    // 2.35:1 = 2.07478866

                    // check for 4:3
                    if (dblAspect <= 1.5)
                    {
                        str = "4:3";
                    }
                    // check for 5:3
                    else if (dblAspect <= 1.7)
                    {
                        str = "5:3";
                    }
                    // check 16:9
                    else if (dblAspect <= 1.8)
                    {
                        str = "16:9";
                    }
                    // check 1.85:1
                    else if (dblAspect <= 2)
                    {
                        str = "1.85:1";
                    }
                    // check 2.35:1
                    else
                    {
                        str = "2.35:1";
                    }
                }
                catch { }

                return str;
            }
        }

        // ------------------------------
        // ---- Dimensions
        // ------------------------------


        // video width
        public int VideoWidth
        {
            get
            {
                // Zero when there is no video stream or no width key.
                return Utils.CInt(VideoStream.Tag("width"));
            }
        }

        // video height 
        public int VideoHeight
        {
            get
            {
                // Zero when there is no video stream or no height key.
                return Utils.CInt(VideoStream.Tag("height"));
            }
        }

        // ------------------------------
        // ---- Frame Rate
        // ------------------------------

        // frame rate
        public double VideoFrameRate
        {
            // Tries four sources in order and returns the first usable one. The first is frame
            // count divided by stream duration, so 2400 frames over 100 seconds gives 24. Then
            // come the n_frame_rate, avg_frame_rate and r_frame_rate fractions. Each step is
            // wrapped so a failure moves on to the next source.
            get
            {
                // ********* ********* ********* ********* ********* ********* 

                // First try frames vs time

                try
                {
                    double framenum = Utils.CDbl_FFPROBE(VideoStream.Tag("nb_frames"));

                    if (framenum > 0)
                    {
                        return framenum / Utils.CDbl_FFPROBE(VideoStream.Tag("duration"));
                    }
                }
                catch { }

                // ********* ********* ********* ********* ********* ********* 

                // Start with N_FRAME_RATE, sometimes R_FRAME_RATE is unreliable

                try
                {
                    string num = VideoStream.Tag("n_frame_rate");

                    if (num.Contains("/"))
                    {
                        // Splits a fraction such as "24000/1001" into 24000 and 1001, which gives
                        // about 23.976. Both parts must be positive, so a "0/0" value is skipped.
                        double div1 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, null, "/"));
                        double div2 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, "/", null));
                        if (div1 > 0 && div2 > 0) return div1 / div2;
                    }
                }
                catch { }

                // ********* ********* ********* ********* ********* ********* 

                // if no luck, try AVG_FRAME_RATE

                try
                {
                    // Same fraction handling as above, applied to avg_frame_rate.
                    string num = VideoStream.Tag("avg_frame_rate");

                    if (num.Contains("/"))
                    {
                        double div1 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, null, "/"));
                        double div2 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, "/", null));
                        if (div1 > 0 && div2 > 0) return div1 / div2;
                    }
                }
                catch { }

                // ********* ********* ********* ********* ********* ********* 

                // Finally test R_FRAME_RATE

                try
                {
                    // Same fraction handling, applied to r_frame_rate as the last source.
                    string num = VideoStream.Tag("r_frame_rate");

                    if (num.Contains("/"))
                    {
                        double div1 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, null, "/"));
                        double div2 = Utils.CDbl_FFPROBE(Utils.ChopperBlank(num, "/", null));
                        if (div1 > 0 && div2 > 0) return div1 / div2;
                    }
                }
                catch { }

                // Returned only when no source gave a usable rate, for example when there is no
                // video stream.
                return 0;
            }
        }

        // ------------------------------
        // ---- Duration
        // ------------------------------

        public double VideoDuration
        {
            get
            {
                // default the duration
                double dblDur = Utils.CDbl_FFPROBE(VideoStream.Tag("duration"));

                // A video stream without its own duration inherits the container duration.
                if (dblDur == 0) dblDur = ContainerDuration;

                return dblDur;
            }
        }

        // ------------------------------
        // ---- Bitrate
        // ------------------------------


        public long VideoBitrate
        {
            // Uses the video stream's bit_rate when it has one. Otherwise it estimates the rate as
            // the container's overall bit_rate minus the bit_rate of every other stream. For
            // example, with a container rate of 4441616 and an audio stream at 112000, it gives
            // 4329616. Streams without a bit_rate subtract 0.
            get
            {
                long bit = 0;

                if (bit == 0) bit = Utils.CLng(VideoStream.Tag("bit_rate"));

                if (bit == 0)
                {
                    bit = Utils.CLng(GetTagValueFromFormat("bit_rate"));

                    long otherbits = 0;

                    foreach (StreamDetails sd in FileStreams)
                    {
                        // Every stream whose index differs from the video stream's is subtracted,
                        // including image, subtitle and data streams.
                        if (sd.Index != VideoStream.Index)
                        {
                            otherbits += Utils.CLng(sd.Tag("bit_rate"));
                        }
                    }

                    bit -= otherbits;
                }

                return bit;
            }
        }

        /// <summary>
        /// The chosen audio stream's bit_rate in bits per second. It is 0 when missing, and unlike
        /// VideoBitrate there is no container fallback.
        /// </summary>
        public long AudioBitrate
        {
            get
            {
                long bit = 0;

                if (bit == 0) bit = Utils.CLng(AudioStream.Tag("bit_rate"));

                return bit;
            }
        }

        #endregion // Video Aspect & Dimensions & Duration

        // =========================================

        public long AudioFreq
        {
            // AudioSampleRate preferred --> but leaving the method here for backward compatibility
            get { return AudioSampleRate; }
        }

        public long AudioSampleRate
        {
            get
            {
                // The chosen audio stream's sample_rate in Hz, for example 48000. It is 0 when
                // missing.
                return Utils.CLng(AudioStream.Tag("sample_rate"));
            }
        }

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------

        public double RateAudioQuality(int iWhichStream)
        {
            // sort of a "Poor man's" estimate of how good the quality is for use by WhichStreamToUseForAudio

            try
            {
                // iWhichStream is a position in AudioStreams. An out-of-range value throws and is
                // caught below, which gives a rating of 0.
                string codec = AudioStreams[iWhichStream].FriendlyCodec;
                // Builds a layout string from the main count and the remainder. Six channels with
                // a 5.1 layout give "5.1", and stereo gives "2.0".
                string layout = AudioStreams[iWhichStream].AudioChannelsMain.ToString() + "." + (AudioStreams[iWhichStream].AudioChannelsCombined - AudioStreams[iWhichStream].AudioChannelsMain).ToString();
                // Converts bits per second to kilobits, so 640000 becomes 640.
                double bitrate = Utils.CDbl_FFPROBE(AudioStreams[iWhichStream].Tag("bit_rate")) / 1000;

                // Normalises the friendly codec name so it can be compared with the fixed names
                // below. Codecs not listed get a codec score of 0.
                codec = codec.ToUpper().Replace("-", "").Replace(" ", "").Replace("_", "").Replace("MPEG", "MP3").Replace("EAC3", "AC3");

                double codecQ = 0;
                if (codec == "DTSHDMA") codecQ = 5;       // DTS-HDMA
                else if (codec == "TRUEHD") codecQ = 5;   //
                else if (codec == "DTSHD" || codec.Contains("FLAC")) codecQ = 4.5;     // DTS-HD & FLAC
                else if (codec == "DTSES") codecQ = 4.25;     // DTS:x
                else if (codec == "DTS" || codec == "ADTS") codecQ = 4;     // DTS
                else if (codec == "AAC" ) codecQ = 3.5;    // AAC (which is known to be more efficient? than AC3)
                else if (codec == "AC3") codecQ = 3;    // AC-3
                else if (codec == "MP3") codecQ = 2.2;    // MP3
                else if (codec == "WMA") codecQ = 1.8;  // WMA
                else if (codec == "VORBIS") codecQ = 1;     // Vorbis

                double bitrateQ = 0;

                if (bitrate > 0)
                {
                    // Thresholds are in kilobits per second. For example, 640 falls in the 600
                    // band and scores 3. Below 50, and when the bit rate is missing, the score is
                    // 0.
                    if (bitrate >= 1470) bitrateQ = 5;
                    else if (bitrate >= 1200) bitrateQ = 4.5;
                    else if (bitrate >= 1000) bitrateQ = 4;
                    else if (bitrate >= 800) bitrateQ = 3.5;
                    else if (bitrate >= 600) bitrateQ = 3;
                    else if (bitrate >= 400) bitrateQ = 2.5;
                    else if (bitrate >= 300) bitrateQ = 2;
                    else if (bitrate >= 200) bitrateQ = 1.5;
                    else if (bitrate >= 100) bitrateQ = 1;
                    else if (bitrate >= 50) bitrateQ = 0.5;
                }


                double layoutQ = 0;
                // Reads the number before the dot, so "5.1" gives 5.
                int ch = Utils.CInt(Utils.ChopperBlank(layout, string.Empty, "."), 0);

                // A ".0" layout has no LFE and scores lower than one with an LFE. 5.1 scores 5,
                // 5.0 scores 4, 2.0 scores 1, and mono "1.0" scores 0.
                if (ch >= 5 && !layout.Contains(".0")) layoutQ = 5;
                else if (ch >= 5 && layout.Contains(".0")) layoutQ = 4;
                else if (ch >= 3 && !layout.Contains(".0")) layoutQ = 3;
                else if (ch >= 3 && layout.Contains(".0")) layoutQ = 2.5;
                else if (ch >= 2 && !layout.Contains(".0")) layoutQ = 2;
                else if (ch >= 2 && layout.Contains(".0")) layoutQ = 1;



                // Weighted value rating

                double value = 0;
                if (bitrateQ > 0)
                {
                    // The bit rate is counted twice, so it weighs half and codec and layout a
                    // quarter each. For example, AC3 at 640 kbps in 5.1 gives (3+3+3+5)/4 = 3.5.
                    value = (codecQ + bitrateQ + bitrateQ + layoutQ) / 4;
                }
                else
                {
                    // Without a bit rate the average uses only codec and layout. For example,
                    // TrueHD 7.1 gives (5+5)/2 = 5.
                    value = (codecQ + layoutQ) / 2;
                }

                return value;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Picks the AudioStreams position with the highest RateAudioQuality. With zero or one
        /// audio streams it picks 0 without rating anything. The result is cached in
        /// _WhichStreamToUseForAudio. An exception returns 0 without caching, so the next read
        /// tries again.
        /// </summary>
        public int WhichStreamToUseForAudio
        {
            get
            {
                try
                {
                    // Returns the cached choice, so the rating loop runs at most once per
                    // instance.
                    if (_WhichStreamToUseForAudio != -1) return _WhichStreamToUseForAudio;

                    if (AudioStreams.Count <= 1)
                    {
                        _WhichStreamToUseForAudio = 0;
                        return _WhichStreamToUseForAudio;
                    }

                    int bestIndex = 0;
                    double quality = RateAudioQuality(0);

                    for (int f = 1; f < AudioStreams.Count; f++)
                    {
                        double test = RateAudioQuality(f);

                        // A strict comparison keeps the earlier stream when two ratings tie.
                        if (test > quality)
                        {
                            quality = test;
                            bestIndex = f;
                        }
                    }

                    _WhichStreamToUseForAudio = bestIndex;
                    return _WhichStreamToUseForAudio;
                }
                catch { }

                return 0;
            }
        }

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------

        private static string AutodetectSubtitleLanguage(string filename)
        {
            // Derives a three-letter language code from a subtitle file name. It first uses the
            // last dot-separated segment before the extension. If that fails, it searches for
            // language words in that segment and then in the name after its first 10 characters.
            // "und" is the final default. For example, "demo.default.eng.ass" gives "eng", and
            // "500_Days_of_Summer-Swedish.srt" gives "swe" from the later name search.
            try
            {
                // Exmaples of filenames it should be able to decode:
                //  2 Broke Girls S03E06 Pop the Question ENG-sub 3.srt
                //  500 Days of Summer_deu.srt
                //  500_Days_of_Summer-nor.srt
                //  500_Days_of_Summer-Swedish.srt
                //  demo.default.eng.ass
                //  demo.ger.ass
                //  demo.rus.ass
                //  demo.spa.ass
                //  slowotok_2010_-_07_[1280x720_h264][EB3A0A88][rus].sub
                //  slowotok_2010_-_07_[1280x720_h264][EB3A0A88][rus].srt


                string name = Path.GetFileName(filename).ToLower();
                // Both forms are lowercased, so all comparisons below are case-insensitive.
                string part = Path.GetFileNameWithoutExtension(filename).ToLower();
                if (part.Contains("."))
                {
                    part = part.Substring(part.LastIndexOf(".") + 1);
                }
                else
                {
                    part = string.Empty;
                }

                // Any three-character segment is accepted as is, without checking that it is a
                // real language code. For example, "movie.abc.srt" gives "abc".
                if (part.Length == 3)
                {
                    // some japanese "srt" subs have bug that in stead of "unk", they for StreamLanguage="zzz"
                    if (part == "unk") return "und";
                    if (part == "zzz") return "und";

                    return part;
                }

                if (part.Contains("chinese")) return "chi";
                if (part.Contains("czech")) return "cze";
                if (part.Contains("danish")) return "dan";
                if (part.Contains("english")) return "eng";
                if (part.Contains("finnish")) return "fin";
                if (part.Contains("french")) return "fre";
                if (part.Contains("german")) return "ger";
                if (part.Contains("hindi")) return "hin";
                if (part.Contains("italian")) return "ita";
                if (part.Contains("korean")) return "kor";
                if (part.Contains("norwegian")) return "nor";
                if (part.Contains("polish")) return "pol";
                if (part.Contains("russian")) return "rus";
                if (part.Contains("spanish")) return "spa";
                if (part.Contains("swedish")) return "swe";

                // Remove misc garbage at beginning of filename. Max length we need to remove is 10 characters
                if (name.Length > 10)
                {
                    // Names of 10 characters or fewer are searched whole.
                    name = name.Substring(10);
                }
                // Check again
                if (name.Contains("chinese")) return "chi";
                if (name.Contains("czech")) return "cze";
                if (name.Contains("danish")) return "dan";
                if (name.Contains("english")) return "eng";
                if (name.Contains("finnish")) return "fin";
                if (name.Contains("french")) return "fre";
                if (name.Contains("german")) return "ger";
                if (name.Contains("hindi")) return "hin";
                if (name.Contains("italian")) return "ita";
                if (name.Contains("korean")) return "kor";
                if (name.Contains("norwegian")) return "nor";
                if (name.Contains("polish")) return "pol";
                if (name.Contains("russian")) return "rus";
                if (name.Contains("spanish")) return "spa";
                if (name.Contains("swedish")) return "swe";
            }
            catch { }

            // Reached when no pattern matched or when anything above threw.
            return "und";
        }

        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------

        public void Parse_ffprobe()
        {
            // Rebuilds FileStreams from ffprobeAllTXT on every call, so calling it again re-parses
            // the same text. Each trimmed line starting with "stream|index=" becomes a
            // StreamDetails. A line starting with "format|" only sets ContainerFormatDuration. All
            // other lines are ignored.
            FileStreams.Clear();

            string[] lines = Utils.SubStrings(ffprobeAllTXT, Environment.NewLine);
            string[] parts;

            foreach (string line in lines)
            {
                string token = line.Trim();

                if (token.StartsWith("stream|index="))
                {
                    StreamDetails newstream = new StreamDetails();

                    // Every piece is kept so Tag can read any key later. The loop below only
                    // copies a few of them into fields.
                    newstream.ffprobe_parts.AddRange(Utils.SubStrings(token, "|"));

                    foreach (string str in newstream.ffprobe_parts)
                    {
                        string temp = str.Trim();

                        // --------------

                        if (temp.StartsWith("index="))
                        {
                            // A non-numeric index stays at -1, and such a stream is dropped below.
                            newstream.Index = Utils.CInt(Utils.ChopperBlank(temp, "index=", null).Trim(), -1);
                        }

                        // ------

                        if (newstream.Kind == StreamKind.Unknown)
                        {
                            // Kind is set only while still Unknown, so the first match wins. Once
                            // image detection has set Image, a later codec_type piece cannot
                            // change it back.
                            if (temp == "codec_type=video") newstream.Kind = StreamKind.Video;
                            if (temp == "codec_type=audio") newstream.Kind = StreamKind.Audio;
                            if (temp == "codec_type=subtitle") newstream.Kind = StreamKind.Subtitle;
                            if (temp == "codec_type=data") newstream.Kind = StreamKind.Data;
                            if (temp == "codec_type=attachment") newstream.Kind = StreamKind.Attachment;
                        }           

                        // ------

                        if (temp.StartsWith("pix_fmt="))
                        {
                            // Stored lowercase, which is what BitDepth's substring checks expect.
                            newstream.PixelFormat = Utils.ChopperBlank(temp, "pix_fmt=", null).Trim().ToLower();
                        }

                        // ------

                        if (temp.StartsWith("tag:language="))
                        {
                            newstream.LanguageCode = Utils.ChopperBlank(temp, "tag:language=", null).Trim().ToLower();
                        }

                        // ------

                        if (temp.StartsWith("tag:filename="))
                        {
                            newstream.FileName = Utils.ChopperBlank(temp, "tag:filename=", null).Trim().ToLower();
                        }

                        // ------

                        if (temp.StartsWith("tag:title="))
                        {
                            newstream.Title = Utils.ChopperBlank(temp, "tag:title=", null).Trim().ToLower();
                        }

                        // ------
                        // ------
                        // ------

                        if (temp.ToLower() == "disposition:forced=0")
                        {
                            newstream.IsForced = false;
                        }

                        if (temp.ToLower() == "disposition:forced=1")
                        {
                            newstream.IsForced = true;
                        }

                        if (temp.StartsWith("codec_name="))
                        {
                            // Stored lowercase. FriendlyCodec and the codec properties rely on
                            // this.
                            newstream.Codec = Utils.ChopperBlank(temp, "codec_name=", null).Trim().ToLower();
                        }

                        // These checks run after every piece, so a language value meaning
                        // undetermined, or one containing '?', is cleared to empty wherever it
                        // appears in the line.
                        if (newstream.LanguageCode == "und") newstream.LanguageCode = string.Empty;
                        if (newstream.LanguageCode == "undetermined") newstream.LanguageCode = string.Empty;
                        if (newstream.LanguageCode == "unk") newstream.LanguageCode = string.Empty;
                        if (newstream.LanguageCode == "unknown") newstream.LanguageCode = string.Empty;
                        if (newstream.LanguageCode.Contains("?")) newstream.LanguageCode = string.Empty;



                        // a "video" stream may be the preview image 
                        if (newstream.Kind == StreamKind.Video || newstream.Kind == StreamKind.Unknown)
                        {
                            // Runs for each piece while the stream is still Video or Unknown. In
                            // the sample listings above, codec_name comes before codec_type. So a
                            // png or jpeg codec_name marks the stream Image before codec_type is
                            // seen, and the codec_type check then no longer applies. A real video
                            // stream turns into Image only through a later attached_pic=1, image
                            // mimetype or image filename piece.
                            if (temp.ToLower().StartsWith("codec_name=jp"))                 newstream.Kind = StreamKind.Image;
                            if (temp == "codec_name=png")                                     newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("codec_name=") && temp.ToLower().Contains("jpg"))    newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("codec_name=") && temp.ToLower().Contains("jpeg"))   newstream.Kind = StreamKind.Image;
                            if (temp.ToLower() == "disposition:attached_pic=1")                 newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("tag:mimetype=image/"))               newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("tag:filename=") && temp.ToLower().EndsWith(".jpg"))   newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("tag:filename=") && temp.ToLower().EndsWith(".jpeg"))  newstream.Kind = StreamKind.Image;
                            if (temp.ToLower().Contains("tag:filename=") && temp.ToLower().EndsWith(".png"))   newstream.Kind = StreamKind.Image;
                        }
                    } // end streams

                    // Only streams with a parsed index are kept, which keeps FileStreams aligned
                    // with ffprobe's own numbering.
                    if (newstream.Index != -1) FileStreams.Add(newstream);
                }
                else if (token.StartsWith("format|"))
                {
                    //`[FORMAT]`, `filename`, `nb_streams`, `nb_programs`, `format_name`, `format_long_name`, `start_time`, `duration`, `size`, `bit_rate`, `probe_score`, `tag:ENCODER`, `tag:CREATION_TIME`
                    parts = Utils.SubStrings(token, "|");

                    // Pieces are matched case-sensitively. If more than one duration piece
                    // appears, the last one wins.
                    foreach (string str in parts)
                    {
                        if (str.StartsWith("duration="))
                        {
                            ContainerFormatDuration = Utils.ChopperBlank(str, "duration=", null).Trim();
                        }
                    }
                }
            }
        }

        static public string UtilityPath = "";
    }
}
