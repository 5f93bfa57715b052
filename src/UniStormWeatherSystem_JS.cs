/*
 * Drives a day-night clock, a calendar and a weather state from one component. Each Update
 * advances startTime by Time.deltaTime / dayLength and derives hour, minute, day, month, year,
 * season, temperature and moon phase from it. It then blends lighting, fog, camera, horizon and
 * star colours by time of day. The weather is a single integer, weatherForecaster, set by random
 * rolls, by day counters or by a code typed into the OnGUI prompt. Update calls WeatherForecaster
 * once per frame whenever monthCounter is at least 1, and that method moves shared fade and
 * intensity fields a step toward the chosen state's targets. Those fields persist and are stepped
 * rather than set, so a weather change appears as a gradual blend from whatever the previous state
 * left behind.
 */
using System;
using UnityEngine;

/// <summary>
/// A MonoBehaviour whose public fields are filled in the Inspector: scene objects (cloud layers,
/// sun, moon, emitters, sound sources) and colour keys that the per-frame code writes into. The
/// references that Update and WeatherForecaster use are read without null checks, so each must be
/// assigned. The same GameObject must also carry a UniStormThunder_JS component, because every
/// weather branch sets its enabled flag through GetComponent.
/// </summary>
[Serializable]
public class UniStormWeatherSystem_JS : MonoBehaviour
{
    /// <summary>
    /// Minute within the hour, recomputed every frame from Hour. Update first stores whole minutes
    /// since midnight and reduces that to 0..59 further down; for example, Hour 13.5 gives 810, and
    /// 810 modulo 60 gives 30.
    /// </summary>
    public int minuteCounter;
    /// <summary>
    /// Whole hour copied from Hour at the top of Update, so it shows the value from the previous
    /// frame's clock step.
    /// </summary>
    public int hourCounter;
    /// <summary>
    /// Advanced once per in-game midnight. On reaching 32 it wraps by modulo 32 to 0 and
    /// monthCounter advances, so every month has the same length.
    /// </summary>
    public int dayCounter;
    /// <summary>
    /// Selects the season and the temperature range: 2–4 spring, 5–7 summer, 8–10 autumn, and 1 or
    /// 11 and above winter. Above 12 it wraps back to 1 and the year advances. At 0 no season
    /// matches, so WeatherForecaster is not called and the weather stays frozen.
    /// </summary>
    public int monthCounter;
    public int yearCounter;
    /// <summary>
    /// Rolled at each midnight from a range for the current season; winter gives 15–39, because
    /// Random.Range with ints excludes its maximum. States 2 and 3 choose snow at 32 or below and
    /// rain at 33 or above, so after the first midnight snow can only occur in winter months.
    /// </summary>
    public int temperature;
    /// <summary>
    /// Real seconds for one full in-game day. With 600, startTime rises by 1/600 per second and the
    /// clock passes 24 hours in ten minutes. Values from 0 to 15 also make every weather branch
    /// snap fade to its end value instead of easing it.
    /// </summary>
    public float dayLength;
    /// <summary>
    /// Scaled by 0.001 into a texture-offset rate per second for the light and high cloud layers. A
    /// value of 1 moves their texture one full tile every 1000 seconds.
    /// </summary>
    public float cloudSpeed;
    public float heavyCloudSpeed;
    /// <summary>
    /// When true, startTime stops advancing, which freezes the clock, the sun and the colour bands.
    /// Weather easing and cloud scrolling continue.
    /// </summary>
    public bool timeStopped;
    /// <summary>
    /// When true, the random roll, the seven-day storm rule and the four-day change rule are all
    /// skipped. The command prompt can still set a weather state.
    /// </summary>
    public bool staticWeather;
    public bool realWordSunPosistion = true;
    /// <summary>
    /// Shows the OnGUI slider that writes startTime directly. It is toggled by F12 and by touch
    /// gestures when timeScrollBarUseable is on.
    /// </summary>
    public bool timeScrollBar;
    public bool horizonToggle = true;
    public bool dynamicSnowEnabled = true;
    /// <summary>
    /// Gates the F12 and touch toggles for the prompt. While it is off, Update also forces the
    /// prompt closed on every frame.
    /// </summary>
    public bool weatherCommandPromptUseable;
    public bool timeScrollBarUseable;
    /// <summary>
    /// Fraction of the day: 0 at midnight, 0.25 at 06:00 and 0.5 at noon, with Hour equal to
    /// startTime × 24. It may pass 1 briefly at the end of a day before the midnight rollover sets
    /// it back to 0.
    /// </summary>
    public float startTime;
    public float moonPhaseChangeTime;
    /// <summary>
    /// Current weather state. WeatherForecaster has branches for 1–9 and 11–13; state 12 acts only
    /// at 33 degrees or above, and state 13 only in months 8–10. Any other value leaves every
    /// weather field untouched, so the previous state's look stays on screen.
    /// </summary>
    public int weatherForecaster;
    public int weatherForecasterStart;
    /// <summary>
    /// Text held by the prompt's TextField. It is compared with the code strings when the Change
    /// button is pressed.
    /// </summary>
    private string stringToEdit = "0";
    private float SnowAmount;
    /// <summary>
    /// Multiplier for sun.intensity. Each weather branch nudges it by 0.005 per frame, and Update
    /// clamps it to 0..maxSunIntensity. Reaching 0 also switches the sun light off.
    /// </summary>
    public float sunIntensity;
    public float maxSunIntensity;
    /// <summary>
    /// Tilts the sun's rotation axis, which is Vector3.right plus Vector3.up × sunAngle × 0.1. With
    /// 0 the sun turns about the x axis only.
    /// </summary>
    public float sunAngle;
    /// <summary>
    /// Ambient keys blended by time-of-day band: night below timeOfDay 4, night to dusk between 4
    /// and 6, dusk to morning between 6 and 8, morning to midday between 8 and 10. Because
    /// timeOfDay mirrors around noon, each band covers one morning and one evening interval; for
    /// example, 4–6 covers 04:00–06:00 and 18:00–20:00.
    /// </summary>
    public Color MorningAmbientLight;
    public Color MiddayAmbientLight;
    public Color DuskAmbientLight;
    public Color NightAmbientLight;
    /// <summary>
    /// Camera background keys, blended with the same bands and factors as the ambient colours.
    /// </summary>
    public Color backgroundNightColor;
    public Color backgroundDuskColor;
    public Color backgroundMorningColor;
    public Color backgroundMiddayColor;
    public Color SunMorning;
    public Color SunDay;
    public Color SunDusk;
    public Color SunNight;
    public Color horizonMorning;
    public Color horizonDay;
    public Color horizonDusk;
    public Color horizonNight;
    public Color fogMorningColor;
    public Color fogDayColor;
    public Color fogDuskColor;
    public Color fogNightColor;
    public float fogDensity;
    public Material SkyBoxMaterial1;
    public Material SkyBoxMaterial2;
    public Color MorningSkyboxTint;
    public Color MiddaySkyboxTint;
    public Color DuskSkyboxTint;
    public Color NightSkyboxTint;
    /// <summary>
    /// Its material scrolls horizontally at starMoveSpeed × 0.001 per second and is tinted by
    /// starBrightness × fadeStars. With start presets 1–3 its renderer is hidden for the first
    /// startTimeTimer seconds.
    /// </summary>
    public GameObject starSphere;
    public Color starBrightness;
    public GameObject moonObject;
    public GameObject horizonObject;
    /// <summary>
    /// Advanced once per in-game midnight. Values 1–8 select moonPhase1 to moonPhase8, and 9 wraps
    /// straight back to 1, so the moon cycles through eight materials every eight days. At 0 the
    /// moon's material is left as it is.
    /// </summary>
    public int moonPhaseCalculator;
    public float moonFadeOutTime;
    public float moonFadeInTime;
    public Color moonFadeColor;
    public Material moonPhase1;
    public Material moonPhase2;
    public Material moonPhase3;
    public Material moonPhase4;
    public Material moonPhase5;
    public Material moonPhase6;
    public Material moonPhase7;
    public Material moonPhase8;
    public Material moonPhase9;
    public GameObject lightClouds1;
    public GameObject lightClouds2;
    public GameObject lightClouds3;
    public GameObject highClouds1;
    public GameObject highClouds2;
    public GameObject mostlyCloudyClouds;
    public GameObject heavyClouds;
    public GameObject heavyCloudsLayer1;
    /// <summary>
    /// Caps reached by the rain and snow branches. Light rain and light snow stop at the 400 values
    /// and storms at the 1000 values; the mist caps limit minFogIntensity.
    /// </summary>
    public float maxLightRainIntensity = 400f;
    public float maxLightRainMistCloudsIntensity = 4f;
    public float maxStormRainIntensity = 1000f;
    public float maxStormMistCloudsIntensity = 15f;
    public float maxLightSnowIntensity = 400f;
    public float maxSnowStormIntensity = 1000f;
    public GameObject rain;
    public GameObject snow;
    public GameObject butterflies;
    public GameObject mistCloud;
    public GameObject windyLeaves;
    public GameObject snowObject;
    public Light sun;
    public Light moon;
    public GameObject rainSound;
    public GameObject windSound;
    public GameObject windSnowSound;
    /// <summary>
    /// Object whose Camera component receives the blended background colour, so it must carry a
    /// Camera.
    /// </summary>
    public GameObject cameraThing;
    /// <summary>
    /// Start preset read by Start. Values 1, 2 and 3 set startTime to 0.28, 0.4162 and 0.72, about
    /// 06:43, 09:59 and 17:17, and 4 starts at midnight. For presets 1–3, Update sets this to 0
    /// once the star-hiding timer runs out.
    /// </summary>
    public int startTimeNumber;
    private float random;
    private float random2;
    private int sunRotate;
    private float fadeHorizonController;
    private float fadeHorizon;
    private float stormClouds;
    /// <summary>
    /// fade drives the heavyClouds alpha within 0..1 and fade2 the heavyCloudsLayer1 alpha within
    /// 0..0.25. Cloudy and rainy branches raise both by 0.04 per second, taking 25 s for fade to go
    /// from 0 to 1. Clear branches lower them by 0.04 and 0.01 per second, so both reach 0 about 25
    /// s after starting from their caps.
    /// </summary>
    private float fade;
    private float fade2;
    private float butterfliesFade;
    private float windyLeavesFade;
    private float fadeStormClouds;
    /// <summary>
    /// Multiplier on starBrightness for the star tint. The time-of-day bands keep it within 0..1.
    /// </summary>
    private float fadeStars;
    private float time;
    private float sunShaftFade;
    private float fadeCloudsNight;
    private float windControl;
    private float windControlUp;
    private float clearClouds;
    private float windSnowSoundHandler;
    private float dynamicSnowFade;
    private bool overrideFog;
    /// <summary>
    /// Grows by 0.5 per real second. The random weather roll may fire only once it reaches 13, and
    /// a roll refills it to a whole number from 0 to 6, so the next roll waits between 14 and 26
    /// seconds.
    /// </summary>
    private float stormCounter;
    /// <summary>
    /// Counts midnights. At 7, unless staticWeather is set, the weather is forced to state 2 or 3
    /// and the count restarts.
    /// </summary>
    private int forceStorm;
    /// <summary>
    /// Counts midnights that pass while the weather is 2, 3 or 12. At 4, unless staticWeather is
    /// set, a state from 4 to 10 is drawn and the count restarts.
    /// </summary>
    private int changeWeather;
    /// <summary>
    /// Prompt codes are compared as exact strings, so "1" does not match "01". States 1–9 use the
    /// two-digit codes, and the three-digit codes below map to states 11, 12, 13 and 10 in that
    /// order.
    /// </summary>
    private string foggy = "01";
    private string lightRain_lightSnow = "02";
    private string rainStorm_snowStorm = "03";
    private string partlyCloudy1 = "04";
    private string partlyCloudy2 = "05";
    private string partlyCloudy3 = "06";
    private string clear1 = "07";
    private string clear2 = "08";
    private string cloudy = "09";
    private string mostlyCloudy = "001";
    private string heavyRain = "002";
    private string fallLeaves = "003";
    private string butterfliesSummer = "004";
    /// <summary>
    /// Shows the code TextField and Change button in OnGUI.
    /// </summary>
    private bool commandPromptActive;
    /// <summary>
    /// Emission rates and mist values that the weather branches step each frame and clamp. The rain
    /// and snow values go to both minEmission and maxEmission of their emitters, which gives a
    /// fixed particle rate.
    /// </summary>
    private float minRainIntensity;
    private float minFogIntensity;
    private float minSnowIntensity;
    private float minSnowFogIntensity;
    /// <summary>
    /// Distance of startTime from midnight, within 0..0.5: startTime itself up to noon and 1 −
    /// startTime after it. For example, 0.75 (18:00) gives 0.25, the same value as 06:00.
    /// </summary>
    private float dayFractionFromMidnight;
    private float lockAxisZ;
    private float lockAxisY;
    /// <summary>
    /// Clock hour as a float from 0 to 24, set from startTime near the end of Update. The midnight
    /// check and the derived counters earlier in Update read the previous frame's value.
    /// </summary>
    private float Hour;
    private float minuteCounterCalculator;
    private float yearCounterCalculator;
    private float cloudSpeedY;
    private float cloudSpeedHighY;
    public object globalFogColor;
    /// <summary>
    /// Mirrored hour from 0 to 12 that selects the colour band.
    /// </summary>
    private float timeOfDay;
    /// <summary>
    /// Random draw made once per in-game hour, at minute 59. A new state is chosen only when the
    /// draw equals the lower bound of its range: 20 out of 20–99 is 1 chance in 80, and 80 out of
    /// 80–99 is 1 in 20. The draw keeps its value until the next one, so a match lets the weather
    /// change again each time stormCounter refills during that hour.
    /// </summary>
    public int weatherOdds;
    /// <summary>
    /// Per-season chance settings. Only 20, 40, 60 and 80 set a range for weatherOdds; any other
    /// value leaves weatherOdds unchanged during that season.
    /// </summary>
    public int weatherChanceSpring;
    public bool isSpring;
    public int weatherChanceSummer;
    public bool isSummer;
    public int weatherChanceFall;
    public bool isFall;
    public int weatherChanceWinter;
    public bool isWinter;
    /// <summary>
    /// Incremented on every frame whose minute is 59 and reset to 0 at minute 1. The odds draw runs
    /// while it equals 1; because the draw sits above the increment in Update, it happens on the
    /// frame after minute 59 is first seen.
    /// </summary>
    public int weatherUpdate;
    public bool weatherUpdateActive;
    /// <summary>
    /// Seconds for which the star sphere stays hidden after start with presets 1–3.
    /// </summary>
    private float startTimeTimer = 5f;
    /// <summary>
    /// Cloud and star speeds multiplied by 0.001, recomputed every frame before the texture offsets
    /// are set.
    /// </summary>
    public float cloudScrollSpeedCalculator;
    public float heavCloudScrollSpeedCalculator;
    public float starScrollSpeedCalculator;
    public float starMoveSpeed;

    /// <summary>
    /// Turns fog on, clears weatherUpdate and applies the startTimeNumber preset. Preset 4 leaves
    /// startTime at 0 and sets moonPhaseChangeTime instead. Any other preset keeps the startTime
    /// set in the Inspector.
    /// </summary>
    public virtual void Start()
    {
        RenderSettings.fog = true;
        weatherUpdate = 0;
        if (startTimeNumber == 1)
        {
            startTime = 0.28f;
            moonPhaseChangeTime = 0;
        }

        if (startTimeNumber == 2)
        {
            fadeStars = 0;
            startTime = 0.4162f;
            moonPhaseChangeTime = 0;
        }

        if (startTimeNumber == 3)
        {
            startTime = 0.72f;
            moonPhaseChangeTime = 0;
        }

        if (startTimeNumber == 4)
        {
            startTime = 0;
            moonPhaseChangeTime = 0.4165f;
        }
    }

    /// <summary>
    /// Runs one frame of the simulation in a fixed order: odds draw, cloud and star scrolling,
    /// calendar and season, input, midnight rollover, moon phase, sun rotation, minute wrap, random
    /// weather choice, then the clock step and the lighting bands. Several early steps read values
    /// written later in the method, so they see the previous frame's Hour, dayFractionFromMidnight,
    /// season flags and weatherUpdate. Reordering the steps shifts these one-frame lags.
    /// </summary>
    public virtual void Update()
    {
        // For presets 1–3 the star sphere is hidden until startTimeTimer runs out. Setting
        // startTimeNumber to 0 then ends the countdown and shows the renderer again. Preset 4
        // never hides it.
        if (startTimeNumber == 1 || startTimeNumber == 2 || startTimeNumber == 3)
        {
            startTimeTimer -= Time.deltaTime;
            starSphere.GetComponent<Renderer>().enabled = false;
            if (!(startTimeTimer > 0))
            {
                startTimeNumber = 0;
                starSphere.GetComponent<Renderer>().enabled = true;
            }
        }

        // Draws weatherOdds from chance..99 for the current season. The season flags used here are
        // the previous frame's, because they are set further down.
        if (weatherUpdate == 1 && isSpring)
        {
            if (weatherChanceSpring == 80)
                weatherOdds = UnityEngine.Random.Range(80, 100);

            if (weatherChanceSpring == 60)
                weatherOdds = UnityEngine.Random.Range(60, 100);

            if (weatherChanceSpring == 40)
                weatherOdds = UnityEngine.Random.Range(40, 100);

            if (weatherChanceSpring == 20)
                weatherOdds = UnityEngine.Random.Range(20, 100);
        }

        if (weatherUpdate == 1 && isSummer)
        {
            if (weatherChanceSummer == 80)
                weatherOdds = UnityEngine.Random.Range(80, 120);

            if (weatherChanceSummer == 60)
                weatherOdds = UnityEngine.Random.Range(60, 100);

            if (weatherChanceSummer == 40)
                weatherOdds = UnityEngine.Random.Range(40, 100);

            if (weatherChanceSummer == 20)
                weatherOdds = UnityEngine.Random.Range(20, 100);
        }

        if (weatherUpdate == 1 && isFall)
        {
            if (weatherChanceFall == 80)
                weatherOdds = UnityEngine.Random.Range(80, 100);

            if (weatherChanceFall == 60)
                weatherOdds = UnityEngine.Random.Range(60, 100);

            if (weatherChanceFall == 40)
                weatherOdds = UnityEngine.Random.Range(40, 100);

            if (weatherChanceFall == 20)
                weatherOdds = UnityEngine.Random.Range(20, 100);
        }

        if (weatherUpdate == 1 && isWinter)
        {
            if (weatherChanceWinter == 80)
                weatherOdds = UnityEngine.Random.Range(80, 100);

            if (weatherChanceWinter == 60)
                weatherOdds = UnityEngine.Random.Range(60, 100);

            if (weatherChanceWinter == 40)
                weatherOdds = UnityEngine.Random.Range(40, 100);

            if (weatherChanceWinter == 20)
                weatherOdds = UnityEngine.Random.Range(20, 100);
        }

        // The horizon renderer is shown or hidden on every frame to match horizonToggle.
        if (!horizonToggle)
            horizonObject.GetComponent<Renderer>().enabled = false;

        if (horizonToggle)
            horizonObject.GetComponent<Renderer>().enabled = true;

        // These counters use Hour from the previous frame. minuteCounter first holds whole minutes
        // since midnight (0..1440) and is reduced to 0..59 further down, while sunRotate keeps the
        // unreduced count.
        hourCounter = (int) Hour;
        stormCounter += Time.deltaTime *0.5f;
        minuteCounterCalculator = Hour * 60;
        minuteCounter = (int) minuteCounterCalculator;
        sunRotate = minuteCounter;

        cloudScrollSpeedCalculator = cloudSpeed * 0.001f;
        heavCloudScrollSpeedCalculator = heavyCloudSpeed * 0.001f;
        starScrollSpeedCalculator = starMoveSpeed * 0.001f;

        cloudSpeedY = 0.003f;
        cloudSpeedHighY = 0.0015f;

        // The offsets grow with Time.time rather than with the game clock, so the scrolling runs
        // at the same speed at any frame rate and continues while timeStopped is set.
        var highCloudSpeedX = Time.time * cloudScrollSpeedCalculator;
        var heavyCloudSpeedX = Time.time * heavCloudScrollSpeedCalculator;
        var heavyY = Time.time * cloudSpeedY;
        var starOffset = Time.time * starScrollSpeedCalculator;

        // Writing sharedMaterial changes the material used by every renderer that shares it, not a
        // per-object copy.
        heavyClouds.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(heavyCloudSpeedX,
            heavyCloudSpeedX);

        heavyCloudsLayer1.GetComponent<Renderer>().sharedMaterial.mainTextureOffset =
            new Vector2(heavyCloudSpeedX, 0);

        lightClouds1.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0, highCloudSpeedX);
        lightClouds2.GetComponent<Renderer>().sharedMaterial.mainTextureOffset =
            new Vector2(highCloudSpeedX, highCloudSpeedX);
        lightClouds3.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0, highCloudSpeedX);

        highClouds1.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0, highCloudSpeedX);
        highClouds2.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0, highCloudSpeedX);

        mostlyCloudyClouds.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(0, heavyY);
        starSphere.GetComponent<Renderer>().sharedMaterial.mainTextureOffset = new Vector2(starOffset, 0);

        // A day counter of 32 becomes 0 and the month advances.
        if (dayCounter >= 32)
        {
            dayCounter %= 32;
            monthCounter++;
        }

        // At most one season block matches a given month, and the one that matches calls
        // WeatherForecaster, so the weather eases exactly once per frame. At monthCounter 0
        // nothing matches and no weather step runs.
        if (monthCounter >= 2 && monthCounter <= 4)
        {
            isSpring = true;
            isSummer = false;
            isFall = false;
            isWinter = false;
            WeatherForecaster();
        }

        if (monthCounter >= 5 && monthCounter <= 7)
        {
            isSummer = true;
            isSpring = false;
            isFall = false;
            isWinter = false;
            WeatherForecaster();
        }

        if (monthCounter >= 8 && monthCounter <= 10)
        {
            isSummer = false;
            isSpring = false;
            isFall = true;
            isWinter = false;
            WeatherForecaster();
        }

        // Winter covers month 1 and every month from 11 up. This includes 13, which exists for the
        // rest of the frame after a day wrap until the month wrap below.
        if (monthCounter >= 11 || monthCounter >= 1 && monthCounter < 2)
        {
            isSummer = false;
            isSpring = false;
            isFall = false;
            isWinter = true;
            WeatherForecaster();
        }

        // Counts touches that are still in progress (not Ended or Canceled): two open the prompt
        // and three or more close it. The count is taken only when weatherCommandPromptUseable is
        // on, so otherwise the scroll bar's touch checks below see 0.
        var touch_count = 0;
        if (weatherCommandPromptUseable)
        {
            if (Input.GetKeyDown(KeyCode.F12))
                commandPromptActive = !commandPromptActive;
            foreach (var touch in Input.touches)
                if (!(touch.phase == TouchPhase.Ended) && !(touch.phase == TouchPhase.Canceled))
                    touch_count++;

            if (touch_count == 2)
                commandPromptActive = true;

            if (touch_count >= 3)
                commandPromptActive = false;
        }

        // When both flags are on, F12 toggles the prompt and the scroll bar together.
        if (timeScrollBarUseable)
        {
            if (Input.GetKeyDown(KeyCode.F12))
                timeScrollBar = !timeScrollBar;

            if (touch_count == 2)
                timeScrollBar = true;

            if (touch_count >= 3)
                timeScrollBar = false;
        }

        if (!weatherCommandPromptUseable)
            commandPromptActive = false;

        // Midnight rollover, triggered once the previous frame's Hour has reached 24. It resets
        // the clock to 0 and advances the day, storm, moon and temperature state. Setting
        // startTime to 0 discards any part of the last step that went past 1.
        if (!(Hour < 24))
        {
            startTime = 0;
            dayFractionFromMidnight = 0;
            Hour = 0;
            dayCounter++;
            forceStorm++;
            moonPhaseCalculator++;

            // Counts midnights spent in states 2, 3 or 12 toward the four-day change rule.
            if (weatherForecaster == 3 || weatherForecaster == 2 || weatherForecaster == 12)
                changeWeather++;

            // The top value of each range is excluded: spring gives 45–59, summer 80–99, autumn
            // 40–59 and winter 15–39. The month used here may already include an increment from
            // this frame's day wrap.
            if (monthCounter >= 2 && monthCounter <= 4)
                temperature = UnityEngine.Random.Range(45, 60);

            if (monthCounter >= 5 && monthCounter <= 7)
                temperature = UnityEngine.Random.Range(80, 100);

            if (monthCounter >= 8 && monthCounter <= 10)
                temperature = UnityEngine.Random.Range(40, 60);

            if (monthCounter >= 11 || monthCounter >= 1 && monthCounter < 2)
                temperature = UnityEngine.Random.Range(15, 40);
        }

        // The moon's material is reassigned on every frame from moonPhaseCalculator. At 0 or above
        // 9 it is left unchanged.
        if (moonPhaseCalculator == 1)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase1;

        if (moonPhaseCalculator == 2)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase2;

        if (moonPhaseCalculator == 3)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase3;

        if (moonPhaseCalculator == 4)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase4;

        if (moonPhaseCalculator == 5)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase5;

        if (moonPhaseCalculator == 6)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase6;

        if (moonPhaseCalculator == 7)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase7;

        if (moonPhaseCalculator == 8)
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase8;

        // 9 is folded back to 1 within the same frame, so phase 9 never shows and the cycle lasts
        // eight days.
        if (moonPhaseCalculator == 9)
        {
            moonPhaseCalculator = 1;
            moonObject.GetComponent<Renderer>().sharedMaterial = moonPhase1;
        }

        // The sun turns by startTime × 360 − 90 degrees about the axis (1, sunAngle × 0.1, 0).
        // That gives −90 at midnight, 0 at 06:00, 90 at noon and 180 at 18:00.
        if (!realWordSunPosistion)
            sun.transform.rotation =
                Quaternion.AngleAxis(startTime * 360 - 90, Vector3.right + Vector3.up * sunAngle * 0.1f);

        if (realWordSunPosistion)
        {
            sun.transform.rotation =
                Quaternion.AngleAxis(startTime * 360 - 90, Vector3.right + Vector3.up * sunAngle * 0.1f);
        }

        // Reduces the minutes-since-midnight count to 0..59 by taking the float calculator modulo
        // 60 and truncating.
        if (minuteCounter >= 60)
            minuteCounter = (int) (minuteCounterCalculator % 60);

        // Minute 59 normally spans several frames, which pushes weatherUpdate past 1 and limits
        // the draw to one frame per hour. If minute 59 lasts a single frame (dayLength below about
        // 24 s at 60 frames per second), weatherUpdate stays at 1 through minute 0, and a draw
        // happens on every frame of that minute.
        if (minuteCounter == 59)
            weatherUpdate++;

        if (minuteCounter == 1)
            weatherUpdate = 0;

        // Month 13 becomes 0 by modulo 13 and then 1, and the year advances.
        if (monthCounter > 12)
        {
            monthCounter %= 13;
            yearCounter++;
            monthCounter++;
        }

        // Random weather choice. Each of the four tests needs weatherOdds to equal a value that
        // some season's chance setting also holds, and stormCounter to have reached 13. A hit
        // draws a new state and refills stormCounter.
        if (!staticWeather)
        {
            if (weatherOdds == 20 && weatherChanceSpring == 20 || weatherOdds == 20 && weatherChanceSummer == 20 ||
                (weatherOdds == 20 && weatherChanceFall == 20 || weatherOdds == 20 && weatherChanceWinter == 20))
                if (!(stormCounter < 13))
                {
                    // Random.Range with ints excludes its maximum, so this yields states 1 to 12;
                    // 13 is never drawn here. The refill below gives 0 to 6.
                    weatherForecaster = UnityEngine.Random.Range(1, 13);
                    stormCounter = UnityEngine.Random.Range(0, 7);
                }

            if (weatherOdds == 40 && weatherChanceSpring == 40 || weatherOdds == 40 && weatherChanceSummer == 40 ||
                (weatherOdds == 40 && weatherChanceFall == 40 || weatherOdds == 40 && weatherChanceWinter == 40))
                if (!(stormCounter < 13))
                {
                    weatherForecaster = UnityEngine.Random.Range(1, 13);
                    stormCounter = UnityEngine.Random.Range(0, 7);
                }

            if (weatherOdds == 60 && weatherChanceSpring == 60 || weatherOdds == 60 && weatherChanceSummer == 60 ||
                (weatherOdds == 60 && weatherChanceFall == 60 || weatherOdds == 60 && weatherChanceWinter == 60))
                if (!(stormCounter < 13))
                {
                    weatherForecaster = UnityEngine.Random.Range(1, 13);
                    stormCounter = UnityEngine.Random.Range(0, 7);
                }

            if (weatherOdds == 80 && weatherChanceSpring == 80 || weatherOdds == 80 && weatherChanceSummer == 80 ||
                (weatherOdds == 80 && weatherChanceFall == 80 || weatherOdds == 80 && weatherChanceWinter == 80))
                if (!(stormCounter < 13))
                {
                    weatherForecaster = UnityEngine.Random.Range(1, 13);
                    stormCounter = UnityEngine.Random.Range(0, 7);
                }
        }

        // Hour and timeOfDay are captured before startTime advances, so they trail the clock by
        // one step.
        Hour = startTime * 24f;
        // dayFractionFromMidnight rises from 0 to 0.5 at noon and falls back, so timeOfDay runs
        // 0..12 and returns to 0. Each colour band below is therefore hit twice a day: 06:00 and
        // 18:00 both give timeOfDay 6. This line reads the dayFractionFromMidnight assigned on the
        // previous frame.
        timeOfDay = dayFractionFromMidnight * 24f;

        if (!timeStopped)
            startTime += Time.deltaTime / dayLength;

        // This uses the previous frame's dayFractionFromMidnight, which is assigned below. The 0.1
        // offset makes the result negative before 02:24 and after 21:36. At noon the result is
        // 0.4 × sunIntensity.
        sun.intensity = (dayFractionFromMidnight - 0.100f) * sunIntensity;

        // sunIntensity is kept within 0..maxSunIntensity here. Because sun.intensity was assigned
        // above, the clamped value reaches the light on the next frame. Switching the sun off at 0
        // is undone by the dusk-to-morning band and by the clear and partly cloudy branches, which
        // switch it back on.
        if (!(sunIntensity > 0))
        {
            sunIntensity = 0;
            sun.enabled = false;
        }

        if (!(sunIntensity < maxSunIntensity))
            sunIntensity = maxSunIntensity;

        // When startTime is exactly 0.5, neither branch runs and dayFractionFromMidnight keeps its
        // previous value.
        if (!(startTime >= 0.5f))
            dayFractionFromMidnight = startTime;

        if (!(startTime <= 0.5f))
            dayFractionFromMidnight = 1f - startTime;

        // Weekly storm rule: seven midnights after the last reset the weather becomes state 2 or
        // 3, even if it already is one. forceStorm keeps counting while staticWeather is on, so
        // turning staticWeather off can fire this rule on the next frame.
        if (forceStorm >= 7 && !staticWeather)
        {
            weatherForecaster = UnityEngine.Random.Range(2, 4);
            forceStorm = 0;
        }

        // After four midnights in a rainy state, a state from 4 to 10 is drawn, since Range
        // excludes 11. changeWeather also keeps its count while staticWeather is on.
        if (changeWeather >= 4 && !staticWeather)
        {
            weatherForecaster = UnityEngine.Random.Range(4, 11);
            changeWeather = 0;
        }

        // Night band, timeOfDay below 4 (before 04:00 or after 20:00). The night colours are
        // applied, the sun is switched off and the stars become fully visible. The star tint is
        // written before fadeStars is set to 1, so the first night frame uses the previous fade.
        if (!(timeOfDay >= 4))
        {
            RenderSettings.ambientLight = NightAmbientLight;

            cameraThing.GetComponent<Camera>().backgroundColor =
                Color.Lerp(backgroundNightColor, backgroundNightColor, timeOfDay / 2 - 2);

            sun.color = Color.Lerp(SunNight, SunNight, timeOfDay / 2 - 2);
            starSphere.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);

            RenderSettings.fogColor = Color.Lerp(fogNightColor, fogNightColor, timeOfDay / 2 - 2);

            horizonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(horizonNight, horizonNight, timeOfDay / 2 - 2);

            moonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(Color.white, Color.white, timeOfDay / 2 - 2);

            sun.enabled = false;
            fadeStars = 1f;
        }

        // Night-to-dusk band, timeOfDay strictly between 4 and 6. The factor timeOfDay / 2 − 2
        // maps 4..6 onto 0..1, so 05:00 or 19:00 gives timeOfDay 5 and a half-way blend. Stars
        // brighten at 0.14 per real second, taking about 7 seconds from 0 to full whatever
        // dayLength is.
        if (!(timeOfDay <= 4) && !(timeOfDay >= 6))
        {
            RenderSettings.ambientLight =
                Color.Lerp(NightAmbientLight, DuskAmbientLight, timeOfDay / 2 - 2);

            cameraThing.GetComponent<Camera>().backgroundColor =
                Color.Lerp(backgroundNightColor, backgroundDuskColor, timeOfDay / 2 - 2);

            sun.color = Color.Lerp(SunNight, SunDusk, timeOfDay / 2 - 2);

            RenderSettings.fogColor = Color.Lerp(fogNightColor, fogDuskColor, timeOfDay / 2 - 2);

            horizonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(horizonNight, horizonDusk, timeOfDay / 2 - 2);

            moonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(Color.white, moonFadeColor, timeOfDay / 2 - 2);

            fadeStars += Time.deltaTime * 0.14f;
            starSphere.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);

            if (!(fadeStars < 1f)) fadeStars = 1f;
        }

        // Dusk-to-morning band, timeOfDay strictly between 6 and 8, with factor timeOfDay / 2 − 3;
        // 07:00 gives 0.5. The sun is switched on here. Stars fade at 0.17 per real second,
        // reaching 0 from full in about 6 seconds.
        if (!(timeOfDay <= 6) && !(timeOfDay >= 8))
        {
            RenderSettings.ambientLight =
                Color.Lerp(DuskAmbientLight, MorningAmbientLight, timeOfDay / 2 - 3);

            cameraThing.GetComponent<Camera>().backgroundColor =
                Color.Lerp(backgroundDuskColor, backgroundMorningColor, timeOfDay / 2 - 3);

            sun.color = Color.Lerp(SunDusk, SunMorning, timeOfDay / 2 - 3);

            RenderSettings.fogColor = Color.Lerp(fogDuskColor, fogMorningColor, timeOfDay / 2 - 3);

            horizonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(horizonDusk, horizonMorning, timeOfDay / 2 - 3);

            sun.enabled = true;

            moonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(moonFadeColor, Color.white, timeOfDay / 2 - 3);

            fadeStars -= Time.deltaTime * 0.17f;
            starSphere.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);

            if (!(fadeStars > 0)) fadeStars = 0f;
        }

        // Morning-to-midday band, timeOfDay strictly between 8 and 10, with factor timeOfDay / 2 −
        // 4; stars are cleared outright. From timeOfDay 10 to 12 (10:00 to 14:00), and at exactly
        // 4, 6, 8 or 10, no band matches, so the colours from the last band frame stay in place.
        if (!(timeOfDay <= 8) && !(timeOfDay >= 10))
        {
            RenderSettings.ambientLight =
                Color.Lerp(MorningAmbientLight, MiddayAmbientLight, timeOfDay / 2 - 4);

            cameraThing.GetComponent<Camera>().backgroundColor =
                Color.Lerp(backgroundMorningColor, backgroundMiddayColor, timeOfDay / 2 - 4);

            sun.color = Color.Lerp(SunMorning, SunDay, timeOfDay / 2 - 4);
            starSphere.GetComponent<Renderer>().sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);

            RenderSettings.fogColor = Color.Lerp(fogMorningColor, fogDayColor, timeOfDay / 2 - 4);

            horizonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(horizonMorning, horizonDay, timeOfDay / 2 - 4);

            moonObject.GetComponent<Renderer>().material.color =
                Color.Lerp(Color.white, moonFadeColor, timeOfDay / 2 - 4);

            fadeStars = 0f;
        }
    }

    /// <summary>
    /// Moves the weather fields toward the targets of the state in weatherForecaster. Each branch
    /// steps shared fields, clamps them, writes cloud alphas, emission rates and sound volumes, and
    /// switches cloud layers and the thunder component. Nothing is reset on a state change, so each
    /// transition starts from what the previous state left. Many steps are per frame rather than
    /// per second: at 60 frames per second, minRainIntensity += 0.3 gains 18 per second and reaches
    /// the 400 light-rain cap in about 22 seconds.
    /// </summary>
    public virtual void WeatherForecaster()
    {
        // Fog: the heavy clouds fade in, rain and snow wind down, and RenderSettings.fogDensity
        // rises by 0.00017 per second up to 0.0015; no other branch raises it. The sun is switched
        // on once the mist value reaches 0 or fade passes 0.3.
        if (weatherForecaster == 1)
        {
            fade += Time.deltaTime *0.04f;
            fade2 += Time.deltaTime *0.04f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl += Time.deltaTime *0.01f;
            time += Time.deltaTime * 0.14f;
            sunShaftFade -= Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            sunIntensity -= 0.005f;
            overrideFog = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;

            // A gap of 0.001 below the 0.0015 cap closes in about 5.9 seconds.
            RenderSettings.fogDensity += 0.00017f * Time.deltaTime;

            if (!(RenderSettings.fogDensity < 0.0015f))
                RenderSettings.fogDensity = 0.0015f;

            // Color is a struct, so the colour is copied, its alpha is set and the copy is written
            // back. Reading Renderer.material gives that renderer its own material instance.
            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;
            heavyClouds.GetComponent<Renderer>().enabled = true;
            heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

            if (!(fade2 < 0.25f))
                fade2 = 0.25f;

            // Outside the snow branches dynamicSnowFade falls by 0.0095 per second, with a floor
            // of 0.25.
            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            // The emitters receive this frame's stepped values; the floors below keep the stored
            // values from going under 0 before the next step.
            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            // Sounds fade at fixed rates per second: 0.07 for rain and 0.04 for both winds. A rain
            // sound at full volume goes silent in about 14 seconds.
            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            // Thunder is switched off here; only the warm branch of state 3 switches it on.
            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
            {
                minFogIntensity = 0f;
                sun.enabled = true;
            }

            if (!(fade < 0.5f))
                sun.enabled = true;

            // Once the heavy clouds are fully opaque, the light and high cloud objects are
            // deactivated. States 4–8 and 13 reactivate them.
            if (!(fade < 1))
            {
                fade = 1f;
                lightClouds1.active = false;
                lightClouds2.active = false;
                lightClouds3.active = false;
                highClouds1.active = false;
                highClouds2.active = false;
            }

            if (!(fade < 0.3f))
                sun.enabled = true;

            if (!(time < 1))
                time = 1f;

            // With dayLength from 0 to 15, fade is held at 1, so from the next frame the clouds
            // show at full strength instead of building up over 25 seconds.
            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 1f;
        }


        // Light precipitation: snow at 32 degrees or below and rain at 33 or above. temperature is
        // an int, so exactly one of the two branches runs.
        if (weatherForecaster == 2)
        {
            // Light snow: emission rises by 0.1 per frame up to maxLightSnowIntensity, mist
            // clears, and dynamicSnowFade grows by 0.0008 per second up to 0.59. The sun goes off
            // once fade reaches 0.4. At 60 frames per second the default cap of 400 is reached in
            // about 67 seconds.
            if (temperature <= 32)
            {
                fade += Time.deltaTime *0.04f;
                fade2 += Time.deltaTime *0.04f;
                butterfliesFade -= 0.04f;
                windyLeavesFade -= 0.04f;
                fadeHorizonController += Time.deltaTime *0.04f;
                fadeStormClouds += Time.deltaTime *0.04f;
                time += Time.deltaTime * 0.0014f;
                windControlUp += 1f;
                sunIntensity -= 0.005f;
                sunShaftFade -= Time.deltaTime * 0.14f;
                minRainIntensity -= 0.1f;
                minSnowIntensity += 0.1f;
                minFogIntensity -= 0.008f;
                minSnowFogIntensity += 0.008f;
                stormClouds += Time.deltaTime *0.011f;
                windSnowSoundHandler += Time.deltaTime * 0.01f;
                dynamicSnowFade += Time.deltaTime * 0.0008f;

                var color = heavyClouds.GetComponent<Renderer>().material.color;
                color.a = fade;
                heavyClouds.GetComponent<Renderer>().material.color = color;

                var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
                color2.a = fade2;
                heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;
                heavyClouds.GetComponent<Renderer>().enabled = true;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

                if (!(fade2 < 0.25f))
                    fade2 = 0.25f;

                if (!(dynamicSnowFade < 0.59f))
                    dynamicSnowFade = 0.59f;

                if (!(butterfliesFade > 0))
                    butterfliesFade = 0f;

                if (!(windyLeavesFade > 0))
                    windyLeavesFade = 0f;

                snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
                snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
                rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
                rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

                windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
                windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

                // Outside fog, density falls by 0.00012 per second until it meets the fogDensity
                // field, so a gap of 0.001 closes in about 8.3 seconds.
                RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

                if (!(RenderSettings.fogDensity > fogDensity))
                    RenderSettings.fogDensity = fogDensity;

                rainSound.GetComponent<AudioSource>().volume =
                    rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

                windSnowSound.GetComponent<AudioSource>().volume =
                    windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

                windSound.GetComponent<AudioSource>().volume =
                    windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

                if (!(windSnowSoundHandler < 0.5f))
                    windSnowSoundHandler = 0.5f;

                GetComponent<UniStormThunder_JS>().enabled = false;

                if (!(minRainIntensity > 0))
                    minRainIntensity = 0f;

                if (!(minFogIntensity > 0))
                    minFogIntensity = 0f;

                if (!(minSnowIntensity < maxLightSnowIntensity))
                    minSnowIntensity = maxLightSnowIntensity;

                if (!(stormClouds < 0.55f))
                    stormClouds = 0.55f;

                if (!(fade < 0.4f))
                    sun.enabled = false;

                if (!(fade < 1))
                {
                    fade = 1f;
                    lightClouds1.active = false;
                    lightClouds2.active = false;
                    lightClouds3.active = false;
                    highClouds1.active = false;
                    highClouds2.active = false;
                }

                if (!(fadeStormClouds < 1))
                    fadeStormClouds = 1f;

                if (!(time < 1))
                    time = 1f;

                if (!(dayLength < 0) && !(dayLength > 15))
                    fade = 1f;
            }

            // Light rain: emission rises by 0.3 per frame up to maxLightRainIntensity, and mist by
            // 0.002 per frame up to maxLightRainMistCloudsIntensity. The rain sound rises by 0.01
            // per second with a cap of 0.3, taking 30 seconds from silence, while the wind sound
            // only has a floor of 0. The sun goes off once fade reaches 0.15, and time is capped
            // at 0.5.
            if (temperature >= 33)
            {
                fade += Time.deltaTime *0.04f;
                fade2 += Time.deltaTime *0.04f;
                butterfliesFade -= 0.04f;
                windyLeavesFade -= 0.04f;
                fadeStormClouds += Time.deltaTime *0.04f;
                fadeHorizon -= 0.4f;
                windControl += Time.deltaTime * 0.009f;
                time += Time.deltaTime * 0.14f;
                sunShaftFade -= Time.deltaTime * 0.14f;
                sunIntensity -= 0.005f;
                minRainIntensity += 0.3f;
                minFogIntensity += 0.002f;
                minSnowFogIntensity -= 0.024f;
                minSnowIntensity -= 0.1f;
                stormClouds += Time.deltaTime *0.011f;
                overrideFog = false;
                dynamicSnowFade -= Time.deltaTime * 0.0095f;

                var color = heavyClouds.GetComponent<Renderer>().material.color;
                color.a = fade;
                heavyClouds.GetComponent<Renderer>().material.color = color;

                var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
                color2.a = fade2;
                heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;
                heavyClouds.GetComponent<Renderer>().enabled = true;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

                if (!(fadeHorizon > 0))
                    fadeHorizon = 0f;

                if (!(fade2 < 0.25f))
                    fade2 = 0.25f;

                if (!(dynamicSnowFade > 0.25f))
                    dynamicSnowFade = 0.25f;

                if (!(butterfliesFade > 0))
                    butterfliesFade = 0f;

                if (!(windyLeavesFade > 0))
                    windyLeavesFade = 0f;

                snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
                snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
                rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
                rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

                windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
                windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

                RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

                if (!(RenderSettings.fogDensity > fogDensity))
                    RenderSettings.fogDensity = fogDensity;

                if (!(minSnowIntensity > 0))
                    minSnowIntensity = 0f;

                if (!(minSnowFogIntensity > 0))
                    minSnowFogIntensity = 0f;

                rainSound.GetComponent<AudioSource>().volume =
                    rainSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

                windSound.GetComponent<AudioSource>().volume =
                    windSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;


                windSnowSound.GetComponent<AudioSource>().volume =
                    windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

                GetComponent<UniStormThunder_JS>().enabled = false;

                if (!(stormClouds < 0.55f))
                    stormClouds = 0.55f;

                if (!(minRainIntensity < maxLightRainIntensity))
                    minRainIntensity = maxLightRainIntensity;

                if (!(minFogIntensity < maxLightRainMistCloudsIntensity))
                    minFogIntensity = maxLightRainMistCloudsIntensity;

                if (!(fade < 0.15f))
                    sun.enabled = false;

                if (!(fade < 1))
                {
                    fade = 1f;
                    lightClouds1.active = false;
                    lightClouds2.active = false;
                    lightClouds3.active = false;
                    highClouds1.active = false;
                    highClouds2.active = false;
                }

                if (!(fadeStormClouds < 1))
                    fadeStormClouds = 1f;

                if (!(windSound.GetComponent<AudioSource>().volume > 0))
                    windSound.GetComponent<AudioSource>().volume = 0f;

                if (!(rainSound.GetComponent<AudioSource>().volume < 0.3f))
                    rainSound.GetComponent<AudioSource>().volume = 0.3f;

                if (!(time < 0.5f))
                    time = 0.5f;

                if (!(dayLength < 0) && !(dayLength > 15))
                    fade = 1f;
            }
        }

        // Heavy precipitation, split by temperature in the same way as state 2.
        if (weatherForecaster == 3)
        {
            // Snowstorm: snow rises by 0.2 per frame up to maxSnowStormIntensity, the snow-wind
            // sound grows by 0.01 per second, and thunder stays off. This branch does not switch
            // the sun off.
            if (temperature <= 32)
            {
                fade += Time.deltaTime *0.04f;
                fade2 += Time.deltaTime *0.04f;
                butterfliesFade -= 0.04f;
                windyLeavesFade -= 0.04f;
                fadeHorizonController += Time.deltaTime *0.04f;
                fadeStormClouds += Time.deltaTime *0.04f;
                time += Time.deltaTime * 0.0014f;
                windControlUp += 1f;
                sunShaftFade -= Time.deltaTime * 0.14f;
                minRainIntensity -= 0.1f;
                minSnowIntensity += 0.2f;
                minFogIntensity -= 0.008f;
                minSnowFogIntensity += 0.01f;
                stormClouds += Time.deltaTime *0.011f;
                dynamicSnowFade += Time.deltaTime * 0.0012f;
                sunIntensity -= 0.005f;
                heavyClouds.GetComponent<Renderer>().enabled = true;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

                var color = heavyClouds.GetComponent<Renderer>().material.color;
                color.a = fade;
                heavyClouds.GetComponent<Renderer>().material.color = color;

                var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
                color2.a = fade2;
                heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

                if (!(fade2 < 0.25f))
                    fade2 = 0.25f;

                if (!(butterfliesFade > 0))
                    butterfliesFade = 0f;

                if (!(windyLeavesFade > 0))
                    windyLeavesFade = 0f;

                snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
                snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
                rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
                rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

                windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
                windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;


                RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

                if (!(RenderSettings.fogDensity > fogDensity))
                    RenderSettings.fogDensity = fogDensity;

                if (!(dynamicSnowFade < 0.59f))
                    dynamicSnowFade = 0.59f;

                rainSound.GetComponent<AudioSource>().volume =
                    rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

                windSnowSound.GetComponent<AudioSource>().volume =
                    windSnowSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

                windSound.GetComponent<AudioSource>().volume =
                    windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

                GetComponent<UniStormThunder_JS>().enabled = false;


                if (!(minRainIntensity > 0))
                    minRainIntensity = 0f;

                if (!(minFogIntensity > 0))
                    minFogIntensity = 0f;

                if (!(minSnowIntensity < maxSnowStormIntensity))
                    minSnowIntensity = maxSnowStormIntensity;

                if (!(stormClouds < 0.55f))
                    stormClouds = 0.55f;

                if (!(fade < 1))
                {
                    fade = 1f;
                    lightClouds1.active = false;
                    lightClouds2.active = false;
                    lightClouds3.active = false;
                    highClouds1.active = false;
                    highClouds2.active = false;
                }

                if (!(fadeStormClouds < 1))
                    fadeStormClouds = 1f;

                if (!(time < 1))
                    time = 1f;

                if (!(dayLength < 0) && !(dayLength > 15))
                    fade = 1f;
            }

            // Thunderstorm: rain rises up to maxStormRainIntensity and mist up to
            // maxStormMistCloudsIntensity, and both rain and wind sounds rise by 0.01 per second.
            // At 60 frames per second the default rain cap of 1000 takes about 56 seconds.
            if (temperature >= 33)
            {
                fade += Time.deltaTime *0.04f;
                fade2 += Time.deltaTime *0.04f;
                butterfliesFade -= 0.04f;
                windyLeavesFade -= 0.04f;
                fadeHorizonController += Time.deltaTime *0.04f;
                fadeStormClouds += Time.deltaTime *0.04f;
                time += Time.deltaTime * 0.0014f;
                windControlUp += 1f;
                sunShaftFade -= Time.deltaTime * 0.14f;
                minRainIntensity += 0.3f;
                minFogIntensity += 0.008f;
                minSnowFogIntensity -= 0.024f;
                minSnowIntensity -= 0.1f;
                stormClouds += Time.deltaTime *0.011f;
                sunIntensity -= 0.005f;
                dynamicSnowFade -= Time.deltaTime * 0.0095f;

                heavyClouds.GetComponent<Renderer>().enabled = true;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

                if (!(dynamicSnowFade > 0.25f))
                    dynamicSnowFade = 0.25f;

                var color = heavyClouds.GetComponent<Renderer>().material.color;
                color.a = fade;
                heavyClouds.GetComponent<Renderer>().material.color = color;

                var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
                color2.a = fade2;
                heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

                if (!(fade2 < 0.25f))
                    fade2 = 0.25f;

                if (!(butterfliesFade > 0))
                    butterfliesFade = 0f;

                if (!(windyLeavesFade > 0))
                    windyLeavesFade = 0f;

                snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
                snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
                rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
                rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

                windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
                windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

                RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

                if (!(RenderSettings.fogDensity > fogDensity))
                    RenderSettings.fogDensity = fogDensity;

                if (!(minSnowIntensity > 0))
                    minSnowIntensity = 0f;

                if (!(minSnowFogIntensity > 0))
                    minSnowFogIntensity = 0f;

                rainSound.GetComponent<AudioSource>().volume =
                    rainSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

                windSound.GetComponent<AudioSource>().volume =
                    windSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

                windSnowSound.GetComponent<AudioSource>().volume =
                    windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

                // The only place that enables thunder. After this state ends, thunder stays on
                // until another branch runs, since each of the other branches switches it off.
                GetComponent<UniStormThunder_JS>().enabled = true;

                if (!(minRainIntensity < maxStormRainIntensity))
                    minRainIntensity = maxStormRainIntensity;

                if (!(minFogIntensity < maxStormMistCloudsIntensity))
                    minFogIntensity = maxStormMistCloudsIntensity;

                if (!(stormClouds < 0.55f))
                    stormClouds = 0.55f;

                if (!(fade2 < 0.25f))
                    fade2 = 0.25f;

                if (!(fade < 1))
                {
                    fade = 1f;
                    lightClouds1.active = false;
                    lightClouds2.active = false;
                    lightClouds3.active = false;
                    highClouds1.active = false;
                    highClouds2.active = false;
                }

                if (!(fadeStormClouds < 1))
                    fadeStormClouds = 1f;

                if (!(time < 1))
                    time = 1f;

                if (!(dayLength < 0) && !(dayLength > 15))
                    fade = 1f;
            }
        }

        // Partly cloudy: the heavy clouds fade out, precipitation and mist wind down, and of the
        // light, high and mostly-cloudy layers only lightClouds1 is drawn. States 5 and 6 take the
        // same steps but show a different single light layer and also lower clearClouds.
        if (weatherForecaster == 4)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl -= Time.deltaTime;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            // At 60 frames per second this adds 0.3 per second until Update clamps sunIntensity at
            // maxSunIntensity.
            sunIntensity += 0.005f;
            sun.enabled = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;
            overrideFog = false;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            // The heavy-cloud renderers are hidden once fade reaches 0. States 1, 2, 3, 9 and 12
            // enable them again.
            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            lightClouds1.GetComponent<Renderer>().enabled = true;
            lightClouds2.GetComponent<Renderer>().enabled = false;
            lightClouds3.GetComponent<Renderer>().enabled = false;

            // Reactivating these objects undoes the deactivation that the cloudy states apply when
            // fade reaches 1. Which layer is visible is decided by the renderer flags above.
            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            // With dayLength from 0 to 15, fade is held at 0, so the heavy clouds vanish within a
            // frame instead of over 25 seconds.
            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Partly cloudy variant that shows only lightClouds2. It takes the same steps as state 4
        // and also lowers clearClouds by one per second.
        if (weatherForecaster == 5)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl -= Time.deltaTime;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            clearClouds -= Time.deltaTime;
            stormClouds -= Time.deltaTime *0.011f;
            sunIntensity += 0.005f;
            sun.enabled = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;
            overrideFog = false;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = true;
            lightClouds3.GetComponent<Renderer>().enabled = false;

            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Partly cloudy variant that shows only lightClouds3, with the same steps as state 5.
        if (weatherForecaster == 6)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl -= Time.deltaTime;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            clearClouds -= Time.deltaTime;
            stormClouds -= Time.deltaTime *0.011f;
            sunIntensity += 0.005f;
            sun.enabled = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;
            overrideFog = false;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = false;
            lightClouds3.GetComponent<Renderer>().enabled = true;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Clear: the same fade-out as the partly cloudy states, but only highClouds1 is drawn.
        // clearClouds rises by one per second, and windControl rises slowly instead of falling.
        if (weatherForecaster == 7)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl += Time.deltaTime *0.01f;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            sunIntensity += 0.005f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            sun.enabled = true;

            stormClouds -= Time.deltaTime *0.011f;
            clearClouds += Time.deltaTime;
            overrideFog = false;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = false;
            lightClouds3.GetComponent<Renderer>().enabled = false;
            highClouds1.GetComponent<Renderer>().enabled = true;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;
            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Second clear variant, the same as state 7 except that highClouds2 is the drawn layer.
        if (weatherForecaster == 8)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl += Time.deltaTime *0.01f;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            sunIntensity += 0.005f;
            sun.enabled = true;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            clearClouds += Time.deltaTime;
            overrideFog = false;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = false;
            lightClouds3.GetComponent<Renderer>().enabled = false;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = true;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Mostly cloudy: the heavy clouds fade out while only mostlyCloudyClouds is drawn. Unlike
        // states 4–8, this branch does not reactivate the light and high cloud objects, so any
        // that a cloudy state deactivated stay inactive.
        if (weatherForecaster == 11)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl -= Time.deltaTime;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            sunIntensity += 0.005f;
            sun.enabled = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;
            overrideFog = false;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = false;
            lightClouds3.GetComponent<Renderer>().enabled = false;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = true;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }

        // Overcast: the heavy clouds fade in as in fog, but fog density falls toward fogDensity
        // instead of rising. The sun is switched on only when the mist value reaches 0 and is
        // never switched off here.
        if (weatherForecaster == 9)
        {
            windControl += Time.deltaTime *0.01f;
            fade += Time.deltaTime *0.04f;
            fade2 += Time.deltaTime *0.04f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            time -= Time.deltaTime * 0.14f;
            sunIntensity -= 0.005f;
            sunShaftFade -= Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            overrideFog = false;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;


            heavyClouds.GetComponent<Renderer>().enabled = true;
            heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

            if (!(fade2 < 0.25f))
                fade2 = 0.25f;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(minFogIntensity > 0))
            {
                minFogIntensity = 0f;
                sun.enabled = true;
            }

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(fade < 1))
            {
                fade = 1f;
                lightClouds1.active = false;
                lightClouds2.active = false;
                lightClouds3.active = false;
                highClouds1.active = false;
                highClouds2.active = false;
            }

            if (!(time > 0))
                time = 0f;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 1f;
        }

        // Heavy rain without thunder: the same steps and caps as the warm branch of state 3, with
        // thunder off. At 32 degrees or below no branch matches and the scene stays as it was.
        if (weatherForecaster == 12 && temperature >= 33)
        {
            fade += Time.deltaTime *0.04f;
            fade2 += Time.deltaTime *0.04f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeHorizonController += Time.deltaTime *0.04f;
            fadeStormClouds += Time.deltaTime *0.04f;
            time += Time.deltaTime * 0.0014f;
            windControlUp += 1f;
            sunShaftFade -= Time.deltaTime * 0.14f;
            minRainIntensity += 0.3f;
            minFogIntensity += 0.008f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds += Time.deltaTime *0.011f;
            sunIntensity -= 0.005f;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;

            heavyClouds.GetComponent<Renderer>().enabled = true;
            heavyCloudsLayer1.GetComponent<Renderer>().enabled = true;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade2 < 0.25f))
                fade2 = 0.25f;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(windyLeavesFade > 0))
                windyLeavesFade = 0f;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume + Time.deltaTime * 0.010f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(minRainIntensity < maxStormRainIntensity))
                minRainIntensity = maxStormRainIntensity;

            if (!(minFogIntensity < maxStormMistCloudsIntensity))
                minFogIntensity = maxStormMistCloudsIntensity;

            if (!(stormClouds < 0.55f))
                stormClouds = 0.55f;

            if (!(fade2 < 0.25f))
                fade2 = 0.25f;

            if (!(fade < 1))
            {
                fade = 1f;
                lightClouds1.active = false;
                lightClouds2.active = false;
                lightClouds3.active = false;
                highClouds1.active = false;
                highClouds2.active = false;
            }

            if (!(fadeStormClouds < 1))
                fadeStormClouds = 1f;


            if (!(time < 1))
                time = 1f;


            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 1f;
        }

        // Falling leaves, only in months 8–10: a clear-sky variant that shows lightClouds2.
        // Outside those months no branch runs, so the previous state's look persists.
        if (weatherForecaster == 13 && monthCounter >= 8 && monthCounter <= 10)
        {
            fade -= Time.deltaTime *0.04f;
            fade2 -= Time.deltaTime *0.01f;
            butterfliesFade -= 0.04f;
            // The only branch that raises windyLeavesFade, by 0.04 per frame up to 6, which is fed
            // to the windyLeaves emitter. Every other branch lowers it by 0.04 per frame to 0.
            windyLeavesFade += 0.04f;
            fadeStormClouds -= Time.deltaTime *0.04f;
            windControl -= Time.deltaTime;
            time -= Time.deltaTime * 0.14f;
            sunShaftFade += Time.deltaTime * 0.14f;
            minRainIntensity -= 0.1f;
            minFogIntensity -= 0.04f;
            minSnowFogIntensity -= 0.024f;
            minSnowIntensity -= 0.1f;
            stormClouds -= Time.deltaTime *0.011f;
            sunIntensity += 0.005f;
            sun.enabled = true;
            dynamicSnowFade -= Time.deltaTime * 0.0095f;
            overrideFog = false;

            var color = heavyClouds.GetComponent<Renderer>().material.color;
            color.a = fade;
            heavyClouds.GetComponent<Renderer>().material.color = color;

            var color2 = heavyCloudsLayer1.GetComponent<Renderer>().material.color;
            color2.a = fade2;
            heavyCloudsLayer1.GetComponent<Renderer>().material.color = color2;

            if (!(fade > 0))
            {
                fade = 0f;
                heavyClouds.GetComponent<Renderer>().enabled = false;
                heavyCloudsLayer1.GetComponent<Renderer>().enabled = false;
            }

            if (!(fade2 > 0))
                fade2 = 0f;

            lightClouds1.GetComponent<Renderer>().enabled = false;
            lightClouds2.GetComponent<Renderer>().enabled = true;
            lightClouds3.GetComponent<Renderer>().enabled = false;
            highClouds1.GetComponent<Renderer>().enabled = false;
            highClouds2.GetComponent<Renderer>().enabled = false;
            mostlyCloudyClouds.GetComponent<Renderer>().enabled = false;

            lightClouds1.active = true;
            lightClouds2.active = true;
            lightClouds3.active = true;
            highClouds1.active = true;
            highClouds2.active = true;

            if (!(windyLeavesFade < 6))
                windyLeavesFade = 6f;

            snow.GetComponent<ParticleEmitter>().minEmission = minSnowIntensity;
            snow.GetComponent<ParticleEmitter>().maxEmission = minSnowIntensity;
            rain.GetComponent<ParticleEmitter>().minEmission = minRainIntensity;
            rain.GetComponent<ParticleEmitter>().maxEmission = minRainIntensity;

            windyLeaves.GetComponent<ParticleEmitter>().minEmission = windyLeavesFade;
            windyLeaves.GetComponent<ParticleEmitter>().maxEmission = windyLeavesFade;

            if (!(butterfliesFade > 0))
                butterfliesFade = 0f;

            if (!(dynamicSnowFade > 0.25f))
                dynamicSnowFade = 0.25f;

            if (!(minSnowIntensity > 0))
                minSnowIntensity = 0f;

            if (!(minRainIntensity > 0))
                minRainIntensity = 0f;

            if (!(minSnowFogIntensity > 0))
                minSnowFogIntensity = 0f;

            rainSound.GetComponent<AudioSource>().volume =
                rainSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.070f;

            windSound.GetComponent<AudioSource>().volume =
                windSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            windSnowSound.GetComponent<AudioSource>().volume =
                windSnowSound.GetComponent<AudioSource>().volume - Time.deltaTime * 0.040f;

            GetComponent<UniStormThunder_JS>().enabled = false;

            if (!(stormClouds > 0))
                stormClouds = 0f;

            if (!(minFogIntensity > 0))
                minFogIntensity = 0f;

            if (!(fadeStormClouds > 0))
                fadeStormClouds = 0f;

            if (!(time > 0))
                time = 0f;

            sun.enabled = true;

            RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;

            if (!(RenderSettings.fogDensity > fogDensity))
                RenderSettings.fogDensity = fogDensity;

            if (!(dayLength < 0) && !(dayLength > 15))
                fade = 0f;
        }
    }

    /// <summary>
    /// Draws the optional controls with immediate-mode GUI. The slider replaces startTime with its
    /// 0..1 value, so the clock, sun and colour bands jump at once.
    /// </summary>
    public virtual void OnGUI()
    {
        if (timeScrollBar)
            startTime = GUI.HorizontalSlider(new Rect(20f, 20f, 200f, 30f), startTime, 0, 1f);

        if (commandPromptActive)
        {
            // The field accepts up to 10 characters, and the button applies them through
            // weatherCommandPrompt.
            stringToEdit = GUI.TextField(new Rect(10, 430, 40, 20), stringToEdit, 10);
            if (GUI.Button(new Rect(10, 450, 60, 40), "Change"))
                weatherCommandPrompt();
        }
    }

    public virtual void FixedUpdate()
    {
    }

    /// <summary>
    /// Maps a typed code to a weather state by exact string comparison with the code fields; input
    /// that matches none changes nothing. The state is set even when staticWeather is on, and while
    /// that flag is off the automatic rules may later replace it. Each match logs a message with
    /// print.
    /// </summary>
    public virtual void weatherCommandPrompt()
    {
        if (stringToEdit == foggy)
        {
            weatherForecaster = 1;
            print("Weather Forced: Foggy");
        }


        if (stringToEdit == lightRain_lightSnow)
        {
            weatherForecaster = 2;
            print("Weather Forced: Light Rain/Light Snow (Winter Only)");
        }


        // State 3 gives a snowstorm at 32 degrees or below and a thunderstorm at 33 or above;
        // WeatherForecaster reads temperature on every frame to decide.
        if (stringToEdit == rainStorm_snowStorm)
        {
            weatherForecaster = 3;
            print("Weather Forced: Tunder Storm/Snow Storm (Winter Only)");
        }


        if (stringToEdit == partlyCloudy1)
        {
            weatherForecaster = 4;
            print("Weather Forced: Partly Cloudy 1");
        }


        if (stringToEdit == partlyCloudy2)
        {
            weatherForecaster = 5;
            print("Weather Forced: Partly Cloudy 2");
        }


        if (stringToEdit == partlyCloudy3)
        {
            weatherForecaster = 6;
            print("Weather Forced: Partly Cloudy 3");
        }


        if (stringToEdit == clear1)
        {
            weatherForecaster = 7;
            print("Weather Forced: Clear 1");
        }


        if (stringToEdit == clear2)
        {
            weatherForecaster = 8;
            print("Weather Forced: Clear 2");
        }


        if (stringToEdit == cloudy)
        {
            weatherForecaster = 9;
            print("Weather Forced: Cloudy");
        }


        if (stringToEdit == butterfliesSummer)
        {
            weatherForecaster = 10;
            print("Weather Forced: Butterflies (Summer Only)");
        }


        if (stringToEdit == mostlyCloudy)
        {
            weatherForecaster = 11;
            print("Weather Forced: Mostly Cloudy");
        }


        // State 12 has an effect only at 33 degrees or above.
        if (stringToEdit == heavyRain)
        {
            weatherForecaster = 12;
            print("Weather Forced: Heavy Rain (No Thunder)");
        }


        // State 13 has an effect only while monthCounter is between 8 and 10.
        if (stringToEdit == fallLeaves)
        {
            weatherForecaster = 13;
            print("Weather Forced: Falling Fall Leaves (Fall Only)");
        }
    }
}
