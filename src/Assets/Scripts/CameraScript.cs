/*
 * Moves a camera across cards laid out in six sections along x and three rows along y, with
 * keyboard keys and UI buttons both calling the same section, randomize and reset methods. Cards
 * are found by name, the Section string followed by a number, and sit 15 units apart from their
 * section's starting x. The section methods set Section, the slider limits and the card counter.
 * UpdateText copies slider values into randomizeHigh, randomizeLow and row. Randomize and Reset
 * then act on whichever section and bounds are current.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CameraScript : MonoBehaviour
{
    /// <summary>
    /// Scratch values that Randomize and Reset overwrite on every call.
    /// </summary>
    GameObject replace1, replace2;
    Vector3 temp;
    int temp2, temp3;
    //You can increment the number, position and amount variables of the cards by changing these.
    public string Section;
    public Button Button1;
    public Button Button2;
    public Button Button3;
    public Button Button4;
    public Button Button5;
    public Button Button6;
    public Button Button9;
    public Button Button10;

    public Slider slider1;
    public float randomizeHigh;
    public Text text1;
    public Slider slider2;
    public float randomizeLow;
    public Text text2;
    public Slider slider3;
    public float row;
    public Text text3;

    /// <summary>
    /// Starting x of each section's first card. With 15-unit spacing, each section ends one card
    /// before the next begins: Element's 60 cards end at 0 + 15 * 59 = 885, which is Section2X -
    /// 15.
    /// </summary>
    int Section1X, Section2X, Section3X, Section4X, Section5X, Section6X;
    /// <summary>
    /// 1-based position within the current section, shown against slider1.maxValue. The section
    /// methods set it to 1 and left/right moves change it by one.
    /// </summary>
    int cardNumber;
    bool listenersAdded;
    public Text cardNumberText;

    void Start()
    {
        Section = "Element";
        row = 1;

        Section1X = 0;
        Section2X = 900;
        Section3X = 1230;
        Section4X = 1455;
        Section5X = 1665;
        Section6X = 2205;

        cardNumber = 1;
    }

    void Update()
    {
        //When selecting an option, it will assign Section to that variable.
        if (Input.GetMouseButton(0))
        {
            // Listeners are registered once, on the first frame the left mouse button is held. The
            // flag stops later frames from adding duplicates, which would run each handler several
            // times per click.
            if (!listenersAdded)
            {
                listenersAdded = true;
                Button1.onClick.AddListener(() => { Button1Function(); });

                Button2.onClick.AddListener(() => { Button2Function(); });

                Button3.onClick.AddListener(() => { Button3Function(); });

                Button4.onClick.AddListener(() => { Button4Function(); });

                Button5.onClick.AddListener(() => { Button5Function(); });

                Button6.onClick.AddListener(() => { Button6Function(); });

                Button9.onClick.AddListener(() => { Reset(); });

                Button10.onClick.AddListener(() => { Randomize(); });
            }

            // Refreshing on every held frame lets slider drags flow into randomizeHigh,
            // randomizeLow and row.
            UpdateText();
        }

        //moving between sections
        if (Input.GetKeyDown("up") || Input.GetKeyDown("w"))
        {
            // Rows sit at y 1, 11 and 21, and going up from 21 wraps to 1. This moves only the
            // camera and leaves row and slider3 unchanged.
            if (transform.position.y != 21)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + 10, -10);
            }
            else
            {
                transform.position = new Vector3(transform.position.x, 1, -10);
            }
        }
        if (Input.GetKeyDown("down") || Input.GetKeyDown("s"))
        {
            // Going down from 1 wraps to 21.
            if (transform.position.y != 1)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 10, -10);
            }
            else
            {
                transform.position = new Vector3(transform.position.x, 21, -10);
            }
        }
        if (Input.GetKeyDown("left") || Input.GetKeyDown("a"))
        {
            // Blocks a left move when the camera is on any section's first card, so it cannot
            // cross into the previous section. A move also snaps y to the row held in row.
            if (transform.position.x != Section2X && transform.position.x != Section3X && transform.position.x != Section4X && transform.position.x != Section5X && transform.position.x != Section6X && transform.position.x != Section1X)
            {
                transform.position = new Vector3(transform.position.x - 15, 1 + 10 * (row - 1), -10);
                cardNumber -= 1;
                UpdateText();
            }
        }
        if (Input.GetKeyDown("right") || Input.GetKeyDown("d"))
        {
            // Blocks a right move on each section's last card, which lies at the next section's
            // start minus 15. 2295 is StrongAcid's last card, 2205 + 15 * 6.
            if (transform.position.x != Section2X - 15 && transform.position.x != Section3X - 15 && transform.position.x != Section4X - 15 && transform.position.x != Section5X - 15 && transform.position.x != Section6X - 15 && transform.position.x != 2295)
            {
                transform.position = new Vector3(transform.position.x + 15, 1 + 10 * (row - 1), -10);
                cardNumber += 1;
                UpdateText();
            }
        }

        //randomizes cards of each section
        if (Input.GetKeyDown("r"))
        {
            Randomize();
        }
        //resets cards to proper locations.
        if (Input.GetKeyDown("e"))
        {
            Reset();
        }

        //Changes the section for the locked camera.
        if (Input.GetKeyDown("z"))
        {
            Button1Function();
        }
        if (Input.GetKeyDown("x"))
        {
            Button2Function();
        }
        if (Input.GetKeyDown("c"))
        {
            Button3Function();
        }
        if (Input.GetKeyDown("v"))
        {
            Button4Function();
        }
        if (Input.GetKeyDown("b"))
        {
            Button5Function();
        }
        if (Input.GetKeyDown("n"))
        {
            Button6Function();
        }

        //Moves camera to different row.
        if (Input.GetKeyDown("1"))
        {
            row = 1;
            // Setting slider3 as well matters because UpdateText reads row back from the slider
            // and would otherwise revert it.
            slider3.value = 1;
            UpdateText();
        }
        if (Input.GetKeyDown("2"))
        {
            row = 2;
            slider3.value = 2;
            UpdateText();
        }
        if (Input.GetKeyDown("3"))
        {
            row = 3;
            slider3.value = 3;
            UpdateText();
        }
    }

    /// <summary>
    /// Moves the camera to the Element section's first card on the current row (row 2 gives y = 1 +
    /// 10 * 1 = 11). Sets Section to that section's card-name prefix and caps both randomize
    /// sliders at its 60 cards.
    /// </summary>
    public void Button1Function()
    {
        transform.position = new Vector3(Section1X, 1 + 10 * (row - 1), -10);
        Section = "Element";

        slider1.maxValue = 60;
        slider2.maxValue = 60;
        cardNumber = 1;
        UpdateText();
    }

    /// <summary>
    /// Same steps for the 22 Monoatomic cards, which span x 900 to 1215, matching the right-move
    /// limit Section3X - 15.
    /// </summary>
    public void Button2Function()
    {
        transform.position = new Vector3(Section2X, 1 + 10 * (row - 1), -10);
        Section = "Monoatomic";

        slider1.maxValue = 22;
        slider2.maxValue = 22;
        cardNumber = 1;
        UpdateText();
    }

    public void Button3Function()
    {
        transform.position = new Vector3(Section3X, 1 + 10 * (row - 1), -10);
        Section = "Monatomic";

        slider1.maxValue = 15;
        slider2.maxValue = 15;
        cardNumber = 1;
        UpdateText();
    }

    public void Button4Function()
    {
        transform.position = new Vector3(Section4X, 1 + 10 * (row - 1), -10);
        Section = "VariableCharge";

        slider1.maxValue = 14;
        slider2.maxValue = 14;
        cardNumber = 1;
        UpdateText();
    }

    /// <summary>
    /// Same steps for 36 Polyatomic cards, ending at 1665 + 15 * 35 = 2190, one card before
    /// Section6X.
    /// </summary>
    public void Button5Function()
    {
        transform.position = new Vector3(Section5X, 1 + 10 * (row - 1), -10);
        Section = "Polyatomic";

        slider1.maxValue = 36;
        slider2.maxValue = 36;
        cardNumber = 1;
        UpdateText();
    }

    public void Button6Function()
    {
        transform.position = new Vector3(Section6X, 1 + 10 * (row - 1), -10);
        Section = "StrongAcid";

        slider1.maxValue = 7;
        slider2.maxValue = 7;
        cardNumber = 1;
        UpdateText();
    }

    /// <summary>
    /// Performs 100 position swaps between pairs of cards picked by number from the current
    /// section. Truncating the float from Random.Range(randomizeLow, randomizeHigh + 1) makes every
    /// whole number from low to high reachable, so sliders at 1 and 60 pick from Element1 to
    /// Element60. Both picks may land on the same card, which makes that swap leave it in place.
    /// </summary>
    public void Randomize()
    {
        temp2 = 0;
        while (temp2 < 100)
        {
            replace1 = null;
            replace2 = null;
            while (replace1 == null)
            {
                // Draws repeat until GameObject.Find returns an object, so numbers with no
                // matching card are passed over.
                replace1 = GameObject.Find(Section + (int)UnityEngine.Random.Range(randomizeLow, randomizeHigh + 1));
            }
            while (replace2 == null)
            {
                replace2 = GameObject.Find(Section + (int)UnityEngine.Random.Range(randomizeLow, randomizeHigh + 1));
            }
            // The swap goes through temp so that replace1's old position survives the first
            // assignment.
            temp = replace1.transform.position;
            replace1.transform.position = replace2.transform.position;
            replace2.transform.position = temp;
            temp2++;
        }
    }

    /// <summary>
    /// Returns cards numbered 0 through 60 of the current section to sectionX + 15 * (n - 1),
    /// keeping each card's y. Numbers with no matching card are skipped. For example, Monoatomic
    /// card 3 goes to 900 + 15 * 2 = 930.
    /// </summary>
    public void Reset()
    {
        temp2 = 0;
        while (temp2 < 61) //First number controls how many cards sort from staring location. 
        {
            replace1 = GameObject.Find(Section + temp2);
            if (replace1 != null)
            {
                // Only the branch whose name equals Section runs, so the offset always comes from
                // the current section.
                if (Section == "Element")
                {
                    temp3 = Section1X + (15 * (temp2 - 1));
                    // Assigning a Vector2 to position sets the card's z to 0.
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
                if (Section == "Monoatomic")
                {
                    temp3 = Section2X + (15 * (temp2 - 1));
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
                if (Section == "Monatomic")
                {
                    temp3 = Section3X + (15 * (temp2 - 1));
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
                if (Section == "VariableCharge")
                {
                    temp3 = Section4X + (15 * (temp2 - 1));
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
                if (Section == "Polyatomic")
                {
                    temp3 = Section5X + (15 * (temp2 - 1));
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
                if (Section == "StrongAcid")
                {
                    temp3 = Section6X + (15 * (temp2 - 1));
                    replace1.transform.position = new Vector2(temp3, replace1.transform.position.y);
                }
            }
            temp2++;
        }
    }

    /// <summary>
    /// Copies the slider values into the fields that Randomize and the section methods read, then
    /// refreshes the labels. Card 3 in Monoatomic shows as 3/22.
    /// </summary>
    public void UpdateText()
    {
        //Upper slider
        cardNumberText.text = cardNumber + "/" + slider1.maxValue;

        // Upper bound for the card numbers Randomize picks; its slider's max is set by the section
        // methods to the section's card count.
        randomizeHigh = slider1.value;
        text1.text = randomizeHigh.ToString();

        //lower slider
        randomizeLow = slider2.value;
        text2.text = randomizeLow.ToString();

        //row
        row = slider3.value;
        text3.text = "Row " + row.ToString();
    }

    public class Example
    {
        void Start()
        {
            Application.targetFrameRate = 10;
        }
    }
}
