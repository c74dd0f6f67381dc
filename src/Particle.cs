/*
 * Holds one particle's motion and lifetime. Initialize resets every field and picks a random
 * starting rotation. Update advances it by simple Euler steps: acceleration changes velocity,
 * which then moves the position. Active stays true until the elapsed time reaches the lifetime, so
 * an owner can reuse inactive particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Packito
{
    public class Particle // Partical bonus dans classe à part
    {
        public Vector2 Position;
        public Vector2 Velocity;
        public Vector2 Acceleration;
        private float lifetime;
        private float timeSinceStart;
        private float scale;
        private float rotation;
        private float rotationSpeed;

        public float Lifetime
        {
            get { return lifetime; }
            set { lifetime = value; }
        }

        public float TimeSinceStart
        {
            get { return timeSinceStart; }
            set { timeSinceStart = value; }
        }


        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public float RotationSpeed
        {
            get { return rotationSpeed; }
            set { rotationSpeed = value; }
        }


        /// <summary>
        /// A particle with lifetime 0 or less is inactive right after Initialize.
        /// </summary>
        public bool Active
        {
            get { return TimeSinceStart < Lifetime; }
        }

        /// <summary>
        /// Initializes the particle with certain attributes.
        /// </summary>
        public void Initialize(Vector2 position, Vector2 velocity, Vector2 acceleration, float lifetime, float scale, float rotationSpeed)
        {
            this.Position = position;
            this.Velocity = velocity;
            this.Acceleration = acceleration;
            this.Lifetime = lifetime;
            this.Scale = scale;
            this.RotationSpeed = rotationSpeed;
            this.TimeSinceStart = 0.0f;
            // The starting angle is a random value in [0, 2π), taken from Game1's shared
            // generator.
            this.Rotation = Game1.RandomBetween(0, MathHelper.TwoPi);
        }
        public void Update(float dt)
        {
            // Velocity is updated before position, so the new velocity moves this step. For
            // example, with velocity 0, acceleration 10 and dt 0.1, velocity becomes 1 and
            // position moves 0.1.
            Velocity += Acceleration * dt;
            Position += Velocity * dt;
            Rotation += RotationSpeed * dt;
            TimeSinceStart += dt;
        }
    }
}
