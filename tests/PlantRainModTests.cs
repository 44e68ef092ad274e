/*
 * Checks the mod against the stubs. Start clears earlier Harmony patches and the saved
 * GrowthRate.txt before building each new mod. The tests then check the default and saved
 * settings, the slider's percent label and the rain growth bonus for each plant.
 */
using System;
using System.IO;
using CropsGrowFasterInRain;
using HarmonyLib;
using RimWorld;
using Verse;
using Xunit;

public class PlantRainModTests
{
    static PlantRainMod Start()
    {
        var id = "lorlevan.cropsgrowfaster.patch";
        // Removing patches from earlier runs under this id keeps them from stacking when each test
        // builds a new mod.
        new Harmony(id).UnpatchAll(id);
        File.Delete("GrowthRate.txt");
        return new PlantRainMod(new ModContentPack());
    }

    [Fact]
    public void StartLoadsDefaultThenSavedSettings()
    {
        var mod = Start();
        Assert.Equal(0.3f, PlantRainMod.settings.GrowthRate);
        PlantRainMod.settings.GrowthRate = 0.8f;
        mod.WriteSettings();
        Assert.True(File.Exists("GrowthRate.txt"));
        Assert.Equal(0.8f, mod.GetSettings<Settings>().GrowthRate);
    }

    [Fact]
    public void SettingsWindowShowsPercentAndStoresBonus()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Listing_Standard.SliderValue = 0.456f;
        var mod = Start();
        mod.DoSettingsWindowContents(new UnityEngine.Rect());
        // The value 0.456, shown as a percent, rounds to 46.
        Assert.Contains("Value: +46%", output.ToString());
        Assert.Equal(0.456f, PlantRainMod.settings.GrowthRate);
        Assert.Equal("Crops Grow Faster In Rain", mod.SettingsCategory());
    }

    [Fact]
    public void RainBonusOnlyForUnroofedOrRoomlessPlants()
    {
        Start();
        var map = new Map();
        var dry = new Map();
        var room = new Room { Map = map };
        map.roofGrid.Add(new(1, 0));
        new WeatherManager { map = map, RainRate = 0.5f }.WeatherManagerTick();
        new WeatherManager { map = dry }.WeatherManagerTick();
        // 1.15 matches 1 plus the 0.5 rain rate times the 0.3 default bonus. A roofed cell or the
        // dry map keeps the rate at 1.
        Assert.Equal(1.15f, new Plant { Map = map, room = room }.GrowthRate);
        Assert.Equal(1.15f, new Plant { Map = map }.GrowthRate);
        Assert.Equal(1f, new Plant { Map = map, Position = new(1, 0), room = room }.GrowthRate);
        Assert.Equal(1f, new Plant { Map = dry }.GrowthRate);
    }
}
