/// <summary>
/// Holds one row of translated text, with one string per language column.
/// </summary>
public class RefLanguage
{
	public string EN;
	public string KO;
	public string JP;
	public string CN;
	public string TI;
	public string IN;
	public string RU;
	public string VI;
	public string PO;
	public string GE;
	public string TU;
}
