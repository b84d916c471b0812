/*
 * Shares settings across the program as static fields. Languae_selected starts at 0, which matches
 * en_us because the enum members are numbered 0 to 4 in declared order.
 */
using System.Windows.Forms;

internal class WinZhi
{
	public static string txt1;

	public static string txt2;

	public static string txt3;

	public static string txt4;

	public static string txt5;

	public static string txt6;

	public static string txt7;

	public static bool youwu;

	public static int suoyin;
    public static int Languae_selected = 0;
	public static double weizhi;

	public enum languae
	{
		en_us,
		zh_cn,
		ru,
		zh_tw,
		pt_br
	}
}
