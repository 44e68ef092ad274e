// Does the host's part.
using System;
using CropsGrowFasterInRain;
using RimWorld;
using Verse;

// An optional second argument fixes what the stub slider returns, so the settings window saves
// that value as the bonus.
var mod = new PlantRainMod(new ModContentPack());
if (args.Length > 1) Listing_Standard.SliderValue = float.Parse(args[1]);
mod.DoSettingsWindowContents(new UnityEngine.Rect());
mod.WriteSettings();
Console.WriteLine(mod.SettingsCategory());
var map = new Map();
new WeatherManager { map = map, RainRate = float.Parse(args[0]) }.WeatherManagerTick();
// The second plant stands on this roofed cell inside a room, while the first plant, at (0, 0), is
// unroofed.
map.roofGrid.Add(new(1, 0));
foreach (var plant in new[] { new Plant { Map = map }, new Plant { Map = map, Position = new(1, 0), room = new Room { Map = map } } })
    Console.WriteLine("Growth: " + plant.GrowthRate);
