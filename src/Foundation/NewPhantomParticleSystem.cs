using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A particle effect: the emitters it owns. Every system made is registered (weakly, so systems
    /// no one holds are let go), and UpdateAllObjects steps the emitters of all of them once a
    /// frame.
    /// </summary>
    public class NewPhantomParticleSystem
    {
        private static List<WeakReference<NewPhantomParticleSystem>> allSystems = new List<WeakReference<NewPhantomParticleSystem>>();

        public PhantomArrayList<NewPhantomParticleEmitter> emitters = new PhantomArrayList<NewPhantomParticleEmitter>();

        public NewPhantomParticleSystem()
        {
            allSystems.Add(new WeakReference<NewPhantomParticleSystem>(this));
        }

        public static void UpdateAllObjects()
        {
            allSystems.RemoveAll(r => !r.TryGetTarget(out NewPhantomParticleSystem s));
            foreach (WeakReference<NewPhantomParticleSystem> reference in allSystems)
            {
                if (!reference.TryGetTarget(out NewPhantomParticleSystem system))
                {
                    continue;
                }
                for (int i = 0; i < system.emitters.Count; i++)
                {
                    system.emitters[i].Update(system.emitters[i].offsetX, system.emitters[i].offsetY);
                }
            }
        }

        /// <summary>
        /// Emitters move with the whole offset, their clip rect included.
        /// </summary>
        public void ActivateFullOffset()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].fullOffset = true;
            }
        }

        /// <summary>
        /// Emitters with a clip rect clip through the renderer instead of trimming their quads.
        /// </summary>
        public void ActivateNewStyleClipping()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].bNewStyleClipRect = true;
            }
        }

        /// <summary>
        /// Turns the points in place about center by rotate degrees, clockwise on the y-down
        /// screen; the points are in the emitter's pixels, so no aspect correction applies.
        /// </summary>
        public void RotateRectAroundPoint(NewPhantomParticleEmitter emitter, float rotate, PhantomPoint center, PhantomPoint[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = points[i].RotateAroundPoint(center, rotate * Mathf.Deg2Rad);
            }
        }
    }
}
