/*
 * Plays whole games through PlayGame and checks the statistics text shown for a chosen nickname:
 * games played, wins, best score and average score.
 */
using Xunit;

public class StatisticsTests : SceneTest
{
    [Fact]
    public void StatisticsShowTheChosenNicknamesFigures()
    {
        // Ann scores 30 then 10, giving two games, one win, best 30 and average (30 + 10) / 2 =
        // 20; the five distinct nicknames across both games fill the dropdown.
        PlayGame(new[] { "Ann", "Bob", "Cyd", "Dan" }, new[] { 30, 20, 5, 1 });
        PlayGame(new[] { "Ann", "Bob", "Cyd", "Eve" }, new[] { 10, 40, 5, 2 });
        Run("AppManager PlayeadGames");
        PanelOverview overview = runner.Find<PanelOverview>();
        Assert.Equal(5, overview.dropdown_nickname.options.Count);
        Assert.Equal("Odehrané hry: 2\nVýhry: 1\nNejlepší skóre: 30\nPrůměrné skóre: 20", overview.txt_statistics.text);

        Run("PanelOverview dropdown_nickname = Bob", "GameReviews GetStatistics");
        Assert.Equal("Odehrané hry: 2\nVýhry: 1\nNejlepší skóre: 40\nPrůměrné skóre: 30", overview.txt_statistics.text);
    }

    [Fact]
    public void PlayerWhoLostCountsAGamePlayedAndNoWin()
    {
        // Cyd appears in the first game only, scoring 5 behind Ann's 30, so one game counts with
        // no win.
        PlayGame(new[] { "Ann", "Bob", "Cyd", "Dan" }, new[] { 30, 20, 5, 1 });
        PlayGame(new[] { "Ann", "Bob", "Eve", "Dan" }, new[] { 10, 40, 5, 2 });
        Run("AppManager PlayeadGames", "PanelOverview dropdown_nickname = Cyd", "GameReviews GetStatistics");
        Assert.Equal("Odehrané hry: 1\nVýhry: 0\nNejlepší skóre: 5\nPrůměrné skóre: 5", runner.Find<PanelOverview>().txt_statistics.text);
    }
}
