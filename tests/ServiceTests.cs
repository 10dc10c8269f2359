// Jobs M4, M5, M6: the leaderboard, the links and the ads reach their stand-ins and the game goes on.
using TalroDor.social;
using UnityEngine;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// Each test builds a new Session, which restarts the program on a fresh temporary data folder,
    /// so saved values from one test do not reach another.
    /// </summary>
    [Fact]
    public void M4_LeaderboardRunsWithoutSignIn()
    {
        var s = new Session();
        Assert.Equal(GPGSIds.leaderboard_best_players, LeaderboardManager.LEADERBOARDID);
        Assert.True(LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED);
        // These clicks run in order from the menu, before any game and with nobody signed in, so
        // both score posts must be refused with a message and not an error.
        string o = s.Run("click Menu.Leaderboarda_Git", "click PostScore.OnClicked", "click OpenLeaderboard.OnClicked", "click Menu.Play_Now");
        Assert.Contains("score 0 not posted", o);
        Assert.Contains("score 10 not posted", o);
        // Carriage returns are removed so the check holds whether the host ends lines with "\r\n"
        // or "\n".
        Assert.Contains("Leaderboard: not signed in\n", o.Replace("\r", ""));
        Assert.DoesNotContain("error", o);
        // After all the leaderboard clicks, Play_Now must still open the nation picker, so the
        // game goes on.
        Assert.NotNull(s.Show("ulus_secim", "dropdown"));
    }

    [Fact]
    public void M5_LinksArePrinted()
    {
        var s = new Session();
        string o = s.Run("click share.OnAndroidTextSharingClick", "click share.RateUs", "click share.FacebookPage",
            "click share.TutorialVideo", "click TalroDor.OpenMoreGames.OnClicked");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.belvaria.timeofconquest", o);
        Assert.Contains("OpenURL: https://www.facebook.com/timeofconquest/", o);
        Assert.Contains("OpenURL: https://youtu.be/2tjHJZvS84M/", o);
        Assert.Contains("OpenURL: https://moregames.example/", o);
        Assert.DoesNotContain("error", o);
    }

    [Fact]
    public void M6_RewardOnlyOnTheAdCallback()
    {
        var s = new Session();
        // The two-second wait lets the new game finish starting before its money is read.
        string[] newGame = { "click Menu.Play_Now", "set ulus_secim.dropdown Turkey", "click ulus_secim.Oyunu_Baslat", "wait 2" };
        // The rewarded video is clicked in the menu, but its completion callback never fires.
        s.Run("click Reklam.Odullu_Videoya_Tiklandi");
        s.Run(newGame);
        int money = Tercihler.Kendi_ulusum.ulus_money;
        // A completed menu reward makes the next game start with 1000000, as the end of this test
        // shows, so a click alone must not give that amount.
        Assert.NotEqual(1000000, money);
        // Clicking the in-game video and waiting still pays nothing while the callback has not
        // fired.
        s.Run("click Reklam2.Odullu_Videoya_Tiklandi", "wait 3");
        Assert.Equal(money, Tercihler.Kendi_ulusum.ulus_money);

        // The completion callback runs on the engine through the host, and after the wait the
        // player gains 200000; from the 100000 that G7 checks for Turkey, that would be 300000.
        EngineHost.Run(EasyAds.Instance.SimulateRewardedCompleted);
        s.Run("wait 3");
        Assert.Equal(money + 200000, Tercihler.Kendi_ulusum.ulus_money);

        // Back in the menu, a completed reward replaces the next game's starting money with
        // exactly 1000000.
        s.Run("click Tiklamaa.AnaMenu");
        EngineHost.Run(EasyAds.Instance.SimulateRewardedCompleted);
        s.Run(newGame);
        Assert.Equal(1000000, Tercihler.Kendi_ulusum.ulus_money);
    }
}
