/*
 * Starts the host as its own dotnet process for each test, writes all the commands to its standard
 * input at once and checks the text it prints. Closing the input ends the host's read loop, so
 * every run finishes by itself. Shared command lists bring a scene to a known state before a
 * test's own commands. After cuts the output at a marker, so a check applies only to what came
 * after it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Each test drives the host in example/ as a user does, one command a line.</summary>
public class HostTests
{
    /// <summary>
    /// Standard input is closed before reading so the host sees the end of input after the last
    /// command and exits. All output is read before WaitForExit so the host cannot block on a full
    /// output pipe.
    /// </summary>
    static string Play(params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using Process host = Process.Start(start);
        host.StandardInput.Write(string.Join("\n", commands) + "\n");
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }

    /// <summary>Job 2's commands: every ingredient dropped in the pot, each after the pour before it.</summary>
    static readonly string[] Cooked = new[] { "Water", "Milk", "Cream_Cup", "Plate_S", "Plate_B", "Plate_C" }
        .SelectMany(item => new[] { "drag " + item + " -2 0", "wait 7" }).Prepend("load Scene1").ToArray();

    /// <summary>
    /// Cooked is "load Scene1" followed by, for each of the six ingredients, a drag to (-2, 0) and
    /// a 7 s wait: 13 commands in all. Cook appends a test's own commands after them.
    /// </summary>
    static string Cook(params string[] commands) => Play(Cooked.Concat(commands).ToArray());

    /// <summary>Cup 2 chosen, Next pressed: the cup is kept with DontDestroyOnLoad.</summary>
    static readonly string[] CupChosen = { "load Scene2", "press Cup2 Select_Cup 2", "press Next_Btn Next_Button" };

    /// <summary>
    /// Keeps the output from the first place the marker appears. A missing marker makes IndexOf
    /// give -1, Substring throws and the test fails.
    /// </summary>
    static string After(string output, string marker) => output.Substring(output.IndexOf(marker, StringComparison.Ordinal));

    [Fact]
    public void The_music_plays_on_across_scenes()
    {
        // BgSound is made only when MainMenu is built. Finding it playing after Scene3 loads shows
        // it outlived all four loads.
        string output = Play("load Scene1", "load Scene2", "load Scene4", "load Scene3", "show BgSound");
        Assert.Contains("BgSound: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; BgSoundScript enabled; AudioSource playing", After(output, "Loaded Scene3"));
    }

    [Fact]
    public void The_ingredients_go_into_the_pot_in_order()
    {
        // Take(2) is the load and the Water drag, so Water is shown mid-pour and its particle one
        // second in, before the other eleven Cooked commands run.
        string output = Play(Cooked.Take(2).Concat(new[] { "show Water", "wait 1", "show Water_Particle" }).Concat(Cooked.Skip(2))
            .Concat(new[] { "show Water_P", "show Select_Text", "show Spoon" }).ToArray());
        Assert.Contains("Water: active, position (-1, 0.888, 0), scale (1, 1, 1), rotation 75; BoxCollider; tk2dSprite water-open-bottle alpha 1", output);
        Assert.Contains("Water_Particle: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; Renderer; ParticleSystem playing", output);
        Assert.Contains("Water_P: active, position (0, 0, 0), scale (0.7, 1, 1)", output);
        Assert.Contains("tk2dSprite make-text", output);
        Assert.Contains("Spoon: active, position (2.5, -0.5, 0), scale (0.6, 0.6, 1), rotation 0; BoxCollider; Drag enabled", output);
    }

    [Fact]
    public void Stirring_with_the_spoon_mixes_the_drink()
    {
        // 250 drag frames keep the spoon in the pot for 5 s of game time (250 × 0.02 s), long
        // enough for the stirring to finish.
        string output = Cook("drag Spoon 0 0 250", "show Spoon", "show Mixing_Layer", "show Stove");
        Assert.Contains(" Anim 2\n", output);
        Assert.Contains(" Anim 3\n", output);
        Assert.Contains("Spoon: active, position (7, -0.636, 0), scale (0.8, 0.8, 1), rotation 0; BoxCollider; tk2dSprite half-spoon alpha 1\n", output);
        Assert.Contains("tk2dSpriteAnimator stopped; tk2dSprite anim3", output);
        Assert.Contains("Stove: active, position (0, -1.389, 0), scale (1, 1, 1), rotation 0; tk2dButton enabled", output);
    }

    [Fact]
    public void The_spoon_out_of_the_box_pauses_the_stirring()
    {
        // 120 frames is 2.4 s of stirring. The second drag then drops the spoon at x 3, away from
        // the pot.
        string output = Cook("drag Spoon 0 0 120", "drag Spoon 3 0", "show Mixing_Layer", "show LSound", "show Spoon");
        Assert.Contains("Mixing_Layer: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dSpriteAnimator paused", output);
        Assert.Contains("LSound: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; AudioSource stopped", output);
        Assert.Contains("tk2dSprite wooden-spoon alpha 1", output);
    }

    [Fact]
    public void The_stove_turns_off_and_Next_goes_on()
    {
        // The check after the marker applies only to the scene loaded by Next, so the music must
        // survive that load.
        string output = Cook("drag Spoon 0 0 250", "press Stove Stove_Off", "show Stove", "show Next_Btn", "press Next_Btn Next_Button", "show BgSound");
        Assert.Contains("tk2dButton disabled; tk2dSprite stove-off alpha 1", output);
        Assert.Contains("Next_Btn: active, position (4.171, -2.178, 0)", output);
        output = After(output, "Ad: interstitial\nLoaded Scene2");
        Assert.Contains("BgSoundScript enabled; AudioSource playing", output);
    }

    [Fact]
    public void The_stove_does_nothing_before_stirring_ends()
    {
        // 100 frames is 2 s, too soon: the stove's button is still disabled, so the press never
        // reaches the script.
        string output = Cook("drag Spoon 0 0 100", "press Stove Stove_Off", "show Stove");
        Assert.Contains("Stove is disabled", output);
        Assert.DoesNotContain("stove-off", output);
    }

    [Fact]
    public void The_next_ingredient_cannot_be_dragged_before_the_pour_ends()
    {
        // "wait 1" is 50 frames, well inside Water's pour, so the Milk drag must leave Milk
        // untouched at the origin.
        string output = Play("load Scene1", "drag Water -2 0", "wait 1", "drag Milk -2 0", "show Milk");
        Assert.DoesNotContain("Take Milk", output);
        Assert.Contains("Milk: active, position (0, 0, 0), scale (1, 1, 1), rotation 0\n", output);
    }

    [Fact]
    public void Items_dropped_outside_their_box_go_back()
    {
        // x 2 lies outside each item's drop box, where x -2 and x 1 do not, so both items end back
        // at the origin.
        string output = Play("load Scene1", "drag Water 2 0", "show Water");
        Assert.Contains("Water: active, position (0, 0, 0), scale (1, 0.9, 1), rotation 0; BoxCollider; Drag enabled", output);
        output = Play("load Scene4", "drag Pan 3 0", "show Pan");
        Assert.Contains("Pan: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; BoxCollider; Drag1 enabled", output);
    }

    [Fact]
    public void A_cup_then_a_topping_is_picked()
    {
        string output = Play("load Scene2", "press Cup2 Select_Cup 2", "show Cup", "press Next_Btn Next_Button", "show Cup_Panal", "show Topping_Panal",
            "press Top3 Select_Topping 3", "show Topping", "press Next_Btn Next_Button", "show Cup");
        Assert.Contains("Cup: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dSprite cup2 alpha 1", output);
        Assert.Contains("Cup_Panal: inactive", output);
        Assert.Contains("Topping_Panal: active", output);
        Assert.Contains("Topping: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dSprite top3 alpha 1", output);
        Assert.Contains("tk2dSprite cup2 alpha 1", After(output, "Loaded Scene4"));
    }

    [Fact]
    public void Pause_and_resume()
    {
        string output = Play("load Scene2", "press Paused_Menu Paused_Fun", "show P_Bg", "show MainCanvas", "show Paused_Menu", "show P_Resume_X",
            "press P_Resume_X Resume_Fun", "show P_Bg", "show MainCanvas", "show Paused_Menu", "show P_Resume_X");
        // The output is split at the first "Resume Fun", so the first part holds the shows taken
        // while paused and the second those taken after resume.
        string paused = output.Substring(0, output.IndexOf("Resume Fun", StringComparison.Ordinal)), resumed = After(output, "Resume Fun");
        Assert.Contains("P_Bg: active, position (0, 0, 0), scale (1, 1, 1)", paused);
        Assert.Contains("MainCanvas: inactive", paused);
        Assert.Contains("Paused_Menu: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dButton disabled", paused);
        Assert.Contains("P_Resume_X: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dButton enabled", paused);
        Assert.Contains("P_Bg: active, position (0, 0, 0), scale (0, 0, 0)", resumed);
        Assert.Contains("MainCanvas: active", resumed);
        Assert.Contains("Paused_Menu: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dButton enabled", resumed);
        Assert.Contains("P_Resume_X: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dButton disabled", resumed);
    }

    [Theory]
    [InlineData("Home Home_Fun", "Ad: Unity Ads", "MainMenu")]
    [InlineData("Back Back_Fun", "Ad: Chartboost", "Scene1")]
    [InlineData("Restart Restart_Fun", "Ad: Chartboost", "Scene2")]
    public void Home_back_and_restart_load_a_second_later(string press, string ad, string scene)
    {
        // "wait 0.9" is 45 frames, so Scene_2 is still shown; the next 0.1 s (5 frames) reaches
        // the one-second load. EndsWith pins the tail: the show line ends with SceneTwo enabled,
        // the load follows, and Named finds no Cup in the new scene.
        string output = Play(CupChosen.Concat(new[] { "press " + press, "wait 0.9", "show Scene_2", "wait 0.1", "show Cup" }).ToArray());
        output = After(output, ad);
        Assert.Contains("Scene_2: active", output);
        Assert.EndsWith("SceneTwo enabled\nLoaded " + scene + "\nUnknown name: Cup\n", output);
    }

    [Fact]
    public void The_pan_pours_the_drink()
    {
        // "wait 5.5" is 275 frames, enough for pan_parti_Play to reach its last step, which moves
        // Next_Btn to (4.171, -2.178).
        string output = Play("load Scene4", "drag Pan 1 0", "show Pan", "show Hand", "wait 5.5", "show Next_Btn", "press Next_Btn Next_Button");
        Assert.Contains("Pan: active, position (0.178, 0.577, 0), scale (1, 1, 1), rotation 50; BoxCollider\n", output);
        Assert.Contains("Hand: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; tk2dSprite Empty_Obj", output);
        Assert.Contains("Next_Btn: active, position (4.171, -2.178, 0)", output);
        Assert.EndsWith("Ad: interstitial\nLoaded Scene3\n", output);
    }

    [Fact]
    public void The_closing_scene_shows_the_drink_and_the_call_out_once()
    {
        // The two RateUs checks bracket the moment the call-out appears: still scale zero after
        // 1.9 s and full size after 2 s, with the Rate_Button line printed just before the second.
        string output = Play(CupChosen.Concat(new[] { "press Top3 Select_Topping 3", "load Scene3", "show Cup", "show Topping", "wait 1.9", "show RateUs", "wait 0.1", "show RateUs" }).ToArray());
        output = After(output, "Loaded Scene3");
        Assert.Contains("tk2dSprite cup2", output);
        Assert.Contains("tk2dSprite top3", output);
        Assert.Contains("RateUs: active, position (0, 0, 0), scale (0, 0, 0)", output);
        Assert.EndsWith("Rate_Button :False\nRateUs: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; RateUSDailouge enabled\n", output);
    }

    [Fact]
    public void Eating_moves_the_buttons_then_celebrates()
    {
        // Three taps, a show, a fourth tap, another show: Eat stays at the origin after three
        // bites and has moved after the fourth. Three more taps bring the count to seven before
        // the one-second wait.
        string[] taps = Enumerable.Repeat("tap Bg", 3).ToArray();
        string output = Play(new[] { "load Scene3" }.Concat(taps).Append("show Eat").Append("tap Bg").Append("show Eat")
            .Concat(taps).Concat(new[] { "wait 1", "show APSound", "show p2", "show Heart_Particals" }).ToArray());
        Assert.Contains("Eat: active, position (0, 0, 0)", output);
        Assert.Contains("Eat: active, position (-4, 1.588, 0)", output);
        Assert.Contains("APSound: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; AudioSource playing for 1 s", output);
        Assert.Contains("p2: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; ParticleSystem playing", output);
        Assert.Contains("Heart_Particals: active, position (0, 0, 0), scale (1, 1, 1), rotation 0; ParticleSystem playing", output);
    }

    [Fact]
    public void Eat_goes_back_to_the_pour_with_the_ads_in_turn()
    {
        // Scene3 is loaded twice so the Eat button is pressed twice. The first press must print
        // Unity Ads just before Scene4 loads, and the second Chartboost.
        string output = Play("load Scene3", "press Eat Eat_Button", "load Scene3", "press Eat Eat_Button");
        Assert.Contains("Ad: Unity Ads\nLoaded Scene4\n", output);
        Assert.EndsWith("Ad: Chartboost\nLoaded Scene4\n", output);
    }

    [Fact]
    public void Replay_goes_to_the_menu_without_the_cup()
    {
        string output = Play(CupChosen.Concat(new[] { "load Scene3", "press Replay Replay_Button", "show Cup" }).ToArray());
        // Replay loads the menu, and Named then reports no Cup. The cup kept by CupChosen's Next
        // press does not reach MainMenu.
        Assert.EndsWith("Ad: Chartboost\nLoaded MainMenu\nUnknown name: Cup\n", output);
    }

    [Fact]
    public void Rate_opens_the_store_page()
    {
        Assert.EndsWith("OpenURL https://play.google.com/store/apps/details?id=com.example.app\n", Play("load Scene3", "press Rate Rate_Button"));
    }
}
