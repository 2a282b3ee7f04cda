/// <summary>
/// One shared instance holds the flags and counter that the scripts and tests read and reset.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager();

	public bool b_ExitDialogEnable;

	public int countr;
	public bool ct;

	public bool v1, v2, v3;
	public bool f1, f2, f3;
	public bool d1, d2, d3;
	public bool g1, g2, g3;
	public bool h1, h2, h3;
	public bool allds;
}
