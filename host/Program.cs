/*
 * Drives the game from standard input. It registers the scenes, runs frames through the splash
 * until the menu loads, then reads one command per line and turns it into Engine presses, moves,
 * releases, keys, pauses and waits, or into printouts of the live object tree, main_handler's
 * statics and the stored PlayerPrefs. Before each command it records the loaded scene index, and
 * if a command changed it, it runs one more frame and prints the new scene name. Reading stops on
 * quit or at the end of input.
 */
using System.Globalization;
using UnityEngine;

// The start: builds the scene list, opens the splash and plays typed commands, one a line.
Scenes.Register();
Engine.LoadScene(0);
Engine.Frame();
Console.WriteLine("scene: " + Application.loadedLevelName);
// The splash fades for about two seconds, then opens the menu.
while (Application.loadedLevel == 0) Engine.Frame();
// One extra frame after the switch lets the menu's scripts start, as after any scene change in the
// loop below.
Engine.Frame();
Console.WriteLine("scene: " + Application.loadedLevelName);
Console.WriteLine("commands: tap NAME | tap X Y | drag X1 Y1 X2 Y2 SECONDS | key NAME | pause | wait SECONDS | show | prefs | quit");

string line;
while ((line = Console.ReadLine()) != null)
{
    // The split is at the first space only, so everything after the command word stays whole in
    // argument; "drag 0 -3 0 -2 0.1" gives drag and "0 -3 0 -2 0.1".
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    string command = words[0], argument = words.Length > 1 ? words[1].Trim() : "";
    // This is recorded before the command runs, so a scene load that the command causes is caught
    // by the check after the switch.
    int scene = Application.loadedLevel;
    if (command == "quit") break;
    switch (command)
    {
        case "tap": Tap(argument); break;
        case "drag": Drag(argument); break;
        case "key": Engine.Key(argument); Engine.Frame(); break;
        case "pause": Engine.Pause(); Engine.Frame(); break;
        case "wait":
            // The command needs exactly one number: "wait 2" passes 2 to Engine.Run, while "wait"
            // or "wait 2 3" prints the usage line.
            if (Numbers(argument, 1) is float[] seconds) Engine.Run(seconds[0]);
            else Console.WriteLine("wait takes seconds, e.g. wait 2");
            break;
        case "show": Show(); break;
        case "prefs":
            foreach (var pair in PlayerPrefs.All()) Console.WriteLine("  " + pair.Key + " = " + pair.Value);
            break;
        default: Console.WriteLine("unknown command: " + command); break;
    }
    if (scene == Application.loadedLevel) continue;
    // A new scene: its scripts start in the next frame.
    Engine.Frame();
    Console.WriteLine("scene: " + Application.loadedLevelName);
}

// Numbers asks for exactly two values, so "tap 12" finds the level tile named 12 by name rather
// than failing as a coordinate.
static void Tap(string argument)
{
    Vector2 point;
    if (Numbers(argument, 2) is float[] xy)
        point = new Vector2(xy[0], xy[1]);
    else
    {
        var target = GameObject.Find(argument);
        if (target == null) { Console.WriteLine("no active object named " + argument); return; }
        point = target.transform.position;
    }
    // The press and the release each get their own frame, so a script checking for a button-down
    // in Update sees the press before it ends.
    Engine.Press(point);
    Engine.Frame();
    Engine.Release();
    Engine.Frame();
}

static void Drag(string argument)
{
    var v = Numbers(argument, 5);
    if (v == null) { Console.WriteLine("drag takes X1 Y1 X2 Y2 SECONDS, e.g. drag 0 -3 0 -2 0.1"); return; }
    Engine.Press(new Vector2(v[0], v[1]));
    Engine.Frame();
    // There are about thirty steps per second of drag time, and at least one. "drag 0 -3 0 -2 0.1"
    // gives 3 steps that move to y -2.67, -2.33 and -2, each followed by a frame.
    int frames = Math.Max(1, (int)Math.Round(v[4] * 30));
    for (int i = 1; i <= frames; i++)
    {
        Engine.Move(new Vector2(v[0] + (v[2] - v[0]) * i / frames, v[1] + (v[3] - v[1]) * i / frames));
        Engine.Frame();
    }
    Engine.Release();
    Engine.Frame();
}

/// <summary>Exactly that many numbers, or null.</summary>
static float[] Numbers(string argument, int count)
{
    // Every word must parse in the invariant culture, so 0.5 reads the same on any locale, and one
    // bad word returns null. An empty argument gives zero numbers, which never matches the count
    // of one, two or five that callers ask for.
    var words = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var numbers = new float[words.Length];
    for (int i = 0; i < words.Length; i++)
        if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i])) return null;
    return numbers.Length == count ? numbers : null;
}

static void Show()
{
    Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
    // Only root objects start a tree here; ShowTree prints each child under its parent.
    foreach (var g in Engine.Live().Where(g => g.transform.parent == null)) ShowTree(g, 1);
    Console.WriteLine("main_handler: score " + main_handler.points_int + ", lives lost " + main_handler.lives + ", combo " + main_handler.combo_points
        + ", click_state " + main_handler.click_state + ", popup_state " + main_handler.popup_state + ", game_state " + main_handler.game_state);
}

static void ShowTree(GameObject g, int depth)
{
    // The text comes from a TextMesh, or else from a GUIText, and is quoted only when it is not
    // empty.
    string text = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<GUIText>()?.text;
    Console.WriteLine(new string(' ', 2 * depth) + g.name + " " + g.transform.position + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\""));
    // Children are found by scanning every live object for this parent, so they print in
    // Engine.Live() order at two more spaces of indent.
    foreach (var child in Engine.Live().Where(c => c.transform.parent == g.transform)) ShowTree(child, depth + 1);
}
