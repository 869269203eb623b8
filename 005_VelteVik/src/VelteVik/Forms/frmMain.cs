using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VelteVik.Common;

namespace VelteVik.Forms
{
	/// <summary>The main window: the titles of the media folder (the library folder setting) on the left, the chosen one's details on the right.</summary>
	public sealed partial class frmMain : Form
	{
		private static frmMain instance;
		private IContainer fpa;
		private MenuStrip fpc;
		private ToolStripMenuItem fpj;
		private ToolStripMenuItem fpw;
		private ToolStripMenuItem fsy;
		private ToolStripMenuItem frf;
		private ToolStripSeparator fpp;
		private ToolStripMenuItem fpo;
		private ToolStripMenuItem fpq;
		private ToolStripMenuItem fus;
		private ToolStripSeparator frq;
		private ToolStripMenuItem frr;
		private ToolStripMenuItem frs;
		private ToolStripMenuItem frt;
		private ToolStripMenuItem fpm;
		private ToolStripSeparator gay;
		private ToolStripMenuItem gaz;
		private ToolStripMenuItem gba;
		private ToolStripSeparator fsr;
		private ToolStripMenuItem fpl;
		private ToolStripMenuItem fyn;
		private ToolStripMenuItem fys;
		private ToolStripMenuItem fyo;
		private ToolStripSeparator fyp;
		private ToolStripMenuItem fyr;
		private ToolStripSeparator fyt;
		private ToolStripMenuItem fyq;
		private ToolStripMenuItem fsl;
		private ToolStripMenuItem fqa;
		private ToolStripMenuItem fyc;
		private ToolStripMenuItem fuh;
		private ToolStripMenuItem fqc;
		private ToolStripSeparator fsw;
		private ToolStripMenuItem fsm;
		private ToolStripSeparator fpk;
		private ToolStripMenuItem ftd;
		private ToolStripMenuItem fsn;
		private ToolStripMenuItem fub;
		private ToolStripSeparator fsq;
		private ToolStripMenuItem frm;
		private ToolStripMenuItem fro;
		private ToolStripMenuItem frp;
		private ToolStripSeparator fsz;
		private ToolStripMenuItem frn;
		private ToolStripMenuItem fta;
		private ToolStripSeparator frz;
		private ToolStripMenuItem fsa;
		private ToolStripMenuItem fsb;
		private ToolStripSeparator fsd;
		private ToolStripMenuItem fsc;
		private ToolStripMenuItem fse;
		private ToolStripSeparator fsf;
		private ToolStripMenuItem fsg;
		private ToolStripMenuItem fsh;
		private ToolStripSeparator ftb;
		private ToolStripMenuItem ftc;
		private ToolStripMenuItem fum;
		private ToolStripMenuItem frl;
		private ToolStripMenuItem frx;
		private ToolStripSeparator fry;
		private ToolStripMenuItem fre;
		private ToolStripMenuItem fwc;
		private ToolStripMenuItem fqt;
		private ToolStripMenuItem fsi;
		private ToolStripMenuItem fsj;
		private ToolStripMenuItem frd;
		private ToolStripMenuItem fyu;
		private ToolStripMenuItem fyv;
		private ToolStripSeparator fss;
		private ToolStripMenuItem fvg;
		private ToolStripMenuItem gbb;
		private ToolStripMenuItem fso;
		private ToolStripMenuItem fsp;
		private ToolStripSeparator frb;
		private ToolStripMenuItem fru;
		private ToolStripMenuItem fuq;
		private ToolStripMenuItem gaj;
		private ToolStripMenuItem fua;
		private ToolStripMenuItem fud;
		private ToolStripSeparator fur;
		private ToolStripMenuItem frw;
		private ToolStripMenuItem fzm;
		private ToolStripSeparator fst;
		private ToolStripMenuItem fpn;
		private ToolStripMenuItem fpd;
		private ToolStripMenuItem fpe;
		private ToolStripMenuItem fpf;
		private ToolStripMenuItem fpg;
		private ToolStripSeparator fri;
		private ToolStripMenuItem frj;
		private ToolStripSeparator gan;
		private ToolStripMenuItem gao;
		private ToolStripMenuItem fvl;
		private ToolStripMenuItem fpr;
		private ToolStripMenuItem frv;
		private ToolStripMenuItem fps;
		private ToolStripSeparator fpt;
		private ToolStripMenuItem fsu;
		private ToolStripMenuItem ful;
		private ToolStripSeparator fsv;
		private ToolStripMenuItem fuo;
		private ToolStripMenuItem fza;
		private ToolStripMenuItem fuu;
		private ToolStripMenuItem fuv;
		private ToolStripMenuItem fux;
		private ToolStripMenuItem fzu;
		private ToolStripSeparator gbh;
		private ToolStripMenuItem gbi;
		private ToolStripMenuItem gbf;
		private ToolStripMenuItem gbg;
		private ToolStripSeparator fuw;
		private ToolStripMenuItem fpu;
		private ToolStripSeparator fph;
		private NotifyIcon fpv;
		private ContextMenuStrip fpx;
		private ToolStripMenuItem fqp;
		private ToolStripMenuItem fqq;
		private ToolStripMenuItem fvf;
		private ToolStripSeparator fqs;
		private ToolStripMenuItem fpy;
		private ToolStripMenuItem fzf;
		private ToolStripMenuItem fue;
		private ToolStripMenuItem fyd;
		private ToolStripMenuItem fzg;
		private ToolStripSeparator fzi;
		private ToolStripMenuItem fuf;
		private ToolStripMenuItem fzh;
		private ToolStripMenuItem fzk;
		private ToolStripSeparator fzl;
		private ToolStripMenuItem fug;
		private ToolStripSeparator fzs;
		private ToolStripMenuItem fzt;
		private ToolStripMenuItem fya;
		private ToolStripMenuItem fqd;
		private ToolStripMenuItem gap;
		private ToolStripMenuItem fqn;
		private ToolStripMenuItem fyb;
		private ToolStripMenuItem fqv;
		private ToolStripSeparator fsx;
		private ToolStripMenuItem fup;
		private ToolStripMenuItem frk;
		private ToolStripMenuItem fzo;
		private ToolStripMenuItem fzp;
		private ToolStripMenuItem fqo;
		private ToolStripSeparator fqr;
		private ToolStripMenuItem fzn;
		private ToolStripMenuItem gbs;
		private ToolStripMenuItem fvk;
		private ToolStripMenuItem frc;
		private ToolStripMenuItem fve;
		private ToolStripMenuItem gbc;
		private ToolStripMenuItem fuc;
		private ToolStripMenuItem fqu;
		private ToolStripMenuItem fvj;
		private ToolStripMenuItem fzx;
		private ToolStripMenuItem fzy;
		private ToolStripMenuItem fzz;
		private ToolStripSeparator gaa;
		private ToolStripMenuItem gab;
		private ToolStripMenuItem gac;
		private ToolStripMenuItem fuy;
		private ToolStripMenuItem ftw;
		private ToolStripMenuItem fut;
		private ToolStripMenuItem fqw;
		private ToolStripSeparator fqb;
		private ToolStripMenuItem fpz;
		private ToolStripMenuItem fts;
		private ToolStripMenuItem ftt;
		private ToolStripMenuItem gad;
		private ToolStripMenuItem gae;
		private ToolStripMenuItem gaf;
		private ToolStripSeparator gag;
		private ToolStripMenuItem gah;
		private ToolStripMenuItem gai;
		private ToolTip fsk;
		private PictureBox fuz;
		private PictureBox fva;
		private PictureBox fvb;
		private PictureBox fvc;
		private PictureBox fvd;
		private ContextMenuStrip fvn;
		private ToolStripMenuItem fvr;
		private ToolStripMenuItem fvo;
		private ToolStripMenuItem fvp;
		private ToolStripMenuItem fvq;
		private ToolStripMenuItem fvw;
		private ToolStripSeparator fzb;
		private ToolStripMenuItem fzc;
		private ToolStripMenuItem fzd;
		private ToolStripMenuItem fze;
		private ToolStripMenuItem fvt;
		private ToolStripMenuItem fvu;
		private ToolStripMenuItem fvv;
		private ToolStripMenuItem fyx;
		private ToolStripMenuItem gax;
		private ToolStripMenuItem fvs;
		private ToolStripMenuItem fyz;
		private ToolStripMenuItem fyy;
		private ToolStripSeparator gau;
		private ToolStripMenuItem gaw;
		private ToolStripMenuItem gav;
		private ToolStripSeparator gal;
		private ToolStripMenuItem gam;
		private ContextMenuStrip fxt;
		private ToolStripMenuItem fxu;
		private ToolStripSeparator fxv;
		private ToolStripMenuItem fxw;
		private ToolStripMenuItem fxx;
		private SplitContainer fui;
		private CheckBox fyw;
		private Button fvm;
		private CheckBox ftp;
		private Label ftz;
		private TextBox fty;
		private BrightIdeasSoftware.TreeListView fte;
		private BrightIdeasSoftware.OLVColumn ftg;
		private BrightIdeasSoftware.OLVColumn ftm;
		private BrightIdeasSoftware.OLVColumn ftl;
		private BrightIdeasSoftware.OLVColumn ftn;
		private BrightIdeasSoftware.OLVColumn fto;
		private BrightIdeasSoftware.OLVColumn fth;
		private BrightIdeasSoftware.OLVColumn fti;
		private BrightIdeasSoftware.OLVColumn ftq;
		private BrightIdeasSoftware.OLVColumn ftu;
		private BrightIdeasSoftware.OLVColumn fuj;
		private BrightIdeasSoftware.OLVColumn ftj;
		private BrightIdeasSoftware.OLVColumn ftk;
		private BrightIdeasSoftware.OLVColumn fuk;
		private BrightIdeasSoftware.OLVColumn ftv;
		private BrightIdeasSoftware.OLVColumn fun;
		private BrightIdeasSoftware.OLVColumn ftr;
		private BrightIdeasSoftware.OLVColumn fwb;
		private BrightIdeasSoftware.OLVColumn fvx;
		private BrightIdeasSoftware.OLVColumn fvy;
		private BrightIdeasSoftware.OLVColumn fvz;
		private BrightIdeasSoftware.OLVColumn fwa;
		private BrightIdeasSoftware.OLVColumn ftf;
		private ListView gbj;
		private ColumnHeader gbk;
		private ColumnHeader gbl;
		private ColumnHeader gbm;
		private ColumnHeader gbn;
		private ColumnHeader gbo;
		private ColumnHeader gbp;
		private TabControl fwd;
		private TabPage fwe;
		private LinkTextBox fpi;
		private TabPage fwo;
		private AutoSizedContentPanel fzr;
		private TabPage fwp;
		private Label gbd;
		private DateTimePicker gbe;
		private CheckBox gak;
		private ComboBox fzv;
		private Label fzw;
		private TextBox fwv;
		private Label fww;
		private ComboBox fwx;
		private Label fwy;
		private ComboBox fwz;
		private Label fxa;
		private TextBox fxb;
		private Label fxc;
		private Label fxd;
		private TextBox fxe;
		private ComboBox fxf;
		private Label fxg;
		private Label fxh;
		private Label fxi;
		private Label fxj;
		private Label fxk;
		private TextBox fxl;
		private TextBox fxm;
		private TextBox fxn;
		private TextBox fxo;
		private TextBox fxp;
		private Label fxq;
		private Label fxr;
		private TextBox fxs;
		private Label fwt;
		private TextBox fwu;
		private Button fwq;
		private Button fwr;
		private Button fws;
		private TabPage gaq;
		private TabContentPanel gar;
		private TabPage gas;
		private ExtendedContentPanel gat;
		private TabPage fwf;
		private Label gbq;
		private Label gbr;
		private Label fym;
		private PictureBox fyk;
		private PictureBox fyl;
		private Panel fye;
		private PictureBox fyf;
		private PictureBox fyg;
		private PictureBox fyh;
		private Label fqe;
		private PictureBox fyi;
		private PictureBox fyj;
		private Label fvh;
		private Label fvi;
		private Label fqk;
		private Label fqj;
		private Label fqx;
		private Label fql;
		private Label fra;
		private Label fqi;
		private Label fqy;
		private Label frh;
		private Label fqg;
		private Label fqh;
		private Label fqz;
		private Label fqm;
		private Label fqf;
		private TabPage fwg;
		private PictureBox ftx;
		private PictureBox fpb;
		private TabPage fwh;
		private TabPage fwi;
		private TabPage fwj;
		private CheckBox fxy;
		private CheckBox fxz;
		private Button fwk;
		private Button fwl;
		private ListView fwm;
		private ColumnHeader fwn;
		private Label frg;
		private ServiceInstallerComponent fzq;

		public frmMain()
		{
			instance = this;
			InitializeComponent();
			ftg.AspectGetter = title => ((MCMCache)title).Title.Length > 0 ? ((MCMCache)title).Title : Path.GetFileName(((MCMCache)title).FileOrFolder);
		}

		public static frmMain GetInstance()
		{
			return instance;
		}

		/// <summary>Downloads a file (a trailer, its sound) into place in the background.</summary>
		public void QueueDownload(string url, string path, string kind)
		{
			Utils.iev(kind + " " + url);
			new WebClient().DownloadFileAsync(new Uri(url), path);
		}

		/// <summary>Lists the titles of the media folder: its folders and its media files.</summary>
		private void ListTitles()
		{
			var titles = new List<MCMCache>();
			string folder = Utils.ifa(StringTable.Get(-2124266869));
			if (Directory.Exists(folder))
			{
				foreach (string path in FileHelper.GetDirectories(folder, "*", SearchOption.TopDirectoryOnly, false))
					titles.Add(new MCMCache(path));
				foreach (string path in FileHelper.GetFiles(folder, "*", SearchOption.TopDirectoryOnly, false))
					if (Utils.IsMediaFile(path))
						titles.Add(new MCMCache(path));
			}
			fte.Roots = titles;
		}

		// Shown: the start notices, then the titles
		private void gbv(object sender, EventArgs e)
		{
			StartupHelper.ShowStartupDialog(this);
			ListTitles();
		}

		// First menu, Ctrl+O: choose the media folder and list its titles
		private void gea(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog { SelectedPath = Utils.ifa(StringTable.Get(-2124266869)) })
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Utils.ifq(StringTable.Get(-2124266869), dialog.SelectedPath);
					ListTitles();
				}
		}

		// Third menu, F5: list the titles again
		private void gcj(object sender, EventArgs e)
		{
			ListTitles();
		}

		// The chosen title's details
		private void gcl(object sender, EventArgs e)
		{
			var title = fte.SelectedObject as MCMCache;
			fpi.Text = title == null ? string.Empty : string.Join(Environment.NewLine, new[] { title.Title + (title.Year.Length > 0 ? " (" + title.Year + ")" : string.Empty),
				title.Genre, title.Director, title.Network, title.ContentRating, title.Description, title.FileOrFolder });
		}

		// First menu, Ctrl+S: write the chosen title's .nfo
		private void gce(object sender, EventArgs e)
		{
			if (fte.SelectedObject is MCMCache title)
				NfoWriter.WriteNfo(title);
		}

		// Fifth menu, its last entry: the options
		private void gde(object sender, EventArgs e)
		{
			using (var options = new OptionsForm())
				options.ShowDialog(this);
			ListTitles();
		}

		// The other menu entries and controls: their texts are hidden strings and nothing in the code tells their jobs
		private void gbt(object sender, EventArgs e) { }
		private void gbu(object sender, EventArgs e) { }
		private void gbx(object sender, EventArgs e) { }
		private void gby(object sender, EventArgs e) { }
		private void gbz(object sender, EventArgs e) { }
		private void gca(object sender, EventArgs e) { }
		private void gcb(object sender, EventArgs e) { }
		private void gcc(object sender, EventArgs e) { }
		private void gcd(object sender, EventArgs e) { }
		private void gcf(object sender, EventArgs e) { }
		private void gcg(object sender, EventArgs e) { }
		private void gch(object sender, EventArgs e) { }
		private void gci(object sender, EventArgs e) { }
		private void gck(object sender, EventArgs e) { }
		private void gcm(object sender, EventArgs e) { }
		private void gcn(object sender, EventArgs e) { }
		private void gco(object sender, EventArgs e) { }
		private void gcp(object sender, EventArgs e) { }
		private void gcq(object sender, EventArgs e) { }
		private void gcr(object sender, EventArgs e) { }
		private void gcs(object sender, EventArgs e) { }
		private void gct(object sender, EventArgs e) { }
		private void gcu(object sender, EventArgs e) { }
		private void gcv(object sender, EventArgs e) { }
		private void gcw(object sender, EventArgs e) { }
		private void gcx(object sender, EventArgs e) { }
		private void gcy(object sender, EventArgs e) { }
		private void gcz(object sender, EventArgs e) { }
		private void gda(object sender, EventArgs e) { }
		private void gdb(object sender, EventArgs e) { }
		private void gdc(object sender, EventArgs e) { }
		private void gdd(object sender, EventArgs e) { }
		private void gdf(object sender, EventArgs e) { }
		private void gdg(object sender, EventArgs e) { }
		private void gdh(object sender, EventArgs e) { }
		private void gdi(object sender, EventArgs e) { }
		private void gdj(object sender, EventArgs e) { }
		private void gdk(object sender, EventArgs e) { }
		private void gdl(object sender, EventArgs e) { }
		private void gdm(object sender, EventArgs e) { }
		private void gdn(object sender, EventArgs e) { }
		private void gdo(object sender, EventArgs e) { }
		private void gdp(object sender, EventArgs e) { }
		private void gdq(object sender, EventArgs e) { }
		private void gdr(object sender, EventArgs e) { }
		private void gds(object sender, EventArgs e) { }
		private void gdt(object sender, EventArgs e) { }
		private void gdu(object sender, EventArgs e) { }
		private void gdv(object sender, EventArgs e) { }
		private void gdw(object sender, EventArgs e) { }
		private void gdx(object sender, EventArgs e) { }
		private void gdy(object sender, EventArgs e) { }
		private void gdz(object sender, EventArgs e) { }
		private void geb(object sender, EventArgs e) { }
		private void gec(object sender, EventArgs e) { }
		private void ged(object sender, EventArgs e) { }
		private void gee(object sender, EventArgs e) { }
		private void gef(object sender, EventArgs e) { }
		private void geg(object sender, EventArgs e) { }
		private void geh(object sender, EventArgs e) { }
		private void gei(object sender, EventArgs e) { }
		private void gej(object sender, EventArgs e) { }
		private void gek(object sender, EventArgs e) { }
		private void gel(object sender, EventArgs e) { }
		private void gem(object sender, EventArgs e) { }
		private void gen(object sender, EventArgs e) { }
		private void geo(object sender, EventArgs e) { }
		private void gep(object sender, EventArgs e) { }
		private void geq(object sender, EventArgs e) { }
		private void ger(object sender, EventArgs e) { }
		private void ges(object sender, EventArgs e) { }
		private void geu(object sender, EventArgs e) { }
		private void gev(object sender, EventArgs e) { }
		private void gew(object sender, EventArgs e) { }
		private void gex(object sender, EventArgs e) { }
		private void gey(object sender, EventArgs e) { }
		private void gez(object sender, EventArgs e) { }
		private void gfa(object sender, EventArgs e) { }
		private void gfb(object sender, EventArgs e) { }
		private void gfc(object sender, EventArgs e) { }
		private void gfd(object sender, EventArgs e) { }
		private void gfe(object sender, EventArgs e) { }
		private void gff(object sender, EventArgs e) { }
		private void gfg(object sender, EventArgs e) { }
		private void gfh(object sender, EventArgs e) { }
		private void gfi(object sender, EventArgs e) { }
		private void gfj(object sender, EventArgs e) { }
		private void gfk(object sender, EventArgs e) { }
		private void gfl(object sender, EventArgs e) { }
		private void gfm(object sender, EventArgs e) { }
		private void gfn(object sender, EventArgs e) { }
		private void gfo(object sender, EventArgs e) { }
		private void gfp(object sender, EventArgs e) { }
		private void gfq(object sender, EventArgs e) { }
		private void gfr(object sender, EventArgs e) { }
		private void gfs(object sender, EventArgs e) { }
		private void gft(object sender, EventArgs e) { }
		private void gfu(object sender, EventArgs e) { }
		private void gfv(object sender, EventArgs e) { }
		private void gfw(object sender, EventArgs e) { }
		private void gfx(object sender, EventArgs e) { }
		private void gfy(object sender, EventArgs e) { }
		private void gfz(object sender, EventArgs e) { }
		private void gga(object sender, EventArgs e) { }
		private void ggb(object sender, EventArgs e) { }
		private void ggd(object sender, EventArgs e) { }
		private void gge(object sender, EventArgs e) { }
		private void ggf(object sender, EventArgs e) { }
		private void ggg(object sender, EventArgs e) { }
		private void ggh(object sender, EventArgs e) { }
		private void ggi(object sender, EventArgs e) { }
		private void ggj(object sender, EventArgs e) { }
		private void ggk(object sender, EventArgs e) { }
		private void ggl(object sender, EventArgs e) { }
		private void ggm(object sender, EventArgs e) { }
		private void ggn(object sender, EventArgs e) { }
		private void ggo(object sender, EventArgs e) { }
		private void ggp(object sender, EventArgs e) { }
		private void ggq(object sender, EventArgs e) { }
		private void ggr(object sender, EventArgs e) { }
		private void ggs(object sender, EventArgs e) { }
		private void ggt(object sender, EventArgs e) { }
		private void ggu(object sender, EventArgs e) { }
		private void ggv(object sender, EventArgs e) { }
		private void ggw(object sender, EventArgs e) { }
		private void ggx(object sender, EventArgs e) { }
		private void ggy(object sender, EventArgs e) { }
		private void ggz(object sender, EventArgs e) { }
		private void gha(object sender, EventArgs e) { }
		private void ghb(object sender, EventArgs e) { }
		private void ghc(object sender, EventArgs e) { }
		private void ghd(object sender, EventArgs e) { }
		private void ghe(object sender, EventArgs e) { }
		private void ghf(object sender, EventArgs e) { }
		private void ghg(object sender, EventArgs e) { }
		private void ghh(object sender, EventArgs e) { }
		private void ghi(object sender, EventArgs e) { }
		private void ghk(object sender, EventArgs e) { }
		private void ghl(object sender, EventArgs e) { }
		private void ghm(object sender, EventArgs e) { }
		private void ghn(object sender, EventArgs e) { }
		private void gho(object sender, EventArgs e) { }
		private void ghp(object sender, EventArgs e) { }
		private void ghq(object sender, EventArgs e) { }
		private void ghr(object sender, EventArgs e) { }
		private void ghs(object sender, EventArgs e) { }
		private void ght(object sender, EventArgs e) { }
		private void ghu(object sender, EventArgs e) { }
		private void ghv(object sender, EventArgs e) { }
		private void ghw(object sender, EventArgs e) { }
		private void ghx(object sender, EventArgs e) { }
		private void ghy(object sender, EventArgs e) { }
		private void ghz(object sender, EventArgs e) { }
		private void gia(object sender, EventArgs e) { }
		private void gib(object sender, EventArgs e) { }
		private void gic(object sender, EventArgs e) { }
		private void gid(object sender, EventArgs e) { }
		private void gie(object sender, EventArgs e) { }
	}
}
