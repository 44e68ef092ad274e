using System;
using System.IO;
using CropsGrowFasterInRain;
using HarmonyLib;
using RimWorld;
using Verse;
using Xunit;

public class PlantRainModTests
{
    const string Id = "lorlevan.cropsgrowfaster.patch";

    static PlantRainMod Start()
    {
        new Harmony(Id).UnpatchAll(Id);
        File.Delete("GrowthRate.txt");
        return new PlantRainMod(new ModContentPack());
    }

    [Fact]
    public void StartLoadsDefaultAndPatches()
    {
        Start();
        Assert.Equal(0.3f, PlantRainMod.settings.GrowthRate);
        Assert.True(Harmony.HasAnyPatches(Id));
    }

    [Fact]
    public void SettingsAreSavedAndLoaded()
    {
        var mod = Start();
        PlantRainMod.settings.GrowthRate = 0.8f;
        mod.WriteSettings();
        Assert.True(File.Exists("GrowthRate.txt"));
        Assert.Equal(0.8f, mod.GetSettings<Settings>().GrowthRate);
    }

    [Fact]
    public void SliderShowsPercentAndStoresBonus()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Listing_Standard.SliderValue = 0.456f;
        Start().DoSettingsWindowContents(new UnityEngine.Rect());
        Assert.Contains("Value: +46%", output.ToString());
        Assert.Equal(0.456f, PlantRainMod.settings.GrowthRate);
    }

    [Fact]
    public void SettingsCategoryNamesMod() =>
        Assert.Equal("Crops Grow Faster In Rain", Start().SettingsCategory());

    [Fact]
    public void RainBonusOnlyForUnroofedOrRoomlessPlants()
    {
        Start();
        var room = new Room { Map = new Map() };
        room.Map.roofGrid.Add(new(1, 0));
        new WeatherManager { RainRate = 0.5f }.WeatherManagerTick();
        Assert.Equal(1.15f, new Plant { room = room }.GrowthRate);
        Assert.Equal(1.15f, new Plant().GrowthRate);
        Assert.Equal(1f, new Plant { Position = new(1, 0), room = room }.GrowthRate);
        new WeatherManager().WeatherManagerTick();
        Assert.Equal(1f, new Plant().GrowthRate);
    }
}
