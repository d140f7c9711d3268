/// <summary>
/// Two callbacks, one for a successful payment and one for a failed one.
/// </summary>
public interface IPaymentCallback
{
	void SuccessPay();
	void FailPay();
}
