// Stand-in for ProjectMercury's Emitter: releases particles at a point in random directions,
// moves and ages them, and drops each one when its age reaches Term.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ProjectMercury.Emitters
{
    /// <summary>
    /// Particles fly at a fixed velocity in this stub, with no modifiers; ProjectMercury's emitters
    /// also run a list of modifiers on each update.
    /// </summary>
    public class Emitter
    {
        public string ParticleTextureAssetName;
        /// <summary>The most particles alive at once.</summary>
        public int Budget = 100;
        /// <summary>The lifetime of a particle, in seconds.</summary>
        public float Term = 1f;
        public int ReleaseQuantity = 10;
        /// <summary>Pixels per second.</summary>
        public float ReleaseSpeed = 50f;
        /// <summary>The particle's size in pixels.</summary>
        public float ReleaseScale = 8f;
        public Color ReleaseColour = Color.White;

        [ContentSerializerIgnore]
        public Texture2D ParticleTexture;

        [ContentSerializerIgnore]
        public List<Particle> Particles = new List<Particle>();

        Random random = new Random();

        public Emitter DeepCopy()
        {
            Emitter copy = (Emitter)MemberwiseClone();
            copy.Particles = new List<Particle>();
            copy.random = new Random();
            return copy;
        }

        public void LoadContent(ContentManager content)
        {
            ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        public void Initialise()
        {
            Particles.Clear();
        }

        public void Trigger(Vector2 position)
        {
            for (int i = 0; i < ReleaseQuantity && Particles.Count < Budget; i++)
            {
                double angle = random.NextDouble() * MathHelper.TwoPi;
                // Each speed is drawn from half to all of ReleaseSpeed, a spread fixed in this
                // stub, where ProjectMercury takes the spread from the emitter's settings.
                float speed = ReleaseSpeed * (0.5f + (float)random.NextDouble() / 2);
                Vector2 velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * speed;
                Particles.Add(new Particle { Position = position, Velocity = velocity });
            }
        }

        public void Update(float seconds)
        {
            for (int i = Particles.Count - 1; i >= 0; i--)
            {
                Particle particle = Particles[i];
                particle.Age += seconds;
                particle.Position += particle.Velocity * seconds;
                if (particle.Age >= Term)
                {
                    Particles.RemoveAt(i);
                }
                else
                {
                    Particles[i] = particle;
                }
            }
        }

        public void Terminate()
        {
            Particles.Clear();
        }

        [ContentSerializerIgnore]
        public int ActiveParticlesCount
        {
            get { return Particles.Count; }
        }
    }

    public struct Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;
        /// <summary>Seconds since release.</summary>
        public float Age;
    }
}
