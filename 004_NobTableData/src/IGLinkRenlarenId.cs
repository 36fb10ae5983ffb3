/// <summary>
/// Contract for setup with client credentials, login, logout, login check and profile request.
/// </summary>
public interface IGLinkRenlarenId
{
	void init(string clientId, string clientSecret);
	void login();
	void logout();
	bool isLogin();
	void getProfile();
}
