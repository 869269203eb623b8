/*
 * Scores a media file name for picture quality and for source. The constructor normalizes the file
 * name, splits it into tokens and sorts matching tokens into tag lists, optionally adding tokens
 * from a MediaItem. ComputeQualityScore combines a size-based adjustment, penalties for certain
 * tags and a resolution base value. ComputeSourceScore picks a value from the source tags alone.
 * Both scorers only read the lists filled at construction.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using VelteVik;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Ionic.Zip;
using System.ServiceProcess;
using System.Management;
using VelteVik.Common;
namespace VelteVik {
	internal sealed class TitleQualityScorer {
		private int size;
		private List<string> resolutionTags = new List<string>();
		private List<string> sourceTags = new List<string>();
		private List<string> penaltyTags = new List<string>();
		private List<string> codecTags = new List<string>();
		private List<string> otherTags = new List<string>();
		/// <summary>
		/// Tags from the file name and from item.bkr are added to the same lists. item.bkr is
		/// tokenized as given, without NormalizeTitle, so its case and punctuation are left
		/// unchanged.
		/// </summary>
		public TitleQualityScorer(string fileName, int size, MediaItem item = null) {
			string title = NormalizeTitle(fileName);
			ParseTokens(title);
			if (item != null) {
				ParseTokens(item.bkr);
			}
			this.size = size;
		}
		/// <summary>
		/// The result is a resolution base value minus the accumulated penalty. The size tiers make
		/// the penalty negative, so larger sizes raise the score.
		/// </summary>
		public int ComputeQualityScore() {
			int penalty = 0;
			// Example: size 7000 falls in the 6144 tier, so penalty is -8. With no penalty tags
			// and a tag matched by the first resolution check, the result is 8 - (-8) = 16.
			if (size >= 10240) {
				penalty -= 10;
			} else if (size >= 6144) {
				penalty -= 8;
			} else if (size >= 3072) {
				penalty -= 6;
			} else if (size >= 1229) {
				penalty -= 5;
			} else if (size >= 800) {
				penalty -= 3;
			} else if (size >= 500) {
				penalty--;
			}
			// Checks are independent ifs, so one tag can add several amounts. Each listed tag is
			// checked again, so a repeated tag is counted each time.
			foreach (string tag in penaltyTags) {
				if (tag.Contains(StringTable.emz(-2124263779))) {
					penalty += 10;
				}
				if (tag == StringTable.emz(-2124263785)) {
					penalty += 7;
				}
				if (tag == StringTable.emz(-2124263808)) {
					penalty += 7;
				}
				if (tag == StringTable.emz(-2124263751)) {
					penalty += 5;
				}
				if (tag.EndsWith(StringTable.emz(-2124263768))) {
					penalty += 5;
				}
				if (tag == StringTable.emz(-2124263774)) {
					penalty++;
				}
				if (tag == StringTable.emz(-2124263842)) {
					penalty += 3;
				}
				if (tag == StringTable.emz(-2124263864)) {
					penalty += 5;
				}
				if (tag == StringTable.emz(-2124263871)) {
					penalty += 5;
				}
				if (tag.Contains(StringTable.emz(-2124263824))) {
					penalty += 7;
				}
				if (tag.Contains(StringTable.emz(-2124263827))) {
					penalty += 2;
				}
			}
			// The three resolution passes set precedence. A tag matched in an earlier pass wins
			// even if a tag matched by a later pass appears first in the list. Within a pass, the
			// first matching tag in list order decides.
			foreach (string tag in resolutionTags) {
				if (tag.StartsWith(StringTable.emz(-2124274899))) {
					return 8 - penalty;
				}
				if (tag.StartsWith(StringTable.emz(-2124274984))) {
					return 6 - penalty;
				}
			}
			foreach (string tag in resolutionTags) {
				if (tag == StringTable.emz(-2124263910)) {
					return 10 - penalty;
				}
				if (tag == StringTable.emz(-2124263917)) {
					return 6 - penalty;
				}
				if (tag.Contains(StringTable.emz(-2124263923))) {
					return 4 - penalty;
				}
			}
			foreach (string tag in resolutionTags) {
				if (tag.Contains(StringTable.emz(-2124263929))) {
					return 2 - penalty;
				}
				if (tag.Contains(StringTable.emz(-2124263886))) {
					return 1 - penalty;
				}
			}
			// No resolution tag matched, so the score is just the negated penalty. For example,
			// size 900 with no penalty tags gives 3.
			return -penalty;
		}
		/// <summary>
		/// Returns 0 to 10. If any tag matches the first pass, the result is 0 whatever other
		/// source tags exist. Otherwise exact matches score 10 to 5, then substring matches score 5
		/// to 3, and anything else gives 0.
		/// </summary>
		public int ComputeSourceScore() {
			foreach (string tag in sourceTags) {
				if (tag.Contains(StringTable.emz(-2124263891))) {
					return 0;
				}
				if (tag == StringTable.emz(-2124263897)) {
					return 0;
				}
				if (tag.StartsWith(StringTable.emz(-2124267055))) {
					return 0;
				}
			}
			// Exact-match pass. The first tag in list order that matches any comparison returns,
			// so list order matters more than the order of the checks.
			foreach (string tag in sourceTags) {
				if (tag == StringTable.emz(-2124267061)) {
					return 10;
				}
				if (tag == StringTable.emz(-2124267067)) {
					return 9;
				}
				if (tag == StringTable.emz(-2124267009)) {
					return 8;
				}
				if (tag == StringTable.emz(-2124267031)) {
					return 7;
				}
				if (tag == StringTable.emz(-2124267037)) {
					return 6;
				}
				if (tag == StringTable.emz(-2124267107)) {
					return 5;
				}
			}
			foreach (string tag in sourceTags) {
				if (tag.Contains(StringTable.emz(-2124267113))) {
					return 5;
				}
				if (tag.Contains(StringTable.emz(-2124267135))) {
					return 5;
				}
				if (tag.Contains(StringTable.emz(-2124267074))) {
					return 4;
				}
				if (tag.Contains(StringTable.emz(-2124267096))) {
					return 4;
				}
				if (tag.Contains(StringTable.emz(-2124267102))) {
					return 3;
				}
			}
			return 0;
		}
		/// <summary>
		/// Splits the text into tokens and tests each token against every rule with separate ifs.
		/// One token can be added to several lists, or to the same list more than once.
		/// </summary>
		private void ParseTokens(string text) {
			foreach (string token in VelteVik.Common.Utils.ifr(text, StringTable.emz(-2124273647))) {
				if (token == StringTable.emz(-2124263910)) {
					resolutionTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124274984))) {
					resolutionTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124274899))) {
					resolutionTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124263923))) {
					resolutionTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124263923))) {
					resolutionTags.Add(token);
				}
				if (token == StringTable.emz(-2124263929)) {
					resolutionTags.Add(token);
				}
				if (token == StringTable.emz(-2124263886)) {
					resolutionTags.Add(token);
				}
				if (token == StringTable.emz(-2124263917)) {
					resolutionTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267113))) {
					sourceTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267113))) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267135)) {
					sourceTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267096))) {
					sourceTags.Add(token);
				}
				// The token is stored with that substring removed, so the stored form is what the
				// scorers' comparisons see.
				if (token.Replace(StringTable.emz(-2124273567), string.Empty).StartsWith(StringTable.emz(-2124267102))) {
					sourceTags.Add(token.Replace(StringTable.emz(-2124273567), string.Empty));
				}
				if (token == StringTable.emz(-2124263891)) {
					sourceTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267055))) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124263897)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267031)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267107)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267037)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267009)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267067)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267061)) {
					sourceTags.Add(token);
				}
				if (token == StringTable.emz(-2124267074)) {
					sourceTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124277441))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267172))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267177))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267195))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267150))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267153))) {
					codecTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267237))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267177))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267195))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267150))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267153))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267237))) {
					codecTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124267255))) {
					penaltyTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267261))) {
					penaltyTags.Add(token);
				}
				if (token.Contains(StringTable.emz(-2124263779))) {
					penaltyTags.Add(token);
				}
				if (token.StartsWith(StringTable.emz(-2124267204))) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267223)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267226)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267308)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267315)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267269)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267286)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267292)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267375)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267377)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267336)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267338)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267355)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267425)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267444)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267308)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267398)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267416)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267286)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267417)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267500)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267377)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267518)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267472)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267355)) {
					penaltyTags.Add(token);
				}
				// As above, the token is compared and stored with the substring stripped, so it
				// matches the exact comparison in ComputeQualityScore that adds 1 to the penalty.
				if (token.Replace(StringTable.emz(-2124273567), string.Empty) == StringTable.emz(-2124263774)) {
					penaltyTags.Add(token.Replace(StringTable.emz(-2124273567), string.Empty));
				}
				if (token == StringTable.emz(-2124263785)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124263808)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124263864)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124263871)) {
					penaltyTags.Add(token);
				}
				if (token.EndsWith(StringTable.emz(-2124263768))) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124263751)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124263842)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124267473)) {
					penaltyTags.Add(token);
				}
				if (token == StringTable.emz(-2124266534)) {
					otherTags.Add(token);
				}
				if (token == StringTable.emz(-2124266552)) {
					otherTags.Add(token);
				}
			}
		}
		/// <summary>
		/// Reduces a path to a lowercase, space-separated title. It keeps the last path segment,
		/// passes bracketed forms through Utils.ffy, replaces punctuation with spaces, then
		/// collapses and trims through Utils.fgi.
		/// </summary>
		private static string NormalizeTitle(string fileName) {
			string title = fileName.Trim();
			if (title.Contains(StringTable.emz(-2124270610))) {
				title = title.Substring(title.LastIndexOf(StringTable.emz(-2124270610)) + 1);
			}
			// Each of the three checks applies only when the title starts with the opening text
			// and also contains the matching closing text.
			if (title.StartsWith(StringTable.emz(-2124273627)) && title.Contains(StringTable.emz(-2124271075))) {
				title = VelteVik.Common.Utils.ffy(title, StringTable.emz(-2124271075), (string)null);
			}
			if (title.StartsWith(StringTable.emz(-2124273619)) && title.Contains(StringTable.emz(-2124268870))) {
				title = VelteVik.Common.Utils.ffy(title, StringTable.emz(-2124268870), (string)null);
			}
			if (title.StartsWith(StringTable.emz(-2124273543)) && title.Contains(StringTable.emz(-2124272675))) {
				title = VelteVik.Common.Utils.ffy(title, StringTable.emz(-2124272675), (string)null);
			}
			// Example: "a.b_(c)" becomes "a b  c " before Utils.fgi, trimming and lowercasing.
			title = title.Replace('.', ' ').Replace('_', ' ').Replace('[', ' ').Replace('{', ' ').Replace('(', ' ').Replace(')', ' ').Replace('}', ' ').Replace(']', ' ');
			title = VelteVik.Common.Utils.fgi(title).Trim().ToLower();
			try {
				string[] parts = Regex.Split(title + StringTable.emz(-2124273647), StringTable.emz(-2124266504));
				if (parts.Length == 6) {
					title = parts[6];
				} else {
					parts = Regex.Split(title + StringTable.emz(-2124273647), StringTable.emz(-2124266563));
					if (parts.Length >= 4) {
						title = parts[6];
					}
				}
			} catch {
			}
			// The title is collapsed, trimmed and lowercased again, whether or not the split step
			// above changed it.
			title = VelteVik.Common.Utils.fgi(title).Trim().ToLower();
			return title;
		}
	}
}
