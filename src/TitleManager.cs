using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Title screen. Each logo click raises one coral or seaweed image in turn, and the ninth click
/// lowers them all and resets.
/// </summary>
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
    private int cnt;
    /// <summary>
    /// Start heights for the rising animation. Odd letters are coral from -406, even letters are
    /// seaweed from -382.
    /// </summary>
    private int ay = -406;
    private int by = -382;
    private int cy = -406;
    private int dy = -382;
    private int ey = -406;
    private int fy = -382;
    private int gy = -406;
    private int hy = -382;
    /// <summary>
    /// Top heights the ninth click lowers from. Coral goes -263 to -406 and seaweed -237 to -382.
    /// </summary>
    int sangoY = -263;
    int wakameY = -237;

    bool a;
    bool b;
    bool c;
    bool d;
    bool e;
    bool f;
    bool g;
    bool h;
    bool i;

    // Start is called before the first frame update
    void Start()
    {
        a = false;
        b = false;
        c = false;
        d = false;
        e = false;
        f = false;
        g = false;
        h = false;
        i = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Moves one unit per frame, so speed depends on frame rate. It stops updating the image
        // below -262 (coral) or -236 (seaweed), which is about 144 frames.
        if (a)
        {
            ay++;
            if (ay < -262)
            {
                imageSango1.transform.localPosition = new Vector3(-297, ay, 0);
            }
        }

        if (b)
        {
            by++;
            if (by < -236)
            {
                
                imageWakame1.transform.localPosition = new Vector3(-219, by, 0);
            }
        }

        if (c)
        {
            cy++;
            if (cy < -262)
            {
                imageSango2.transform.localPosition = new Vector3(-137, cy, 0);
            }
        }

        if (d)
        {
            dy++;
            if (dy < -236)
            {
                imageWakame2.transform.localPosition = new Vector3(-59, dy, 0);
            }
        }

        if (e)
        {
            ey++;
            if (ey < -262)
            {
                imageSango3.transform.localPosition = new Vector3(40, ey, 0);
            }
        }

        if (f)
        {
            fy++;
            if (fy < -236)
            {
                imageWakame3.transform.localPosition = new Vector3(118, fy, 0);
            }
        }

        if (g)
        {
            gy++;
            if (gy < -262)
            {
                imageSango4.transform.localPosition = new Vector3(224, gy, 0);
            }
        }

        if (h)
        {
            hy++;
            if (hy < -236)
            {
                imageWakame4.transform.localPosition = new Vector3(302, hy, 0);
            }
        }
        // Lowering starts from fixed top heights. Images that had not finished rising jump up to
        // those heights first.
        if (i)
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
            // Once both rows are back down, all flags, the click count and the heights reset, so
            // the sequence can be replayed.
            if (sangoY == -406 &&wakameY == -382)
            {
                cnt = 0;
                a = false;
                b = false;
                c = false;
                d = false;
                e = false;
                f = false;
                g = false;
                h = false;
                i = false;
                ay = -406;
                by = -382;
                cy = -406;
                dy = -382;
                ey = -406;
                fy = -382;
                gy = -406;
                hy = -382;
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
        // Each click enables one more image in a fixed order. Clicks past nine do nothing until
        // the reset sets cnt back to 0.
        cnt++;
        if (cnt == 1)
        {
            a = true;
        }
        if (cnt == 2)
        {
            b = true;
        }

        if (cnt == 3)
        {
            c = true;
        }

        if (cnt == 4)
        {
            d = true;
        }

        if (cnt == 5)
        {
            e = true;
        }

        if (cnt == 6)
        {
            f = true;
        }

        if (cnt == 7)
        {
            g = true;
        }

        if (cnt == 8)
        {
            h = true;
        }

        if (cnt == 9)
        {
            i = true;
        }
    }
}
