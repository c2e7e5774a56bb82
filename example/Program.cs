// The start: plays the Unity scene's part for the end-of-level panel in src/Final.cs.
// dotnet run -- KILLS SECONDS BUTTON [PREF=VALUE ...]
using System;
using UnityEngine;
using UnityEngine.UI;

foreach (var pref in args[3..])
{
    var pair = pref.Split('=');
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

GameObject Hidden()
{
    var hidden = new GameObject();
    hidden.SetActive(false);
    return hidden;
}

// The scene while a level is played: pause shown, the panel and its buttons hidden.
var panel = Hidden();
var final = panel.AddComponent<Final>();
final.pause = new GameObject();
final.WaveManager = new GameObject().AddComponent<WaveManager>();
final.WaveManager.killedNpcs = int.Parse(args[0]);
final.Dinocounter = new GameObject();
final.Dinocounter.AddComponent<DinosaurCount>().Timepositive = float.Parse(args[1]);
final.Kills = new Text();
final.Gold = new Text();
final.TimeText = new Text();
final.admob = new GameObject();
final.admob.AddComponent<Admob>();
final.final1 = Hidden();
final.final2 = Hidden();

panel.SetActive(true);
Console.WriteLine($"Kills {final.Kills.text}, Gold {final.Gold.text}, Time {final.TimeText.text}, Pause shown: {final.pause.activeSelf}");
for (int frame = 0; frame < 8; frame++)
    MonoBehaviour.Tick(0.5f);
Console.WriteLine($"Buttons shown: {final.final1.activeSelf && final.final2.activeSelf}");

// A button's OnClick calls the method by name.
typeof(Final).GetMethod(args[2]).Invoke(final, null);
string[] keys = { "Level", "Map", "EndLevel", "ExitMenu", "FREEMODE", "NonStopMode" };
Console.WriteLine(string.Join(", ", Array.ConvertAll(keys, key => key + " " + PlayerPrefs.GetInt(key))));
