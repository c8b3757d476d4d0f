// Stand-in for the four Xbox 360 controllers, which this machine does not have: SDL virtual game controllers,
// attached to the SDL that MonoGame loaded, so that the game's GamePad.GetState reads them as real pads.
// A pad takes the first free player slot, as MonoGame gives it: connect them in order (1, then 2...).
// Commands (one a line): connect N | disconnect N | press N BUTTON | hold N BUTTON | release N BUTTON
//                        | stick N left|right X Y | trigger N left|right V      (X, Y, V from -1 to 1, Y up)
// BUTTON: A B X Y Back Start LeftShoulder RightShoulder LeftStick RightStick Up Down Left Right
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

namespace Color_I.Pads
{
    public class VirtualPads : DrawableGameComponent
    {
        const string Sdl = "libSDL2-2.0.so.0";

        [StructLayout(LayoutKind.Sequential)]
        struct VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name, userdata, Update, SetPlayerIndex, Rumble, RumbleTriggers, SetLED, SendEffect;
        }

        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtualEx(ref VirtualJoystickDesc desc);
        [DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Sdl)] static extern int SDL_JoystickInstanceID(IntPtr joystick);
        [DllImport(Sdl)] static extern int SDL_NumJoysticks();
        [DllImport(Sdl)] static extern int SDL_JoystickGetDeviceInstanceID(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern IntPtr SDL_GetError();

        // SDL's game controller order: a b x y back guide start leftstick rightstick leftshoulder rightshoulder up down left right
        static readonly string[] Buttons = { "a", "b", "x", "y", "back", "guide", "start", "leftstick", "rightstick",
            "leftshoulder", "rightshoulder", "up", "down", "left", "right" };
        const int PressFrames = 4;

        int frame, released;
        readonly IntPtr[] joysticks = new IntPtr[4];
        readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
        readonly List<KeyValuePair<int, Action>> later = new List<KeyValuePair<int, Action>>();
        static readonly IntPtr name = Marshal.StringToHGlobalAnsi("Color stand-in pad");

        public VirtualPads(Game game) : base(game) { }

        /// <summary>Queues a typed line; it is carried out on the game's thread at the next frame.</summary>
        public void Enqueue(string line) { lines.Enqueue(line); }

        /// <summary>True once every press has been released and the game has read the pads since.</summary>
        public bool Idle { get { return later.Count == 0 && frame > released; } }

        // Frames are counted in Draw, once a pass of the game loop: SDL reads the pads once a pass, and a slow
        // pass may run Update several times, so a press timed in updates could end before SDL saw it.
        public override void Draw(GameTime gameTime)
        {
            frame++;
            foreach (var due in later.FindAll(l => l.Key <= frame))
            {
                later.Remove(due);
                due.Value();
                released = frame;
            }
        }

        public override void Update(GameTime gameTime)
        {
            string line;
            while (lines.TryDequeue(out line))
            {
                try { Run(line); }
                catch (Exception e) { Console.Error.WriteLine("pads: " + e.Message); }
            }
        }

        public void Run(string line)
        {
            string[] w = line.Trim().ToLowerInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length < 2)
                return;
            int pad = int.Parse(w[1]) - 1;
            if (pad < 0 || pad > 3)
                throw new ArgumentException("pad 1 to 4: " + line);
            switch (w[0])
            {
                case "connect": Connect(pad); break;
                case "disconnect": Disconnect(pad); break;
                case "press":
                    Button(pad, w[2], true);
                    later.Add(new KeyValuePair<int, Action>(frame + PressFrames, () => Button(pad, w[2], false)));
                    break;
                case "hold": Button(pad, w[2], true); break;
                case "release": Button(pad, w[2], false); break;
                case "stick":
                    int a = w[2] == "left" ? 0 : 2;
                    Axis(pad, a, float.Parse(w[3], System.Globalization.CultureInfo.InvariantCulture));
                    Axis(pad, a + 1, -float.Parse(w[4], System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "trigger":
                    float v = float.Parse(w[3], System.Globalization.CultureInfo.InvariantCulture);
                    Axis(pad, w[2] == "left" ? 4 : 5, v * 2 - 1);
                    break;
                default: throw new ArgumentException("unknown command: " + line);
            }
        }

        public void Connect(int pad)
        {
            if (joysticks[pad] != IntPtr.Zero)
                return;
            var desc = new VirtualJoystickDesc { version = 1, type = 1, naxes = 6, nbuttons = 15, button_mask = 0x7fff, axis_mask = 0x3f, name = name };
            int index = SDL_JoystickAttachVirtualEx(ref desc);
            if (index < 0 || (joysticks[pad] = SDL_JoystickOpen(index)) == IntPtr.Zero)
                throw new InvalidOperationException("SDL: " + Marshal.PtrToStringAnsi(SDL_GetError()));
            Axis(pad, 4, -1);
            Axis(pad, 5, -1);
        }

        public void Disconnect(int pad)
        {
            if (joysticks[pad] == IntPtr.Zero)
                return;
            int id = SDL_JoystickInstanceID(joysticks[pad]);
            SDL_JoystickClose(joysticks[pad]);
            joysticks[pad] = IntPtr.Zero;
            for (int i = 0; i < SDL_NumJoysticks(); i++)
                if (SDL_JoystickGetDeviceInstanceID(i) == id)
                    SDL_JoystickDetachVirtual(i);
        }

        public void Button(int pad, string button, bool down)
        {
            int b = Array.IndexOf(Buttons, button.ToLowerInvariant());
            if (b < 0 || joysticks[pad] == IntPtr.Zero)
                throw new ArgumentException("no such button or pad not connected: " + button);
            SDL_JoystickSetVirtualButton(joysticks[pad], b, (byte)(down ? 1 : 0));
        }

        void Axis(int pad, int axis, float value)
        {
            if (joysticks[pad] == IntPtr.Zero)
                throw new ArgumentException("pad not connected");
            SDL_JoystickSetVirtualAxis(joysticks[pad], axis, (short)MathHelper.Clamp(value * 32767, -32768, 32767));
        }
    }
}
