/*
 * Loads saved settings and applies Harmony patches at startup. A postfix on the weather tick
 * stores each map's rain rate in a static table. A postfix on the plant growth-rate getter
 * combines that rate with the saved bonus for unroofed plants. The settings window edits the bonus
 * with a slider.
 */
using System;
using System.Runtime.CompilerServices;
using Verse;
using UnityEngine;
using RimWorld;
using HarmonyLib;

namespace CropsGrowFasterInRain
{
    [StaticConstructorOnStartup]
    public class PlantRainMod : Mod
    {
        public static Settings settings;
        public static ConditionalWeakTable<Map, object> rainRate = new();

        public PlantRainMod(ModContentPack content) : base(content)
        {
            settings = GetSettings<Settings>();
            // Applies both nested patch classes below.
            new Harmony("lorlevan.cropsgrowfaster.patch").PatchAll();
        }

        public override void DoSettingsWindowContents(Rect inRect)
        {
            var windowContent = new Listing_Standard();
            windowContent.Begin(inRect);
            windowContent.Label("Growth Rate Speed");
            var growthSpeed = windowContent.Slider(settings.GrowthRate, 0.0f, 2.0f);
            // Shows the slider value as a whole percent, so 0.3 is shown as +30%.
            windowContent.Label("Value: +" + Convert.ToInt32(growthSpeed * 100) + "%");
            settings.GrowthRate = growthSpeed;
            windowContent.End();
            base.DoSettingsWindowContents(inRect);
        }

        public override string SettingsCategory()
        {
            return "Crops Grow Faster In Rain";
        }

        [HarmonyPatch(typeof(WeatherManager), "WeatherManagerTick")]
        private class CheckRaining
        {
            private static void Postfix(WeatherManager __instance)
            {
                rainRate.AddOrUpdate(__instance.map, __instance.RainRate);
            }
        }

        [HarmonyPatch(typeof(Plant))]
        [HarmonyPatch("GrowthRate", MethodType.Getter)]
        private class GrantRainBonus
        {
            private static void Postfix(ref float __result, Plant __instance)
            {
                var room = __instance.GetRoom(RegionType.Set_All);

                if (__instance.Map != null && rainRate.TryGetValue(__instance.Map, out var rain) && (float)rain > 0)
                {
                    // A null room skips the roof check; otherwise the plant's own cell must be
                    // unroofed.
                    if (room == null || !room.Map.roofGrid.Roofed(__instance.Position))
                    {
                        // The multiplier is 1 plus rain rate times bonus, so rain 1 and bonus 0.3
                        // turn growth 1.0 into 1.3.
                        __result = __result *
                               ((float)rain *
                               settings.GrowthRate +
                               1f);
                    }
                }
            }
        }
    }
}
