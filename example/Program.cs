using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds Level01, runs a frame, then takes each argument in order and prints what it changed:
//   a GuiManager button's name (PauseGameButton, BoostButton, ...) presses it and runs a frame;
//   a bar's class name (MagnetPBControl, ...) triggers that bar as a pick-up does;
//   wait=SECONDS runs frames for that long; coins=N, boosts=N, megaboosts=N and sound=N (1 is off) set the
//   player's coins, boost counts and sound setting.
Level01 scene = Level01.Build();
Engine.Frame(Level01.FrameTime);
Print("start");
foreach (string arg in args)
{
    if (Do(arg)) Print(arg);
    else Console.WriteLine("unknown argument: " + arg);
}

bool Do(string arg)
{
    MethodInfo button = typeof(GuiManager).GetMethod(arg, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    if (button != null)
    {
        button.Invoke(UnityEngine.Object.FindObjectOfType<GuiManager>(), null);
        Engine.Frame(Level01.FrameTime);
        return true;
    }
    if (scene.Trigger(arg)) return true;
    string[] pair = arg.Split('=');
    if (pair.Length != 2 || !float.TryParse(pair[1], out float value)) return false;
    switch (pair[0])
    {
        case "wait": scene.Wait(value); return true;
        case "coins": StaticValue.totalCoins = (int)value; return true;
        case "boosts": StaticValue.boostCount = (int)value; return true;
        case "megaboosts": StaticValue.megaBoostCount = (int)value; return true;
        case "sound": PlayerPrefs.SetInt("sound", (int)value); return true;
        default: return false;
    }
}

void Print(string step)
{
    Console.WriteLine($"== {step}: time {Time.time:0.00}, timeScale {Time.timeScale}, level {Application.loadedLevelName ?? "-"}");
    Console.WriteLine("StaticValue " + string.Join(" ", typeof(StaticValue).GetFields().Select(f => f.Name + "=" + f.GetValue(null))) + " isDoubleSpeed=" + playerBIKEControl.isDoubleSpeed);
    Console.WriteLine("PlayerPrefs " + string.Join(" ", new[] { "BoostCount", "MegaBoostCount", "tutIndex", "sound" }.Select(key => key + "=" + PlayerPrefs.GetInt(key))));
    foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
    {
        string state = (o.GetComponent<BoxCollider>()?.isTrigger == true ? " trigger" : "") + (o.GetComponent<AudioSource>()?.isPlaying == true ? " playing" : "");
        Console.WriteLine($"  {o.name} position {o.transform.position} scale {o.transform.localScale}{state}");
    }
}
