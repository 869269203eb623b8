using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelteVik;
using VelteVik.Common;

public sealed class StartupHelper
{
	public static bool IsUpdateAvailable()
	{
		string text = SearchClient.hlh(StringTable.emz(-2124272861)).Trim();
		string strB = Utils.ifa(StringTable.emz(-2124273008));
		PluginSerializer.iks(StringTable.emz(-2124272968) + text + StringTable.emz(-2124268905) + Utils.ifk(text).ToString() + StringTable.emz(-2124268870));
		PluginSerializer.iks(StringTable.emz(-2124273063) + strB + StringTable.emz(-2124268905) + Utils.ifk(strB).ToString() + StringTable.emz(-2124268870));
		bool flag = Utils.ifk(text) < 1L;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = Utils.ifk(text) > Utils.ifk(strB);
			if (flag2)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	public static void ShowStartupDialog(IWin32Window form)
	{
		string[] array = Utils.ffz(SearchClient.hlh(StringTable.emz(-2124273028)), StringTable.emz(-2124269351));
		List<string> list = new List<string>();
		try
		{
			list.AddRange(Utils.ffz(array[7], StringTable.emz(-2124273120)));
		}
		catch
		{
		}
		bool flag = array[0] == StringTable.emz(-2124272168);
		if (flag)
		{
			bool flag2 = Utils.ffy(array[3]) == 2 && !PluginSerializer.hcc();
			if (!flag2)
			{
				WriteLog(array[6]);
				bool flag3 = Utils.ffy(array[3]) == 0 && Utils.iez(StringTable.emz(-2124272181));
				if (!flag3)
				{
					bool flag4 = false;
					bool flag5 = list.Count == 0;
					if (flag5)
					{
						flag4 = true;
					}
					else
					{
						bool flag6 = list.Contains(StringTable.emz(-2124269045));
						if (flag6)
						{
							flag4 = true;
						}
						else
						{
							bool flag7 = list.Contains(StringTable.emz(-2124272137)) && !PluginSerializer.imb();
							if (flag7)
							{
								flag4 = true;
							}
							bool flag8 = list.Contains(StringTable.emz(-2124272145)) && PluginSerializer.ilr();
							if (flag8)
							{
								flag4 = true;
							}
							bool flag9 = list.Contains(StringTable.emz(-2124272153)) && PluginSerializer.imb();
							if (flag9)
							{
								bool flag10 = Utils.iez(StringTable.emz(-2124272225)) || Utils.iez(StringTable.emz(-2124272208));
								if (flag10)
								{
									bool flag11 = !Utils.ier(StringTable.emz(-2124272290));
									if (flag11)
									{
										flag4 = true;
									}
								}
							}
							bool flag12 = list.Contains(StringTable.emz(-2124272314)) && PluginSerializer.imb();
							if (flag12)
							{
								bool flag13 = Utils.iez(StringTable.emz(-2124272225)) || Utils.iez(StringTable.emz(-2124272208));
								if (flag13)
								{
									bool flag14 = Utils.iez(StringTable.emz(-2124272258));
									if (flag14)
									{
										flag4 = true;
									}
								}
							}
							bool flag15 = list.Contains(StringTable.emz(-2124272273)) && PluginSerializer.imb() && Utils.iez(StringTable.emz(-2124272281));
							if (flag15)
							{
								flag4 = true;
							}
							bool flag16 = list.Contains(StringTable.emz(-2124272381)) && PluginSerializer.ilr();
							if (flag16)
							{
								bool flag17 = (LicenseInfo.cbb.cbm - DateTime.Now).TotalDays <= 14.0;
								if (flag17)
								{
									flag4 = true;
								}
							}
							bool flag18 = list.Contains(StringTable.emz(-2124272325)) && Utils.iez(StringTable.emz(-2124272333));
							if (flag18)
							{
								flag4 = true;
							}
							bool flag19 = list.Contains(StringTable.emz(-2124272432)) && Utils.iez(StringTable.emz(-2124272440));
							if (flag19)
							{
								flag4 = true;
							}
							bool flag20 = list.Contains(StringTable.emz(-2124272387)) && Utils.iez(StringTable.emz(-2124272395));
							if (flag20)
							{
								flag4 = true;
							}
							bool flag21 = list.Contains(StringTable.emz(-2124272481)) && PluginSerializer.imb() && Utils.iez(StringTable.emz(-2124272504));
							if (flag21)
							{
								flag4 = true;
							}
							bool flag22 = list.Contains(StringTable.emz(-2124272460)) && Utils.iez(StringTable.emz(-2124272467));
							if (flag22)
							{
								flag4 = true;
							}
							bool flag23 = list.Contains(StringTable.emz(-2124272556)) && PluginSerializer.imb() && !PluginSerializer.ilr();
							if (flag23)
							{
								flag4 = true;
							}
							bool flag24 = list.Contains(StringTable.emz(-2124272563)) && Utils.iez(StringTable.emz(-2124272570));
							if (flag24)
							{
								flag4 = true;
							}
						}
					}
					bool flag25 = !flag4;
					if (!flag25)
					{
						MessageWindow sc = new MessageWindow();
						sc.Width = Utils.ffy(array[1]);
						sc.Height = Utils.ffy(array[2]);
						sc.Text = array[4];
						sc.Tag = new Uri(array[5]);
						bool flag26 = Utils.ffy(array[3]) == 1;
						if (flag26)
						{
							sc.ShowDialog(form);
						}
						else
						{
							sc.Show();
						}
					}
				}
			}
		}
	}

	public static void WriteLog(string replaceThis)
	{
		Utils.ifq(StringTable.emz(-2124273008), replaceThis);
	}
}
