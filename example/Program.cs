// Does the host game's part.
using System;
using CropsGrowFasterInRain;
using RimWorld;
using Verse;

var mod = new PlantRainMod(new ModContentPack());
if (args.Length > 1) Listing_Standard.SliderValue = float.Parse(args[1]);
mod.DoSettingsWindowContents(new UnityEngine.Rect());
mod.WriteSettings();
Console.WriteLine(mod.SettingsCategory());
new WeatherManager { RainRate = float.Parse(args[0]) }.WeatherManagerTick();
var room = new Room { Map = new Map() };
room.Map.roofGrid.Add(new(1, 0));
foreach (var plant in new[] { new Plant { room = room }, new Plant { Position = new(1, 0), room = room }, new Plant() })
    Console.WriteLine("Growth: " + plant.GrowthRate);
