/*
 * Runs pooled sprite particle bursts. Initialize calls InitializeConstants first, because the pool
 * size comes from maxNumParticles and the texture name is needed when base.Initialize leads on to
 * LoadContent. AddParticles takes particles from the free queue and gives each one random motion.
 * Update advances every active particle by the frame's seconds and returns each one that has just
 * stopped being active to the queue. Draw fades each live particle in and out by its age. The
 * array and the queue hold the same Particle objects, so a dequeued particle stays in the array
 * and is seen by Update and Draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Packito
{
    /// <summary>
    /// Base of the particle effects. It keeps a pool of howManyEffects times maxNumParticles
    /// particles; AddParticles starts some of the free ones at a point, Update moves the live ones
    /// and frees the dead, and Draw draws the live ones with the game's SpriteBatch.
    /// </summary>
    public abstract class ParticleSystem : DrawableGameComponent
    {
        /// <summary>
        /// Source of the ContentManager used for the texture and of the SpriteBatch shared with the
        /// rest of the game.
        /// </summary>
        private Game1 game;
        /// <summary>
        /// Multiplies maxNumParticles to size the pool; for example, 4 explosions of up to 25
        /// particles give 100 particles.
        /// </summary>
        private int howManyEffects;
        private Texture2D texture;
        /// <summary>
        /// Centre of the texture, the point each sprite rotates and scales about.
        /// </summary>
        private Vector2 origin;
        private Particle[] particles;
        /// <summary>
        /// Idle particles in the order they went idle; AddParticles takes from the front and Update
        /// adds to the back.
        /// </summary>
        private Queue<Particle> freeParticles;

        /// <summary>
        /// Content path of the particle texture, read by LoadContent.
        /// </summary>
        protected string textureFilename;

        /// <summary>
        /// Each range is sampled once per particle in AddParticles, and the counts once per burst;
        /// all of them are read only after InitializeConstants has set them.
        /// </summary>
        protected int minNumParticles;
        protected int maxNumParticles;

        protected float minInitialSpeed;
        protected float maxInitialSpeed;

        protected float minAcceleration;
        protected float maxAcceleration;

        protected float minRotationSpeed;
        protected float maxRotationSpeed;

        protected float minLifetime;
        protected float maxLifetime;

        protected float minScale;
        protected float maxScale;

        /// <summary>
        /// Passed to SpriteBatch.Begin in Draw; Additive adds light to what is behind, while
        /// NonPremultiplied blends by the texture's own alpha, so a dark texture can cover the
        /// background.
        /// </summary>
        protected BlendState spriteBlendMode;

        protected ParticleSystem(Game1 game, int howManyEffects)
            : base(game)
        {
            this.game = game;
            this.howManyEffects = howManyEffects;
        }

        /// <summary>
        /// Each subclass sets the texture, the ranges, the blend mode and its DrawOrder here.
        /// </summary>
        protected abstract void InitializeConstants();

        /// <summary>
        /// Order matters: InitializeConstants must run before the array is sized from
        /// maxNumParticles, and before base.Initialize, which in XNA calls LoadContent and so needs
        /// textureFilename.
        /// </summary>
        public override void Initialize()
        {
            InitializeConstants();

            particles = new Particle[howManyEffects * maxNumParticles];
            freeParticles = new Queue<Particle>(particles.Length);
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new Particle();
                // Every particle starts free, so the queue begins as full as the array.
                freeParticles.Enqueue(particles[i]);
            }
            base.Initialize();
        }

        protected override void LoadContent()
        {
            texture = game.Content.Load<Texture2D>(textureFilename);
            // These are integer halves, so a 65-pixel-wide texture gets an origin x of 32.
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
            base.LoadContent();
        }

        /// <summary>
        /// Starts minNumParticles to maxNumParticles particles at (x, y), as many as are free.
        /// </summary>
        public void AddParticles(int x, int y)
        {
            // RandomBetweenInt never returns its max, so one is added to reach maxNumParticles.
            int numParticles = Game1.RandomBetweenInt(minNumParticles, maxNumParticles + 1);

            // Stops early once the queue is empty, so a burst fired while the pool is used up
            // comes out smaller, or not at all, instead of failing.
            for (int i = 0; i < numParticles && freeParticles.Count > 0; i++)
            {
                // Each particle leaves in its own random direction, and accelerates along it
                // (a negative acceleration slows it down).
                float angle = Game1.RandomBetween(0, MathHelper.TwoPi);
                // A unit vector; scaling it by both speed and acceleration keeps the two on the
                // same line.
                Vector2 direction = new Vector2((float)System.Math.Cos(angle), (float)System.Math.Sin(angle));

                freeParticles.Dequeue().Initialize(new Vector2(x, y),
                    direction * Game1.RandomBetween(minInitialSpeed, maxInitialSpeed),
                    direction * Game1.RandomBetween(minAcceleration, maxAcceleration),
                    Game1.RandomBetween(minLifetime, maxLifetime),
                    Game1.RandomBetween(minScale, maxScale),
                    Game1.RandomBetween(minRotationSpeed, maxRotationSpeed));
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Seconds since the last frame, for example about 0.0167 at 60 frames per second.
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            foreach (Particle p in particles)
            {
                if (p.Active)
                {
                    p.Update(dt);
                    // A particle is queued only if it was active before this call and inactive
                    // after it, so a dead particle is queued once and not again on later frames.
                    if (!p.Active)
                    {
                        freeParticles.Enqueue(p);
                    }
                }
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = game.SpriteBatch;
            // Each system opens and closes its own Begin/End on the shared batch, so this Draw
            // must not run while another Begin on that batch is still open, which SpriteBatch
            // rejects.
            spriteBatch.Begin(SpriteSortMode.Deferred, spriteBlendMode);

            foreach (Particle p in particles)
            {
                if (!p.Active)
                {
                    continue;
                }
                // The alpha rises from 0 to 1 over the first half of the life and falls back to
                // 0 over the second half.
                float normalizedLifetime = p.TimeSinceStart / p.Lifetime;
                // Worked values: at a quarter of the life 4 × 0.25 × 0.75 = 0.75, at half 1, and
                // at the end 0.
                float alpha = 4 * normalizedLifetime * (1 - normalizedLifetime);

                // The tint stays white, so only the alpha changes the colour.
                spriteBatch.Draw(texture, p.Position, null, new Color(1f, 1f, 1f, alpha), p.Rotation, origin, p.Scale, SpriteEffects.None, 0.0f);
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }


    /// <summary>
    /// Ten-particle additive smoke burst whose particles start at up to 200 and are slowed by their
    /// negative acceleration.
    /// </summary>
    public class ExplosionSmokeParticleSystem : ParticleSystem
    {

        public ExplosionSmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override void InitializeConstants()
        {
            textureFilename = "Sprites\\Effect\\smoke";

            minInitialSpeed = 20;
            maxInitialSpeed = 200;

            minAcceleration = -10;
            maxAcceleration = -50;

            minLifetime = 1.0f;
            maxLifetime = 2.5f;

            minScale = 1.0f;
            maxScale = 1.5f;

            minNumParticles = 10;
            // Both counts are 10, so the pool holds 10 particles per effect.
            maxNumParticles = 10;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = BlendState.Additive;

            // Every system here uses 100, so all of them are drawn after components with a lower
            // DrawOrder.
            DrawOrder = 100;
        }
    }


    /// <summary>
    /// Seven-particle smoke burst whose acceleration of 350 speeds each particle up along its
    /// direction, drawn with straight alpha so the dark texture covers what is behind it.
    /// </summary>
    public class BlackSmokeParticleSystem : ParticleSystem
    {

        public BlackSmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override void InitializeConstants()
        {

            textureFilename = "Sprites\\Effect\\smokeblack";

            minInitialSpeed = 50;
            maxInitialSpeed = 80;

            minAcceleration = 350;
            maxAcceleration = 350;

            minLifetime = 0.5f;
            maxLifetime = 1.2f;

            minScale = 0.1f;
            maxScale = 1.3f;

            minNumParticles = 7;
            maxNumParticles = 7;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = BlendState.NonPremultiplied;

            DrawOrder = 100;
        }
    }


    /// <summary>
    /// Bright burst where a grabber hits garbage, the container bursts or an object is sorted.
    /// </summary>
    public class ExplosionParticleSystem : ParticleSystem
    {

        public ExplosionParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override void InitializeConstants()
        {
            textureFilename = "Sprites\\Effect\\explosion";

            minInitialSpeed = 40;
            maxInitialSpeed = 500;

            // Zero acceleration, so particles keep their starting speed for their whole life.
            minAcceleration = 0;
            maxAcceleration = 0;

            minLifetime = 0.5f;
            maxLifetime = 1.0f;

            minScale = 0.3f;
            maxScale = 1.0f;

            minNumParticles = 20;
            // With the +1 in AddParticles, a burst asks for 20 to 25 particles.
            maxNumParticles = 25;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = BlendState.Additive;

            DrawOrder = 100;
        }
    }


    /// <summary>
    /// Thin smoke trail left behind the hero every frame of play.
    /// </summary>
    public class SmokeParticleSystem : ParticleSystem
    {

        public SmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override void InitializeConstants()
        {
            textureFilename = "Sprites\\Effect\\smokemini";

            minInitialSpeed = 10;
            maxInitialSpeed = 40;

            minAcceleration = 0;
            maxAcceleration = 0;

            minLifetime = 0.2f;
            maxLifetime = 0.4f;

            minScale = 0.2f;
            maxScale = 0.5f;

            minNumParticles = 1;
            // One or two particles per call.
            maxNumParticles = 2;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = BlendState.NonPremultiplied;

            DrawOrder = 100;
        }
    }


    /// <summary>
    /// Yellow smoke puff left behind the magic bonus as it circles the hero.
    /// </summary>
    public class YellowSmokeParticleSystem : ParticleSystem
    {

        public YellowSmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
        }

        protected override void InitializeConstants()
        {
            textureFilename = "Sprites\\Effect\\smokeyellow";

            minInitialSpeed = 20;
            maxInitialSpeed = 80;

            minAcceleration = -10;
            maxAcceleration = -30;

            minLifetime = 0.6f;
            maxLifetime = 1.2f;

            minScale = 0.4f;
            maxScale = 0.9f;

            minNumParticles = 5;
            // Five to eight particles per call, so the pool holds howManyEffects × 8.
            maxNumParticles = 8;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = BlendState.Additive;

            DrawOrder = 100;
        }
    }
}
