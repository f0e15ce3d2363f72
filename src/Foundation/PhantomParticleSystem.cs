namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A particle effect as the older game code holds it: the emitters of a NewPhantomParticleSystem,
    /// started, stopped, killed and drawn together (a sprite drives it through its queue).
    /// </summary>
    public class PhantomParticleSystem : NewPhantomParticleSystem
    {
        public void Start()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].Start();
            }
        }

        public void Stop()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].Stop();
            }
        }

        public void KillAll()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].KillAll();
            }
        }

        public void Draw()
        {
            for (int i = 0; i < emitters.Count; i++)
            {
                emitters[i].Draw(false);
            }
        }
    }
}
