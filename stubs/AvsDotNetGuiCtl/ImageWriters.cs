// Stand-in for the outside PDF control library AvsDotNetGuiCtl: the TIFF (LibTiff.NET) and EMF
// writers of the image exports. libgdiplus records no EMF, so the EMF file is written here: a
// header, one EMR_STRETCHDIBITS of the page bitmap and the end record.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

namespace AvsDotNetGuiCtl
{
    internal static class ImageWriters
    {
        /// <summary>Rows of a 24-bit bitmap, top first, each as B, G, R bytes.</summary>
        static byte[][] Rows(Bitmap b)
        {
            BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[][] rows = new byte[b.Height][];
            for (int y = 0; y < b.Height; y++)
            {
                rows[y] = new byte[b.Width * 3];
                Marshal.Copy(d.Scan0 + y * d.Stride, rows[y], 0, rows[y].Length);
            }
            b.UnlockBits(d);
            return rows;
        }

        /// <summary>
        /// In this stub every page is written as 8-bit RGB in one uncompressed strip, whatever
        /// colour MakeTiffPage was asked for.
        /// </summary>
        public static void WriteTiff(List<Bitmap> pages, int dpi, string file)
        {
            using (Tiff t = Tiff.Open(file, "w"))
                for (int i = 0; i < pages.Count; i++)
                {
                    Bitmap b = pages[i];
                    t.SetField(TiffTag.IMAGEWIDTH, b.Width);
                    t.SetField(TiffTag.IMAGELENGTH, b.Height);
                    t.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                    t.SetField(TiffTag.BITSPERSAMPLE, 8);
                    t.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                    t.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    t.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    t.SetField(TiffTag.ROWSPERSTRIP, b.Height);
                    // This value is fixed in this stub: the compression argument of MakeTiffPage
                    // is never handed on to this writer.
                    t.SetField(TiffTag.COMPRESSION, Compression.NONE);
                    t.SetField(TiffTag.XRESOLUTION, (double)dpi);
                    t.SetField(TiffTag.YRESOLUTION, (double)dpi);
                    t.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    t.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    t.SetField(TiffTag.PAGENUMBER, i, pages.Count);
                    byte[][] rows = Rows(b);
                    for (int y = 0; y < rows.Length; y++)
                    {
                        byte[] r = rows[y];
                        for (int x = 0; x < r.Length; x += 3) { byte tmp = r[x]; r[x] = r[x + 2]; r[x + 2] = tmp; }
                        t.WriteScanline(r, y);
                    }
                    t.WriteDirectory();
                }
        }

        /// <summary>
        /// In this stub the EMF holds only the page bitmap, which MakeEmfPage renders at 96 dpi and
        /// 100%.
        /// </summary>
        public static void WriteEmf(Bitmap b, string file)
        {
            int w = b.Width, h = b.Height, stride = (w * 3 + 3) & ~3;
            int bitsSize = stride * h, dibRecord = 80 + 40 + bitsSize, total = 88 + dibRecord + 20;
            using (BinaryWriter o = new BinaryWriter(File.Create(file)))
            {
                // EMR_HEADER
                o.Write(1); o.Write(88);
                o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);                         // bounds, pixels
                o.Write(0); o.Write(0); o.Write(w * 2540 / 96); o.Write(h * 2540 / 96);       // frame, 0.01 mm at 96 dpi
                o.Write(0x464D4520); o.Write(0x10000); o.Write(total); o.Write(3);
                o.Write((short)1); o.Write((short)0); o.Write(0); o.Write(0); o.Write(0);
                o.Write(1920); o.Write(1080); o.Write(508); o.Write(286);                       // reference device: 96 dpi
                // EMR_STRETCHDIBITS
                o.Write(0x51); o.Write(dibRecord);
                o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);
                o.Write(0); o.Write(0); o.Write(0); o.Write(0); o.Write(w); o.Write(h);         // dest and source origin, source size
                o.Write(80); o.Write(40); o.Write(120); o.Write(bitsSize);
                o.Write(0); o.Write(0x00CC0020); o.Write(w); o.Write(h);                        // DIB_RGB_COLORS, SRCCOPY, dest size
                o.Write(40); o.Write(w); o.Write(h); o.Write((short)1); o.Write((short)24);    // BITMAPINFOHEADER
                o.Write(0); o.Write(bitsSize); o.Write(3780); o.Write(3780); o.Write(0); o.Write(0);
                byte[][] rows = Rows(b);
                byte[] pad = new byte[stride - w * 3];
                for (int y = h - 1; y >= 0; y--) { o.Write(rows[y]); o.Write(pad); }
                // EMR_EOF
                o.Write(14); o.Write(20); o.Write(0); o.Write(16); o.Write(20);
            }
        }
    }
}
