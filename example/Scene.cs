// The host's part of Unity: builds the scene that CameraScript expects, calls Start,
// then runs one frame for each line typed on standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    //Name, first x and number of cards of each section, as CameraScript's Start and ButtonNFunction give them.
    public static readonly (string name, int x, int count)[] Sections =
    {
        ("Element", 0, 60), ("Monoatomic", 900, 22), ("Monatomic", 1230, 15),
        ("VariableCharge", 1455, 14), ("Polyatomic", 1665, 36), ("StrongAcid", 2205, 7)
    };

    public static CameraScript Build()
    {
        foreach (var (name, x, count) in Sections)
        {
            for (int number = 1; number <= count; number++)
            {
                // Cards sit 15 apart: Monoatomic22 is at 900 + 15 * 21 = 1215.
                new GameObject(name + number).transform.position = new Vector2(x + 15 * (number - 1), 0);
            }
        }

        var camera = (CameraScript)new GameObject("Main Camera").AddComponent(typeof(CameraScript));
        camera.transform.position = new Vector3(0, 1, -10);
        //Buttons, sliders and labels, handed to the fields of the same name as the inspector would.
        foreach (var field in typeof(CameraScript).GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(Component))))
        {
            // Each object takes its field's name, which Frame uses to find slider1 or Button5.
            field.SetValue(camera, new GameObject(field.Name).AddComponent(field.FieldType));
        }
        SetSlider(camera.slider1, 60, 60);
        SetSlider(camera.slider2, 60, 1);
        SetSlider(camera.slider3, 3, 1);
        camera.randomizeHigh = 60;
        camera.randomizeLow = 1;

        // Called only once every field and slider is set, as Unity fills inspector fields before
        // Start.
        camera.SendMessage("Start");
        return camera;
    }

    static void SetSlider(Slider slider, float maxValue, float value)
    {
        // Order matters: value is clamped to the maximum of that moment, which starts at 1, so
        // setting value first would leave 1.
        slider.minValue = 1;
        slider.maxValue = maxValue;
        slider.value = value;
    }

    //A key name, "click N" or "slider N V"; anything else is a frame with nothing pressed.
    public static void Frame(CameraScript camera, string line)
    {
        string[] words = line.Trim().Split(' ');
        bool click = words.Length == 2 && words[0] == "click";
        float value = 0;
        bool slide = words.Length == 3 && words[0] == "slider" && float.TryParse(words[2], out value);
        if (slide)
        {
            // Set before the frame so Update reads the new value; an unknown slider number does
            // nothing.
            GameObject.Find("slider" + words[1])?.GetComponent<Slider>()?.value = value;
        }
        // A click or slider line holds the mouse with no key down; onClick runs after that Update.
        Input.Frame(camera, click || slide ? null : words[0], click || slide);
        if (click)
        {
            GameObject.Find("Button" + words[1])?.GetComponent<Button>()?.onClick.Invoke();
        }
    }

    //The section's cards from left to right.
    public static GameObject[] Cards(string section) =>
        Enumerable.Range(1, Sections.First(s => s.name == section).count)
            .Select(number => GameObject.Find(section + number))
            .OrderBy(card => card.transform.position.x).ToArray();

    static void Print(CameraScript camera)
    {
        Vector3 position = camera.transform.position;
        GameObject[] cards = Cards(camera.Section);
        // A card is named only when its x equals the camera's exactly.
        Console.WriteLine($"camera ({position.x}, {position.y}, {position.z})  Section {camera.Section}  card {cards.FirstOrDefault(c => c.transform.position.x == position.x)?.name}  counter {camera.cardNumberText.text}");
        Console.WriteLine($"text1 {camera.text1.text}  text2 {camera.text2.text}  text3 {camera.text3.text}");
        Console.WriteLine("cards " + string.Join(" ", cards.Select(c => c.name.Substring(camera.Section.Length))));
    }

    static void Main()
    {
        CameraScript camera = Build();
        Console.WriteLine("One frame a line: a key (up down left right w a s d r e z x c v b n 1 2 3), click N (1-6, 9, 10) or slider N V.");
        Print(camera);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(camera, line);
            Print(camera);
        }
    }
}
