/*
 * Holds the rain growth bonus, saved under key GrowthRate, with 0.3 when nothing is stored.
 */
using Verse;

namespace CropsGrowFasterInRain
{
    public class Settings : ModSettings
    {
        public float GrowthRate = 0.3f;  // default

        public override void ExposeData()
        {
            Scribe_Values.Look(ref GrowthRate, "GrowthRate", 0.3f, false);
            base.ExposeData();
        }
    }
}
