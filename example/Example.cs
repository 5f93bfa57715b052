using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for the weather system: builds the scene, calls Start, then Update and
/// OnGUI on each frame, and hands the user's input to the stand-in.
/// Usage: Example [HOURS] [MONTH] [CODE] [TIME]
/// </summary>
public static class Example
{
    /// <summary>
    /// Game time per frame, in seconds.
    /// </summary>
    public const float FrameStep = 1f / 30f;

    /// <summary>
    /// A missing argument takes its default, which is 24 hours and month 3. A non-numeric HOURS or
    /// MONTH makes int.Parse throw a FormatException before any scene is built.
    /// </summary>
    public static void Main(string[] args)
    {
        var hours = args.Length > 0 ? int.Parse(args[0]) : 24;
        var month = args.Length > 1 ? int.Parse(args[1]) : 3;
        var weather = BuildScene(month);
        weather.Start();

        // On the first frame the user opens the prompt and the slider with F12, types the code and
        // clicks Change, and drags the slider.
        if (args.Length > 2)
        {
            // Frame clears these after the first frame, so the code is entered once. Without the
            // F12 press the prompt would stay shut and the click would print and force nothing.
            Input.pressedKey = KeyCode.F12;
            GUI.typedText = args[2];
            GUI.clickedButton = "Change";
        }

        if (args.Length > 3)
            GUI.draggedSliderTo = float.Parse(args[3], CultureInfo.InvariantCulture);

        // This gives the frames per game hour: 240 s / 24 is 10 s an hour, and 10 s divided by
        // 1/30 s a frame is 300. Rounding keeps a float quotient just under 300 from being cut to
        // 299.
        var framesPerHour = (int) Math.Round(weather.dayLength / 24f / FrameStep);
        for (var frame = 1; frame <= hours * framesPerHour; frame++)
        {
            Frame(weather);
            if (frame % framesPerHour == 0)
                Console.WriteLine(Line(weather));
        }
    }

    /// <summary>
    /// The scene that UniStormWeatherSystem_JS needs, with its inspector values, starting in the
    /// given month.
    /// </summary>
    public static UniStormWeatherSystem_JS BuildScene(int month)
    {
        // The thunder sits on the weather script's own GameObject, which is where the script and
        // Line find it with GetComponent.
        var holder = new GameObject("UniStorm");
        var weather = holder.AddComponent<UniStormWeatherSystem_JS>();
        holder.AddComponent<UniStormThunder_JS>();

        // Each renderer gets a Material of its own, so colours and texture offsets set on one
        // object do not show on another.
        weather.starSphere = WithRenderer("starSphere");
        weather.horizonObject = WithRenderer("horizonObject");
        weather.moonObject = WithRenderer("moonObject");
        weather.lightClouds1 = WithRenderer("lightClouds1");
        weather.lightClouds2 = WithRenderer("lightClouds2");
        weather.lightClouds3 = WithRenderer("lightClouds3");
        weather.highClouds1 = WithRenderer("highClouds1");
        weather.highClouds2 = WithRenderer("highClouds2");
        weather.mostlyCloudyClouds = WithRenderer("mostlyCloudyClouds");
        weather.heavyClouds = WithRenderer("heavyClouds");
        weather.heavyCloudsLayer1 = WithRenderer("heavyCloudsLayer1");
        // These fields hold GameObjects, and the script and Line fetch the emitter, audio source
        // or camera from each one with GetComponent.
        weather.rain = With<ParticleEmitter>("rain");
        weather.snow = With<ParticleEmitter>("snow");
        weather.windyLeaves = With<ParticleEmitter>("windyLeaves");
        weather.rainSound = With<AudioSource>("rainSound");
        weather.windSound = With<AudioSource>("windSound");
        weather.windSnowSound = With<AudioSource>("windSnowSound");
        weather.cameraThing = With<Camera>("cameraThing");
        weather.sun = With<Light>("sun").GetComponent<Light>();
        // These are eight separate instances, so the tests can tell which phase the moon shows by
        // reference.
        weather.moonPhase1 = new Material();
        weather.moonPhase2 = new Material();
        weather.moonPhase3 = new Material();
        weather.moonPhase4 = new Material();
        weather.moonPhase5 = new Material();
        weather.moonPhase6 = new Material();
        weather.moonPhase7 = new Material();
        weather.moonPhase8 = new Material();

        // One game hour per 10 seconds.
        weather.dayLength = 240;
        weather.startTimeNumber = 1;
        weather.monthCounter = month;
        weather.temperature = 50;
        weather.weatherForecaster = 7;
        weather.weatherChanceSpring = 40;
        weather.weatherChanceSummer = 40;
        weather.weatherChanceFall = 40;
        weather.weatherChanceWinter = 40;
        weather.sunIntensity = 1;
        weather.maxSunIntensity = 1;
        // This is the clear-weather fog. The tests show fog thickening from it to 0.0015, three
        // times this value, and thinning back to it.
        weather.fogDensity = 0.0005f;
        // Without these two flags, F12 opens neither the prompt nor the slider.
        weather.weatherCommandPromptUseable = true;
        weather.timeScrollBarUseable = true;

        // The tests compare against these fields rather than fixed numbers, so the colours can be
        // changed without touching them.
        weather.NightAmbientLight = new Color(0.05f, 0.05f, 0.1f, 1f);
        weather.DuskAmbientLight = new Color(0.4f, 0.3f, 0.3f, 1f);
        weather.MorningAmbientLight = new Color(0.6f, 0.55f, 0.5f, 1f);
        weather.MiddayAmbientLight = new Color(0.8f, 0.8f, 0.8f, 1f);
        weather.backgroundNightColor = new Color(0f, 0f, 0.05f, 1f);
        weather.backgroundDuskColor = new Color(0.5f, 0.3f, 0.2f, 1f);
        weather.backgroundMorningColor = new Color(0.5f, 0.6f, 0.8f, 1f);
        weather.backgroundMiddayColor = new Color(0.4f, 0.6f, 1f, 1f);
        weather.SunNight = new Color(0.1f, 0.1f, 0.2f, 1f);
        weather.SunDusk = new Color(1f, 0.5f, 0.2f, 1f);
        weather.SunMorning = new Color(1f, 0.8f, 0.6f, 1f);
        weather.SunDay = new Color(1f, 1f, 0.9f, 1f);
        weather.horizonNight = new Color(0.02f, 0.02f, 0.06f, 1f);
        weather.horizonDusk = new Color(0.7f, 0.4f, 0.3f, 1f);
        weather.horizonMorning = new Color(0.7f, 0.7f, 0.8f, 1f);
        weather.horizonDay = new Color(0.6f, 0.7f, 0.9f, 1f);
        weather.fogNightColor = new Color(0.03f, 0.03f, 0.08f, 1f);
        weather.fogDuskColor = new Color(0.6f, 0.4f, 0.35f, 1f);
        weather.fogMorningColor = new Color(0.7f, 0.7f, 0.75f, 1f);
        weather.fogDayColor = new Color(0.75f, 0.8f, 0.85f, 1f);
        weather.starBrightness = new Color(0.9f, 0.9f, 1f, 1f);
        weather.moonFadeColor = new Color(1f, 0.9f, 0.7f, 1f);

        // A new scene starts the engine's clock and render settings afresh.
        Time.time = 0;
        // RenderSettings is static and outlives a scene, so without this line a scene built after
        // a foggy one would start with the old density.
        RenderSettings.fogDensity = weather.fogDensity;
        return weather;
    }

    /// <summary>
    /// One frame as the engine runs it, with the input the host gave for it, which is then cleared.
    /// </summary>
    public static void Frame(UniStormWeatherSystem_JS weather)
    {
        // The clock moves before Update, so Update sees this frame's deltaTime and the advanced
        // time.
        Time.deltaTime = FrameStep;
        Time.time += FrameStep;
        weather.Update();
        // OnGUI runs after Update, so anything it changes, such as a forced type or a dragged
        // time, is first seen by the next frame's Update.
        weather.OnGUI();

        // Clearing here makes every input a one-frame event, so a host that wants it again must
        // set it before each frame.
        Input.pressedKey = KeyCode.None;
        Input.touches = new Touch[0];
        GUI.draggedSliderTo = null;
        GUI.typedText = null;
        GUI.clickedButton = null;
    }

    private static GameObject With<T>(string name) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.AddComponent<T>();
        return gameObject;
    }

    private static GameObject WithRenderer(string name)
    {
        var gameObject = With<Renderer>(name);
        gameObject.GetComponent<Renderer>().sharedMaterial = new Material();
        return gameObject;
    }

    /// <summary>
    /// The first season flag that is set wins, checked in spring, summer, fall, winter order, and
    /// "none" appears when no flag is set. The invariant culture keeps dots as decimal marks, and
    /// fog gets five decimals because its values sit around 0.0005.
    /// </summary>
    private static string Line(UniStormWeatherSystem_JS weather)
    {
        var season = weather.isSpring ? "spring" : weather.isSummer ? "summer" : weather.isFall ? "fall" :
            weather.isWinter ? "winter" : "none";
        return string.Format(CultureInfo.InvariantCulture,
            "{0}/{1}/{2} {3:00}:{4:00} {5} temp {6} weather {7} sun {8:0.00} {9} rain {10:0.#} snow {11:0.#} " +
            "volumes rain {12:0.00} wind {13:0.00} windSnow {14:0.00} fog {15:0.00000} thunder {16} moon {17}",
            weather.dayCounter, weather.monthCounter, weather.yearCounter, weather.hourCounter,
            weather.minuteCounter, season, weather.temperature, weather.weatherForecaster,
            weather.sun.intensity, weather.sun.enabled ? "on" : "off",
            weather.rain.GetComponent<ParticleEmitter>().maxEmission,
            weather.snow.GetComponent<ParticleEmitter>().maxEmission,
            weather.rainSound.GetComponent<AudioSource>().volume,
            weather.windSound.GetComponent<AudioSource>().volume,
            weather.windSnowSound.GetComponent<AudioSource>().volume, RenderSettings.fogDensity,
            weather.GetComponent<UniStormThunder_JS>().enabled ? "on" : "off", weather.moonPhaseCalculator);
    }
}
