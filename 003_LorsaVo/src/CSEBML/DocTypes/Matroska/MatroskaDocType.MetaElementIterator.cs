/*
 * Hands out a fixed table of MatroskaDocMetaElement descriptions one at a time, and acts as both
 * the sequence and its cursor. The integer field state records which entry comes next. Each
 * MoveNext call reads it, builds that entry into current, stores the following state and returns
 * true, so states 0 through 201 yield 202 entries in a fixed order and state 202 ends the run. The
 * call in state 0 also fills three instance predicate fields from static delegate caches on
 * MatroskaDocType that are created on first use, and later entries read those fields, so a run
 * must begin at state 0 for them to be set. Each entry gets an int, two decoded strings, an
 * optional third value, an optional Predicate<object> and, in every state but 0, an array of Id
 * values read from other static members of MatroskaDocType.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LorsaVo.CSEBML.DocTypes.Matroska {
    public partial class MatroskaDocType:EBMLDocType {
        private sealed partial class MetaElementIterator:IEnumerable<MatroskaDocMetaElement>,IEnumerator<MatroskaDocMetaElement>,IEnumerable,IEnumerator,IDisposable {
            /// <summary>
            /// The attribute keeps the debugger from stepping into the constructor. The caller
            /// chooses the starting state rather than the constructor fixing it at 0. States only
            /// move forward, so state 0 runs only when the iterator starts there. A start at any
            /// later state skips the step that fills nonZeroCheck, positiveCheck and flagCheck, and
            /// entries built from those fields get whatever the fields held before MoveNext ran.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
            public MetaElementIterator(int state) {
                // Values 0 to 202 select a case in MoveNext. Any other value, including -1, falls
                // to default and makes MoveNext return false at once.
                this.state=state;
                // Records the ManagedThreadId of the thread that runs the constructor. It is taken
                // once, here, and MoveNext neither reads nor changes it.
                this.initialThreadId=System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// Implemented explicitly, so it is reached through an IEnumerator reference, which is
            /// how foreach drives it. Each true result means current has just been replaced by a
            /// new entry. A false result leaves current as the last true call set it, so after a
            /// full run current still holds the 202nd entry.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext() {
                // Takes a snapshot of state before the switch, because every case overwrites the
                // field in its first statement and the dispatch must use the value from before
                // that write.
                int currentState=this.state;
                // When the run starts at 0, the case label equals the number of entries already
                // produced, so an entry's position is its label plus one. For example, case 37
                // builds the 38th entry and case 201 builds the 202nd.
                switch(currentState) {
                    // Runs only on the first call of a run that starts at 0, because no case
                    // stores 0 back into state. Before building the first entry it sets up the
                    // three shared predicates that later cases read through instance fields.
                    case 0: {
                        // Setting state to -1 before any other work means that if delegate
                        // creation, Decode or the MatroskaDocMetaElement constructor throws, the
                        // iterator is left finished. Later MoveNext calls then reach default and
                        // return false instead of retrying this case.
                        this.state=-1;
                        // The delegate for IsNonZero is created only while the static cache is
                        // null, so later iterators reuse one Predicate instance instead of
                        // allocating a new one each time. There is no lock: two threads that reach
                        // this together may each create a delegate, and the cache keeps the one
                        // assigned last.
                        if(MatroskaDocType.nonZeroCheckCache==null) {
                            MatroskaDocType.nonZeroCheckCache=new Predicate<object>(MatroskaDocType.IsNonZero);
                        }
                        // Copies the cached delegate into this instance. Cases such as 64, 65, 74,
                        // 89 and 139 pass this.nonZeroCheck and do not read the static cache
                        // again.
                        this.nonZeroCheck=MatroskaDocType.nonZeroCheckCache;
                        // The same create-once pattern for IsPositive. The delegate is later read
                        // through this.positiveCheck, for example in cases 66, 100, 103 and 172.
                        if(MatroskaDocType.positiveCheckCache==null) {
                            MatroskaDocType.positiveCheckCache=new Predicate<object>(MatroskaDocType.IsPositive);
                        }
                        this.positiveCheck=MatroskaDocType.positiveCheckCache;
                        // The same create-once pattern for IsFlag. The instance copy
                        // this.flagCheck is attached later in cases such as 78, 85, 163 and 199.
                        if(MatroskaDocType.flagCheckCache==null) {
                            MatroskaDocType.flagCheckCache=new Predicate<object>(MatroskaDocType.IsFlag);
                        }
                        this.flagCheck=MatroskaDocType.flagCheckCache;
                        // The first entry is the only one that passes null as the Id array
                        // argument; every later case passes a new array with at least one Id. It
                        // also passes null for the third and fourth arguments.
                        this.current=new MatroskaDocMetaElement(408125543,EncodedStrings.Decode(298435324),null,null,null,EncodedStrings.Decode(298434828));
                        // Pointing state at 1 is the only way case 1 is reached. Returning true
                        // tells the caller that current now holds a fresh entry.
                        this.state=1;
                        return true;
                    }
                    // The second entry, and the first of eight entries whose array holds just
                    // Segment.Id. The others are in cases 5, 23, 53, 135, 150, 160 and 187.
                    case 1:
                        // As in every later case, state becomes -1 first. If reading Segment.Id or
                        // decoding a string throws, the run ends instead of repeating this step on
                        // the next call.
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(290298740,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298434948));
                        // Each case names its successor explicitly. Changing one of these stored
                        // values skips or repeats entries and shifts the position of every entry
                        // after it.
                        this.state=2;
                        return true;
                    // The third entry. Its second argument uses code 298435324, the same code the
                    // first entry passes, and its array holds SeekHead.Id. Both the third and
                    // fourth arguments are null.
                    case 2:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(19899,EncodedStrings.Decode(298435324),null,null,
                                                           new int[] {
                                                               MatroskaDocType.SeekHead.Id
                                                           },EncodedStrings.Decode(298435019));
                        this.state=3;
                        return true;
                    // The fourth entry. It and case 4 are the only two entries that list Seek.Id,
                    // and both pass code 298435058 as the second argument. They differ in their
                    // first int, 21419 against 21420, and in their closing string.
                    case 3:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21419,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Seek.Id
                                                           },EncodedStrings.Decode(298434562));
                        this.state=4;
                        return true;
                    // The fifth entry and the second of the Seek.Id pair. It depends on case 3
                    // only through the state value that case stored.
                    case 4:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21420,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Seek.Id
                                                           },EncodedStrings.Decode(298434633));
                        this.state=5;
                        return true;
                    // The sixth entry, a Segment.Id-only entry. From case 6 to case 22, every
                    // entry lists Info.Id except the three ChapterTranslate.Id entries in cases 14
                    // to 16.
                    case 5:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(357149030,EncodedStrings.Decode(298435324),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298434705));
                        this.state=6;
                        return true;
                    // The seventh entry. It is the first to attach a predicate read straight from
                    // a static cache rather than from the instance fields that case 0 fills.
                    case 6:
                        this.state=-1;
                        // Creates the IsValidSegmentUid delegate on first use only. It is never
                        // copied into an instance field, so the constructor call below reads the
                        // static cache again.
                        if(MatroskaDocType.segmentUidCheckCache==null) {
                            MatroskaDocType.segmentUidCheckCache=new Predicate<object>(MatroskaDocType.IsValidSegmentUid);
                        }
                        this.current=new MatroskaDocMetaElement(29604,EncodedStrings.Decode(298434798),null,MatroskaDocType.segmentUidCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.Info.Id
                                                               },EncodedStrings.Decode(298434814));
                        this.state=7;
                        return true;
                    // The eighth entry. All seven entries in cases 7 to 13 list Info.Id and pass
                    // null for both the third and fourth arguments.
                    case 7:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(29572,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438483));
                        this.state=8;
                        return true;
                    // The ninth entry. Cases 7 to 11 all pass code 298434798 as the second
                    // argument, so these five entries differ only in their first int and closing
                    // string.
                    case 8:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3979555,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438531));
                        this.state=9;
                        return true;
                    // The tenth entry. A new int[] is built on each call, so no two entries share
                    // an array instance, even where the contents match as they do here.
                    case 9:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3965867,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438618));
                        this.state=10;
                        return true;
                    // The eleventh entry, with Info.Id in its own array and nothing in the third
                    // or fourth argument.
                    case 10:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(4110627,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438171));
                        this.state=11;
                        return true;
                    // The twelfth entry, and the last of the five Info.Id entries that pass code
                    // 298434798 as the second argument.
                    case 11:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(4096955,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438238));
                        this.state=12;
                        return true;
                    // The thirteenth entry. The second argument changes to code 298438299, which
                    // cases 13 and 14 also pass.
                    case 12:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17476,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298438315));
                        this.state=13;
                        return true;
                    // The fourteenth entry and the last Info.Id entry before the
                    // ChapterTranslate.Id group. The Info.Id run resumes at case 17.
                    case 13:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26916,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437901));
                        this.state=14;
                        return true;
                    // The fifteenth entry, and the first of three whose array holds
                    // ChapterTranslate.Id. Cases 81 to 83 repeat the same argument layout with
                    // TrackTranslate.Id.
                    case 14:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(27132,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterTranslate.Id
                                                           },EncodedStrings.Decode(298437969));
                        this.state=15;
                        return true;
                    // The sixteenth entry. Its closing string uses code 298438136, which case 82
                    // also passes, so whatever that code decodes to appears in both entries.
                    case 15:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(27071,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterTranslate.Id
                                                           },EncodedStrings.Decode(298438136));
                        this.state=16;
                        return true;
                    // The seventeenth entry and the last ChapterTranslate.Id entry. State 17 goes
                    // back to Info.Id.
                    case 16:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(27045,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterTranslate.Id
                                                           },EncodedStrings.Decode(298437681));
                        this.state=17;
                        return true;
                    // The eighteenth entry and the first with a non-null third argument, the ulong
                    // literal 1000000UL. The UL suffix fixes its type; written as 1000000, it
                    // would be passed as an int.
                    case 17:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2807729,EncodedStrings.Decode(298435058),1000000UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437813));
                        this.state=18;
                        return true;
                    // The nineteenth entry. It attaches IsValidDuration through its own static
                    // cache, which is filled once in the same way as case 6.
                    case 18:
                        this.state=-1;
                        // The null test means every iterator after the first reuses one
                        // IsValidDuration delegate. As in case 6, the static field is read again
                        // directly in the constructor call.
                        if(MatroskaDocType.durationCheckCache==null) {
                            MatroskaDocType.durationCheckCache=new Predicate<object>(MatroskaDocType.IsValidDuration);
                        }
                        this.current=new MatroskaDocMetaElement(17545,EncodedStrings.Decode(298437415),null,MatroskaDocType.durationCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.Info.Id
                                                               },EncodedStrings.Decode(298437431));
                        this.state=19;
                        return true;
                    // The twentieth entry. It shares the second-argument code 298437415 with case
                    // 18 but carries no predicate.
                    case 19:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17505,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437503));
                        this.state=20;
                        return true;
                    // The 21st entry, with Info.Id and null for both the third and fourth
                    // arguments. The Info.Id run ends two cases later.
                    case 20:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(31657,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437557));
                        this.state=21;
                        return true;
                    // The 22nd entry. Its second argument reuses code 298435058, which first
                    // appears in case 3.
                    case 21:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(19840,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437608));
                        this.state=22;
                        return true;
                    // The 23rd entry and the last that lists Info.Id. The next state moves to a
                    // Segment.Id-only entry.
                    case 22:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(22337,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Info.Id
                                                           },EncodedStrings.Decode(298437139));
                        this.state=23;
                        return true;
                    // The 24th entry, the third Segment.Id-only entry. Its second-argument code
                    // 298434932 matches case 1.
                    case 23:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(524531317,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298437185));
                        this.state=24;
                        return true;
                    // The 25th entry and the first listing Cluster.Id. Cluster.Id appears again in
                    // cases 25, 27 to 30 and 52, and case 26 lists SilentTracks.Id between them.
                    case 24:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(231,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298437276));
                        this.state=25;
                        return true;
                    // The 26th entry, with a Cluster.Id array and the second-argument code
                    // 298434798 also used in the Info.Id run.
                    case 25:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(22612,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298437341));
                        this.state=26;
                        return true;
                    // The 27th entry, the only one in the table that lists SilentTracks.Id.
                    case 26:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(22743,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.SilentTracks.Id
                                                           },EncodedStrings.Decode(298436977));
                        this.state=27;
                        return true;
                    // The 28th entry. It returns to Cluster.Id after the single SilentTracks.Id
                    // entry, and the next three entries keep it.
                    case 27:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(167,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298436611));
                        this.state=28;
                        return true;
                    // The 29th entry, with Cluster.Id and neither a third value nor a predicate.
                    case 28:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(171,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298436765));
                        this.state=29;
                        return true;
                    // The 30th entry. Its second argument uses code 298436832, which no other case
                    // passes.
                    case 29:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(163,EncodedStrings.Decode(298436832),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298436848));
                        this.state=30;
                        return true;
                    // The 31st entry and the last Cluster.Id entry before the BlockGroup.Id run
                    // that starts at case 31.
                    case 30:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(160,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298440603));
                        this.state=31;
                        return true;
                    // The 32nd entry, and the first listing BlockGroup.Id. BlockGroup.Id appears
                    // again in cases 32, 33, 37 to 42 and 49.
                    case 31:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(161,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298440208));
                        this.state=32;
                        return true;
                    // The 33rd entry. Its second-argument code 298440349 recurs often, for example
                    // in cases 45 to 49 and 115 to 119.
                    case 32:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(162,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298440365));
                        this.state=33;
                        return true;
                    // The 34th entry, with BlockGroup.Id and null for both the third and fourth
                    // arguments.
                    case 33:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(30113,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439973));
                        this.state=34;
                        return true;
                    // The 35th entry, the only one that lists BlockAdditions.Id.
                    case 34:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(166,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockAdditions.Id
                                                           },EncodedStrings.Decode(298440148));
                        this.state=35;
                        return true;
                    // The 36th entry. It pairs the third argument 1UL with the IsValidBlockAddId
                    // predicate, which comes from its own static cache.
                    case 35:
                        this.state=-1;
                        // Fills the IsValidBlockAddId cache on first use. Later iterators and
                        // later passes through this case reuse the stored delegate.
                        if(MatroskaDocType.blockAddIdCheckCache==null) {
                            MatroskaDocType.blockAddIdCheckCache=new Predicate<object>(MatroskaDocType.IsValidBlockAddId);
                        }
                        this.current=new MatroskaDocMetaElement(238,EncodedStrings.Decode(298438120),1UL,MatroskaDocType.blockAddIdCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.BlockMore.Id
                                                               },EncodedStrings.Decode(298439707));
                        this.state=36;
                        return true;
                    // The 37th entry, the second of the two that list BlockMore.Id, this one
                    // without a third value or predicate.
                    case 36:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(165,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockMore.Id
                                                           },EncodedStrings.Decode(298439758));
                        this.state=37;
                        return true;
                    // The 38th entry. Its third argument is a decoded string (code 298439810)
                    // rather than a number, so whatever receives that argument has to accept both
                    // strings and numbers.
                    case 37:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(155,EncodedStrings.Decode(298437415),EncodedStrings.Decode(298439810),null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439831));
                        this.state=38;
                        return true;
                    // The 39th entry. Its third argument is 0UL, a boxed zero rather than null, so
                    // it is a distinct value from the null that neighbouring entries pass.
                    case 38:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(250,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439205));
                        this.state=39;
                        return true;
                    // The 40th entry, with BlockGroup.Id and null for both the third and fourth
                    // arguments.
                    case 39:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(251,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439399));
                        this.state=40;
                        return true;
                    // The 41st entry, with second-argument code 298440349 and no predicate.
                    case 40:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(253,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439015));
                        this.state=41;
                        return true;
                    // The 42nd entry. Its second-argument code 298439116 is shared only with case
                    // 144.
                    case 41:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(164,EncodedStrings.Decode(298439116),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298439132));
                        this.state=42;
                        return true;
                    // The 43rd entry and the last of the BlockGroup.Id run that began at case 37.
                    case 42:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(142,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298438761));
                        this.state=43;
                        return true;
                    // The 44th entry, the only one listing Slices.Id. Five TimeSlice.Id entries
                    // follow it.
                    case 43:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(232,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Slices.Id
                                                           },EncodedStrings.Decode(298438796));
                        this.state=44;
                        return true;
                    // The 45th entry, and the first of five TimeSlice.Id entries in cases 44 to
                    // 48. Each of the five passes 0UL as the third argument and no predicate.
                    case 44:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(204,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TimeSlice.Id
                                                           },EncodedStrings.Decode(298442615));
                        this.state=45;
                        return true;
                    // The 46th entry. From here to case 48 the second argument is code 298440349,
                    // where case 44 used 298437415.
                    case 45:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(205,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TimeSlice.Id
                                                           },EncodedStrings.Decode(298442394));
                        this.state=46;
                        return true;
                    // The 47th entry. Its first int, 203, is lower than the 205 in case 45, so the
                    // table is not sorted by that value.
                    case 46:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(203,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TimeSlice.Id
                                                           },EncodedStrings.Decode(298442002));
                        this.state=47;
                        return true;
                    // The 48th entry, with TimeSlice.Id and 0UL.
                    case 47:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(206,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TimeSlice.Id
                                                           },EncodedStrings.Decode(298442069));
                        this.state=48;
                        return true;
                    // The 49th entry and the last TimeSlice.Id entry. The next state returns to
                    // BlockGroup.Id.
                    case 48:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(207,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TimeSlice.Id
                                                           },EncodedStrings.Decode(298442119));
                        this.state=49;
                        return true;
                    // The 50th entry. Its closing string uses code 298442188, which cases 50, 51
                    // and 115 to 119 also pass, so these eight entries end with the same decoded
                    // text.
                    case 49:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(200,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.BlockGroup.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=50;
                        return true;
                    // The 51st entry, the first of two listing ReferenceFrame.Id. Its
                    // second-argument code 298442223 is also passed by cases 51 and 147.
                    case 50:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(201,EncodedStrings.Decode(298442223),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ReferenceFrame.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=51;
                        return true;
                    // The 52nd entry. It is built from the same codes as case 50 and differs only
                    // in its first int, 202 instead of 201.
                    case 51:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(202,EncodedStrings.Decode(298442223),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ReferenceFrame.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=52;
                        return true;
                    // The 53rd entry, listing Cluster.Id once more. Its second-argument code
                    // 298442239 is also used by cases 76 and 77.
                    case 52:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(175,EncodedStrings.Decode(298442239),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cluster.Id
                                                           },EncodedStrings.Decode(298441743));
                        this.state=53;
                        return true;
                    // The 54th entry, a Segment.Id-only entry that comes before the Tracks.Id and
                    // TrackEntry.Id entries.
                    case 53:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(374648427,EncodedStrings.Decode(298434932),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298441858));
                        this.state=54;
                        return true;
                    // The 55th entry, the only one that lists Tracks.Id.
                    case 54:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(174,EncodedStrings.Decode(298435324),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Tracks.Id
                                                           },EncodedStrings.Decode(298441925));
                        this.state=55;
                        return true;
                    // The 56th entry. It starts a run of seven TrackEntry.Id entries, cases 55 to
                    // 61, each of which takes a predicate from its own static cache.
                    case 55:
                        this.state=-1;
                        // Fills the IsValidTrackNumber cache on first use. Like the caches in
                        // cases 56 to 61, it is read straight from the static field instead of
                        // through an instance copy.
                        if(MatroskaDocType.trackNumberCheckCache==null) {
                            MatroskaDocType.trackNumberCheckCache=new Predicate<object>(MatroskaDocType.IsValidTrackNumber);
                        }
                        this.current=new MatroskaDocMetaElement(215,EncodedStrings.Decode(298435058),null,MatroskaDocType.trackNumberCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441968));
                        this.state=56;
                        return true;
                    // The 57th entry, with the IsValidTrackUid predicate and a null third
                    // argument.
                    case 56:
                        this.state=-1;
                        // Creates the IsValidTrackUid delegate only while the cache is null, so
                        // the same delegate is reused afterwards.
                        if(MatroskaDocType.trackUidCheckCache==null) {
                            MatroskaDocType.trackUidCheckCache=new Predicate<object>(MatroskaDocType.IsValidTrackUid);
                        }
                        this.current=new MatroskaDocMetaElement(29637,EncodedStrings.Decode(298435058),null,MatroskaDocType.trackUidCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441601));
                        this.state=57;
                        return true;
                    // The 58th entry, with the IsValidTrackType predicate stored in the same
                    // create-once cache pattern.
                    case 57:
                        this.state=-1;
                        if(MatroskaDocType.trackTypeCheckCache==null) {
                            MatroskaDocType.trackTypeCheckCache=new Predicate<object>(MatroskaDocType.IsValidTrackType);
                        }
                        this.current=new MatroskaDocMetaElement(131,EncodedStrings.Decode(298435058),null,MatroskaDocType.trackTypeCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441222));
                        this.state=58;
                        return true;
                    // The 59th entry. It passes the third argument 1UL with IsValidFlagEnabled,
                    // and its second-argument code 298441373 is shared only with case 85.
                    case 58:
                        this.state=-1;
                        if(MatroskaDocType.flagEnabledCheckCache==null) {
                            MatroskaDocType.flagEnabledCheckCache=new Predicate<object>(MatroskaDocType.IsValidFlagEnabled);
                        }
                        this.current=new MatroskaDocMetaElement(185,EncodedStrings.Decode(298441373),1UL,MatroskaDocType.flagEnabledCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441389));
                        this.state=59;
                        return true;
                    // The 60th entry, which pairs 1UL with IsValidFlagDefault.
                    case 59:
                        this.state=-1;
                        if(MatroskaDocType.flagDefaultCheckCache==null) {
                            MatroskaDocType.flagDefaultCheckCache=new Predicate<object>(MatroskaDocType.IsValidFlagDefault);
                        }
                        this.current=new MatroskaDocMetaElement(136,EncodedStrings.Decode(298435058),1UL,MatroskaDocType.flagDefaultCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441413));
                        this.state=60;
                        return true;
                    // The 61st entry. It pairs 0UL with IsValidFlagForced, whereas cases 58, 59
                    // and 61 pass 1UL.
                    case 60:
                        this.state=-1;
                        if(MatroskaDocType.flagForcedCheckCache==null) {
                            MatroskaDocType.flagForcedCheckCache=new Predicate<object>(MatroskaDocType.IsValidFlagForced);
                        }
                        this.current=new MatroskaDocMetaElement(21930,EncodedStrings.Decode(298435058),0UL,MatroskaDocType.flagForcedCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298441037));
                        this.state=61;
                        return true;
                    // The 62nd entry and the last of the seven with a dedicated cached predicate.
                    // It passes 1UL with IsValidFlagLacing.
                    case 61:
                        this.state=-1;
                        if(MatroskaDocType.flagLacingCheckCache==null) {
                            MatroskaDocType.flagLacingCheckCache=new Predicate<object>(MatroskaDocType.IsValidFlagLacing);
                        }
                        this.current=new MatroskaDocMetaElement(156,EncodedStrings.Decode(298435058),1UL,MatroskaDocType.flagLacingCheckCache,
                                                               new int[] {
                                                                   MatroskaDocType.TrackEntry.Id
                                                               },EncodedStrings.Decode(298440819));
                        this.state=62;
                        return true;
                    // The 63rd entry, with 0UL as the third argument and no predicate.
                    case 62:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28135,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298440883));
                        this.state=63;
                        return true;
                    // The 64th entry, which supplies only the Id array and the two strings.
                    case 63:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28152,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444612));
                        this.state=64;
                        return true;
                    // The 65th entry and the first to read this.nonZeroCheck. It relies on case 0
                    // having run on this instance to fill that field.
                    case 64:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2352003,EncodedStrings.Decode(298437415),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444747));
                        this.state=65;
                        return true;
                    // The 66th entry, using nonZeroCheck again. Its second-argument code 298444788
                    // is used nowhere else.
                    case 65:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2313850,EncodedStrings.Decode(298444788),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444292));
                        this.state=66;
                        return true;
                    // The 67th entry. The third argument is the float 1f, not a ulong, and the
                    // predicate is this.positiveCheck. Keep the f suffix, because a bare 1 would
                    // be an int.
                    case 66:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2306383,EncodedStrings.Decode(298438120),1f,this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444438));
                        this.state=67;
                        return true;
                    // The 68th entry. Its third argument, 0L, is the only signed long in the
                    // table; every other integer third argument has the UL suffix.
                    case 67:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21375,EncodedStrings.Decode(298440349),0L,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444086));
                        this.state=68;
                        return true;
                    // The 69th entry, with 0UL and no predicate.
                    case 68:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21998,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444207));
                        this.state=69;
                        return true;
                    // The 70th entry, with TrackEntry.Id and null for both the third and fourth
                    // arguments.
                    case 69:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21358,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443777));
                        this.state=70;
                        return true;
                    // The 71st entry. Its third argument is the decoded string for code 298443812,
                    // the same code that case 179 passes in that position.
                    case 70:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2274716,EncodedStrings.Decode(298437415),EncodedStrings.Decode(298443812),null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443838));
                        this.state=71;
                        return true;
                    // The 72nd entry, with TrackEntry.Id and only the two strings.
                    case 71:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(134,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443912));
                        this.state=72;
                        return true;
                    // The 73rd entry, with second-argument code 298437415 and no predicate.
                    case 72:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25506,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443970));
                        this.state=73;
                        return true;
                    // The 74th entry, with TrackEntry.Id and neither a third value nor a
                    // predicate.
                    case 73:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2459272,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444030));
                        this.state=74;
                        return true;
                    // The 75th entry. It attaches this.nonZeroCheck with a null third argument.
                    case 74:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(29766,EncodedStrings.Decode(298434798),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443554));
                        this.state=75;
                        return true;
                    // The 76th entry. Entries with a null predicate, like this one, do not read
                    // the fields that case 0 fills, so they come out the same whatever state the
                    // iterator started in.
                    case 75:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3839639,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443629));
                        this.state=76;
                        return true;
                    // The 77th entry. Its second-argument code 298442239 matches cases 52 and 77.
                    case 76:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3883072,EncodedStrings.Decode(298442239),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443666));
                        this.state=77;
                        return true;
                    // The 78th entry. Apart from its first int and closing string, it has the same
                    // argument pattern as case 76.
                    case 77:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2536000,EncodedStrings.Decode(298442239),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443736));
                        this.state=78;
                        return true;
                    // The 79th entry and the first use of this.flagCheck, paired with 1UL. Its
                    // second-argument code 298443766 is also passed by case 146.
                    case 78:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(170,EncodedStrings.Decode(298443766),1UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443270));
                        this.state=79;
                        return true;
                    // The 80th entry, with TrackEntry.Id and second-argument code 298438299.
                    case 79:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28587,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443331));
                        this.state=80;
                        return true;
                    // The 81st entry, the last TrackEntry.Id entry before the three
                    // TrackTranslate.Id entries.
                    case 80:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26148,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298443160));
                        this.state=81;
                        return true;
                    // The 82nd entry, and the first of three listing TrackTranslate.Id. The trio
                    // uses the same second-argument codes as cases 14 to 16.
                    case 81:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26364,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackTranslate.Id
                                                           },EncodedStrings.Decode(298443204));
                        this.state=82;
                        return true;
                    // The 83rd entry. It passes the same second and closing codes as case 15, so
                    // it differs from that entry only in its first int and its Id array.
                    case 82:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26303,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackTranslate.Id
                                                           },EncodedStrings.Decode(298438136));
                        this.state=83;
                        return true;
                    // The 84th entry and the last TrackTranslate.Id entry.
                    case 83:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26277,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackTranslate.Id
                                                           },EncodedStrings.Decode(298442840));
                        this.state=84;
                        return true;
                    // The 85th entry, with TrackEntry.Id. It leads into the Video.Id entries in
                    // cases 85 to 101.
                    case 84:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(224,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442970));
                        this.state=85;
                        return true;
                    // The 86th entry and the first listing Video.Id. It pairs 0UL with
                    // this.flagCheck.
                    case 85:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(154,EncodedStrings.Decode(298441373),0UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298442976));
                        this.state=86;
                        return true;
                    // The 87th entry. Its second-argument code 298446622 is shared only with case
                    // 87.
                    case 86:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21432,EncodedStrings.Decode(298446622),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446638));
                        this.state=87;
                        return true;
                    // The 88th entry, with 0UL, no predicate and Video.Id.
                    case 87:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21440,EncodedStrings.Decode(298446622),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446477));
                        this.state=88;
                        return true;
                    // The 89th entry, with Video.Id and only the two strings.
                    case 88:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21433,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446579));
                        this.state=89;
                        return true;
                    // The 90th entry. It attaches nonZeroCheck with a null third argument, as case
                    // 90 does.
                    case 89:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(176,EncodedStrings.Decode(298435058),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446197));
                        this.state=90;
                        return true;
                    // The 91st entry, with the same argument pattern as case 89 apart from the
                    // first int and closing string.
                    case 90:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(186,EncodedStrings.Decode(298435058),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446264));
                        this.state=91;
                        return true;
                    // The 92nd entry, and the first of four 0UL Video.Id entries in cases 91 to
                    // 94. All four pass second-argument code 298437415.
                    case 91:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21674,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446316));
                        this.state=92;
                        return true;
                    // The 93rd entry, the second of the four 0UL Video.Id entries.
                    case 92:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21691,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445878));
                        this.state=93;
                        return true;
                    // The 94th entry, the third 0UL Video.Id entry, with no predicate.
                    case 93:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21708,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445962));
                        this.state=94;
                        return true;
                    // The 95th entry and the last of the four 0UL Video.Id entries.
                    case 94:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21725,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298446031));
                        this.state=95;
                        return true;
                    // The 96th entry. It combines a decoded-string third argument (code 298445573)
                    // with this.nonZeroCheck, so here the third value and the predicate are both
                    // present.
                    case 95:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21680,EncodedStrings.Decode(298437415),EncodedStrings.Decode(298445573),this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445591));
                        this.state=96;
                        return true;
                    // The 97th entry, with the same layout as case 95 but third-argument code
                    // 298445706.
                    case 96:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21690,EncodedStrings.Decode(298437415),EncodedStrings.Decode(298445706),this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445725));
                        this.state=97;
                        return true;
                    // The 98th entry, with 0UL and no predicate.
                    case 97:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21682,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445809));
                        this.state=98;
                        return true;
                    // The 99th entry, with 0UL and no predicate, the same layout as case 97.
                    case 98:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21683,EncodedStrings.Decode(298437415),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445439));
                        this.state=99;
                        return true;
                    // The 100th entry, with Video.Id and null for both the third and fourth
                    // arguments.
                    case 99:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3061028,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445536));
                        this.state=100;
                        return true;
                    // The 101st entry. It attaches this.positiveCheck with a null third argument,
                    // as case 101 does.
                    case 100:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(3126563,EncodedStrings.Decode(298440349),null,this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445062));
                        this.state=101;
                        return true;
                    // The 102nd entry and the last that lists Video.Id.
                    case 101:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(2327523,EncodedStrings.Decode(298440349),null,this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.Video.Id
                                                           },EncodedStrings.Decode(298445097));
                        this.state=102;
                        return true;
                    // The 103rd entry, with TrackEntry.Id. It comes before the Audio.Id entries in
                    // cases 103 to 107.
                    case 102:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(225,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298445136));
                        this.state=103;
                        return true;
                    // The 104th entry. It passes the float 8000f with positiveCheck; the f suffix
                    // keeps it a float, where 8000 alone would be an int.
                    case 103:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(181,EncodedStrings.Decode(298435058),8000f,this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.Audio.Id
                                                           },EncodedStrings.Decode(298445158));
                        this.state=104;
                        return true;
                    // The 105th entry, with a decoded-string third argument (code 298445190) and
                    // positiveCheck.
                    case 104:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(30901,EncodedStrings.Decode(298437415),EncodedStrings.Decode(298445190),this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.Audio.Id
                                                           },EncodedStrings.Decode(298445231));
                        this.state=105;
                        return true;
                    // The 106th entry, with 1UL and this.nonZeroCheck.
                    case 105:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(159,EncodedStrings.Decode(298435058),1UL,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Audio.Id
                                                           },EncodedStrings.Decode(298445285));
                        this.state=106;
                        return true;
                    // The 107th entry, with Audio.Id and neither a third value nor a predicate.
                    case 106:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(32123,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Audio.Id
                                                           },EncodedStrings.Decode(298444829));
                        this.state=107;
                        return true;
                    // The 108th entry and the last Audio.Id entry, with nonZeroCheck attached.
                    case 107:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25188,EncodedStrings.Decode(298437415),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.Audio.Id
                                                           },EncodedStrings.Decode(298444905));
                        this.state=108;
                        return true;
                    // The 109th entry. Its second-argument code 298444933 is shared with cases 109
                    // and 113.
                    case 108:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(226,EncodedStrings.Decode(298444933),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298444949));
                        this.state=109;
                        return true;
                    // The 110th entry and the first listing TrackOperation.Id; case 113 lists it
                    // too.
                    case 109:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(227,EncodedStrings.Decode(298444933),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackOperation.Id
                                                           },EncodedStrings.Decode(298448679));
                        this.state=110;
                        return true;
                    // The 111th entry, the only one listing TrackCombinePlanes.Id. Its
                    // second-argument code 298448794 also appears in case 114.
                    case 110:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(228,EncodedStrings.Decode(298448794),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackCombinePlanes.Id
                                                           },EncodedStrings.Decode(298448810));
                        this.state=111;
                        return true;
                    // The 112th entry, with TrackPlane.Id and nonZeroCheck. Its second-argument
                    // code 298448894 is shared only with case 112.
                    case 111:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(229,EncodedStrings.Decode(298448894),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackPlane.Id
                                                           },EncodedStrings.Decode(298448398));
                        this.state=112;
                        return true;
                    // The 113th entry, the second TrackPlane.Id entry, this one without a
                    // predicate.
                    case 112:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(230,EncodedStrings.Decode(298448894),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackPlane.Id
                                                           },EncodedStrings.Decode(298448461));
                        this.state=113;
                        return true;
                    // The 114th entry, listing TrackOperation.Id again.
                    case 113:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(233,EncodedStrings.Decode(298444933),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackOperation.Id
                                                           },EncodedStrings.Decode(298448555));
                        this.state=114;
                        return true;
                    // The 115th entry, the only one listing TrackJoinBlocks.Id, with nonZeroCheck.
                    case 114:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(237,EncodedStrings.Decode(298448794),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.TrackJoinBlocks.Id
                                                           },EncodedStrings.Decode(298448143));
                        this.state=115;
                        return true;
                    // The 116th entry, and the first of five TrackEntry.Id entries in cases 115 to
                    // 119. All five pass code 298440349 as the second argument and code 298442188
                    // as the closing string.
                    case 115:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(192,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=116;
                        return true;
                    // The 117th entry, with the same codes as case 115 and a different first int.
                    case 116:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(193,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=117;
                        return true;
                    // The 118th entry, the only one of those five that passes a third value, 0UL.
                    case 117:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(198,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=118;
                        return true;
                    // The 119th entry, with the same shared codes and no third value.
                    case 118:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(199,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=119;
                        return true;
                    // The 120th entry. Its first int, 196, is below the 199 in case 118, so these
                    // five entries are not in numeric order either.
                    case 119:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(196,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298442188));
                        this.state=120;
                        return true;
                    // The 121st entry and the last TrackEntry.Id entry.
                    case 120:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28032,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.TrackEntry.Id
                                                           },EncodedStrings.Decode(298448232));
                        this.state=121;
                        return true;
                    // The 122nd entry, the only one listing ContentEncodings.Id.
                    // ContentEncoding.Id entries follow it.
                    case 121:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25152,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncodings.Id
                                                           },EncodedStrings.Decode(298448319));
                        this.state=122;
                        return true;
                    // The 123rd entry, with 0UL and ContentEncoding.Id.
                    case 122:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(20529,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncoding.Id
                                                           },EncodedStrings.Decode(298448375));
                        this.state=123;
                        return true;
                    // The 124th entry, with 1UL and nonZeroCheck.
                    case 123:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(20530,EncodedStrings.Decode(298438120),1UL,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncoding.Id
                                                           },EncodedStrings.Decode(298447634));
                        this.state=124;
                        return true;
                    // The 125th entry, with 0UL and no predicate.
                    case 124:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(20531,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncoding.Id
                                                           },EncodedStrings.Decode(298447449));
                        this.state=125;
                        return true;
                    // The 126th entry, with ContentEncoding.Id and no third value.
                    case 125:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(20532,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncoding.Id
                                                           },EncodedStrings.Decode(298447566));
                        this.state=126;
                        return true;
                    // The 127th entry, the first of two listing ContentCompression.Id, with 0UL.
                    case 126:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(16980,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentCompression.Id
                                                           },EncodedStrings.Decode(298447271));
                        this.state=127;
                        return true;
                    // The 128th entry and the second ContentCompression.Id entry.
                    case 127:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(16981,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentCompression.Id
                                                           },EncodedStrings.Decode(298446897));
                        this.state=128;
                        return true;
                    // The 129th entry, which lists ContentEncoding.Id again after the compression
                    // pair.
                    case 128:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(20533,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncoding.Id
                                                           },EncodedStrings.Decode(298447072));
                        this.state=129;
                        return true;
                    // The 130th entry, and the first of six ContentEncryption.Id entries in cases
                    // 129 to 134, with 0UL.
                    case 129:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18401,EncodedStrings.Decode(298434798),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450798));
                        this.state=130;
                        return true;
                    // The 131st entry, with ContentEncryption.Id and no third value.
                    case 130:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18402,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450475));
                        this.state=131;
                        return true;
                    // The 132nd entry, with ContentEncryption.Id and no predicate.
                    case 131:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18403,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450573));
                        this.state=132;
                        return true;
                    // The 133rd entry, with ContentEncryption.Id and only the two strings.
                    case 132:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18404,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450622));
                        this.state=133;
                        return true;
                    // The 134th entry, with 0UL and ContentEncryption.Id.
                    case 133:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18405,EncodedStrings.Decode(298434798),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450672));
                        this.state=134;
                        return true;
                    // The 135th entry and the last ContentEncryption.Id entry, with 0UL.
                    case 134:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18406,EncodedStrings.Decode(298434798),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ContentEncryption.Id
                                                           },EncodedStrings.Decode(298450311));
                        this.state=135;
                        return true;
                    // The 136th entry, a Segment.Id-only entry.
                    case 135:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(475249515,EncodedStrings.Decode(298437415),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298449968));
                        this.state=136;
                        return true;
                    // The 137th entry, the only one listing Cues.Id.
                    case 136:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(187,EncodedStrings.Decode(298435324),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Cues.Id
                                                           },EncodedStrings.Decode(298450101));
                        this.state=137;
                        return true;
                    // The 138th entry, the first of two listing CuePoint.Id.
                    case 137:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(179,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CuePoint.Id
                                                           },EncodedStrings.Decode(298449677));
                        this.state=138;
                        return true;
                    // The 139th entry and the second CuePoint.Id entry.
                    case 138:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(183,EncodedStrings.Decode(298435324),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CuePoint.Id
                                                           },EncodedStrings.Decode(298449737));
                        this.state=139;
                        return true;
                    // The 140th entry, and the first of seven CueTrackPositions.Id entries in
                    // cases 139 to 145, with nonZeroCheck.
                    case 139:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(247,EncodedStrings.Decode(298435058),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449797));
                        this.state=140;
                        return true;
                    // The 141st entry, with CueTrackPositions.Id and no predicate.
                    case 140:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(241,EncodedStrings.Decode(298435058),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449844));
                        this.state=141;
                        return true;
                    // The 142nd entry. Its second-argument code 298449909 is shared only with case
                    // 142.
                    case 141:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(240,EncodedStrings.Decode(298449909),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449413));
                        this.state=142;
                        return true;
                    // The 143rd entry, with the same second-argument code as case 141.
                    case 142:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(178,EncodedStrings.Decode(298449909),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449577));
                        this.state=143;
                        return true;
                    // The 144th entry, with 1UL and nonZeroCheck.
                    case 143:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21368,EncodedStrings.Decode(298437415),1UL,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449234));
                        this.state=144;
                        return true;
                    // The 145th entry. It passes 0UL with second-argument code 298439116, the code
                    // case 41 uses.
                    case 144:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(234,EncodedStrings.Decode(298439116),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298449286));
                        this.state=145;
                        return true;
                    // The 146th entry. Its second-argument code 298448924 appears in no other
                    // case.
                    case 145:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(219,EncodedStrings.Decode(298448924),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueTrackPositions.Id
                                                           },EncodedStrings.Decode(298448940));
                        this.state=146;
                        return true;
                    // The 147th entry, and the first of four CueReference.Id entries in cases 146
                    // to 149.
                    case 146:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(150,EncodedStrings.Decode(298443766),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueReference.Id
                                                           },EncodedStrings.Decode(298449002));
                        this.state=147;
                        return true;
                    // The 148th entry. Its second-argument code 298442223 is the one cases 50 and
                    // 51 use.
                    case 147:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(151,EncodedStrings.Decode(298442223),null,null,
                                                           new int[] {
                                                               MatroskaDocType.CueReference.Id
                                                           },EncodedStrings.Decode(298449026));
                        this.state=148;
                        return true;
                    // The 149th entry, with 1UL and nonZeroCheck.
                    case 148:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(21343,EncodedStrings.Decode(298440349),1UL,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.CueReference.Id
                                                           },EncodedStrings.Decode(298449093));
                        this.state=149;
                        return true;
                    // The 150th entry and the last CueReference.Id entry, with 0UL.
                    case 149:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(235,EncodedStrings.Decode(298440349),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.CueReference.Id
                                                           },EncodedStrings.Decode(298419999));
                        this.state=150;
                        return true;
                    // The 151st entry, a Segment.Id-only entry.
                    case 150:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(423732329,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298420140));
                        this.state=151;
                        return true;
                    // The 152nd entry, the only one listing Attachments.Id.
                    case 151:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(24999,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Attachments.Id
                                                           },EncodedStrings.Decode(298420170));
                        this.state=152;
                        return true;
                    // The 153rd entry, and the first of eight AttachedFile.Id entries in cases 152
                    // to 159.
                    case 152:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18046,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298420178));
                        this.state=153;
                        return true;
                    // The 154th entry, with AttachedFile.Id and second-argument code 298438120.
                    case 153:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18030,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419717));
                        this.state=154;
                        return true;
                    // The 155th entry, with the same second-argument code as case 153.
                    case 154:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18016,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419770));
                        this.state=155;
                        return true;
                    // The 156th entry, with AttachedFile.Id and no predicate.
                    case 155:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18012,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419783));
                        this.state=156;
                        return true;
                    // The 157th entry, with nonZeroCheck and a null third argument.
                    case 156:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18094,EncodedStrings.Decode(298438120),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419811));
                        this.state=157;
                        return true;
                    // The 158th entry, with second-argument code 298440349.
                    case 157:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18037,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419873));
                        this.state=158;
                        return true;
                    // The 159th entry. Its closing code 298419957 is the same one case 159 passes.
                    case 158:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18017,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419957));
                        this.state=159;
                        return true;
                    // The 160th entry and the last AttachedFile.Id entry. It differs from case 158
                    // only in its first int, 18018 against 18017.
                    case 159:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(18018,EncodedStrings.Decode(298440349),null,null,
                                                           new int[] {
                                                               MatroskaDocType.AttachedFile.Id
                                                           },EncodedStrings.Decode(298419957));
                        this.state=160;
                        return true;
                    // The 161st entry, a Segment.Id-only entry.
                    case 160:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(272869232,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298419487));
                        this.state=161;
                        return true;
                    // The 162nd entry, the only one listing Chapters.Id.
                    case 161:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17849,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Chapters.Id
                                                           },EncodedStrings.Decode(298419609));
                        this.state=162;
                        return true;
                    // The 163rd entry, and the first of four EditionEntry.Id entries in cases 162
                    // to 165, with nonZeroCheck.
                    case 162:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17852,EncodedStrings.Decode(298434798),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.EditionEntry.Id
                                                           },EncodedStrings.Decode(298419649));
                        this.state=163;
                        return true;
                    // The 164th entry, with 0UL and this.flagCheck.
                    case 163:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17853,EncodedStrings.Decode(298438120),0UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.EditionEntry.Id
                                                           },EncodedStrings.Decode(298419216));
                        this.state=164;
                        return true;
                    // The 165th entry, with 0UL and flagCheck, the same layout as case 163.
                    case 164:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17883,EncodedStrings.Decode(298438120),0UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.EditionEntry.Id
                                                           },EncodedStrings.Decode(298419355));
                        this.state=165;
                        return true;
                    // The 166th entry, the last with EditionEntry.Id as its only Id. It passes 0UL
                    // with flagCheck.
                    case 165:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17885,EncodedStrings.Decode(298434798),0UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.EditionEntry.Id
                                                           },EncodedStrings.Decode(298419437));
                        this.state=166;
                        return true;
                    case 166:
                        this.state=-1;
                        // This is the first of only two entries in the table whose array holds two
                        // Ids; the other is in case 196. Here the array holds EditionEntry.Id
                        // followed by ChapterAtom.Id.
                        this.current=new MatroskaDocMetaElement(182,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.EditionEntry.Id,
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298419033));
                        // Moves on to the ChapterAtom.Id entries.
                        this.state=167;
                        return true;
                    // The 168th entry, with ChapterAtom.Id and nonZeroCheck.
                    case 167:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(29636,EncodedStrings.Decode(298438120),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298419119));
                        this.state=168;
                        return true;
                    // The 169th entry, with ChapterAtom.Id and no predicate.
                    case 168:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(145,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298419162));
                        this.state=169;
                        return true;
                    // The 170th entry, with ChapterAtom.Id and only the two strings.
                    case 169:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(146,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418703));
                        this.state=170;
                        return true;
                    // The 171st entry, with 0UL and flagCheck.
                    case 170:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(152,EncodedStrings.Decode(298438120),0UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418757));
                        this.state=171;
                        return true;
                    // The 172nd entry. It pairs 1UL with flagCheck, where case 170 passed 0UL.
                    case 171:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17816,EncodedStrings.Decode(298438120),1UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418895));
                        this.state=172;
                        return true;
                    // The 173rd entry, with this.positiveCheck and a null third argument.
                    case 172:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28263,EncodedStrings.Decode(298434798),null,this.positiveCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418587));
                        this.state=173;
                        return true;
                    // The 174th entry, with nonZeroCheck.
                    case 173:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(28348,EncodedStrings.Decode(298434798),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418221));
                        this.state=174;
                        return true;
                    // The 175th entry, with ChapterAtom.Id and no predicate.
                    case 174:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25539,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418277));
                        this.state=175;
                        return true;
                    // The 176th entry, with ChapterAtom.Id and only the two strings.
                    case 175:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(143,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298418412));
                        this.state=176;
                        return true;
                    // The 177th entry, the only one listing ChapterTrack.Id, with nonZeroCheck.
                    case 176:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(137,EncodedStrings.Decode(298440132),null,this.nonZeroCheck,
                                                           new int[] {
                                                               MatroskaDocType.ChapterTrack.Id
                                                           },EncodedStrings.Decode(298422080));
                        this.state=177;
                        return true;
                    // The 178th entry, listing ChapterAtom.Id again.
                    case 177:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(128,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298421850));
                        this.state=178;
                        return true;
                    // The 179th entry, and the first of three ChapterDisplay.Id entries in cases
                    // 178 to 180.
                    case 178:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(133,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterDisplay.Id
                                                           },EncodedStrings.Decode(298421918));
                        this.state=179;
                        return true;
                    // The 180th entry. Its third argument decodes code 298443812, the same code
                    // case 70 passes in that position.
                    case 179:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17276,EncodedStrings.Decode(298440132),EncodedStrings.Decode(298443812),null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterDisplay.Id
                                                           },EncodedStrings.Decode(298421956));
                        this.state=180;
                        return true;
                    // The 181st entry and the last ChapterDisplay.Id entry.
                    case 180:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17278,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterDisplay.Id
                                                           },EncodedStrings.Decode(298421546));
                        this.state=181;
                        return true;
                    // The 182nd entry, with ChapterAtom.Id. Its closing code 298421617 is also
                    // passed by case 184.
                    case 181:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26948,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapterAtom.Id
                                                           },EncodedStrings.Decode(298421617));
                        this.state=182;
                        return true;
                    // The 183rd entry, and the first of three ChapProcess.Id entries, with 0UL.
                    case 182:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26965,EncodedStrings.Decode(298438120),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapProcess.Id
                                                           },EncodedStrings.Decode(298421689));
                        this.state=183;
                        return true;
                    // The 184th entry, with ChapProcess.Id and no third value.
                    case 183:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17677,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapProcess.Id
                                                           },EncodedStrings.Decode(298421385));
                        this.state=184;
                        return true;
                    // The 185th entry. It ends with the same closing code as case 181.
                    case 184:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26897,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapProcess.Id
                                                           },EncodedStrings.Decode(298421617));
                        this.state=185;
                        return true;
                    // The 186th entry, the first of two listing ChapProcessCommand.Id.
                    case 185:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26914,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapProcessCommand.Id
                                                           },EncodedStrings.Decode(298420992));
                        this.state=186;
                        return true;
                    // The 187th entry and the second ChapProcessCommand.Id entry.
                    case 186:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26931,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.ChapProcessCommand.Id
                                                           },EncodedStrings.Decode(298421143));
                        this.state=187;
                        return true;
                    // The 188th entry, the last of the eight Segment.Id-only entries.
                    case 187:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(307544935,EncodedStrings.Decode(298438299),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Segment.Id
                                                           },EncodedStrings.Decode(298420835));
                        this.state=188;
                        return true;
                    // The 189th entry, the only one listing Tags.Id.
                    case 188:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(29555,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Tags.Id
                                                           },EncodedStrings.Decode(298420954));
                        this.state=189;
                        return true;
                    // The 190th entry, the only one listing Tag.Id alone.
                    case 189:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25536,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Tag.Id
                                                           },EncodedStrings.Decode(298420505));
                        this.state=190;
                        return true;
                    // The 191st entry. Its third argument, 50UL, is the only third value of 50 in
                    // the table.
                    case 190:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(26826,EncodedStrings.Decode(298434798),50UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298420616));
                        this.state=191;
                        return true;
                    // The 192nd entry, with Targets.Id and no third value.
                    case 191:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25546,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298420677));
                        this.state=192;
                        return true;
                    // The 193rd entry, and the first of four 0UL Targets.Id entries in cases 192
                    // to 195.
                    case 192:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25541,EncodedStrings.Decode(298438299),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298420320));
                        this.state=193;
                        return true;
                    // The 194th entry, with 0UL and Targets.Id.
                    case 193:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25545,EncodedStrings.Decode(298438299),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298420477));
                        this.state=194;
                        return true;
                    // The 195th entry. Its first int, 25540, is lower than the 25545 in case 193.
                    case 194:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25540,EncodedStrings.Decode(298438299),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298424195));
                        this.state=195;
                        return true;
                    // The 196th entry and the last Targets.Id entry.
                    case 195:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(25542,EncodedStrings.Decode(298438299),0UL,null,
                                                           new int[] {
                                                               MatroskaDocType.Targets.Id
                                                           },EncodedStrings.Decode(298423828));
                        this.state=196;
                        return true;
                    case 196:
                        this.state=-1;
                        // The second and last two-Id array, holding Tag.Id followed by
                        // SimpleTag.Id, with the same layout as case 166.
                        this.current=new MatroskaDocMetaElement(26568,EncodedStrings.Decode(298440132),null,null,
                                                           new int[] {
                                                               MatroskaDocType.Tag.Id,
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298423999));
                        this.state=197;
                        return true;
                    // The 198th entry, the first that lists SimpleTag.Id alone.
                    case 197:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17827,EncodedStrings.Decode(298438120),null,null,
                                                           new int[] {
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298424036));
                        this.state=198;
                        return true;
                    // The 199th entry. Its third argument is the decoded string for code
                    // 298423594, which differs from its closing code 298423588.
                    case 198:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17530,EncodedStrings.Decode(298438120),EncodedStrings.Decode(298423594),null,
                                                           new int[] {
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298423588));
                        this.state=199;
                        return true;
                    // The 200th entry and the last that attaches a predicate: 1UL with
                    // this.flagCheck.
                    case 199:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17540,EncodedStrings.Decode(298438120),1UL,this.flagCheck,
                                                           new int[] {
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298423671));
                        this.state=200;
                        return true;
                    // The 201st entry, with SimpleTag.Id and neither a third value nor a
                    // predicate.
                    case 200:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17543,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298423787));
                        this.state=201;
                        return true;
                    // The 202nd and final entry. It is the last case that returns true.
                    case 201:
                        this.state=-1;
                        this.current=new MatroskaDocMetaElement(17541,EncodedStrings.Decode(298434798),null,null,
                                                           new int[] {
                                                               MatroskaDocType.SimpleTag.Id
                                                           },EncodedStrings.Decode(298423799));
                        // Storing 202 sends the next call to the terminal case instead of building
                        // another entry.
                        this.state=202;
                        return true;
                    // Reached on the 203rd call. It sets state to -1 and returns false without
                    // touching current, so the 202nd entry stays there.
                    case 202:
                        this.state=-1;
                        return false;
                    // Handles -1, whether it comes from the end of the table or from an exception
                    // inside a case, and any constructor start outside 0 to 202. It returns false
                    // and changes nothing.
                    default:
                        return false;
                }
            }
        }
    }
}
