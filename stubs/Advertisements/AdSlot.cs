// Part of the ad stand-ins (Unity Ads and Heyzap), which are not rebuilt here: one ad, ready once
// loaded and used up when shown.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    internal class AdSlot
    {
        static readonly List<AdSlot> all = new List<AdSlot>();
        bool ready;
        internal int shown;

        internal AdSlot()
        {
            all.Add(this);
        }

        internal bool Ready => ready;

        internal void Load()
        {
            ready = true;
        }

        internal void Show()
        {
            if (ready)
            {
                ready = false;
                shown++;
            }
        }

        internal static void ResetAll()
        {
            foreach (var slot in all)
            {
                slot.ready = false;
                slot.shown = 0;
            }
        }
    }
}
