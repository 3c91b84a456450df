// The example's command loop: starts the game on scene "Test" and turns typed commands into
// keys, touches and clicks; `show` prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Game keeps no fields of its own: every command reads and changes the objects held by PlayerLoop,
/// so the result of a command depends on the commands before it.
/// </summary>
public static class Game
{
    // A fresh start of the game: no objects, no kept settings, scene "Test" built anew and its
    // first frame run, so every behaviour has started before the first command.
    public static void Start(bool mobile)
    {
        // Reset comes before anything else. isMobile must be set before the scene loads, because
        // Scene.Build copies it into the menu's playerConfig while it builds.
        PlayerLoop.Reset();
        setupConfigManager.instance = null;
        Scene.isMobile = mobile;
        SceneManager.sceneBuilder = Scene.Build;
        PlayerLoop.LoadScene("Test");
        PlayerLoop.RunFrame();
    }

    public static GameObject Find(string name)
    {
        // If two objects share a name, the first one in PlayerLoop.GameObjects order is returned.
        // A missing name throws instead of returning null, so every later member access can rely
        // on a result.
        GameObject go = PlayerLoop.GameObjects.FirstOrDefault(g => g.name == name);
        if (go == null) { throw new ArgumentException("no object named " + name); }
        return go;
    }

    public static T Get<T>() where T : Component
    {
        // Get returns the component from the first object that carries a T. If no object has one,
        // First throws InvalidOperationException.
        return PlayerLoop.GameObjects.Select(g => g.GetComponent<T>()).First(c => c != null);
    }

    // Runs one command line; returns what it prints.
    public static string Do(string line)
    {
        // Empty entries are dropped, so runs of spaces between words are harmless. A line that is
        // blank, or whose first word starts with #, does nothing.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) { return ""; }
        switch (words[0])
        {
            case "hold":
            case "release":
                // Key names are parsed ignoring case, so "hold w space" presses W and Space. An
                // unknown key name makes Enum.Parse throw.
                foreach (string key in words.Skip(1)) { Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), key, true), words[0] == "hold"); }
                return "";
            case "wait":
                // The invariant culture makes "0.5" read as half a second whatever the machine's
                // locale is.
                PlayerLoop.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
                return "";
            case "click":
                Click(words[1]);
                return "";
            case "select":
                Find(words[1]).GetComponent<Dropdown>().value = int.Parse(words[2]);
                return "";
            case "type":
                // The text is rebuilt from the words that follow, so a run of spaces inside it
                // becomes a single space.
                Find(words[1]).GetComponent<Text>().text = string.Join(" ", words.Skip(2));
                return "";
            case "touch":
                Touch(words[1], words[2], float.Parse(words[3], CultureInfo.InvariantCulture), float.Parse(words[4], CultureInfo.InvariantCulture));
                return "";
            case "show":
                return Show();
        }
        throw new ArgumentException("unknown command: " + words[0]);
    }

    // A UI button: the public method of that name on the scene's component of that type.
    static void Click(string target)
    {
        // The target has the form "TypeName.MethodName". The type is matched by its short name
        // against every component in the scene, and the first match wins.
        string[] parts = target.Split('.');
        Component c = PlayerLoop.GameObjects.SelectMany(g => g.GetComponents()).First(x => x.GetType().Name == parts[0]);
        MethodInfo m = c.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public);
        // Every parameter is passed an empty string, so this works only for methods whose
        // parameters accept a string. A method with no parameters is called with an empty array.
        m.Invoke(c, m.GetParameters().Select(p => (object)"").ToArray());
    }

    static void Touch(string name, string phase, float x, float y)
    {
        Joystick stick = Find(name).GetComponent<Joystick>();
        PointerEventData data = new PointerEventData { position = new Vector2(x, y) };
        // Only "down" and "drag" are recognised; any other phase word is handled as a pointer
        // release. Only the position of the event data is set.
        if (phase == "down") { stick.OnPointerDown(data); }
        else if (phase == "drag") { stick.OnDrag(data); }
        else { stick.OnPointerUp(data); }
    }

    public static string Show()
    {
        StringBuilder s = new StringBuilder();
        playerScript player = Get<playerScript>();
        camScript cam = Get<camScript>();
        s.AppendLine("time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s");
        s.AppendLine("jumper " + player.transform.position + " heading " + player.transform.eulerAngles.y.ToString("F0", CultureInfo.InvariantCulture)
            + " moveState " + player.moveState);
        s.AppendLine("camera " + cam.camState + " at " + cam.transform.position + " far clip " + Camera.main.farClipPlane);
        s.AppendLine("scenery: trees " + (Find("trees").activeInHierarchy ? "shown" : "hidden") + ", race gates " + (Find("wsGatesObj").activeInHierarchy ? "shown" : "hidden"));
        Transform canvas = Find("canvas").transform;
        // Under the canvas, active objects are listed except texts, dropdowns, joysticks, the
        // config menu object and the children of joysticks (their backgrounds). What remains are
        // the panels and buttons.
        s.AppendLine("panels: " + string.Join(", ", Under(canvas)
            .Where(g => g.activeInHierarchy && g.GetComponent<Text>() == null && g.GetComponent<Dropdown>() == null && g.GetComponent<Joystick>() == null
                && g.GetComponent<playerConfig>() == null && g.transform.parent.GetComponent<Joystick>() == null)
            .Select(g => g.name)));
        s.AppendLine("texts: " + string.Join("; ", PlayerLoop.GameObjects
            .Where(g => g.activeInHierarchy && g.GetComponent<Text>() != null && g.GetComponent<Text>().text != "")
            .Select(g => g.name + " \"" + g.GetComponent<Text>().text + "\"" + (g.GetComponent<Text>().color.Equals(Color.white) ? "" : " " + g.GetComponent<Text>().color))));
        s.AppendLine("rig on the back: " + Find("container").GetComponent<Animator>().lastTrigger);
        s.AppendLine("gear: " + string.Join(", ", Under(player.transform)
            .Where(g => g.activeInHierarchy && g.GetComponent<Renderer>() != null)
            .Select(g => g.name + Materials(g.GetComponent<Renderer>()))));
        s.AppendLine("sounds: " + string.Join(", ", PlayerLoop.GameObjects.Select(g => g.GetComponent<AudioSource>())
            .Where(a => a != null && a.isPlaying)
            .Select(a => a.name + " volume " + a.volume.ToString("F2", CultureInfo.InvariantCulture) + (a.lastClip != null ? " last clip " + a.lastClip.name : ""))));
        s.AppendLine("joysticks: " + string.Join(", ", PlayerLoop.GameObjects.Select(g => g.GetComponent<Joystick>()).Where(j => j != null)
            .Select(j => j.name + " (" + j.Horizontal.ToString("F2", CultureInfo.InvariantCulture) + ", " + j.Vertical.ToString("F2", CultureInfo.InvariantCulture) + ")"
                + (Find(j.name + "Background").activeInHierarchy ? " background at " + Find(j.name + "Background").GetComponent<RectTransform>().anchoredPosition : " background hidden"))));
        s.AppendLine("NPC " + Find("NPC").transform.position + " ball " + Find("ball").transform.position);
        s.AppendLine("NPC gear: " + string.Join(", ", Under(Find("NPC").transform).Where(g => g.activeInHierarchy && g.GetComponent<Renderer>() != null).Select(g => g.name)));
        return s.ToString();
    }

    static IEnumerable<GameObject> Under(Transform t)
    {
        // Under yields the descendants of t in depth-first order, each parent before its children.
        // t itself is not included.
        return t.Children().SelectMany(c => new[] { c.gameObject }.Concat(Under(c)));
    }

    static string Materials(Renderer r)
    {
        string[] names = r.materials.Where(m => m != null).Select(m => m.name).ToArray();
        // A renderer with no non-null materials adds nothing, rather than an empty pair of
        // brackets.
        return names.Length == 0 ? "" : " [" + string.Join(", ", names) + "]";
    }
}
