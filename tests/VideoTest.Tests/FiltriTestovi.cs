/*
 * Tests the image filters on small synthetic buffers pinned with fixed. Each spatial test filters
 * a 24 by 16 step image in place, either packed bytes or Lab floats with one value on the left
 * half and another on the right, then checks values at the step, near the borders and over the
 * whole image. The point filters and the multiply blend are checked byte for byte against worked
 * results. Each test builds its own filter objects and buffers, so no state passes between tests.
 */
using System;
using System.Linq;
using VideoTest.Filters;
using Xunit;

namespace VideoTest.Tests
{
    /// <summary>
    /// The public RGB filters, and the rules that the jobs rest on.
    /// </summary>
    public unsafe class FiltriTestovi
    {
        /// <summary>
        /// S and V are the width and height of every step image. S is even, so the step lies
        /// between columns S / 2 - 1 and S / 2.
        /// </summary>
        const int S = 24;
        const int V = 16;

        /// <summary>
        /// A packed B, G, R step: lijevo on the left half, desno on the right.
        /// </summary>
        static byte[] rgbStepenica(byte lijevo, byte desno)
        {
            byte[] slika = new byte[3 * S * V];
            for (int i = 0; i < S * V; i++)
                slika[3 * i] = slika[3 * i + 1] = slika[3 * i + 2] = (i % S) < S / 2 ? lijevo : desno;
            return slika;
        }

        /// <summary>
        /// A Lab image whose L is lijevo on the left half and desno on the right, a and b 0.
        /// </summary>
        static float[] labStepenica(float lijevo, float desno)
        {
            float[] slika = new float[3 * S * V];
            // Only every third float, the L channel, is set; a and b keep the array's default of
            // 0.
            for (int i = 0; i < S * V; i++)
                slika[3 * i] = (i % S) < S / 2 ? lijevo : desno;
            return slika;
        }

        /// <summary>
        /// Index of the first value of pixel (x, y) in a row-major buffer with three values per
        /// pixel; for example L(12, 8) = 3 * (8 * 24 + 12) = 612.
        /// </summary>
        static int L(int x, int y) { return 3 * (y * S + x); }

        [Fact]
        public void RGBFiltri()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);

            byte[] gauss = rgbStepenica(40, 200);
            fixed (byte* p = gauss) filtri.gaussFilter(p, 3);
            // Column S / 2 touches the step, so the blur must pull it strictly between 40 and 200.
            // Column 1 is eleven columns from the step but next to the border, and it may drop by
            // at most one.
            Assert.InRange(gauss[L(S / 2, 8)], 41, 199);
            Assert.InRange(gauss[L(1, 8)], 39, 40);

            byte[] selektivni = rgbStepenica(40, 200);
            fixed (byte* p = selektivni) filtri.selectiveGaussianFilterSeparable(p, 3, 20);
            // The step of 160 is larger than the limit of 20, so the columns on both sides of the
            // step must keep their values to within one.
            Assert.InRange(selektivni[L(S / 2 - 1, 8)], 39, 40);
            Assert.InRange(selektivni[L(S / 2, 8)], 199, 200);

            byte[] rubovi = rgbStepenica(40, 200);
            fixed (byte* p = rubovi) filtri.differenceOfGaussiansFilter(p, 4, 1, 1f);
            for (int i = 0; i < S * V; i++)
                Assert.True(rubovi[3 * i] == rubovi[3 * i + 1] && rubovi[3 * i + 1] == rubovi[3 * i + 2]);
            // Every pixel must stay gray. Flat areas two columns in from either border must come
            // out 255, and the column just left of the step must come out below 100.
            Assert.Equal(255, rubovi[L(2, 8)]);
            Assert.Equal(255, rubovi[L(S - 3, 8)]);
            Assert.True(rubovi[L(S / 2 - 1, 8)] < 100);
        }

        [Fact]
        public void RGB_LabIObratno()
        {
            Filter filtar = new ProstorniFiltri(3, 1);
            // Three pixels in B, G, R order, white, black and a colour, are converted to Lab and
            // back.
            byte[] rgb = { 255, 255, 255, 0, 0, 0, 30, 120, 200 };
            float[] lab = new float[9];
            byte[] natrag = new byte[9];
            fixed (byte* p = rgb) fixed (float* l = lab) fixed (byte* n = natrag)
            {
                filtar.RGB_Lab(p, l);
                filtar.Lab_RGB(l, n);
            }

            // In these Assert.Equal calls the third argument is the number of decimal places that
            // both sides are rounded to: white must give L 100 with a and b 0, and black must give
            // L 0.
            Assert.Equal(100, lab[0], 1);
            Assert.Equal(0, lab[1], 0);
            Assert.Equal(0, lab[2], 0);
            Assert.Equal(0, lab[3], 3);
            // B 30, G 120, R 200 is an orange: a and b both positive.
            Assert.True(lab[7] > 20 && lab[8] > 40);
            // After the round trip each byte may differ from the input by at most one.
            for (int i = 0; i < 9; i++)
                Assert.InRange(natrag[i] - rgb[i], -1, 1);
        }

        [Fact]
        public void GaussOstavljaRavnuSlikuRavnomNaRubovima()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);
            float[] lab = labStepenica(60, 60);
            byte[] rgb = rgbStepenica(100, 100);
            fixed (float* l = lab) filtri.gaussFilterLab(l, 6);
            fixed (byte* p = rgb) filtri.gaussFilter(p, 6);

            // A flat image can only change where the blur meets the image borders, so each L value
            // must stay 60 to three places.
            for (int i = 0; i < S * V; i++)
                Assert.Equal(60, lab[3 * i], 3);
            // The RGB passes cut each result to a byte, so each may lose one.
            Assert.All(rgb, v => Assert.InRange(v, 98, 100));
        }

        [Fact]
        public void SelektivniGaussCuvaStepenicuVecuOdRazlike()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);
            float[] lab = labStepenica(20, 80);
            fixed (float* l = lab) filtri.selectiveGaussFilterLab(l, 5, 10);
            // The L step of 60 is larger than the limit of 10, so both sides of the step must keep
            // their values.
            Assert.Equal(20, lab[L(S / 2 - 1, 8)], 3);
            Assert.Equal(80, lab[L(S / 2, 8)], 3);

            // A step smaller than razlikaIntenziteta is blurred.
            lab = labStepenica(20, 25);
            fixed (float* l = lab) filtri.selectiveGaussFilterLab(l, 5, 10);
            // Column 11 must move toward 25 by more than half a unit but must stay short of the
            // right side.
            Assert.InRange(lab[L(S / 2 - 1, 8)], 20.5, 24.5);
        }

        [Fact]
        public void LabRazlikaGausovaDajeRuboveUSivom()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);
            float[] lab = labStepenica(30, 70);
            // a and b are set to 15 so the test can check that the filter clears them.
            for (int i = 0; i < S * V; i++) lab[3 * i + 1] = lab[3 * i + 2] = 15;
            fixed (float* l = lab) filtri.differenceOfGaussiansFilterLab(l, 5, 2, 0.98, 2.5);

            // Flat areas near the borders must become L 100, and the column beside the step must
            // drop below 50.
            Assert.Equal(100, lab[L(1, 8)]);
            Assert.Equal(100, lab[L(S - 2, 8)]);
            Assert.True(lab[L(S / 2 - 1, 8)] < 50);
            for (int i = 0; i < S * V; i++)
                Assert.True(lab[3 * i + 1] == 0 && lab[3 * i + 2] == 0);

            // A black image has no difference at all: no edges, not 0/0.
            lab = labStepenica(0, 0);
            fixed (float* l = lab) filtri.differenceOfGaussiansFilterLab(l, 5, 2, 1, 2.5);
            Assert.All(Enumerable.Range(0, S * V), i => Assert.Equal(100, lab[3 * i]));
        }

        [Fact]
        public void KvantizacijaSvodiLNaRazine()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);
            float[] lab = new float[3 * S * V];
            // L rises linearly from 0 at column 0 to 100 at column 23, so the values cover every
            // band.
            for (int i = 0; i < S * V; i++) lab[3 * i] = 100f * (i % S) / (S - 1);
            float[] prije = (float[])lab.Clone();
            fixed (float* l = lab) filtri.kvantizacijaLkanala(4, l);

            for (int i = 0; i < S * V; i++)
            {
                // For the argument 4 the test expects levels 25 apart. For example, a value of
                // 30.4 rounds to level 25, so the result must lie between 12.5 and 37.5 and, under
                // the next check, must stay above 25.
                double razina = Math.Round(prije[3 * i] / 25) * 25;
                Assert.InRange(lab[3 * i], razina - 12.5, razina + 12.5);
                // The step is softened, so a value keeps the side of its band's centre.
                Assert.Equal(Math.Sign(prije[3 * i] - razina), Math.Sign(Math.Round(lab[3 * i] - razina, 4)));
            }
            // The two ends of the range must stay at 0 and 100.
            Assert.Equal(0, lab[0], 3);
            Assert.Equal(100, lab[3 * (S - 1)], 3);
        }

        [Fact]
        public void SobelGradijentJeOdJedanDoTrideset()
        {
            ProstorniFiltri filtri = new ProstorniFiltri(S, V);
            float[] lab = labStepenica(20, 80);
            fixed (float* l = lab) filtri.sobelGradientLab(l);

            float[] vrijednosti = Enumerable.Range(0, S * V).Select(i => lab[3 * i]).ToArray();
            // The L results must span exactly 1 to 30, and the step column must exceed a flat one.
            Assert.Equal(1, vrijednosti.Min(), 3);
            Assert.Equal(30, vrijednosti.Max(), 3);
            Assert.True(lab[L(S / 2, 8)] > lab[L(1, 8)]);
            Assert.True(Enumerable.Range(0, S * V).All(i => lab[3 * i + 1] == 0 && lab[3 * i + 2] == 0));

            // A black image has a flat gradient, which maps to 1.
            lab = labStepenica(0, 0);
            fixed (float* l = lab) filtri.sobelGradientLab(l);
            Assert.All(Enumerable.Range(0, S * V), i => Assert.Equal(1, lab[3 * i]));
        }

        [Fact]
        public void MultiplyMnoziSlikuMaskom()
        {
            MultiplyBlendingMode blend = new MultiplyBlendingMode(3, 1);
            byte[] slika = { 200, 100, 50, 200, 100, 50, 200, 128, 255 };
            byte[] maska = { 255, 255, 255, 0, 0, 0, 128, 128, 0 };
            fixed (byte* p = slika) fixed (byte* m = maska) blend.multiplyBlendingMode(p, m);

            // Third pixel: 200 * 128 / 255 = 25600 / 255, which integer division cuts to 100, and
            // 128 * 128 / 255 = 16384 / 255, which it cuts to 64.
            Assert.Equal(new byte[] { 200, 100, 50, 0, 0, 0, 100, 64, 0 }, slika);
            Assert.Equal(new byte[] { 255, 255, 255, 0, 0, 0, 128, 128, 0 }, maska);
        }

        [Fact]
        public void OsnovniFiltri()
        {
            OsnovniFiltri filtri = new OsnovniFiltri(2, 1);

            byte[] slika = { 0, 10, 255, 100, 128, 200 };
            fixed (byte* p = slika) filtri.inverzniFilter(p);
            Assert.Equal(new byte[] { 255, 245, 0, 155, 127, 55 }, slika);

            slika = new byte[] { 50, 100, 150, 60, 70, 80 };
            fixed (byte* p = slika) filtri.normaliziranjeSlike(p);
            // Here min 50 and max 150, so 100 becomes 50 * 255 / 100 = 127 and 80 becomes 30 * 255
            // / 100 = 76, because integer division cuts 127.5 and 76.5 down.
            Assert.Equal(new byte[] { 0, 127, 255, 25, 51, 76 }, slika);
            slika = new byte[] { 90, 90, 90, 90, 90, 90 };
            fixed (byte* p = slika) filtri.normaliziranjeSlike(p);
            Assert.All(slika, v => Assert.Equal(90, v));

            // B, G, R order: pure blue is dark, pure red is brighter.
            slika = new byte[] { 255, 0, 0, 0, 0, 255 };
            fixed (byte* p = slika) filtri.siviTonoviFilter(p);
            // Blue gives 114 * 255 / 1000 = 29 and red gives 299 * 255 / 1000 = 76, after integer
            // division.
            Assert.Equal(new byte[] { 29, 29, 29, 76, 76, 76 }, slika);

            slika = new byte[] { 0, 64, 255, 128, 255, 255 };
            fixed (byte* p = slika) filtri.gammaKorekcija(p, 0.5f);
            // With gamma 0.5, 64 gives 255 * sqrt(64 / 255), about 127.7, and 128 gives about
            // 180.7; the byte cast cuts these down to 127 and 180.
            Assert.Equal(new byte[] { 0, 127, 255, 180, 255, 255 }, slika);
        }
    }
}
