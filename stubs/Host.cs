// Stand-in for the host game and its engine.
using System.Runtime.CompilerServices;

namespace UnityEngine { public struct Rect { } }

namespace RimWorld
{
    public class Plant : Verse.Thing
    {
        public float GrowthRate { [MethodImpl(MethodImplOptions.NoInlining)] get => 1f; }
    }
}
