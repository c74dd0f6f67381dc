// Stand-in for the Xbox 360 controller, which this machine does not have. It attaches an SDL
// virtual game controller and each frame presses its buttons from the keyboard, so MonoGame's own
// GamePad reads it as a connected pad: the arrow keys are the D-pad, the A, B, X and Y keys those
// buttons, and Enter is Start.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Packito
{
    public class KeyboardGamePad : GameComponent
    {
        private const string Sdl = "libSDL2-2.0.so.0";
        private const int GameControllerType = 1;

        [DllImport(Sdl)]
        private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        private static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        // The key for each of SDL's controller buttons, in SDL's order: A, B, X, Y, Back, Guide,
        // Start, the two sticks, the two shoulders, then the D-pad up, down, left and right.
        private static readonly Keys[] buttonKeys =
        {
            Keys.A, Keys.B, Keys.X, Keys.Y, Keys.None, Keys.None, Keys.Enter, Keys.None,
            Keys.None, Keys.None, Keys.None, Keys.Up, Keys.Down, Keys.Left, Keys.Right
        };

        private IntPtr joystick;

        public KeyboardGamePad(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(GameControllerType, 6, buttonKeys.Length, 0));
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keyboard = Keyboard.GetState();
            for (int button = 0; button < buttonKeys.Length; button++)
            {
                SDL_JoystickSetVirtualButton(joystick, button, (byte)(keyboard.IsKeyDown(buttonKeys[button]) ? 1 : 0));
            }
            base.Update(gameTime);
        }
    }
}
