// Plays Unity's part for a person: makes the buttons, starts the ads manager and runs one frame after
// each command read from standard input, until the input ends.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Z;

// Made on an active object, so any Awake and OnEnable it has run now; button commands that
// AdsOnClick declares are invoked on this instance.
var buttons = new GameObject("Buttons").AddComponent<AdsOnClick>();
// The result is dropped; the access only puts the manager in place before the first frame.
_ = AdsManager.Instance;
// This frame runs Start on the new components, and anything queued for the next frame, before the
// first command is read.
Engine.RunFrames(1);

// Keyed by component type name: the first enable of a type makes its carrier, and later ones reuse
// it.
var carriers = new Dictionary<string, GameObject>();
var components = new[] { typeof(AdsOnEnable), typeof(AdsOnDisable), typeof(DelayedAdsOnEnable) };
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    string command = string.Join(" ", words);
    // A button calls a public method by its name, on AdsOnClick or, like the delayed shows, on AdsManager.
    MethodInfo button = typeof(AdsOnClick).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
        ?? typeof(AdsManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
    // Null without a second word or when it names none of the three types; enable and disable then
    // end at Unknown command.
    Type component = words.Length > 1 ? Array.Find(components, type => type.Name == words[1]) : null;
    try
    {
        if (button != null && button.ReturnType == typeof(void) && words.Length == 1)
            button.Invoke(button.DeclaringType == typeof(AdsOnClick) ? buttons : AdsManager.Instance, null);
        else if (words[0] == "enable" && words.Length == 5 && component != null)
        {
            if (!carriers.TryGetValue(component.Name, out GameObject carrier))
            {
                carrier = carriers[component.Name] = new GameObject(component.Name);
                // Inactive first, so AddComponent runs no Awake or OnEnable before the three
                // fields are set; SetActive(true) below then runs both.
                carrier.SetActive(false);
                carrier.AddComponent(component);
            }
            MonoBehaviour ads = carrier.GetComponent<MonoBehaviour>();
            // An unknown name throws ArgumentException, caught below, and any field set before it
            // stays changed.
            component.GetField("_InterstitialAds").SetValue(ads, Enum.Parse<InterstitialAds>(words[2]));
            component.GetField("_BannerAds").SetValue(ads, Enum.Parse<BannerAds>(words[3]));
            component.GetField("_NativeAds").SetValue(ads, Enum.Parse<NativeAds>(words[4]));
            // On an already active carrier this call returns without running OnEnable.
            carrier.SetActive(true);
        }
        else if (words[0] == "disable" && words.Length == 2 && component != null && carriers.ContainsKey(component.Name))
            carriers[component.Name].SetActive(false);
        else if (words[0] == "wait" && words.Length == 2)
            Engine.RunFrames((int)Math.Ceiling(float.Parse(words[1]) / Time.deltaTime) - 1);
        else if (command == "ads on" || command == "ads off")
            AdsManager.Instance.EnableAds = command == "ads on";
        else if (command == "rewarded")
            AdsManager.Instance.RewardedAdsManager.ShowVideo(rewarded => Console.WriteLine("Rewarded video result: " + rewarded));
        else if (words[0] == "scene" && words.Length == 2)
            SceneManager.LoadScene(words[1]);
        else
            Console.WriteLine("Unknown command: " + command);
    }
    catch (Exception error) when (error is FormatException || error is ArgumentException)
    {
        Console.WriteLine("Bad value in \"" + command + "\": " + error.Message);
    }
    // Every command, even a bad one, ends with this frame, which is why wait subtracts one: wait 1
    // runs 1 / 0.02 = 50 frames, 49 in the wait and this one.
    Engine.RunFrames(1);
}
