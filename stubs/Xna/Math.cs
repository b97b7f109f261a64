// Stand-in for the XNA Framework 3.1's Rectangle, Vector2 and Color (Microsoft.Xna.Framework), for
// running the game on Mono.
namespace Microsoft.Xna.Framework
{
    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// True only where the two overlap: rectangles that just touch do not intersect.
        /// </summary>
        public bool Intersects(Rectangle value)
        {
            return value.X < X + Width && X < value.X + value.Width &&
                   value.Y < Y + Height && Y < value.Y + value.Height;
        }
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public struct Color
    {
        private readonly System.Drawing.Color value;

        /// <summary>
        /// The only constructor is private, so only the named colors below can be made. XNA's Color
        /// has public constructors taking red, green, blue and alpha.
        /// </summary>
        private Color(System.Drawing.Color value)
        {
            this.value = value;
        }

        internal System.Drawing.Color ToDrawing()
        {
            return value;
        }

        public static Color AliceBlue { get { return new Color(System.Drawing.Color.AliceBlue); } }
        public static Color Black { get { return new Color(System.Drawing.Color.Black); } }
        public static Color DarkBlue { get { return new Color(System.Drawing.Color.DarkBlue); } }
        public static Color Gray { get { return new Color(System.Drawing.Color.Gray); } }
        public static Color Honeydew { get { return new Color(System.Drawing.Color.Honeydew); } }
        public static Color LightBlue { get { return new Color(System.Drawing.Color.LightBlue); } }
        public static Color MidnightBlue { get { return new Color(System.Drawing.Color.MidnightBlue); } }
        public static Color RoyalBlue { get { return new Color(System.Drawing.Color.RoyalBlue); } }
        public static Color White { get { return new Color(System.Drawing.Color.White); } }
    }
}
