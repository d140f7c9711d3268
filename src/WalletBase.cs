/// <summary>
/// A balance that can be read and increased by a count.
/// </summary>
public interface WalletBase
{
	int GetBalance();
	void AddBalance(int count);
}
