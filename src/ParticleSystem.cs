using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Packito
{
    /// <summary>
    /// Pale smoke drawn where an object is sorted correctly.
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
            // Negative acceleration slows the particles after they launch; min is larger than max
            // here, so the range runs backwards.
            maxAcceleration = -50;

            minLifetime = 1.0f;
            maxLifetime = 2.5f;

            minScale = 1.0f;
            maxScale = 1.5f;

            minNumParticles = 10;
            // Min and max are equal, so each effect always emits exactly 10 particles.
            maxNumParticles = 10;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = SpriteBlendMode.Additive;

            DrawOrder = 100;
        }
    }


    /// <summary>
    /// Dark smoke for an object that hits the floor; three bursts per miss give 21 particles.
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
            // A single fixed acceleration value gives every particle the same pull.
            maxAcceleration = 350;

            minLifetime = 0.5f;
            maxLifetime = 1.2f;

            minScale = 0.1f;
            maxScale = 1.3f;

            minNumParticles = 7;
            maxNumParticles = 7;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;

            spriteBlendMode = SpriteBlendMode.Additive;

            // A draw order of 100 puts the smoke above components with lower draw order.
            DrawOrder = 100;
        }
    }
}
