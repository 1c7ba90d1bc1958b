using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: opens a scene, then runs frames of 1/30 s as the commands read from standard
/// input ask.
/// </summary>
public static class Program
{
    public const float FrameTime = 1f / 30f;

    const string Help = "commands: wait S | tap | click gun N | click unlock | click back | load NAME | show";

    public static void Main(string[] args)
    {
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        Open(args.Length > 0 ? args[0] : "Logo");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Run(line));
        }
    }

    /// <summary>
    /// Opens the named scene, built by Scenes.
    /// </summary>
    public static void Open(string scene)
    {
        Host.sceneBuilder = Scenes.Build;
        Host.OpenScene(scene);
    }

    /// <summary>
    /// Runs frames for the given seconds.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Host.RunFrame(FrameTime);
    }

    /// <summary>
    /// The mouse button goes down for one frame.
    /// </summary>
    public static void Tap()
    {
        Host.PressMouseButton();
        Host.RunFrame(FrameTime);
    }

    /// <summary>
    /// Carries out one command and gives back what it prints.
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var command = string.Join(" ", words.Take(2));
        float seconds;
        int n;
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Wait(seconds);
        }
        else if (line.Trim() == "tap")
        {
            Tap();
        }
        else if (words.Length == 3 && command == "click gun" && int.TryParse(words[2], out n))
        {
            var grid = GameObject.Find("Grid");
            if (grid == null || n < 1 || n > grid.transform.childCount) return "no gun button " + n + "\n";
            grid.transform.GetChild(n - 1).GetComponent<BtnGunsBehavior>().OnClickBtnSkin();
            Host.RunFrame(FrameTime);
        }
        else if (words.Length == 2 && (command == "click unlock" || command == "click back"))
        {
            var button = GameObject.Find(command == "click unlock" ? "BtnUnlock" : "BtnBack");
            if (button == null) return "that button is not on screen\n";
            if (!button.GetComponent<Button>().interactable) return "that button is off\n";
            button.GetComponent<Button>().onClick.Invoke();
            Host.RunFrame(FrameTime);
        }
        else if (words.Length == 2 && words[0] == "load")
        {
            SceneManager.LoadScene(words[1]);
            Host.RunFrame(FrameTime);
        }
        else if (line.Trim() == "show")
        {
            return Show();
        }
        else
        {
            return Help + "\n";
        }
        return "";
    }

    /// <summary>
    /// The active scene's name and each active GameObject with its position, and its text or its
    /// image's alpha.
    /// </summary>
    public static string Show()
    {
        var screen = new StringWriter();
        screen.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects()) Show(root.transform, 1, screen);
        return screen.ToString();
    }

    static void Show(Transform transform, int depth, StringWriter screen)
    {
        if (!transform.gameObject.activeSelf) return;
        var text = transform.GetComponent<Text>();
        var image = transform.GetComponent<Image>();
        screen.WriteLine(new string(' ', depth * 2) + transform.name + " " + transform.position
            + (text != null ? " text \"" + text.text + "\"" : "")
            + (image != null ? " alpha " + image.color.a.ToString("F2", CultureInfo.InvariantCulture) : ""));
        for (int i = 0; i < transform.childCount; i++) Show(transform.GetChild(i), depth + 1, screen);
    }
}
