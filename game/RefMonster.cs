/// <summary>
/// Holds one row of monster data: a name string and integer stats.
/// </summary>
public class RefMonster
{
	public string E_NAME;
	public int E_RARE;
	public int E_TYPE;
	public int E_DAMAGE;
	public int E_ATSP;
	public int E_HP;
	public int E_DEF;
	public int E_GOLD;
	public int E_GEM;
	public int E_KEY; 
}
