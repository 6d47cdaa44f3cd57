/*
 * Converts 24-bit pixel buffers between BGR bytes and CIE Lab floats, and provides the shared
 * helpers that the spatial filters build on. Subclasses give the image size once in the
 * constructor, and every buffer routine walks exactly that many rows and columns of 3 values. Rows
 * are treated as contiguous, with no padding between them. A typical use is zakljucajBitove to
 * lock a bitmap, RGB_Lab into a float buffer, filtering, then Lab_RGB back into the locked bytes.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;

namespace VideoTest.Filters
{
    public abstract class Filter
    {
        /// <summary>
        /// Image width and height in pixels, fixed at construction; every loop here iterates height
        /// × width pixels of 3 components each.
        /// </summary>
        protected int sirinaSlike;
        protected int visinaSlike;

        public Filter(int sirinaSlike, int visinaSlike)
        {
            this.sirinaSlike = sirinaSlike;
            this.visinaSlike = visinaSlike;
        }

        /// <summary>
        /// Copies width × height pixels of 3 bytes each, stepping both pointers in lockstep; both
        /// buffers must hold at least 3·width·height bytes.
        /// </summary>
        public unsafe void copyBitmap(byte* pocetniPixelIzvorneSlike, byte* pocetniPixelOdredisneSlike)
        {
            byte* outputPixel = pocetniPixelOdredisneSlike;
            byte* inputPixel = pocetniPixelIzvorneSlike;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    *(outputPixel) = *(inputPixel);
                    *(outputPixel+1) = *(inputPixel+1);
                    *(outputPixel+2) = *(inputPixel+2);

                    inputPixel += 3;
                    outputPixel += 3;
                }
            }
        }

        /// <summary>
        /// Same as copyBitmap but for 3-float Lab pixels; each buffer needs 3·width·height floats
        /// (12 bytes per pixel).
        /// </summary>
        public unsafe void copyLab(float* pocetniPixelIzvorneSlike, float* pocetniPixelOdredisneSlike)
        {
            float* outputPixel = pocetniPixelOdredisneSlike;
            float* inputPixel = pocetniPixelIzvorneSlike;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    *(outputPixel) = *(inputPixel);
                    *(outputPixel + 1) = *(inputPixel + 1);
                    *(outputPixel + 2) = *(inputPixel + 2);

                    inputPixel += 3;
                    outputPixel += 3;
                }
            }
        }

        /// <summary>
        /// Locks the whole bitmap as 24bppRgb for read and write, so Scan0 can be used as the byte*
        /// these methods expect; the caller must pass the result to UnlockBits when done.
        /// </summary>
        public BitmapData zakljucajBitove(Bitmap slikaZaObradu)
        {
            return slikaZaObradu.LockBits(new Rectangle(0, 0, slikaZaObradu.Width, slikaZaObradu.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Reads 3 bytes per pixel and writes 3 floats (L, a, b) per pixel into a buffer the caller
        /// allocates. Each channel is scaled to 0..1, gamma-expanded, mixed into XYZ, divided by
        /// the white values, passed through the cube-root curve and combined into Lab.
        /// </summary>
        public unsafe void RGB_Lab(byte* pocetniPixelSlikeRGB, float* pocetniPixelSlikeLab)
        {
            byte* rgbPixel = pocetniPixelSlikeRGB;
            float* labPixel = pocetniPixelSlikeLab;

            double r, g, b;
            double X, Y, Z;
            double x, y, z;

            for (int i = 0; i < visinaSlike; ++i)
            {
                for (int j = 0; j < sirinaSlike; ++j)
                {
                    // 24bppRgb memory order is B, G, R, so offset 0 is blue and offset 2 is red.
                    b = *(rgbPixel) / 255.0;
                    b = racunajRGB_XYZ(b);
                    g = *(rgbPixel + 1) / 255.0;
                    g = racunajRGB_XYZ(g);
                    r = *(rgbPixel + 2) / 255.0;
                    r = racunajRGB_XYZ(r);

                    // The channels come out of racunajRGB_XYZ on a 0..100 scale, so X, Y and Z are
                    // on that scale too; for white (1,1,1 before scaling) Y is exactly 100.
                    X = (r * 0.4124 + g * 0.3576 + b * 0.1805);
                    Y = (r * 0.2126 + g * 0.7152 + b * 0.0722);
                    Z = (r * 0.0193 + g * 0.1192 + b * 0.9505);

                    x = X / 95.02;
                    x = racunajXYZ_Lab(x);
                    y = Y / 100.0;
                    y = racunajXYZ_Lab(y);
                    z = Z / 108.883;
                    z = racunajXYZ_Lab(z);

                    // Worked values: pure white gives y = 1, so L = 116 − 16 = 100; pure black
                    // gives x = y = z = 16/116 from the linear branch, so L = 0, a = 0 and b = 0.
                    Y = (116.0 * y) - 16.0;
                    *labPixel = (float)Y;
                    X = 500.0 * (x - y);
                    *(labPixel + 1) = (float)X;
                    Z = 200.0 * (y - z);
                    *(labPixel + 2) = (float)Z;

                    rgbPixel += 3;
                    labPixel += 3;
                }
            }
        }

        /// <summary>
        /// Inverse of RGB_Lab: rebuilds the f-values from L, a and b, undoes the curve, rescales by
        /// the white values, then applies the inverse matrix and gamma compression to get bytes.
        /// </summary>
        public unsafe void Lab_RGB(float* pocetniPixelSlikeLab, byte* pocetniPixelSlikeRGB)
        {
            byte* rgbPixel = pocetniPixelSlikeRGB;
            float* labPixel = pocetniPixelSlikeLab;

            double r, g, b;
            double X, Y, Z;
            double x, y, z;

            for (int i = 0; i < visinaSlike; ++i)
            {
                for (int j = 0; j < sirinaSlike; ++j)
                {
                    // These invert L = 116y − 16, a = 500(x − y) and b = 200(y − z), in that
                    // order, because x and z both depend on y.
                    y = (*labPixel + 16.0f) / 116.0;
                    x = (*(labPixel + 1)) / 500.0 + y;
                    z = y - (*(labPixel + 2)) / 200.0;

                    x = racunajLab_XYZ(x);
                    y = racunajLab_XYZ(y);
                    z = racunajLab_XYZ(z);

                    X = 95.02 * x;
                    Y = 100.0 * y;
                    Z = 108.883 * z;

                    // Dividing by 100 brings XYZ back to the 0..1 range the matrix and
                    // racunajXYZ_RGB work in.
                    x = X / 100.0;
                    y = Y / 100.0;
                    z = Z / 100.0;

                    r = x *  3.2406 + y *  -1.5372 + z *  -0.4986;
                    r = racunajXYZ_RGB(r);
                    // racunajXYZ_RGB can return values outside 0..255 for out-of-gamut colours, so
                    // each channel is clamped before the byte cast; red goes to offset 2 and blue
                    // to offset 0 to keep BGR order.
                    if (r < 0) *(rgbPixel + 2) = 0;
                    else if (r > 255) *(rgbPixel + 2) = 255;
                    else *(rgbPixel + 2) = (byte)r;

                    g = x * -0.9689 + y * 1.8758 + z *  0.0415;
                    g = racunajXYZ_RGB(g);
                    if (g < 0) *(rgbPixel + 1) = 0;
                    else if (g > 255) *(rgbPixel + 1) = 255;
                    else *(rgbPixel + 1) = (byte)g;

                    b = x * 0.0557 + y * -0.204 + z * 1.057;
                    b = racunajXYZ_RGB(b);
                    if (b < 0) *rgbPixel = 0;
                    else if (b > 255) *rgbPixel = 255;
                    else *rgbPixel = (byte)b;

                    rgbPixel += 3;
                    labPixel += 3;
                }
            }
        }

        /// <summary>
        /// sRGB gamma expansion: above 0.04045 it uses the 2.4 power curve, at or below it the
        /// linear segment, then scales the result to 0..100.
        /// </summary>
        double racunajRGB_XYZ(double vrijednost)
        {
            double rezultat;
            if (vrijednost > 0.04045) rezultat = Math.Pow((vrijednost + 0.055) / 1.055, 2.4);
            else rezultat = vrijednost / 12.92;

            return (rezultat * 100);
        }

        /// <summary>
        /// sRGB gamma compression of a linear 0..1 value, returned scaled by 255 and not clamped;
        /// Lab_RGB does the clamping.
        /// </summary>
        double racunajXYZ_RGB(double vrijednost)
        {
            double rezultat;
            if (vrijednost > 0.0031308) rezultat = 1.055 * (Math.Pow(vrijednost, 1.0 / 2.4)) - 0.055;
            else rezultat = 12.92 * vrijednost;

            return (255 * rezultat);
        }

        /// <summary>
        /// Lab companding: cube root above 0.008856, otherwise the linear part 7.787·v + 16/116, so
        /// 0 maps to 16/116.
        /// </summary>
        double racunajXYZ_Lab(double vrijednost)
        {
            double rezultat;
            if (vrijednost > 0.008856) rezultat = Math.Pow(vrijednost, 1.0 / 3.0);
            else rezultat = (7.787 * vrijednost) + 16.0 / 116.0;

            return rezultat;
        }

        /// <summary>
        /// Inverse of racunajXYZ_Lab: it tests the cube of the input against the same threshold, so
        /// the two curves meet at the same point.
        /// </summary>
        double racunajLab_XYZ(double vrijednost)
        {
            double rezultat;

            if (Math.Pow(vrijednost, 3.0) > 0.008856) rezultat = Math.Pow(vrijednost, 3.0);
            else rezultat = (vrijednost - 16.0 / 116.0) / 7.787;

            return rezultat;
        }
    }
}
