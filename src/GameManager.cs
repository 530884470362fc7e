/*
 * Runs a three-day timed round in one scene. DisplayText steps through each day's dialogue. Update
 * counts limit down from 10 and shows random buttonGomi objects at fixed thresholds, and the
 * DeleteGomi handlers hide a clicked object and add one to score. When a day's timer falls below
 * zero, Update hides every object, moves dayNo on and calls DisplayText, whose last step sets
 * inGameMain again. After day 3 the running score is compared with noruma. Meeting it leads to the
 * day-4 results dialogue; missing it sets inGameOver, and Update then plays a timed ending.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every public GameObject field is a scene object that this class only toggles, moves or rewrites
/// the Text of. None of them is created here.
/// </summary>
public class GameManager : MonoBehaviour
{
    public GameObject panelWalls;
    public GameObject buttonMessage;
    public GameObject buttonMessageText;
    public GameObject imageRunbei;
    public GameObject textDay;
    public GameObject textScore;
    public GameObject textFinalScore;
    public GameObject imageGameover;
    public GameObject textGameover;
    public GameObject textRecord;
    public GameObject buttonSkip;
    public GameObject buttonHiddenSkip;
    public GameObject buttonTitle;
    public GameObject buttonRestart;

    /// <summary>
    /// GenerateGomi and the ten DeleteGomi handlers index slots 0 to 9, and the day-end loops touch
    /// all ten. The array must therefore hold ten assigned objects.
    /// </summary>
    public GameObject[] buttonGomi = new GameObject[10];
    public const int WALL_MAIN = 1;
    public const int WALL_MACHI = 2;
    public const int WALL_FACTORY = 3;
    public const int WALL_GAMEOVER = 4;
    public const int WALL_CLEAR = 5;

    int wallNo;
    /// <summary>
    /// score is only set to 0 in Start and is never reset between days. The day-3 check and every
    /// dialogue line that reads score therefore use the total for the whole run against this quota.
    /// </summary>
    int noruma = 50;
    /// <summary>
    /// Seconds left in the current day. Update subtracts frame time, and the day ends on the first
    /// frame it is below zero. Days 1 and 2 then set it back to 10; day 3 leaves it negative.
    /// </summary>
    float limit = 10;
    int dayNo;
    /// <summary>
    /// Step of the current day's dialogue. Each DisplayText call adds one, and the last step of
    /// days 1 to 3 returns it to 0, so the next day's dialogue starts at step 1.
    /// </summary>
    int textNo;
    int score;
    /// <summary>
    /// Seconds since the game-over sequence began. It starts from the field default of 0, and only
    /// the inGameOver block adds to it.
    /// </summary>
    float time;
    bool inGameMain;
    bool inGameOver;
    /// <summary>
    /// Blocks that show the first game-over text run on every frame. Once this flag is set they
    /// stop, so the text stays hidden after it has been cleared.
    /// </summary>
    bool textOff;
    string rank;
    /// <summary>
    /// One-shot spawn flags, one per threshold. A threshold's condition stays true on every later
    /// frame, so its flag is what keeps it from spawning again. Indices 0 to 30 are all used, but
    /// only on day 3.
    /// </summary>
    bool[] wave = new bool[31];

    // Start is called before the first frame update
    void Start()
    {
        // 最初は壁紙をメインのものにしておく
        wallNo = WALL_MAIN;
        // 最初は1日目から始まるように
        dayNo = 1;
        // 最初はゲームメインじゃないようにしておく
        inGameMain = false;
        score = 0;
        inGameOver = false;
        textOff = false;
    }

    // Update is called once per frame
    void Update()
    {
        // This block runs only after the day-1 dialogue sets inGameMain. Both counters are
        // rewritten on every frame, so they always show the current countdown and total.
        if (inGameMain&&dayNo==1)
        {
            limit -= Time.deltaTime;
            textDay.GetComponent<Text>().text = "1日目終了まで：" + limit.ToString();
            textScore.GetComponent<Text>().text = "集めたごみ：" + score.ToString()+"/"+noruma.ToString();

            // Each threshold is checked on every frame and guarded by its own flag. If one long
            // frame crosses several thresholds, all of them fire in that frame. Day 1 has 12
            // thresholds, so with GameMain's first spawn it makes 13 GenerateGomi calls.
            if (limit<9&&!wave[0])
            {
                GenerateGomi();
                wave[0] = true;
            }
            if (limit <8&&!wave[1])
            {
                GenerateGomi();
                wave[1] = true;
            }
            if (limit < 7&&!wave[2])
            {
                GenerateGomi();
                wave[2] = true;
            }
            if (limit < 6.5&&!wave[3])
            {
                GenerateGomi();
                wave[3] = true;
            }
            if (limit < 6 && !wave[4])
            {
                GenerateGomi();
                wave[4] = true;
            }
            if (limit <5 && !wave[5])
            {
                GenerateGomi();
                wave[5] = true;
            }
            if (limit < 4.5 && !wave[11])
            {
                GenerateGomi();
                wave[11] = true;
            }
            if (limit <4&&!wave[6])
            {
                GenerateGomi();
                wave[6] = true;
            }
            if (limit <3 && !wave[9])
            {
                GenerateGomi();
                wave[9] = true;
            }
            if (limit < 2.5 && !wave[7])
            {
                GenerateGomi();
                wave[7] = true;
            }
            if (limit < 2 && !wave[10])
            {
                GenerateGomi();
                wave[10] = true;
            }
            if (limit < 1 && !wave[8])
            {
                GenerateGomi();
                wave[8] = true;
            }
            // Day end. Flags 0 to 29 are cleared so day 2 can reuse them, and objects still
            // showing are hidden without scoring. DisplayText runs with dayNo already 2, so it
            // opens the day-2 dialogue at step 1. Clearing inGameMain stops this block until that
            // dialogue's last step.
            if (limit < 0)
            {
                for (int i = 0; i < 30; i++)
                {
                    wave[i] = false;
                }
                for (int i = 0; i < 10; i++)
                {
                    buttonGomi[i].SetActive(false);

                }
                dayNo = 2;
                DisplayText();
                limit = 10;
                inGameMain = false;
            }
        }
        // Same pattern with 17 thresholds: it reuses day-1 indices and adds 12 to 16, making 18
        // calls with GameMain's spawn. The checks are not written in time order, which does not
        // matter because each has its own flag.
        if(inGameMain&&dayNo==2)
        {
            limit -= Time.deltaTime;
            textDay.GetComponent<Text>().text = "2日目終了まで：" + limit.ToString();
            textScore.GetComponent<Text>().text = "集めたごみ：" + score.ToString() + "/" + noruma.ToString();

            if (limit<9.5 && !wave[11])
            {
                GenerateGomi();
                wave[11] = true;
            }
            if (limit < 9 && !wave[0])
            {
                GenerateGomi();
                wave[0] = true;
            }
            if (limit < 8.5 && !wave[16])
            {
                GenerateGomi();
                wave[16] = true;
            }
            if (limit < 8 && !wave[1])
            {
                GenerateGomi();
                wave[1] = true;
            }
            if (limit < 7.5 && !wave[12])
            {
                GenerateGomi();
                wave[12] = true;
            }
            if (limit < 7 && !wave[2])
            {
                GenerateGomi();
                wave[2] = true;
            }
            if (limit < 6.5 && !wave[3])
            {
                GenerateGomi();
                wave[3] = true;
            }
            if (limit < 6 && !wave[4])
            {
                GenerateGomi();
                wave[4] = true;
            }
            if (limit < 5 && !wave[5])
            {
                GenerateGomi();
                wave[5] = true;
            }
            if (limit < 4 && !wave[6])
            {
                GenerateGomi();
                wave[6] = true;
            }

            if (limit < 4.5 && !wave[15])
            {
                GenerateGomi();
                wave[15] = true;
            }

            if (limit < 3.5 && !wave[13])
            {
                GenerateGomi();
                wave[13] = true;
            }
            if (limit < 3 && !wave[9])
            {
                GenerateGomi();
                wave[9] = true;
            }
            if (limit < 2.5 && !wave[7])
            {
                GenerateGomi();
                wave[7] = true;
            }
            if (limit < 2 && !wave[10])
            {
                GenerateGomi();
                wave[10] = true;
            }

            if (limit < 1.5 && !wave[14])
            {
                GenerateGomi();
                wave[14] = true;
            }
            if (limit < 1f && !wave[8])
            {
                GenerateGomi();
                wave[8] = true;
            }
            if (limit < 0)
            {
                for (int i = 0; i < 30; i++)
                {
                    wave[i] = false;
                }
                for (int i = 0; i < 10; i++)
                {
                    buttonGomi[i].SetActive(false);

                }
                dayNo = 3;
                DisplayText();
                limit = 10;
                inGameMain = false;
            }
        }
        // Day 3 has 31 thresholds and uses every flag from 0 to 30, so it makes 32 GenerateGomi
        // calls with the first spawn. That gives 63 calls over the three days.
        if(inGameMain&&dayNo==3)
        {
            limit -= Time.deltaTime;
            textDay.GetComponent<Text>().text = "3日目終了まで：" + limit.ToString();
            textScore.GetComponent<Text>().text = "集めたごみ：" + score.ToString() + "/" + noruma.ToString();

            if (limit < 9.8 && !wave[18])
            {
                GenerateGomi();
                wave[18] = true;
            }
            if (limit < 9.5 && !wave[11])
            {
                GenerateGomi();
                wave[11] = true;
            }
            if (limit < 9 && !wave[0])
            {
                GenerateGomi();
                wave[0] = true;
            }
            if (limit < 8.8 && !wave[19])
            {
                GenerateGomi();
                wave[19] = true;
            }
            if (limit < 8.5 && !wave[16])
            {
                GenerateGomi();
                wave[16] = true;
            }

            if (limit < 8.2 && !wave[20])
            {
                GenerateGomi();
                wave[20] = true;
            }
            if (limit < 8 && !wave[1])
            {
                GenerateGomi();
                wave[1] = true;
            }
            if (limit < 7.5 && !wave[12])
            {
                GenerateGomi();
                wave[12] = true;
            }
            if (limit < 7.2 && !wave[21])
            {
                GenerateGomi();
                wave[21] = true;
            }
            if (limit < 7 && !wave[2])
            {
                GenerateGomi();
                wave[2] = true;
            }
            if (limit < 6.7 && !wave[22])
            {
                GenerateGomi();
                wave[22] = true;
            }
            if (limit < 6.5 && !wave[3])
            {
                GenerateGomi();
                wave[3] = true;
            }
            if (limit < 6 && !wave[4])
            {
                GenerateGomi();
                wave[4] = true;
            }


            if (limit < 5.8 && !wave[23])
            {
                GenerateGomi();
                wave[23] = true;
            }

            if (limit < 5.5 && !wave[15])
            {
                GenerateGomi();
                wave[15] = true;
            }



            if (limit < 5.2 && !wave[24])
            {
                GenerateGomi();
                wave[24] = true;
            }


            if (limit < 5 && !wave[5])
            {
                GenerateGomi();
                wave[5] = true;
            }
            if (limit < 4.7 && !wave[14])
            {
                GenerateGomi();
                wave[14] = true;
            }

            if (limit < 4.5 && !wave[17])
            {
                GenerateGomi();
                wave[17] = true;
            }
            if (limit < 4.3 && !wave[25])
            {
                GenerateGomi();
                wave[25] = true;
            }
            if (limit < 4 && !wave[6])
            {
                GenerateGomi();
                wave[6] = true;
            }
            if (limit < 3.8 && !wave[8])
            {
                GenerateGomi();
                wave[8] = true;
            }

            if (limit < 3.5 && !wave[13])
            {
                GenerateGomi();
                wave[13] = true;
            }

            if (limit < 3.2 && !wave[26])
            {
                GenerateGomi();
                wave[26] = true;
            }
            if (limit < 3 && !wave[9])
            {
                GenerateGomi();
                wave[9] = true;
            }
            if (limit < 2.7 && !wave[27])
            {
                GenerateGomi();
                wave[27] = true;
            }
            if (limit < 2.5 && !wave[7])
            {
                GenerateGomi();
                wave[7] = true;
            }

            if (limit < 2.2 && !wave[30])
            {
                GenerateGomi();
                wave[30] = true;
            }
            if (limit < 2 && !wave[10])
            {
                GenerateGomi();
                wave[10] = true;
            }

            if (limit < 1.8 && !wave[28])
            {
                GenerateGomi();
                wave[28] = true;
            }

            if (limit < 1.2 && !wave[29])
            {
                GenerateGomi();
                wave[29] = true;
            }

            // Day 3 ends differently from days 1 and 2. Flags and limit are not reset, and the
            // running score picks the branch, of which exactly one applies. Reaching noruma opens
            // the day-4 results dialogue. Falling short switches to the game-over wall, hides the
            // counters and sets inGameOver, which starts the timed ending below.
            if (limit < 0&&score>=noruma)
            {
                for (int i = 0; i < 10; i++)
                {
                    buttonGomi[i].SetActive(false);

                }
                dayNo = 4;
                DisplayText();
                inGameMain = false;
            }
            if (limit < 0 && score < noruma)
            {
                for (int i = 0; i < 10; i++)
                {
                    buttonGomi[i].SetActive(false);
                }
                wallNo = WALL_GAMEOVER;
                DisplayWall();
                textDay.SetActive(false);
                textScore.SetActive(false);
                inGameMain = false;
                inGameOver = true;
            }
        }

        //ゲーム終了時の処理
        if(inGameOver)
        {
            // A run with zero score gets a shorter ending. The message shows from the first frame
            // until time passes 4, the record appears after 5 and the restart button after 6.
            if(score==0)
            {
                //5秒後にランクを表示
                time += Time.deltaTime;
                // DisplayMessage runs on every frame while textOff is false. Setting textOff after
                // 4 seconds is what keeps the message from coming back once it is hidden.
                if (time > 0 && !textOff)
                {
                    DisplayMessage("君本当にやる気あるの…？");
                }
                if (time > 4)
                {
                    imageGameover.SetActive(false);
                    buttonMessage.SetActive(false);
                    textOff = true;
                }
                if (time > 5)
                {
                    textRecord.GetComponent<Text>().text = "記録：" + score.ToString() + "個　評価：あなたの本気を見せてください";
                    textRecord.SetActive(true);
                }
                if (time > 6)
                {
                    buttonRestart.SetActive(true);
                }
            }
            else
            {
                // Timeline keyed on time. The text and the hidden skip button appear after 1
                // second, the text changes after 4 and 8, it is hidden after 11, the overlays go
                // after 12, the rank shows after 13 and restart after 14. PushButtonHiddenSkip
                // sets time to 20, so the next frame passes every threshold and ends on the rank
                // screen.
                time += Time.deltaTime;
                if (time > 1 && !textOff)
                {
                    textGameover.GetComponent<Text>().text = "ごみを集めきることができなかった…";
                    textGameover.SetActive(true);
                    buttonHiddenSkip.SetActive(true);
                }
                if (time > 4)
                {
                    textGameover.GetComponent<Text>().text = "次第にごみは増えていき、きれいだった海は見る影もなく汚れてしまった。";
                }
                if (time > 8)
                {
                    textGameover.GetComponent<Text>().text = "美しい海は守られなかった。";
                }
                if (time > 11)
                {
                    textGameover.SetActive(false);
                    textOff = true;
                }
                if (time > 12)
                {
                    buttonHiddenSkip.SetActive(false);
                    imageGameover.SetActive(false);
                    textGameover.SetActive(false);
                }
                if (time > 13)
                {
                    // Failing means score < noruma, so A covers 46 up to the quota.
                    if (score >= 46 && score < noruma)
                    {
                        rank = "A";
                    }
                    if (score >= 36 && score < 46)
                    {
                        rank = "B";
                    }
                    if (score >= 26 && score < 36)
                    {
                        rank = "C";
                    }
                    // score is at least 1 in this branch, so D covers 1 to 25. For example, a
                    // score of 30 falls in the 26 to 35 range and gives C.
                    if (score < 26)
                    {
                        rank = "D";
                    }
                    textRecord.GetComponent<Text>().text = "記録：" + score.ToString() + "個　評価：" + rank;
                    textRecord.SetActive(true);
                }
                if (time > 14)
                {
                    buttonRestart.SetActive(true);
                }
            }
        }
    }
    //メッセージ表示
    void DisplayMessage(string mes)
    {
        // Shared message box, used for the dialogue lines and for the zero-score game-over line.
        buttonMessage.SetActive(true);
        buttonMessageText.GetComponent<Text>().text = mes;
    }
    void GenerateGomi()
    {
        // Random.Range with int arguments leaves out the upper bound, so randNum runs from 0 to 9.
        // If the chosen object is already active, this spawn adds no new object.
        int randNum = Random.Range(0, 10);
        buttonGomi[randNum].SetActive(true);
    }

    /// <summary>
    /// One handler per array slot; they differ only in the index. Each hides its object and adds
    /// one to score, without checking that the object was showing or that a day is running.
    /// </summary>
    public void DeleteGomi1()
    {
        buttonGomi[0].SetActive(false);
        score++;
    }
    public void DeleteGomi2()
    {
        buttonGomi[1].SetActive(false);
        score++;
    }
    public void DeleteGomi3()
    {
        buttonGomi[2].SetActive(false);
        score++;
    }
    public void DeleteGomi4()
    {
        buttonGomi[3].SetActive(false);
        score++;
    }
    public void DeleteGomi5()
    {
        buttonGomi[4].SetActive(false);
        score++;
    }
    public void DeleteGomi6()
    {
        buttonGomi[5].SetActive(false);
        score++;
    }
    public void DeleteGomi7()
    {
        buttonGomi[6].SetActive(false);
        score++;
    }
    public void DeleteGomi8()
    {
        buttonGomi[7].SetActive(false);
        score++;
    }
    public void DeleteGomi9()
    {
        buttonGomi[8].SetActive(false);
        score++;
    }
    public void DeleteGomi10()
    {
        buttonGomi[9].SetActive(false);
        score++;
    }
    //ゲームメイン
    public void GameMain()
    {
        // Shows both counters and spawns the day's first object at once, ahead of Update's first
        // threshold. Every caller sets inGameMain just before this, so the countdown starts on the
        // next frame.
        textDay.SetActive(true);
        textScore.SetActive(true);
        GenerateGomi();

    }
    /// <summary>
    /// Each call moves the current day's dialogue on by one step: dayNo picks the script and textNo
    /// picks the line. Nothing happens after game over or for a dayNo outside 1 to 4. The last step
    /// of days 1 to 3 closes the dialogue and starts play; the last step of day 4 shows the clear
    /// screen.
    /// </summary>
    public void DisplayText()
    {
        if (inGameOver)
        {
            return;
        }
        switch (dayNo)
        {
            default:
                return;
            // Steps 1 to 4 show the opening lines, and step 5 or later starts day 1. A
            // PushButtonSkip call arrives here at step 11.
            case 1:
                ++textNo;
                if (textNo == 1)
                {
                    DisplayMessage("やあ！僕はお掃除ロボットのルンベエ。");
                    return;
                }
                else if (textNo == 2)
                {
                    DisplayMessage("最近君の住む町の海にごみが増えて困っているんだ。");
                }
                else if (textNo == 3)
                {
                    DisplayMessage("そこで君には僕を使ってごみを回収してほしいんだ。");
                }
                else if (textNo == 4)
                {
                    DisplayMessage("3日間で"+noruma.ToString()+"個以上集めてくれたら大丈夫だよ！\n頑張って！");
                }
                else if (textNo > 4)
                {
                    buttonMessage.SetActive(false);
                    imageRunbei.SetActive(false);
                    buttonSkip.SetActive(false);
                    inGameMain = true;
                    GameMain();
                    textNo = 0;
                }
                break;
            case 2:
                // Every between-day step hides the counters again and shows imageRunbei and the
                // skip button. The screen therefore stays in that state whichever step is current.
                textDay.SetActive(false);
                textScore.SetActive(false);
                imageRunbei.SetActive(true);
                buttonSkip.SetActive(true);
                ++textNo;
                if (textNo == 1)
                {
                    DisplayMessage("1日目が終わったよ！いい働きだったね！");
                }
                // On a zero total both conditions run in the same call, and this second
                // DisplayMessage overwrites the step-1 text. The same pattern on day 3 checks the
                // total of the first two days.
                if (textNo == 1 && score == 0)
                {
                    DisplayMessage("今日集めてくれたごみは…0個だね！");
                    return;
                }

                if (textNo == 2)
                {
                    if (score > 0)
                    {
                        DisplayMessage("次は2日目だよ！明日も頑張って！");
                        return;
                    }
                    else
                    {
                        DisplayMessage("ごみはクリックしたら集められるからね！\n落ち着いて明日も頑張って！");
                        return;
                    }

                }
                else if (textNo == 3)
                {
                    imageRunbei.SetActive(false);
                    // Step 3 shows the WALL_MACHI wall behind a notice, and the next step brings
                    // WALL_MAIN back before play. Skipping jumps past the notice.
                    wallNo = WALL_MACHI;
                    DisplayWall();
                    DisplayMessage("高層ビルが建築されました。\n排出されるごみの量が増えます。");
                }
                else if (textNo > 3)
                {
                    wallNo = WALL_MAIN;
                    DisplayWall();
                    buttonMessage.SetActive(false);
                    imageRunbei.SetActive(false);
                    buttonSkip.SetActive(false);
                    inGameMain = true;
                    GameMain();
                    textNo = 0;
                }
                break;
            case 3:
                textDay.SetActive(false);
                textScore.SetActive(false);
                imageRunbei.SetActive(true);
                buttonSkip.SetActive(true);
                ++textNo;
                if (textNo == 1)
                {
                    DisplayMessage("2日目が終わったよ！今日もたくさん集めてくれたね！");
                }
                if (textNo == 1 && score == 0)
                {
                    DisplayMessage("今日集めてくれたごみも…0個だね！");
                    return;
                }

                if (textNo == 2)
                {
                    if (score > 0)
                    {
                        DisplayMessage("明日は3日目、最後の日だよ！");
                        return;
                    }
                    else
                    {
                        DisplayMessage("少し調子が悪くても大丈夫だよ！");
                        return;
                    }
                }
                else if (textNo == 3)
                {
                    // dif is what the running total still needs to reach the quota. For example,
                    // score 30 gives 50 - 30 = 20. Nothing clamps it, so it is zero or negative
                    // once the quota is met.
                    int dif = noruma - score;
                    if (score > 0)
                    {
                        DisplayMessage("あと" + dif + "個、頑張って集めてね！");
                        return;
                    }
                    else
                    {
                        DisplayMessage("まだ間に合うからね、明日こそは少しでも集められるように頑張って！");
                        return;
                    }
                }
                else if (textNo == 4)
                {
                    imageRunbei.SetActive(false);
                    wallNo = WALL_FACTORY;
                    DisplayWall();
                    DisplayMessage("工場が建てられました。\n排出されるごみの量がさらに増えます。");
                }
                else if (textNo > 4)
                {
                    wallNo = WALL_MAIN;
                    DisplayWall();
                    buttonMessage.SetActive(false);
                    imageRunbei.SetActive(false);
                    buttonSkip.SetActive(false);
                    inGameMain = true;
                    GameMain();
                    textNo = 0;
                }
                break;
            case 4:
                // Results dialogue after a successful day 3. This case does not show buttonSkip,
                // and textNo is not reset at the end, so later calls keep landing on the final
                // branch.
                textDay.SetActive(false);
                textScore.SetActive(false);
                imageRunbei.SetActive(true);
                ++textNo;
                if (textNo == 1)
                {
                    DisplayMessage("３日目が終わったよ！");
                }
                else if (textNo == 2)
                {
                    DisplayMessage("今回集めてくれたごみの数は…"+score.ToString()+"個だね！");
                }
                else if (textNo == 3)
                {
                    // 52 is the same line the S rank uses below. At 50 or 51 the plainer line
                    // shows; its return only skips the break, so both paths end the call the same
                    // way.
                    if (score >= 52)
                    {
                        DisplayMessage("すごい！こんなに集めてくれるなんて思ってもみなかったよ！");
                    }
                    else
                    {
                        DisplayMessage("すごい！目標達成だ！");
                        return;
                    }

                }
                else if (textNo==4)
                {
                    DisplayMessage("僕はまだこの海にいるから、またごみ集めがしたくなったらいつでも手伝ってね！");
                }
                else if (textNo > 4)
                {
                    // This point is reached only with score at or above noruma. The two conditions
                    // therefore cover every case: S from 52 up, and A for 50 and 51.
                    if (score >= 52)
                    {
                        rank = "S";
                    }
                    if(score>=noruma && score < 52)
                        {
                        rank = "A";
                    }
                    imageRunbei.SetActive(false);
                    wallNo = WALL_CLEAR;
                    DisplayWall();
                    buttonMessage.SetActive(false);
                    imageRunbei.SetActive(false);
                    textFinalScore.GetComponent<Text>().text = "今回集めた集めたごみの数：" + score.ToString() + "\n評価："+rank;
                }
                break;
        }
    }
    void DisplayWall()
    {
        // Moves panelWalls sideways in 1000-unit steps, with x = -(wallNo - 1) * 1000. For
        // example, WALL_GAMEOVER = 4 gives -3000. Any other wallNo leaves the panel where it is.
        switch (wallNo)
        {
            default:
                return;
            case WALL_MAIN:
                panelWalls.transform.localPosition = new Vector3(0, 0, 0);
                return;
            case WALL_MACHI:
                panelWalls.transform.localPosition = new Vector3(-1000, 0, 0);
                return;
            case WALL_FACTORY:
                panelWalls.transform.localPosition = new Vector3(-2000, 0, 0);
                return;
            case WALL_GAMEOVER:
                panelWalls.transform.localPosition = new Vector3(-3000, 0, 0);
                return;
            case WALL_CLEAR:
                panelWalls.transform.localPosition = new Vector3(-4000, 0, 0);
                return;

        }

    }
    public void PushButtonSkip()
    {
        // 10 is above the last-step threshold of every day (3 for day 2, 4 for the others). After
        // DisplayText adds one, the current day jumps to its final branch: play starts for days 1
        // to 3, and the results screen shows for day 4.
        textNo = 10;
        DisplayText();
    }
    //隠しスキップボタン(ゲームオーバーシーンを飛ばす)
    public void PushButtonHiddenSkip()
    {
        // 20 is above the highest threshold of the failing ending, which is 14. The next Update
        // therefore runs every remaining step in one frame.
        time = 20f;
        buttonHiddenSkip.SetActive(false);
    }
    public void PushButtonTitle()
    {
        // The name must match a scene included in the build for LoadScene to find it.
        SceneManager.LoadScene("TitleScene");
    }
}
