using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Z;

// The stand-in engine is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, SDK stand-ins and saved values, and reads what they print.
/// </summary>
public abstract class AdsTest : IDisposable
{
    static readonly Regex AdShownOrHidden = new Regex(@"^\[(AdMob|UnityAds|AppLovin|Chartboost|AdColony|StartApp)\] .*(shown|hidden)");
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected AdsTest()
    {
        Engine.Reset();
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "ads-test-" + Guid.NewGuid() + ".json");
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.FilePath);
        Engine.Reset();
    }

    /// <summary>Starts the manager as a scene does, with settings changed first, and runs the frames that load the ads.</summary>
    protected static AdsManager StartAds(Action<ZSettings> settings = null, int frames = 2)
    {
        settings?.Invoke(ZSettings.Instance);
        AdsManager manager = AdsManager.Instance;
        Engine.RunFrames(frames);
        return manager;
    }

    protected static AdsOnClick Buttons()
    {
        return new GameObject("Buttons").AddComponent<AdsOnClick>();
    }

    protected static void Wait(float seconds)
    {
        Engine.RunFrames((int)Math.Round(seconds / Time.deltaTime));
    }

    protected string[] Lines()
    {
        return output.ToString().Split(Environment.NewLine);
    }

    /// <summary>What the SDK stand-ins showed or hid since the last call.</summary>
    protected List<string> Shown()
    {
        List<string> shown = Lines().Where(line => AdShownOrHidden.IsMatch(line)).ToList();
        output.GetStringBuilder().Clear();
        return shown;
    }
}
