// Stand-in for ProjectMercury's renderers: SpriteBatchRenderer draws each live particle of an
// effect with its emitter's texture, fading it out over its lifetime.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public abstract void LoadContent(ContentManager content);

        public abstract void RenderEffect(ParticleEffect effect);
    }

    public class SpriteBatchRenderer : Renderer
    {
        SpriteBatch batch;

        public override void LoadContent(ContentManager content)
        {
            if (batch == null)
            {
                batch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
            }
        }

        public override void RenderEffect(ParticleEffect effect)
        {
            batch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            foreach (Emitter emitter in effect.Emitters)
            {
                foreach (Particle particle in emitter.Particles)
                {
                    float size = emitter.ReleaseScale;
                    Rectangle area = new Rectangle((int)(particle.Position.X - size / 2), (int)(particle.Position.Y - size / 2), (int)size, (int)size);
                    // Every particle fades to transparent over Term in this stub; in
                    // ProjectMercury a particle's colour and opacity change only through its
                    // emitter's modifiers.
                    batch.Draw(emitter.ParticleTexture, area, emitter.ReleaseColour * (1 - particle.Age / emitter.Term));
                }
            }
            batch.End();
        }
    }
}
