// Stand-in for ProjectMercury's ParticleEffect (the library is served by no registry): a list of
// emitters loaded from a content XML file, with only the members that the game calls.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    public class ParticleEffect
    {
        public List<Emitter> Emitters = new List<Emitter>();

        /// <summary>A copy with its own emitters and no live particles.</summary>
        public ParticleEffect DeepCopy()
        {
            ParticleEffect copy = new ParticleEffect();
            foreach (Emitter emitter in Emitters)
            {
                copy.Emitters.Add(emitter.DeepCopy());
            }
            return copy;
        }

        public void LoadContent(ContentManager content)
        {
            foreach (Emitter emitter in Emitters)
            {
                emitter.LoadContent(content);
            }
        }

        public void Initialise()
        {
            foreach (Emitter emitter in Emitters)
            {
                emitter.Initialise();
            }
        }

        public void Trigger(Vector2 position)
        {
            foreach (Emitter emitter in Emitters)
            {
                emitter.Trigger(position);
            }
        }

        public void Update(float seconds)
        {
            foreach (Emitter emitter in Emitters)
            {
                emitter.Update(seconds);
            }
        }

        public void Terminate()
        {
            foreach (Emitter emitter in Emitters)
            {
                emitter.Terminate();
            }
        }

        [ContentSerializerIgnore]
        public int ActiveParticlesCount
        {
            get
            {
                int count = 0;
                foreach (Emitter emitter in Emitters)
                {
                    count += emitter.ActiveParticlesCount;
                }
                return count;
            }
        }
    }
}
