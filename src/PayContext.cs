/// <summary>
/// Outcome of an HTTPRequest.
/// </summary>
public enum PayContext
{
	OK,
	ClientError
}
