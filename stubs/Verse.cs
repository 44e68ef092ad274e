// Stand-in for the host game and its engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Verse;

public class StaticConstructorOnStartupAttribute : Attribute { }
public class ModContentPack { }

public class ModSettings { public virtual void ExposeData() { } }

public abstract class Mod
{
    ModSettings settings;

    public Mod(ModContentPack content) { }

    public T GetSettings<T>() where T : ModSettings, new()
    {
        // Each call builds and loads a fresh instance in this stub, whereas the game's
        // Mod.GetSettings returns the instance it already holds.
        settings = new T();
        settings.ExposeData();
        return (T)settings;
    }

    public void WriteSettings()
    {
        Scribe_Values.saving = true;
        settings.ExposeData();
        Scribe_Values.saving = false;
    }

    public virtual void DoSettingsWindowContents(UnityEngine.Rect inRect) { }
    public virtual string SettingsCategory() => "";
}

public static class Scribe_Values
{
    internal static bool saving;

    public static void Look(ref float value, string label, float defaultValue, bool forceSave)
    {
        // Each value is kept in a text file named after its label, not in the game's mod settings
        // XML.
        var path = label + ".txt";
        if (saving)
            File.WriteAllText(path, value.ToString());
        else
            value = File.Exists(path) ? float.Parse(File.ReadAllText(path)) : defaultValue;
    }
}

public class Listing_Standard
{
    public static float? SliderValue;
    public void Begin(UnityEngine.Rect rect) { }
    public void Label(string label) => Console.WriteLine(label);
    public float Slider(float val, float min, float max) => Math.Clamp(SliderValue ?? val, min, max);
    public void End() { }
}

public class WeatherManager
{
    public Map map;
    public float RainRate;
    [MethodImpl(MethodImplOptions.NoInlining)] public void WeatherManagerTick() { }
}

public enum RegionType { Set_All }
public record struct IntVec3(int x, int z);

public class RoofGrid : HashSet<IntVec3> { public bool Roofed(IntVec3 c) => Contains(c); }

public class Map { public RoofGrid roofGrid = new(); }
public class Room { public Map Map; }

public class Thing
{
    public Map Map;
    public IntVec3 Position;
    public Room room;
    public Room GetRoom(RegionType type) => room;
}
