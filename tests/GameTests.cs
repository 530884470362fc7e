/*
 * Plays both scenes end to end through Host.Run and checks the text screen it returns. Each test
 * starts on a new host's title screen, which is kept so that a later return to the title can be
 * checked against it. Helpers read the last screen: Line finds an object's line, Text its text and
 * Gomi the shown rubbish buttons. Play steps one frame at a time and clicks rubbish up to a cap.
 * PlayDays builds on it to skip the dialogue and play all three days, so the ending tests can set
 * an exact score.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Plays the two scenes through the example host's commands.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own host.
    /// </summary>
    Host host = new Host();
    string screen;
    string title;
    /// <summary>
    /// Rubbish clicked so far, across Play calls.
    /// </summary>
    int collected;

    public GameTests()
    {
        title = screen = host.Screen();
    }

    string Do(string command)
    {
        return screen = host.Run(command);
    }

    // The line of a shown object, or null when it is not shown.
    string Line(string name)
    {
        // The space or colon after the name stops buttonMessage from matching buttonMessageText,
        // whose next character is T.
        return screen.Split('\n').FirstOrDefault(l => l == name || l.StartsWith(name + " ") || l.StartsWith(name + ":"));
    }

    // A shown object's text, with its further, indented lines.
    string Text(string name)
    {
        // The group takes the rest of the name's line plus each following line indented by two
        // spaces, then removes that indent to recover the text; an empty text gives an empty
        // string.
        Match text = Regex.Match(screen, "^" + name + @": (.*(\n  .*)*)", RegexOptions.Multiline);
        return text.Success ? text.Groups[1].Value.Replace("\n  ", "\n") : null;
    }

    string[] Gomi()
    {
        // A rubbish button has no text or position, so its line is its name alone.
        return Regex.Matches(screen, @"^buttonGomi\d+$", RegexOptions.Multiline).Select(m => m.Value).ToArray();
    }

    // Checks each line of the robot's dialogue in turn, clicking the message button after each.
    void Dialogue(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.Equal(line, Text("buttonMessageText"));
            // Each click advances one line, so the lines must be given in the dialogue's order.
            Do("click buttonMessage");
        }
    }

    // Runs frames one at a time, collecting each rubbish as it appears while fewer than max are collected.
    void Play(double seconds, int max)
    {
        // 10.1 s is about 606 one-frame steps, which takes play just past the end of a day.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            Do("wait 0.0167");
            // Where is lazy, so the cap is checked before each click and collected never goes past
            // max.
            foreach (string gomi in Gomi().Where(g => collected < max))
            {
                Do("click " + gomi);
                collected++;
            }
        }
    }

    // Skips each day's dialogue and plays the three days, collecting up to max.
    void PlayDays(int max)
    {
        Do("click buttonStart");
        for (int day = 0; day < 3; day++)
        {
            Do("click buttonSkip");
            Play(10.1, max);
        }
        // This fails if the three days spawn fewer than max rubbish; when every piece is
        // collected, they spawn 13 + 18 + 32 = 63.
        Assert.Equal(max, collected);
    }

    [Fact]
    public void LogoRaisesEachImageInTurnAndTheNinthClickLowersThemAll()
    {
        string[] images = { "imageSango1", "imageWakame1", "imageSango2", "imageWakame2", "imageSango3", "imageWakame3", "imageSango4", "imageWakame4" };
        void Heights(int raised)
        {
            for (int n = 0; n < 8; n++)
            {
                // Even indices are imageSango, raised to -263 from -406; odd ones are imageWakame,
                // raised to -237 from -382.
                int y = n % 2 == 0 ? (n < raised ? -263 : -406) : (n < raised ? -237 : -382);
                Assert.EndsWith(", " + y + ")", Line(images[n]));
            }
        }
        for (int click = 1; click <= 8; click++)
        {
            Do("click buttonLogo");
            Do("wait 3");
            Heights(click);
        }
        // The ninth click, a second click after 1 s, and 2 s more leave all eight lowered; the
        // click after that raises only the first.
        Do("click buttonLogo");
        Do("wait 1");
        Do("click buttonLogo");
        Do("wait 2");
        Heights(0);
        Do("click buttonLogo");
        Do("wait 3");
        Heights(1);
    }

    [Fact]
    public void StartButtonOpensTheGameScene()
    {
        Do("click buttonStart");
        // panelWalls comes first, at wall x = 0, and the message text starts empty.
        Assert.StartsWith("[GameScene]\npanelWalls: WALL_MAIN\nbuttonMessage\nbuttonMessageText: \n", screen);
    }

    [Fact]
    public void OpeningDialogueLeadsIntoDayOne()
    {
        Do("click buttonStart");
        Do("click buttonMessage");
        Dialogue(
            "やあ！僕はお掃除ロボットのルンベエ。",
            "最近君の住む町の海にごみが増えて困っているんだ。",
            "そこで君には僕を使ってごみを回収してほしいんだ。",
            "3日間で50個以上集めてくれたら大丈夫だよ！\n頑張って！");
        // One frame after the last line, the robot and message are gone, and day one runs with one
        // rubbish out.
        Do("wait 0.0167");
        Assert.Null(Line("buttonMessage"));
        Assert.Null(Line("imageRunbei"));
        Assert.StartsWith("1日目終了まで：", Text("textDay"));
        Assert.Equal("集めたごみ：0/50", Text("textScore"));
        Assert.Single(Gomi());
    }

    [Fact]
    public void SkipJumpsIntoPlayFromTheDialogue()
    {
        Do("click buttonStart");
        Do("click buttonMessage");
        Do("click buttonSkip");
        Assert.Null(Line("buttonSkip"));
        Assert.Single(Gomi());
        Play(10.1, 0);
        // With nothing collected, the day ends and the message returns; skipping it starts day
        // two.
        Assert.NotNull(Line("buttonMessage"));
        Do("click buttonSkip");
        Do("wait 0.0167");
        Assert.Null(Line("buttonMessage"));
        Assert.StartsWith("2日目終了まで：", Text("textDay"));
    }

    [Fact]
    public void EachDayCountsDownAndSpawnsItsRubbishForCollecting()
    {
        Do("click buttonStart");
        Do("click buttonSkip");
        string gomi = Gomi().Single();
        Do("click " + gomi);
        collected++;
        Assert.Null(Line(gomi));
        Do("wait 1");
        Assert.Equal("集めたごみ：1/50", Text("textScore"));
        // The time left follows the full-width colon and is about 9 after one second.
        float left = float.Parse(Text("textDay").Split('：')[1]);
        Assert.InRange(left, 8.9, 9.1);
        Play(9.1, 99);
        Assert.Equal(13, collected);
        Do("click buttonSkip");
        Play(10.1, 99);
        Assert.Equal(13 + 18, collected);
        Do("click buttonSkip");
        Play(10.1, 99);
        Assert.Equal(13 + 18 + 32, collected);
    }

    [Fact]
    public void DialogueAndWallsBetweenDaysAfterAScore()
    {
        Do("click buttonStart");
        Do("click buttonSkip");
        Play(10.1, 5);
        // When a day ends, the timer hides and the robot returns for the between-day lines.
        Assert.Null(Line("textDay"));
        Assert.NotNull(Line("imageRunbei"));
        Dialogue(
            "1日目が終わったよ！いい働きだったね！",
            "次は2日目だよ！明日も頑張って！");
        // During the announcement the walls show the new sight and the robot is hidden; the next
        // click goes back to the main wall and starts the next day with one rubbish.
        Assert.Equal("WALL_MACHI", Text("panelWalls"));
        Assert.Null(Line("imageRunbei"));
        Dialogue("高層ビルが建築されました。\n排出されるごみの量が増えます。");
        Assert.Equal("WALL_MAIN", Text("panelWalls"));
        Assert.Single(Gomi());
        Play(10.1, 20);
        Dialogue(
            "2日目が終わったよ！今日もたくさん集めてくれたね！",
            "明日は3日目、最後の日だよ！",
            "あと30個、頑張って集めてね！");
        Assert.Equal("WALL_FACTORY", Text("panelWalls"));
        Dialogue("工場が建てられました。\n排出されるごみの量がさらに増えます。");
        Assert.Equal("WALL_MAIN", Text("panelWalls"));
        Assert.Single(Gomi());
    }

    [Fact]
    public void DialogueBetweenDaysAfterNothingCollected()
    {
        Do("click buttonStart");
        Do("click buttonSkip");
        Play(10.1, 0);
        Dialogue("今日集めてくれたごみは…0個だね！");
        // With none collected, the last between-day line is left on screen here without a click.
        Assert.Equal("ごみはクリックしたら集められるからね！\n落ち着いて明日も頑張って！", Text("buttonMessageText"));
        Do("click buttonSkip");
        Play(10.1, 0);
        Dialogue(
            "今日集めてくれたごみも…0個だね！",
            "少し調子が悪くても大丈夫だよ！");
        Assert.Equal("まだ間に合うからね、明日こそは少しでも集められるように頑張って！", Text("buttonMessageText"));
    }

    [Theory]
    [InlineData(52, "S", "すごい！こんなに集めてくれるなんて思ってもみなかったよ！")]
    [InlineData(50, "A", "すごい！目標達成だ！")]
    public void SuccessEndsOnTheClearWallWithTheRank(int score, string rank, string praise)
    {
        PlayDays(score);
        Dialogue(
            "３日目が終わったよ！",
            "今回集めてくれたごみの数は…" + score + "個だね！",
            praise,
            "僕はまだこの海にいるから、またごみ集めがしたくなったらいつでも手伝ってね！");
        // The clear wall hides the message and shows the final score and the title button, which
        // the host ties to that wall.
        Assert.Equal("WALL_CLEAR", Text("panelWalls"));
        Assert.Null(Line("buttonMessage"));
        Assert.Equal("今回集めた集めたごみの数：" + score + "\n評価：" + rank, Text("textFinalScore"));
        Do("click buttonTitle");
        // Back on TitleScene, the screen matches the one the test started with.
        Assert.Equal(title, screen);
    }

    [Theory]
    [InlineData(46, "A")]
    [InlineData(36, "B")]
    [InlineData(26, "C")]
    [InlineData(25, "D")]
    public void FailureTellsTheStoryThenTheRecordWithTheRank(int score, string rank)
    {
        PlayDays(score);
        // Below 50 the game ends on the game-over wall; 46 still ranks A, 36 B, 26 C and 25 D.
        Assert.Equal("WALL_GAMEOVER", Text("panelWalls"));
        Assert.Empty(Gomi());
        Assert.NotNull(Line("imageGameover"));
        Assert.Null(Line("textScore"));
        // The story lines appear at 1, 4 and 8 s in total; by 14 s the story and image are hidden
        // and the record shows.
        Do("wait 1");
        Assert.Equal("ごみを集めきることができなかった…", Text("textGameover"));
        Do("wait 3");
        Assert.Equal("次第にごみは増えていき、きれいだった海は見る影もなく汚れてしまった。", Text("textGameover"));
        Do("wait 4");
        Assert.Equal("美しい海は守られなかった。", Text("textGameover"));
        Assert.Null(Line("textRecord"));
        Do("wait 6");
        Assert.Null(Line("textGameover"));
        Assert.Null(Line("imageGameover"));
        Assert.Equal("記録：" + score + "個　評価：" + rank, Text("textRecord"));
        Do("click buttonRestart");
        Assert.Equal(title, screen);
    }

    [Fact]
    public void HiddenSkipJumpsToTheRecord()
    {
        PlayDays(10);
        Do("wait 1");
        // One second into the ending, the hidden skip makes the record show on the very next
        // frame.
        Do("click buttonHiddenSkip");
        Do("wait 0.0167");
        Assert.Null(Line("textGameover"));
        Assert.Equal("記録：10個　評価：D", Text("textRecord"));
        Assert.NotNull(Line("buttonRestart"));
    }

    [Fact]
    public void NothingCollectedGivesTheShortEndingAndIgnoresTheMessage()
    {
        PlayDays(0);
        Assert.Equal("君本当にやる気あるの…？", Text("buttonMessageText"));
        Assert.Empty(Gomi());
        string before = screen;
        Do("click buttonMessage");
        // The click matched a shown, clickable button, so there was no not-shown reply, yet
        // nothing changed.
        Assert.Equal(before, screen);
        // The message leaves on time alone: the record shows after 5 s with a text in place of a
        // rank, and restart appears 1 s later.
        Do("wait 5");
        Assert.Null(Line("buttonMessage"));
        Assert.Equal("記録：0個　評価：あなたの本気を見せてください", Text("textRecord"));
        Assert.Null(Line("buttonRestart"));
        Do("wait 1");
        Assert.NotNull(Line("buttonRestart"));
    }
}
