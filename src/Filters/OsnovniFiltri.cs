using System;

namespace VideoTest.Filters
{
    /// <summary>
    /// Point filters on packed 3-byte buffers (B, G, R) of the size given to the constructor. Each
    /// works in place.
    /// </summary>
    public class OsnovniFiltri : Filter
    {
        public OsnovniFiltri(int sirinaSlike, int visinaSlike)
            : base(sirinaSlike, visinaSlike)
        {
        }

        /// <summary>
        /// Every value v becomes 255 - v.
        /// </summary>
        public unsafe void inverzniFilter(byte* pocetniPixelSlike)
        {
            byte* trenutniPixel = pocetniPixelSlike;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    *(trenutniPixel) = (byte)(255 - *(trenutniPixel));
                    *(trenutniPixel + 1) = (byte)(255 - *(trenutniPixel + 1));
                    *(trenutniPixel + 2) = (byte)(255 - *(trenutniPixel + 2));

                    trenutniPixel += 3;
                }
            }
        }

        /// <summary>
        /// Stretches the values linearly so that the lowest becomes 0 and the highest 255. An image
        /// whose values are all equal is left as it is.
        /// </summary>
        public unsafe void normaliziranjeSlike(byte* pocetniPixelSlike)
        {
            byte* trenutniPixel = pocetniPixelSlike;
            int brojVrijednosti = 3 * sirinaSlike * visinaSlike;
            int min = 255;
            int max = 0;

            for (int i = 0; i < brojVrijednosti; i++)
            {
                if (*(trenutniPixel + i) < min) min = *(trenutniPixel + i);
                if (*(trenutniPixel + i) > max) max = *(trenutniPixel + i);
            }

            if (max == min) return;

            for (int i = 0; i < brojVrijednosti; i++)
                *(trenutniPixel + i) = (byte)((*(trenutniPixel + i) - min) * 255 / (max - min));
        }

        /// <summary>
        /// Each pixel's three bytes become its luma, 0.114 B + 0.587 G + 0.299 R.
        /// </summary>
        public unsafe void siviTonoviFilter(byte* pocetniPixelSlike)
        {
            byte* trenutniPixel = pocetniPixelSlike;
            byte sivo;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sivo = (byte)((114 * *(trenutniPixel) + 587 * *(trenutniPixel + 1) + 299 * *(trenutniPixel + 2)) / 1000);
                    *(trenutniPixel) = sivo;
                    *(trenutniPixel + 1) = sivo;
                    *(trenutniPixel + 2) = sivo;

                    trenutniPixel += 3;
                }
            }
        }

        /// <summary>
        /// Every value v becomes 255 * (v / 255)^gamma.
        /// </summary>
        public unsafe void gammaKorekcija(byte* pocetniPixelSlike, float gamma)
        {
            byte* trenutniPixel = pocetniPixelSlike;
            int brojVrijednosti = 3 * sirinaSlike * visinaSlike;

            for (int i = 0; i < brojVrijednosti; i++)
                *(trenutniPixel + i) = (byte)(255 * Math.Pow(*(trenutniPixel + i) / 255.0, gamma));
        }
    }
}
