/*
 * Conversions between GDI+ images, clipboard device-independent bitmaps, rendered WPF elements
 * and WPF image sources.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SellaVan.Common.Utils.Image
{
    public static class ImageHelper
    {
        /// <summary>
        /// Pack 2 gives the 14-byte file header layout of 2 + 4 + 2 + 2 + 4 bytes, with no padding
        /// after Type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private struct BitmapFileHeader
        {
            public ushort Type;
            public uint Size;
            public ushort Reserved1;
            public ushort Reserved2;
            public uint OffBits;
        }

        /// <summary>
        /// The 40-byte info header that starts a clipboard DIB; Size tells which header version is
        /// present and how many bytes it spans.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BitmapInfoHeader
        {
            public uint Size;
            public int Width;
            public int Height;
            public ushort Planes;
            public ushort BitCount;
            public uint Compression;
            public uint SizeImage;
            public int XPelsPerMeter;
            public int YPelsPerMeter;
            public uint ClrUsed;
            public uint ClrImportant;
        }

        /// <summary>
        /// Compression value BI_BITFIELDS, meaning the pixels are described by colour masks.
        /// </summary>
        private const uint BitFields = 3;

        public static ImageSource ImageToImageSource(this System.Drawing.Image image)
        {
            // Encoded as PNG and loaded with OnLoad, so the pixels are read during EndInit; Freeze
            // makes the image usable from other threads.
            var stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = stream;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }

        /// <summary>
        /// Reads a device-independent bitmap, as the clipboard holds it: the bitmap file header
        /// that it lacks is put in front before it is decoded.
        /// </summary>
        public static ImageSource ImageFromMemoryStream(MemoryStream memoryStream)
        {
            byte[] dib = memoryStream.ToArray();
            var infoHeader = BinaryStructConverter.FromByteArray<BitmapInfoHeader>(dib);
            int fileHeaderSize = Marshal.SizeOf(typeof(BitmapFileHeader));
            // Palette entries are ClrUsed, or 2 to the power BitCount when ClrUsed is 0 and the
            // depth is 8 bits or less; a 24-bit DIB with ClrUsed 0 has none.
            uint colors = infoHeader.ClrUsed == 0 && infoHeader.BitCount <= 8 ? 1u << infoHeader.BitCount : infoHeader.ClrUsed;
            // With a 40-byte header and BI_BITFIELDS, three 4-byte masks follow the header; larger
            // headers hold the masks inside themselves.
            uint masks = infoHeader.Compression == BitFields && infoHeader.Size == 40 ? 12u : 0u;
            // OffBits is where the pixels start: 14 + 40 = 54 for a 24-bit DIB, and 14 + 40 + 256
            // × 4 = 1078 for an 8-bit DIB with a full palette.
            var fileHeader = new BitmapFileHeader
            {
                Type = 0x4D42,
                Size = (uint)(fileHeaderSize + dib.Length),
                OffBits = (uint)fileHeaderSize + infoHeader.Size + masks + colors * 4
            };
            byte[] fileHeaderBytes = BinaryStructConverter.ToByteArray(fileHeader);
            var bitmapStream = new MemoryStream(fileHeaderBytes.Length + dib.Length);
            bitmapStream.Write(fileHeaderBytes, 0, fileHeaderBytes.Length);
            bitmapStream.Write(dib, 0, dib.Length);
            bitmapStream.Position = 0;
            // OnLoad decodes the whole stream now, so nothing reads it after BitmapFrame.Create
            // returns.
            return BitmapFrame.Create(bitmapStream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        public static BitmapSource RenderUIElementToBitmap(UIElement element, Rect bounds)
        {
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                // White is painted first, so transparent parts of the element come out white.
                context.DrawRectangle(Brushes.White, null, new Rect(bounds.Size));
                context.DrawRectangle(new VisualBrush(element) { Viewbox = bounds, ViewboxUnits = BrushMappingMode.Absolute },
                    null, new Rect(bounds.Size));
            }
            // Sizes are rounded up so fractional bounds are not cut off; at 96 DPI one bitmap
            // pixel equals one DI pixel.
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(bounds.Width), (int)Math.Ceiling(bounds.Height), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            return bitmap;
        }
    }
}
