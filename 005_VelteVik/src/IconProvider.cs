using System.Drawing;

/// <summary>The program's pictures. They are not among its files, so menus, buttons and windows show none.</summary>
public static class IconProvider
{
	public static Image ajy() { return null; }
	public static Image ajz() { return null; }
	public static Image akc() { return null; }
	public static Image akm() { return null; }
	public static Image akn() { return null; }
	public static Image ako() { return null; }
	public static Image akp() { return null; }
	public static Image aku() { return null; }
	public static Image akw() { return null; }
	public static Image aky() { return null; }
	public static Image akz() { return null; }
	public static Image ala() { return null; }
	public static Image alb() { return null; }
	public static Image alc() { return null; }
	public static Image ale() { return null; }
	public static Image alg() { return null; }
	public static Image aln() { return null; }
	public static Image alo() { return null; }
	public static Image alp() { return null; }
	public static Image alq() { return null; }
	public static Image alr() { return null; }
	public static Image als() { return null; }
	public static Image alt() { return null; }
	public static Image alu() { return null; }
	public static Image alv() { return null; }
	public static Image alw() { return null; }
	public static Image alx() { return null; }
	public static Image aly() { return null; }
	public static Image amd() { return null; }
	public static Image amf() { return null; }
	public static Image amj() { return null; }
	public static Image amp() { return null; }
	public static Image amq() { return null; }
	public static Image ams() { return null; }
	public static Image amt() { return null; }
	public static Image hmy() { return null; }
	public static Icon hne() { return null; }
}
