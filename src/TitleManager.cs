/*
 * Runs the title screen. PushStartButton loads the game scene, and presses on the logo button
 * animate four sango and four wakame images. Presses 1 to 8 start the images rising one at a time,
 * alternating sango and wakame from left to right, and press 9 lowers all eight together. Update
 * moves them one unit per frame, so the speed follows the frame rate. When both groups are back at
 * their start heights, every flag, counter and height is reset and the sequence can run again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour
{
    public GameObject imageWakame1;
    public GameObject imageWakame2;
    public GameObject imageWakame3;
    public GameObject imageWakame4;

    public GameObject imageSango1;
    public GameObject imageSango2;
    public GameObject imageSango3;
    public GameObject imageSango4;

    public GameObject buttonLogo;
    /// <summary>
    /// Logo press count. Presses after the ninth change nothing until the lowering finishes and
    /// sets it back to 0.
    /// </summary>
    private int cnt;
    /// <summary>
    /// Start heights for the rising animation. Coral rises from -406 and seaweed from -382.
    /// </summary>
    private int sango1Y = -406;
    private int wakame1Y = -382;
    private int sango2Y = -406;
    private int wakame2Y = -382;
    private int sango3Y = -406;
    private int wakame3Y = -382;
    private int sango4Y = -406;
    private int wakame4Y = -382;
    /// <summary>
    /// Shared heights for the lowering. They start at the heights each rise stops at, -263 and
    /// -237, so lowering continues from where the images rest.
    /// </summary>
    int sangoY = -263;
    int wakameY = -237;

    bool sango1Rising;
    bool wakame1Rising;
    bool sango2Rising;
    bool wakame2Rising;
    bool sango3Rising;
    bool wakame3Rising;
    bool sango4Rising;
    bool wakame4Rising;
    bool lowering;

    // Start is called before the first frame update
    void Start()
    {
        sango1Rising = false;
        wakame1Rising = false;
        sango2Rising = false;
        wakame2Rising = false;
        sango3Rising = false;
        wakame3Rising = false;
        sango4Rising = false;
        wakame4Rising = false;
        lowering = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (sango1Rising)
        {
            sango1Y++;
            // The counter keeps growing past the limit, but the image only moves while it is below
            // -262. A sango image therefore stops at -263 after 143 frames, and a wakame image
            // stops at -237 after 145 frames.
            if (sango1Y < -262)
            {
                imageSango1.transform.localPosition = new Vector3(-297, sango1Y, 0);
            }
        }

        if (wakame1Rising)
        {
            wakame1Y++;
            if (wakame1Y < -236)
            {
                
                imageWakame1.transform.localPosition = new Vector3(-219, wakame1Y, 0);
            }
        }

        if (sango2Rising)
        {
            sango2Y++;
            if (sango2Y < -262)
            {
                imageSango2.transform.localPosition = new Vector3(-137, sango2Y, 0);
            }
        }

        if (wakame2Rising)
        {
            wakame2Y++;
            if (wakame2Y < -236)
            {
                imageWakame2.transform.localPosition = new Vector3(-59, wakame2Y, 0);
            }
        }

        if (sango3Rising)
        {
            sango3Y++;
            if (sango3Y < -262)
            {
                imageSango3.transform.localPosition = new Vector3(40, sango3Y, 0);
            }
        }

        if (wakame3Rising)
        {
            wakame3Y++;
            if (wakame3Y < -236)
            {
                imageWakame3.transform.localPosition = new Vector3(118, wakame3Y, 0);
            }
        }

        if (sango4Rising)
        {
            sango4Y++;
            if (sango4Y < -262)
            {
                imageSango4.transform.localPosition = new Vector3(224, sango4Y, 0);
            }
        }

        if (wakame4Rising)
        {
            wakame4Y++;
            if (wakame4Y < -236)
            {
                imageWakame4.transform.localPosition = new Vector3(302, wakame4Y, 0);
            }
        }
        // Lowering sets every image in a group to the shared height on each frame, including any
        // image still rising. Because this block runs after the rising blocks, its position is the
        // one that stays. Sango needs 143 frames and wakame 145, so the reset waits for the slower
        // group.
        if (lowering)
        {
            if (sangoY != -406)
            {
                sangoY--;
                imageSango1.transform.localPosition = new Vector3(-297, sangoY, 0);
                imageSango2.transform.localPosition = new Vector3(-137, sangoY, 0);
                imageSango3.transform.localPosition = new Vector3(40, sangoY, 0);
                imageSango4.transform.localPosition = new Vector3(224, sangoY, 0);

            }
            if (wakameY != -382)
            {
                wakameY--;

                imageWakame1.transform.localPosition = new Vector3(-219, wakameY, 0);
                imageWakame2.transform.localPosition = new Vector3(-59, wakameY, 0);
                imageWakame3.transform.localPosition = new Vector3(118, wakameY, 0);
                imageWakame4.transform.localPosition = new Vector3(302, wakameY, 0);
            }
            // Both groups are back down. Every field returns to its starting value so the logo
            // sequence can begin again from the first press.
            if (sangoY == -406 &&wakameY == -382)
            {
                cnt = 0;
                sango1Rising = false;
                wakame1Rising = false;
                sango2Rising = false;
                wakame2Rising = false;
                sango3Rising = false;
                wakame3Rising = false;
                sango4Rising = false;
                wakame4Rising = false;
                lowering = false;
                sango1Y = -406;
                wakame1Y = -382;
                sango2Y = -406;
                wakame2Y = -382;
                sango3Y = -406;
                wakame3Y = -382;
                sango4Y = -406;
                wakame4Y = -382;
                sangoY = -263;
                wakameY = -237;
            }

        }



    }
    public void PushStartButton()
    {
        SceneManager.LoadScene("GameScene");
    }
    public void PushButtonLogo()
    {
        // Presses 1 to 8 each start one more image rising, and press 9 starts the lowering.
        cnt++;
        if (cnt == 1)
        {
            sango1Rising = true;
        }
        if (cnt == 2)
        {
            wakame1Rising = true;
        }

        if (cnt == 3)
        {
            sango2Rising = true;
        }

        if (cnt == 4)
        {
            wakame2Rising = true;
        }

        if (cnt == 5)
        {
            sango3Rising = true;
        }

        if (cnt == 6)
        {
            wakame3Rising = true;
        }

        if (cnt == 7)
        {
            sango4Rising = true;
        }

        if (cnt == 8)
        {
            wakame4Rising = true;
        }

        if (cnt == 9)
        {
            lowering = true;
        }
    }
}
