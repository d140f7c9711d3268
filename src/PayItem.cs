/// <summary>
/// One coin pack of the store, read from data/bank. PackName is the store's lower-case item name.
/// </summary>
public class PayItem
{
	public int Id;
	public string PackName;
	public int Value;
}
