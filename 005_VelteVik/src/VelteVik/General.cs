/*
 * Sorts free text into a category label by matching keywords. The text is first lowercased, then
 * rewritten by a long, fixed sequence of substring replacements that fold many variant spellings
 * into a few canonical keywords. After that, a ranked cascade of Contains checks returns the label
 * for the first rule that matches. Two marker groups each open their own nested chain of
 * sub-checks, and a third chain hangs off one canonical keyword. All patterns and labels come from
 * StringTable.Get by integer key, so only the keys and the order of the calls are visible here.
 */
using System;

namespace VelteVik
{
    public sealed partial class General
    {
        /// <summary>
        /// Every path ends in a return of a StringTable.Get value, so the first check that matches
        /// decides the result and later checks never run. The text must not be null, because
        /// ToLower is called on it directly and would throw a NullReferenceException. There is no
        /// state outside the local variable, so repeated calls with the same input and the same
        /// table give the same label.
        /// </summary>
        public static string Categorize(string text)
        {
            // ToLower uses the current culture, and the Replace and Contains calls below compare
            // ordinally. As a result, a pattern with uppercase letters can no longer match
            // anything after this step.
            text = text.ToLower();

            ////// SPECIALS REPLACEMENTS

            text = text.Replace(StringTable.Get(-2123939906), StringTable.Get(-2124243489));
            text = text.Replace(StringTable.Get(-2123939930), StringTable.Get(-2124243489));

            // This folds one variant into key -2124243060. That keyword is tested only near the
            // end of each nested chain and almost last among the single checks, so most other
            // keywords outrank it.
            text = text.Replace(StringTable.Get(-2123940010), StringTable.Get(-2124243060));

            text = text.Replace(StringTable.Get(-2123940027), StringTable.Get(-2124243489));
            text = text.Replace(StringTable.Get(-2123939990), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123940080), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123940089), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123940044), StringTable.Get(-2124243463));

            // Key -2123940133 is rewritten to -2123940137. The cascade tests both keys and returns
            // the same label for either, so whichever form survives the replacements ends in one
            // label.
            text = text.Replace(StringTable.Get(-2123940133), StringTable.Get(-2123940137));
            // Three variants collapse into -2123940115. Inside both marker groups this keyword is
            // the first sub-check. Outside them it returns right after the -2123940133/-2123940137
            // pair, ahead of -2123940261 and everything else.
            text = text.Replace(StringTable.Get(-2123940157), StringTable.Get(-2123940115));
            text = text.Replace(StringTable.Get(-2123940195), StringTable.Get(-2123940115));
            text = text.Replace(StringTable.Get(-2123940218), StringTable.Get(-2123940115));
            // Most of the following lines fold variants into -2123940261. That keyword opens its
            // own nested chain further down. With no marker group present, text that ends up
            // holding it and, say, -2124243823 gets the chain's -2123944155 label, not the
            // single-check label for -2124243823.
            text = text.Replace(StringTable.Get(-2123940184), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123940280), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123940246), StringTable.Get(-2123940336));
            text = text.Replace(StringTable.Get(-2123940349), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123940297), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123940317), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123943469), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943488), StringTable.Get(-2123943434));

            text = text.Replace(StringTable.Get(-2123943525), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943544), StringTable.Get(-2123943489));
            text = text.Replace(StringTable.Get(-2123943518), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943608), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123943554), StringTable.Get(-2123943582));
            text = text.Replace(StringTable.Get(-2123943661), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123943622), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943625), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943714), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123943738), StringTable.Get(-2123940261));
            text = text.Replace(StringTable.Get(-2123943704), StringTable.Get(-2123940261));

            text = text.Replace(StringTable.Get(-2123943791), StringTable.Get(-2123943489));
            text = text.Replace(StringTable.Get(-2123943805), StringTable.Get(-2123943757));
            text = text.Replace(StringTable.Get(-2123943769), StringTable.Get(-2124243539));
            text = text.Replace(StringTable.Get(-2123943850), StringTable.Get(-2123943870));
            text = text.Replace(StringTable.Get(-2123943832), StringTable.Get(-2123943870));

            text = text.Replace(StringTable.Get(-2123943910), StringTable.Get(-2124243539));
            text = text.Replace(StringTable.Get(-2123943914), StringTable.Get(-2124243539));
            text = text.Replace(StringTable.Get(-2123943933), StringTable.Get(-2124243539));
            text = text.Replace(StringTable.Get(-2123943885), StringTable.Get(-2124243539));
            text = text.Replace(StringTable.Get(-2123943904), StringTable.Get(-2124243539));

            // Two large fold targets start here, -2124243598 and -2123943000. Key -2123943000 is
            // the very last check before the default label, so these variants only decide the
            // result when no other keyword survived.
            text = text.Replace(StringTable.Get(-2123942947), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942964), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942917), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942942), StringTable.Get(-2123943022));
            text = text.Replace(StringTable.Get(-2123943036), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943078), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943082), StringTable.Get(-2123943042));
            text = text.Replace(StringTable.Get(-2123943144), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943112), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943127), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943205), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943225), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943197), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943284), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943256), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943339), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943304), StringTable.Get(-2123943000));
            text = text.Replace(StringTable.Get(-2123943327), StringTable.Get(-2123943404));
            text = text.Replace(StringTable.Get(-2123943363), StringTable.Get(-2123943386));
            text = text.Replace(StringTable.Get(-2123942450), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942405), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942417), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942509), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942527), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942476), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942490), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942580), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942531), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942548), StringTable.Get(-2123943022));
            text = text.Replace(StringTable.Get(-2123942630), StringTable.Get(-2123943022));
            text = text.Replace(StringTable.Get(-2123942656), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942602), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942694), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942708), StringTable.Get(-2123942671));
            text = text.Replace(StringTable.Get(-2123942683), StringTable.Get(-2123942671));
            text = text.Replace(StringTable.Get(-2123942763), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942728), StringTable.Get(-2124243598));
            text = text.Replace(StringTable.Get(-2123942743), StringTable.Get(-2124243489));
            text = text.Replace(StringTable.Get(-2123942745), StringTable.Get(-2124243489));
            text = text.Replace(StringTable.Get(-2123942829), StringTable.Get(-2124243489));
            text = text.Replace(StringTable.Get(-2123942847), StringTable.Get(-2124243489));

            // These variants fold into -2123942806. That is the first Contains check of the
            // cascade, so any of them overrides every other keyword in the text.
            text = text.Replace(StringTable.Get(-2123942787), StringTable.Get(-2123942806));
            text = text.Replace(StringTable.Get(-2123942810), StringTable.Get(-2123942806));
            text = text.Replace(StringTable.Get(-2123942902), StringTable.Get(-2123942806));
            text = text.Replace(StringTable.Get(-2123942906), StringTable.Get(-2123942870));
            text = text.Replace(StringTable.Get(-2123941934), StringTable.Get(-2123942870));

            text = text.Replace(StringTable.Get(-2123941949), StringTable.Get(-2123942806));
            text = text.Replace(StringTable.Get(-2123941891), StringTable.Get(-2123942806));

            // These fold into -2124243708, which is a sub-check in every nested chain. It is also
            // a single check that ranks after -2124243801/-2124243781 but before
            // -2124243489/-2124243463.
            text = text.Replace(StringTable.Get(-2123941919), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123942007), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123941964), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123941979), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123942072), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123942022), StringTable.Get(-2123942045));
            text = text.Replace(StringTable.Get(-2123942135), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123942095), StringTable.Get(-2123942110));
            text = text.Replace(StringTable.Get(-2123942192), StringTable.Get(-2123942193));
            text = text.Replace(StringTable.Get(-2123942159), StringTable.Get(-2123942110));
            text = text.Replace(StringTable.Get(-2123942163), StringTable.Get(-2123942110));
            // This replacement deletes its match instead of substituting it. The text on either
            // side is joined, so later patterns and Contains checks can match across the spot
            // where it stood.
            text = text.Replace(StringTable.Get(-2123942251), string.Empty);

            // These fold into -2124243823 or -2123942235. In every nested chain, -2124243823 is
            // checked right after -2123940261.
            text = text.Replace(StringTable.Get(-2123942269), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123942217), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123942326), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123942329), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123942281), StringTable.Get(-2123942370));
            text = text.Replace(StringTable.Get(-2123942398), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123942337), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123942362), StringTable.Get(-2123942235));

            text = text.Replace(StringTable.Get(-2123945515), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123945530), StringTable.Get(-2123942235));
            text = text.Replace(StringTable.Get(-2123945484), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945576), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945577), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945593), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945546), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945564), StringTable.Get(-2124243823));
            text = text.Replace(StringTable.Get(-2123945642), StringTable.Get(-2124243823));

            // Key -2124243781 is rewritten to -2124243801. The later checks still accept
            // -2124243781 alongside -2124243801, so they also match if a later replacement
            // reintroduces it.
            text = text.Replace(StringTable.Get(-2124243781), StringTable.Get(-2124243801));
            text = text.Replace(StringTable.Get(-2123945610), StringTable.Get(-2124243801));

            // These fold into -2124243463. In the single checks that keyword shares one label with
            // -2124243489, but inside the nested chains each of the two has its own label.
            text = text.Replace(StringTable.Get(-2123945630), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123945709), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123945666), StringTable.Get(-2124243463));
            text = text.Replace(StringTable.Get(-2123945681), StringTable.Get(-2123945764));
            text = text.Replace(StringTable.Get(-2123945789), StringTable.Get(-2124243463));
            // These fold into -2123945755. It is the second sub-check of both marker groups and
            // ranks just below -2124243823 among the single checks.
            text = text.Replace(StringTable.Get(-2123945729), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945838), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945800), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945893), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945909), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945863), StringTable.Get(-2123945755));
            text = text.Replace(StringTable.Get(-2123945880), StringTable.Get(-2123945755));

            text = text.Replace(StringTable.Get(-2123945958), StringTable.Get(-2123945972));
            text = text.Replace(StringTable.Get(-2123945935), StringTable.Get(-2123945755));

            // The first four fold into -2123945021 and the next four into -2123945130. Key
            // -2123945130 returns before the -2123940261 chain is reached. Key -2123945021 is
            // tested only once, among the single checks.
            text = text.Replace(StringTable.Get(-2123944999), StringTable.Get(-2123945021));
            text = text.Replace(StringTable.Get(-2123944974), StringTable.Get(-2123945021));
            text = text.Replace(StringTable.Get(-2123945064), StringTable.Get(-2123945021));
            text = text.Replace(StringTable.Get(-2123945087), StringTable.Get(-2123945021));
            text = text.Replace(StringTable.Get(-2123945042), StringTable.Get(-2123945130));
            text = text.Replace(StringTable.Get(-2123945148), StringTable.Get(-2123945130));
            text = text.Replace(StringTable.Get(-2123945097), StringTable.Get(-2123945130));
            text = text.Replace(StringTable.Get(-2123945116), StringTable.Get(-2123945130));

            // These last two folds feed -2124243708 and -2123943000. Because they run last, no
            // later replacement can rewrite what they produce.
            text = text.Replace(StringTable.Get(-2123945204), StringTable.Get(-2124243708));
            text = text.Replace(StringTable.Get(-2123945153), StringTable.Get(-2123943000));

            // The first three checks share label -2124259068, and all three rank above every group
            // and single check.
            if (text.Contains(StringTable.Get(-2123942806))) return StringTable.Get(-2124259068);
            // The Contains test runs on a copy with every occurrence of -2124273567 removed, so
            // -2123945179 is found even when that string is inserted inside it. The stored text is
            // not changed by this.
            if (text.Replace(StringTable.Get(-2124273567), string.Empty).Contains(StringTable.Get(-2123945179))) return StringTable.Get(-2124259068);
            if (text.Contains(StringTable.Get(-2123945262))) return StringTable.Get(-2124259068);
            // Each of these checks maps a keyword, or the pair on the next line, straight to its
            // own label and ends the search.
            if (text.Contains(StringTable.Get(-2123945268))) return StringTable.Get(-2123945220);
            if (text.Contains(StringTable.Get(-2123945236)) || text.Contains(StringTable.Get(-2123945314))) return StringTable.Get(-2123945332);
            if (text.Contains(StringTable.Get(-2123945282))) return StringTable.Get(-2123945298);

            // The first marker group matches if either of its two keys is present. Sub-checks then
            // run in a fixed order, so text holding both -2123940115 and -2124243823 returns
            // -2123945395 from the first sub-check. Keys -2124243132, -2124242952 and -2124243889
            // are never produced by any replacement above, so they match only as written in the
            // lowercased input.
            if (text.Contains(StringTable.Get(-2124243686)) || text.Contains(StringTable.Get(-2123945378)))
            {
                if (text.Contains(StringTable.Get(-2123940115))) return StringTable.Get(-2123945395);
                if (text.Contains(StringTable.Get(-2123940261))) return StringTable.Get(-2123945356);
                if (text.Contains(StringTable.Get(-2124243823))) return StringTable.Get(-2123945448);

                if (text.Contains(StringTable.Get(-2123945755))) return StringTable.Get(-2123945460);
                if (text.Contains(StringTable.Get(-2124243708))) return StringTable.Get(-2123945424);
                if (text.Contains(StringTable.Get(-2124243132))) return StringTable.Get(-2123945435);
                if (text.Contains(StringTable.Get(-2124242952))) return StringTable.Get(-2123944502);
                if (text.Contains(StringTable.Get(-2124243489))) return StringTable.Get(-2123944450);
                if (text.Contains(StringTable.Get(-2124243463))) return StringTable.Get(-2123944478);
                if (text.Contains(StringTable.Get(-2124243539))) return StringTable.Get(-2123944567);
                if (text.Contains(StringTable.Get(-2124243889))) return StringTable.Get(-2123944516);
                // Keys -2123944543 and -2123944636 return the same label within each chain.
                // Outside the chains, only -2123944543 has a single check of its own.
                if (text.Contains(StringTable.Get(-2123944543))) return StringTable.Get(-2123944609);
                if (text.Contains(StringTable.Get(-2123944636))) return StringTable.Get(-2123944609);
                if (text.Contains(StringTable.Get(-2124243801))) return StringTable.Get(-2123944589);
                if (text.Contains(StringTable.Get(-2124243598))) return StringTable.Get(-2123944680);
                if (text.Contains(StringTable.Get(-2124243060))) return StringTable.Get(-2123944693);
                if (text.Contains(StringTable.Get(-2123942110))) return StringTable.Get(-2123944644);
                // This fallback is returned when a first-group marker is present but none of the
                // sub-keywords are. Without it, the text would go on to the second group and the
                // later checks.
                return StringTable.Get(-2123944671);
            }
            // The second marker group runs the same sub-checks in the same order, but with its own
            // labels. It is reached only when neither first-group marker is present, so text
            // carrying markers of both groups always gets a first-group label.
            if (text.Contains(StringTable.Get(-2123944738)) || text.Contains(StringTable.Get(-2123944768)))
            {
                if (text.Contains(StringTable.Get(-2123940115))) return StringTable.Get(-2123944718);
                if (text.Contains(StringTable.Get(-2123940261))) return StringTable.Get(-2123944802);
                if (text.Contains(StringTable.Get(-2124243823))) return StringTable.Get(-2123944825);
                if (text.Contains(StringTable.Get(-2123945755))) return StringTable.Get(-2123944800);
                if (text.Contains(StringTable.Get(-2124243708))) return StringTable.Get(-2123944887);
                if (text.Contains(StringTable.Get(-2124243132))) return StringTable.Get(-2123944845);
                if (text.Contains(StringTable.Get(-2124242952))) return StringTable.Get(-2123944931);
                if (text.Contains(StringTable.Get(-2124243489))) return StringTable.Get(-2123944954);
                if (text.Contains(StringTable.Get(-2124243463))) return StringTable.Get(-2123944913);
                if (text.Contains(StringTable.Get(-2124243539))) return StringTable.Get(-2123943989);
                if (text.Contains(StringTable.Get(-2124243889))) return StringTable.Get(-2123943949);
                if (text.Contains(StringTable.Get(-2123944543))) return StringTable.Get(-2123944035);
                if (text.Contains(StringTable.Get(-2123944636))) return StringTable.Get(-2123944035);
                if (text.Contains(StringTable.Get(-2124243801))) return StringTable.Get(-2123944057);
                if (text.Contains(StringTable.Get(-2124243598))) return StringTable.Get(-2123944031);
                if (text.Contains(StringTable.Get(-2124243060))) return StringTable.Get(-2123944119);
                if (text.Contains(StringTable.Get(-2123942110))) return StringTable.Get(-2123944065);
                // This fallback is returned when a second-group marker is present but no
                // sub-keyword matched.
                return StringTable.Get(-2123944167);
            }
            // Both forms of this keyword return -2123944181, matching the earlier fold of
            // -2123940133 into -2123940137.
            if (text.Contains(StringTable.Get(-2123940133)))
            {
                return StringTable.Get(-2123944181);
            }
            if (text.Contains(StringTable.Get(-2123940137)))
            {
                return StringTable.Get(-2123944181);
            }

            if (text.Contains(StringTable.Get(-2123940115)))
            {
                return StringTable.Get(-2123944185);
            }


            // This check is placed before the -2123940261 chain, so text holding both keywords
            // gets -2123944137.
            if (text.Contains(StringTable.Get(-2123945130)))
            {
             return StringTable.Get(-2123944137);
            }


            // This chain covers text whose keyword is -2123940261. Unlike the marker groups, it
            // has no -2124243132 sub-check and it also accepts -2124243781. Such text with no
            // further keyword returns -2123947558.
            if (text.Contains(StringTable.Get(-2123940261)))
            {
                if (text.Contains(StringTable.Get(-2124243823))) return StringTable.Get(-2123944155);
                if (text.Contains(StringTable.Get(-2123945755))) return StringTable.Get(-2123944247);
                if (text.Contains(StringTable.Get(-2124243708))) return StringTable.Get(-2123944195);
                if (text.Contains(StringTable.Get(-2124242952))) return StringTable.Get(-2123944222);
                if (text.Contains(StringTable.Get(-2124243489))) return StringTable.Get(-2123944298);
                if (text.Contains(StringTable.Get(-2124243463))) return StringTable.Get(-2123944262);
                if (text.Contains(StringTable.Get(-2124243539))) return StringTable.Get(-2123944287);
                if (text.Contains(StringTable.Get(-2124243889))) return StringTable.Get(-2123944364);
                if (text.Contains(StringTable.Get(-2123944543))) return StringTable.Get(-2123944327);
                if (text.Contains(StringTable.Get(-2123944636))) return StringTable.Get(-2123944327);
                if (text.Contains(StringTable.Get(-2124243801)) || text.Contains(StringTable.Get(-2124243781))) return StringTable.Get(-2123944338);
                if (text.Contains(StringTable.Get(-2124243598))) return StringTable.Get(-2123944431);
                if (text.Contains(StringTable.Get(-2124243060))) return StringTable.Get(-2123944444);
                if (text.Contains(StringTable.Get(-2123942110))) return StringTable.Get(-2123944395);
                return StringTable.Get(-2123947558);
            }
            // From here on, each keyword returns a single label, and the order is the priority.
            // For example, text holding both -2124243708 and -2124243598 returns -2123947620,
            // because the -2124243708 check comes first.
            if (text.Contains(StringTable.Get(-2124243823)))
            {
                return StringTable.Get(-2123947561);
            }
            if (text.Contains(StringTable.Get(-2123945755)))
            {
                return StringTable.Get(-2123947580);
            }
            if (text.Contains(StringTable.Get(-2124242952)))
            {
                return StringTable.Get(-2123947535);
            }
            if (text.Contains(StringTable.Get(-2124243801)) || text.Contains(StringTable.Get(-2124243781)))
            {
                return StringTable.Get(-2123947538);
            }
            if (text.Contains(StringTable.Get(-2124243708)))
            {
                return StringTable.Get(-2123947620);
            }

            // Either of these two keywords returns the same label, -2123947638.
            if (text.Contains(StringTable.Get(-2124243489)) || text.Contains(StringTable.Get(-2124243463)))
            {
                return StringTable.Get(-2123947638);
            }
            if (text.Contains(StringTable.Get(-2123945021)))
            {
                return StringTable.Get(-2124168345);
            }
            // Key -2123944636 has no single check, so text whose only keyword is -2123944636 falls
            // through to the checks below.
            if (text.Contains(StringTable.Get(-2123944543)))
            {
                return StringTable.Get(-2123947599);
            }
            if (text.Contains(StringTable.Get(-2124243539)))
            {
                return StringTable.Get(-2123947601);
            }
            if (text.Contains(StringTable.Get(-2124243889)))
            {
                return StringTable.Get(-2123947685);
            }
            if (text.Contains(StringTable.Get(-2124243598)))
            {
                return StringTable.Get(-2123947703);
            }
            if (text.Contains(StringTable.Get(-2124243060)))
            {
                return StringTable.Get(-2123947707);
            }
            if (text.Contains(StringTable.Get(-2123942110)))
            {
                return StringTable.Get(-2123947649);
            }
            // Key -2124243132 is never produced by a replacement, so only its literal form in the
            // lowercased input matches here.
            if (text.Contains(StringTable.Get(-2124243132)))
            {
                return StringTable.Get(-2123947667);
            }
            // This is the last keyword check, for the widest fold target, -2123943000.
            if (text.Contains(StringTable.Get(-2123943000)))
            {
                return StringTable.Get(-2123947749);
            }
            // This default label is returned when no keyword of any check is left in the rewritten
            // text, including for empty input.
            return StringTable.Get(-2124339550);
        }
    }

}
