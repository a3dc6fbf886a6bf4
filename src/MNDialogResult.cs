/// <summary>
/// Lists the results a dialog can report; values count up from zero, so YES is 0 and CLOSED is 7.
/// </summary>
public enum MNDialogResult
{
	YES,
	Rate,
	Cancel,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED,
}
