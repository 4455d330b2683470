// Plays Unity's part for a person: makes the buttons, starts the ads manager and runs one frame after
// each command read from standard input, until the input ends.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Z;

var buttons = new GameObject("Buttons").AddComponent<AdsOnClick>();
_ = AdsManager.Instance;
Engine.RunFrames(1);

var objects = new Dictionary<string, GameObject>();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    try
    {
        MethodInfo button = typeof(AdsOnClick).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (button != null && words.Length == 1)
            button.Invoke(buttons, null);
        else if (words[0] == "enable" && words.Length == 5 && Type.GetType(words[1] + ", Z.AdsManager") is Type type)
        {
            if (!objects.TryGetValue(words[1], out var carrier))
            {
                carrier = objects[words[1]] = new GameObject(words[1]);
                carrier.SetActive(false);
                carrier.AddComponent(type);
            }
            carrier.SetActive(false);
            Component component = (Component)carrier.GetComponent<MonoBehaviour>();
            type.GetField("_InterstitialAds").SetValue(component, Enum.Parse<InterstitialAds>(words[2]));
            type.GetField("_BannerAds").SetValue(component, Enum.Parse<BannerAds>(words[3]));
            type.GetField("_NativeAds").SetValue(component, Enum.Parse<NativeAds>(words[4]));
            carrier.SetActive(true);
        }
        else if (words[0] == "disable" && words.Length == 2 && objects.ContainsKey(words[1]))
            objects[words[1]].SetActive(false);
        else if (words[0] == "wait" && words.Length == 2)
            Engine.RunFrames((int)Math.Ceiling(float.Parse(words[1]) / Time.deltaTime) - 1);
        else if (line.Trim() == "ads on" || line.Trim() == "ads off")
            AdsManager.Instance.EnableAds = words[1] == "on";
        else if (line.Trim() == "rewarded")
            AdsManager.Instance.RewardedAdsManager.ShowVideo(rewarded => Console.WriteLine("Rewarded video result: " + rewarded));
        else if (words[0] == "scene" && words.Length == 2)
            SceneManager.LoadScene(words[1]);
        else
            Console.WriteLine("Unknown command: " + line);
    }
    catch (Exception error) when (error is FormatException || error is ArgumentException)
    {
        Console.WriteLine("Bad value in \"" + line + "\": " + error.Message);
    }
    Engine.RunFrames(1);
}
