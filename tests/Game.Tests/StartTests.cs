// Jobs A1–A16: launch, CSV patch, login, server and character choice, entering the world, leaving; through the player's scene
// with the stand-in server.
using Xunit;

[Collection("Engine")]
public class StartTests
{
	[Fact]
	public void LaunchPatchesTablesLogsInAndShowsTheServerList()
	{
		GameSession s = GameSession.Start();
		Assert.True(s.Until(() => s.Printed("L2CServerList")), "no server list");
		Assert.True(s.NM.m_GameData.m_ItamData.Count > 0);
		Assert.True(s.Received("C2LLogIn"));
		s.Frames(5);
		Assert.Contains("m_ServerName", s.Show("UI/ServerList"));
	}
}
