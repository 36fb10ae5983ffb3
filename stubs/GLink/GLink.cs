// Stand-in for the GLink community SDK (the game's cafe: home, notices, events, articles). There is no
// cafe here: each call logs what it would open, and the synced game user id is kept.
using UnityEngine;

public class GLink
{
	static readonly GLink s_instance = new GLink();

	public string GameUserId { get; private set; }

	public static GLink sharedInstance() { return s_instance; }

	public void executeHome() { Debug.Log("GLink: home"); }
	public void executeNotice() { Debug.Log("GLink: notice"); }
	public void executeEvent() { Debug.Log("GLink: event"); }
	public void executeArticle(int articleId) { Debug.Log("GLink: article " + articleId); }
	public void syncGameUserId(string gameUserId) { GameUserId = gameUserId; }
}
