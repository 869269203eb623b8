/*
 * Collects the Matroska element table as static EBMLDocElement fields, each pairing a numeric
 * element ID with an EBMLElementType and a hex label. When the class is first used, a second table
 * of value predicates becomes the static metaList dictionary, keyed by element ID. Static field
 * initializers run in the order they appear in the file. metaList is declared after every element
 * field, so it can read their Id values; moved above them, GetMetaList would hit a still-null
 * field and the type initializer would fail. The instance members override EBMLDocType: they
 * supply the sync-point byte patterns, wrap Block and SimpleBlock payloads in MatroskaBlock, and
 * provide a TransformElement that refuses every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    /// <summary>
    /// Provides an EBML document type for parsing MKV and MKA audio/video files.
    /// </summary>
    public partial class MatroskaDocType : EBMLDocType
    {
        #region Element Definitions
        /// <summary>
        /// The root element that contains all other Top-level Elements; 
        /// Elements defining rate and/or timestamps relating to 
        /// Top-Level Elements MUST be stored in the Segment 
        /// Element (e.g., Cluster Timecode, Cues). 
        /// </summary>
        public static readonly EBMLDocElement Segment =
            new EBMLDocElement(0x18538067, EBMLElementType.Master, "8538067");
        /// <summary>
        /// Contains the Segment Position of other Top-Level Elements.
        /// </summary>
        public static readonly EBMLDocElement SeekHead =
            new EBMLDocElement(0x114D9B74, EBMLElementType.Master, "114D9B74");
        /// <summary>
        /// Contains a single seek entry to an EBML Element.
        /// </summary>
        public static readonly EBMLDocElement Seek =
            new EBMLDocElement(0x4DBB, EBMLElementType.Master, "4DBB");
        /// <summary>
        /// The binary EBML ID of a Top-Level Element.
        /// </summary>
        public static readonly EBMLDocElement SeekID =
            new EBMLDocElement(0x53AB, EBMLElementType.Binary, "53AB");
        /// <summary>
        /// The Segment Position of a Top-Level Element.
        /// </summary>
        public static readonly EBMLDocElement SeekPosition =
            new EBMLDocElement(0x53AC, EBMLElementType.UInteger, "53AC");
        /// <summary>
        /// Contains miscellaneous general information and statistics on the file.
        /// </summary>
        public static readonly EBMLDocElement Info =
            new EBMLDocElement(0x1549A966, EBMLElementType.Master, "549A966");
        /// <summary>
        /// A randomly generated unique ID to identify the current segment 
        /// between many others (128 bits).
        /// </summary>
        public static readonly EBMLDocElement SegmentUID =
            new EBMLDocElement(0x73A4, EBMLElementType.Binary, "73A4");
        /// <summary>
        /// A filename corresponding to this segment.
        /// </summary>
        public static readonly EBMLDocElement SegmentFilename =
            new EBMLDocElement(0x7384, EBMLElementType.UTF8, "7384");
        /// <summary>
        /// A unique ID to identify the previous chained segment (128 bits)
        /// </summary>
        public static readonly EBMLDocElement PrevUID =
            new EBMLDocElement(0x3CB923, EBMLElementType.Binary, "3CB923");
        /// <summary>
        /// A filename corresponding to the file of the previous linked segment.
        /// </summary>
        public static readonly EBMLDocElement PrevFilename =
            new EBMLDocElement(0x3C83AB, EBMLElementType.UTF8, "3C83AB");
        /// <summary>
        /// A unique ID to identify the next chained segment (128 bits).
        /// </summary>
        public static readonly EBMLDocElement NextUID =
            new EBMLDocElement(0x3EB923, EBMLElementType.Binary, "3EB923");
        /// <summary>
        /// A filename corresponding to the file of the next linked segment.
        /// </summary>
        public static readonly EBMLDocElement NextFilename =
            new EBMLDocElement(0x3E83BB, EBMLElementType.UTF8, "3E83BB");
        /// <summary>
        /// A randomly generated unique ID that all segments 
        /// related to each other must use (128 bits).
        /// </summary>
        public static readonly EBMLDocElement SegmentFamily =
            new EBMLDocElement(0x4444, EBMLElementType.Binary, "4444");
        /// <summary>
        /// Contains all the Chapter IDs of the associated Chapters Element.
        /// </summary>
        public static readonly EBMLDocElement ChapterTranslate =
            new EBMLDocElement(0x6924, EBMLElementType.Master, "6924");
        /// <summary>
        /// Specify at least one edition UID on which the mapping will be used.
        /// </summary>
        public static readonly EBMLDocElement ChapterTranslateEditionUID =
            new EBMLDocElement(0x69FC, EBMLElementType.UInteger, "69FC");
        /// <summary>
        /// The mapping to use if this chapter codec is used.
        /// ChapProcessCodecID for the Matroska Script codec, DVD-menu for the 
        /// DVD Navigational codec.
        /// </summary>
        public static readonly EBMLDocElement ChapterTranslateCodec =
            new EBMLDocElement(0x69BF, EBMLElementType.UInteger, "69BF");
        /// <summary>
        /// The binary value used to represent this chapter in the chapter codec data.
        /// The format depends on the ChapProcessCodecID used.
        /// </summary>
        public static readonly EBMLDocElement ChapterTranslateID =
            new EBMLDocElement(0x69A5, EBMLElementType.Binary, "69A5");
        /// <summary>
        /// Timecode scale in nanoseconds (1.000.000 means all timecodes in the segment are expressed in milliseconds)
        /// </summary>
        public static readonly EBMLDocElement TimecodeScale =
            new EBMLDocElement(0x2AD7B1, EBMLElementType.UInteger, "2AD7B1");
        /// <summary>
        /// Duration of the segment (based on timecodeScale).
        /// </summary>
        public static readonly EBMLDocElement Duration =
            new EBMLDocElement(0x4489, EBMLElementType.Float, "4489");
        /// <summary>
        /// The date and time that the Segment was created by the muxing application or library (based on timecodeScale).
        /// </summary>
        public static readonly EBMLDocElement DateUTC =
            new EBMLDocElement(0x4461, EBMLElementType.Date, "4461");
        /// <summary>
        /// General name of the segment.
        /// </summary>
        public static readonly EBMLDocElement Title =
            new EBMLDocElement(0x7BA9, EBMLElementType.UTF8, "7BA9");
        /// <summary>
        /// Muxing application or library (example: "libmatroska-0.4.3").
        /// </summary>
        public static readonly EBMLDocElement MuxingApp =
            new EBMLDocElement(0x4D80, EBMLElementType.UTF8, "4D80");
        /// <summary>
        /// Writing application (example: "mkvmerge-0.3.3").
        /// </summary>
        public static readonly EBMLDocElement WritingApp =
            new EBMLDocElement(0x5741, EBMLElementType.UTF8, "5741");
        /// <summary>
        /// The lower level element containing the (monolithic) Block structure.
        /// </summary>
        public static readonly EBMLDocElement Cluster =
            new EBMLDocElement(0x1F43B675, EBMLElementType.Master, "1F43B675");
        /// <summary>
        /// Absolute timestamp of the cluster (based on timecodeScale).
        /// </summary>
        public static readonly EBMLDocElement Timecode =
            new EBMLDocElement(0xE7, EBMLElementType.UInteger, "E7");
        /// <summary>
        /// The list of tracks that are not used in that part of the stream. 
        /// It is useful when using overlay tracks on seeking or to decide what track to use.
        /// </summary>
        public static readonly EBMLDocElement SilentTracks =
            new EBMLDocElement(0x5854, EBMLElementType.Master, "5854");
        /// <summary>
        /// One of the track number that are not used from now on in the stream.
        /// </summary>
        public static readonly EBMLDocElement SilentTrackNumber =
            new EBMLDocElement(0x58D7, EBMLElementType.UInteger, "58D7");
        /// <summary>
        /// The Segment Position of the Cluster in the segment (0 in live broadcast streams).
        /// </summary>
        public static readonly EBMLDocElement Position =
            new EBMLDocElement(0xA7, EBMLElementType.UInteger, "A7");
        /// <summary>
        /// Size of the previous Cluster, in octets. Can be useful for backward playing.
        /// </summary>
        public static readonly EBMLDocElement PrevSize =
            new EBMLDocElement(0xAB, EBMLElementType.UInteger, "AB");
        /// <summary>
        /// Similar to Block but without all the extra information, 
        /// mostly used to reduced overhead when no extra feature is needed.
        /// </summary>
        public static readonly EBMLDocElement SimpleBlock =
            new EBMLDocElement(0xA3, EBMLElementType.Custom, "A3");
        /// <summary>
        /// Basic container of information containing a single Block and information specific to that Block.
        /// </summary>
        public static readonly EBMLDocElement BlockGroup =
            new EBMLDocElement(0xA0, EBMLElementType.Master, "A0");
        /// <summary>
        /// Block containing the actual data to be rendered and a timestamp relative to the Cluster Timecode.
        /// </summary>
        public static readonly EBMLDocElement Block =
            new EBMLDocElement(0xA1, EBMLElementType.Custom, "A1");
        /// <summary>
        /// A Block with no data. It must be stored in the stream at the place 
        /// the real Block would be in display order.
        /// </summary>
        public static readonly EBMLDocElement BlockVirtual =
            new EBMLDocElement(0xA2, EBMLElementType.Binary, "A2");
        /// <summary>
        /// Contain additional binary data to complete the main one; see Codec BlockAdditions section for more information.
        /// </summary>
        public static readonly EBMLDocElement BlockAdditions =
            new EBMLDocElement(0x75A1, EBMLElementType.Master, "75A1");
        /// <summary>
        /// Contain the BlockAdditional and some parameters.
        /// </summary>
        public static readonly EBMLDocElement BlockMore =
            new EBMLDocElement(0xA6, EBMLElementType.Master, "A6");
        /// <summary>
        /// An ID to identify the BlockAdditional level.
        /// </summary>
        public static readonly EBMLDocElement BlockAddID =
            new EBMLDocElement(0xEE, EBMLElementType.UInteger, "EE");
        /// <summary>
        /// Interpreted by the codec as it wishes (using the BlockAddID).
        /// </summary>
        public static readonly EBMLDocElement BlockAdditional =
            new EBMLDocElement(0xA5, EBMLElementType.Binary, "A5");
        /// <summary>
        /// The duration of the Block (based on TimecodeScale).
        /// </summary>
        public static readonly EBMLDocElement BlockDuration =
            new EBMLDocElement(0x9B, EBMLElementType.UInteger, "9B");
        /// <summary>
        /// This frame is referenced and has the specified cache priority.
        /// In cache only a frame of the same or higher priority can replace this frame.
        /// A value of 0 means the frame is not referenced.
        /// </summary>
        public static readonly EBMLDocElement ReferencePriority =
            new EBMLDocElement(0xFA, EBMLElementType.UInteger, "FA");
        /// <summary>
        /// A timestamp value. Relative to the timecode of the current block.
        /// </summary>
        public static readonly EBMLDocElement ReferenceBlock =
            new EBMLDocElement(0xFB, EBMLElementType.SInteger, "FB");
        /// <summary>
        /// The Segment Position of the data that would otherwise be in position 
        /// of the virtual block.
        /// </summary>
        public static readonly EBMLDocElement ReferenceVirtual =
            new EBMLDocElement(0xFD, EBMLElementType.SInteger, "FD");
        /// <summary>
        /// The new codec state to use. Data interpretation is private to the codec. 
        /// This information should always be referenced by a seek entry.
        /// </summary>
        public static readonly EBMLDocElement CodecState =
            new EBMLDocElement(0xA4, EBMLElementType.Binary, "A4");
        /// <summary>
        /// Contains slices description.
        /// </summary>
        public static readonly EBMLDocElement Slices =
            new EBMLDocElement(0x8E, EBMLElementType.Master, "8E");
        /// <summary>
        /// Contains extra time information about the data contained in the Block. 
        /// </summary>
        public static readonly EBMLDocElement TimeSlice =
            new EBMLDocElement(0xE8, EBMLElementType.Master, "E8");
        /// <summary>
        /// Lace frame number (Used for Xiph/EBML lacing -- plus 1).
        /// </summary>
        public static readonly EBMLDocElement LaceNumber =
            new EBMLDocElement(0xCC, EBMLElementType.UInteger, "CC");
        /// <summary>
        /// Frame number in the BlockAdditional (starts at 0).
        /// </summary>
        public static readonly EBMLDocElement FrameNumber =
            new EBMLDocElement(0xCD, EBMLElementType.UInteger, "CD");
        /// <summary>
        /// The BlockAddIDValue of the BlockAdditional element.
        /// </summary>
        public static readonly EBMLDocElement BlockAdditionID =
            new EBMLDocElement(0xCB, EBMLElementType.UInteger, "CB");
        /// <summary>
        /// The (scaled) delay to apply to the Element.
        /// </summary>
        public static readonly EBMLDocElement Delay =
            new EBMLDocElement(0xCE, EBMLElementType.UInteger, "CE");
        /// <summary>
        /// The (scaled) duration to apply to the Element.
        /// </summary>
        public static readonly EBMLDocElement SliceDuration =
            new EBMLDocElement(0xCF, EBMLElementType.UInteger, "CF");
        /// <summary>
        /// Contains information about a reference frame that is not the previous frame.
        /// </summary>
        public static readonly EBMLDocElement ReferenceFrame =
            new EBMLDocElement(0xC8, EBMLElementType.Master, "C8");
        /// <summary>
        /// A relative (to the current frame) number of the frame that is referenced.
        /// </summary>
        public static readonly EBMLDocElement ReferenceOffset =
            new EBMLDocElement(0xC9, EBMLElementType.UInteger, "C9");
        /// <summary>
        /// Timestamp of the referenced Block.
        /// </summary>
        public static readonly EBMLDocElement ReferenceTimeCode =
            new EBMLDocElement(0xCA, EBMLElementType.UInteger, "CA");
        /// <summary>
        /// Similar to SimpleBlock but the data inside the Block are Transformed (encrypt and/or signed).
        /// </summary>
        public static readonly EBMLDocElement EncryptedBlock =
            new EBMLDocElement(0xAF, EBMLElementType.Binary, "AF");
        /// <summary>
        /// A Top-Level Element of information with many tracks described.
        /// </summary>
        public static readonly EBMLDocElement Tracks =
            new EBMLDocElement(0x1654AE6B, EBMLElementType.Master, "1654AE6B");
        /// <summary>
        /// Describes a track with all Elements.
        /// </summary>
        public static readonly EBMLDocElement TrackEntry =
            new EBMLDocElement(0xAE, EBMLElementType.Master, "AE");
        /// <summary>
        /// The track number as used in the Block Header.
        /// </summary>
        public static readonly EBMLDocElement TrackNumber =
            new EBMLDocElement(0xD7, EBMLElementType.UInteger, "D7");
        /// <summary>
        /// A unique ID to identify the Track.
        /// </summary>
        public static readonly EBMLDocElement TrackUID =
            new EBMLDocElement(0x73C5, EBMLElementType.UInteger, "73C5");
        /// <summary>
        /// A set of track types coded on 8 bits.
        /// </summary>
        public static readonly EBMLDocElement TrackType =
            new EBMLDocElement(0x83, EBMLElementType.UInteger, "83");
        /// <summary>
        /// Set if the track is used.
        /// </summary>
        public static readonly EBMLDocElement FlagEnabled =
            new EBMLDocElement(0xB9, EBMLElementType.UInteger, "B9");
        /// <summary>
        /// Set if that track (audio, video or subs) SHOULD be active if no language found matches the user preference.
        /// </summary>
        public static readonly EBMLDocElement FlagDefault =
            new EBMLDocElement(0x88, EBMLElementType.UInteger, "88");
        /// <summary>
        /// Set if that track MUST be active during playback. There can be many forced tracks.
        /// </summary>
        public static readonly EBMLDocElement FlagForced =
            new EBMLDocElement(0x55AA, EBMLElementType.UInteger, "55AA");
        /// <summary>
        /// Set if the track may contain blocks using lacing.
        /// </summary>
        public static readonly EBMLDocElement FlagLacing =
            new EBMLDocElement(0x9C, EBMLElementType.UInteger, "9C");
        /// <summary>
        /// The minimum number of frames a player should be able to cache during playback. 
        /// If set to 0, the reference pseudo-cache system is not used.
        /// </summary>
        public static readonly EBMLDocElement MinCache =
            new EBMLDocElement(0x6DE7, EBMLElementType.UInteger, "6DE7");
        /// <summary>
        /// The maximum cache size required to store referenced frames in and the current frame. 0 means no cache is needed.
        /// </summary>
        public static readonly EBMLDocElement MaxCache =
            new EBMLDocElement(0x6DF8, EBMLElementType.UInteger, "6DF8");
        /// <summary>
        /// Number of nanoseconds (not scaled via TimecodeScale) per frame.
        /// </summary>
        public static readonly EBMLDocElement DefaultDuration =
            new EBMLDocElement(0x23E383, EBMLElementType.UInteger, "23E383");
        /// <summary>
        /// The period in nanoseconds (not scaled by TimcodeScale) between two successive fields at the output of the decoding process
        /// (see the notes).
        /// </summary>
        public static readonly EBMLDocElement DefaultDecodedFieldDuration =
            new EBMLDocElement(0x234E7A, EBMLElementType.UInteger, "234E7A");
        /// <summary>
        /// Video has been encoded with another timecode scale than the Muxing one.
        /// </summary>
        public static readonly EBMLDocElement TrackTimecodeScale =
            new EBMLDocElement(0x23314F, EBMLElementType.Float, "23314F");
        /// <summary>
        /// (Optional) A value to add to the Block's Timecode. 
        /// This can be used to adjust the playback 
        /// offset of a track.
        /// </summary>
        public static readonly EBMLDocElement TrackOffset =
            new EBMLDocElement(0x537F, EBMLElementType.SInteger, "537F");
        /// <summary>
        /// The maximum value of BlockAdditions for this track.
        /// </summary>
        public static readonly EBMLDocElement MaxBlockAdditionID =
            new EBMLDocElement(0x55EE, EBMLElementType.UInteger, "55EE");
        /// <summary>
        /// A human-readable track name.
        /// </summary>
        public static readonly EBMLDocElement Name =
            new EBMLDocElement(0x536E, EBMLElementType.UTF8, "536E");
        /// <summary>
        /// Specifies the language of the track in the Matroska languages form.
        /// </summary>
        public static readonly EBMLDocElement Language =
            new EBMLDocElement(0x22B59C, EBMLElementType.ASCII, "22B59C");
        /// <summary>
        /// An ID corresponding to the codec, "See http://www.matroska.org/technical/specs/codecid/index.html for more info."
        /// </summary>
        public static readonly EBMLDocElement CodecID =
            new EBMLDocElement(0x86, EBMLElementType.ASCII, "86");
        /// <summary>
        /// Private data only known to the codec.
        /// </summary>
        public static readonly EBMLDocElement CodecPrivate =
            new EBMLDocElement(0x63A2, EBMLElementType.Binary, "63A2");
        /// <summary>
        /// A human-readable string specifying the codec.
        /// </summary>
        public static readonly EBMLDocElement CodecName =
            new EBMLDocElement(0x258688, EBMLElementType.UTF8, "258688");
        /// <summary>
        /// The UID of an attachment that is used by this codec.
        /// </summary>
        public static readonly EBMLDocElement AttachmentLink =
            new EBMLDocElement(0x7446, EBMLElementType.UInteger, "7446");
        /// <summary>
        /// A string describing the encoding setting used.
        /// </summary>
        public static readonly EBMLDocElement CodecSettings =
            new EBMLDocElement(0x3A9697, EBMLElementType.UTF8, "3A9697");
        /// <summary>
        /// A URL to find information about the codec used.
        /// </summary>
        public static readonly EBMLDocElement CodecInfoURL =
            new EBMLDocElement(0x3B4040, EBMLElementType.ASCII, "3B4040");
        /// <summary>
        /// A URL to download about the codec used.
        /// </summary>
        public static readonly EBMLDocElement CodecDownloadURL =
            new EBMLDocElement(0x26B240, EBMLElementType.ASCII, "26B240");
        /// <summary>
        /// The codec can decode potentially damaged data.
        /// </summary>
        public static readonly EBMLDocElement CodecDecodeAll =
            new EBMLDocElement(0xAA, EBMLElementType.UInteger, "AA");
        /// <summary>
        /// Specify that this track is an overlay track for the Track specified (in the u-integer).
        /// </summary>
        public static readonly EBMLDocElement TrackOverlay =
            new EBMLDocElement(0x6FAB, EBMLElementType.UInteger, "6FAB");
        /// <summary>
        /// The track identification for the given Chapter Codec.
        /// </summary>
        public static readonly EBMLDocElement TrackTranslate =
            new EBMLDocElement(0x6624, EBMLElementType.Master, "6624");
        /// <summary>
        /// Specify an edition UID on which this translation can be used.
        /// </summary>
        public static readonly EBMLDocElement TrackTranslateEditionUID =
            new EBMLDocElement(0x66FC, EBMLElementType.UInteger, "66FC");
        /// <summary>
        /// The chapter codec using this ID (0: Matroska Script, 1: DVD-menu).
        /// </summary>
        public static readonly EBMLDocElement TrackTranslateCodec =
            new EBMLDocElement(0x66BF, EBMLElementType.UInteger, "66BF");
        /// <summary>
        /// The binary value used to represent this track in the chapter codec data.
        /// The format depends on the ChapProcessCodecID used.
        /// </summary>
        public static readonly EBMLDocElement TrackTranslateTrackID =
            new EBMLDocElement(0x66A5, EBMLElementType.Binary, "66A5");
        /// <summary>
        /// Video settings.
        /// </summary>
        public static readonly EBMLDocElement Video =
            new EBMLDocElement(0xE0, EBMLElementType.Master, "E0");
        /// <summary>
        /// Set if the video is interlaced.
        /// </summary>
        public static readonly EBMLDocElement FlagInterlaced =
            new EBMLDocElement(0x9A, EBMLElementType.UInteger, "9A");
        /// <summary>
        /// Stereo-3D video mode (0: mono, 1: side by side (left eye first), 2: top-bottom (right eye is first), 3: top-bottom (left eye is first), 4: checkboard (right is first), 5: checkboard (left is first), 6: row interleaved (right is first), 7: row interleaved (left is first), 8: column interleaved (right is first), 9: column interleaved  (left is first), 10: anaglyph (cyan/red), 11: side by side (right eye first), 12: anaglyph (green/magenta), 13 both eyes laced in one Block (left eye is first), 14 both eyes laced in one Block (right eye is first)) .
        /// </summary>
        public static readonly EBMLDocElement StereoMode =
            new EBMLDocElement(0x53B8, EBMLElementType.UInteger, "53B8");
        /// <summary>
        /// Alpha video mode. Presence of this element indicates that 
        /// the BlockAdditional element could contain Alpha data.
        /// </summary>
        public static readonly EBMLDocElement AlphaMode =
            new EBMLDocElement(0x53C0, EBMLElementType.UInteger, "53C0");
        /// <summary>
        /// The old Stereo-3D video mode element.
        /// </summary>
        public static readonly EBMLDocElement OldStereoMode =
            new EBMLDocElement(0x53B9, EBMLElementType.UInteger, "53B9");
        /// <summary>
        /// Width of the encoded video frames in pixels.
        /// </summary>
        public static readonly EBMLDocElement PixelWidth =
            new EBMLDocElement(0xB0, EBMLElementType.UInteger, "B0");
        /// <summary>
        /// Height of the encoded video frames in pixels.
        /// </summary>
        public static readonly EBMLDocElement PixelHeight =
            new EBMLDocElement(0xBA, EBMLElementType.UInteger, "BA");
        /// <summary>
        /// The number of video pixels to remove at the bottom of the image.
        /// </summary>
        public static readonly EBMLDocElement PixelCropBottom =
            new EBMLDocElement(0x54AA, EBMLElementType.UInteger, "54AA");
        /// <summary>
        /// The number of video pixels to remove at the top of the image.
        /// </summary>
        public static readonly EBMLDocElement PixelCropTop =
            new EBMLDocElement(0x54BB, EBMLElementType.UInteger, "54BB");
        /// <summary>
        /// The number of video pixels to remove at the left of the image.
        /// </summary>
        public static readonly EBMLDocElement PixelCropLeft =
            new EBMLDocElement(0x54CC, EBMLElementType.UInteger, "54CC");
        /// <summary>
        /// The number of video pixels to remove at the right of the image.
        /// </summary>
        public static readonly EBMLDocElement PixelCropRight =
            new EBMLDocElement(0x54DD, EBMLElementType.UInteger, "54DD");
        /// <summary>
        /// Width of the video frames to display. Applies to the video frame after cropping
        /// (PixelCrop* Elements).
        /// </summary>
        public static readonly EBMLDocElement DisplayWidth =
            new EBMLDocElement(0x54B0, EBMLElementType.UInteger, "54B0");
        /// <summary>
        /// Height of the video frames to display. Applies to the video frame after cropping
        /// (PixelCrop* Elements).
        /// </summary>
        public static readonly EBMLDocElement DisplayHeight =
            new EBMLDocElement(0x54BA, EBMLElementType.UInteger, "54BA");
        /// <summary>
        /// How DisplayWidth & DisplayHeight are interpreted
        /// (0: pixels, 1: centimeters, 2: inches, 3: display aspect ratio).
        /// </summary>
        public static readonly EBMLDocElement DisplayUnit =
            new EBMLDocElement(0x54B2, EBMLElementType.UInteger, "54B2");
        /// <summary>
        /// Specify the possible modifications to the aspect ratio (0: free resizing, 1: keep aspect ratio, 2: fixed).
        /// </summary>
        public static readonly EBMLDocElement AspectRatioType =
            new EBMLDocElement(0x54B3, EBMLElementType.UInteger, "54B3");
        /// <summary>
        /// Specify the pixel format used for the Track's data as a FourCC.
        /// </summary>
        public static readonly EBMLDocElement ColourSpace =
            new EBMLDocElement(0x2EB524, EBMLElementType.Binary, "2EB524");
        /// <summary>
        /// Gamma Value.
        /// </summary>
        public static readonly EBMLDocElement GammaValue =
            new EBMLDocElement(0x2FB523, EBMLElementType.Float, "2FB523");
        /// <summary>
        /// Number of frames per second. Informational only
        /// </summary>
        public static readonly EBMLDocElement FrameRate =
            new EBMLDocElement(0x2383E3, EBMLElementType.Float, "2383E3");
        /// <summary>
        /// Audio settings.
        /// </summary>
        public static readonly EBMLDocElement Audio =
            new EBMLDocElement(0xE1, EBMLElementType.Master, "E1");
        /// <summary>
        /// Sampling frequency in Hz.
        /// </summary>
        public static readonly EBMLDocElement SamplingFrequency =
            new EBMLDocElement(0xB5, EBMLElementType.Float, "B5");
        /// <summary>
        /// Real output sampling frequency in Hz 
        /// (used for SBR techniques).
        /// </summary>
        public static readonly EBMLDocElement OutputSamplingFrequency =
            new EBMLDocElement(0x78B5, EBMLElementType.Float, "78B5");
        /// <summary>
        /// Numbers of channels in the track.
        /// </summary>
        public static readonly EBMLDocElement Channels =
            new EBMLDocElement(0x9F, EBMLElementType.UInteger, "9F");
        /// <summary>
        /// Table of horizontal angles for each successive channel.
        /// </summary>
        public static readonly EBMLDocElement ChannelPositions =
            new EBMLDocElement(0x7D7B, EBMLElementType.Binary, "7D7B");
        /// <summary>
        /// Bits per sample, mostly used for PCM.
        /// </summary>
        public static readonly EBMLDocElement BitDepth =
            new EBMLDocElement(0x6264, EBMLElementType.UInteger, "6264");
        /// <summary>
        /// Operation that needs to be applied on tracks to create this virtual track. 
        /// For more details look at http://www.matroska.org/technical/specs/notes.html#3DVIDEO.
        /// </summary>
        public static readonly EBMLDocElement TrackOperation =
            new EBMLDocElement(0xE2, EBMLElementType.Master, "E2");
        /// <summary>
        /// Contains the list of all video plane tracks that need to be combined to create this 3D track
        /// </summary>
        public static readonly EBMLDocElement TrackCombinePlanes =
            new EBMLDocElement(0xE3, EBMLElementType.Master, "E3");
        /// <summary>
        /// Contains a video plane track that need to be combined to create this 3D track
        /// </summary>
        public static readonly EBMLDocElement TrackPlane =
            new EBMLDocElement(0xE4, EBMLElementType.Master, "E4");
        /// <summary>
        /// The trackUID number of the track that must be used to build the 3D track.
        /// </summary>
        public static readonly EBMLDocElement TrackPlaneUID =
            new EBMLDocElement(0xE5, EBMLElementType.UInteger, "E5");
        /// <summary>
        /// The kind of plane this track corresponds to (0: left eye, 1: right eye, 2: background).
        /// </summary>
        public static readonly EBMLDocElement TrackPlaneType =
            new EBMLDocElement(0xE6, EBMLElementType.UInteger, "E6");
        /// <summary>
        /// Contains the list of all tracks whose blocks are joined to create this virtual track
        /// </summary>
        public static readonly EBMLDocElement TrackJoinBlocks =
            new EBMLDocElement(0xE9, EBMLElementType.Master, "E9");
        /// <summary>
        /// The trackUID number of a track whose blocks are used to create this virtual track.
        /// </summary>
        public static readonly EBMLDocElement TrackJoinUID =
            new EBMLDocElement(0xED, EBMLElementType.UInteger, "ED");
        /// <summary>
        /// The TrackUID number of the Trick Track for this entry.
        /// </summary>
        public static readonly EBMLDocElement TrickTrackUID =
            new EBMLDocElement(0xC0, EBMLElementType.UInteger, "C0");
        /// <summary>
        /// The SegmentUID that contains the trick track.
        /// </summary>
        public static readonly EBMLDocElement TrickTrackSegmentUID =
            new EBMLDocElement(0xC1, EBMLElementType.Binary, "C1");
        /// <summary>
        /// Set to 1 if this video track is a Trick Track.
        /// </summary>
        public static readonly EBMLDocElement TrickTrackFlag =
            new EBMLDocElement(0xC6, EBMLElementType.UInteger, "C6");
        /// <summary>
        /// The TrackUID number of the Track representing the video.
        /// </summary>
        public static readonly EBMLDocElement TrickMasterTrackUID =
            new EBMLDocElement(0xC7, EBMLElementType.UInteger, "C7");
        /// <summary>
        /// The SegmentUID that contains the Track Representing the video.
        /// </summary>
        public static readonly EBMLDocElement TrickMasterTrackSegmentUID =
            new EBMLDocElement(0xC4, EBMLElementType.Binary, "C4");
        /// <summary>
        /// Settings for several content encoding mechanisms like compression or encryption.
        /// </summary>
        public static readonly EBMLDocElement ContentEncodings =
            new EBMLDocElement(0x6D80, EBMLElementType.Master, "6D80");
        /// <summary>
        /// Settings for one content encoding like compression or encryption.
        /// </summary>
        public static readonly EBMLDocElement ContentEncoding =
            new EBMLDocElement(0x6240, EBMLElementType.Master, "6240");
        /// <summary>
        /// Tells when this modification was used during encoding/muxing starting with 0 
        /// and counting upwards.
        /// </summary>
        public static readonly EBMLDocElement ContentEncodingOrder =
            new EBMLDocElement(0x5031, EBMLElementType.UInteger, "5031");
        /// <summary>
        /// Bitfield defining what blocks have been encoded (Block,Private,Next,Name,Attachment,Chapter,Index,Tag).
        /// </summary>
        public static readonly EBMLDocElement ContentEncodingScope =
            new EBMLDocElement(0x5032, EBMLElementType.UInteger, "5032");
        /// <summary>
        /// A value describing what kind of transformation has been done (Compression, Encryption).
        /// </summary>
        public static readonly EBMLDocElement ContentEncodingType =
            new EBMLDocElement(0x5033, EBMLElementType.UInteger, "5033");
        /// <summary>
        /// Settings describing the compression used.
        /// </summary>
        public static readonly EBMLDocElement ContentCompression =
            new EBMLDocElement(0x5034, EBMLElementType.Master, "5034");
        /// <summary>
        /// The compression algorithm used (0: zlib, 3: header stripping).
        /// </summary>
        public static readonly EBMLDocElement ContentCompAlgo =
            new EBMLDocElement(0x4254, EBMLElementType.UInteger, "4254");
        /// <summary>
        /// Optional compression settings.
        /// </summary>
        public static readonly EBMLDocElement ContentCompSettings =
            new EBMLDocElement(0x4255, EBMLElementType.Binary, "4255");
        /// <summary>
        /// Settings describing the encryption used.
        /// </summary>
        public static readonly EBMLDocElement ContentEncryption =
            new EBMLDocElement(0x5035, EBMLElementType.Master, "5035");
        /// <summary>
        /// The encryption algorithm used (0: no, 1: DES, 3: AES).
        /// </summary>
        public static readonly EBMLDocElement ContentEncAlgo =
            new EBMLDocElement(0x47E1, EBMLElementType.UInteger, "47E1");
        /// <summary>
        /// For public key algorithms this is the ID of the public key.
        /// </summary>
        public static readonly EBMLDocElement ContentEncKeyID =
            new EBMLDocElement(0x47E2, EBMLElementType.Binary, "47E2");
        /// <summary>
        /// A cryptographic signature of the contents (?).
        /// </summary>
        public static readonly EBMLDocElement ContentSignature =
            new EBMLDocElement(0x47E3, EBMLElementType.Binary, "47E3");
        /// <summary>
        /// This is the ID of the private key the data was signed with.
        /// </summary>
        public static readonly EBMLDocElement ContentSigKeyID =
            new EBMLDocElement(0x47E4, EBMLElementType.Binary, "47E4");
        /// <summary>
        /// The algorithm used for the signature (0: not signed, 1: RSA).
        /// </summary>
        public static readonly EBMLDocElement ContentSigAlgo =
            new EBMLDocElement(0x47E5, EBMLElementType.UInteger, "47E5");
        /// <summary>
        /// The hash algorithm used for the signature (0: not signed, 1: SHA1-160, 2: MD5).
        /// </summary>
        public static readonly EBMLDocElement ContentSigHashAlgo =
            new EBMLDocElement(0x47E6, EBMLElementType.UInteger, "47E6");
        /// <summary>
        /// A Top-Level Element to speed seeking access. 
        /// All entries are local to the segment.
        /// </summary>
        public static readonly EBMLDocElement Cues =
            new EBMLDocElement(0x1C53BB6B, EBMLElementType.Master, "1C53BB6B");
        /// <summary>
        /// Contains all information relative to a seek point in the segment.
        /// </summary>
        public static readonly EBMLDocElement CuePoint =
            new EBMLDocElement(0xBB, EBMLElementType.Master, "BB");
        /// <summary>
        /// Absolute timestamp according to the segment time base.
        /// </summary>
        public static readonly EBMLDocElement CueTime =
            new EBMLDocElement(0xB3, EBMLElementType.UInteger, "B3");
        /// <summary>
        /// Contain positions for different tracks corresponding to the timestamp.
        /// </summary>
        public static readonly EBMLDocElement CueTrackPositions =
            new EBMLDocElement(0xB7, EBMLElementType.Master, "B7");
        /// <summary>
        /// The track for which a position is given.
        /// </summary>
        public static readonly EBMLDocElement CueTrack =
            new EBMLDocElement(0xF7, EBMLElementType.UInteger, "F7");
        /// <summary>
        /// The Segment Position of the Cluster containing the associated Block.
        /// </summary>
        public static readonly EBMLDocElement CueClusterPosition =
            new EBMLDocElement(0xF1, EBMLElementType.UInteger, "F1");
        /// <summary>
        /// The relative position inside the Cluster of the referenced Block.
        /// </summary>
        public static readonly EBMLDocElement CueRelativePosition =
            new EBMLDocElement(0xF0, EBMLElementType.UInteger, "F0");
        /// <summary>
        /// The duration of the block according to the segment time base.
        /// </summary>
        public static readonly EBMLDocElement CueDuration =
            new EBMLDocElement(0xB2, EBMLElementType.UInteger, "B2");
        /// <summary>
        /// Number of the Block in the specified Cluster.
        /// </summary>
        public static readonly EBMLDocElement CueBlockNumber =
            new EBMLDocElement(0x5378, EBMLElementType.UInteger, "5378");
        /// <summary>
        /// The Segment Position of the Codec State corresponding to this Cue Element.
        /// 0 means that the data is taken from the initial Track Entry.
        /// </summary>
        public static readonly EBMLDocElement CueCodecState =
            new EBMLDocElement(0xEA, EBMLElementType.UInteger, "EA");
        /// <summary>
        /// The Clusters containing the referenced Blocks.
        /// </summary>
        public static readonly EBMLDocElement CueReference =
            new EBMLDocElement(0xDB, EBMLElementType.Master, "DB");
        /// <summary>
        /// Timestamp of the referenced Block.
        /// </summary>
        public static readonly EBMLDocElement CueRefTime =
            new EBMLDocElement(0x96, EBMLElementType.UInteger, "96");
        /// <summary>
        /// The Segment Position of the Cluster containing the referenced Block.
        /// </summary>
        public static readonly EBMLDocElement CueRefCluster =
            new EBMLDocElement(0x97, EBMLElementType.UInteger, "97");
        /// <summary>
        /// Number of the referenced Block of Track X in the specified Cluster.
        /// </summary>
        public static readonly EBMLDocElement CueRefNumber =
            new EBMLDocElement(0x535F, EBMLElementType.UInteger, "535F");
        /// <summary>
        /// The Segment Position of the Codec State corresponding to this referenced Element.
        /// 0 means that the data is taken from the initial Track Entry.
        /// </summary>
        public static readonly EBMLDocElement CueRefCodecState =
            new EBMLDocElement(0xEB, EBMLElementType.UInteger, "EB");
        /// <summary>
        /// Contain attached files.
        /// </summary>
        public static readonly EBMLDocElement Attachments =
            new EBMLDocElement(0x1941A469, EBMLElementType.Master, "1941A469");
        /// <summary>
        /// An attached file.
        /// </summary>
        public static readonly EBMLDocElement AttachedFile =
            new EBMLDocElement(0x61A7, EBMLElementType.Master, "61A7");
        /// <summary>
        /// A human-friendly name for the attached file.
        /// </summary>
        public static readonly EBMLDocElement FileDescription =
            new EBMLDocElement(0x467E, EBMLElementType.UTF8, "467E");
        /// <summary>
        /// Filename of the attached file.
        /// </summary>
        public static readonly EBMLDocElement FileName =
            new EBMLDocElement(0x466E, EBMLElementType.UTF8, "466E");
        /// <summary>
        /// MIME type of the file.
        /// </summary>
        public static readonly EBMLDocElement FileMimeType =
            new EBMLDocElement(0x4660, EBMLElementType.ASCII, "4660");
        /// <summary>
        /// The data of the file.
        /// </summary>
        public static readonly EBMLDocElement FileData =
            new EBMLDocElement(0x465C, EBMLElementType.Binary, "465C");
        /// <summary>
        /// UID representing the file, as random as possible.
        /// </summary>
        public static readonly EBMLDocElement FileUID =
            new EBMLDocElement(0x46AE, EBMLElementType.UInteger, "46AE");
        /// <summary>
        /// A binary value that a track/codec can reference to push 
        /// data not related to the stream directly.
        /// </summary>
        public static readonly EBMLDocElement FileReferral =
            new EBMLDocElement(0x4675, EBMLElementType.Binary, "4675");
        /// <summary>
        /// The timestamp at which this optimized font attachment 
        /// comes into context. Based on segment time base.
        /// </summary>
        public static readonly EBMLDocElement FileUsedStartTime =
            new EBMLDocElement(0x4661, EBMLElementType.UInteger, "4661");
        /// <summary>
        /// The timestamp at which this optimized font attachment 
        /// goes out of context. Based on segment time base.
        /// </summary>
        public static readonly EBMLDocElement FileUsedEndTime =
            new EBMLDocElement(0x4662, EBMLElementType.UInteger, "4662");
        /// <summary>
        /// A system to define basic menus and partition data.
        /// </summary>
        public static readonly EBMLDocElement Chapters =
            new EBMLDocElement(0x1043A770, EBMLElementType.Master, "43A770");
        /// <summary>
        /// Contains all information about a segment edition.
        /// </summary>
        public static readonly EBMLDocElement EditionEntry =
            new EBMLDocElement(0x45B9, EBMLElementType.Master, "45B9");
        /// <summary>
        /// A UID that identifies the edition. 
        /// </summary>
        public static readonly EBMLDocElement EditionUID =
            new EBMLDocElement(0x45BC, EBMLElementType.UInteger, "45BC");
        /// <summary>
        /// If an Edition is hidden, it should not be available to the user interface 
        /// (but still to Control Tracks).
        /// </summary>
        public static readonly EBMLDocElement EditionFlagHidden =
            new EBMLDocElement(0x45BD, EBMLElementType.UInteger, "45BD");
        /// <summary>
        /// If an Edition is the default one, it should be used as the default 
        /// edition even if other editions have greater ChapterEditionUIDs.
        /// </summary>
        public static readonly EBMLDocElement EditionFlagDefault =
            new EBMLDocElement(0x45DB, EBMLElementType.UInteger, "45DB");
        /// <summary>
        /// Ordered Editions are used to play segments according 
        /// to your own logic.
        /// </summary>
        public static readonly EBMLDocElement EditionFlagOrdered =
            new EBMLDocElement(0x45DD, EBMLElementType.UInteger, "45DD");
        /// <summary>
        /// Contains the atom information to use as the chapter atom.
        /// </summary>
        public static readonly EBMLDocElement ChapterAtom =
            new EBMLDocElement(0xB6, EBMLElementType.Master, "B6");
        /// <summary>
        /// A UID that identifies the Chapter.
        /// </summary>
        public static readonly EBMLDocElement ChapterUID =
            new EBMLDocElement(0x73C4, EBMLElementType.UInteger, "73C4");
        /// <summary>
        /// Timestamp of the start of Chapter (based on TimecodeScale).
        /// </summary>
        public static readonly EBMLDocElement ChapterTimeStart =
            new EBMLDocElement(0x91, EBMLElementType.UInteger, "91");
        /// <summary>
        /// Timestamp of the end of Chapter (timestamp excluded 
        /// from the Chapter).
        /// </summary>
        public static readonly EBMLDocElement ChapterTimeEnd =
            new EBMLDocElement(0x92, EBMLElementType.UInteger, "92");
        /// <summary>
        /// If a chapter is hidden it should not be available 
        /// to the user interface (but still to Control Tracks).
        /// </summary>
        public static readonly EBMLDocElement ChapterFlagHidden =
            new EBMLDocElement(0x98, EBMLElementType.UInteger, "98");
        /// <summary>
        /// If a chapter is disabled it should not be used during 
        /// playback.
        /// </summary>
        public static readonly EBMLDocElement ChapterFlagEnabled =
            new EBMLDocElement(0x4598, EBMLElementType.UInteger, "4598");
        /// <summary>
        /// The SegmentUID of another Segment to play during this chapter.
        /// </summary>
        public static readonly EBMLDocElement ChapterSegmentUID =
            new EBMLDocElement(0x6E67, EBMLElementType.Binary, "6E67");
        /// <summary>
        /// The EditionUID to play from the Segment linked in 
        /// ChapterSegmentUID.
        /// </summary>
        public static readonly EBMLDocElement ChapterSegmentEditionUID =
            new EBMLDocElement(0x6EBC, EBMLElementType.Binary, "6EBC");
        /// <summary>
        /// Indicate what type of content the chapter is 
        /// (audio for example).
        /// </summary>
        public static readonly EBMLDocElement ChapterPhysicalEquiv =
            new EBMLDocElement(0x63C3, EBMLElementType.UInteger, "63C3");
        /// <summary>
        /// List of tracks on which the chapter applies. If this 
        /// Element is not present all tracks apply.
        /// </summary>
        public static readonly EBMLDocElement ChapterTrack =
            new EBMLDocElement(0x8F, EBMLElementType.Master, "8F");
        /// <summary>
        /// UID of the Track to apply this chapter to. In the 
        /// absense of a control track, choosing this chapter will 
        /// select the listed Tracks and deselect unlisted tracks. 
        /// Absense of this Element indicates that the Chapter 
        /// should be applied to any currently used Tracks.
        /// </summary>
        public static readonly EBMLDocElement ChapterTrackNumber =
            new EBMLDocElement(0x89, EBMLElementType.UInteger, "89");
        /// <summary>
        /// Contains all possible strings to use for the chapter 
        /// display.
        /// </summary>
        public static readonly EBMLDocElement ChapterDisplay =
            new EBMLDocElement(0x80, EBMLElementType.Master, "80");
        /// <summary>
        /// Contains the string to use as the chapter atom.
        /// </summary>
        public static readonly EBMLDocElement ChapString =
            new EBMLDocElement(0x85, EBMLElementType.UTF8, "85");
        /// <summary>
        /// The languages corresponding to the string, in the bibliographic 
        /// ISO-639-2 form.
        /// </summary>
        public static readonly EBMLDocElement ChapLanguage =
            new EBMLDocElement(0x437C, EBMLElementType.ASCII, "437C");
        /// <summary>
        /// The country corresponding to the string, same 2 octets as 
        /// in Internet domains.
        /// </summary>
        public static readonly EBMLDocElement ChapCountry =
            new EBMLDocElement(0x437E, EBMLElementType.ASCII, "437E");
        /// <summary>
        /// Contains all the commands associated to the Atom.
        /// </summary>
        public static readonly EBMLDocElement ChapProcess =
            new EBMLDocElement(0x6944, EBMLElementType.Master, "6944");
        /// <summary>
        /// Contains the type of the codec used for the processing.
        /// 0: native Matroska script, 1: Dvd-menu.
        /// </summary>
        public static readonly EBMLDocElement ChapProcessCodecID =
            new EBMLDocElement(0x6955, EBMLElementType.UInteger, "6955");
        /// <summary>
        /// Contains the private data of the codec used for the 
        /// processing.
        /// </summary>
        public static readonly EBMLDocElement ChapProcessPrivate =
            new EBMLDocElement(0x450D, EBMLElementType.Binary, "450D");
        /// <summary>
        /// Contains all the commands associated to the Atom.
        /// </summary>
        public static readonly EBMLDocElement ChapProcessCommand =
            new EBMLDocElement(0x6911, EBMLElementType.Master, "6911");
        /// <summary>
        /// Defines when the process command should be handled 
        /// (0: during the whole chapter, 1: before starting 
        /// playback, 2: after playback of the chapter).
        /// </summary>
        public static readonly EBMLDocElement ChapProcessTime =
            new EBMLDocElement(0x6922, EBMLElementType.UInteger, "6922");
        /// <summary>
        /// Contains the command information. The data should be 
        /// interpreted depending on the ChapProcessCodecID value.
        /// </summary>
        public static readonly EBMLDocElement ChapProcessData =
            new EBMLDocElement(0x6933, EBMLElementType.Binary, "6933");
        /// <summary>
        /// Element containing elements specific to Tracks/Chapters.
        /// </summary>
        public static readonly EBMLDocElement Tags =
            new EBMLDocElement(0x1254C367, EBMLElementType.Master, "1254C367");
        /// <summary>
        /// Element containing elements specific to Tracks/Chapters.
        /// </summary>
        public static readonly EBMLDocElement Tag =
            new EBMLDocElement(0x7373, EBMLElementType.Master, "7373");
        /// <summary>
        /// Specifies which other elements the metadata represented by the Tag applies to. 
        /// If empty or not present, then the Tag describes everything in the Segment.
        /// </summary>
        public static readonly EBMLDocElement Targets =
            new EBMLDocElement(0x63C0, EBMLElementType.Master, "63C0");
        /// <summary>
        /// A number to indicate the logical level of the target.
        /// </summary>
        public static readonly EBMLDocElement TargetTypeValue =
            new EBMLDocElement(0x68CA, EBMLElementType.UInteger, "68CA");
        /// <summary>
        /// An informational string that can be used to display the logical 
        /// level of the target like "ALBUM", "TRACK", "MOVIE", "CHAPTER", etc.
        /// </summary>
        public static readonly EBMLDocElement TargetType =
            new EBMLDocElement(0x63CA, EBMLElementType.ASCII, "63CA");
        /// <summary>
        /// A unique ID to identify the Track(s) the tags belong to.
        /// </summary>
        public static readonly EBMLDocElement TagTrackUID =
            new EBMLDocElement(0x63C5, EBMLElementType.UInteger, "63C5");
        /// <summary>
        /// A unique ID to identify the EditionEntry(s) the tags belong to.
        /// </summary>
        public static readonly EBMLDocElement TagEditionUID =
            new EBMLDocElement(0x63C9, EBMLElementType.UInteger, "63C9");
        /// <summary>
        /// A unique ID to identify the Chapter(s) the tags belong to.
        /// </summary>
        public static readonly EBMLDocElement TagChapterUID =
            new EBMLDocElement(0x63C4, EBMLElementType.UInteger, "63C4");
        /// <summary>
        /// A unique ID to identify the Attachment(s) the tags belong to.
        /// </summary>
        public static readonly EBMLDocElement TagAttachmentUID =
            new EBMLDocElement(0x63C6, EBMLElementType.UInteger, "63C6");
        /// <summary>
        /// Contains general information about the target.
        /// </summary>
        public static readonly EBMLDocElement SimpleTag =
            new EBMLDocElement(0x67C8, EBMLElementType.Master, "67C8");
        /// <summary>
        /// The name of the Tag that is going to be stored.
        /// </summary>
        public static readonly EBMLDocElement TagName =
            new EBMLDocElement(0x45A3, EBMLElementType.UTF8, "45A3");
        /// <summary>
        /// Specifies the language of the tag specified, in the Matroska languages form.
        /// </summary>
        public static readonly EBMLDocElement TagLanguage =
            new EBMLDocElement(0x447A, EBMLElementType.ASCII, "447A");
        /// <summary>
        /// Indication to know if this is the default/original language to use for the given tag.
        /// </summary>
        public static readonly EBMLDocElement TagDefault =
            new EBMLDocElement(0x4484, EBMLElementType.UInteger, "4484");
        /// <summary>
        /// The value of the Tag.
        /// </summary>
        public static readonly EBMLDocElement TagString =
            new EBMLDocElement(0x4487, EBMLElementType.UTF8, "4487");
        /// <summary>
        /// The values of the Tag, if it is binary. Note that this cannot be 
        /// used in the same SimpleTag as TagString.
        /// </summary>
        public static readonly EBMLDocElement TagBinary =
            new EBMLDocElement(0x4485, EBMLElementType.Binary, "4485");
        #endregion

        /// <summary>
        /// A dictionary of Matroska metadata elements keyed by element ID.
        /// </summary>
        public static Dictionary<int, MatroskaDocMetaElement> metaList = GetMetaList().ToDictionary(b => b.Id);

        /// <summary>
        /// Holds the version passed to the constructor; nothing else in this class assigns it, so
        /// it keeps that value for the life of the instance.
        /// </summary>
        private MatroskaVersion matroskaVersion;

        /// <summary>
        /// Constructs a MatroskaDocType for the given Matroska version
        /// </summary>
        public MatroskaDocType(MatroskaVersion version)
        {
            // The version is stored exactly as passed, with no validation, so an instance is bound
            // to the version it was created for.
            this.matroskaVersion = version;
        }

        /// <summary>
        /// Gets the maximum supported EMBL read version for EBMLRead element
        /// </summary>
        public int MaxDocTypeReadVersion
        {
            // The getter returns a fixed 4 on every call and for every instance; there is no
            // setter and no instance state is read.
            get { return 4; }
        }

        /// <summary>
        /// Creates a list of Matroska synchronization points, the IDs
        /// of the top-level elements
        /// </summary>
        public override byte[][] CreateSyncPoints()
        {
            // A new jagged array is built on every call, so a caller may change or keep the result
            // without affecting later calls or other instances. It holds nine patterns, each
            // exactly four bytes long, in the order listed.
            return new byte[][] {
                new byte[] {0x18, 0x53, 0x80, 0x67},
                new byte[] {0x11, 0x4D, 0x9B, 0x74},
                new byte[] {0x15, 0x49, 0xA9, 0x66},
                new byte[] {0x1F, 0x43, 0xB6, 0x75},
                new byte[] {0x16, 0x54, 0xAE, 0x6B},
                new byte[] {0x1C, 0x53, 0xBB, 0x6B},
                new byte[] {0x19, 0x41, 0xA4, 0x69},
                new byte[] {0x10, 0x43, 0xA7, 0x70},
                new byte[] {0x12, 0x54, 0xC3, 0x67},
            };
        }

        /// <summary>
        /// Handles elements of custom type, that is Block and SimpleBlock.
        /// </summary>
        /// <param name="docElem">The element being handled.</param>
        /// <param name="data">A byte array containing the stream being parsed</param>
        /// <param name="offset">An offset into data pointing to the element being handled</param>
        /// <param name="length">The length of the element being handled</param>
        /// <returns>The .NET representation of the element</returns>
        protected override Object RetrieveByExtension(EBMLDocElement docElem, byte[] data, long offset, long length)
        {
            // Block and SimpleBlock are wrapped in a MatroskaBlock
            if (docElem.Id == MatroskaDocType.Block.Id ||
                docElem.Id == MatroskaDocType.SimpleBlock.Id)
                return new MatroskaBlock(data, offset, (int)length);
            else
                throw new Exception("Unsupported element type for RetrieveByExtension()");
        }

        /// <summary>
        /// Takes an element and a value and is typed to return their encoded bytes, but the body
        /// never returns normally.
        /// </summary>
        protected override byte[] TransformElement(EBMLDocElement elem, Object value)
        {
            // Every call throws NotSupportedException before elem or value is looked at, even when
            // both are null, so this document type never produces encoded bytes here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// A lazy iterator: none of its body runs until ToDictionary in the metaList initializer
        /// walks it, once, during type initialization. Each yield pairs an element's Id with a
        /// predicate over a boxed value. Because the dictionary is keyed by that Id, two yields
        /// with the same Id would make ToDictionary throw ArgumentException, and the class could
        /// not initialize. An element with no yield, such as TrackType, has no entry, so a metaList
        /// indexer lookup on its Id throws KeyNotFoundException.
        /// </summary>
        private static IEnumerable<MatroskaDocMetaElement> GetMetaList()
        {
            // Master
            yield return new MatroskaDocMetaElement(MatroskaDocType.Segment.Id,
                b => b == null);
            // SeekHead, like Segment before it, passes only a null value; a boxed number, a string
            // or an array given as its value makes the check return false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SeekHead.Id,
                b => b == null);
            // A Seek entry passes only when its value is null; its SeekID and SeekPosition
            // children are checked under their own Ids further down.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Seek.Id,
                b => b == null);
            // Info accepts null alone, so even an empty string or 0UL given as its value fails;
            // the title, duration and application strings it contains have their own checks below.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Info.Id,
                b => b == null);
            // ChapterTranslate passes only null; its edition UID and codec children have no yield
            // in this list, so metaList holds no predicate for them.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslate.Id,
                b => b == null);
            // A Cluster value must be null to pass; the Timecode, Position and PrevSize children
            // inside it each get their own UInt64 rule later.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Cluster.Id,
                b => b == null);
            // SilentTracks accepts only null; the SilentTrackNumber entries it holds are checked
            // separately as nonzero UInt64 values.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SilentTracks.Id,
                b => b == null);
            // BlockGroup passes only a null value; the Block it wraps is checked under Block's own
            // Id, not here.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockGroup.Id,
                b => b == null);
            // BlockAdditions holds BlockMore children and itself passes only null; a non-null
            // object of any type returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditions.Id,
                b => b == null);
            // BlockMore accepts null alone; its BlockAddID and BlockAdditional children each have
            // a nonzero UInt64 rule in the last group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockMore.Id,
                b => b == null);
            // Slices passes only null, the same as the TimeSlice masters it contains.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Slices.Id,
                b => b == null);
            // TimeSlice accepts only null, using the same predicate as the Slices master that
            // holds it.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TimeSlice.Id,
                b => b == null);
            // ReferenceFrame is checked like every other master here: the value must be null, and
            // even a boxed 0UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceFrame.Id,
                b => b == null);
            // Tracks passes only null; the per-track settings inside its TrackEntry children are
            // validated under their own Ids.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Tracks.Id,
                b => b == null);
            // Each TrackEntry value must be null; TrackNumber, TrackUID, the flags and the codec
            // strings are separate entries below.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackEntry.Id,
                b => b == null);
            // TrackTranslate accepts only null; its TrackTranslateTrackID child is checked later
            // as a non-empty byte array.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslate.Id,
                b => b == null);
            // Video passes only null; the pixel sizes, crops, display units and stereo modes under
            // it each get a UInt64 check in the next group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Video.Id,
                b => b == null);
            // Audio accepts null alone; SamplingFrequency and OutputSamplingFrequency below it are
            // checked as positive floats, and Channels and BitDepth as UInt64.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Audio.Id,
                b => b == null);
            // TrackOperation passes only null; it and the three masters after it share the same
            // null-only predicate.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOperation.Id,
                b => b == null);
            // TrackCombinePlanes must carry a null value; any non-null value, even an empty array,
            // returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackCombinePlanes.Id,
                b => b == null);
            // TrackPlane passes only null; its TrackPlaneUID and TrackPlaneType children are
            // checked as UInt64 values later.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlane.Id,
                b => b == null);
            // TrackJoinBlocks accepts null alone; its TrackJoinUID children get the 0-or-1 UInt64
            // rule in the next group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackJoinBlocks.Id,
                b => b == null);
            // ContentEncodings passes only null, and each ContentEncoding inside it is a master
            // with the same rule.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodings.Id,
                b => b == null);
            // A ContentEncoding value must be null; its order, scope and type children are checked
            // as UInt64 values in the next group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncoding.Id,
                b => b == null);
            // ContentCompression accepts only null; ContentCompAlgo and ContentCompSettings under
            // it have their own entries.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompression.Id,
                b => b == null);
            // ContentEncryption passes only null; its key ID, signature and algorithm children
            // each have a nonzero UInt64 rule in the last group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncryption.Id,
                b => b == null);
            // Cues accepts only null, and the CuePoint masters it holds use the same rule.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Cues.Id,
                b => b == null);
            // CuePoint passes only null; CueTime under it is checked in the 0-or-1 group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CuePoint.Id,
                b => b == null);
            // CueTrackPositions accepts null alone, so a boxed position number given as its value
            // returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueTrackPositions.Id,
                b => b == null);
            // CueReference passes only null; its CueRefNumber and CueRefCodecState children are
            // checked later under their own rules.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueReference.Id,
                b => b == null);
            // Attachments accepts only null, and each AttachedFile below it is a master with the
            // same rule.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Attachments.Id,
                b => b == null);
            // AttachedFile passes only null; its name, MIME type, data and UID are checked
            // separately, for instance FileData as a non-empty byte array.
            yield return new MatroskaDocMetaElement(MatroskaDocType.AttachedFile.Id,
                b => b == null);
            // Chapters accepts null alone, and its EditionEntry masters use the same predicate.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Chapters.Id,
                b => b == null);
            // EditionEntry passes only null; EditionUID and the three edition flags are checked in
            // the 0-or-1 group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EditionEntry.Id,
                b => b == null);
            // ChapterAtom accepts only null; ChapterUID and the hidden and enabled flags under it
            // have their own entries.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterAtom.Id,
                b => b == null);
            // ChapterTrack passes only null; a non-null value of any type, even a boxed false,
            // returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTrack.Id,
                b => b == null);
            // ChapterDisplay accepts null alone; its ChapString, ChapLanguage and ChapCountry
            // children are string checks further down.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterDisplay.Id,
                b => b == null);
            // ChapProcess passes only null; ChapProcessCodecID and ChapProcessPrivate below it
            // have their own rules.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcess.Id,
                b => b == null);
            // ChapProcessCommand accepts only null; ChapProcessTime and ChapProcessData under it
            // are checked in the last group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessCommand.Id,
                b => b == null);
            // Tags passes only null, and each Tag master it holds uses the same predicate.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Tags.Id,
                b => b == null);
            // A Tag must carry a null value; its Targets and SimpleTag children are masters with
            // the same rule.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Tag.Id,
                b => b == null);
            // Targets accepts null alone; the target type and the track, edition, chapter and
            // attachment UIDs inside it are checked in the next group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Targets.Id,
                b => b == null);
            // SimpleTag passes only null; TagName and TagString under it must be non-empty
            // strings, and TagBinary a non-empty byte array.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SimpleTag.Id,
                b => b == null);

            // 0 or 1 Occurrence
            // Unsigned Integer
            yield return new MatroskaDocMetaElement(MatroskaDocType.SeekPosition.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // For an unsigned value, greater than zero means the same as not zero, so this accepts
            // the same values as the SeekPosition check above: 1000000UL passes, 0UL fails, and a
            // boxed Int32 1000000 fails the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TimecodeScale.Id,
                b => b is UInt64 && (UInt64)b > 0);
            // Passes any nonzero boxed UInt64, so a cluster timestamp of 0UL returns false and 1UL
            // returns true.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Timecode.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A Position of 0UL fails and 4096UL passes; a boxed Int64 4096 fails, because is
            // matches only the exact UInt64 type and does no numeric conversion.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Position.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Returns true for 1UL or any larger UInt64, and false for 0UL or null.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ReferencePriority.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero boxed UInt64 passes; null fails at the is-test, and && stops there, so the
            // unboxing cast never runs and the predicate cannot throw.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockDuration.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes only a boxed UInt64 from 1 to 254: 0UL fails the first comparison and 255UL
            // fails the second.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChannelPositions.Id,
                b => b is UInt64 && (UInt64)b != 0 && (UInt64)b < 255);
            // Accepts exactly 0UL or 1UL. The parentheses matter: && binds tighter than ||, so
            // without them the right-hand (UInt64)b == 1 would run for any value that fails the
            // type test, and a boxed Int32 would throw InvalidCastException, or null would throw
            // NullReferenceException, instead of returning false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FlagInterlaced.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL and 1UL pass; 2UL fails, and so does a boxed bool true, because is accepts only
            // the exact UInt64 type.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FlagDefault.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Same two-value rule as FlagDefault; a boxed Int32 1 fails the type test and returns
            // false rather than throwing.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FlagForced.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL only; null fails at the type test, so the casts inside the
            // parentheses are never reached.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FlagLacing.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Uses the shared 0-or-1 predicate: 1UL passes, while 2UL and 3UL fail.
            yield return new MatroskaDocMetaElement(MatroskaDocType.MinCache.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL and nothing else; 5UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.MaxCache.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL and 1UL pass, and 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.DefaultDuration.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts only 0UL or 1UL; the predicate sees the value alone, not the track or Video
            // element it came from.
            yield return new MatroskaDocMetaElement(MatroskaDocType.DefaultDecodedFieldDuration.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL or 1UL passes; UInt64.MaxValue fails both equality tests and returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.MaxBlockAdditionID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 1UL passes and 2UL fails; a boxed Int64 1 fails the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecDecodeAll.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL only; a value of 3UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOverlay.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.StereoMode.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; any other UInt64, such as 7UL, fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.AlphaMode.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Shares the 0-or-1 predicate with StereoMode; a boxed UInt32 1 fails the exact-type
            // test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.OldStereoMode.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes only 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelWidth.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Same predicate as PixelWidth: true for 0UL and 1UL, and false for every other value,
            // null included.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelHeight.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; a crop of 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropBottom.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL only, like the other three crop edges.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropTop.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL and 1UL pass; a boxed Int32 0 fails, because is does not convert between numeric
            // types.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropLeft.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 1UL passes and 10UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropRight.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; each predicate looks at its own value only, so DisplayWidth is
            // never compared with PixelWidth or the crops.
            yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayWidth.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL and returns false for 2UL.
            yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayHeight.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Only 0UL and 1UL pass; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayUnit.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; any larger UInt64 fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.AspectRatioType.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Channels.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL or 1UL passes; a boxed Int16 fails the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BitDepth.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlaneType.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL only, with the same predicate shape as the flags above it.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackJoinUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; other UInt64 values return false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrickTrackUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; a boxed bool false fails because it is not a UInt64.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrickTrackFlag.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL and 1UL pass, and 42UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrickMasterTrackUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Requires a boxed UInt64 equal to 0 or 1; values of any other runtime type return
            // false at the is-test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrickMasterTrackSegmentUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; an order of 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingOrder.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; the value is compared as a whole number, with no test of single
            // bits.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingScope.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL only; 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingType.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompAlgo.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueTime.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; any other UID value returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EditionUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagHidden.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL or 1UL passes; null returns false at the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagDefault.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL only.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagOrdered.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 2UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; a boxed Byte 1 fails the exact-type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterFlagHidden.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL and 1UL pass, and every other value fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterFlagEnabled.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 10UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterPhysicalEquiv.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessCodecID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; 7UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TargetTypeValue.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; the three tag UID checks that follow use the same predicate.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagTrackUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL only.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagEditionUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // 0UL or 1UL passes; 2UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagChapterUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Accepts 0UL or 1UL; a boxed Int64 0 fails the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagAttachmentUID.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));
            // Passes 0UL or 1UL; this is the last entry of the unsigned group.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagDefault.Id,
                b => b is UInt64 && ((UInt64)b == 0 || (UInt64)b == 1));

            // UTF-8
            yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentFilename.Id,
                b => b is String && ((String)b).Length > 0);
            // Requires a string with at least one character: "" fails, while " " passes because
            // Length counts the space. null fails at the is-test before Length is read, so the
            // check cannot throw.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PrevFilename.Id,
                b => b is String && ((String)b).Length > 0);
            // Length counts UTF-16 code units, so a single character outside the Basic
            // Multilingual Plane has Length 2 and passes, just as a one-letter name does.
            yield return new MatroskaDocMetaElement(MatroskaDocType.NextFilename.Id,
                b => b is String && ((String)b).Length > 0);
            // Any non-empty string passes; Length has no upper bound and nothing is trimmed, so a
            // title of only spaces is accepted.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Title.Id,
                b => b is String && ((String)b).Length > 0);
            // Passes any string with at least one character; a boxed char fails because char is
            // not String.
            yield return new MatroskaDocMetaElement(MatroskaDocType.MuxingApp.Id,
                b => b is String && ((String)b).Length > 0);
            // Same non-empty string rule; an empty string returns false rather than throwing.
            yield return new MatroskaDocMetaElement(MatroskaDocType.WritingApp.Id,
                b => b is String && ((String)b).Length > 0);
            // A track name passes when it is a string with a Length above zero.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Name.Id,
                b => b is String && ((String)b).Length > 0);
            // Accepts any non-empty string; its content is not inspected.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecSettings.Id,
                b => b is String && ((String)b).Length > 0);
            // A non-empty string is required; a byte[] holding UTF-8 text fails the is-test, so
            // only a decoded String can pass.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecName.Id,
                b => b is String && ((String)b).Length > 0);
            // Passes any non-empty string, with no length limit.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileDescription.Id,
                b => b is String && ((String)b).Length > 0);
            // A non-empty string is required; path separators and other characters are not
            // examined.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileName.Id,
                b => b is String && ((String)b).Length > 0);
            // A chapter display string passes when it is non-empty; null returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapString.Id,
                b => b is String && ((String)b).Length > 0);
            // Accepts any non-empty string; letter case is not checked.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagName.Id,
                b => b is String && ((String)b).Length > 0);
            // A non-empty string is required, so an empty tag value fails this check.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagString.Id,
                b => b is String && ((String)b).Length > 0);

            // Signed Integer
            yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceBlock.Id,
                b => true);
            // Returns true for every input, null included, so this entry never rejects a value.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceVirtual.Id,
                b => true);
            // Accepts anything, including null; the predicate never reads its argument.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTimecodeScale.Id,
                b => true);
            // Always true: negative, zero and positive offsets, and values of any type, all pass.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOffset.Id,
                b => true);
            // Always true, so any value, or null, passes for CueDuration.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueDuration.Id,
                b => true);

            // Date
            yield return new MatroskaDocMetaElement(MatroskaDocType.DateUTC.Id,
                b => true);

            // ASCII
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapLanguage.Id,
                b => b is String && ((String)b).Length == 3);
            // Requires a string of exactly two characters: "ab" passes, while "abc" and "" fail.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapCountry.Id,
                b => b is String && ((String)b).Length == 2);
            // Passes only a string whose Length is exactly 2; a longer or shorter string, or null,
            // returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecID.Id,
                b => b is String && ((String)b).Length == 2);
            // Exactly two characters are required; the content is not checked, so "ab" passes and
            // any longer string fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecInfoURL.Id,
                b => b is String && ((String)b).Length == 2);
            // Passes a string of Length 2 only; "" and null fail.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecDownloadURL.Id,
                b => b is String && ((String)b).Length == 2);
            // Accepts a two-character string; a string of three or more characters returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TargetType.Id,
                b => b is String && ((String)b).Length == 2);
            // Passes only when Length is 2; ChapLanguage above needs 3, so a three-letter string
            // such as "eng" passes there and fails here.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagLanguage.Id,
                b => b is String && ((String)b).Length == 2);
            // Exactly two characters are required; the characters are not checked to be ASCII, so
            // two non-ASCII letters also pass.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileMimeType.Id,
                b => b is String && ((String)b).Length == 2);

            // Float
            yield return new MatroskaDocMetaElement(MatroskaDocType.Duration.Id,
                b => b is float && ((float)b) > 0);
            // Requires a boxed float above zero: 25f passes and 0f fails. A boxed double 25.0
            // fails the is-test, because float and double are different types.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FrameRate.Id,
                b => b is float && ((float)b) > 0);
            // NaN fails because every comparison with NaN is false; positive infinity passes,
            // since it is greater than zero.
            yield return new MatroskaDocMetaElement(MatroskaDocType.GammaValue.Id,
                b => b is float && ((float)b) > 0);
            // A boxed 48000f passes; -1f and 0f fail, and so does a boxed Int32 48000.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SamplingFrequency.Id,
                b => b is float && ((float)b) > 0);
            // Same positive-float rule: the value must be a Single above 0.
            yield return new MatroskaDocMetaElement(MatroskaDocType.OutputSamplingFrequency.Id,
                b => b is float && ((float)b) > 0);

            // 1 or More Occurences
            yield return new MatroskaDocMetaElement(MatroskaDocType.SeekID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Requires a boxed UInt64 other than zero; 0UL and null both return false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SimpleBlock.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Uses the same nonzero UInt64 predicate as SimpleBlock.
            yield return new MatroskaDocMetaElement(MatroskaDocType.Block.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any boxed UInt64 except 0UL.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompSettings.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero UInt64 is required; a boxed Int64 fails the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncKeyID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes for 1UL and above; 0UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSignature.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Any nonzero boxed UInt64 passes.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigKeyID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero UInt64 is required; 0UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigAlgo.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any UInt64 above 0; null returns false at the type test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigHashAlgo.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // The value must be a byte[]. It is turned into a Guid and compared with a Guid built
            // from sixteen zero bytes, so only an all-zero UID is rejected. The Guid(byte[])
            // constructor throws ArgumentException unless the array is exactly 16 bytes long, so a
            // 15- or 17-byte value raises an exception instead of returning false. null and
            // non-arrays return false at the is-test.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentUID.Id,
                b => b is byte[] && !new Guid((byte[])b).Equals(new Guid(new byte[16])));
            // Same Guid comparison as SegmentUID: 16 bytes with any nonzero byte pass, and all
            // zeros fail.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PrevUID.Id,
                b => b is byte[] && !new Guid((byte[])b).Equals(new Guid(new byte[16])));
            // Uses the same Guid test; an 8-byte array throws from the Guid constructor instead of
            // returning false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.NextUID.Id,
                b => b is byte[] && !new Guid((byte[])b).Equals(new Guid(new byte[16])));
            // Same 16-byte Guid test. Guid equality compares all sixteen bytes, so one nonzero
            // byte anywhere is enough to pass.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentFamily.Id,
                b => b is byte[] && !new Guid((byte[])b).Equals(new Guid(new byte[16])));
            // A nonzero boxed UInt64 is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslateID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A track number must be a nonzero UInt64; 0UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.SilentTrackNumber.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any UInt64 above 0.
            yield return new MatroskaDocMetaElement(MatroskaDocType.PrevSize.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero boxed UInt64 is required; any other runtime type returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockVirtual.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes for any UInt64 except 0UL.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAddID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero UInt64 is required; null returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditional.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any boxed UInt64 greater than zero.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecState.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // 0UL fails and 1UL passes.
            yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditionID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero boxed UInt64 is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.EncryptedBlock.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A track number of 0UL fails and 1UL passes.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackNumber.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Any nonzero UInt64 UID passes, up to UInt64.MaxValue.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackUID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero UInt64 is required; 0UL returns false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlaneUID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any boxed UInt64 other than zero.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrickTrackSegmentUID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero UInt64 is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefNumber.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes for any UInt64 above 0.
            yield return new MatroskaDocMetaElement(MatroskaDocType.AttachmentLink.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Any nonzero UInt64 UID passes; 0UL fails.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileUID.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // A nonzero boxed UInt64 is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessPrivate.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Passes any UInt64 except 0UL.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessTime.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // Needs a byte array with at least one element; new byte[0] fails, and the bytes
            // themselves are not examined.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CodecPrivate.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // Any byte array of length 1 or more passes; an empty array and null return false.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefCodecState.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // Passes a non-empty byte array of any size; the content is not checked.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileData.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // A byte array with at least one element is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TagBinary.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // A nonzero boxed UInt64 is required.
            yield return new MatroskaDocMetaElement(MatroskaDocType.CueCodecState.Id,
                b => b is UInt64 && (UInt64)b != 0);
            // ulong is the C# alias for UInt64, so this is the same nonzero check as the lines
            // around it, only spelled differently.
            yield return new MatroskaDocMetaElement(MatroskaDocType.FileReferral.Id,
                b => b is ulong && (ulong)b != 0);
            // Any non-empty byte array passes. No Guid conversion is made here, so the length is
            // not fixed at 16 and an all-zero array of any length passes.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterSegmentUID.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // Accepts any byte array with at least one element.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterSegmentEditionUID.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // Passes a non-empty byte array; its bytes are not interpreted.
            yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessData.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
            // A non-empty byte array passes. This is the last yield: once the iterator ends here,
            // ToDictionary holds every entry and metaList is complete.
            yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslateTrackID.Id,
                b => b is byte[] && ((byte[])b).Length > 0);
        }
    }
}
