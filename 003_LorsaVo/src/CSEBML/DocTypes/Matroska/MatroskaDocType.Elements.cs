/*
 * Builds the Matroska element table as a lazy sequence of metadata records, one per element, each
 * pairing an EBML element ID with its name, an optional default value, an optional validity
 * predicate and the IDs of the elements it may sit inside. Segment is the only row with no
 * container list, so every other row hangs directly or indirectly beneath it. The small static
 * predicates at the end test boxed values by runtime type and range. The IsValid* helpers that
 * consult metaList look up their element's entry only when called, so metaList must be filled
 * before any of them runs.
 */
using System;
using System.Collections.Generic;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    public partial class MatroskaDocType : EBMLDocType
    {
        /// <summary>
        /// An iterator: no record is built until a caller enumerates, and each fresh enumeration
        /// constructs every record again in listed order. Nothing here indexes by ID, so callers
        /// needing lookups build their own map, as metaList does. Positionally, each row gives the
        /// ID, an empty string, the default value or null, the range predicate or null, the array
        /// of container IDs (or null), and the name.
        /// </summary>
        public static IEnumerable<MatroskaDocMetaElement> EnumerateElements()
        {
            // The three shared checks are wrapped once as Predicate<object> locals so that many
            // rows can pass them by name. Rows whose check is specific to one element pass the
            // method group directly instead, as TrackType does with IsValidTrackType.
            Predicate<object> isNotZero = IsNotZero;
            Predicate<object> isGreaterThanZero = IsGreaterThanZero;
            Predicate<object> isZeroOrOne = IsZeroOrOne;

            // Segment passes null for its container list, the only row that does, making it the
            // root of this table. Its ID 0x18538067 starts with byte 0x18 (binary 0001 1000); the
            // first set bit in the fourth position marks a four-byte EBML ID, as with the other
            // top-level rows.
            yield return new MatroskaDocMetaElement(0x18538067, "", null,         null,                 null,                                    "Segment");
            // SeekHead and its Seek children index the positions of other top-level elements. The
            // two-byte ID 0x4DBB starts with 0x4D (binary 0100 1101), and the first set bit in the
            // second position marks a two-byte EBML ID.
            yield return new MatroskaDocMetaElement(0x114D9B74, "", null,         null,                 new[] { Segment.Id },                    "SeekHead");
            yield return new MatroskaDocMetaElement(0x4DBB,     "", null,         null,                 new[] { SeekHead.Id },                   "Seek");
            // SeekID and SeekPosition both list Seek.Id as container, so they are valid only
            // inside a Seek and not directly under SeekHead.
            yield return new MatroskaDocMetaElement(0x53AB,     "", null,         null,                 new[] { Seek.Id },                       "SeekID");
            yield return new MatroskaDocMetaElement(0x53AC,     "", null,         null,                 new[] { Seek.Id },                       "SeekPosition");
            yield return new MatroskaDocMetaElement(0x1549A966, "", null,         null,                 new[] { Segment.Id },                    "Info");
            // SegmentUID is checked by IsValidSegmentUid, which defers to the RangeCheck of this
            // element's own metaList entry when it is invoked rather than when this row is built.
            yield return new MatroskaDocMetaElement(0x73A4,     "", null,         IsValidSegmentUid,    new[] { Info.Id },                       "SegmentUID");
            yield return new MatroskaDocMetaElement(0x7384,     "", null,         null,                 new[] { Info.Id },                       "SegmentFilename");
            // PrevUID/PrevFilename and NextUID/NextFilename link a segment to its neighbours in a
            // chain; none of them carries a default or a predicate, so any value is accepted here.
            yield return new MatroskaDocMetaElement(0x3CB923,   "", null,         null,                 new[] { Info.Id },                       "PrevUID");
            yield return new MatroskaDocMetaElement(0x3C83AB,   "", null,         null,                 new[] { Info.Id },                       "PrevFilename");
            yield return new MatroskaDocMetaElement(0x3EB923,   "", null,         null,                 new[] { Info.Id },                       "NextUID");
            yield return new MatroskaDocMetaElement(0x3E83BB,   "", null,         null,                 new[] { Info.Id },                       "NextFilename");
            yield return new MatroskaDocMetaElement(0x4444,     "", null,         null,                 new[] { Info.Id },                       "SegmentFamily");
            // ChapterTranslate is a container inside Info, and the next three rows list it as
            // their only container, giving a two-level subtree under Info.
            yield return new MatroskaDocMetaElement(0x6924,     "", null,         null,                 new[] { Info.Id },                       "ChapterTranslate");
            yield return new MatroskaDocMetaElement(0x69A5,     "", null,         null,                 new[] { ChapterTranslate.Id },           "ChapterTranslateID");
            yield return new MatroskaDocMetaElement(0x69BF,     "", null,         null,                 new[] { ChapterTranslate.Id },           "ChapterTranslateCodec");
            yield return new MatroskaDocMetaElement(0x69FC,     "", null,         null,                 new[] { ChapterTranslate.Id },           "ChapterTranslateEditionUID");
            // Default of 1,000,000 as an unsigned long. Matroska timestamps count in units of this
            // many nanoseconds, so with the default a Cluster Timestamp of 2500 means 2500 ×
            // 1,000,000 ns = 2.5 s. The three-byte ID 0x2AD7B1 starts with 0x2A (binary 0010
            // 1010), first set bit in position three.
            yield return new MatroskaDocMetaElement(0x2AD7B1,   "", 1000000UL,    null,                 new[] { Info.Id },                       "TimestampScale");
            // Duration is checked through IsValidDuration, which looks up the Duration entry in
            // metaList at call time.
            yield return new MatroskaDocMetaElement(0x4489,     "", null,         IsValidDuration,      new[] { Info.Id },                       "Duration");
            yield return new MatroskaDocMetaElement(0x4461,     "", null,         null,                 new[] { Info.Id },                       "DateUTC");
            yield return new MatroskaDocMetaElement(0x7BA9,     "", null,         null,                 new[] { Info.Id },                       "Title");
            yield return new MatroskaDocMetaElement(0x4D80,     "", null,         null,                 new[] { Info.Id },                       "MuxingApp");
            yield return new MatroskaDocMetaElement(0x5741,     "", null,         null,                 new[] { Info.Id },                       "WritingApp");
            // Cluster is the top-level element that carries the block data; the next rows list it
            // as container for its timestamp, silent-track list, position fields and blocks.
            yield return new MatroskaDocMetaElement(0x1F43B675, "", null,         null,                 new[] { Segment.Id },                    "Cluster");
            // Single-byte ID 0xE7 (binary 1110 0111): the leading bit is set, which marks a
            // one-byte EBML ID, as with every two-digit hex ID in this table.
            yield return new MatroskaDocMetaElement(0xE7,       "", null,         null,                 new[] { Cluster.Id },                    "Timestamp");
            yield return new MatroskaDocMetaElement(0x5854,     "", null,         null,                 new[] { Cluster.Id },                    "SilentTracks");
            yield return new MatroskaDocMetaElement(0x58D7,     "", null,         null,                 new[] { SilentTracks.Id },               "SilentTrackNumber");
            yield return new MatroskaDocMetaElement(0xA7,       "", null,         null,                 new[] { Cluster.Id },                    "Position");
            yield return new MatroskaDocMetaElement(0xAB,       "", null,         null,                 new[] { Cluster.Id },                    "PrevSize");
            // SimpleBlock sits directly in Cluster, whereas Block reaches Cluster only through
            // BlockGroup, which also holds the additions, duration and reference rows that follow.
            yield return new MatroskaDocMetaElement(0xA3,       "", null,         null,                 new[] { Cluster.Id },                    "SimpleBlock");
            yield return new MatroskaDocMetaElement(0xA0,       "", null,         null,                 new[] { Cluster.Id },                    "BlockGroup");
            yield return new MatroskaDocMetaElement(0xA1,       "", null,         null,                 new[] { BlockGroup.Id },                 "Block");
            yield return new MatroskaDocMetaElement(0xA2,       "", null,         null,                 new[] { BlockGroup.Id },                 "BlockVirtual");
            // BlockAdditions nests three levels: BlockGroup → BlockAdditions → BlockMore →
            // BlockAddID/BlockAdditional.
            yield return new MatroskaDocMetaElement(0x75A1,     "", null,         null,                 new[] { BlockGroup.Id },                 "BlockAdditions");
            yield return new MatroskaDocMetaElement(0xA6,       "", null,         null,                 new[] { BlockAdditions.Id },             "BlockMore");
            // BlockAddID defaults to 1 and is range-checked through IsValidBlockAddId, which
            // defers to this element's metaList entry.
            yield return new MatroskaDocMetaElement(0xEE,       "", 1UL,          IsValidBlockAddId,    new[] { BlockMore.Id },                  "BlockAddID");
            yield return new MatroskaDocMetaElement(0xA5,       "", null,         null,                 new[] { BlockMore.Id },                  "BlockAdditional");
            yield return new MatroskaDocMetaElement(0x9B,       "", "",           null,                 new[] { BlockGroup.Id },                 "BlockDuration");
            // ReferencePriority and the TimeSlice fields below default to 0 with no predicate, so
            // any value of any type passes here.
            yield return new MatroskaDocMetaElement(0xFA,       "", 0UL,          null,                 new[] { BlockGroup.Id },                 "ReferencePriority");
            yield return new MatroskaDocMetaElement(0xFB,       "", null,         null,                 new[] { BlockGroup.Id },                 "ReferenceBlock");
            yield return new MatroskaDocMetaElement(0xFD,       "", null,         null,                 new[] { BlockGroup.Id },                 "ReferenceVirtual");
            yield return new MatroskaDocMetaElement(0xA4,       "", null,         null,                 new[] { BlockGroup.Id },                 "CodecState");
            // Slices contains TimeSlice, which in turn contains the five numeric fields LaceNumber
            // through SliceDuration.
            yield return new MatroskaDocMetaElement(0x8E,       "", null,         null,                 new[] { BlockGroup.Id },                 "Slices");
            yield return new MatroskaDocMetaElement(0xE8,       "", null,         null,                 new[] { Slices.Id },                     "TimeSlice");
            yield return new MatroskaDocMetaElement(0xCC,       "", 0UL,          null,                 new[] { TimeSlice.Id },                  "LaceNumber");
            yield return new MatroskaDocMetaElement(0xCD,       "", 0UL,          null,                 new[] { TimeSlice.Id },                  "FrameNumber");
            yield return new MatroskaDocMetaElement(0xCB,       "", 0UL,          null,                 new[] { TimeSlice.Id },                  "BlockAdditionID");
            yield return new MatroskaDocMetaElement(0xCE,       "", 0UL,          null,                 new[] { TimeSlice.Id },                  "Delay");
            yield return new MatroskaDocMetaElement(0xCF,       "", 0UL,          null,                 new[] { TimeSlice.Id },                  "SliceDuration");
            // ReferenceFrame is a container inside BlockGroup holding ReferenceOffset and
            // ReferenceTimestamp.
            yield return new MatroskaDocMetaElement(0xC8,       "", null,         null,                 new[] { BlockGroup.Id },                 "ReferenceFrame");
            yield return new MatroskaDocMetaElement(0xC9,       "", null,         null,                 new[] { ReferenceFrame.Id },             "ReferenceOffset");
            yield return new MatroskaDocMetaElement(0xCA,       "", null,         null,                 new[] { ReferenceFrame.Id },             "ReferenceTimestamp");
            yield return new MatroskaDocMetaElement(0xAF,       "", null,         null,                 new[] { Cluster.Id },                    "EncryptedBlock");
            // Tracks holds one TrackEntry per track; the long run of rows that follows lists
            // TrackEntry, or one of its sub-containers, as container.
            yield return new MatroskaDocMetaElement(0x1654AE6B, "", null,         null,                 new[] { Segment.Id },                    "Tracks");
            yield return new MatroskaDocMetaElement(0xAE,       "", null,         null,                 new[] { Tracks.Id },                     "TrackEntry");
            // TrackNumber, TrackUID and TrackType each get their own predicate. The first two
            // defer to metaList; TrackType uses the direct 1–254 check defined below.
            yield return new MatroskaDocMetaElement(0xD7,       "", null,         IsValidTrackNumber,   new[] { TrackEntry.Id },                 "TrackNumber");
            yield return new MatroskaDocMetaElement(0x73C5,     "", null,         IsValidTrackUid,      new[] { TrackEntry.Id },                 "TrackUID");
            yield return new MatroskaDocMetaElement(0x83,       "", null,         IsValidTrackType,     new[] { TrackEntry.Id },                 "TrackType");
            // Track flag defaults: FlagEnabled, FlagDefault and FlagLacing default to 1 and
            // FlagForced to 0. FlagEnabled is checked by IsZeroOrOne, while the other three defer
            // to metaList.
            yield return new MatroskaDocMetaElement(0xB9,       "", 1UL,          IsValidFlagEnabled,   new[] { TrackEntry.Id },                 "FlagEnabled");
            yield return new MatroskaDocMetaElement(0x88,       "", 1UL,          IsValidFlagDefault,   new[] { TrackEntry.Id },                 "FlagDefault");
            yield return new MatroskaDocMetaElement(0x55AA,     "", 0UL,          IsValidFlagForced,    new[] { TrackEntry.Id },                 "FlagForced");
            yield return new MatroskaDocMetaElement(0x9C,       "", 1UL,          IsValidFlagLacing,    new[] { TrackEntry.Id },                 "FlagLacing");
            yield return new MatroskaDocMetaElement(0x6DE7,     "", 0UL,          null,                 new[] { TrackEntry.Id },                 "MinCache");
            yield return new MatroskaDocMetaElement(0x6DF8,     "", null,         null,                 new[] { TrackEntry.Id },                 "MaxCache");
            // isNotZero passes only a boxed ulong other than 0, so a stored 0, or a duration boxed
            // as int or long, fails the check.
            yield return new MatroskaDocMetaElement(0x23E383,   "", null,         isNotZero,            new[] { TrackEntry.Id },                 "DefaultDuration");
            yield return new MatroskaDocMetaElement(0x234E7A,   "", null,         isNotZero,            new[] { TrackEntry.Id },                 "DefaultDecodedFieldDuration");
            // A float default of 1 paired with isGreaterThanZero, which accepts float or double
            // above 0, so the default itself passes (1 > 0).
            yield return new MatroskaDocMetaElement(0x23314F,   "", 1f,           isGreaterThanZero,    new[] { TrackEntry.Id },                 "TrackTimestampScale");
            // TrackOffset's default is a signed long (0L), the only long-typed default in the
            // table, unlike the ulong defaults of the other integer rows.
            yield return new MatroskaDocMetaElement(0x537F,     "", 0L,           null,                 new[] { TrackEntry.Id },                 "TrackOffset");
            yield return new MatroskaDocMetaElement(0x55EE,     "", 0UL,          null,                 new[] { TrackEntry.Id },                 "MaxBlockAdditionID");
            yield return new MatroskaDocMetaElement(0x536E,     "", null,         null,                 new[] { TrackEntry.Id },                 "Name");
            // Language defaults to "eng"; compare ChapLanguage, which also defaults to "eng", and
            // TagLanguage, which defaults to "und".
            yield return new MatroskaDocMetaElement(0x22B59C,   "", "eng",        null,                 new[] { TrackEntry.Id },                 "Language");
            yield return new MatroskaDocMetaElement(0x86,       "", null,         null,                 new[] { TrackEntry.Id },                 "CodecID");
            yield return new MatroskaDocMetaElement(0x63A2,     "", null,         null,                 new[] { TrackEntry.Id },                 "CodecPrivate");
            yield return new MatroskaDocMetaElement(0x258688,   "", null,         null,                 new[] { TrackEntry.Id },                 "CodecName");
            // AttachmentLink must be a non-zero ulong under isNotZero.
            yield return new MatroskaDocMetaElement(0x7446,     "", null,         isNotZero,            new[] { TrackEntry.Id },                 "AttachmentLink");
            yield return new MatroskaDocMetaElement(0x3A9697,   "", null,         null,                 new[] { TrackEntry.Id },                 "CodecSettings");
            yield return new MatroskaDocMetaElement(0x3B4040,   "", null,         null,                 new[] { TrackEntry.Id },                 "CodecInfoURL");
            yield return new MatroskaDocMetaElement(0x26B240,   "", null,         null,                 new[] { TrackEntry.Id },                 "CodecDownloadURL");
            // CodecDecodeAll defaults to 1 and accepts only the ulong values 0 or 1.
            yield return new MatroskaDocMetaElement(0xAA,       "", 1UL,          isZeroOrOne,          new[] { TrackEntry.Id },                 "CodecDecodeAll");
            yield return new MatroskaDocMetaElement(0x6FAB,     "", null,         null,                 new[] { TrackEntry.Id },                 "TrackOverlay");
            // TrackTranslate mirrors ChapterTranslate: a container inside TrackEntry with its own
            // ID, codec and edition-UID children.
            yield return new MatroskaDocMetaElement(0x6624,     "", null,         null,                 new[] { TrackEntry.Id },                 "TrackTranslate");
            yield return new MatroskaDocMetaElement(0x66A5,     "", null,         null,                 new[] { TrackTranslate.Id },             "TrackTranslateTrackID");
            yield return new MatroskaDocMetaElement(0x66BF,     "", null,         null,                 new[] { TrackTranslate.Id },             "TrackTranslateCodec");
            yield return new MatroskaDocMetaElement(0x66FC,     "", null,         null,                 new[] { TrackTranslate.Id },             "TrackTranslateEditionUID");
            // Video and Audio (below) are sub-containers of TrackEntry; the rows after each list
            // it as their container.
            yield return new MatroskaDocMetaElement(0xE0,       "", null,         null,                 new[] { TrackEntry.Id },                 "Video");
            // FlagInterlaced defaults to 0 and, like the other flags, must be a ulong no greater
            // than 1.
            yield return new MatroskaDocMetaElement(0x9A,       "", 0UL,          isZeroOrOne,          new[] { Video.Id },                      "FlagInterlaced");
            yield return new MatroskaDocMetaElement(0x53B8,     "", 0UL,          null,                 new[] { Video.Id },                      "StereoMode");
            yield return new MatroskaDocMetaElement(0x53C0,     "", 0UL,          null,                 new[] { Video.Id },                      "AlphaMode");
            yield return new MatroskaDocMetaElement(0x53B9,     "", null,         null,                 new[] { Video.Id },                      "OldStereoMode");
            // PixelWidth and PixelHeight have no default and must be non-zero ulongs.
            yield return new MatroskaDocMetaElement(0xB0,       "", null,         isNotZero,            new[] { Video.Id },                      "PixelWidth");
            yield return new MatroskaDocMetaElement(0xBA,       "", null,         isNotZero,            new[] { Video.Id },                      "PixelHeight");
            // The four crop values default to 0 with no predicate.
            yield return new MatroskaDocMetaElement(0x54AA,     "", 0UL,          null,                 new[] { Video.Id },                      "PixelCropBottom");
            yield return new MatroskaDocMetaElement(0x54BB,     "", 0UL,          null,                 new[] { Video.Id },                      "PixelCropTop");
            yield return new MatroskaDocMetaElement(0x54CC,     "", 0UL,          null,                 new[] { Video.Id },                      "PixelCropLeft");
            yield return new MatroskaDocMetaElement(0x54DD,     "", 0UL,          null,                 new[] { Video.Id },                      "PixelCropRight");
            yield return new MatroskaDocMetaElement(0x54B0,     "", "",           isNotZero,            new[] { Video.Id },                      "DisplayWidth");
            yield return new MatroskaDocMetaElement(0x54BA,     "", "",           isNotZero,            new[] { Video.Id },                      "DisplayHeight");
            yield return new MatroskaDocMetaElement(0x54B2,     "", 0UL,          null,                 new[] { Video.Id },                      "DisplayUnit");
            yield return new MatroskaDocMetaElement(0x54B3,     "", 0UL,          null,                 new[] { Video.Id },                      "AspectRatioType");
            yield return new MatroskaDocMetaElement(0x2EB524,   "", null,         null,                 new[] { Video.Id },                      "ColourSpace");
            // GammaValue and FrameRate accept only float or double values above 0; an
            // integer-typed value fails because IsGreaterThanZero tests the runtime type first.
            yield return new MatroskaDocMetaElement(0x2FB523,   "", null,         isGreaterThanZero,    new[] { Video.Id },                      "GammaValue");
            yield return new MatroskaDocMetaElement(0x2383E3,   "", null,         isGreaterThanZero,    new[] { Video.Id },                      "FrameRate");
            yield return new MatroskaDocMetaElement(0xE1,       "", null,         null,                 new[] { TrackEntry.Id },                 "Audio");
            // SamplingFrequency defaults to 8000 as a float, which isGreaterThanZero accepts since
            // it is a float above 0.
            yield return new MatroskaDocMetaElement(0xB5,       "", 8000f,        isGreaterThanZero,    new[] { Audio.Id },                      "SamplingFrequency");
            yield return new MatroskaDocMetaElement(0x78B5,     "", "",           isGreaterThanZero,    new[] { Audio.Id },                      "OutputSamplingFrequency");
            // Channels defaults to 1UL, which satisfies isNotZero, so an absent element yields a
            // value that still passes its own check.
            yield return new MatroskaDocMetaElement(0x9F,       "", 1UL,          isNotZero,            new[] { Audio.Id },                      "Channels");
            yield return new MatroskaDocMetaElement(0x7D7B,     "", null,         null,                 new[] { Audio.Id },                      "ChannelPositions");
            yield return new MatroskaDocMetaElement(0x6264,     "", null,         isNotZero,            new[] { Audio.Id },                      "BitDepth");
            // TrackOperation forms the deepest chain under Tracks: TrackEntry → TrackOperation →
            // TrackCombinePlanes → TrackPlane → TrackPlaneUID/TrackPlaneType, with TrackJoinBlocks
            // → TrackJoinUID as a second branch.
            yield return new MatroskaDocMetaElement(0xE2,       "", null,         null,                 new[] { TrackEntry.Id },                 "TrackOperation");
            yield return new MatroskaDocMetaElement(0xE3,       "", null,         null,                 new[] { TrackOperation.Id },             "TrackCombinePlanes");
            yield return new MatroskaDocMetaElement(0xE4,       "", null,         null,                 new[] { TrackCombinePlanes.Id },         "TrackPlane");
            // Plane and join UIDs must be non-zero ulongs.
            yield return new MatroskaDocMetaElement(0xE5,       "", null,         isNotZero,            new[] { TrackPlane.Id },                 "TrackPlaneUID");
            yield return new MatroskaDocMetaElement(0xE6,       "", null,         null,                 new[] { TrackPlane.Id },                 "TrackPlaneType");
            yield return new MatroskaDocMetaElement(0xE9,       "", null,         null,                 new[] { TrackOperation.Id },             "TrackJoinBlocks");
            yield return new MatroskaDocMetaElement(0xED,       "", null,         isNotZero,            new[] { TrackJoinBlocks.Id },            "TrackJoinUID");
            // The trick-track rows sit directly in TrackEntry; only TrickTrackFlag has a default
            // (0).
            yield return new MatroskaDocMetaElement(0xC0,       "", null,         null,                 new[] { TrackEntry.Id },                 "TrickTrackUID");
            yield return new MatroskaDocMetaElement(0xC1,       "", null,         null,                 new[] { TrackEntry.Id },                 "TrickTrackSegmentUID");
            yield return new MatroskaDocMetaElement(0xC6,       "", 0UL,          null,                 new[] { TrackEntry.Id },                 "TrickTrackFlag");
            yield return new MatroskaDocMetaElement(0xC7,       "", null,         null,                 new[] { TrackEntry.Id },                 "TrickMasterTrackUID");
            yield return new MatroskaDocMetaElement(0xC4,       "", null,         null,                 new[] { TrackEntry.Id },                 "TrickMasterTrackSegmentUID");
            // ContentEncodings → ContentEncoding, which holds order, scope and type plus two
            // sub-containers, ContentCompression and ContentEncryption.
            yield return new MatroskaDocMetaElement(0x6D80,     "", null,         null,                 new[] { TrackEntry.Id },                 "ContentEncodings");
            yield return new MatroskaDocMetaElement(0x6240,     "", null,         null,                 new[] { ContentEncodings.Id },           "ContentEncoding");
            yield return new MatroskaDocMetaElement(0x5031,     "", 0UL,          null,                 new[] { ContentEncoding.Id },            "ContentEncodingOrder");
            // ContentEncodingScope defaults to 1UL and must be a non-zero ulong, so the default
            // satisfies its own check.
            yield return new MatroskaDocMetaElement(0x5032,     "", 1UL,          isNotZero,            new[] { ContentEncoding.Id },            "ContentEncodingScope");
            yield return new MatroskaDocMetaElement(0x5033,     "", 0UL,          null,                 new[] { ContentEncoding.Id },            "ContentEncodingType");
            yield return new MatroskaDocMetaElement(0x5034,     "", null,         null,                 new[] { ContentEncoding.Id },            "ContentCompression");
            // ContentCompAlgo defaults to 0; ContentCompSettings has no default.
            yield return new MatroskaDocMetaElement(0x4254,     "", 0UL,          null,                 new[] { ContentCompression.Id },         "ContentCompAlgo");
            yield return new MatroskaDocMetaElement(0x4255,     "", null,         null,                 new[] { ContentCompression.Id },         "ContentCompSettings");
            yield return new MatroskaDocMetaElement(0x5035,     "", null,         null,                 new[] { ContentEncoding.Id },            "ContentEncryption");
            // Encryption and signature algorithm fields default to 0; the key-ID and signature
            // rows have neither default nor predicate.
            yield return new MatroskaDocMetaElement(0x47E1,     "", 0UL,          null,                 new[] { ContentEncryption.Id },          "ContentEncAlgo");
            yield return new MatroskaDocMetaElement(0x47E2,     "", null,         null,                 new[] { ContentEncryption.Id },          "ContentEncKeyID");
            yield return new MatroskaDocMetaElement(0x47E3,     "", null,         null,                 new[] { ContentEncryption.Id },          "ContentSignature");
            yield return new MatroskaDocMetaElement(0x47E4,     "", null,         null,                 new[] { ContentEncryption.Id },          "ContentSigKeyID");
            yield return new MatroskaDocMetaElement(0x47E5,     "", 0UL,          null,                 new[] { ContentEncryption.Id },          "ContentSigAlgo");
            yield return new MatroskaDocMetaElement(0x47E6,     "", 0UL,          null,                 new[] { ContentEncryption.Id },          "ContentSigHashAlgo");
            // Cues → CuePoint → CueTrackPositions → CueReference, four levels below Segment.
            yield return new MatroskaDocMetaElement(0x1C53BB6B, "", null,         null,                 new[] { Segment.Id },                    "Cues");
            yield return new MatroskaDocMetaElement(0xBB,       "", null,         null,                 new[] { Cues.Id },                       "CuePoint");
            yield return new MatroskaDocMetaElement(0xB3,       "", null,         null,                 new[] { CuePoint.Id },                   "CueTime");
            yield return new MatroskaDocMetaElement(0xB7,       "", null,         null,                 new[] { CuePoint.Id },                   "CueTrackPositions");
            // CueTrack must be a non-zero ulong; the position fields beside it are unchecked.
            yield return new MatroskaDocMetaElement(0xF7,       "", null,         isNotZero,            new[] { CueTrackPositions.Id },          "CueTrack");
            yield return new MatroskaDocMetaElement(0xF1,       "", null,         null,                 new[] { CueTrackPositions.Id },          "CueClusterPosition");
            yield return new MatroskaDocMetaElement(0xF0,       "", null,         null,                 new[] { CueTrackPositions.Id },          "CueRelativePosition");
            yield return new MatroskaDocMetaElement(0xB2,       "", null,         null,                 new[] { CueTrackPositions.Id },          "CueDuration");
            // CueBlockNumber and CueRefNumber default to 1 and require a non-zero ulong, so the
            // defaults pass.
            yield return new MatroskaDocMetaElement(0x5378,     "", 1UL,          isNotZero,            new[] { CueTrackPositions.Id },          "CueBlockNumber");
            yield return new MatroskaDocMetaElement(0xEA,       "", 0UL,          null,                 new[] { CueTrackPositions.Id },          "CueCodecState");
            yield return new MatroskaDocMetaElement(0xDB,       "", null,         null,                 new[] { CueTrackPositions.Id },          "CueReference");
            yield return new MatroskaDocMetaElement(0x96,       "", null,         null,                 new[] { CueReference.Id },               "CueRefTime");
            yield return new MatroskaDocMetaElement(0x97,       "", null,         null,                 new[] { CueReference.Id },               "CueRefCluster");
            yield return new MatroskaDocMetaElement(0x535F,     "", 1UL,          isNotZero,            new[] { CueReference.Id },               "CueRefNumber");
            yield return new MatroskaDocMetaElement(0xEB,       "", 0UL,          null,                 new[] { CueReference.Id },               "CueRefCodecState");
            // Attachments holds AttachedFile entries, each with its own description, name, MIME
            // type, data and UID.
            yield return new MatroskaDocMetaElement(0x1941A469, "", null,         null,                 new[] { Segment.Id },                    "Attachments");
            yield return new MatroskaDocMetaElement(0x61A7,     "", null,         null,                 new[] { Attachments.Id },                "AttachedFile");
            yield return new MatroskaDocMetaElement(0x467E,     "", null,         null,                 new[] { AttachedFile.Id },               "FileDescription");
            yield return new MatroskaDocMetaElement(0x466E,     "", null,         null,                 new[] { AttachedFile.Id },               "FileName");
            yield return new MatroskaDocMetaElement(0x4660,     "", null,         null,                 new[] { AttachedFile.Id },               "FileMimeType");
            yield return new MatroskaDocMetaElement(0x465C,     "", null,         null,                 new[] { AttachedFile.Id },               "FileData");
            // FileUID must be a non-zero ulong; the other file fields are unchecked.
            yield return new MatroskaDocMetaElement(0x46AE,     "", null,         isNotZero,            new[] { AttachedFile.Id },               "FileUID");
            yield return new MatroskaDocMetaElement(0x4675,     "", null,         null,                 new[] { AttachedFile.Id },               "FileReferral");
            yield return new MatroskaDocMetaElement(0x4661,     "", null,         null,                 new[] { AttachedFile.Id },               "FileUsedStartTime");
            yield return new MatroskaDocMetaElement(0x4662,     "", null,         null,                 new[] { AttachedFile.Id },               "FileUsedEndTime");
            // Chapters → EditionEntry → ChapterAtom is the start of the chapter tree.
            yield return new MatroskaDocMetaElement(0x1043A770, "", null,         null,                 new[] { Segment.Id },                    "Chapters");
            yield return new MatroskaDocMetaElement(0x45B9,     "", null,         null,                 new[] { Chapters.Id },                   "EditionEntry");
            // EditionUID must be non-zero; the three edition flags below default to 0 and accept
            // only 0 or 1.
            yield return new MatroskaDocMetaElement(0x45BC,     "", null,         isNotZero,            new[] { EditionEntry.Id },               "EditionUID");
            yield return new MatroskaDocMetaElement(0x45BD,     "", 0UL,          isZeroOrOne,          new[] { EditionEntry.Id },               "EditionFlagHidden");
            yield return new MatroskaDocMetaElement(0x45DB,     "", 0UL,          isZeroOrOne,          new[] { EditionEntry.Id },               "EditionFlagDefault");
            yield return new MatroskaDocMetaElement(0x45DD,     "", 0UL,          isZeroOrOne,          new[] { EditionEntry.Id },               "EditionFlagOrdered");
            // ChapterAtom names both EditionEntry and itself as containers, so atoms may nest
            // inside atoms to any depth, and a check built from this list must accept an atom
            // whose parent is another atom.
            yield return new MatroskaDocMetaElement(0xB6,       "", null,         null,                 new[] { EditionEntry.Id, ChapterAtom.Id }, "ChapterAtom");
            // ChapterUID must be a non-zero ulong; the start and end times that follow have no
            // check.
            yield return new MatroskaDocMetaElement(0x73C4,     "", null,         isNotZero,            new[] { ChapterAtom.Id },                "ChapterUID");
            yield return new MatroskaDocMetaElement(0x91,       "", null,         null,                 new[] { ChapterAtom.Id },                "ChapterTimeStart");
            yield return new MatroskaDocMetaElement(0x92,       "", null,         null,                 new[] { ChapterAtom.Id },                "ChapterTimeEnd");
            // ChapterFlagHidden defaults to 0 and ChapterFlagEnabled to 1, both limited to 0 or 1.
            yield return new MatroskaDocMetaElement(0x98,       "", 0UL,          isZeroOrOne,          new[] { ChapterAtom.Id },                "ChapterFlagHidden");
            yield return new MatroskaDocMetaElement(0x4598,     "", 1UL,          isZeroOrOne,          new[] { ChapterAtom.Id },                "ChapterFlagEnabled");
            yield return new MatroskaDocMetaElement(0x6E67,     "", null,         isGreaterThanZero,    new[] { ChapterAtom.Id },                "ChapterSegmentUID");
            yield return new MatroskaDocMetaElement(0x6EBC,     "", null,         isNotZero,            new[] { ChapterAtom.Id },                "ChapterSegmentEditionUID");
            yield return new MatroskaDocMetaElement(0x63C3,     "", null,         null,                 new[] { ChapterAtom.Id },                "ChapterPhysicalEquiv");
            // ChapterTrack is a container within ChapterAtom whose ChapterTrackUID children must
            // be non-zero ulongs.
            yield return new MatroskaDocMetaElement(0x8F,       "", null,         null,                 new[] { ChapterAtom.Id },                "ChapterTrack");
            yield return new MatroskaDocMetaElement(0x89,       "", null,         isNotZero,            new[] { ChapterTrack.Id },               "ChapterTrackUID");
            // ChapterDisplay groups a chapter's string with its language (default "eng") and
            // country.
            yield return new MatroskaDocMetaElement(0x80,       "", null,         null,                 new[] { ChapterAtom.Id },                "ChapterDisplay");
            yield return new MatroskaDocMetaElement(0x85,       "", null,         null,                 new[] { ChapterDisplay.Id },             "ChapString");
            yield return new MatroskaDocMetaElement(0x437C,     "", "eng",        null,                 new[] { ChapterDisplay.Id },             "ChapLanguage");
            yield return new MatroskaDocMetaElement(0x437E,     "", null,         null,                 new[] { ChapterDisplay.Id },             "ChapCountry");
            // ChapProcess → ChapProcessCommand → time/data pairs; ChapProcessCodecID defaults to
            // 0.
            yield return new MatroskaDocMetaElement(0x6944,     "", null,         null,                 new[] { ChapterAtom.Id },                "ChapProcess");
            yield return new MatroskaDocMetaElement(0x6955,     "", 0UL,          null,                 new[] { ChapProcess.Id },                "ChapProcessCodecID");
            yield return new MatroskaDocMetaElement(0x450D,     "", null,         null,                 new[] { ChapProcess.Id },                "ChapProcessPrivate");
            yield return new MatroskaDocMetaElement(0x6911,     "", null,         null,                 new[] { ChapProcess.Id },                "ChapProcessCommand");
            yield return new MatroskaDocMetaElement(0x6922,     "", null,         null,                 new[] { ChapProcessCommand.Id },         "ChapProcessTime");
            yield return new MatroskaDocMetaElement(0x6933,     "", null,         null,                 new[] { ChapProcessCommand.Id },         "ChapProcessData");
            // Tags → Tag → Targets plus SimpleTag, the last top-level subtree in the table.
            yield return new MatroskaDocMetaElement(0x1254C367, "", null,         null,                 new[] { Segment.Id },                    "Tags");
            yield return new MatroskaDocMetaElement(0x7373,     "", null,         null,                 new[] { Tags.Id },                       "Tag");
            yield return new MatroskaDocMetaElement(0x63C0,     "", null,         null,                 new[] { Tag.Id },                        "Targets");
            // TargetTypeValue defaults to 50, the only non-zero, non-one numeric default in the
            // Tags subtree.
            yield return new MatroskaDocMetaElement(0x68CA,     "", 50UL,         null,                 new[] { Targets.Id },                    "TargetTypeValue");
            yield return new MatroskaDocMetaElement(0x63CA,     "", null,         null,                 new[] { Targets.Id },                    "TargetType");
            // The four target UIDs default to 0 with no predicate, so 0 is accepted here even
            // though the matching UID elements elsewhere require non-zero values.
            yield return new MatroskaDocMetaElement(0x63C5,     "", 0UL,          null,                 new[] { Targets.Id },                    "TagTrackUID");
            yield return new MatroskaDocMetaElement(0x63C9,     "", 0UL,          null,                 new[] { Targets.Id },                    "TagEditionUID");
            yield return new MatroskaDocMetaElement(0x63C4,     "", 0UL,          null,                 new[] { Targets.Id },                    "TagChapterUID");
            yield return new MatroskaDocMetaElement(0x63C6,     "", 0UL,          null,                 new[] { Targets.Id },                    "TagAttachmentUID");
            // SimpleTag, like ChapterAtom, lists itself as a container, so tags may nest inside
            // tags without a fixed depth limit.
            yield return new MatroskaDocMetaElement(0x67C8,     "", null,         null,                 new[] { Tag.Id, SimpleTag.Id },          "SimpleTag");
            yield return new MatroskaDocMetaElement(0x45A3,     "", null,         null,                 new[] { SimpleTag.Id },                  "TagName");
            // TagLanguage defaults to "und", unlike the "eng" default of the track and chapter
            // language rows.
            yield return new MatroskaDocMetaElement(0x447A,     "", "und",        null,                 new[] { SimpleTag.Id },                  "TagLanguage");
            // TagDefault defaults to 1 and accepts only 0 or 1.
            yield return new MatroskaDocMetaElement(0x4484,     "", 1UL,          isZeroOrOne,          new[] { SimpleTag.Id },                  "TagDefault");
            yield return new MatroskaDocMetaElement(0x4487,     "", null,         null,                 new[] { SimpleTag.Id },                  "TagString");
            yield return new MatroskaDocMetaElement(0x4485,     "", null,         null,                 new[] { SimpleTag.Id },                  "TagBinary");
        }

        /// <summary>
        /// Accepts only a boxed ulong other than 0. A value boxed as int or long fails the is test
        /// even when non-zero, e.g. (object)5 is false while (object)5UL is true; null also fails.
        /// </summary>
        static bool IsNotZero(object b) { return b is ulong && (ulong)b != 0; }
        /// <summary>
        /// Accepts only a boxed float or double strictly above 0; integer types fail even when
        /// positive. NaN fails because NaN &gt; 0 is false, and 0.0 and negatives fail.
        /// </summary>
        static bool IsGreaterThanZero(object b) { return (b is float || b is double) && Convert.ToDouble(b) > 0; }
        /// <summary>
        /// Accepts a boxed ulong of 0 or 1; 2UL fails, and so does any non-ulong value such as
        /// (object)1 as an int.
        /// </summary>
        static bool IsZeroOrOne(object b) { return b is ulong && (ulong)b <= 1; }
        /// <summary>
        /// Track type must be a ulong from 1 to 254 inclusive: 1 and 254 pass, while 0 and 255
        /// fail.
        /// </summary>
        static bool IsValidTrackType(object b) { return b is ulong && (ulong)b >= 1 && (ulong)b <= 254; }
        /// <summary>
        /// Shares IsZeroOrOne's rule, so changing that method also changes which FlagEnabled values
        /// pass.
        /// </summary>
        static bool IsValidFlagEnabled(object b) { return IsZeroOrOne(b); }

        // The rest check as the metaList rules of their elements do.
        static bool IsValidSegmentUid(object b) { return metaList[SegmentUID.Id].RangeCheck(b); }
        /// <summary>
        /// Each of these reads metaList by the element's Id only when invoked, not when the table
        /// row is built, so metaList must hold an entry under that Id before any range check runs.
        /// </summary>
        static bool IsValidDuration(object b) { return metaList[Duration.Id].RangeCheck(b); }
        static bool IsValidBlockAddId(object b) { return metaList[BlockAddID.Id].RangeCheck(b); }
        /// <summary>
        /// TrackNumber and TrackUID rely wholly on their metaList entries; nothing in this class
        /// constrains their type or range directly.
        /// </summary>
        static bool IsValidTrackNumber(object b) { return metaList[TrackNumber.Id].RangeCheck(b); }
        static bool IsValidTrackUid(object b) { return metaList[TrackUID.Id].RangeCheck(b); }
        /// <summary>
        /// FlagDefault, FlagForced and FlagLacing take their rule from metaList rather than from
        /// IsZeroOrOne, unlike FlagEnabled.
        /// </summary>
        static bool IsValidFlagDefault(object b) { return metaList[FlagDefault.Id].RangeCheck(b); }
        static bool IsValidFlagForced(object b) { return metaList[FlagForced.Id].RangeCheck(b); }
        static bool IsValidFlagLacing(object b) { return metaList[FlagLacing.Id].RangeCheck(b); }
    }
}
