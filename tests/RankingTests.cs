/*
 * Checks sending the play time to the ranking: requests go through a proxy on a free local port
 * served by RankingServer, and the phone is asked to show the ranking page, while with nothing
 * listening only an error is logged.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class RankingTests : PlayTest
{
	// A port on this machine that nothing listens on, set as the proxy that the game's requests go through.
	static int ProxyPort()
	{
		// Port 0 lets the system pick a free port, and stopping the listener leaves the port
		// closed until RankingServer starts on it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
		return port;
	}

	[Fact]
	public void ThePlayTimeGoesThroughTheCryptServiceToTheRankingAndThePhoneShowsIt()
	{
		using (RankingServer.Start(ProxyPort()))
		{
			Play();
			Do("wait 2.2", "key Escape");
			string said = Do("tap BtnXepHang", "wait 0.5");
			Assert.Equal(2000, Setting.SumTime);
			RankingServer.Record record = RankingServer.Records.Last();
			Assert.Equal(RankingServer.Encode("2000"), record.Mark);
			Assert.Equal(RankingServer.Encode("1007"), record.IdGame);
			Assert.Equal(RankingServer.Encode("Player"), record.UserName);
			Assert.Contains("phone: Xephang(http://ranking.example:8168/RankingOfflineEnglish/RankingServlet?type=2&idgame=1007&", said);
		}
	}

	[Fact]
	public void WithTheServerDownTheErrorIsLoggedAndNoRankingShown()
	{
		ProxyPort();
		Play();
		Do("key Escape");
		string said = Do("tap BtnXepHang", "wait 0.5");
		Assert.Contains("WWW Error: ", said);
		Assert.DoesNotContain("Xephang", said);
	}

	[Fact]
	public void TheWinFormShowsTheLevelsRanking()
	{
		Play();
		// Reaching MaxScore ends the level, and four seconds later the win form offers
		// ShowRankScore.
		Score.numberScore = Setting.MaxScore;
		Do("wait 4");
		Assert.Contains("phone: Xephang(http://ranking.example:8168/RankingOfflineEnglish/RankingServlet?type=2&idgame=1007&", Do("tap ShowRankScore"));
	}
}
