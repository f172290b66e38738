// Stand-in for UnityEngine.Texture2D of the Unity engine, which is not rebuilt here: RGB pixels,
// encoded to PNG by the NuGet package StbImageWriteSharp.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        readonly int width, height;
        readonly byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>Copies the rectangle of the screen, which is blank here as the renderer is not rebuilt.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int row = 0; row < (int)source.height && destY + row < height; row++)
            {
                var start = ((destY + row) * width + destX) * 3;
                Array.Clear(pixels, start, Math.Min((int)source.width, width - destX) * 3);
            }
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            using (var stream = new MemoryStream())
            {
                new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
                return stream.ToArray();
            }
        }
    }
}
