// The start: plays the engine's part. It builds the game's scene, starts it, then carries out one
// action a line from standard input, and after each prints one line of what the game holds.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    static int soundsPrinted;

    public static void Main()
    {
        Scene.Build();
        EngineLoop.Step();
        Print();
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                Act(words);
                EngineLoop.Step();
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot " + line.Trim() + ": " + e.Message);
            }
            Print();
        }
        // Quitting, at "quit" or at the end of input, is the engine's OnApplicationQuit: it saves.
        EngineLoop.SendToAll("OnApplicationQuit");
    }

    static void Act(string[] words)
    {
        switch (words[0])
        {
            case "click":
                Click(words[1], words.Skip(2).Select(int.Parse).Cast<object>().ToArray());
                break;
            case "drag":
                Drag(words[1], words[2], int.Parse(words[3]));
                break;
            case "wait":
                for (float t = 0; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += Time.deltaTime) EngineLoop.Step();
                break;
            case "pause":
                EngineLoop.SendToAll("OnApplicationPause", true);
                break;
            default:
                throw new Exception("the actions are click, drag, wait, pause and quit");
        }
    }

    /// <summary>
    /// A button press: the public callback of that script on the screen shown. A button that the
    /// scripts switch off is named after its callback, and does nothing while switched off.
    /// </summary>
    static void Click(string callback, object[] numbers)
    {
        string[] names = callback.Split('.');
        Type type = typeof(GameManager).Assembly.GetType(names[0]);
        UnityEngine.Object script = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
        MethodInfo method = script?.GetType().GetMethod(names.Last(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (method == null || method.GetParameters().Length != numbers.Length)
            throw new Exception("no such button on the screen shown");
        Button button = GameObject.Find(string.Join(" ", numbers.Prepend(callback)))?.GetComponent<Button>();
        if (button != null && !button.interactable)
            throw new Exception("the button is switched off");
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, numbers, null);
    }

    /// <summary>
    /// Presses on the tool, moves the mouse onto the spot and holds it there for that many physics
    /// steps, or until the tool is gone, then releases.
    /// </summary>
    public static void Drag(string toolName, string spotName, int steps)
    {
        GameObject tool = GameObject.Find(toolName);
        GameObject spot = GameObject.Find(spotName);
        if (tool == null || tool.GetComponent<CleaningObject>() == null || spot == null)
            throw new Exception("no such tool or spot on the screen shown");
        PointerEventData pointer = new PointerEventData();
        tool.GetComponent<IBeginDragHandler>().OnBeginDrag(pointer);
        for (int i = 0; i < steps && tool.activeInHierarchy; i++)
        {
            Input.mousePosition = spot.transform.position;
            tool.GetComponent<IDragHandler>().OnDrag(pointer);
            EngineLoop.Step();
        }
        tool.GetComponent<IEndDragHandler>().OnEndDrag(pointer);
    }

    static void Print()
    {
        GameStats stats = GameManager.Instance.gameStats;
        SoundManager sound = SoundManager.Instance;
        string line = "menus " + string.Join(">", MenuManager.Instance.states.Reverse())
            + " | level " + GameManager.Instance.levelNumber
            + " | sound on " + stats.IsSoundOn
            + " | levels 2-6 locked " + string.Join(",", stats.IsLevel2locked, stats.IsLevel3locked, stats.IsLevel4locked, stats.IsLevel5locked, stats.IsLevel6locked);
        CleaningScene level = UnityEngine.Object.FindObjectOfType<CleaningScene>();
        if (level != null)
        {
            line += " | bar " + level.progressBar.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)
                + " | buttons on " + string.Concat(level.scrollBarBtns.Select(b => b.interactable ? "1" : "0"))
                + " | animal " + level.animalPlaceHolder.GetChild(0).GetComponent<Image>().sprite.name;
        }
        line += " | played " + string.Join(",", sound.oneShotSource.oneShots.Skip(soundsPrinted).Select(c => c.name))
            + " | looping " + string.Join(",", new[] { sound.brush, sound.bubbles, sound.shower, sound.blower }.Where(s => s.isPlaying).Select(s => s.clip.name))
            + " | muted " + sound.oneShotSource.mute
            + " | interstitials " + ConsoliAds.Instance.interstitialsAsked.Count;
        soundsPrinted = sound.oneShotSource.oneShots.Count;
        Console.WriteLine(line);
    }
}
