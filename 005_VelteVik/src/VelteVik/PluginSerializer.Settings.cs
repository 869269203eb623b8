using System.Collections.Generic;
using System.IO;
using VelteVik.Common;

namespace VelteVik
{
	public sealed partial class PluginSerializer
	{
		/// <summary>Choices of the options window that keep their own settings. What each stands for is not in the
		/// project's files, so the settings are named after the choice: Choice1, Choice2, Profile, Mode, Feature.</summary>
		public static class Settings
		{
			/// <summary>A choice of two lists in the options: none, or one of the metadata plug-ins beside the program.</summary>
			public sealed class SettingsItem
			{
				public string ID = string.Empty;
				public string Name = string.Empty;

				public override string ToString()
				{
					return Name;
				}
			}

			public sealed class ProfileItem
			{
				public string hfw = string.Empty;

				public override string ToString()
				{
					return hfw;
				}
			}

			public static class FeatureFlags
			{
				public static bool hgc()
				{
					return Utils.ier("Feature");
				}

				public static void hgc(bool value)
				{
					Utils.ifq("Feature", value.ToString());
				}
			}

			public static List<SettingsItem> imr()
			{
				var items = new List<SettingsItem> { new SettingsItem() };
				string folder = Path.Combine(Utils.ffz(), "Plugins");
				if (Directory.Exists(folder))
					foreach (string file in Directory.GetFiles(folder, "*.dll"))
						items.Add(new SettingsItem { ID = Path.GetFileNameWithoutExtension(file), Name = Path.GetFileNameWithoutExtension(file) });
				return items;
			}

			public static string hfu()
			{
				return Utils.ifa("Choice1");
			}

			public static void hfs(string name)
			{
				Utils.ifq("Choice1", name);
			}

			public static string hfr()
			{
				return Utils.ifa("Choice2");
			}

			public static void hfp(string name)
			{
				Utils.ifq("Choice2", name);
			}

			/// <summary>The profiles: the one in use.</summary>
			public static List<ProfileItem> imp()
			{
				return new List<ProfileItem> { new ProfileItem { hfw = hfo() } };
			}

			public static string hfo()
			{
				return Utils.ifa("Profile");
			}

			public static void hfo(string profile)
			{
				Utils.ifq("Profile", profile);
			}

			public static string imq()
			{
				return Utils.ifa("Mode");
			}

			public static void ims(string mode)
			{
				Utils.ifq("Mode", mode);
			}
		}

		/// <summary>The option of the options window's checkBox20, and its number (textBox3).</summary>
		public static bool hce()
		{
			return Utils.ier(StringTable.emz(-2124312312));
		}

		public static int ils()
		{
			return Utils.ffy((object)Utils.ifa(StringTable.emz(-2124312275)));
		}
	}
}
