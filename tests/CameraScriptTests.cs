/*
 * Tests drive CameraScript only through the text lines that Scene.Frame understands, one line per
 * frame, and then read back the camera position, the counter label, the sliders and the card
 * positions. Every test shares one camera, so each begins with Prepare to fix the row, the
 * section, the shuffle range and the card order. Numbers and Slots read a section's cards from
 * left to right. A shuffle therefore shows up as changed numbers over unchanged x slots.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

//The stand-in's scene is shared: one scene for all, and each test first puts it into the state it needs.
public class CameraScriptTests
{
    /// <summary>
    /// Static, so Build and Start run once for the whole class, and the state carries over from one
    /// test to the next.
    /// </summary>
    static readonly CameraScript camera = Scene.Build();

    static void Frames(params string[] lines)
    {
        foreach (string line in lines)
        {
            Scene.Frame(camera, line);
        }
    }

    //Row 1, the section of that key, the shuffle range over all of it, its cards in number order.
    static void Prepare(string sectionKey) => Frames("1", sectionKey, "slider 1 60", "slider 2 1", "e");

    /// <summary>
    /// Card names are the section name followed by the number, so "Element12" gives 12.
    /// </summary>
    static int[] Numbers(string section) =>
        Scene.Cards(section).Select(card => int.Parse(card.name.Substring(section.Length))).ToArray();

    static float[] Slots(string section) => Scene.Cards(section).Select(card => card.transform.position.x).ToArray();

    static void AssertCamera(float x, float y, string counter)
    {
        // Only x and y are compared, as one tuple, so a failure shows both values.
        Assert.Equal((x, y), (camera.transform.position.x, camera.transform.position.y));
        Assert.Equal(counter, camera.cardNumberText.text);
    }

    [Fact]
    public void ChoosingASectionGoesToItsFirstCardOnTheRow()
    {
        Prepare("z");
        Frames("right", "click 5");
        // Button5 picks Polyatomic, whose first card is at x 1665. Both slider tops become its 36
        // cards.
        AssertCamera(1665, 1, "1/36");
        Assert.Equal(("Polyatomic", 36f, 36f), (camera.Section, camera.slider1.maxValue, camera.slider2.maxValue));

        Frames("2", "c");
        // Row 2 sits at y 11: rows are 10 apart, so row N is at y 1 + 10(N - 1).
        AssertCamera(1230, 11, "1/15");
        Assert.Equal("Monatomic", camera.Section);
    }

    [Fact]
    public void SteppingMovesOneCardAndTheCounterFollows()
    {
        Prepare("z");
        Frames("right", "d");
        // Cards are 15 apart, so two steps from x 0 reach x 30, the third card.
        AssertCamera(30, 1, "3/60");
        Frames("left");
        AssertCamera(15, 1, "2/60");
    }

    [Fact]
    public void StepsStopAtTheFirstAndLastCardOfASection()
    {
        Prepare("x");
        Frames("a");
        AssertCamera(900, 1, "1/22");
        Frames(Enumerable.Repeat("right", 22).ToArray());
        // Twenty-two steps from card 1 overshoot by one, so the camera stops on card 22 at 900 +
        // 15 × 21 = 1215.
        AssertCamera(1215, 1, "22/22");

        Prepare("n");
        Frames(Enumerable.Repeat("d", 7).ToArray());
        // StrongAcid's seventh card is at 2205 + 15 × 6 = 2295.
        AssertCamera(2295, 1, "7/7");
    }

    [Fact]
    public void ChangingRowsMovesTheCameraUpAndTheNextStepOntoTheRow()
    {
        Prepare("z");
        Frames("up");
        AssertCamera(0, 11, "1/60");

        Frames("3");
        Assert.Equal((3f, "Row 3"), (camera.slider3.value, camera.text3.text));
        Frames("right");
        AssertCamera(15, 21, "2/60");
    }

    [Fact]
    public void TheHeightCycleWrapsBothWays()
    {
        Prepare("z");
        Frames("s");
        // "s" from the first height wraps to y 21, and "w" wraps back to y 1.
        AssertCamera(0, 21, "1/60");
        Frames("w");
        AssertCamera(0, 1, "1/60");
    }

    [Fact]
    public void DraggingTheSlidersSetsTheShuffleRange()
    {
        Prepare("z");
        Frames("slider 1 10", "slider 2 3");
        Assert.Equal(("10", "3"), (camera.text1.text, camera.text2.text));
    }

    [Fact]
    public void ChoosingASmallerSectionLowersTheRangeTop()
    {
        Prepare("z");
        Frames("n");
        // Prepare left slider1 at 60, and the 7-card section clamps it to 7.
        Assert.Equal((7f, "7"), (camera.slider1.value, camera.text1.text));
    }

    [Fact]
    public void ShufflingMixesTheSectionOnItsOwnSlots()
    {
        Prepare("z");
        float[] slots = Slots("Element");
        Frames("click 10");
        Assert.NotEqual(Enumerable.Range(1, 60), Numbers("Element"));
        Assert.Equal(Enumerable.Range(1, 60), Numbers("Element").Order());
        Assert.Equal(slots, Slots("Element"));

        //A click runs its function once, however many frames the mouse was held before it.
        Frames("e", "click 1", "click 1");
        UnityEngine.Random.InitState(1);
        Frames("click 10");
        int[] clicked = Numbers("Element");
        Frames("e");
        UnityEngine.Random.InitState(1);
        // The same seed before the click and before the direct call gives the same order only if a
        // click makes exactly one shuffle.
        camera.Randomize();
        Assert.Equal(clicked, Numbers("Element"));
    }

    [Fact]
    public void AShuffleMovesOnlyTheCardsInTheRange()
    {
        foreach (string key in new[] { "z", "x", "c", "v", "n", "b" })
        {
            Prepare(key);
        }
        float[] slots = Slots("Polyatomic");
        Frames("slider 1 20", "slider 2 5", "r");

        int[] numbers = Numbers("Polyatomic");
        Assert.Equal(slots, Slots("Polyatomic"));
        // Indices 4 to 19 hold numbers 5 to 20 in some order, and every other index keeps its own
        // number.
        Assert.Equal(Enumerable.Range(5, 16), numbers[4..20].Order());
        Assert.Equal(Enumerable.Range(1, 4).Concat(Enumerable.Range(21, 16)), numbers[..4].Concat(numbers[20..]));
        foreach (var (name, _, count) in Scene.Sections.Where(section => section.name != "Polyatomic"))
        {
            Assert.Equal(Enumerable.Range(1, count), Numbers(name));
        }

        //A range of only the last card leaves the section as it is.
        Prepare("n");
        Frames("slider 2 7");
        // The test fails after five seconds instead of hanging if this shuffle never returns.
        Assert.True(Task.Run(() => Frames("r")).Wait(5000));
        Assert.Equal(Enumerable.Range(1, 7), Numbers("StrongAcid"));
    }

    [Fact]
    public void ResettingPutsTheSectionBackInNumberOrder()
    {
        Prepare("v");
        Frames("click 10");
        Assert.NotEqual(Enumerable.Range(1, 14), Numbers("VariableCharge"));
        // Button9 resets the section.
        Frames("click 9");
        Assert.Equal(Enumerable.Range(1, 14), Numbers("VariableCharge"));
    }
}
