/// <summary>
/// Contract for reporting a new user and a payment with product and market.
/// </summary>
public interface IGLinkStatistics
{
	void sendNewUser(string gameUserId, string market);
	void sendPayUser(string gameUserId, double pay, string productCode, string currency, string market);
}
