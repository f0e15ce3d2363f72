namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A particle effect as the older game code holds it: the emitters of a NewPhantomParticleSystem,
    /// started, stopped, killed and drawn together (a sprite drives it through its queue).
    /// </summary>
    public class PhantomParticleSystem : NewPhantomParticleSystem
    {
        /// <summary>
        /// The emitters of the effect file in the bundle. The effect files are art that is not in
        /// the repository (blank placeholders, as the asset maps' particles): none are added.
        /// </summary>
        public void LoadFromEFXFile(PhantomAssetBundle bundle, string name)
        {
        }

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
