/*
 * Describes the Matroska element tree to the EBML layer as a flat, ordered list of metadata
 * records, one per element type. Each record pairs an element id with a default value, optional
 * lower and upper bounds, the ids of the elements it may sit under, and a position number.
 * MatroskaDocType overrides MetaElements from EBMLDocType and yields these records from an
 * iterator, so nothing is built until a caller enumerates, and each enumeration builds new
 * records. The nested MatroskaDocMetaElement only forwards its arguments to DocMetaElement, so
 * DocMetaElement and its callers decide what each of the six fields means.
 */
using System.Collections.Generic;
using System.Collections;
using LorsaVo.CSEBML;
using LorsaVo.CSEBML.Utilities;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    /// <summary>
    /// Every record below takes its element id from the Id of a member of this class, so changing
    /// one of those members changes the id in the matching record. The contract for MetaElements
    /// comes from EBMLDocType.
    /// </summary>
    public class MatroskaDocType : EBMLDocType
    {
        /// <summary>
        /// Declared internal, so code outside the assembly sees these records only as
        /// DocMetaElement. The subclass adds no fields or behaviour of its own, and exists only so
        /// the records below have a Matroska-specific type.
        /// </summary>
        internal class MatroskaDocMetaElement : DocMetaElement
        {
            /// <summary>
            /// Passes all six arguments to the DocMetaElement constructor unchanged and in the same
            /// order. Nulls for defaultData, min, max or parentIds are passed through as they are,
            /// and the base type decides what a null means for each field.
            /// </summary>
            public MatroskaDocMetaElement(int elementTypeId, object defaultData, object min, object max, int[] parentIds, int position)
                : base(elementTypeId, defaultData, min, max, parentIds, position)
            {

            }

        }

        /// <summary>
        /// The getter is an iterator, so each enumeration runs the block again from the top and
        /// builds 195 new records, one per yield. Two enumerations therefore give equal contents
        /// but distinct objects, including new byte arrays for the byte-array defaults. Callers
        /// that look records up often, or compare them by reference, should enumerate once and keep
        /// the result. No yield returns null, and the sequence ends after TagBinary.
        /// </summary>
        public override IEnumerable<DocMetaElement> MetaElements
        {
            // Defaults are boxed with the type of their literal, and that type differs between
            // entries: int, long, ulong, float, string or byte[]. A reader must unbox each default
            // with the exact type written in its entry, because unboxing to another numeric type
            // throws InvalidCastException. For example, 1000000UL on TimecodeScale unboxes only as
            // ulong, and 0 on SeekID only as int.
            get
            {
                // EBML is the only entry with a null parent list, which makes it the root of the
                // tree described here. Every other entry names at least one parent id. Position
                // numbers rise strictly in yield order, from 36 here to 4859 at TagBinary.
                yield return new MatroskaDocMetaElement(MatroskaDocType.EBML.Id, null, null, null, null, 36);
                // Segment names EBML as its parent. Eight group entries name Segment: SeekHead,
                // Info, Cluster, Tracks, Cues, Attachments, Chapters and Tags. In yield order,
                // every parent appears before any entry that names it, so a one-pass lookup will
                // already hold a parent when its children arrive. Keep that order when adding
                // entries.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Segment.Id, null, null, null, new int[] { MatroskaDocType.EBML.Id }, 53);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SeekHead.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 98);
                // Seek sits under SeekHead, and SeekID and SeekPosition sit under Seek. All three
                // carry the boxed int 0 as their default, so they fall under the exact-type
                // unboxing rule above.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Seek.Id, 0, null, null, new int[] { MatroskaDocType.SeekHead.Id }, 112);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SeekID.Id, 0, null, null, new int[] { MatroskaDocType.Seek.Id }, 125);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SeekPosition.Id, 0, null, null, new int[] { MatroskaDocType.Seek.Id }, 137);
                // Info is the parent of each entry from SegmentUID through WritingApp, except the
                // three ChapterTranslate children, which name ChapterTranslate instead.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Info.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 149);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentUID.Id, 0, null, null, new int[] { MatroskaDocType.Info.Id }, 170);
                // The default is a one-character string holding U+0000, not an empty string. The
                // same default appears on Title, MuxingApp, WritingApp, Name, CodecName, the file,
                // chapter and tag strings, and elsewhere. Code that tests a default for emptiness
                // will therefore see length 1.
                yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentFilename.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 180);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PrevUID.Id, 0, null, null, new int[] { MatroskaDocType.Info.Id }, 241);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PrevFilename.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 254);
                yield return new MatroskaDocMetaElement(MatroskaDocType.NextUID.Id, 0, null, null, new int[] { MatroskaDocType.Info.Id }, 265);
                yield return new MatroskaDocMetaElement(MatroskaDocType.NextFilename.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 276);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SegmentFamily.Id, 0, null, null, new int[] { MatroskaDocType.Info.Id }, 290);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslate.Id, null, null, null, new int[] { MatroskaDocType.Info.Id }, 303);
                // The default is a new one-element byte array holding 0, built each time the
                // iterator runs. Changing it through one record does not affect records from a
                // later enumeration.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslateID.Id, new byte[] { 0 }, null, null, new int[] { MatroskaDocType.ChapterTranslate.Id }, 320);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslateCodec.Id, 0, null, null, new int[] { MatroskaDocType.ChapterTranslate.Id }, 333);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTranslateEditionUID.Id, 0, null, null, new int[] { MatroskaDocType.ChapterTranslate.Id }, 353);
                // The UL suffix makes this default a boxed ulong with the value 1000000.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TimecodeScale.Id, 1000000UL, null, null, new int[] { MatroskaDocType.Info.Id }, 422);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Duration.Id, "0.0", null, null, new int[] { MatroskaDocType.Info.Id }, 444);
                // The cast boxes the default as long, one of the two long defaults here;
                // TrackOffset is the other.
                yield return new MatroskaDocMetaElement(MatroskaDocType.DateUTC.Id, (long)0, null, null, new int[] { MatroskaDocType.Info.Id }, 459);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Title.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 469);
                yield return new MatroskaDocMetaElement(MatroskaDocType.MuxingApp.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 480);
                yield return new MatroskaDocMetaElement(MatroskaDocType.WritingApp.Id, "\0", null, null, new int[] { MatroskaDocType.Info.Id }, 491);
                // Cluster's direct children are Timecode, SilentTracks, PrevSize, SimpleBlock,
                // BlockGroup, Position and EncryptedBlock. Entries are not kept together by
                // parent: Position comes after BlockDuration, ReferencePriority, ReferenceBlock
                // and CodecState, which name BlockGroup, and the BlockGroup children Slices and
                // ReferenceFrame come after Position.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Cluster.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 512);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Timecode.Id, 0, null, null, new int[] { MatroskaDocType.Cluster.Id }, 522);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SilentTracks.Id, null, null, null, new int[] { MatroskaDocType.Cluster.Id }, 536);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PrevSize.Id, 0, null, null, new int[] { MatroskaDocType.Cluster.Id }, 553);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SimpleBlock.Id, null, null, null, new int[] { MatroskaDocType.Cluster.Id }, 567);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockGroup.Id, null, null, null, new int[] { MatroskaDocType.Cluster.Id }, 576);
                // BlockAdditions nests three levels: BlockGroup, then BlockAdditions, then
                // BlockMore, then BlockAdditional. BlockMore is the one in that chain with a
                // default, the ulong 1.
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditions.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 601);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockMore.Id, 1UL, null, null, new int[] { MatroskaDocType.BlockAdditions.Id }, 614);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditional.Id, null, null, null, new int[] { MatroskaDocType.BlockMore.Id }, 629);
                // BlockDuration has no default and no bounds. Entries with null in all three value
                // slots still take part in the parent structure.
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockDuration.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 642);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ReferencePriority.Id, 0UL, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 745);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceBlock.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 758);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecState.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 779);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Position.Id, null, null, null, new int[] { MatroskaDocType.Cluster.Id }, 836);
                // Slices holds TimeSlice, and the five entries after TimeSlice name TimeSlice as
                // parent. Each of them defaults to the ulong 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Slices.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 848);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TimeSlice.Id, 0UL, null, null, new int[] { MatroskaDocType.Slices.Id }, 858);
                yield return new MatroskaDocMetaElement(MatroskaDocType.LaceNumber.Id, 0UL, null, null, new int[] { MatroskaDocType.TimeSlice.Id }, 917);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FrameNumber.Id, 0UL, null, null, new int[] { MatroskaDocType.TimeSlice.Id }, 1000);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditionID.Id, 0UL, null, null, new int[] { MatroskaDocType.TimeSlice.Id }, 1061);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Delay.Id, 0UL, null, null, new int[] { MatroskaDocType.TimeSlice.Id }, 1138);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SliceDuration.Id, 0UL, null, null, new int[] { MatroskaDocType.TimeSlice.Id }, 1196);
                // ReferenceFrame is under BlockGroup. ReferenceOffset and ReferenceTimeCode name
                // ReferenceFrame and carry no default or bounds.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceFrame.Id, null, null, null, new int[] { MatroskaDocType.BlockGroup.Id }, 1217);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceOffset.Id, null, null, null, new int[] { MatroskaDocType.ReferenceFrame.Id }, 1248);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ReferenceTimeCode.Id, null, null, null, new int[] { MatroskaDocType.ReferenceFrame.Id }, 1277);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EncryptedBlock.Id, null, null, null, new int[] { MatroskaDocType.Cluster.Id }, 1312);
                // Tracks holds TrackEntry, and TrackEntry is the direct parent of every
                // track-level entry from TrackNumber through ContentEncodings. Its nested groups
                // are TrackTranslate, Video, Audio, TrackOperation, BlockAdditionMapping and
                // ContentEncodings.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Tracks.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 1333);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackEntry.Id, null, null, null, new int[] { MatroskaDocType.Tracks.Id }, 1360);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackNumber.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1398);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackUID.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1440);
                // TrackType is the first entry with bounds. It has no default, and its min of 1
                // and max of 254 are boxed as ulong because of the explicit casts. How the bounds
                // are applied is left to DocMetaElement.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackType.Id, null, (ulong)1UL, (ulong)254UL, new int[] { MatroskaDocType.TrackEntry.Id }, 1481);
                // FlagEnabled, FlagDefault and FlagLacing default to the ulong 1, and FlagForced
                // to the ulong 0. None of the four has bounds.
                yield return new MatroskaDocMetaElement(MatroskaDocType.FlagEnabled.Id, 1UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1509);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FlagDefault.Id, 1UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1528);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FlagForced.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1548);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FlagLacing.Id, 1UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1566);
                yield return new MatroskaDocMetaElement(MatroskaDocType.MinCache.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1587);
                yield return new MatroskaDocMetaElement(MatroskaDocType.MaxCache.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1609);
                yield return new MatroskaDocMetaElement(MatroskaDocType.DefaultDuration.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1629);
                yield return new MatroskaDocMetaElement(MatroskaDocType.DefaultDecodedFieldDuration.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1665);
                // The f suffix boxes this default as the float 1.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTimecodeScale.Id, 1f, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1696);
                // The L suffix boxes this default as a long rather than a ulong.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOffset.Id, 0L, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1736);
                yield return new MatroskaDocMetaElement(MatroskaDocType.MaxBlockAdditionID.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1751);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Name.Id, "\0", null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1777);
                // The default is the three-letter string "eng". ChapLanguage uses the same
                // default, and TagLanguage uses "und".
                yield return new MatroskaDocMetaElement(MatroskaDocType.Language.Id, "eng", null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1810);
                // CodecID defaults to the string "V_VP8", and CodecPrivate to a single zero byte.
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecID.Id, "V_VP8", null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1840);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecPrivate.Id, new byte[] { 0 }, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1865);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecName.Id, "\0", null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1902);
                yield return new MatroskaDocMetaElement(MatroskaDocType.AttachmentLink.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1922);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecDecodeAll.Id, 1UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1956);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOverlay.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1977);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CodecDelay.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 1994);
                yield return new MatroskaDocMetaElement(MatroskaDocType.SeekPreRoll.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2011);
                // TrackTranslate groups three entries. TrackTranslateTrackID defaults to a
                // one-byte array, and the other two default to the boxed int 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslate.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2034);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslateTrackID.Id, new byte[] { 0 }, null, null, new int[] { MatroskaDocType.TrackTranslate.Id }, 2052);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslateCodec.Id, 0, null, null, new int[] { MatroskaDocType.TrackTranslate.Id }, 2067);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackTranslateEditionUID.Id, 0, null, null, new int[] { MatroskaDocType.TrackTranslate.Id }, 2089);
                // Video is the parent of each entry from FlagInterlaced through FrameRate. These
                // are the only entries that carry float bounds and a byte-array default of more
                // than one byte.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Video.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2108);
                // FlagInterlaced, StereoMode, AlphaMode and OldStereoMode share the same setup:
                // default 0, min 0 and max 254, all ulong. Each default sits on its lower bound.
                yield return new MatroskaDocMetaElement(MatroskaDocType.FlagInterlaced.Id, 0UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.Video.Id }, 2129);
                yield return new MatroskaDocMetaElement(MatroskaDocType.StereoMode.Id, 0UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.Video.Id }, 2155);
                yield return new MatroskaDocMetaElement(MatroskaDocType.AlphaMode.Id, 0UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.Video.Id }, 2177);
                yield return new MatroskaDocMetaElement(MatroskaDocType.OldStereoMode.Id, 0UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.Video.Id }, 2197);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelWidth.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2225);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelHeight.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2244);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropBottom.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2264);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropTop.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2285);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropLeft.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2303);
                yield return new MatroskaDocMetaElement(MatroskaDocType.PixelCropRight.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2322);
                yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayWidth.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2342);
                yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayHeight.Id, 0UL, null, null, new int[] { MatroskaDocType.Video.Id }, 2363);
                // DisplayUnit has bounds 0 to 3, and AspectRatioType 0 to 2. Both default to 0, so
                // their defaults sit on the lower bound.
                yield return new MatroskaDocMetaElement(MatroskaDocType.DisplayUnit.Id, 0UL, (ulong)0UL, (ulong)3UL, new int[] { MatroskaDocType.Video.Id }, 2385);
                yield return new MatroskaDocMetaElement(MatroskaDocType.AspectRatioType.Id, 0UL, (ulong)0UL, (ulong)2UL, new int[] { MatroskaDocType.Video.Id }, 2405);
                // The default is a four-byte array with every byte set to 0xFF. Like the other
                // array defaults, it is allocated again on each enumeration.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ColourSpace.Id, new byte[] { 0xff, 0xff, 0xff, 0xff }, null, null, new int[] { MatroskaDocType.Video.Id }, 2431);
                // GammaValue has no default and no upper bound, only a lower bound boxed as the
                // float 0. FrameRate and OutputSamplingFrequency follow the same pattern. Bounds
                // here are floats, while elsewhere they are ulongs, so anything comparing a value
                // with a bound has to handle both boxed types.
                yield return new MatroskaDocMetaElement(MatroskaDocType.GammaValue.Id, null, (float)0f, null, new int[] { MatroskaDocType.Video.Id }, 2450);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FrameRate.Id, null, (float)0f, null, new int[] { MatroskaDocType.Video.Id }, 2466);
                // Audio is the parent of SamplingFrequency, OutputSamplingFrequency, Channels,
                // ChannelPositions and BitDepth.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Audio.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2483);
                // The default is boxed as the float 8000.
                yield return new MatroskaDocMetaElement(MatroskaDocType.SamplingFrequency.Id, (float)8000f, null, null, new int[] { MatroskaDocType.Audio.Id }, 2504);
                yield return new MatroskaDocMetaElement(MatroskaDocType.OutputSamplingFrequency.Id, null, (float)0f, null, new int[] { MatroskaDocType.Audio.Id }, 2527);
                // Channels defaults to 1, which lies inside its ulong bounds of 0 and 254.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Channels.Id, 1UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.Audio.Id }, 2553);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChannelPositions.Id, null, null, null, new int[] { MatroskaDocType.Audio.Id }, 2599);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BitDepth.Id, 0UL, null, null, new int[] { MatroskaDocType.Audio.Id }, 2621);
                // TrackOperation nests two groups. TrackCombinePlanes leads to TrackPlane, which
                // holds TrackPlaneUID and TrackPlaneType. TrackJoinBlocks holds TrackJoinUID.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackOperation.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2641);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackCombinePlanes.Id, null, null, null, new int[] { MatroskaDocType.TrackOperation.Id }, 2660);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlane.Id, null, null, null, new int[] { MatroskaDocType.TrackCombinePlanes.Id }, 2678);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlaneUID.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackPlane.Id }, 2697);
                // TrackPlaneType defaults to 0, with ulong bounds of 0 and 2.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackPlaneType.Id, 0UL, (ulong)0UL, (ulong)2UL, new int[] { MatroskaDocType.TrackPlane.Id }, 2715);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackJoinBlocks.Id, null, null, null, new int[] { MatroskaDocType.TrackOperation.Id }, 2738);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TrackJoinUID.Id, 0UL, null, null, new int[] { MatroskaDocType.TrackJoinBlocks.Id }, 2758);
                // BlockAdditionMapping groups four entries: a ulong value, a "\0" name, a ulong
                // type and a one-byte extra-data array.
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAdditionMapping.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2780);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAddIDValue.Id, 0UL, null, null, new int[] { MatroskaDocType.BlockAdditionMapping.Id }, 2800);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAddIDName.Id, "\0", null, null, new int[] { MatroskaDocType.BlockAdditionMapping.Id }, 2821);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAddIDType.Id, 0UL, null, null, new int[] { MatroskaDocType.BlockAdditionMapping.Id }, 2843);
                yield return new MatroskaDocMetaElement(MatroskaDocType.BlockAddIDExtraData.Id, new byte[] { 0x00 }, null, null, new int[] { MatroskaDocType.BlockAdditionMapping.Id }, 2864);
                // ContentEncodings holds ContentEncoding. ContentEncoding holds three ulong
                // settings and two subgroups, ContentCompression and ContentEncryption. The
                // deepest path in this group runs from TrackEntry through ContentEncodings,
                // ContentEncoding and ContentEncryption to a leaf such as ContentSigHashAlgo.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodings.Id, null, null, null, new int[] { MatroskaDocType.TrackEntry.Id }, 2886);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncoding.Id, null, null, null, new int[] { MatroskaDocType.ContentEncodings.Id }, 2915);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingOrder.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentEncoding.Id }, 2933);
                // ContentEncodingScope defaults to the ulong 1. The other two ContentEncoding
                // settings default to 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingScope.Id, 1UL, null, null, new int[] { MatroskaDocType.ContentEncoding.Id }, 2952);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncodingType.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentEncoding.Id }, 3015);
                // ContentCompression holds ContentCompAlgo, which defaults to 0, and
                // ContentCompSettings, which has no default.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompression.Id, null, null, null, new int[] { MatroskaDocType.ContentEncoding.Id }, 3036);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompAlgo.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentCompression.Id }, 3055);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentCompSettings.Id, null, null, null, new int[] { MatroskaDocType.ContentCompression.Id }, 3076);
                // All seven entries after ContentEncryption name it as their parent, including the
                // signature entries. Only ContentEncAlgo, ContentSigAlgo and ContentSigHashAlgo
                // have defaults.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncryption.Id, null, null, null, new int[] { MatroskaDocType.ContentEncoding.Id }, 3107);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncAlgo.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3126);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncKeyID.Id, null, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3148);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentEncAESSettings.Id, null, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3172);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSignature.Id, null, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3200);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigKeyID.Id, null, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3226);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigAlgo.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3250);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ContentSigHashAlgo.Id, 0UL, null, null, new int[] { MatroskaDocType.ContentEncryption.Id }, 3275);
                // The cue chain is the deepest here: Segment, Cues, CuePoint, CueTrackPositions,
                // CueReference, then a leaf such as CueRefTime. That makes six ids from EBML's
                // child down to the leaf.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Cues.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 3297);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CuePoint.Id, null, null, null, new int[] { MatroskaDocType.Cues.Id }, 3324);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueTime.Id, 0UL, null, null, new int[] { MatroskaDocType.CuePoint.Id }, 3345);
                // CueTrackPositions holds four ulong entries and the CueReference group. Each of
                // the four defaults to 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueTrackPositions.Id, null, null, null, new int[] { MatroskaDocType.CuePoint.Id }, 3363);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueTrack.Id, 0UL, null, null, new int[] { MatroskaDocType.CueTrackPositions.Id }, 3393);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueClusterPosition.Id, 0UL, null, null, new int[] { MatroskaDocType.CueTrackPositions.Id }, 3414);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueDuration.Id, 0UL, null, null, new int[] { MatroskaDocType.CueTrackPositions.Id }, 3449);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueRelativePosition.Id, 0UL, null, null, new int[] { MatroskaDocType.CueTrackPositions.Id }, 3474);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueReference.Id, null, null, null, new int[] { MatroskaDocType.CueTrackPositions.Id }, 3506);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefTime.Id, 0UL, null, null, new int[] { MatroskaDocType.CueReference.Id }, 3524);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefCluster.Id, 0UL, null, null, new int[] { MatroskaDocType.CueReference.Id }, 3548);
                // CueRefNumber defaults to the ulong 1, while its three siblings under
                // CueReference default to 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefNumber.Id, 1UL, null, null, new int[] { MatroskaDocType.CueReference.Id }, 3574);
                yield return new MatroskaDocMetaElement(MatroskaDocType.CueRefCodecState.Id, 0UL, null, null, new int[] { MatroskaDocType.CueReference.Id }, 3598);
                // Attachments holds AttachedFile, which holds six entries. Three have "\0" string
                // defaults, two have one-byte array defaults, and FileUID defaults to the ulong 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Attachments.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 3633);
                yield return new MatroskaDocMetaElement(MatroskaDocType.AttachedFile.Id, null, null, null, new int[] { MatroskaDocType.Attachments.Id }, 3656);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileDescription.Id, "\0", null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3672);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileName.Id, "\0", null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3704);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileMimeType.Id, "\0", null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3737);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileData.Id, new byte[] { 0x00 }, null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3771);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileUID.Id, 0UL, null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3804);
                yield return new MatroskaDocMetaElement(MatroskaDocType.FileReferral.Id, new byte[] { 0x00 }, null, null, new int[] { MatroskaDocType.AttachedFile.Id }, 3829);
                // Chapters holds EditionEntry. EditionEntry holds EditionUID, three edition flags
                // that default to 0, and ChapterAtom.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Chapters.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 3849);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EditionEntry.Id, null, null, null, new int[] { MatroskaDocType.Chapters.Id }, 3874);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EditionUID.Id, 0UL, null, null, new int[] { MatroskaDocType.EditionEntry.Id }, 3895);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagHidden.Id, 0UL, null, null, new int[] { MatroskaDocType.EditionEntry.Id }, 3914);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagDefault.Id, 0UL, null, null, new int[] { MatroskaDocType.EditionEntry.Id }, 3939);
                yield return new MatroskaDocMetaElement(MatroskaDocType.EditionFlagOrdered.Id, 0UL, null, null, new int[] { MatroskaDocType.EditionEntry.Id }, 3973);
                // ChapterAtom lists two parents, EditionEntry and itself, so chapters can nest to
                // any depth: a ChapterAtom under an EditionEntry, another under that one, and so
                // on. The entries after it name only ChapterAtom, so they attach at whatever level
                // the enclosing ChapterAtom sits.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterAtom.Id, null, null, null, new int[] { MatroskaDocType.EditionEntry.Id, MatroskaDocType.ChapterAtom.Id }, 3999);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterUID.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4021);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterStringUID.Id, "\0", null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4040);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTimeStart.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4064);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTimeEnd.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4084);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterFlagHidden.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4102);
                // ChapterFlagEnabled defaults to the ulong 1, while ChapterFlagHidden just above
                // it defaults to 0.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterFlagEnabled.Id, 1UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4123);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterSegmentUID.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4146);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterSegmentEditionUID.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4174);
                // ChapterPhysicalEquiv defaults to 0, with ulong bounds of 0 and 254.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterPhysicalEquiv.Id, 0UL, (ulong)0UL, (ulong)254UL, new int[] { MatroskaDocType.ChapterAtom.Id }, 4212);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTrack.Id, null, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4225);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterTrackNumber.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapterTrack.Id }, 4246);
                // ChapterDisplay holds ChapString, ChapLanguage and ChapCountry. ChapCountry has
                // no default.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapterDisplay.Id, null, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4270);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapString.Id, "\0", null, null, new int[] { MatroskaDocType.ChapterDisplay.Id }, 4313);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapLanguage.Id, "eng", null, null, new int[] { MatroskaDocType.ChapterDisplay.Id }, 4348);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapCountry.Id, null, null, null, new int[] { MatroskaDocType.ChapterDisplay.Id }, 4380);
                // ChapProcess holds ChapProcessCodecID, ChapProcessPrivate and ChapProcessCommand.
                // ChapProcessCommand in turn holds ChapProcessTime, whose default is the int 0,
                // and ChapProcessData, whose default is a one-byte array.
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcess.Id, null, null, null, new int[] { MatroskaDocType.ChapterAtom.Id }, 4438);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessCodecID.Id, 0UL, null, null, new int[] { MatroskaDocType.ChapProcess.Id }, 4464);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessPrivate.Id, null, null, null, new int[] { MatroskaDocType.ChapProcess.Id }, 4482);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessCommand.Id, null, null, null, new int[] { MatroskaDocType.ChapProcess.Id }, 4509);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessTime.Id, 0, null, null, new int[] { MatroskaDocType.ChapProcessCommand.Id }, 4529);
                yield return new MatroskaDocMetaElement(MatroskaDocType.ChapProcessData.Id, new byte[] { 0x00 }, null, null, new int[] { MatroskaDocType.ChapProcessCommand.Id }, 4553);
                // Tags holds Tag. Tag holds Targets and SimpleTag.
                yield return new MatroskaDocMetaElement(MatroskaDocType.Tags.Id, null, null, null, new int[] { MatroskaDocType.Segment.Id }, 4579);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Tag.Id, null, null, null, new int[] { MatroskaDocType.Tags.Id }, 4599);
                yield return new MatroskaDocMetaElement(MatroskaDocType.Targets.Id, null, null, null, new int[] { MatroskaDocType.Tag.Id }, 4619);
                // The long literal 50 is cast to ulong before boxing, so the default unboxes only
                // as the ulong 50.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TargetTypeValue.Id, (ulong)50L, null, null, new int[] { MatroskaDocType.Targets.Id }, 4634);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TargetType.Id, "\0", null, null, new int[] { MatroskaDocType.Targets.Id }, 4654);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagTrackUID.Id, 0UL, null, null, new int[] { MatroskaDocType.Targets.Id }, 4667);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagEditionUID.Id, 0UL, null, null, new int[] { MatroskaDocType.Targets.Id }, 4686);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagChapterUID.Id, 0UL, null, null, new int[] { MatroskaDocType.Targets.Id }, 4705);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagAttachmentUID.Id, 0UL, null, null, new int[] { MatroskaDocType.Targets.Id }, 4727);
                // SimpleTag lists Tag and itself as parents, so tags can nest like ChapterAtom: a
                // SimpleTag under a Tag, then another under that SimpleTag. TagName through
                // TagBinary name only SimpleTag and attach at any level.
                yield return new MatroskaDocMetaElement(MatroskaDocType.SimpleTag.Id, null, null, null, new int[] { MatroskaDocType.Tag.Id, MatroskaDocType.SimpleTag.Id }, 4752);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagName.Id, "\0", null, null, new int[] { MatroskaDocType.SimpleTag.Id }, 4765);
                // TagLanguage defaults to "und", unlike the "eng" default on Language and
                // ChapLanguage.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagLanguage.Id, "und", null, null, new int[] { MatroskaDocType.SimpleTag.Id }, 4787);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagDefault.Id, 1UL, null, null, new int[] { MatroskaDocType.SimpleTag.Id }, 4812);
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagString.Id, "\0", null, null, new int[] { MatroskaDocType.SimpleTag.Id }, 4835);
                // TagBinary is the last record. Once it is yielded, the iterator finishes and
                // enumeration ends.
                yield return new MatroskaDocMetaElement(MatroskaDocType.TagBinary.Id, new byte[] { 0x00 }, null, null, new int[] { MatroskaDocType.SimpleTag.Id }, 4859);
            }
        }
    }
}
