using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace VelteVik.Forms
{
#pragma warning disable CA1050
	public sealed partial class frmMain : Form
	{
		private void InitializeComponent()
		{
			fpa = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager @as = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			fpc = new System.Windows.Forms.MenuStrip();
			fpj = new System.Windows.Forms.ToolStripMenuItem();
			fpw = new System.Windows.Forms.ToolStripMenuItem();
			fsy = new System.Windows.Forms.ToolStripMenuItem();
			frf = new System.Windows.Forms.ToolStripMenuItem();
			fpp = new System.Windows.Forms.ToolStripSeparator();
			fpo = new System.Windows.Forms.ToolStripMenuItem();
			fpq = new System.Windows.Forms.ToolStripMenuItem();
			fus = new System.Windows.Forms.ToolStripMenuItem();
			frq = new System.Windows.Forms.ToolStripSeparator();
			frr = new System.Windows.Forms.ToolStripMenuItem();
			frs = new System.Windows.Forms.ToolStripMenuItem();
			frt = new System.Windows.Forms.ToolStripMenuItem();
			fpm = new System.Windows.Forms.ToolStripMenuItem();
			gay = new System.Windows.Forms.ToolStripSeparator();
			gaz = new System.Windows.Forms.ToolStripMenuItem();
			gba = new System.Windows.Forms.ToolStripMenuItem();
			fsr = new System.Windows.Forms.ToolStripSeparator();
			fpl = new System.Windows.Forms.ToolStripMenuItem();
			fyn = new System.Windows.Forms.ToolStripMenuItem();
			fys = new System.Windows.Forms.ToolStripMenuItem();
			fyo = new System.Windows.Forms.ToolStripMenuItem();
			fyp = new System.Windows.Forms.ToolStripSeparator();
			fyr = new System.Windows.Forms.ToolStripMenuItem();
			fyt = new System.Windows.Forms.ToolStripSeparator();
			fyq = new System.Windows.Forms.ToolStripMenuItem();
			fsl = new System.Windows.Forms.ToolStripMenuItem();
			fqa = new System.Windows.Forms.ToolStripMenuItem();
			fyc = new System.Windows.Forms.ToolStripMenuItem();
			fuh = new System.Windows.Forms.ToolStripMenuItem();
			fqc = new System.Windows.Forms.ToolStripMenuItem();
			fsw = new System.Windows.Forms.ToolStripSeparator();
			fsm = new System.Windows.Forms.ToolStripMenuItem();
			fpk = new System.Windows.Forms.ToolStripSeparator();
			ftd = new System.Windows.Forms.ToolStripMenuItem();
			fsn = new System.Windows.Forms.ToolStripMenuItem();
			fub = new System.Windows.Forms.ToolStripMenuItem();
			fsq = new System.Windows.Forms.ToolStripSeparator();
			frm = new System.Windows.Forms.ToolStripMenuItem();
			fro = new System.Windows.Forms.ToolStripMenuItem();
			frp = new System.Windows.Forms.ToolStripMenuItem();
			fsz = new System.Windows.Forms.ToolStripSeparator();
			frn = new System.Windows.Forms.ToolStripMenuItem();
			fta = new System.Windows.Forms.ToolStripMenuItem();
			frz = new System.Windows.Forms.ToolStripSeparator();
			fsa = new System.Windows.Forms.ToolStripMenuItem();
			fsb = new System.Windows.Forms.ToolStripMenuItem();
			fsd = new System.Windows.Forms.ToolStripSeparator();
			fsc = new System.Windows.Forms.ToolStripMenuItem();
			fse = new System.Windows.Forms.ToolStripMenuItem();
			fsf = new System.Windows.Forms.ToolStripSeparator();
			fsg = new System.Windows.Forms.ToolStripMenuItem();
			fsh = new System.Windows.Forms.ToolStripMenuItem();
			ftb = new System.Windows.Forms.ToolStripSeparator();
			ftc = new System.Windows.Forms.ToolStripMenuItem();
			fum = new System.Windows.Forms.ToolStripMenuItem();
			frl = new System.Windows.Forms.ToolStripMenuItem();
			frx = new System.Windows.Forms.ToolStripMenuItem();
			fry = new System.Windows.Forms.ToolStripSeparator();
			fre = new System.Windows.Forms.ToolStripMenuItem();
			fwc = new System.Windows.Forms.ToolStripMenuItem();
			fqt = new System.Windows.Forms.ToolStripMenuItem();
			fsi = new System.Windows.Forms.ToolStripMenuItem();
			fsj = new System.Windows.Forms.ToolStripMenuItem();
			frd = new System.Windows.Forms.ToolStripMenuItem();
			fyu = new System.Windows.Forms.ToolStripMenuItem();
			fyv = new System.Windows.Forms.ToolStripMenuItem();
			fss = new System.Windows.Forms.ToolStripSeparator();
			fvg = new System.Windows.Forms.ToolStripMenuItem();
			gbb = new System.Windows.Forms.ToolStripMenuItem();
			fso = new System.Windows.Forms.ToolStripMenuItem();
			fsp = new System.Windows.Forms.ToolStripMenuItem();
			frb = new System.Windows.Forms.ToolStripSeparator();
			fru = new System.Windows.Forms.ToolStripMenuItem();
			fuq = new System.Windows.Forms.ToolStripMenuItem();
			gaj = new System.Windows.Forms.ToolStripMenuItem();
			fua = new System.Windows.Forms.ToolStripMenuItem();
			fud = new System.Windows.Forms.ToolStripMenuItem();
			fur = new System.Windows.Forms.ToolStripSeparator();
			frw = new System.Windows.Forms.ToolStripMenuItem();
			fzm = new System.Windows.Forms.ToolStripMenuItem();
			fst = new System.Windows.Forms.ToolStripSeparator();
			fpn = new System.Windows.Forms.ToolStripMenuItem();
			fpd = new System.Windows.Forms.ToolStripMenuItem();
			fpe = new System.Windows.Forms.ToolStripMenuItem();
			fpf = new System.Windows.Forms.ToolStripMenuItem();
			fpg = new System.Windows.Forms.ToolStripMenuItem();
			fri = new System.Windows.Forms.ToolStripSeparator();
			frj = new System.Windows.Forms.ToolStripMenuItem();
			gan = new System.Windows.Forms.ToolStripSeparator();
			gao = new System.Windows.Forms.ToolStripMenuItem();
			fvl = new System.Windows.Forms.ToolStripMenuItem();
			fpr = new System.Windows.Forms.ToolStripMenuItem();
			frv = new System.Windows.Forms.ToolStripMenuItem();
			fps = new System.Windows.Forms.ToolStripMenuItem();
			fpt = new System.Windows.Forms.ToolStripSeparator();
			fsu = new System.Windows.Forms.ToolStripMenuItem();
			ful = new System.Windows.Forms.ToolStripMenuItem();
			fsv = new System.Windows.Forms.ToolStripSeparator();
			fuo = new System.Windows.Forms.ToolStripMenuItem();
			fza = new System.Windows.Forms.ToolStripMenuItem();
			fuu = new System.Windows.Forms.ToolStripMenuItem();
			fuv = new System.Windows.Forms.ToolStripMenuItem();
			fux = new System.Windows.Forms.ToolStripMenuItem();
			fzu = new System.Windows.Forms.ToolStripMenuItem();
			gbh = new System.Windows.Forms.ToolStripSeparator();
			gbi = new System.Windows.Forms.ToolStripMenuItem();
			gbf = new System.Windows.Forms.ToolStripMenuItem();
			gbg = new System.Windows.Forms.ToolStripMenuItem();
			fuw = new System.Windows.Forms.ToolStripSeparator();
			fpu = new System.Windows.Forms.ToolStripMenuItem();
			fph = new System.Windows.Forms.ToolStripSeparator();
			fpv = new System.Windows.Forms.NotifyIcon(fpa);
			fpx = new System.Windows.Forms.ContextMenuStrip(fpa);
			fqp = new System.Windows.Forms.ToolStripMenuItem();
			fqq = new System.Windows.Forms.ToolStripMenuItem();
			fvf = new System.Windows.Forms.ToolStripMenuItem();
			fqs = new System.Windows.Forms.ToolStripSeparator();
			fpy = new System.Windows.Forms.ToolStripMenuItem();
			fzf = new System.Windows.Forms.ToolStripMenuItem();
			fue = new System.Windows.Forms.ToolStripMenuItem();
			fyd = new System.Windows.Forms.ToolStripMenuItem();
			fzg = new System.Windows.Forms.ToolStripMenuItem();
			fzi = new System.Windows.Forms.ToolStripSeparator();
			fuf = new System.Windows.Forms.ToolStripMenuItem();
			fzh = new System.Windows.Forms.ToolStripMenuItem();
			fzk = new System.Windows.Forms.ToolStripMenuItem();
			fzl = new System.Windows.Forms.ToolStripSeparator();
			fug = new System.Windows.Forms.ToolStripMenuItem();
			fzs = new System.Windows.Forms.ToolStripSeparator();
			fzt = new System.Windows.Forms.ToolStripMenuItem();
			fya = new System.Windows.Forms.ToolStripMenuItem();
			fqd = new System.Windows.Forms.ToolStripMenuItem();
			gap = new System.Windows.Forms.ToolStripMenuItem();
			fqn = new System.Windows.Forms.ToolStripMenuItem();
			fyb = new System.Windows.Forms.ToolStripMenuItem();
			fqv = new System.Windows.Forms.ToolStripMenuItem();
			fsx = new System.Windows.Forms.ToolStripSeparator();
			fup = new System.Windows.Forms.ToolStripMenuItem();
			frk = new System.Windows.Forms.ToolStripMenuItem();
			fzo = new System.Windows.Forms.ToolStripMenuItem();
			fzp = new System.Windows.Forms.ToolStripMenuItem();
			fqo = new System.Windows.Forms.ToolStripMenuItem();
			fqr = new System.Windows.Forms.ToolStripSeparator();
			fzn = new System.Windows.Forms.ToolStripMenuItem();
			gbs = new System.Windows.Forms.ToolStripMenuItem();
			fvk = new System.Windows.Forms.ToolStripMenuItem();
			frc = new System.Windows.Forms.ToolStripMenuItem();
			fve = new System.Windows.Forms.ToolStripMenuItem();
			gbc = new System.Windows.Forms.ToolStripMenuItem();
			fuc = new System.Windows.Forms.ToolStripMenuItem();
			fqu = new System.Windows.Forms.ToolStripMenuItem();
			fvj = new System.Windows.Forms.ToolStripMenuItem();
			fzx = new System.Windows.Forms.ToolStripMenuItem();
			fzy = new System.Windows.Forms.ToolStripMenuItem();
			fzz = new System.Windows.Forms.ToolStripMenuItem();
			gaa = new System.Windows.Forms.ToolStripSeparator();
			gab = new System.Windows.Forms.ToolStripMenuItem();
			gac = new System.Windows.Forms.ToolStripMenuItem();
			fuy = new System.Windows.Forms.ToolStripMenuItem();
			ftw = new System.Windows.Forms.ToolStripMenuItem();
			fut = new System.Windows.Forms.ToolStripMenuItem();
			fqw = new System.Windows.Forms.ToolStripMenuItem();
			fqb = new System.Windows.Forms.ToolStripSeparator();
			fpz = new System.Windows.Forms.ToolStripMenuItem();
			fts = new System.Windows.Forms.ToolStripMenuItem();
			ftt = new System.Windows.Forms.ToolStripMenuItem();
			gad = new System.Windows.Forms.ToolStripMenuItem();
			gae = new System.Windows.Forms.ToolStripMenuItem();
			gaf = new System.Windows.Forms.ToolStripMenuItem();
			gag = new System.Windows.Forms.ToolStripSeparator();
			gah = new System.Windows.Forms.ToolStripMenuItem();
			gai = new System.Windows.Forms.ToolStripMenuItem();
			fsk = new System.Windows.Forms.ToolTip(fpa);
			fuz = new System.Windows.Forms.PictureBox();
			fva = new System.Windows.Forms.PictureBox();
			fvb = new System.Windows.Forms.PictureBox();
			fvc = new System.Windows.Forms.PictureBox();
			fvd = new System.Windows.Forms.PictureBox();
			fvn = new System.Windows.Forms.ContextMenuStrip(fpa);
			fvr = new System.Windows.Forms.ToolStripMenuItem();
			fvo = new System.Windows.Forms.ToolStripMenuItem();
			fvp = new System.Windows.Forms.ToolStripMenuItem();
			fvq = new System.Windows.Forms.ToolStripMenuItem();
			fvw = new System.Windows.Forms.ToolStripMenuItem();
			fzb = new System.Windows.Forms.ToolStripSeparator();
			fzc = new System.Windows.Forms.ToolStripMenuItem();
			fzd = new System.Windows.Forms.ToolStripMenuItem();
			fze = new System.Windows.Forms.ToolStripMenuItem();
			fvt = new System.Windows.Forms.ToolStripMenuItem();
			fvu = new System.Windows.Forms.ToolStripMenuItem();
			fvv = new System.Windows.Forms.ToolStripMenuItem();
			fyx = new System.Windows.Forms.ToolStripMenuItem();
			gax = new System.Windows.Forms.ToolStripMenuItem();
			fvs = new System.Windows.Forms.ToolStripMenuItem();
			fyz = new System.Windows.Forms.ToolStripMenuItem();
			fyy = new System.Windows.Forms.ToolStripMenuItem();
			gau = new System.Windows.Forms.ToolStripSeparator();
			gaw = new System.Windows.Forms.ToolStripMenuItem();
			gav = new System.Windows.Forms.ToolStripMenuItem();
			gal = new System.Windows.Forms.ToolStripSeparator();
			gam = new System.Windows.Forms.ToolStripMenuItem();
			fxt = new System.Windows.Forms.ContextMenuStrip(fpa);
			fxu = new System.Windows.Forms.ToolStripMenuItem();
			fxv = new System.Windows.Forms.ToolStripSeparator();
			fxw = new System.Windows.Forms.ToolStripMenuItem();
			fxx = new System.Windows.Forms.ToolStripMenuItem();
			fui = new System.Windows.Forms.SplitContainer();
			fyw = new System.Windows.Forms.CheckBox();
			fvm = new System.Windows.Forms.Button();
			ftp = new System.Windows.Forms.CheckBox();
			ftz = new System.Windows.Forms.Label();
			fty = new System.Windows.Forms.TextBox();
			fte = new BrightIdeasSoftware.TreeListView();
			ftg = new BrightIdeasSoftware.OLVColumn();
			ftm = new BrightIdeasSoftware.OLVColumn();
			ftl = new BrightIdeasSoftware.OLVColumn();
			ftn = new BrightIdeasSoftware.OLVColumn();
			fto = new BrightIdeasSoftware.OLVColumn();
			fth = new BrightIdeasSoftware.OLVColumn();
			fti = new BrightIdeasSoftware.OLVColumn();
			ftq = new BrightIdeasSoftware.OLVColumn();
			ftu = new BrightIdeasSoftware.OLVColumn();
			fuj = new BrightIdeasSoftware.OLVColumn();
			ftj = new BrightIdeasSoftware.OLVColumn();
			ftk = new BrightIdeasSoftware.OLVColumn();
			fuk = new BrightIdeasSoftware.OLVColumn();
			ftv = new BrightIdeasSoftware.OLVColumn();
			fun = new BrightIdeasSoftware.OLVColumn();
			ftr = new BrightIdeasSoftware.OLVColumn();
			fwb = new BrightIdeasSoftware.OLVColumn();
			fvx = new BrightIdeasSoftware.OLVColumn();
			fvy = new BrightIdeasSoftware.OLVColumn();
			fvz = new BrightIdeasSoftware.OLVColumn();
			fwa = new BrightIdeasSoftware.OLVColumn();
			ftf = new BrightIdeasSoftware.OLVColumn();
			gbj = new System.Windows.Forms.ListView();
			gbk = new System.Windows.Forms.ColumnHeader();
			gbl = new System.Windows.Forms.ColumnHeader();
			gbm = new System.Windows.Forms.ColumnHeader();
			gbn = new System.Windows.Forms.ColumnHeader();
			gbo = new System.Windows.Forms.ColumnHeader();
			gbp = new System.Windows.Forms.ColumnHeader();
			fwd = new System.Windows.Forms.TabControl();
			fwe = new System.Windows.Forms.TabPage();
			fpi = new LinkTextBox();
			fwo = new System.Windows.Forms.TabPage();
			fzr = new AutoSizedContentPanel();
			fwp = new System.Windows.Forms.TabPage();
			gbd = new System.Windows.Forms.Label();
			gbe = new System.Windows.Forms.DateTimePicker();
			gak = new System.Windows.Forms.CheckBox();
			fzv = new System.Windows.Forms.ComboBox();
			fzw = new System.Windows.Forms.Label();
			fwv = new System.Windows.Forms.TextBox();
			fww = new System.Windows.Forms.Label();
			fwx = new System.Windows.Forms.ComboBox();
			fwy = new System.Windows.Forms.Label();
			fwz = new System.Windows.Forms.ComboBox();
			fxa = new System.Windows.Forms.Label();
			fxb = new System.Windows.Forms.TextBox();
			fxc = new System.Windows.Forms.Label();
			fxd = new System.Windows.Forms.Label();
			fxe = new System.Windows.Forms.TextBox();
			fxf = new System.Windows.Forms.ComboBox();
			fxg = new System.Windows.Forms.Label();
			fxh = new System.Windows.Forms.Label();
			fxi = new System.Windows.Forms.Label();
			fxj = new System.Windows.Forms.Label();
			fxk = new System.Windows.Forms.Label();
			fxl = new System.Windows.Forms.TextBox();
			fxm = new System.Windows.Forms.TextBox();
			fxn = new System.Windows.Forms.TextBox();
			fxo = new System.Windows.Forms.TextBox();
			fxp = new System.Windows.Forms.TextBox();
			fxq = new System.Windows.Forms.Label();
			fxr = new System.Windows.Forms.Label();
			fxs = new System.Windows.Forms.TextBox();
			fwt = new System.Windows.Forms.Label();
			fwu = new System.Windows.Forms.TextBox();
			fwq = new System.Windows.Forms.Button();
			fwr = new System.Windows.Forms.Button();
			fws = new System.Windows.Forms.Button();
			gaq = new System.Windows.Forms.TabPage();
			gar = new TabContentPanel();
			gas = new System.Windows.Forms.TabPage();
			gat = new ExtendedContentPanel();
			fwf = new System.Windows.Forms.TabPage();
			gbq = new System.Windows.Forms.Label();
			gbr = new System.Windows.Forms.Label();
			fym = new System.Windows.Forms.Label();
			fyk = new System.Windows.Forms.PictureBox();
			fyl = new System.Windows.Forms.PictureBox();
			fye = new System.Windows.Forms.Panel();
			fyf = new System.Windows.Forms.PictureBox();
			fyg = new System.Windows.Forms.PictureBox();
			fyh = new System.Windows.Forms.PictureBox();
			fqe = new System.Windows.Forms.Label();
			fyi = new System.Windows.Forms.PictureBox();
			fyj = new System.Windows.Forms.PictureBox();
			fvh = new System.Windows.Forms.Label();
			fvi = new System.Windows.Forms.Label();
			fqk = new System.Windows.Forms.Label();
			fqj = new System.Windows.Forms.Label();
			fqx = new System.Windows.Forms.Label();
			fql = new System.Windows.Forms.Label();
			fra = new System.Windows.Forms.Label();
			fqi = new System.Windows.Forms.Label();
			fqy = new System.Windows.Forms.Label();
			frh = new System.Windows.Forms.Label();
			fqg = new System.Windows.Forms.Label();
			fqh = new System.Windows.Forms.Label();
			fqz = new System.Windows.Forms.Label();
			fqm = new System.Windows.Forms.Label();
			fqf = new System.Windows.Forms.Label();
			fwg = new System.Windows.Forms.TabPage();
			ftx = new System.Windows.Forms.PictureBox();
			fpb = new System.Windows.Forms.PictureBox();
			fwh = new System.Windows.Forms.TabPage();
			fwi = new System.Windows.Forms.TabPage();
			fwj = new System.Windows.Forms.TabPage();
			fxy = new System.Windows.Forms.CheckBox();
			fxz = new System.Windows.Forms.CheckBox();
			fwk = new System.Windows.Forms.Button();
			fwl = new System.Windows.Forms.Button();
			fwm = new System.Windows.Forms.ListView();
			fwn = new System.Windows.Forms.ColumnHeader();
			frg = new System.Windows.Forms.Label();
			fzq = new ServiceInstallerComponent();
			fpc.SuspendLayout();
			fpx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fuz).BeginInit();
			((System.ComponentModel.ISupportInitialize)fva).BeginInit();
			((System.ComponentModel.ISupportInitialize)fvb).BeginInit();
			((System.ComponentModel.ISupportInitialize)fvc).BeginInit();
			((System.ComponentModel.ISupportInitialize)fvd).BeginInit();
			fvn.SuspendLayout();
			fxt.SuspendLayout();
			fui.Panel1.SuspendLayout();
			fui.Panel2.SuspendLayout();
			fui.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fte).BeginInit();
			fwd.SuspendLayout();
			fwe.SuspendLayout();
			fwo.SuspendLayout();
			fwp.SuspendLayout();
			gaq.SuspendLayout();
			gas.SuspendLayout();
			fwf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fyk).BeginInit();
			((System.ComponentModel.ISupportInitialize)fyl).BeginInit();
			fye.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fyf).BeginInit();
			((System.ComponentModel.ISupportInitialize)fyg).BeginInit();
			((System.ComponentModel.ISupportInitialize)fyh).BeginInit();
			((System.ComponentModel.ISupportInitialize)fyi).BeginInit();
			((System.ComponentModel.ISupportInitialize)fyj).BeginInit();
			fwg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ftx).BeginInit();
			((System.ComponentModel.ISupportInitialize)fpb).BeginInit();
			fwj.SuspendLayout();
			SuspendLayout();
			// 
			// fpc
			// 
			fpc.BackColor = System.Drawing.SystemColors.MenuBar;
			fpc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fpj, fyn, fsl, frl, fpd, fvl, fpr });
			fpc.Location = new System.Drawing.Point(0, 0);
			fpc.Name = (string)StringTable.emz(-2124348983);
			fpc.Size = new System.Drawing.Size(1008, 24);
			fpc.TabIndex = 4;
			fpc.Text = (string)StringTable.emz(-2124348936);
			// 
			// fpj
			// 
			fpj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fpw, fsy, frf, fpp, fpo, fpq, fus, frq, frr, fpm, gay, gaz, gba, fsr, fpl });
			fpj.Name = (string)StringTable.emz(-2124348953);
			fpj.Size = new System.Drawing.Size(80, 20);
			fpj.Text = (string)StringTable.emz(-2124348998);
			// 
			// fpw
			// 
			fpw.Image = IconProvider.ams();
			fpw.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpw.Name = (string)StringTable.emz(-2124349011);
			fpw.ShortcutKeys = (Keys)(Keys.S | Keys.Shift | Keys.Control);
			fpw.Size = new System.Drawing.Size(371, 22);
			fpw.Text = (string)StringTable.emz(-2124349120);
			fpw.Click += gcg;
			// 
			// fsy
			// 
			fsy.Image = IconProvider.ajz();
			fsy.Name = (string)StringTable.emz(-2124349086);
			fsy.ShortcutKeys = (Keys)(Keys.O | Keys.Control);
			fsy.Size = new System.Drawing.Size(371, 22);
			fsy.Text = (string)StringTable.emz(-2124349144);
			fsy.Click += gea;
			// 
			// frf
			// 
			frf.Name = (string)StringTable.emz(-2124349242);
			frf.ShortcutKeys = (Keys)(Keys.F | Keys.Shift | Keys.Control);
			frf.Size = new System.Drawing.Size(371, 22);
			frf.Text = (string)StringTable.emz(-2124349293);
			frf.Click += gdb;
			// 
			// fpp
			// 
			fpp.Name = (string)StringTable.emz(-2124349271);
			fpp.Size = new System.Drawing.Size(368, 6);
			// 
			// fpo
			// 
			fpo.Image = IconProvider.alw();
			fpo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpo.Name = (string)StringTable.emz(-2124349358);
			fpo.ShortcutKeys = (Keys)(Keys.S | Keys.Control);
			fpo.Size = new System.Drawing.Size(371, 22);
			fpo.Text = (string)StringTable.emz(-2124349336);
			fpo.Click += gce;
			// 
			// fpq
			// 
			fpq.CheckOnClick = true;
			fpq.Name = (string)StringTable.emz(-2124349421);
			fpq.Size = new System.Drawing.Size(371, 22);
			fpq.Text = (string)StringTable.emz(-2124349397);
			fpq.Click += ghb;
			// 
			// fus
			// 
			fus.CheckOnClick = true;
			fus.Name = (string)StringTable.emz(-2124348449);
			fus.Size = new System.Drawing.Size(371, 22);
			fus.Text = (string)StringTable.emz(-2124348527);
			fus.Click += gez;
			// 
			// frq
			// 
			frq.Name = (string)StringTable.emz(-2124348592);
			frq.Size = new System.Drawing.Size(368, 6);
			// 
			// frr
			// 
			frr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { frs, frt });
			frr.Name = (string)StringTable.emz(-2124348550);
			frr.Size = new System.Drawing.Size(371, 22);
			frr.Text = (string)StringTable.emz(-2124348651);
			// 
			// frs
			// 
			frs.CheckOnClick = true;
			frs.Name = (string)StringTable.emz(-2124348611);
			frs.Size = new System.Drawing.Size(241, 22);
			frs.Text = (string)StringTable.emz(-2124348706);
			// 
			// frt
			// 
			frt.Name = (string)StringTable.emz(-2124348686);
			frt.ShortcutKeys = (Keys)(Keys.L | Keys.Control);
			frt.Size = new System.Drawing.Size(241, 22);
			frt.Text = (string)StringTable.emz(-2124348785);
			frt.Click += gdj;
			// 
			// fpm
			// 
			fpm.CheckOnClick = true;
			fpm.Name = (string)StringTable.emz(-2124348754);
			fpm.Size = new System.Drawing.Size(371, 22);
			fpm.Text = (string)StringTable.emz(-2124348861);
			// 
			// gay
			// 
			gay.Name = (string)StringTable.emz(-2124348822);
			gay.Size = new System.Drawing.Size(368, 6);
			// 
			// gaz
			// 
			gaz.Name = (string)StringTable.emz(-2124348908);
			gaz.Size = new System.Drawing.Size(371, 22);
			gaz.Text = (string)StringTable.emz(-2124347941);
			gaz.Click += ghy;
			// 
			// gba
			// 
			gba.Name = (string)StringTable.emz(-2124347913);
			gba.Size = new System.Drawing.Size(371, 22);
			gba.Text = (string)StringTable.emz(-2124347989);
			gba.Click += ghz;
			// 
			// fsr
			// 
			fsr.Name = (string)StringTable.emz(-2124348043);
			fsr.Size = new System.Drawing.Size(368, 6);
			// 
			// fpl
			// 
			fpl.Image = IconProvider.amp();
			fpl.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpl.Name = (string)StringTable.emz(-2124348129);
			fpl.ShortcutKeys = (Keys)(Keys.W | Keys.Control);
			fpl.Size = new System.Drawing.Size(371, 22);
			fpl.Text = (string)StringTable.emz(-2124348101);
			fpl.Click += gbt;
			// 
			// fyn
			// 
			fyn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fys, fyo, fyp, fyr, fyt, fyq });
			fyn.Name = (string)StringTable.emz(-2124370228);
			fyn.Size = new System.Drawing.Size(58, 20);
			fyn.Text = (string)StringTable.emz(-2124348105);
			fyn.DropDownOpening += ggg;
			// 
			// fys
			// 
			fys.Name = (string)StringTable.emz(-2124348121);
			fys.Size = new System.Drawing.Size(219, 22);
			fys.Text = (string)StringTable.emz(-2124348172);
			fys.Click += ggf;
			// 
			// fyo
			// 
			fyo.Name = (string)StringTable.emz(-2124348279);
			fyo.Size = new System.Drawing.Size(219, 22);
			fyo.Text = (string)StringTable.emz(-2124348254);
			fyo.Click += ggd;
			// 
			// fyp
			// 
			fyp.Name = (string)StringTable.emz(-2124348350);
			fyp.Size = new System.Drawing.Size(216, 6);
			// 
			// fyr
			// 
			fyr.Name = (string)StringTable.emz(-2124348308);
			fyr.Size = new System.Drawing.Size(219, 22);
			fyr.Text = (string)StringTable.emz(-2124348360);
			fyr.Click += gge;
			// 
			// fyt
			// 
			fyt.Name = (string)StringTable.emz(-2124348379);
			fyt.Size = new System.Drawing.Size(216, 6);
			// 
			// fyq
			// 
			fyq.Name = (string)StringTable.emz(-2124347413);
			fyq.Size = new System.Drawing.Size(219, 22);
			fyq.Text = (string)StringTable.emz(-2124340876);
			fyq.Click += ggb;
			// 
			// fsl
			// 
			fsl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fqa, fyc, fuh, fqc, fsw, fsm, fpk, ftd, fsn, fub, fsq, frm });
			fsl.Name = (string)StringTable.emz(-2124347519);
			fsl.Size = new System.Drawing.Size(52, 20);
			fsl.Text = (string)StringTable.emz(-2124347474);
			// 
			// fqa
			// 
			fqa.Image = IconProvider.alr();
			fqa.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqa.Name = (string)StringTable.emz(-2124347557);
			fqa.ShortcutKeys = Keys.F5;
			fqa.Size = new System.Drawing.Size(377, 22);
			fqa.Text = (string)StringTable.emz(-2124347529);
			fqa.Click += gcj;
			// 
			// fyc
			// 
			fyc.Name = (string)StringTable.emz(-2124347590);
			fyc.ShortcutKeys = (Keys)(Keys.F5 | Keys.Control);
			fyc.Size = new System.Drawing.Size(377, 22);
			fyc.Text = (string)StringTable.emz(-2124347702);
			fyc.Click += gfv;
			// 
			// fuh
			// 
			fuh.Name = (string)StringTable.emz(-2124347675);
			fuh.ShortcutKeys = (Keys)(Keys.F5 | Keys.Shift);
			fuh.Size = new System.Drawing.Size(377, 22);
			fuh.Text = (string)StringTable.emz(-2124347729);
			fuh.Click += gev;
			// 
			// fqc
			// 
			fqc.Image = IconProvider.amq();
			fqc.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqc.Name = (string)StringTable.emz(-2124347800);
			fqc.Size = new System.Drawing.Size(377, 22);
			fqc.Text = (string)StringTable.emz(-2124347842);
			fqc.Click += gck;
			// 
			// fsw
			// 
			fsw.Name = (string)StringTable.emz(-2124318241);
			fsw.Size = new System.Drawing.Size(374, 6);
			// 
			// fsm
			// 
			fsm.Image = IconProvider.ajz();
			fsm.Name = (string)StringTable.emz(-2124318215);
			fsm.ShortcutKeys = (Keys)(Keys.T | Keys.Control);
			fsm.Size = new System.Drawing.Size(377, 22);
			fsm.Text = (string)StringTable.emz(-2124318307);
			fsm.Click += gdv;
			// 
			// fpk
			// 
			fpk.Name = (string)StringTable.emz(-2124318279);
			fpk.Size = new System.Drawing.Size(374, 6);
			// 
			// ftd
			// 
			ftd.Name = (string)StringTable.emz(-2124318302);
			ftd.Size = new System.Drawing.Size(377, 22);
			ftd.Text = (string)StringTable.emz(-2124318344);
			ftd.Click += gee;
			// 
			// fsn
			// 
			fsn.Image = IconProvider.hmy();
			fsn.Name = (string)StringTable.emz(-2124318365);
			fsn.Size = new System.Drawing.Size(377, 22);
			fsn.Text = (string)StringTable.emz(-2124318409);
			fsn.Click += gdw;
			// 
			// fub
			// 
			fub.Name = (string)StringTable.emz(-2124318528);
			fub.Size = new System.Drawing.Size(377, 22);
			fub.Text = (string)StringTable.emz(-2124318563);
			fub.Click += geo;
			// 
			// fsq
			// 
			fsq.Name = (string)StringTable.emz(-2124318529);
			fsq.Size = new System.Drawing.Size(374, 6);
			// 
			// frm
			// 
			frm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fro, frp, fsz, frn, fta, frz, fsa, fsb, fsd, fsc, fse, fsf, fsg, fsh, ftb, ftc, fum });
			frm.Name = (string)StringTable.emz(-2124318631);
			frm.Size = new System.Drawing.Size(377, 22);
			frm.Text = (string)StringTable.emz(-2124318593);
			// 
			// fro
			// 
			fro.Name = (string)StringTable.emz(-2124318622);
			fro.Size = new System.Drawing.Size(448, 22);
			fro.Text = (string)StringTable.emz(-2124318670);
			fro.Click += gdg;
			// 
			// frp
			// 
			frp.Name = (string)StringTable.emz(-2124317751);
			frp.Size = new System.Drawing.Size(448, 22);
			frp.Text = (string)StringTable.emz(-2124317796);
			frp.Click += gdi;
			// 
			// fsz
			// 
			fsz.Name = (string)StringTable.emz(-2124317773);
			fsz.Size = new System.Drawing.Size(445, 6);
			// 
			// frn
			// 
			frn.Name = (string)StringTable.emz(-2124317859);
			frn.Size = new System.Drawing.Size(448, 22);
			frn.Text = (string)StringTable.emz(-2124317835);
			frn.Click += gdh;
			// 
			// fta
			// 
			fta.Name = (string)StringTable.emz(-2124317944);
			fta.Size = new System.Drawing.Size(448, 22);
			fta.Text = (string)StringTable.emz(-2124317989);
			fta.Click += geb;
			// 
			// frz
			// 
			frz.Name = (string)StringTable.emz(-2124317967);
			frz.Size = new System.Drawing.Size(445, 6);
			// 
			// fsa
			// 
			fsa.Name = (string)StringTable.emz(-2124318053);
			fsa.Size = new System.Drawing.Size(448, 22);
			fsa.Text = (string)StringTable.emz(-2124318032);
			fsa.Click += gdn;
			// 
			// fsb
			// 
			fsb.Name = (string)StringTable.emz(-2124318042);
			fsb.Size = new System.Drawing.Size(448, 22);
			fsb.Text = (string)StringTable.emz(-2124318083);
			fsb.Click += gdo;
			// 
			// fsd
			// 
			fsd.Name = (string)StringTable.emz(-2124318107);
			fsd.Size = new System.Drawing.Size(445, 6);
			// 
			// fsc
			// 
			fsc.Name = (string)StringTable.emz(-2124318193);
			fsc.Size = new System.Drawing.Size(448, 22);
			fsc.Text = (string)StringTable.emz(-2124318172);
			fsc.Click += gdp;
			// 
			// fse
			// 
			fse.Name = (string)StringTable.emz(-2124317248);
			fse.Size = new System.Drawing.Size(448, 22);
			fse.Text = (string)StringTable.emz(-2124317284);
			fse.Click += gdq;
			// 
			// fsf
			// 
			fsf.Name = (string)StringTable.emz(-2124317254);
			fsf.Size = new System.Drawing.Size(445, 6);
			// 
			// fsg
			// 
			fsg.Name = (string)StringTable.emz(-2124317276);
			fsg.Size = new System.Drawing.Size(448, 22);
			fsg.Text = (string)StringTable.emz(-2124317317);
			fsg.Click += gdr;
			// 
			// fsh
			// 
			fsh.Name = (string)StringTable.emz(-2124317412);
			fsh.Size = new System.Drawing.Size(448, 22);
			fsh.Text = (string)StringTable.emz(-2124317395);
			fsh.Click += gds;
			// 
			// ftb
			// 
			ftb.Name = (string)StringTable.emz(-2124317504);
			ftb.Size = new System.Drawing.Size(445, 6);
			// 
			// ftc
			// 
			ftc.Name = (string)StringTable.emz(-2124317462);
			ftc.Size = new System.Drawing.Size(448, 22);
			ftc.Text = (string)StringTable.emz(-2124317566);
			ftc.Click += gec;
			// 
			// fum
			// 
			fum.Name = (string)StringTable.emz(-2124317612);
			fum.Size = new System.Drawing.Size(448, 22);
			fum.Text = (string)StringTable.emz(-2124317683);
			fum.Click += ged;
			// 
			// frl
			// 
			frl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { frx, fry, fre, fwc, fqt, fsi, fsj, frd, fyu, fyv, fss, fvg, gbb, fso, fsp, frb, fru, fuq, gaj, fua, fud, fur, frw, fzm, fst, fpn });
			frl.Name = (string)StringTable.emz(-2124316680);
			frl.Size = new System.Drawing.Size(46, 20);
			frl.Text = (string)StringTable.emz(-2124316699);
			// 
			// frx
			// 
			frx.Image = IconProvider.alw();
			frx.ImageTransparentColor = System.Drawing.Color.Magenta;
			frx.Name = (string)StringTable.emz(-2124316782);
			frx.ShortcutKeys = (Keys)(Keys.D | Keys.Control);
			frx.Size = new System.Drawing.Size(383, 22);
			frx.Text = (string)StringTable.emz(-2124316759);
			frx.Click += gdm;
			// 
			// fry
			// 
			fry.Name = (string)StringTable.emz(-2124316844);
			fry.Size = new System.Drawing.Size(380, 6);
			// 
			// fre
			// 
			fre.Image = IconProvider.alb();
			fre.Name = (string)StringTable.emz(-2124316802);
			fre.ShortcutKeys = (Keys)(Keys.P | Keys.Control);
			fre.Size = new System.Drawing.Size(383, 22);
			fre.Text = (string)StringTable.emz(-2124316917);
			fre.Click += gda;
			// 
			// fwc
			// 
			fwc.Image = IconProvider.akc();
			fwc.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fwc.Name = (string)StringTable.emz(-2124316888);
			fwc.ShortcutKeys = (Keys)(Keys.M | Keys.Control);
			fwc.Size = new System.Drawing.Size(383, 22);
			fwc.Text = (string)StringTable.emz(-2124316987);
			fwc.Click += gct;
			// 
			// fqt
			// 
			fqt.Image = IconProvider.akc();
			fqt.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqt.Name = (string)StringTable.emz(-2124316953);
			fqt.ShortcutKeys = (Keys)(Keys.M | Keys.Shift | Keys.Control);
			fqt.Size = new System.Drawing.Size(383, 22);
			fqt.Text = (string)StringTable.emz(-2124317001);
			fqt.Click += gcs;
			// 
			// fsi
			// 
			fsi.Image = IconProvider.ajz();
			fsi.Name = (string)StringTable.emz(-2124317110);
			fsi.ShortcutKeys = (Keys)(Keys.T | Keys.Shift | Keys.Control);
			fsi.Size = new System.Drawing.Size(383, 22);
			fsi.Text = (string)StringTable.emz(-2124317081);
			fsi.Click += gdt;
			// 
			// fsj
			// 
			fsj.Image = IconProvider.aku();
			fsj.Name = (string)StringTable.emz(-2124317127);
			fsj.Size = new System.Drawing.Size(383, 22);
			fsj.Text = (string)StringTable.emz(-2124320315);
			fsj.Click += gdu;
			// 
			// frd
			// 
			frd.Image = IconProvider.akm();
			frd.Name = (string)StringTable.emz(-2124320362);
			frd.Size = new System.Drawing.Size(383, 22);
			frd.Text = (string)StringTable.emz(-2124320430);
			frd.Click += gcz;
			// 
			// fyu
			// 
			fyu.Name = (string)StringTable.emz(-2124320402);
			fyu.ShortcutKeys = (Keys)(Keys.A | Keys.Control);
			fyu.Size = new System.Drawing.Size(383, 22);
			fyu.Text = (string)StringTable.emz(-2124320508);
			fyu.Click += ggh;
			// 
			// fyv
			// 
			fyv.Name = (string)StringTable.emz(-2124320468);
			fyv.ShortcutKeys = (Keys)(Keys.E | Keys.Control);
			fyv.Size = new System.Drawing.Size(383, 22);
			fyv.Text = (string)StringTable.emz(-2124320514);
			fyv.Click += ggi;
			// 
			// fss
			// 
			fss.Name = (string)StringTable.emz(-2124320620);
			fss.Size = new System.Drawing.Size(380, 6);
			// 
			// fvg
			// 
			fvg.Enabled = false;
			fvg.Image = IconProvider.amd();
			fvg.Name = (string)StringTable.emz(-2124320578);
			fvg.ShortcutKeys = (Keys)(Keys.N | Keys.Control);
			fvg.Size = new System.Drawing.Size(383, 22);
			fvg.Text = (string)StringTable.emz(-2124320693);
			fvg.Click += gfg;
			// 
			// gbb
			// 
			gbb.Enabled = false;
			gbb.Image = IconProvider.amt();
			gbb.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			gbb.Name = (string)StringTable.emz(-2124320660);
			gbb.Size = new System.Drawing.Size(383, 22);
			gbb.Text = (string)StringTable.emz(-2124320762);
			gbb.Click += gia;
			// 
			// fso
			// 
			fso.Enabled = false;
			fso.Image = IconProvider.amj();
			fso.Name = (string)StringTable.emz(-2124320731);
			fso.ShortcutKeys = (Keys)(Keys.U | Keys.Control);
			fso.Size = new System.Drawing.Size(383, 22);
			fso.Text = (string)StringTable.emz(-2124319748);
			fso.Click += gdx;
			// 
			// fsp
			// 
			fsp.Enabled = false;
			fsp.Image = IconProvider.alv();
			fsp.Name = (string)StringTable.emz(-2124319841);
			fsp.ShortcutKeys = (Keys)(Keys.R | Keys.Control);
			fsp.Size = new System.Drawing.Size(383, 22);
			fsp.Text = (string)StringTable.emz(-2124319817);
			fsp.Click += gdy;
			// 
			// frb
			// 
			frb.Name = (string)StringTable.emz(-2124319925);
			frb.Size = new System.Drawing.Size(380, 6);
			// 
			// fru
			// 
			fru.Name = (string)StringTable.emz(-2124319883);
			fru.Size = new System.Drawing.Size(383, 22);
			fru.Text = (string)StringTable.emz(-2124319994);
			fru.Click += gdf;
			// 
			// fuq
			// 
			fuq.Name = (string)StringTable.emz(-2124320054);
			fuq.Size = new System.Drawing.Size(383, 22);
			fuq.Text = (string)StringTable.emz(-2124320097);
			fuq.Click += gey;
			// 
			// gaj
			// 
			gaj.Name = (string)StringTable.emz(-2124320088);
			gaj.Size = new System.Drawing.Size(383, 22);
			gaj.Text = (string)StringTable.emz(-2124320137);
			gaj.Click += ght;
			// 
			// fua
			// 
			fua.Name = (string)StringTable.emz(-2124320196);
			fua.Size = new System.Drawing.Size(383, 22);
			fua.Text = (string)StringTable.emz(-2124319293);
			fua.Click += gen;
			// 
			// fud
			// 
			fud.Name = (string)StringTable.emz(-2124319354);
			fud.Size = new System.Drawing.Size(383, 22);
			fud.Text = (string)StringTable.emz(-2124319424);
			fud.Click += geq;
			// 
			// fur
			// 
			fur.Name = (string)StringTable.emz(-2124319457);
			fur.Size = new System.Drawing.Size(380, 6);
			// 
			// frw
			// 
			frw.Name = (string)StringTable.emz(-2124319431);
			frw.Size = new System.Drawing.Size(383, 22);
			frw.Text = (string)StringTable.emz(-2124319537);
			frw.Click += gdl;
			// 
			// fzm
			// 
			fzm.Name = (string)StringTable.emz(-2124319587);
			fzm.Size = new System.Drawing.Size(383, 22);
			fzm.Text = (string)StringTable.emz(-2124319655);
			fzm.Click += ghe;
			// 
			// fst
			// 
			fst.Name = (string)StringTable.emz(-2124319647);
			fst.Size = new System.Drawing.Size(380, 6);
			// 
			// fpn
			// 
			fpn.Image = IconProvider.aky();
			fpn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpn.Name = (string)StringTable.emz(-2124319733);
			fpn.ShortcutKeys = (Keys)(Keys.A | Keys.Shift | Keys.Control);
			fpn.Size = new System.Drawing.Size(383, 22);
			fpn.Text = (string)StringTable.emz(-2124319706);
			fpn.Click += gcb;
			// 
			// fpd
			// 
			fpd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fpe, fpf, fpg, fri, frj, gan, gao });
			fpd.Name = (string)StringTable.emz(-2124318780);
			fpd.Size = new System.Drawing.Size(50, 20);
			fpd.Text = (string)StringTable.emz(-2124318752);
			// 
			// fpe
			// 
			fpe.Name = (string)StringTable.emz(-2124318820);
			fpe.Size = new System.Drawing.Size(327, 22);
			fpe.Text = (string)StringTable.emz(-2124318790);
			fpe.Click += gby;
			// 
			// fpf
			// 
			fpf.Name = (string)StringTable.emz(-2124318808);
			fpf.Size = new System.Drawing.Size(327, 22);
			fpf.Text = (string)StringTable.emz(-2124318902);
			fpf.Click += gbz;
			// 
			// fpg
			// 
			fpg.Name = (string)StringTable.emz(-2124318861);
			fpg.Size = new System.Drawing.Size(327, 22);
			fpg.Text = (string)StringTable.emz(-2124318960);
			fpg.Click += gca;
			// 
			// fri
			// 
			fri.Name = (string)StringTable.emz(-2124318963);
			fri.Size = new System.Drawing.Size(324, 6);
			// 
			// frj
			// 
			frj.CheckOnClick = true;
			frj.Name = (string)StringTable.emz(-2124318922);
			frj.Size = new System.Drawing.Size(327, 22);
			frj.Text = (string)StringTable.emz(-2124318982);
			frj.Click += gdd;
			// 
			// gan
			// 
			gan.Name = (string)StringTable.emz(-2124319088);
			gan.Size = new System.Drawing.Size(324, 6);
			// 
			// gao
			// 
			gao.CheckOnClick = true;
			gao.Name = (string)StringTable.emz(-2124319046);
			gao.Size = new System.Drawing.Size(327, 22);
			gao.Text = (string)StringTable.emz(-2124319168);
			gao.Click += gde;
			// 
			// fvl
			// 
			fvl.Name = (string)StringTable.emz(-2124370130);
			fvl.Size = new System.Drawing.Size(60, 20);
			fvl.Text = (string)StringTable.emz(-2124319211);
			// 
			// fpr
			// 
			fpr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { frv, fps, fpt, fsu, ful, fsv, fuo, fza, fuu, fuw, fpu });
			fpr.Name = (string)StringTable.emz(-2124319229);
			fpr.Size = new System.Drawing.Size(44, 20);
			fpr.Text = (string)StringTable.emz(-2124319185);
			// 
			// frv
			// 
			frv.Image = IconProvider.alc();
			frv.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			frv.Name = (string)StringTable.emz(-2124322341);
			frv.Size = new System.Drawing.Size(257, 22);
			frv.Text = (string)StringTable.emz(-2124322310);
			frv.Click += gdk;
			// 
			// fps
			// 
			fps.Image = IconProvider.ajy();
			fps.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fps.Name = (string)StringTable.emz(-2124322327);
			fps.Size = new System.Drawing.Size(257, 22);
			fps.Text = (string)StringTable.emz(-2124322432);
			fps.Click += gcc;
			// 
			// fpt
			// 
			fpt.Name = (string)StringTable.emz(-2124322471);
			fpt.Size = new System.Drawing.Size(254, 6);
			// 
			// fsu
			// 
			fsu.Image = IconProvider.akw();
			fsu.Name = (string)StringTable.emz(-2124322494);
			fsu.Size = new System.Drawing.Size(257, 22);
			fsu.Text = (string)StringTable.emz(-2124322464);
			fsu.Click += gdz;
			// 
			// ful
			// 
			ful.Image = IconProvider.akw();
			ful.Name = (string)StringTable.emz(-2124322530);
			ful.Size = new System.Drawing.Size(257, 22);
			ful.Text = (string)StringTable.emz(-2124322510);
			ful.Click += gbx;
			// 
			// fsv
			// 
			fsv.Name = (string)StringTable.emz(-2124322525);
			fsv.Size = new System.Drawing.Size(254, 6);
			// 
			// fuo
			// 
			fuo.Name = (string)StringTable.emz(-2124322611);
			fuo.Size = new System.Drawing.Size(257, 22);
			fuo.Text = (string)StringTable.emz(-2124322585);
			fuo.Click += gew;
			// 
			// fza
			// 
			fza.Name = (string)StringTable.emz(-2124322686);
			fza.Size = new System.Drawing.Size(257, 22);
			fza.Text = (string)StringTable.emz(-2124322724);
			fza.Click += ghd;
			// 
			// fuu
			// 
			fuu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fuv, fux, fzu, gbh, gbi, gbf, gbg });
			fuu.Name = (string)StringTable.emz(-2124322750);
			fuu.Size = new System.Drawing.Size(257, 22);
			fuu.Text = (string)StringTable.emz(-2124322705);
			// 
			// fuv
			// 
			fuv.Name = (string)StringTable.emz(-2124322785);
			fuv.Size = new System.Drawing.Size(284, 22);
			fuv.Text = (string)StringTable.emz(-2124322777);
			fuv.Click += gfb;
			// 
			// fux
			// 
			fux.Name = (string)StringTable.emz(-2124321806);
			fux.Size = new System.Drawing.Size(284, 22);
			fux.Text = (string)StringTable.emz(-2124321915);
			fux.Click += gfc;
			// 
			// fzu
			// 
			fzu.Name = (string)StringTable.emz(-2124321956);
			fzu.Size = new System.Drawing.Size(284, 22);
			fzu.Text = (string)StringTable.emz(-2124321942);
			fzu.Click += ghk;
			// 
			// gbh
			// 
			gbh.Name = (string)StringTable.emz(-2124322038);
			gbh.Size = new System.Drawing.Size(281, 6);
			// 
			// gbi
			// 
			gbi.Name = (string)StringTable.emz(-2124321996);
			gbi.Size = new System.Drawing.Size(284, 22);
			gbi.Text = (string)StringTable.emz(-2124322100);
			gbi.Click += gid;
			// 
			// gbf
			// 
			gbf.Name = (string)StringTable.emz(-2124322057);
			gbf.Size = new System.Drawing.Size(284, 22);
			gbf.Text = (string)StringTable.emz(-2124322162);
			gbf.Click += gib;
			// 
			// gbg
			// 
			gbg.Name = (string)StringTable.emz(-2124322122);
			gbg.Size = new System.Drawing.Size(284, 22);
			gbg.Text = (string)StringTable.emz(-2124322225);
			gbg.Click += gic;
			// 
			// fuw
			// 
			fuw.Name = (string)StringTable.emz(-2124322199);
			fuw.Size = new System.Drawing.Size(254, 6);
			// 
			// fpu
			// 
			fpu.Image = IconProvider.alq();
			fpu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpu.Name = (string)StringTable.emz(-2124322285);
			fpu.Size = new System.Drawing.Size(257, 22);
			fpu.Text = (string)StringTable.emz(-2124322256);
			fpu.Click += gcd;
			// 
			// fph
			// 
			fph.Name = (string)StringTable.emz(-2124382996);
			fph.Size = new System.Drawing.Size(421, 6);
			// 
			// fpv
			// 
			fpv.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			fpv.Visible = true;
			fpv.MouseDoubleClick += gbt;
			// 
			// fpx
			// 
			fpx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fqp, fqq, fvf, fqs, fpy, fzf, fya, fqd, gap, fqn, fyb, fqv, fsx, fup, frk, fzo, fzp, fqo, fqr, fzn, gbs, fvk, frc, fve, gbc, fuc, fqu, fvj, fzx, fuy, ftw, fut, fqw, fqb, fpz, fts, ftt, gad });
			fpx.Name = (string)StringTable.emz(-2124382957);
			fpx.Size = new System.Drawing.Size(420, 776);
			fpx.Opening += gbt;
			// 
			// fqp
			// 
			fqp.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fqp.Image = IconProvider.aln();
			fqp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqp.Name = (string)StringTable.emz(-2124322259);
			fqp.Size = new System.Drawing.Size(419, 22);
			fqp.Text = (string)StringTable.emz(-2124321343);
			fqp.Click += gcq;
			// 
			// fqq
			// 
			fqq.Image = IconProvider.alp();
			fqq.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqq.Name = (string)StringTable.emz(-2124321290);
			fqq.Size = new System.Drawing.Size(419, 22);
			fqq.Text = (string)StringTable.emz(-2124321385);
			fqq.Click += gcr;
			// 
			// fvf
			// 
			fvf.Image = IconProvider.alp();
			fvf.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fvf.Name = (string)StringTable.emz(-2124321351);
			fvf.Size = new System.Drawing.Size(419, 22);
			fvf.Text = (string)StringTable.emz(-2124321450);
			fvf.Click += gff;
			// 
			// fqs
			// 
			fqs.Name = (string)StringTable.emz(-2124321420);
			fqs.Size = new System.Drawing.Size(416, 6);
			// 
			// fpy
			// 
			fpy.Image = IconProvider.alt();
			fpy.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpy.Name = (string)StringTable.emz(-2124321507);
			fpy.ShortcutKeys = (Keys)(Keys.F | Keys.Alt);
			fpy.Size = new System.Drawing.Size(419, 22);
			fpy.Text = (string)StringTable.emz(-2124321487);
			fpy.Click += gch;
			// 
			// fzf
			// 
			fzf.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fue, fyd, fzg, fzi, fuf, fzh, fzk, fzl, fug, fzs, fzt });
			fzf.Image = IconProvider.alt();
			fzf.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fzf.Name = (string)StringTable.emz(-2124321497);
			fzf.Size = new System.Drawing.Size(419, 22);
			fzf.Text = (string)StringTable.emz(-2124321541);
			// 
			// fue
			// 
			fue.Image = IconProvider.alt();
			fue.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fue.Name = (string)StringTable.emz(-2124321558);
			fue.Size = new System.Drawing.Size(260, 22);
			fue.Text = (string)StringTable.emz(-2124321649);
			fue.Click += ger;
			// 
			// fyd
			// 
			fyd.Image = IconProvider.alt();
			fyd.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fyd.Name = (string)StringTable.emz(-2124321621);
			fyd.Size = new System.Drawing.Size(260, 22);
			fyd.Text = (string)StringTable.emz(-2124321726);
			fyd.Click += gfw;
			// 
			// fzg
			// 
			fzg.Image = IconProvider.alt();
			fzg.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fzg.Name = (string)StringTable.emz(-2124321694);
			fzg.Size = new System.Drawing.Size(260, 22);
			fzg.Text = (string)StringTable.emz(-2124321735);
			fzg.Click += gfx;
			// 
			// fzi
			// 
			fzi.Name = (string)StringTable.emz(-2124320807);
			fzi.Size = new System.Drawing.Size(257, 6);
			// 
			// fuf
			// 
			fuf.Image = IconProvider.alt();
			fuf.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fuf.Name = (string)StringTable.emz(-2124320829);
			fuf.Size = new System.Drawing.Size(260, 22);
			fuf.Text = (string)StringTable.emz(-2124320871);
			fuf.Click += ges;
			// 
			// fzh
			// 
			fzh.Image = IconProvider.alt();
			fzh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fzh.Name = (string)StringTable.emz(-2124320839);
			fzh.Size = new System.Drawing.Size(260, 22);
			fzh.Text = (string)StringTable.emz(-2124320937);
			fzh.Click += gfy;
			// 
			// fzk
			// 
			fzk.Image = IconProvider.alt();
			fzk.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fzk.Name = (string)StringTable.emz(-2124320926);
			fzk.Size = new System.Drawing.Size(260, 22);
			fzk.Text = (string)StringTable.emz(-2124320966);
			fzk.Click += gfz;
			// 
			// fzl
			// 
			fzl.Name = (string)StringTable.emz(-2124321058);
			fzl.Size = new System.Drawing.Size(257, 6);
			// 
			// fug
			// 
			fug.Image = IconProvider.alt();
			fug.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fug.Name = (string)StringTable.emz(-2124321032);
			fug.Size = new System.Drawing.Size(260, 22);
			fug.Text = (string)StringTable.emz(-2124321123);
			fug.Click += geu;
			// 
			// fzs
			// 
			fzs.Name = (string)StringTable.emz(-2124321095);
			fzs.Size = new System.Drawing.Size(257, 6);
			// 
			// fzt
			// 
			fzt.Image = IconProvider.alg();
			fzt.ImageTransparentColor = System.Drawing.Color.Magenta;
			fzt.Name = (string)StringTable.emz(-2124321192);
			fzt.Size = new System.Drawing.Size(260, 22);
			fzt.Text = (string)StringTable.emz(-2124321176);
			fzt.Click += ghi;
			// 
			// fya
			// 
			fya.Image = IconProvider.akz();
			fya.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fya.Name = (string)StringTable.emz(-2124321265);
			fya.Size = new System.Drawing.Size(419, 22);
			fya.Text = (string)StringTable.emz(-2124321234);
			fya.Click += ggx;
			// 
			// fqd
			// 
			fqd.Image = IconProvider.amt();
			fqd.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqd.Name = (string)StringTable.emz(-2124324389);
			fqd.ShortcutKeys = (Keys)(Keys.R | Keys.Alt);
			fqd.Size = new System.Drawing.Size(419, 22);
			fqd.Text = (string)StringTable.emz(-2124363063);
			fqd.Click += gcm;
			// 
			// gap
			// 
			gap.ForeColor = System.Drawing.SystemColors.ControlText;
			gap.Image = IconProvider.amt();
			gap.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			gap.Name = (string)StringTable.emz(-2124324362);
			gap.ShortcutKeys = (Keys)(Keys.V | Keys.Alt);
			gap.Size = new System.Drawing.Size(419, 22);
			gap.Text = (string)StringTable.emz(-2124324419);
			gap.Click += gcn;
			// 
			// fqn
			// 
			fqn.Image = IconProvider.alu();
			fqn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqn.Name = (string)StringTable.emz(-2124324535);
			fqn.Size = new System.Drawing.Size(419, 22);
			fqn.Text = (string)StringTable.emz(-2124324511);
			fqn.Click += gco;
			// 
			// fyb
			// 
			fyb.Name = (string)StringTable.emz(-2124324597);
			fyb.ShortcutKeys = (Keys)(Keys.C | Keys.Alt);
			fyb.Size = new System.Drawing.Size(419, 22);
			fyb.Text = (string)StringTable.emz(-2124324626);
			fyb.Click += gfu;
			// 
			// fqv
			// 
			fqv.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqv.Name = (string)StringTable.emz(-2124324693);
			fqv.ShortcutKeys = (Keys)(Keys.L | Keys.Alt);
			fqv.Size = new System.Drawing.Size(419, 22);
			fqv.Text = (string)StringTable.emz(-2124324785);
			fqv.Click += gcv;
			// 
			// fsx
			// 
			fsx.Name = (string)StringTable.emz(-2124324748);
			fsx.Size = new System.Drawing.Size(416, 6);
			// 
			// fup
			// 
			fup.Image = IconProvider.alg();
			fup.Name = (string)StringTable.emz(-2124324835);
			fup.ShortcutKeys = (Keys)(Keys.A | Keys.Shift | Keys.Alt);
			fup.Size = new System.Drawing.Size(419, 22);
			fup.Text = (string)StringTable.emz(-2124324813);
			fup.Click += gex;
			// 
			// frk
			// 
			frk.Image = IconProvider.alg();
			frk.Name = (string)StringTable.emz(-2124323875);
			frk.Size = new System.Drawing.Size(419, 22);
			frk.Text = (string)StringTable.emz(-2124323868);
			frk.Visible = false;
			frk.Click += ggj;
			// 
			// fzo
			// 
			fzo.Image = IconProvider.alg();
			fzo.Name = (string)StringTable.emz(-2124323916);
			fzo.ShortcutKeys = (Keys)(Keys.B | Keys.Alt);
			fzo.Size = new System.Drawing.Size(419, 22);
			fzo.Text = (string)StringTable.emz(-2124324021);
			fzo.Click += ghg;
			// 
			// fzp
			// 
			fzp.Image = IconProvider.alg();
			fzp.Name = (string)StringTable.emz(-2124323998);
			fzp.ShortcutKeys = (Keys)(Keys.B | Keys.Shift | Keys.Alt);
			fzp.Size = new System.Drawing.Size(419, 22);
			fzp.Text = (string)StringTable.emz(-2124324042);
			fzp.Click += ghh;
			// 
			// fqo
			// 
			fqo.Image = IconProvider.als();
			fqo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqo.Name = (string)StringTable.emz(-2124324149);
			fqo.Size = new System.Drawing.Size(419, 22);
			fqo.Text = (string)StringTable.emz(-2124324198);
			fqo.Click += gcp;
			// 
			// fqr
			// 
			fqr.Name = (string)StringTable.emz(-2124324171);
			fqr.Size = new System.Drawing.Size(416, 6);
			// 
			// fzn
			// 
			fzn.Name = (string)StringTable.emz(-2124324257);
			fzn.ShortcutKeys = (Keys)(Keys.U | Keys.Alt);
			fzn.Size = new System.Drawing.Size(419, 22);
			fzn.Text = (string)StringTable.emz(-2124324245);
			fzn.Click += ghf;
			// 
			// gbs
			// 
			gbs.Name = (string)StringTable.emz(-2124324343);
			gbs.Size = new System.Drawing.Size(419, 22);
			gbs.Text = (string)StringTable.emz(-2124324313);
			gbs.Click += gie;
			// 
			// fvk
			// 
			fvk.Image = IconProvider.alx();
			fvk.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fvk.Name = (string)StringTable.emz(-2124323385);
			fvk.Size = new System.Drawing.Size(419, 22);
			fvk.Text = (string)StringTable.emz(-2124323419);
			fvk.Click += gfi;
			// 
			// frc
			// 
			frc.Image = IconProvider.akm();
			frc.Name = (string)StringTable.emz(-2124323568);
			frc.ShortcutKeys = (Keys)(Keys.T | Keys.Alt);
			frc.Size = new System.Drawing.Size(419, 22);
			frc.Text = (string)StringTable.emz(-2124323551);
			frc.Click += gcy;
			// 
			// fve
			// 
			fve.Image = IconProvider.akm();
			fve.Name = (string)StringTable.emz(-2124323644);
			fve.Size = new System.Drawing.Size(419, 22);
			fve.Text = (string)StringTable.emz(-2124323710);
			fve.Click += gfe;
			// 
			// gbc
			// 
			gbc.Name = (string)StringTable.emz(-2124323768);
			gbc.Size = new System.Drawing.Size(419, 22);
			gbc.Text = (string)StringTable.emz(-2124323739);
			gbc.Click += gcx;
			// 
			// fuc
			// 
			fuc.Image = IconProvider.aku();
			fuc.Name = (string)StringTable.emz(-2124323837);
			fuc.ShortcutKeys = (Keys)(Keys.S | Keys.Alt);
			fuc.Size = new System.Drawing.Size(419, 22);
			fuc.Text = (string)StringTable.emz(-2124322852);
			fuc.Click += gep;
			// 
			// fqu
			// 
			fqu.Image = IconProvider.ajz();
			fqu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fqu.Name = (string)StringTable.emz(-2124322874);
			fqu.ShortcutKeys = (Keys)(Keys.E | Keys.Alt);
			fqu.Size = new System.Drawing.Size(419, 22);
			fqu.Text = (string)StringTable.emz(-2124322927);
			fqu.Click += gcu;
			// 
			// fvj
			// 
			fvj.Image = IconProvider.ajz();
			fvj.Name = (string)StringTable.emz(-2124322894);
			fvj.Size = new System.Drawing.Size(419, 22);
			fvj.Text = (string)StringTable.emz(-2124322994);
			fvj.Click += gfh;
			// 
			// fzx
			// 
			fzx.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fzy, fzz, gaa, gab, gac });
			fzx.Image = IconProvider.ajz();
			fzx.Name = (string)StringTable.emz(-2124322962);
			fzx.Size = new System.Drawing.Size(419, 22);
			fzx.Text = (string)StringTable.emz(-2124323059);
			// 
			// fzy
			// 
			fzy.Name = (string)StringTable.emz(-2124323012);
			fzy.Size = new System.Drawing.Size(226, 22);
			fzy.Text = (string)StringTable.emz(-2124323120);
			fzy.Click += ghl;
			// 
			// fzz
			// 
			fzz.Name = (string)StringTable.emz(-2124323131);
			fzz.Size = new System.Drawing.Size(226, 22);
			fzz.Text = (string)StringTable.emz(-2124323170);
			fzz.Click += ghm;
			// 
			// gaa
			// 
			gaa.Name = (string)StringTable.emz(-2124323144);
			gaa.Size = new System.Drawing.Size(223, 6);
			// 
			// gab
			// 
			gab.Name = (string)StringTable.emz(-2124323166);
			gab.Size = new System.Drawing.Size(226, 22);
			gab.Text = (string)StringTable.emz(-2124323205);
			gab.Click += ghn;
			// 
			// gac
			// 
			gac.Name = (string)StringTable.emz(-2124323304);
			gac.Size = new System.Drawing.Size(226, 22);
			gac.Text = (string)StringTable.emz(-2124323275);
			gac.Click += gho;
			// 
			// fuy
			// 
			fuy.Image = IconProvider.ala();
			fuy.Name = (string)StringTable.emz(-2124326442);
			fuy.Size = new System.Drawing.Size(419, 22);
			fuy.Text = (string)StringTable.emz(-2124363008);
			fuy.Click += gfd;
			// 
			// ftw
			// 
			ftw.Image = IconProvider.amf();
			ftw.Name = (string)StringTable.emz(-2124326431);
			ftw.ShortcutKeys = (Keys)(Keys.P | Keys.Alt);
			ftw.Size = new System.Drawing.Size(419, 22);
			ftw.Text = (string)StringTable.emz(-2124326470);
			ftw.Click += gej;
			// 
			// fut
			// 
			fut.Image = IconProvider.amt();
			fut.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fut.Name = (string)StringTable.emz(-2124326492);
			fut.ShortcutKeys = (Keys)(Keys.X | Keys.Alt);
			fut.Size = new System.Drawing.Size(419, 22);
			fut.Text = (string)StringTable.emz(-2124326552);
			fut.Click += gfa;
			// 
			// fqw
			// 
			fqw.Name = (string)StringTable.emz(-2124326656);
			fqw.Size = new System.Drawing.Size(419, 22);
			fqw.Text = (string)StringTable.emz(-2124326698);
			fqw.Click += gcw;
			// 
			// fqb
			// 
			fqb.Name = (string)StringTable.emz(-2124326687);
			fqb.Size = new System.Drawing.Size(416, 6);
			// 
			// fpz
			// 
			fpz.Image = IconProvider.aky();
			fpz.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fpz.Name = (string)StringTable.emz(-2124326774);
			fpz.Size = new System.Drawing.Size(419, 22);
			fpz.Text = (string)StringTable.emz(-2124326749);
			fpz.Click += gci;
			// 
			// fts
			// 
			fts.Image = IconProvider.alt();
			fts.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			fts.Name = (string)StringTable.emz(-2124326836);
			fts.ShortcutKeys = (Keys)(Keys.F | Keys.Shift | Keys.Alt);
			fts.Size = new System.Drawing.Size(419, 22);
			fts.Text = (string)StringTable.emz(-2124321487);
			fts.Click += geh;
			// 
			// ftt
			// 
			ftt.Image = IconProvider.ajz();
			ftt.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			ftt.Name = (string)StringTable.emz(-2124326815);
			ftt.Size = new System.Drawing.Size(419, 22);
			ftt.Text = (string)StringTable.emz(-2124326852);
			ftt.Click += gei;
			// 
			// gad
			// 
			gad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { gae, gaf, gag, gah, gai });
			gad.Image = IconProvider.ajz();
			gad.Name = (string)StringTable.emz(-2124325926);
			gad.Size = new System.Drawing.Size(419, 22);
			gad.Text = (string)StringTable.emz(-2124323059);
			// 
			// gae
			// 
			gae.Name = (string)StringTable.emz(-2124325903);
			gae.Size = new System.Drawing.Size(226, 22);
			gae.Text = (string)StringTable.emz(-2124323120);
			gae.Click += ghp;
			// 
			// gaf
			// 
			gaf.Name = (string)StringTable.emz(-2124326003);
			gaf.Size = new System.Drawing.Size(226, 22);
			gaf.Text = (string)StringTable.emz(-2124323170);
			gaf.Click += ghq;
			// 
			// gag
			// 
			gag.Name = (string)StringTable.emz(-2124326050);
			gag.Size = new System.Drawing.Size(223, 6);
			// 
			// gah
			// 
			gah.Name = (string)StringTable.emz(-2124326024);
			gah.Size = new System.Drawing.Size(226, 22);
			gah.Text = (string)StringTable.emz(-2124323205);
			gah.Click += ghr;
			// 
			// gai
			// 
			gai.Name = (string)StringTable.emz(-2124326135);
			gai.Size = new System.Drawing.Size(226, 22);
			gai.Text = (string)StringTable.emz(-2124323275);
			gai.Click += ghs;
			// 
			// fsk
			// 
			fsk.AutoPopDelay = 30000;
			fsk.InitialDelay = 500;
			fsk.ReshowDelay = 100;
			fsk.ShowAlways = true;
			fsk.ToolTipTitle = (string)StringTable.emz(-2124326178);
			// 
			// fuz
			// 
			fuz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fuz.BackColor = System.Drawing.Color.Transparent;
			fuz.Image = IconProvider.aly();
			fuz.InitialImage = IconProvider.aly();
			fuz.Location = new System.Drawing.Point(912, 609);
			fuz.MaximumSize = new System.Drawing.Size(16, 16);
			fuz.MinimumSize = new System.Drawing.Size(16, 16);
			fuz.Name = (string)StringTable.emz(-2124326208);
			fuz.Size = new System.Drawing.Size(16, 16);
			fuz.TabIndex = 20;
			fuz.TabStop = false;
			// 
			// fva
			// 
			fva.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fva.BackColor = System.Drawing.Color.Transparent;
			fva.Image = IconProvider.aly();
			fva.InitialImage = IconProvider.aly();
			fva.Location = new System.Drawing.Point(930, 609);
			fva.MaximumSize = new System.Drawing.Size(16, 16);
			fva.MinimumSize = new System.Drawing.Size(16, 16);
			fva.Name = (string)StringTable.emz(-2124326159);
			fva.Size = new System.Drawing.Size(16, 16);
			fva.TabIndex = 58;
			fva.TabStop = false;
			// 
			// fvb
			// 
			fvb.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fvb.BackColor = System.Drawing.Color.Transparent;
			fvb.Image = IconProvider.aly();
			fvb.InitialImage = IconProvider.aly();
			fvb.Location = new System.Drawing.Point(948, 609);
			fvb.MaximumSize = new System.Drawing.Size(16, 16);
			fvb.MinimumSize = new System.Drawing.Size(16, 16);
			fvb.Name = (string)StringTable.emz(-2124326174);
			fvb.Size = new System.Drawing.Size(16, 16);
			fvb.TabIndex = 59;
			fvb.TabStop = false;
			// 
			// fvc
			// 
			fvc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fvc.BackColor = System.Drawing.Color.Transparent;
			fvc.Image = IconProvider.aly();
			fvc.InitialImage = IconProvider.aly();
			fvc.Location = new System.Drawing.Point(966, 609);
			fvc.MaximumSize = new System.Drawing.Size(16, 16);
			fvc.MinimumSize = new System.Drawing.Size(16, 16);
			fvc.Name = (string)StringTable.emz(-2124326253);
			fvc.Size = new System.Drawing.Size(16, 16);
			fvc.TabIndex = 60;
			fvc.TabStop = false;
			// 
			// fvd
			// 
			fvd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fvd.BackColor = System.Drawing.Color.Transparent;
			fvd.Image = IconProvider.aly();
			fvd.InitialImage = IconProvider.aly();
			fvd.Location = new System.Drawing.Point(984, 609);
			fvd.MaximumSize = new System.Drawing.Size(16, 16);
			fvd.MinimumSize = new System.Drawing.Size(16, 16);
			fvd.Name = (string)StringTable.emz(-2124326268);
			fvd.Size = new System.Drawing.Size(16, 16);
			fvd.TabIndex = 61;
			fvd.TabStop = false;
			// 
			// fvn
			// 
			fvn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fvr, fvo, fvt, gax, fvs, fyz, fyy, gau, gaw, gav, gal, gam });
			fvn.Name = (string)StringTable.emz(-2124326219);
			fvn.Size = new System.Drawing.Size(403, 236);
			// 
			// fvr
			// 
			fvr.CheckOnClick = true;
			fvr.Name = (string)StringTable.emz(-2124326312);
			fvr.Size = new System.Drawing.Size(402, 22);
			fvr.Text = (string)StringTable.emz(-2124326288);
			fvr.Click += gfp;
			// 
			// fvo
			// 
			fvo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fvp, fvq, fvw, fzb, fzc, fzd, fze });
			fvo.Name = (string)StringTable.emz(-2124326375);
			fvo.Size = new System.Drawing.Size(402, 22);
			fvo.Text = (string)StringTable.emz(-2124172736);
			// 
			// fvp
			// 
			fvp.CheckOnClick = true;
			fvp.Name = (string)StringTable.emz(-2124326352);
			fvp.Size = new System.Drawing.Size(343, 22);
			fvp.Text = (string)StringTable.emz(-2124325381);
			fvp.Click += gfk;
			// 
			// fvq
			// 
			fvq.CheckOnClick = true;
			fvq.Name = (string)StringTable.emz(-2124325492);
			fvq.Size = new System.Drawing.Size(343, 22);
			fvq.Text = (string)StringTable.emz(-2124325554);
			fvq.Click += gfl;
			// 
			// fvw
			// 
			fvw.CheckOnClick = true;
			fvw.Name = (string)StringTable.emz(-2124325609);
			fvw.Size = new System.Drawing.Size(343, 22);
			fvw.Text = (string)StringTable.emz(-2124325688);
			fvw.Click += gft;
			// 
			// fzb
			// 
			fzb.Name = (string)StringTable.emz(-2124325744);
			fzb.Size = new System.Drawing.Size(340, 6);
			// 
			// fzc
			// 
			fzc.CheckOnClick = true;
			fzc.Name = (string)StringTable.emz(-2124325702);
			fzc.Size = new System.Drawing.Size(343, 22);
			fzc.Text = (string)StringTable.emz(-2124325818);
			fzc.Click += gfm;
			// 
			// fzd
			// 
			fzd.CheckOnClick = true;
			fzd.Name = (string)StringTable.emz(-2124325880);
			fzd.Size = new System.Drawing.Size(343, 22);
			fzd.Text = (string)StringTable.emz(-2124324916);
			fzd.Click += gfn;
			// 
			// fze
			// 
			fze.CheckOnClick = true;
			fze.Name = (string)StringTable.emz(-2124324969);
			fze.Size = new System.Drawing.Size(343, 22);
			fze.Text = (string)StringTable.emz(-2124325038);
			fze.Click += gfo;
			// 
			// fvt
			// 
			fvt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fvu, fvv, fyx });
			fvt.Name = (string)StringTable.emz(-2124325018);
			fvt.Size = new System.Drawing.Size(402, 22);
			fvt.Text = (string)StringTable.emz(-2124325117);
			// 
			// fvu
			// 
			fvu.CheckOnClick = true;
			fvu.Name = (string)StringTable.emz(-2124325058);
			fvu.Size = new System.Drawing.Size(133, 22);
			fvu.Text = (string)StringTable.emz(-2124206792);
			fvu.Click += gfr;
			// 
			// fvv
			// 
			fvv.CheckOnClick = true;
			fvv.Name = (string)StringTable.emz(-2124325155);
			fvv.Size = new System.Drawing.Size(133, 22);
			fvv.Text = (string)StringTable.emz(-2124210582);
			fvv.Click += gfs;
			// 
			// fyx
			// 
			fyx.CheckOnClick = true;
			fyx.Name = (string)StringTable.emz(-2124325177);
			fyx.Size = new System.Drawing.Size(133, 22);
			fyx.Text = (string)StringTable.emz(-2124325222);
			fyx.Click += ggz;
			// 
			// gax
			// 
			gax.CheckOnClick = true;
			gax.Name = (string)StringTable.emz(-2124325236);
			gax.Size = new System.Drawing.Size(402, 22);
			gax.Text = (string)StringTable.emz(-2124325293);
			gax.Click += ghx;
			// 
			// fvs
			// 
			fvs.CheckOnClick = true;
			fvs.Name = (string)StringTable.emz(-2124325267);
			fvs.Size = new System.Drawing.Size(402, 22);
			fvs.Text = (string)StringTable.emz(-2124325335);
			fvs.Click += gfq;
			// 
			// fyz
			// 
			fyz.CheckOnClick = true;
			fyz.Name = (string)StringTable.emz(-2124328453);
			fyz.Size = new System.Drawing.Size(402, 22);
			fyz.Text = (string)StringTable.emz(-2124328555);
			fyz.Click += ghc;
			// 
			// fyy
			// 
			fyy.CheckOnClick = true;
			fyy.Name = (string)StringTable.emz(-2124328528);
			fyy.Size = new System.Drawing.Size(402, 22);
			fyy.Text = (string)StringTable.emz(-2124328599);
			fyy.Click += gha;
			// 
			// gau
			// 
			gau.Name = (string)StringTable.emz(-2124328662);
			gau.Size = new System.Drawing.Size(399, 6);
			// 
			// gaw
			// 
			gaw.CheckOnClick = true;
			gaw.Name = (string)StringTable.emz(-2124328749);
			gaw.Size = new System.Drawing.Size(402, 22);
			gaw.Text = (string)StringTable.emz(-2124328821);
			gaw.Click += ghw;
			// 
			// gav
			// 
			gav.CheckOnClick = true;
			gav.Name = (string)StringTable.emz(-2124328884);
			gav.Size = new System.Drawing.Size(402, 22);
			gav.Text = (string)StringTable.emz(-2124328862);
			gav.Click += ghu;
			// 
			// gal
			// 
			gal.Name = (string)StringTable.emz(-2124328951);
			gal.Size = new System.Drawing.Size(399, 6);
			// 
			// gam
			// 
			gam.Name = (string)StringTable.emz(-2124347014);
			gam.Size = new System.Drawing.Size(402, 22);
			gam.Text = (string)StringTable.emz(-2124328913);
			// 
			// fxt
			// 
			fxt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fxu, fxv, fxw, fxx });
			fxt.Name = (string)StringTable.emz(-2124327974);
			fxt.Size = new System.Drawing.Size(135, 76);
			fxt.Opening += gbu;
			// 
			// fxu
			// 
			fxu.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxu.Name = (string)StringTable.emz(-2124327998);
			fxu.Size = new System.Drawing.Size(134, 22);
			fxu.Text = (string)StringTable.emz(-2124327966);
			// 
			// fxv
			// 
			fxv.Name = (string)StringTable.emz(-2124328044);
			fxv.Size = new System.Drawing.Size(131, 6);
			// 
			// fxw
			// 
			fxw.Name = (string)StringTable.emz(-2124328002);
			fxw.Size = new System.Drawing.Size(134, 22);
			fxw.Text = (string)StringTable.emz(-2124328100);
			fxw.Click += ggn;
			// 
			// fxx
			// 
			fxx.Name = (string)StringTable.emz(-2124328118);
			fxx.Size = new System.Drawing.Size(134, 22);
			fxx.Text = (string)StringTable.emz(-2124328088);
			fxx.Click += ggo;
			// 
			// fui
			// 
			fui.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fui.BackColor = System.Drawing.Color.Transparent;
			fui.Location = new System.Drawing.Point(6, 28);
			fui.Name = (string)StringTable.emz(-2124328090);
			// 
			// fui.Panel1
			// 
			fui.Panel1.BackColor = System.Drawing.Color.Transparent;
			fui.Panel1.Controls.Add(fyw);
			fui.Panel1.Controls.Add(fvm);
			fui.Panel1.Controls.Add(ftp);
			fui.Panel1.Controls.Add(ftz);
			fui.Panel1.Controls.Add(fty);
			fui.Panel1.Controls.Add(fte);
			fui.Panel1.Controls.Add(gbj);
			fui.Panel1MinSize = 388;
			// 
			// fui.Panel2
			// 
			fui.Panel2.BackColor = System.Drawing.Color.Transparent;
			fui.Panel2.Controls.Add(fwd);
			fui.Panel2.Controls.Add(frg);
			fui.Size = new System.Drawing.Size(993, 581);
			fui.SplitterDistance = 432;
			fui.TabIndex = 57;
			fui.SplitterMoved += gbt;
			// 
			// fyw
			// 
			fyw.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fyw.AutoSize = true;
			fyw.BackColor = System.Drawing.Color.Transparent;
			fyw.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fyw.Location = new System.Drawing.Point(318, 565);
			fyw.Name = (string)StringTable.emz(-2124328180);
			fyw.Size = new System.Drawing.Size(112, 17);
			fyw.TabIndex = 60;
			fyw.Text = (string)StringTable.emz(-2124328137);
			fyw.UseVisualStyleBackColor = false;
			fyw.CheckedChanged += ggy;
			// 
			// fvm
			// 
			fvm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fvm.Location = new System.Drawing.Point(251, 534);
			fvm.Name = (string)StringTable.emz(-2124328237);
			fvm.Size = new System.Drawing.Size(179, 28);
			fvm.TabIndex = 59;
			fvm.Text = (string)StringTable.emz(-2124328250);
			fvm.UseVisualStyleBackColor = true;
			fvm.Click += gfj;
			// 
			// ftp
			// 
			ftp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ftp.AutoSize = true;
			ftp.BackColor = System.Drawing.Color.Transparent;
			ftp.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ftp.Location = new System.Drawing.Point(0, 565);
			ftp.Name = (string)StringTable.emz(-2124328295);
			ftp.Size = new System.Drawing.Size(188, 17);
			ftp.TabIndex = 29;
			ftp.Text = (string)StringTable.emz(-2124328313);
			ftp.UseVisualStyleBackColor = false;
			ftp.CheckedChanged += gef;
			// 
			// ftz
			// 
			ftz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ftz.AutoSize = true;
			ftz.BackColor = System.Drawing.Color.Transparent;
			ftz.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ftz.Location = new System.Drawing.Point(-1, 541);
			ftz.Name = (string)StringTable.emz(-2124256493);
			ftz.Size = new System.Drawing.Size(65, 14);
			ftz.TabIndex = 55;
			ftz.Text = (string)StringTable.emz(-2124382265);
			// 
			// fty
			// 
			fty.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fty.BackColor = System.Drawing.Color.White;
			fty.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fty.ForeColor = System.Drawing.Color.Black;
			fty.Location = new System.Drawing.Point(70, 537);
			fty.Name = (string)StringTable.emz(-2124328368);
			fty.Size = new System.Drawing.Size(176, 22);
			fty.TabIndex = 54;
			fty.TextChanged += ggl;
			fty.KeyPress += gbt;
			fty.KeyUp += gbt;
			fty.Leave += ggk;
			// 
			// fte
			// 
			fte.AllowColumnReorder = true;
			fte.AlternateRowBackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			fte.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fte.BackColor = System.Drawing.Color.White;
			fte.CellEditUseWholeCell = false;
			fte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ftg, ftm, ftl, ftn, fto, fth, fti, ftq, ftu, fuj, ftj, ftk, fuk, ftv, fun, ftr, fwb, fvx, fvy, fvz, fwa, ftf });
			fte.ContextMenuStrip = fpx;
			fte.Cursor = Cursors.Default;
			fte.EmptyListMsg = (string)StringTable.emz(-2124354296);
			fte.EmptyListMsgFont = new System.Drawing.Font((string)StringTable.emz(-2124253511), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fte.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fte.ForeColor = System.Drawing.Color.Black;
			fte.FullRowSelect = true;
			fte.HasCollapsibleGroups = false;
			fte.HideSelection = false;
			fte.LabelEdit = true;
			fte.Location = new System.Drawing.Point(0, 0);
			fte.Name = (string)StringTable.emz(-2124328380);
			fte.OverlayText.Alignment = System.Drawing.ContentAlignment.BottomCenter;
			fte.OverlayText.BackColor = System.Drawing.Color.RoyalBlue;
			fte.OverlayText.CornerRounding = 5F;
			fte.OverlayText.Font = new System.Drawing.Font((string)StringTable.emz(-2124414715), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fte.OverlayText.Text = string.Empty;
			fte.OverlayText.TextColor = System.Drawing.Color.White;
			fte.OverlayText.Transparency = 80;
			fte.RevealAfterExpand = false;
			fte.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 224, 255, 255);
			fte.ShowCommandMenuOnRightClick = true;
			fte.ShowGroups = false;
			fte.ShowItemCountOnGroups = true;
			fte.Size = new System.Drawing.Size(430, 531);
			fte.SortGroupItemsByPrimaryColumn = false;
			fte.Sorting = SortOrder.Ascending;
			fte.TabIndex = 28;
			fte.TintSortColumn = true;
			fte.UseCompatibleStateImageBehavior = false;
			fte.UseFiltering = true;
			fte.UseHotItem = true;
			fte.UseTranslucentHotItem = true;
			fte.UseTranslucentSelection = true;
			fte.View = System.Windows.Forms.View.Details;
			fte.VirtualMode = true;
			fte.Expanded += gbt;
			fte.AfterSorting += gbt;
			fte.BeforeSorting += gbt;
			fte.CellOver += gbt;
			fte.FormatRow += gbt;
			fte.AfterLabelEdit += gbu;
			fte.BeforeLabelEdit += gbt;
			fte.SelectedIndexChanged += gcl;
			fte.DoubleClick += geg;
			fte.MouseLeave += ghv;
			// 
			// ftg
			// 
			ftg.AspectName = (string)StringTable.emz(-2124370171);
			ftg.DisplayIndex = 5;
			ftg.Text = (string)StringTable.emz(-2124257297);
			ftg.ToolTipText = (string)StringTable.emz(-2124328339);
			ftg.Width = 180;
			// 
			// ftm
			// 
			ftm.AspectToStringFormat = (string)StringTable.emz(-2124273647);
			ftm.DisplayIndex = 0;
			ftm.HeaderImageKey = (string)StringTable.emz(-2124372954);
			ftm.HeaderTextAlign = HorizontalAlignment.Center;
			ftm.MaximumWidth = 18;
			ftm.MinimumWidth = 18;
			ftm.ShowTextInHeader = false;
			ftm.Text = (string)StringTable.emz(-2124328394);
			ftm.TextAlign = HorizontalAlignment.Center;
			ftm.ToolTipText = (string)StringTable.emz(-2124328412);
			ftm.Width = 18;
			// 
			// ftl
			// 
			ftl.AspectToStringFormat = (string)StringTable.emz(-2124273647);
			ftl.DisplayIndex = 1;
			ftl.HeaderImageKey = (string)StringTable.emz(-2124372017);
			ftl.HeaderTextAlign = HorizontalAlignment.Center;
			ftl.MaximumWidth = 18;
			ftl.MinimumWidth = 18;
			ftl.ShowTextInHeader = false;
			ftl.Text = (string)StringTable.emz(-2124327568);
			ftl.TextAlign = HorizontalAlignment.Center;
			ftl.ToolTipText = @as.GetString((string)StringTable.emz(-2124327580));
			ftl.Width = 18;
			// 
			// ftn
			// 
			ftn.AspectToStringFormat = (string)StringTable.emz(-2124273647);
			ftn.DisplayIndex = 2;
			ftn.HeaderImageKey = (string)StringTable.emz(-2124256137);
			ftn.HeaderTextAlign = HorizontalAlignment.Center;
			ftn.MaximumWidth = 18;
			ftn.MinimumWidth = 18;
			ftn.ShowTextInHeader = false;
			ftn.Text = (string)StringTable.emz(-2124327680);
			ftn.TextAlign = HorizontalAlignment.Center;
			ftn.ToolTipText = (string)StringTable.emz(-2124327638);
			ftn.Width = 18;
			// 
			// fto
			// 
			fto.AspectToStringFormat = (string)StringTable.emz(-2124273647);
			fto.DisplayIndex = 3;
			fto.HeaderImageKey = (string)StringTable.emz(-2124172673);
			fto.HeaderTextAlign = HorizontalAlignment.Center;
			fto.MaximumWidth = 18;
			fto.MinimumWidth = 18;
			fto.ShowTextInHeader = false;
			fto.Text = (string)StringTable.emz(-2124327848);
			fto.TextAlign = HorizontalAlignment.Center;
			fto.ToolTipText = (string)StringTable.emz(-2124327863);
			fto.Width = 18;
			// 
			// fth
			// 
			fth.AspectName = (string)StringTable.emz(-2124326975);
			fth.DisplayIndex = 4;
			fth.HeaderTextAlign = HorizontalAlignment.Center;
			fth.IsEditable = false;
			fth.Text = (string)StringTable.emz(-2124325117);
			fth.TextAlign = HorizontalAlignment.Center;
			fth.ToolTipText = (string)StringTable.emz(-2124326923);
			// 
			// fti
			// 
			fti.AspectName = (string)StringTable.emz(-2124327150);
			fti.HeaderTextAlign = HorizontalAlignment.Center;
			fti.Text = (string)StringTable.emz(-2124327150);
			fti.TextAlign = HorizontalAlignment.Center;
			fti.ToolTipText = (string)StringTable.emz(-2124327155);
			fti.Width = 40;
			// 
			// ftq
			// 
			ftq.AspectName = (string)StringTable.emz(-2124327235);
			ftq.AspectToStringFormat = (string)StringTable.emz(-2124327249);
			ftq.Text = (string)StringTable.emz(-2124327331);
			ftq.ToolTipText = (string)StringTable.emz(-2124327351);
			// 
			// ftu
			// 
			ftu.AspectName = (string)StringTable.emz(-2124256074);
			ftu.Text = (string)StringTable.emz(-2124256972);
			ftu.ToolTipText = @as.GetString((string)StringTable.emz(-2124330612));
			// 
			// fuj
			// 
			fuj.AspectName = (string)StringTable.emz(-2124261239);
			fuj.Text = (string)StringTable.emz(-2124330577);
			// 
			// ftj
			// 
			ftj.AspectName = (string)StringTable.emz(-2124408075);
			ftj.HeaderTextAlign = HorizontalAlignment.Center;
			ftj.Text = (string)StringTable.emz(-2124408075);
			ftj.TextAlign = HorizontalAlignment.Center;
			ftj.ToolTipText = (string)StringTable.emz(-2124330661);
			ftj.Width = 50;
			// 
			// ftk
			// 
			ftk.AspectName = (string)StringTable.emz(-2124257577);
			ftk.HeaderTextAlign = HorizontalAlignment.Center;
			ftk.Text = (string)StringTable.emz(-2124257577);
			ftk.TextAlign = HorizontalAlignment.Center;
			ftk.ToolTipText = (string)StringTable.emz(-2124330723);
			ftk.Width = 80;
			// 
			// fuk
			// 
			fuk.AspectName = (string)StringTable.emz(-2124257698);
			fuk.Text = (string)StringTable.emz(-2124257698);
			fuk.ToolTipText = (string)StringTable.emz(-2124330719);
			// 
			// ftv
			// 
			ftv.AspectName = (string)StringTable.emz(-2124260998);
			ftv.Text = (string)StringTable.emz(-2124330869);
			ftv.ToolTipText = @as.GetString((string)StringTable.emz(-2124330833));
			// 
			// fun
			// 
			fun.AspectName = (string)StringTable.emz(-2124330932);
			fun.Text = (string)StringTable.emz(-2124330888);
			fun.ToolTipText = @as.GetString((string)StringTable.emz(-2124330891));
			// 
			// ftr
			// 
			ftr.AspectName = (string)StringTable.emz(-2124330992);
			ftr.Text = (string)StringTable.emz(-2124330951);
			ftr.ToolTipText = @as.GetString((string)StringTable.emz(-2124330976));
			// 
			// fwb
			// 
			fwb.AspectName = (string)StringTable.emz(-2124330033);
			fwb.Text = (string)StringTable.emz(-2124329998);
			fwb.ToolTipText = (string)StringTable.emz(-2124330010);
			fwb.Width = 250;
			// 
			// fvx
			// 
			fvx.AspectName = (string)StringTable.emz(-2124330138);
			fvx.Text = (string)StringTable.emz(-2124330231);
			fvx.ToolTipText = (string)StringTable.emz(-2124330179);
			fvx.Width = 140;
			// 
			// fvy
			// 
			fvy.AspectName = (string)StringTable.emz(-2124330307);
			fvy.Text = (string)StringTable.emz(-2124330323);
			fvy.ToolTipText = (string)StringTable.emz(-2124330414);
			fvy.Width = 140;
			// 
			// fvz
			// 
			fvz.AspectName = (string)StringTable.emz(-2124329513);
			fvz.Text = (string)StringTable.emz(-2124329531);
			fvz.ToolTipText = (string)StringTable.emz(-2124329491);
			fvz.Width = 140;
			// 
			// fwa
			// 
			fwa.AspectName = (string)StringTable.emz(-2124329698);
			fwa.HeaderTextAlign = HorizontalAlignment.Center;
			fwa.ImageAspectName = (string)StringTable.emz(-2124329726);
			fwa.Searchable = false;
			fwa.Text = (string)StringTable.emz(-2124329685);
			fwa.TextAlign = HorizontalAlignment.Center;
			fwa.ToolTipText = (string)StringTable.emz(-2124329767);
			fwa.Width = 65;
			// 
			// ftf
			// 
			ftf.AspectName = (string)StringTable.emz(-2124329919);
			ftf.Text = (string)StringTable.emz(-2124329919);
			ftf.ToolTipText = (string)StringTable.emz(-2124329860);
			ftf.Width = 180;
			// 
			// gbj
			// 
			gbj.Activation = ItemActivation.OneClick;
			gbj.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gbj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { gbk, gbl, gbm, gbn, gbo, gbp });
			gbj.FullRowSelect = true;
			gbj.GridLines = true;
			gbj.HideSelection = false;
			gbj.HotTracking = true;
			gbj.HoverSelection = true;
			gbj.Location = new System.Drawing.Point(0, 0);
			gbj.Name = (string)StringTable.emz(-2124329970);
			gbj.Size = new System.Drawing.Size(430, 531);
			gbj.TabIndex = 61;
			gbj.UseCompatibleStateImageBehavior = false;
			gbj.View = System.Windows.Forms.View.Details;
			// 
			// gbk
			// 
			gbk.Text = (string)StringTable.emz(-2124257297);
			gbk.Width = 147;
			// 
			// gbl
			// 
			gbl.Text = (string)StringTable.emz(-2124327150);
			// 
			// gbm
			// 
			gbm.Text = (string)StringTable.emz(-2124204088);
			// 
			// gbn
			// 
			gbn.Text = (string)StringTable.emz(-2124256972);
			// 
			// gbo
			// 
			gbo.Text = (string)StringTable.emz(-2124327331);
			// 
			// gbp
			// 
			gbp.Text = (string)StringTable.emz(-2124257698);
			// 
			// fwd
			// 
			fwd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fwd.Controls.Add(fwe);
			fwd.Controls.Add(fwo);
			fwd.Controls.Add(fwp);
			fwd.Controls.Add(gaq);
			fwd.Controls.Add(gas);
			fwd.Controls.Add(fwf);
			fwd.Controls.Add(fwg);
			fwd.Controls.Add(fwh);
			fwd.Controls.Add(fwi);
			fwd.Controls.Add(fwj);
			fwd.HotTrack = true;
			fwd.Location = new System.Drawing.Point(6, 0);
			fwd.Name = (string)StringTable.emz(-2124329934);
			fwd.SelectedIndex = 0;
			fwd.Size = new System.Drawing.Size(545, 540);
			fwd.TabIndex = 33;
			fwd.Selected += gbt;
			// 
			// fwe
			// 
			fwe.Controls.Add(fpi);
			fwe.Location = new System.Drawing.Point(4, 22);
			fwe.Name = (string)StringTable.emz(-2124329949);
			fwe.Padding = new System.Windows.Forms.Padding(3);
			fwe.Size = new System.Drawing.Size(537, 514);
			fwe.TabIndex = 0;
			fwe.Text = (string)StringTable.emz(-2124329008);
			fwe.UseVisualStyleBackColor = true;
			// 
			// fpi
			// 
			fpi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fpi.ant(System.Drawing.Color.Red);
			fpi.ans(System.Drawing.Color.Yellow);
			fpi.Location = new System.Drawing.Point(0, 0);
			fpi.Name = (string)StringTable.emz(-2124329014);
			fpi.Size = new System.Drawing.Size(534, 517);
			fpi.TabIndex = 5;
			fpi.Text = string.Empty;
			fpi.LinkClicked += gbt;
			// 
			// fwo
			// 
			fwo.AutoScroll = true;
			fwo.Controls.Add(fzr);
			fwo.Location = new System.Drawing.Point(4, 22);
			fwo.Name = (string)StringTable.emz(-2124328966);
			fwo.Padding = new System.Windows.Forms.Padding(3);
			fwo.Size = new System.Drawing.Size(537, 514);
			fwo.TabIndex = 7;
			fwo.Text = (string)StringTable.emz(-2124172736);
			// 
			// fzr
			// 
			fzr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fzr.AutoSize = true;
			fzr.Location = new System.Drawing.Point(0, 0);
			fzr.Name = (string)StringTable.emz(-2124328991);
			fzr.Size = new System.Drawing.Size(537, 682);
			fzr.TabIndex = 7;
			// 
			// fwp
			// 
			fwp.AutoScroll = true;
			fwp.Controls.Add(gbd);
			fwp.Controls.Add(gbe);
			fwp.Controls.Add(gak);
			fwp.Controls.Add(fzv);
			fwp.Controls.Add(fzw);
			fwp.Controls.Add(fwv);
			fwp.Controls.Add(fww);
			fwp.Controls.Add(fwx);
			fwp.Controls.Add(fwy);
			fwp.Controls.Add(fwz);
			fwp.Controls.Add(fxa);
			fwp.Controls.Add(fxb);
			fwp.Controls.Add(fxc);
			fwp.Controls.Add(fxd);
			fwp.Controls.Add(fxe);
			fwp.Controls.Add(fxf);
			fwp.Controls.Add(fxg);
			fwp.Controls.Add(fxh);
			fwp.Controls.Add(fxi);
			fwp.Controls.Add(fxj);
			fwp.Controls.Add(fxk);
			fwp.Controls.Add(fxl);
			fwp.Controls.Add(fxm);
			fwp.Controls.Add(fxn);
			fwp.Controls.Add(fxo);
			fwp.Controls.Add(fxp);
			fwp.Controls.Add(fxq);
			fwp.Controls.Add(fxr);
			fwp.Controls.Add(fxs);
			fwp.Controls.Add(fwt);
			fwp.Controls.Add(fwu);
			fwp.Controls.Add(fwq);
			fwp.Controls.Add(fwr);
			fwp.Controls.Add(fws);
			fwp.Location = new System.Drawing.Point(4, 22);
			fwp.Name = (string)StringTable.emz(-2124329079);
			fwp.Padding = new System.Windows.Forms.Padding(3);
			fwp.Size = new System.Drawing.Size(537, 514);
			fwp.TabIndex = 8;
			fwp.Text = (string)StringTable.emz(-2124172736);
			// 
			// gbd
			// 
			gbd.AutoSize = true;
			gbd.Location = new System.Drawing.Point(7, 251);
			gbd.Name = (string)StringTable.emz(-2124405708);
			gbd.Size = new System.Drawing.Size(153, 13);
			gbd.TabIndex = 145;
			gbd.Text = (string)StringTable.emz(-2124329027);
			// 
			// gbe
			// 
			gbe.Checked = false;
			gbe.Location = new System.Drawing.Point(182, 247);
			gbe.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			gbe.Name = (string)StringTable.emz(-2124329134);
			gbe.ShowCheckBox = true;
			gbe.Size = new System.Drawing.Size(328, 20);
			gbe.TabIndex = 144;
			gbe.Value = new System.DateTime(2008, 1, 1, 12, 0, 0, 0);
			// 
			// gak
			// 
			gak.AutoSize = true;
			gak.Location = new System.Drawing.Point(10, 162);
			gak.Name = (string)StringTable.emz(-2124329094);
			gak.Size = new System.Drawing.Size(475, 17);
			gak.TabIndex = 143;
			gak.Text = (string)StringTable.emz(-2124329191);
			gak.UseVisualStyleBackColor = true;
			// 
			// fzv
			// 
			fzv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fzv.DropDownStyle = ComboBoxStyle.DropDownList;
			fzv.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fzv.FormattingEnabled = true;
			fzv.Items.AddRange(new object[] { (string)StringTable.emz(-2124329219), (string)StringTable.emz(-2124329320), (string)StringTable.emz(-2124329331), (string)StringTable.emz(-2124329294) });
			fzv.Location = new System.Drawing.Point(182, 188);
			fzv.Name = (string)StringTable.emz(-2124329311);
			fzv.Size = new System.Drawing.Size(328, 22);
			fzv.TabIndex = 142;
			// 
			// fzw
			// 
			fzw.AutoSize = true;
			fzw.Location = new System.Drawing.Point(7, 191);
			fzw.Name = (string)StringTable.emz(-2124253623);
			fzw.Size = new System.Drawing.Size(78, 13);
			fzw.TabIndex = 141;
			fzw.Text = (string)StringTable.emz(-2124329385);
			// 
			// fwv
			// 
			fwv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fwv.BackColor = System.Drawing.Color.White;
			fwv.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fwv.ForeColor = System.Drawing.Color.Black;
			fwv.Location = new System.Drawing.Point(10, 496);
			fwv.Multiline = true;
			fwv.Name = (string)StringTable.emz(-2124329347);
			fwv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			fwv.Size = new System.Drawing.Size(498, 150);
			fwv.TabIndex = 140;
			// 
			// fww
			// 
			fww.AutoSize = true;
			fww.Location = new System.Drawing.Point(7, 477);
			fww.Name = (string)StringTable.emz(-2124329448);
			fww.Size = new System.Drawing.Size(135, 13);
			fww.TabIndex = 139;
			fww.Text = (string)StringTable.emz(-2124253625);
			// 
			// fwx
			// 
			fwx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fwx.DropDownStyle = ComboBoxStyle.DropDownList;
			fwx.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fwx.FormattingEnabled = true;
			fwx.Items.AddRange(new object[] { (string)StringTable.emz(-2124329219), (string)StringTable.emz(-2124339591), (string)StringTable.emz(-2124339603), (string)StringTable.emz(-2124339696), (string)StringTable.emz(-2124339697), (string)StringTable.emz(-2124339652), (string)StringTable.emz(-2124339670), (string)StringTable.emz(-2124342819), (string)StringTable.emz(-2124342790), (string)StringTable.emz(-2124342803), (string)StringTable.emz(-2124342902), (string)StringTable.emz(-2124342851), (string)StringTable.emz(-2124342950), (string)StringTable.emz(-2124342963), (string)StringTable.emz(-2124342934), (string)StringTable.emz(-2124343022), (string)StringTable.emz(-2124342988), (string)StringTable.emz(-2124343076), (string)StringTable.emz(-2124343042), (string)StringTable.emz(-2124343071), (string)StringTable.emz(-2124343155), (string)StringTable.emz(-2124343124), (string)StringTable.emz(-2124343155) });
			fwx.Location = new System.Drawing.Point(182, 132);
			fwx.Name = (string)StringTable.emz(-2124384940);
			fwx.Size = new System.Drawing.Size(328, 22);
			fwx.TabIndex = 138;
			// 
			// fwy
			// 
			fwy.AutoSize = true;
			fwy.Location = new System.Drawing.Point(7, 135);
			fwy.Name = (string)StringTable.emz(-2124329450);
			fwy.Size = new System.Drawing.Size(91, 13);
			fwy.TabIndex = 137;
			fwy.Text = (string)StringTable.emz(-2124329468);
			// 
			// fwz
			// 
			fwz.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fwz.DropDownStyle = ComboBoxStyle.DropDownList;
			fwz.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fwz.FormattingEnabled = true;
			fwz.Items.AddRange(new object[] { (string)StringTable.emz(-2124329428), (string)StringTable.emz(-2124332547), (string)StringTable.emz(-2124332624) });
			fwz.Location = new System.Drawing.Point(182, 216);
			fwz.Name = (string)StringTable.emz(-2124332727);
			fwz.Size = new System.Drawing.Size(329, 22);
			fwz.TabIndex = 136;
			// 
			// fxa
			// 
			fxa.AutoSize = true;
			fxa.Location = new System.Drawing.Point(7, 219);
			fxa.Name = (string)StringTable.emz(-2124332678);
			fxa.Size = new System.Drawing.Size(153, 13);
			fxa.TabIndex = 135;
			fxa.Text = (string)StringTable.emz(-2124332696);
			// 
			// fxb
			// 
			fxb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxb.BackColor = System.Drawing.Color.White;
			fxb.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxb.ForeColor = System.Drawing.Color.Black;
			fxb.Location = new System.Drawing.Point(182, 304);
			fxb.Name = (string)StringTable.emz(-2124332786);
			fxb.Size = new System.Drawing.Size(327, 22);
			fxb.TabIndex = 132;
			// 
			// fxc
			// 
			fxc.AutoSize = true;
			fxc.Location = new System.Drawing.Point(7, 307);
			fxc.Name = (string)StringTable.emz(-2124332738);
			fxc.Size = new System.Drawing.Size(69, 13);
			fxc.TabIndex = 131;
			fxc.Text = (string)StringTable.emz(-2124259141);
			// 
			// fxd
			// 
			fxd.AutoSize = true;
			fxd.Location = new System.Drawing.Point(7, 107);
			fxd.Name = (string)StringTable.emz(-2124332756);
			fxd.Size = new System.Drawing.Size(67, 13);
			fxd.TabIndex = 130;
			fxd.Text = (string)StringTable.emz(-2124332838);
			// 
			// fxe
			// 
			fxe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxe.BackColor = System.Drawing.Color.White;
			fxe.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxe.ForeColor = System.Drawing.Color.Black;
			fxe.Location = new System.Drawing.Point(182, 104);
			fxe.Name = (string)StringTable.emz(-2124332851);
			fxe.Size = new System.Drawing.Size(328, 22);
			fxe.TabIndex = 129;
			// 
			// fxf
			// 
			fxf.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxf.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxf.FormattingEnabled = true;
			fxf.Items.AddRange(new object[] { (string)StringTable.emz(-2124213474), (string)StringTable.emz(-2124213416), (string)StringTable.emz(-2124213421), (string)StringTable.emz(-2124213425), (string)StringTable.emz(-2124213382), (string)StringTable.emz(-2124213386), (string)StringTable.emz(-2124213406) });
			fxf.Location = new System.Drawing.Point(182, 446);
			fxf.Name = (string)StringTable.emz(-2124332815);
			fxf.Size = new System.Drawing.Size(327, 22);
			fxf.TabIndex = 128;
			// 
			// fxg
			// 
			fxg.AutoSize = true;
			fxg.Location = new System.Drawing.Point(7, 449);
			fxg.Name = (string)StringTable.emz(-2124256701);
			fxg.Size = new System.Drawing.Size(76, 13);
			fxg.TabIndex = 127;
			fxg.Text = (string)StringTable.emz(-2124259134);
			// 
			// fxh
			// 
			fxh.AutoSize = true;
			fxh.Location = new System.Drawing.Point(7, 421);
			fxh.Name = (string)StringTable.emz(-2124256625);
			fxh.Size = new System.Drawing.Size(40, 13);
			fxh.TabIndex = 126;
			fxh.Text = (string)StringTable.emz(-2124332904);
			// 
			// fxi
			// 
			fxi.AutoSize = true;
			fxi.Location = new System.Drawing.Point(7, 393);
			fxi.Name = (string)StringTable.emz(-2124255862);
			fxi.Size = new System.Drawing.Size(39, 13);
			fxi.TabIndex = 125;
			fxi.Text = (string)StringTable.emz(-2124332906);
			// 
			// fxj
			// 
			fxj.AutoSize = true;
			fxj.Location = new System.Drawing.Point(7, 365);
			fxj.Name = (string)StringTable.emz(-2124255924);
			fxj.Size = new System.Drawing.Size(49, 13);
			fxj.TabIndex = 124;
			fxj.Text = (string)StringTable.emz(-2124255545);
			// 
			// fxk
			// 
			fxk.AutoSize = true;
			fxk.Location = new System.Drawing.Point(7, 337);
			fxk.Name = (string)StringTable.emz(-2124405555);
			fxk.Size = new System.Drawing.Size(95, 13);
			fxk.TabIndex = 123;
			fxk.Text = (string)StringTable.emz(-2124332925);
			// 
			// fxl
			// 
			fxl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxl.BackColor = System.Drawing.Color.White;
			fxl.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxl.ForeColor = System.Drawing.Color.Black;
			fxl.Location = new System.Drawing.Point(182, 418);
			fxl.Name = (string)StringTable.emz(-2124332882);
			fxl.Size = new System.Drawing.Size(327, 22);
			fxl.TabIndex = 122;
			// 
			// fxm
			// 
			fxm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxm.BackColor = System.Drawing.Color.White;
			fxm.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxm.ForeColor = System.Drawing.Color.Black;
			fxm.Location = new System.Drawing.Point(182, 390);
			fxm.Name = (string)StringTable.emz(-2124332962);
			fxm.Size = new System.Drawing.Size(327, 22);
			fxm.TabIndex = 121;
			// 
			// fxn
			// 
			fxn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxn.BackColor = System.Drawing.Color.White;
			fxn.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxn.ForeColor = System.Drawing.Color.Black;
			fxn.Location = new System.Drawing.Point(182, 362);
			fxn.Name = (string)StringTable.emz(-2124332979);
			fxn.Size = new System.Drawing.Size(327, 22);
			fxn.TabIndex = 120;
			// 
			// fxo
			// 
			fxo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxo.BackColor = System.Drawing.Color.White;
			fxo.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxo.ForeColor = System.Drawing.Color.Black;
			fxo.Location = new System.Drawing.Point(182, 334);
			fxo.Name = (string)StringTable.emz(-2124332930);
			fxo.Size = new System.Drawing.Size(327, 22);
			fxo.TabIndex = 119;
			// 
			// fxp
			// 
			fxp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxp.BackColor = System.Drawing.Color.White;
			fxp.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxp.ForeColor = System.Drawing.Color.Black;
			fxp.Location = new System.Drawing.Point(182, 276);
			fxp.Name = (string)StringTable.emz(-2124332958);
			fxp.Size = new System.Drawing.Size(327, 22);
			fxp.TabIndex = 118;
			// 
			// fxq
			// 
			fxq.AutoSize = true;
			fxq.Location = new System.Drawing.Point(7, 279);
			fxq.Name = (string)StringTable.emz(-2124408135);
			fxq.Size = new System.Drawing.Size(83, 13);
			fxq.TabIndex = 117;
			fxq.Text = (string)StringTable.emz(-2124333036);
			// 
			// fxr
			// 
			fxr.AutoSize = true;
			fxr.Location = new System.Drawing.Point(7, 79);
			fxr.Name = (string)StringTable.emz(-2124408040);
			fxr.Size = new System.Drawing.Size(50, 13);
			fxr.TabIndex = 116;
			fxr.Text = (string)StringTable.emz(-2124332998);
			// 
			// fxs
			// 
			fxs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fxs.BackColor = System.Drawing.Color.White;
			fxs.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fxs.ForeColor = System.Drawing.Color.Black;
			fxs.Location = new System.Drawing.Point(182, 76);
			fxs.Name = (string)StringTable.emz(-2124333015);
			fxs.Size = new System.Drawing.Size(328, 22);
			fxs.TabIndex = 115;
			// 
			// fwt
			// 
			fwt.AutoSize = true;
			fwt.Location = new System.Drawing.Point(7, 51);
			fwt.Name = (string)StringTable.emz(-2124256285);
			fwt.Size = new System.Drawing.Size(66, 13);
			fwt.TabIndex = 114;
			fwt.Text = (string)StringTable.emz(-2124332070);
			// 
			// fwu
			// 
			fwu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fwu.BackColor = System.Drawing.Color.White;
			fwu.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold);
			fwu.ForeColor = System.Drawing.Color.Black;
			fwu.Location = new System.Drawing.Point(182, 48);
			fwu.Name = (string)StringTable.emz(-2124332085);
			fwu.Size = new System.Drawing.Size(328, 22);
			fwu.TabIndex = 113;
			// 
			// fwq
			// 
			fwq.BackgroundImageLayout = ImageLayout.Stretch;
			fwq.FlatAppearance.BorderColor = System.Drawing.Color.White;
			fwq.FlatAppearance.BorderSize = 0;
			fwq.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			fwq.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			fwq.Location = new System.Drawing.Point(8, 5);
			fwq.Name = (string)StringTable.emz(-2124332033);
			fwq.Size = new System.Drawing.Size(107, 36);
			fwq.TabIndex = 112;
			fwq.Text = (string)StringTable.emz(-2124253393);
			fwq.UseVisualStyleBackColor = true;
			fwq.Click += ggq;
			// 
			// fwr
			// 
			fwr.BackgroundImageLayout = ImageLayout.Stretch;
			fwr.FlatAppearance.BorderColor = System.Drawing.Color.White;
			fwr.FlatAppearance.BorderSize = 0;
			fwr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			fwr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			fwr.Location = new System.Drawing.Point(121, 6);
			fwr.Name = (string)StringTable.emz(-2124332057);
			fwr.Size = new System.Drawing.Size(116, 36);
			fwr.TabIndex = 111;
			fwr.Text = (string)StringTable.emz(-2124253455);
			fwr.UseVisualStyleBackColor = true;
			fwr.Click += ggr;
			// 
			// fws
			// 
			fws.BackgroundImageLayout = ImageLayout.Stretch;
			fws.FlatAppearance.BorderColor = System.Drawing.Color.White;
			fws.FlatAppearance.BorderSize = 0;
			fws.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			fws.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			fws.Location = new System.Drawing.Point(243, 5);
			fws.Name = (string)StringTable.emz(-2124332159);
			fws.Size = new System.Drawing.Size(267, 36);
			fws.TabIndex = 110;
			fws.Text = (string)StringTable.emz(-2124253554);
			fws.UseVisualStyleBackColor = true;
			fws.Click += ggs;
			// 
			// gaq
			// 
			gaq.Controls.Add(gar);
			gaq.Location = new System.Drawing.Point(4, 22);
			gaq.Name = (string)StringTable.emz(-2124332119);
			gaq.Size = new System.Drawing.Size(537, 514);
			gaq.TabIndex = 9;
			gaq.Text = (string)StringTable.emz(-2124172736);
			gaq.UseVisualStyleBackColor = true;
			// 
			// gar
			// 
			gar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gar.Location = new System.Drawing.Point(0, 0);
			gar.Name = (string)StringTable.emz(-2124332203);
			gar.Size = new System.Drawing.Size(537, 514);
			gar.TabIndex = 0;
			// 
			// gas
			// 
			gas.Controls.Add(gat);
			gas.Location = new System.Drawing.Point(4, 22);
			gas.Name = (string)StringTable.emz(-2124332174);
			gas.Padding = new System.Windows.Forms.Padding(3);
			gas.Size = new System.Drawing.Size(537, 514);
			gas.TabIndex = 10;
			gas.Text = (string)StringTable.emz(-2124172736);
			gas.UseVisualStyleBackColor = true;
			// 
			// gat
			// 
			gat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gat.Location = new System.Drawing.Point(0, 0);
			gat.Name = (string)StringTable.emz(-2124332261);
			gat.Size = new System.Drawing.Size(537, 599);
			gat.TabIndex = 0;
			// 
			// fwf
			// 
			fwf.Controls.Add(gbq);
			fwf.Controls.Add(gbr);
			fwf.Controls.Add(fym);
			fwf.Controls.Add(fyk);
			fwf.Controls.Add(fyl);
			fwf.Controls.Add(fye);
			fwf.Controls.Add(fvh);
			fwf.Controls.Add(fvi);
			fwf.Controls.Add(fqk);
			fwf.Controls.Add(fqj);
			fwf.Controls.Add(fqx);
			fwf.Controls.Add(fql);
			fwf.Controls.Add(fra);
			fwf.Controls.Add(fqi);
			fwf.Controls.Add(fqy);
			fwf.Controls.Add(frh);
			fwf.Controls.Add(fqg);
			fwf.Controls.Add(fqh);
			fwf.Controls.Add(fqz);
			fwf.Controls.Add(fqm);
			fwf.Controls.Add(fqf);
			fwf.Location = new System.Drawing.Point(4, 22);
			fwf.Name = (string)StringTable.emz(-2124332283);
			fwf.Padding = new System.Windows.Forms.Padding(3);
			fwf.Size = new System.Drawing.Size(537, 514);
			fwf.TabIndex = 1;
			fwf.Text = (string)StringTable.emz(-2124332234);
			fwf.UseVisualStyleBackColor = true;
			// 
			// gbq
			// 
			gbq.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			gbq.AutoEllipsis = true;
			gbq.BackColor = System.Drawing.Color.Transparent;
			gbq.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			gbq.ForeColor = System.Drawing.SystemColors.ControlText;
			gbq.Location = new System.Drawing.Point(300, 63);
			gbq.Name = (string)StringTable.emz(-2124332252);
			gbq.Size = new System.Drawing.Size(230, 14);
			gbq.TabIndex = 37;
			gbq.Text = (string)StringTable.emz(-2124332333);
			gbq.TextAlign = System.Drawing.ContentAlignment.TopRight;
			gbq.UseMnemonic = false;
			// 
			// gbr
			// 
			gbr.AutoSize = true;
			gbr.BackColor = System.Drawing.Color.Transparent;
			gbr.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbr.ForeColor = System.Drawing.SystemColors.ControlText;
			gbr.Location = new System.Drawing.Point(3, 63);
			gbr.Name = (string)StringTable.emz(-2124408246);
			gbr.Size = new System.Drawing.Size(44, 14);
			gbr.TabIndex = 36;
			gbr.Text = (string)StringTable.emz(-2124332350);
			// 
			// fym
			// 
			fym.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fym.AutoEllipsis = true;
			fym.BackColor = System.Drawing.Color.Transparent;
			fym.Cursor = Cursors.Hand;
			fym.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fym.ForeColor = System.Drawing.SystemColors.ControlText;
			fym.Location = new System.Drawing.Point(0, 249);
			fym.Name = (string)StringTable.emz(-2124332290);
			fym.Size = new System.Drawing.Size(536, 14);
			fym.TabIndex = 35;
			fym.Click += gga;
			// 
			// fyk
			// 
			fyk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			fyk.BackgroundImageLayout = ImageLayout.Stretch;
			fyk.BorderStyle = BorderStyle.FixedSingle;
			fyk.Image = IconProvider.ale();
			fyk.InitialImage = null;
			fyk.Location = new System.Drawing.Point(3, 284);
			fyk.Name = (string)StringTable.emz(-2124332400);
			fyk.Size = new System.Drawing.Size(163, 227);
			fyk.SizeMode = PictureBoxSizeMode.StretchImage;
			fyk.TabIndex = 34;
			fyk.TabStop = false;
			// 
			// fyl
			// 
			fyl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			fyl.BackgroundImageLayout = ImageLayout.Stretch;
			fyl.BorderStyle = BorderStyle.FixedSingle;
			fyl.Image = IconProvider.alo();
			fyl.InitialImage = null;
			fyl.Location = new System.Drawing.Point(102, 265);
			fyl.Name = (string)StringTable.emz(-2124332409);
			fyl.Size = new System.Drawing.Size(432, 246);
			fyl.SizeMode = PictureBoxSizeMode.StretchImage;
			fyl.TabIndex = 33;
			fyl.TabStop = false;
			// 
			// fye
			// 
			fye.Controls.Add(fyf);
			fye.Controls.Add(fyg);
			fye.Controls.Add(fyh);
			fye.Controls.Add(fqe);
			fye.Controls.Add(fyi);
			fye.Controls.Add(fyj);
			fye.Dock = DockStyle.Top;
			fye.Location = new System.Drawing.Point(3, 3);
			fye.Name = (string)StringTable.emz(-2124332381);
			fye.Size = new System.Drawing.Size(531, 27);
			fye.TabIndex = 31;
			// 
			// fyf
			// 
			fyf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fyf.BackColor = System.Drawing.Color.Transparent;
			fyf.Image = IconProvider.ako();
			fyf.Location = new System.Drawing.Point(505, 2);
			fyf.MaximumSize = new System.Drawing.Size(22, 22);
			fyf.MinimumSize = new System.Drawing.Size(22, 22);
			fyf.Name = (string)StringTable.emz(-2124332457);
			fyf.Size = new System.Drawing.Size(22, 22);
			fyf.TabIndex = 19;
			fyf.TabStop = false;
			// 
			// fyg
			// 
			fyg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fyg.BackColor = System.Drawing.Color.Transparent;
			fyg.Image = IconProvider.akn();
			fyg.Location = new System.Drawing.Point(389, 2);
			fyg.MaximumSize = new System.Drawing.Size(22, 22);
			fyg.MinimumSize = new System.Drawing.Size(22, 22);
			fyg.Name = (string)StringTable.emz(-2124332424);
			fyg.Size = new System.Drawing.Size(22, 22);
			fyg.TabIndex = 15;
			fyg.TabStop = false;
			// 
			// fyh
			// 
			fyh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fyh.BackColor = System.Drawing.Color.Transparent;
			fyh.Image = IconProvider.akn();
			fyh.Location = new System.Drawing.Point(418, 2);
			fyh.MaximumSize = new System.Drawing.Size(22, 22);
			fyh.MinimumSize = new System.Drawing.Size(22, 22);
			fyh.Name = (string)StringTable.emz(-2124332439);
			fyh.Size = new System.Drawing.Size(22, 22);
			fyh.TabIndex = 16;
			fyh.TabStop = false;
			// 
			// fqe
			// 
			fqe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fqe.AutoEllipsis = true;
			fqe.BackColor = System.Drawing.Color.Transparent;
			fqe.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqe.ForeColor = System.Drawing.SystemColors.ControlText;
			fqe.Location = new System.Drawing.Point(3, 3);
			fqe.Name = (string)StringTable.emz(-2124332518);
			fqe.Size = new System.Drawing.Size(361, 21);
			fqe.TabIndex = 8;
			fqe.Text = (string)StringTable.emz(-2124332535);
			fqe.UseMnemonic = false;
			// 
			// fyi
			// 
			fyi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fyi.BackColor = System.Drawing.Color.Transparent;
			fyi.Image = IconProvider.akn();
			fyi.Location = new System.Drawing.Point(447, 2);
			fyi.MaximumSize = new System.Drawing.Size(22, 22);
			fyi.MinimumSize = new System.Drawing.Size(22, 22);
			fyi.Name = (string)StringTable.emz(-2124332537);
			fyi.Size = new System.Drawing.Size(22, 22);
			fyi.TabIndex = 17;
			fyi.TabStop = false;
			// 
			// fyj
			// 
			fyj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fyj.BackColor = System.Drawing.Color.Transparent;
			fyj.Image = IconProvider.akp();
			fyj.Location = new System.Drawing.Point(476, 2);
			fyj.MaximumSize = new System.Drawing.Size(22, 22);
			fyj.MinimumSize = new System.Drawing.Size(22, 22);
			fyj.Name = (string)StringTable.emz(-2124332504);
			fyj.Size = new System.Drawing.Size(22, 22);
			fyj.TabIndex = 18;
			fyj.TabStop = false;
			// 
			// fvh
			// 
			fvh.AutoSize = true;
			fvh.BackColor = System.Drawing.Color.Transparent;
			fvh.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fvh.ForeColor = System.Drawing.SystemColors.ControlText;
			fvh.Location = new System.Drawing.Point(3, 138);
			fvh.Name = (string)StringTable.emz(-2124331559);
			fvh.Size = new System.Drawing.Size(46, 14);
			fvh.TabIndex = 29;
			fvh.Text = (string)StringTable.emz(-2124331578);
			// 
			// fvi
			// 
			fvi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fvi.AutoEllipsis = true;
			fvi.BackColor = System.Drawing.Color.Transparent;
			fvi.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fvi.ForeColor = System.Drawing.SystemColors.ControlText;
			fvi.Location = new System.Drawing.Point(300, 138);
			fvi.Name = (string)StringTable.emz(-2124331534);
			fvi.Size = new System.Drawing.Size(230, 14);
			fvi.TabIndex = 30;
			fvi.Text = (string)StringTable.emz(-2124331622);
			fvi.TextAlign = System.Drawing.ContentAlignment.TopRight;
			fvi.UseMnemonic = false;
			// 
			// fqk
			// 
			fqk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fqk.AutoEllipsis = true;
			fqk.BackColor = System.Drawing.Color.Transparent;
			fqk.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqk.ForeColor = System.Drawing.SystemColors.ControlText;
			fqk.Location = new System.Drawing.Point(402, 123);
			fqk.Name = (string)StringTable.emz(-2124331592);
			fqk.Size = new System.Drawing.Size(128, 14);
			fqk.TabIndex = 14;
			fqk.Text = (string)StringTable.emz(-2124331606);
			fqk.TextAlign = System.Drawing.ContentAlignment.TopRight;
			fqk.UseMnemonic = false;
			// 
			// fqj
			// 
			fqj.AutoSize = true;
			fqj.BackColor = System.Drawing.Color.Transparent;
			fqj.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fqj.ForeColor = System.Drawing.SystemColors.ControlText;
			fqj.Location = new System.Drawing.Point(3, 123);
			fqj.Name = (string)StringTable.emz(-2124256473);
			fqj.Size = new System.Drawing.Size(64, 14);
			fqj.TabIndex = 13;
			fqj.Text = (string)StringTable.emz(-2124362242);
			// 
			// fqx
			// 
			fqx.AutoSize = true;
			fqx.BackColor = System.Drawing.Color.Transparent;
			fqx.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fqx.ForeColor = System.Drawing.SystemColors.ControlText;
			fqx.Location = new System.Drawing.Point(3, 48);
			fqx.Name = (string)StringTable.emz(-2124331691);
			fqx.Size = new System.Drawing.Size(65, 14);
			fqx.TabIndex = 22;
			fqx.Text = (string)StringTable.emz(-2124362259);
			// 
			// fql
			// 
			fql.AutoSize = true;
			fql.BackColor = System.Drawing.Color.Transparent;
			fql.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fql.ForeColor = System.Drawing.SystemColors.ControlText;
			fql.Location = new System.Drawing.Point(3, 108);
			fql.Name = (string)StringTable.emz(-2124256524);
			fql.Size = new System.Drawing.Size(109, 14);
			fql.TabIndex = 20;
			fql.Text = (string)StringTable.emz(-2124331707);
			// 
			// fra
			// 
			fra.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fra.BackColor = System.Drawing.Color.Transparent;
			fra.Cursor = Cursors.Hand;
			fra.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fra.ForeColor = System.Drawing.SystemColors.ControlText;
			fra.Location = new System.Drawing.Point(408, 33);
			fra.Name = (string)StringTable.emz(-2124331670);
			fra.Size = new System.Drawing.Size(122, 14);
			fra.TabIndex = 25;
			fra.Text = (string)StringTable.emz(-2124331760);
			fra.TextAlign = System.Drawing.ContentAlignment.TopRight;
			fra.Click += gel;
			// 
			// fqi
			// 
			fqi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fqi.BackColor = System.Drawing.Color.Transparent;
			fqi.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqi.ForeColor = System.Drawing.SystemColors.ControlText;
			fqi.Location = new System.Drawing.Point(405, 93);
			fqi.Name = (string)StringTable.emz(-2124331763);
			fqi.Size = new System.Drawing.Size(125, 14);
			fqi.TabIndex = 12;
			fqi.Text = (string)StringTable.emz(-2124331714);
			fqi.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fqy
			// 
			fqy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fqy.BackColor = System.Drawing.Color.Transparent;
			fqy.Cursor = Cursors.Hand;
			fqy.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqy.ForeColor = System.Drawing.SystemColors.ControlText;
			fqy.Location = new System.Drawing.Point(408, 48);
			fqy.Name = (string)StringTable.emz(-2124331729);
			fqy.Size = new System.Drawing.Size(122, 14);
			fqy.TabIndex = 23;
			fqy.Text = (string)StringTable.emz(-2124331760);
			fqy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			fqy.Click += gem;
			// 
			// frh
			// 
			frh.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			frh.AutoEllipsis = true;
			frh.BackColor = System.Drawing.Color.Transparent;
			frh.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			frh.ForeColor = System.Drawing.SystemColors.ControlText;
			frh.Location = new System.Drawing.Point(1, 156);
			frh.Name = (string)StringTable.emz(-2124331819);
			frh.Size = new System.Drawing.Size(530, 108);
			frh.TabIndex = 27;
			frh.Text = (string)StringTable.emz(-2124331834);
			// 
			// fqg
			// 
			fqg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fqg.BackColor = System.Drawing.Color.Transparent;
			fqg.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqg.ForeColor = System.Drawing.SystemColors.ControlText;
			fqg.Location = new System.Drawing.Point(408, 77);
			fqg.Name = (string)StringTable.emz(-2124332013);
			fqg.Size = new System.Drawing.Size(122, 14);
			fqg.TabIndex = 10;
			fqg.Text = (string)StringTable.emz(-2124332031);
			fqg.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fqh
			// 
			fqh.AutoSize = true;
			fqh.BackColor = System.Drawing.Color.Transparent;
			fqh.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fqh.ForeColor = System.Drawing.SystemColors.ControlText;
			fqh.Location = new System.Drawing.Point(3, 93);
			fqh.Name = (string)StringTable.emz(-2124256444);
			fqh.Size = new System.Drawing.Size(62, 14);
			fqh.TabIndex = 11;
			fqh.Text = (string)StringTable.emz(-2124331970);
			// 
			// fqz
			// 
			fqz.AutoSize = true;
			fqz.BackColor = System.Drawing.Color.Transparent;
			fqz.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fqz.ForeColor = System.Drawing.SystemColors.ControlText;
			fqz.Location = new System.Drawing.Point(3, 33);
			fqz.Name = (string)StringTable.emz(-2124331987);
			fqz.Size = new System.Drawing.Size(64, 14);
			fqz.TabIndex = 24;
			fqz.Text = (string)StringTable.emz(-2124363201);
			// 
			// fqm
			// 
			fqm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fqm.BackColor = System.Drawing.Color.Transparent;
			fqm.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			fqm.ForeColor = System.Drawing.SystemColors.ControlText;
			fqm.Location = new System.Drawing.Point(405, 107);
			fqm.Name = (string)StringTable.emz(-2124331043);
			fqm.Size = new System.Drawing.Size(125, 14);
			fqm.TabIndex = 21;
			fqm.Text = (string)StringTable.emz(-2124331061);
			fqm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			fqm.UseMnemonic = false;
			// 
			// fqf
			// 
			fqf.AutoSize = true;
			fqf.BackColor = System.Drawing.Color.Transparent;
			fqf.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fqf.ForeColor = System.Drawing.SystemColors.ControlText;
			fqf.Location = new System.Drawing.Point(3, 78);
			fqf.Name = (string)StringTable.emz(-2124256336);
			fqf.Size = new System.Drawing.Size(68, 14);
			fqf.TabIndex = 9;
			fqf.Text = (string)StringTable.emz(-2124331009);
			// 
			// fwg
			// 
			fwg.Controls.Add(ftx);
			fwg.Controls.Add(fpb);
			fwg.Location = new System.Drawing.Point(4, 22);
			fwg.Name = (string)StringTable.emz(-2124331026);
			fwg.Padding = new System.Windows.Forms.Padding(3);
			fwg.Size = new System.Drawing.Size(537, 514);
			fwg.TabIndex = 3;
			fwg.Text = (string)StringTable.emz(-2124172789);
			fwg.UseVisualStyleBackColor = true;
			// 
			// ftx
			// 
			ftx.Anchor = AnchorStyles.Bottom;
			ftx.BackgroundImageLayout = ImageLayout.Stretch;
			ftx.BorderStyle = BorderStyle.FixedSingle;
			ftx.Image = IconProvider.alo();
			ftx.InitialImage = null;
			ftx.Location = new System.Drawing.Point(48, 256);
			ftx.Name = (string)StringTable.emz(-2124331105);
			ftx.Size = new System.Drawing.Size(432, 246);
			ftx.SizeMode = PictureBoxSizeMode.StretchImage;
			ftx.TabIndex = 32;
			ftx.TabStop = false;
			// 
			// fpb
			// 
			fpb.Anchor = AnchorStyles.Top;
			fpb.BackgroundImageLayout = ImageLayout.Stretch;
			fpb.BorderStyle = BorderStyle.FixedSingle;
			fpb.Image = IconProvider.ale();
			fpb.InitialImage = null;
			fpb.Location = new System.Drawing.Point(183, 19);
			fpb.Name = (string)StringTable.emz(-2124331133);
			fpb.Size = new System.Drawing.Size(163, 227);
			fpb.SizeMode = PictureBoxSizeMode.StretchImage;
			fpb.TabIndex = 3;
			fpb.TabStop = false;
			fpb.MouseLeave += gek;
			fpb.MouseMove += gbu;
			// 
			// fwh
			// 
			fwh.Location = new System.Drawing.Point(4, 22);
			fwh.Name = (string)StringTable.emz(-2124331086);
			fwh.Padding = new System.Windows.Forms.Padding(3);
			fwh.Size = new System.Drawing.Size(537, 514);
			fwh.TabIndex = 2;
			fwh.Text = (string)StringTable.emz(-2124331099);
			fwh.UseVisualStyleBackColor = true;
			// 
			// fwi
			// 
			fwi.Location = new System.Drawing.Point(4, 22);
			fwi.Name = (string)StringTable.emz(-2124331178);
			fwi.Padding = new System.Windows.Forms.Padding(3);
			fwi.Size = new System.Drawing.Size(537, 514);
			fwi.TabIndex = 5;
			fwi.Text = (string)StringTable.emz(-2124331151);
			fwi.UseVisualStyleBackColor = true;
			// 
			// fwj
			// 
			fwj.Controls.Add(fxy);
			fwj.Controls.Add(fxz);
			fwj.Controls.Add(fwk);
			fwj.Controls.Add(fwl);
			fwj.Controls.Add(fwm);
			fwj.Location = new System.Drawing.Point(4, 22);
			fwj.Name = (string)StringTable.emz(-2124331236);
			fwj.Padding = new System.Windows.Forms.Padding(3);
			fwj.Size = new System.Drawing.Size(537, 514);
			fwj.TabIndex = 6;
			fwj.Text = (string)StringTable.emz(-2124331253);
			fwj.UseVisualStyleBackColor = true;
			// 
			// fxy
			// 
			fxy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			fxy.AutoSize = true;
			fxy.BackColor = System.Drawing.Color.Transparent;
			fxy.Location = new System.Drawing.Point(141, 491);
			fxy.Name = (string)StringTable.emz(-2124331257);
			fxy.Size = new System.Drawing.Size(142, 17);
			fxy.TabIndex = 69;
			fxy.Text = (string)StringTable.emz(-2124331222);
			fxy.UseVisualStyleBackColor = false;
			fxy.CheckedChanged += ggw;
			// 
			// fxz
			// 
			fxz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			fxz.AutoSize = true;
			fxz.BackColor = System.Drawing.Color.Transparent;
			fxz.Location = new System.Drawing.Point(4, 491);
			fxz.Name = (string)StringTable.emz(-2124331319);
			fxz.Size = new System.Drawing.Size(98, 17);
			fxz.TabIndex = 68;
			fxz.Text = (string)StringTable.emz(-2124331265);
			fxz.UseVisualStyleBackColor = false;
			fxz.CheckedChanged += ggv;
			// 
			// fwk
			// 
			fwk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fwk.BackgroundImageLayout = ImageLayout.Stretch;
			fwk.FlatAppearance.BorderColor = System.Drawing.Color.White;
			fwk.FlatAppearance.BorderSize = 0;
			fwk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			fwk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			fwk.Location = new System.Drawing.Point(226, 460);
			fwk.Name = (string)StringTable.emz(-2124331293);
			fwk.Size = new System.Drawing.Size(310, 26);
			fwk.TabIndex = 67;
			fwk.Text = (string)StringTable.emz(-2124331378);
			fwk.UseVisualStyleBackColor = false;
			fwk.Click += ggu;
			// 
			// fwl
			// 
			fwl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			fwl.BackgroundImageLayout = ImageLayout.Stretch;
			fwl.FlatAppearance.BorderColor = System.Drawing.Color.White;
			fwl.FlatAppearance.BorderSize = 0;
			fwl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			fwl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			fwl.Location = new System.Drawing.Point(0, 460);
			fwl.Name = (string)StringTable.emz(-2124331354);
			fwl.Size = new System.Drawing.Size(220, 26);
			fwl.TabIndex = 66;
			fwl.Text = (string)StringTable.emz(-2124331441);
			fwl.UseVisualStyleBackColor = false;
			fwl.Click += ggt;
			// 
			// fwm
			// 
			fwm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fwm.CheckBoxes = true;
			fwm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { fwn });
			fwm.ContextMenuStrip = fxt;
			fwm.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			fwm.FullRowSelect = true;
			fwm.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			fwm.HideSelection = false;
			fwm.Location = new System.Drawing.Point(0, 0);
			fwm.MultiSelect = false;
			fwm.Name = (string)StringTable.emz(-2124331413);
			fwm.Size = new System.Drawing.Size(536, 454);
			fwm.TabIndex = 65;
			fwm.UseCompatibleStateImageBehavior = false;
			fwm.View = System.Windows.Forms.View.Details;
			fwm.ItemChecked += gbt;
			fwm.SelectedIndexChanged += ggm;
			fwm.DoubleClick += ggp;
			// 
			// fwn
			// 
			fwn.Text = (string)StringTable.emz(-2124257297);
			fwn.Width = 530;
			// 
			// frg
			// 
			frg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			frg.AutoEllipsis = true;
			frg.BackColor = System.Drawing.Color.Transparent;
			frg.Cursor = Cursors.Hand;
			frg.Font = new System.Drawing.Font((string)StringTable.emz(-2124253511), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			frg.Location = new System.Drawing.Point(0, 543);
			frg.Name = (string)StringTable.emz(-2124331489);
			frg.Size = new System.Drawing.Size(557, 35);
			frg.TabIndex = 26;
			frg.Text = (string)StringTable.emz(-2124378732);
			frg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			frg.UseMnemonic = false;
			frg.Visible = false;
			frg.Click += gdc;
			// 
			// fzq
			// 
			fzq.ExitCode = 0;
			fzq.ServiceName = (string)StringTable.emz(-2124331514);
			// 
			// frmMain
			// 
			AllowDrop = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1008, 633);
			Controls.Add(fvd);
			Controls.Add(fvc);
			Controls.Add(fvb);
			Controls.Add(fva);
			Controls.Add(fui);
			Controls.Add(fuz);
			Controls.Add(fpc);
			DoubleBuffered = true;
			KeyPreview = true;
			MainMenuStrip = fpc;
			MinimumSize = new System.Drawing.Size(1014, 668);
			Name = (string)StringTable.emz(-2124331465);
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)StringTable.emz(-2124247664);
			FormClosing += gbt;
			Load += gbu;
			Shown += gbv;
			SizeChanged += gcf;
			DragDrop += gbu;
			DragEnter += gbt;
			fpc.ResumeLayout(false);
			fpc.PerformLayout();
			fpx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)fuz).EndInit();
			((System.ComponentModel.ISupportInitialize)fva).EndInit();
			((System.ComponentModel.ISupportInitialize)fvb).EndInit();
			((System.ComponentModel.ISupportInitialize)fvc).EndInit();
			((System.ComponentModel.ISupportInitialize)fvd).EndInit();
			fvn.ResumeLayout(false);
			fxt.ResumeLayout(false);
			fui.Panel1.ResumeLayout(false);
			fui.Panel1.PerformLayout();
			fui.Panel2.ResumeLayout(false);
			fui.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)fte).EndInit();
			fwd.ResumeLayout(false);
			fwe.ResumeLayout(false);
			fwo.ResumeLayout(false);
			fwo.PerformLayout();
			fwp.ResumeLayout(false);
			fwp.PerformLayout();
			gaq.ResumeLayout(false);
			gas.ResumeLayout(false);
			fwf.ResumeLayout(false);
			fwf.PerformLayout();
			((System.ComponentModel.ISupportInitialize)fyk).EndInit();
			((System.ComponentModel.ISupportInitialize)fyl).EndInit();
			fye.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)fyf).EndInit();
			((System.ComponentModel.ISupportInitialize)fyg).EndInit();
			((System.ComponentModel.ISupportInitialize)fyh).EndInit();
			((System.ComponentModel.ISupportInitialize)fyi).EndInit();
			((System.ComponentModel.ISupportInitialize)fyj).EndInit();
			fwg.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)ftx).EndInit();
			((System.ComponentModel.ISupportInitialize)fpb).EndInit();
			fwj.ResumeLayout(false);
			fwj.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

	}
#pragma warning restore CA1050

}
