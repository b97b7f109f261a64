// Stand-in for the XNA Framework 3.1's graphics (Microsoft.Xna.Framework.Graphics), for running the
// game on Mono: the device's back buffer is a bitmap that SpriteBatch draws into with
// System.Drawing. Render targets and depth buffers do nothing, as the game draws unscaled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode { None, AlphaBlend }
    public enum SpriteSortMode { Deferred, FrontToBack }
    public enum SaveStateMode { None }
    public enum SpriteEffects { None }
    [Flags]
    public enum ClearOptions { Target = 1, DepthBuffer = 2 }
    public enum SurfaceFormat { Color }
    public enum MultiSampleType { None }
    public enum DepthFormat { Depth24Stencil8 }

    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
        public bool EnableAutoDepthStencil { get; set; }
        public DepthFormat AutoDepthStencilFormat { get; set; }
        public MultiSampleType MultiSampleType { get; set; }
        public int MultiSampleQuality { get; set; }
    }

    public class RenderState
    {
        public bool DepthBufferWriteEnable { get; set; }
    }

    public class GraphicsDevice
    {
        private readonly PresentationParameters presentationParameters;
        private readonly RenderState renderState = new RenderState();
        internal readonly Bitmap BackBuffer;
        internal readonly System.Drawing.Graphics Surface;

        internal GraphicsDevice(PresentationParameters presentationParameters)
        {
            this.presentationParameters = presentationParameters;
            BackBuffer = new Bitmap(presentationParameters.BackBufferWidth, presentationParameters.BackBufferHeight);
            Surface = System.Drawing.Graphics.FromImage(BackBuffer);
            Surface.InterpolationMode = InterpolationMode.NearestNeighbor;
            Surface.PixelOffsetMode = PixelOffsetMode.Half;
        }

        public PresentationParameters PresentationParameters { get { return presentationParameters; } }
        public RenderState RenderState { get { return renderState; } }
        public DepthStencilBuffer DepthStencilBuffer { get; set; }

        public void Clear(Color color)
        {
            Surface.Clear(color.ToDrawing());
        }

        /// <summary>
        /// Only the back buffer is cleared and the depth and stencil values are ignored, whereas
        /// XNA also clears the depth and stencil buffers that the options name.
        /// </summary>
        public void Clear(ClearOptions options, Color color, float depth, int stencil)
        {
            if ((options & ClearOptions.Target) != 0)
                Clear(color);
        }

        /// <summary>
        /// Does nothing in this stub, so drawing always goes to the back buffer. XNA sends later
        /// drawing into the given render target.
        /// </summary>
        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget) { }
    }

    public class Texture2D
    {
        internal readonly Bitmap Bitmap;
        // Copies of the picture multiplied by each tint it has been drawn with.
        private readonly Dictionary<int, Bitmap> tinted = new Dictionary<int, Bitmap>();

        internal Texture2D(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public int Width { get { return Bitmap.Width; } }
        public int Height { get { return Bitmap.Height; } }

        internal Bitmap Tinted(Color color)
        {
            System.Drawing.Color tint = color.ToDrawing();
            Bitmap copy;
            if (!tinted.TryGetValue(tint.ToArgb(), out copy))
            {
                copy = Bitmap.Clone(new System.Drawing.Rectangle(0, 0, Width, Height), PixelFormat.Format32bppPArgb);
                BitmapData data = copy.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppPArgb);
                byte[] pixels = new byte[data.Stride * Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                byte[] factors = { tint.B, tint.G, tint.R, tint.A };
                for (int i = 0; i < pixels.Length; i++)
                    pixels[i] = (byte)(pixels[i] * factors[i % 4] / 255);
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                copy.UnlockBits(data);
                tinted.Add(tint.ToArgb(), copy);
            }
            return copy;
        }

        internal void Dispose()
        {
            Bitmap.Dispose();
            foreach (Bitmap copy in tinted.Values)
                copy.Dispose();
        }
    }

    public class RenderTarget2D : IDisposable
    {
        private readonly Texture2D texture;

        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels,
            SurfaceFormat format, MultiSampleType multiSampleType, int multiSampleQuality)
        {
            texture = new Texture2D(new Bitmap(width, height));
        }

        /// <summary>
        /// Returns a texture that nothing is drawn into, since SetRenderTarget is ignored. In XNA
        /// it holds what was drawn while the target was set.
        /// </summary>
        public Texture2D GetTexture()
        {
            return texture;
        }

        public void Dispose()
        {
            texture.Dispose();
        }
    }

    public class DepthStencilBuffer : IDisposable
    {
        /// <summary>
        /// Creates no buffer, and Dispose frees nothing, unlike XNA, where this allocates a
        /// depth-stencil surface.
        /// </summary>
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format,
            MultiSampleType multiSampleType, int multiSampleQuality) { }

        public void Dispose() { }
    }

    /// <summary>
    /// Collects the sprites drawn between Begin and End, then draws them into the back buffer:
    /// with FrontToBack in ascending layer depth, so that a larger depth ends on top, with Deferred
    /// in call order.
    /// </summary>
    public class SpriteBatch : IDisposable
    {
        private class Sprite
        {
            public Texture2D Texture;
            public Rectangle Source;
            public Vector2 Position;
            public Vector2 Origin;
            public float ScaleX;
            public float ScaleY;
            public float Rotation;
            public Color Color;
            public float Depth;
        }

        private readonly GraphicsDevice device;
        private readonly List<Sprite> sprites = new List<Sprite>();
        private SpriteSortMode sortMode;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            device = graphicsDevice;
        }

        /// <summary>
        /// Ignores the blend and state modes, and a second Begin without End just drops the queued
        /// sprites. XNA honours the blend mode, drawing opaque with None, and throws
        /// InvalidOperationException for a Begin before End.
        /// </summary>
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
            this.sortMode = sortMode;
            sprites.Clear();
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color,
            float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            Add(texture, position, sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height), color,
                rotation, origin, scale, scale, layerDepth);
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            Add(texture, new Vector2(destinationRectangle.X, destinationRectangle.Y), new Rectangle(0, 0, texture.Width, texture.Height), color,
                0, new Vector2(0, 0), (float)destinationRectangle.Width / texture.Width, (float)destinationRectangle.Height / texture.Height, 0);
        }

        private void Add(Texture2D texture, Vector2 position, Rectangle source, Color color,
            float rotation, Vector2 origin, float scaleX, float scaleY, float depth)
        {
            Sprite sprite = new Sprite();
            sprite.Texture = texture;
            sprite.Source = source;
            sprite.Position = position;
            sprite.Origin = origin;
            sprite.ScaleX = scaleX;
            sprite.ScaleY = scaleY;
            sprite.Rotation = rotation;
            sprite.Color = color;
            sprite.Depth = depth;
            sprites.Add(sprite);
        }

        public void End()
        {
            IEnumerable<Sprite> order = sprites;
            if (sortMode == SpriteSortMode.FrontToBack)
                order = sprites.OrderBy(s => s.Depth);

            System.Drawing.Graphics g = device.Surface;
            foreach (Sprite sprite in order)
            {
                // Scaled, then turned about the origin, then placed at the position.
                g.ResetTransform();
                g.TranslateTransform(sprite.Position.X, sprite.Position.Y);
                g.RotateTransform((float)(sprite.Rotation * 180 / Math.PI));
                g.ScaleTransform(sprite.ScaleX, sprite.ScaleY);
                g.TranslateTransform(-sprite.Origin.X, -sprite.Origin.Y);
                g.DrawImage(sprite.Texture.Tinted(sprite.Color), new System.Drawing.Rectangle(0, 0, sprite.Source.Width, sprite.Source.Height),
                    sprite.Source.X, sprite.Source.Y, sprite.Source.Width, sprite.Source.Height, GraphicsUnit.Pixel);
            }
            g.ResetTransform();
            sprites.Clear();
        }

        public void Dispose()
        {
            sprites.Clear();
        }
    }
}
