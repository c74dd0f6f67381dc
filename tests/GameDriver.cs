using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Packito;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the game frame by frame, joined as Program joins it (Game1 and the keyboard pad), and
    /// types keys into it through SDL key events.
    /// </summary>
    public sealed class GameDriver : IDisposable
    {
        [StructLayout(LayoutKind.Explicit, Size = 56)]
        private struct KeyboardEvent
        {
            [FieldOffset(0)] public uint Type;
            [FieldOffset(12)] public byte State;
            [FieldOffset(20)] public int Sym;
        }

        [DllImport("libSDL2-2.0.so.0")]
        private static extern int SDL_PushEvent(ref KeyboardEvent e);

        public readonly Game1 Game;
        private readonly object platform;
        private readonly MethodInfo pumpEvents;

        public GameDriver()
        {
            // Game1 keeps its state in statics: the start of the game is set back as a first run
            // finds it, and the game is a trial again.
            Game1.gamestate = 0;
            Game1.etat_loading = 1;
            Game1.transp_logo = 0;
            Game1.transp_logo_etat = 0;
            Game1.menu_choice = 0;
            Game1.pauseclavier = 0;
            Game1.endgame = 0;
            Guide.SimulateTrialMode = true;

            Game = new Game1();
            Game.Components.Add(new KeyboardGamePad(Game));
            platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            pumpEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Runs frames as the game's own loop does: SDL's events first, then one update and draw.
        /// </summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                pumpEvents.Invoke(platform, null);
                Game.RunOneFrame();
            }
        }

        /// <summary>
        /// Runs frames until the condition holds, at most max of them.
        /// </summary>
        public bool FramesUntil(Func<bool> condition, int max)
        {
            for (int i = 0; i < max && !condition(); i++)
            {
                Frames(1);
            }
            return condition();
        }

        /// <summary>
        /// Skips the logo with Start and waits for the main menu.
        /// </summary>
        public void ToMenu()
        {
            Frames(2);
            Press(Keys.Enter);
        }

        /// <summary>
        /// Moves down the main menu to an entry and presses A on it.
        /// </summary>
        public void Choose(int entry)
        {
            for (int i = 0; i < entry; i++)
            {
                Press(Keys.Down);
            }
            Press(Keys.A);
        }

        /// <summary>
        /// Starts a game from the main menu and waits until it plays.
        /// </summary>
        public void Play()
        {
            ToMenu();
            Choose(0);
            FramesUntil(() => Game1.gamestate == 10, 10);
        }

        /// <summary>
        /// Holds a key down for some frames, then lets it go and runs the 20 frames that the game
        /// waits after a key before it reads the next one.
        /// </summary>
        public void Press(Keys key, int frames = 3)
        {
            Send(0x300, key);
            Frames(frames);
            Send(0x301, key);
            Frames(25);
        }

        private static void Send(uint type, Keys key)
        {
            // SDL's key codes: letters and Enter are their ASCII codes, Escape 27, and the arrows
            // are scancodes 79 to 82 (right, left, down, up) with bit 30 set.
            int sym;
            switch (key)
            {
                case Keys.Enter: sym = 13; break;
                case Keys.Escape: sym = 27; break;
                case Keys.Right: sym = 0x4000004F; break;
                case Keys.Left: sym = 0x40000050; break;
                case Keys.Down: sym = 0x40000051; break;
                case Keys.Up: sym = 0x40000052; break;
                default: sym = char.ToLowerInvariant((char)key); break;
            }
            KeyboardEvent e = new KeyboardEvent { Type = type, State = (byte)(type == 0x300 ? 1 : 0), Sym = sym };
            SDL_PushEvent(ref e);
        }

        public void Dispose()
        {
            Game.Dispose();
            // Disposing the game shuts OpenAL down but leaves it marked as started; the next
            // game's first sound starts it again only when it is marked as not started.
            FieldInfo soundState = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
        }
    }
}
