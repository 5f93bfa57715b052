using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's clock, input and render settings are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the weather system in the example's scene, frame by frame, as the example joins it.
/// </summary>
public class WeatherSystemTests
{
    private static UniStormWeatherSystem_JS Scene(int month = 3)
    {
        var weather = Example.BuildScene(month);
        weather.Start();
        return weather;
    }

    private static void Run(UniStormWeatherSystem_JS weather, int frames)
    {
        for (var i = 0; i < frames; i++)
            Example.Frame(weather);
    }

    /// <summary>
    /// Puts the clock just before midnight and runs until the day rolls over.
    /// </summary>
    private static void Midnight(UniStormWeatherSystem_JS weather)
    {
        // One frame adds FrameStep / dayLength, about 0.000139 of a day, so from 0.9999 the day
        // rolls over on the first frame. The ten-frame limit ends the loop even if dayCounter
        // never changes.
        var day = weather.dayCounter;
        weather.startTime = 0.9999f;
        for (var i = 0; i < 10 && weather.dayCounter == day; i++)
            Example.Frame(weather);
    }

    private static Renderer RendererOf(GameObject gameObject)
    {
        return gameObject.GetComponent<Renderer>();
    }

    private static float Emission(GameObject gameObject)
    {
        return gameObject.GetComponent<ParticleEmitter>().maxEmission;
    }

    private static void AssertColor(Color expected, Color actual)
    {
        // Colours are compared to three decimal places, which absorbs float rounding from blends
        // and scaling.
        Assert.Equal(expected.r, actual.r, 3);
        Assert.Equal(expected.g, actual.g, 3);
        Assert.Equal(expected.b, actual.b, 3);
        Assert.Equal(expected.a, actual.a, 3);
    }

    [Fact]
    public void ClockAdvancesByDeltaTimeOverDayLengthUnlessStopped()
    {
        var weather = Scene();
        // 13.5 / 24 is 0.5625 of a day, which is 13:30. Two frames add 2 × (1/30) / 240 ≈ 0.00028
        // of a day, about 0.4 minutes, so the clock still reads 13:30.
        weather.startTime = 13.5f / 24f;
        Run(weather, 2);
        Assert.Equal(13, weather.hourCounter);
        Assert.Equal(30, weather.minuteCounter);
        Assert.Equal(13.5f / 24f + 2 * Example.FrameStep / weather.dayLength, weather.startTime, 6);

        weather.timeStopped = true;
        var stopped = weather.startTime;
        Run(weather, 30);
        Assert.Equal(stopped, weather.startTime);
    }

    [Fact]
    public void DayRolloverAdvancesTheCalendarIntoANewYear()
    {
        var weather = Scene(12);
        // On day 31 of December the midnight frame only lifts dayCounter to 32. The next frame
        // turns that into day 0 of month 1 in the next year, with the winter flag set.
        weather.dayCounter = 31;
        Midnight(weather);
        Assert.Equal(32, weather.dayCounter);
        Assert.True(weather.startTime < 0.001f);

        Example.Frame(weather);
        Assert.Equal(0, weather.dayCounter);
        Assert.Equal(1, weather.monthCounter);
        Assert.Equal(1, weather.yearCounter);
        Assert.True(weather.isWinter);
    }

    [Fact]
    public void SeasonFlagsFollowTheMonth()
    {
        // The array is indexed by month: months 1, 11 and 12 are winter, 2 to 4 spring, 5 to 7
        // summer and 8 to 10 fall. Index 0 is unused.
        var seasons = new[] { "", "winter", "spring", "spring", "spring", "summer", "summer", "summer", "fall",
            "fall", "fall", "winter", "winter" };
        for (var month = 0; month <= 12; month++)
        {
            var weather = Scene(month);
            // Setting summer first checks that flags which do not match are cleared. Month 0
            // matches no season and leaves the flag as it was, which is why "summer" is expected
            // there.
            weather.isSummer = true;
            Example.Frame(weather);
            var expected = month == 0 ? "summer" : seasons[month];
            Assert.Equal(expected == "spring", weather.isSpring);
            Assert.Equal(expected == "summer", weather.isSummer);
            Assert.Equal(expected == "fall", weather.isFall);
            Assert.Equal(expected == "winter", weather.isWinter);
        }
    }

    [Fact]
    public void EachMidnightDrawsTheSeasonsTemperature()
    {
        // Each entry gives a month and the inclusive range a midnight must draw from: spring
        // 45–59, summer 80–99, fall 40–59 and winter 15–39.
        var ranges = new[] { (3, 45, 59), (6, 80, 99), (9, 40, 59), (12, 15, 39) };
        foreach (var (month, low, high) in ranges)
        {
            var weather = Scene(month);
            for (var day = 0; day < 20; day++)
            {
                Midnight(weather);
                Assert.InRange(weather.temperature, low, high);
            }
        }
    }

    [Fact]
    public void StartPresetsSetTheTimeAndHideTheStarsForFiveSeconds()
    {
        // These are the startTime values for presets 1 to 4: 0.28 (about 6:43), 0.4162 (about
        // 9:59), 0.72 (about 17:17) and 0 (midnight).
        var presets = new[] { 0.28f, 0.4162f, 0.72f, 0f };
        for (var preset = 1; preset <= 4; preset++)
        {
            var weather = Example.BuildScene(3);
            weather.startTimeNumber = preset;
            weather.Start();
            Assert.Equal(presets[preset - 1], weather.startTime);

            // Only preset 4 shows the stars on the first frame. After 152 frames, about 5.07 s,
            // every preset shows them.
            Example.Frame(weather);
            Assert.Equal(preset == 4, RendererOf(weather.starSphere).enabled);
            Run(weather, 151);
            Assert.True(RendererOf(weather.starSphere).enabled);
        }
    }

    [Fact]
    public void SunTurnsWithTheDayAndShinesByTheFoldedDayFraction()
    {
        var weather = Scene();
        weather.weatherForecaster = 10;
        weather.startTime = 0;
        Example.Frame(weather);
        var midnight = weather.sun.transform.rotation;
        Assert.Equal(-Math.Sqrt(0.5), midnight.x, 4);
        Assert.Equal(Math.Sqrt(0.5), midnight.w, 4);

        weather.startTime = 0.25f;
        Example.Frame(weather);
        Assert.Equal(1, weather.sun.transform.rotation.w, 4);

        weather.timeStopped = true;
        weather.sunIntensity = 0.5f;
        // With time stopped, both 0.3 and 0.7 must give (0.3 − 0.1) × 0.5 = 0.1, so 0.7 is treated
        // the same as 1 − 0.7.
        foreach (var time in new[] { 0.3f, 0.7f })
        {
            weather.startTime = time;
            Run(weather, 2);
            Assert.Equal((0.3f - 0.1f) * 0.5f, weather.sun.intensity, 4);
        }
    }

    [Fact]
    public void SunIntensityIsHeldWithinZeroAndItsMaximum()
    {
        var weather = Scene();
        weather.weatherForecaster = 10;
        weather.startTime = 0.45f;
        // A value of 1.5 is cut to maxSunIntensity, which is 1 here, and −1 is cut to 0. At 0 the
        // script also switches off the sun, which was just enabled.
        weather.sunIntensity = 1.5f;
        Run(weather, 2);
        Assert.Equal(weather.maxSunIntensity, weather.sunIntensity);

        weather.sun.enabled = true;
        weather.sunIntensity = -1;
        Example.Frame(weather);
        Assert.Equal(0, weather.sunIntensity);
        Assert.False(weather.sun.enabled);
    }

    [Fact]
    public void SkyColoursAreNightColoursUntilFourThenBlendTowardDusk()
    {
        var weather = Scene();
        weather.timeStopped = true;
        var camera = weather.cameraThing.GetComponent<Camera>();
        var horizon = RendererOf(weather.horizonObject);

        // At 2:00 every colour must be the night colour unblended. At 5:00 the ambient light,
        // background, sun, fog and horizon must each sit exactly halfway between night and dusk.
        weather.startTime = 2f / 24f;
        Run(weather, 2);
        AssertColor(weather.NightAmbientLight, RenderSettings.ambientLight);
        AssertColor(weather.backgroundNightColor, camera.backgroundColor);
        AssertColor(weather.SunNight, weather.sun.color);
        AssertColor(weather.fogNightColor, RenderSettings.fogColor);
        AssertColor(weather.horizonNight, horizon.material.color);

        weather.startTime = 5f / 24f;
        Run(weather, 2);
        AssertColor(Color.Lerp(weather.NightAmbientLight, weather.DuskAmbientLight, 0.5f), RenderSettings.ambientLight);
        AssertColor(Color.Lerp(weather.backgroundNightColor, weather.backgroundDuskColor, 0.5f), camera.backgroundColor);
        AssertColor(Color.Lerp(weather.SunNight, weather.SunDusk, 0.5f), weather.sun.color);
        AssertColor(Color.Lerp(weather.fogNightColor, weather.fogDuskColor, 0.5f), RenderSettings.fogColor);
        AssertColor(Color.Lerp(weather.horizonNight, weather.horizonDusk, 0.5f), horizon.material.color);
    }

    [Fact]
    public void StarsShineFullAtNightAndFadeOutFromSixToEight()
    {
        var weather = Scene();
        weather.timeStopped = true;
        // This is captured once as the shared material, so the assertions only see the tint if the
        // script writes to that material rather than taking a copy through material.
        var stars = RendererOf(weather.starSphere).sharedMaterial;

        weather.startTime = 2f / 24f;
        Run(weather, 2);
        AssertColor(weather.starBrightness, stars.GetColor("_TintColor"));

        // startTime stays at 7:00 while time is stopped, so the fade is driven by frames passing,
        // not by the clock. It reaches a factor of 0.83 after 31 frames and alpha under 0.01 after
        // 211.
        weather.startTime = 7f / 24f;
        Run(weather, 31);
        AssertColor(weather.starBrightness * (1f - 0.17f), stars.GetColor("_TintColor"));
        Run(weather, 180);
        Assert.True(stars.GetColor("_TintColor").a < 0.01f);
    }

    [Fact]
    public void EachMidnightStepsTheMoonPhaseAndWrapsAfterEight()
    {
        var weather = Scene();
        // moonPhase1 appears twice so that the ninth midnight checks the wrap from phase 8 back to
        // 1.
        var phases = new[]
        {
            weather.moonPhase1, weather.moonPhase2, weather.moonPhase3, weather.moonPhase4, weather.moonPhase5,
            weather.moonPhase6, weather.moonPhase7, weather.moonPhase8, weather.moonPhase1
        };
        foreach (var phase in phases)
        {
            Midnight(weather);
            // At noon no colour band gives the moon a copy of its material.
            weather.startTime = 0.45f;
            Run(weather, 2);
            Assert.Same(phase, RendererOf(weather.moonObject).sharedMaterial);
        }
    }

    [Fact]
    public void CloudsAndStarsScrollWithTotalTime()
    {
        var weather = Scene();
        weather.cloudSpeed = 2;
        weather.heavyCloudSpeed = 3;
        weather.starMoveSpeed = 4;
        // Ninety frames of 1/30 s put Time.time at 3 s. Offsets are time × speed × 0.001: heavy
        // clouds get 3 × 3 × 0.001 = 0.009, light clouds 0.006 and stars 0.012. The mostly-cloudy
        // layer moves 0.003 a second whatever its speed setting.
        Run(weather, 90);
        var t = Time.time;
        Assert.Equal(3, t, 3);

        var heavy = RendererOf(weather.heavyClouds).sharedMaterial.mainTextureOffset;
        Assert.Equal(t * 3 * 0.001f, heavy.x, 6);
        Assert.Equal(t * 3 * 0.001f, heavy.y, 6);
        Assert.Equal(t * 3 * 0.001f, RendererOf(weather.heavyCloudsLayer1).sharedMaterial.mainTextureOffset.x, 6);
        Assert.Equal(t * 2 * 0.001f, RendererOf(weather.lightClouds1).sharedMaterial.mainTextureOffset.y, 6);
        Assert.Equal(t * 2 * 0.001f, RendererOf(weather.highClouds2).sharedMaterial.mainTextureOffset.y, 6);
        Assert.Equal(t * 0.003f, RendererOf(weather.mostlyCloudyClouds).sharedMaterial.mainTextureOffset.y, 6);
        Assert.Equal(t * 4 * 0.001f, RendererOf(weather.starSphere).sharedMaterial.mainTextureOffset.x, 6);
    }

    [Fact]
    public void HorizonToggleShowsAndHidesTheHorizon()
    {
        var weather = Scene();
        weather.horizonToggle = false;
        Example.Frame(weather);
        Assert.False(RendererOf(weather.horizonObject).enabled);

        weather.horizonToggle = true;
        Example.Frame(weather);
        Assert.True(RendererOf(weather.horizonObject).enabled);
    }

    [Fact]
    public void FogThickensUpToItsCapAndThinsBackToFogDensity()
    {
        var weather = Scene();
        // Type 1 thickens the fog from the first frame, and 300 frames later the fog is exactly
        // 0.0015, so it stops at that cap. Type 7 then brings it exactly back to fogDensity.
        weather.weatherForecaster = 1;
        Example.Frame(weather);
        Assert.True(RenderSettings.fogDensity > weather.fogDensity);
        Run(weather, 300);
        Assert.Equal(0.0015f, RenderSettings.fogDensity);

        weather.weatherForecaster = 7;
        Run(weather, 300);
        Assert.Equal(weather.fogDensity, RenderSettings.fogDensity);
    }

    [Fact]
    public void WarmLightRainRisesToItsCapsWithoutSnow()
    {
        var weather = Scene();
        weather.staticWeather = true;
        // At 33 degrees, type 2 gives rain rather than snow. 1500 frames (50 s) give emission time
        // to reach its cap and let the rain volume settle at 0.3.
        weather.temperature = 33;
        weather.weatherForecaster = 2;
        Run(weather, 1500);
        // The emitter takes each frame's step before the cap is applied.
        Assert.InRange(Emission(weather.rain), weather.maxLightRainIntensity, weather.maxLightRainIntensity + 0.3f);
        Assert.Equal(0.3f, weather.rainSound.GetComponent<AudioSource>().volume);
        Assert.True(Emission(weather.snow) <= 0);
    }

    [Fact]
    public void AtThirtyTwoOrBelowRainTypesGiveSnow()
    {
        // These are snow caps indexed by forecast type: type 2 reaches 400 and type 3 reaches 1000
        // within 6000 frames (200 s), while rain stays at or below 0.
        var caps = new[] { 0f, 0f, 400f, 1000f };
        foreach (var type in new[] { 2, 3 })
        {
            var weather = Scene();
            weather.timeStopped = true;
            weather.temperature = 32;
            weather.weatherForecaster = type;
            Run(weather, 6000);
            Assert.InRange(Emission(weather.snow), caps[type], caps[type] + 0.2f);
            Assert.True(Emission(weather.rain) <= 0);
        }
    }

    [Fact]
    public void OnlyTheWarmStormEnablesThunder()
    {
        // Fall at 33 degrees with type 3 turns thunder on. Each pair listed below, including type
        // 3 at 32, must turn it off again within its own frame.
        var weather = Scene(9);
        var thunder = weather.GetComponent<UniStormThunder_JS>();
        weather.temperature = 33;
        weather.weatherForecaster = 3;
        thunder.enabled = false;
        Example.Frame(weather);
        Assert.True(thunder.enabled);

        foreach (var (type, temperature) in new[] { (1, 33), (2, 33), (2, 32), (3, 32), (4, 33), (5, 33), (6, 33),
            (7, 33), (8, 33), (9, 33), (11, 33), (12, 33), (13, 33) })
        {
            weather.weatherForecaster = type;
            weather.temperature = temperature;
            thunder.enabled = true;
            Example.Frame(weather);
            Assert.False(thunder.enabled);
        }
    }

    [Fact]
    public void CloudyMakesHeavyCloudsOpaqueAndClearTypesShowOnlyTheirOwnLayer()
    {
        var weather = Scene();
        weather.staticWeather = true;
        var layers = new[]
        {
            weather.lightClouds1, weather.lightClouds2, weather.lightClouds3, weather.highClouds1, weather.highClouds2
        };
        // Type 9 makes the heavy clouds opaque and deactivates lightClouds1. Each of types 4 to 8
        // then fades them out and renders only layer type − 4: type 4 shows lightClouds1 and type
        // 8 shows highClouds2.
        for (var type = 4; type <= 8; type++)
        {
            weather.weatherForecaster = 9;
            Run(weather, 800);
            Assert.True(RendererOf(weather.heavyClouds).material.color.a >= 1f);
            Assert.True(RendererOf(weather.heavyClouds).enabled);
            Assert.False(weather.lightClouds1.active);

            weather.weatherForecaster = type;
            Run(weather, 800);
            Assert.True(RendererOf(weather.heavyClouds).material.color.a <= 0f);
            Assert.False(RendererOf(weather.heavyClouds).enabled);
            Assert.False(RendererOf(weather.heavyCloudsLayer1).enabled);
            for (var layer = 0; layer < layers.Length; layer++)
            {
                Assert.True(layers[layer].active);
                Assert.Equal(layer == type - 4, RendererOf(layers[layer]).enabled);
            }

            Assert.False(RendererOf(weather.mostlyCloudyClouds).enabled);
        }
    }

    [Fact]
    public void HeavyRainActsOnlyAtThirtyThreeAndAbove()
    {
        var weather = Scene();
        // At 32 degrees type 12 leaves rain at 0. At 33 it climbs 0.3 per frame, so 30 frames give
        // 30 × 0.3 = 9.
        weather.weatherForecaster = 12;
        weather.temperature = 32;
        Run(weather, 30);
        Assert.Equal(0, Emission(weather.rain));

        weather.temperature = 33;
        Run(weather, 30);
        Assert.Equal(30 * 0.3f, Emission(weather.rain), 3);
    }

    [Fact]
    public void FallingLeavesActOnlyInTheFall()
    {
        // With type 13, months 8 and 10 bring leaf emission to 6 within 200 frames, while months 7
        // and 11 leave it at 0.
        foreach (var (month, leaves) in new[] { (7, 0f), (8, 6f), (10, 6f), (11, 0f) })
        {
            var weather = Scene(month);
            weather.weatherForecaster = 13;
            Run(weather, 200);
            Assert.Equal(leaves, Emission(weather.windyLeaves));
        }
    }

    [Fact]
    public void RainAndLeavesStartFromZeroAfterTheWeatherLoweredThem()
    {
        var weather = Scene();
        weather.staticWeather = true;
        // After a full game day of 7200 frames, type 3 is forced through the prompt, with F12
        // opening it in the same frame, and rain must rise again. The second half does the same
        // for leaves, using code "003" (type 13).
        Run(weather, 7200);
        Prompt(weather, "03", KeyCode.F12);
        Run(weather, 300);
        Assert.True(Emission(weather.rain) > 0);

        weather = Scene(9);
        weather.staticWeather = true;
        weather.weatherForecaster = 3;
        Run(weather, 900);
        Prompt(weather, "003", KeyCode.F12);
        Run(weather, 300);
        Assert.True(Emission(weather.windyLeaves) > 0);
    }

    [Fact]
    public void AnHourlyDrawOnASeasonsChanceDrawsANewTypeOnceEnoughTimeHasPassed()
    {
        // Within 760 frames nothing changes. By 800 frames odds of 40 have drawn a new type, while
        // odds of 41 have not.
        foreach (var odds in new[] { 40, 41 })
        {
            var weather = Scene();
            // Spring's setting draws nothing, so the odds stay as set; winter's 40 is matched.
            weather.weatherChanceSpring = 50;
            weather.weatherOdds = odds;
            weather.weatherForecaster = 0;
            Run(weather, 760);
            Assert.Equal(0, weather.weatherForecaster);
            Run(weather, 40);
            Assert.Equal(odds == 40, weather.weatherForecaster != 0);
            Assert.InRange(weather.weatherForecaster, 0, 12);
        }
    }

    [Fact]
    public void SevenDaysForceAPickAndFourDaysOfRainDrawAnotherType()
    {
        var weather = Scene();
        // Type 0 holds for six midnights and the seventh forces type 2 or 3. Type 12 then holds
        // for three midnights and the fourth draws a type from 4 to 10.
        weather.weatherForecaster = 0;
        for (var day = 0; day < 6; day++)
            Midnight(weather);
        Assert.Equal(0, weather.weatherForecaster);
        Midnight(weather);
        Assert.InRange(weather.weatherForecaster, 2, 3);

        weather.weatherForecaster = 12;
        for (var day = 0; day < 3; day++)
            Midnight(weather);
        Assert.Equal(12, weather.weatherForecaster);
        Midnight(weather);
        Assert.InRange(weather.weatherForecaster, 4, 10);
    }

    [Fact]
    public void StaticWeatherStopsEveryAutomaticChange()
    {
        var weather = Scene();
        // This is the same setup that draws a new type by 800 frames, plus seven midnights that
        // would force one. With staticWeather set, type 12 must still stand.
        weather.staticWeather = true;
        weather.weatherChanceSpring = 50;
        weather.weatherOdds = 40;
        weather.weatherForecaster = 12;
        Run(weather, 800);
        for (var day = 0; day < 7; day++)
            Midnight(weather);
        Assert.Equal(12, weather.weatherForecaster);
    }

    [Fact]
    public void TimeSliderSetsTheTimeAndOpensOnlyWhenUseable()
    {
        var weather = Scene();
        // The slider is opened directly. The drag gives exactly 0.75 after the frame because OnGUI
        // sets it after Update has advanced the clock.
        weather.timeScrollBar = true;
        GUI.draggedSliderTo = 0.75f;
        Example.Frame(weather);
        Assert.Equal(0.75f, weather.startTime);

        // F12 shuts the open slider, two touches open it and three touches close it. Once
        // timeScrollBarUseable is false, F12 leaves it shut.
        Input.pressedKey = KeyCode.F12;
        Example.Frame(weather);
        Assert.False(weather.timeScrollBar);
        Input.touches = new Touch[2];
        Example.Frame(weather);
        Assert.True(weather.timeScrollBar);
        Input.touches = new Touch[3];
        Example.Frame(weather);
        Assert.False(weather.timeScrollBar);

        weather.timeScrollBarUseable = false;
        Input.pressedKey = KeyCode.F12;
        Example.Frame(weather);
        Assert.False(weather.timeScrollBar);
    }

    /// <summary>
    /// Does what the host hands the prompt in one frame and returns what the script printed.
    /// </summary>
    private static string Prompt(UniStormWeatherSystem_JS weather, string code, KeyCode key = KeyCode.None,
        int touches = 0)
    {
        var output = new StringWriter();
        var standard = Console.Out;
        Console.SetOut(output);
        Input.pressedKey = key;
        Input.touches = new Touch[touches];
        GUI.typedText = code;
        GUI.clickedButton = "Change";
        Example.Frame(weather);
        Console.SetOut(standard);
        return output.ToString();
    }

    [Fact]
    public void PromptCodesForceTheirTypes()
    {
        var weather = Scene();
        weather.staticWeather = true;
        // The codes are listed in type order: "01" to "09" give types 1 to 9, then "004", "001",
        // "002" and "003" give types 10 to 13.
        var codes = new[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "004", "001", "002", "003" };
        // F12 opens the prompt and the Change click forces type 3 in that same frame, printing
        // exactly one line. The prompt stays open, so the later calls need no key.
        Assert.Equal("Weather Forced: Tunder Storm/Snow Storm (Winter Only)" + Environment.NewLine,
            Prompt(weather, "03", KeyCode.F12));
        Assert.Equal(3, weather.weatherForecaster);
        for (var type = 1; type <= codes.Length; type++)
        {
            Assert.StartsWith("Weather Forced: ", Prompt(weather, codes[type - 1]));
            Assert.Equal(type, weather.weatherForecaster);
        }
    }

    [Fact]
    public void PromptOpensAndClosesByKeyAndTouchesAndIgnoresUnknownCodes()
    {
        var weather = Scene();
        weather.staticWeather = true;
        // F12 opens the prompt, but "3" is not a code and "" forces nothing, so nothing prints and
        // type 7 stays.
        Assert.Equal("", Prompt(weather, "3", KeyCode.F12));
        Assert.Equal("", Prompt(weather, ""));
        Assert.Equal(7, weather.weatherForecaster);

        // F12 now closes the open prompt. Two touches reopen it and "01" forces type 1, and three
        // touches close it again.
        Assert.Equal("", Prompt(weather, "01", KeyCode.F12));
        Assert.NotEqual("", Prompt(weather, "01", KeyCode.None, 2));
        Assert.Equal(1, weather.weatherForecaster);
        Assert.Equal("", Prompt(weather, "04", KeyCode.None, 3));

        // Opened earlier, the prompt closes once it is not useable, and F12 does not open it.
        Prompt(weather, "01", KeyCode.F12);
        weather.weatherCommandPromptUseable = false;
        Assert.Equal("", Prompt(weather, "04", KeyCode.F12));
        Assert.Equal(1, weather.weatherForecaster);
    }
}
