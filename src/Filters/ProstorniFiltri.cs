/*
 * Spatial filters over 24-bit BGR byte buffers and 3-float Lab buffers of the size given to the
 * base constructor, all working in place on the caller's buffer. Gaussian blurs are separable: an
 * x pass writes a temporary image that a y pass reads, with kernels from racunajGaussJezgru1D and
 * border taps dropped and the weights renormalised. The difference-of-Gaussians methods blur two
 * copies at different radii and combine them. kvantizacijaLkanala calls sobelGradientLab, which in
 * turn calls gaussFilterLab. Scratch images come from Marshal.AllocHGlobal and are released with
 * FreeHGlobal before each method returns.
 */
using System;
using System.Linq;

using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VideoTest.Filters
{
    public class ProstorniFiltri : Filter
    {
        /// <summary>
        /// Row stride in array elements (bytes for BGR, floats for Lab), used as y · stride + 3 ·
        /// x; buffers must be tightly packed to match.
        /// </summary>
        private int stvarnaSirinaSlike; //3*sirina

        public ProstorniFiltri(int sirinaSlike, int visinaSlike)
            : base(sirinaSlike, visinaSlike) 
        {
            stvarnaSirinaSlike = 3 * sirinaSlike;
        }


        /// <summary>
        /// Separable Gaussian blur in place on a BGR byte image: the horizontal pass reads the
        /// input and writes pomocnaSlika, and the vertical pass reads pomocnaSlika and writes back
        /// to the input.
        /// </summary>
        public unsafe void gaussFilter(byte* pocetniPixelSlike, int polumjer)
        {

            byte* pomocnaSlika = (byte*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike).ToPointer();
            byte* pomocniPixel = pomocnaSlika;

            copyBitmap(pocetniPixelSlike, pomocniPixel);


            // A radius r gives 2r + 1 taps; tap j covers the offset j − r from the centre pixel.
            int brojElemenataKoeficijenata = 2 * polumjer + 1;
            double[] gaussJezgra1D = racunajGaussJezgru1D(polumjer);

            //sirina filtriranje
            double sredina;
            double zbrojB, zbrojG, zbrojR;
            byte* pocetak;
            byte* trenutniPixelPocetka = pocetniPixelSlike;


            #region x
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 0;
                    zbrojB = 0;
                    zbrojG = 0;
                    zbrojR = 0;

                    for (int j = 0; j < brojElemenataKoeficijenata; j++)
                    {
                        // Taps outside the row are skipped and sredina sums only the weights that
                        // were used, so dividing by it renormalises at the edges. For example,
                        // with r = 2 at x = 0, taps j = 0 and 1 are skipped and the remaining
                        // three weights are rescaled to sum to 1.
                        if ( (x + j - polumjer >= 0) && ( (x + j - polumjer) < sirinaSlike) )          //ljeva i desna granica
                        {
                            pocetak = trenutniPixelPocetka + y * stvarnaSirinaSlike + 3 * (x + j - polumjer);
                            zbrojB += *(pocetak) * gaussJezgra1D[j];
                            zbrojG += *(pocetak + 2) * gaussJezgra1D[j];
                            zbrojR += *(pocetak + 1) * gaussJezgra1D[j];

                            sredina += gaussJezgra1D[j];
                        }
                    }

                    *(pomocniPixel) = (byte)(zbrojB / sredina);
                    *(pomocniPixel + 2) = (byte)(zbrojG / sredina);
                    *(pomocniPixel + 1) = (byte)(zbrojR / sredina);
                    pomocniPixel += 3;
                }
            }
            #endregion

            // From here the source is the horizontally blurred scratch image, and the output
            // pointer is the caller's buffer, written row by row.
            trenutniPixelPocetka = pomocnaSlika;

            #region y
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 0;
                    zbrojB = 0;
                    zbrojG = 0;
                    zbrojR = 0;

                    for (int i = 0; i < brojElemenataKoeficijenata; i++)
                    {
                        if ( (y + i - polumjer >= 0) && ( (y + i - polumjer) < visinaSlike))          //gornja i dnja granica
                        {
                            pocetak = trenutniPixelPocetka + (y + i - polumjer) * stvarnaSirinaSlike + 3 * x;
                            zbrojB += *(pocetak) * gaussJezgra1D[i];
                            zbrojG += *(pocetak + 2) * gaussJezgra1D[i];
                            zbrojR += *(pocetak + 1) * gaussJezgra1D[i];

                            sredina += gaussJezgra1D[i];
                        }
                    }

                    *(pocetniPixelSlike) = (byte)(zbrojB / sredina);
                    *(pocetniPixelSlike + 2) = (byte)(zbrojG / sredina);
                    *(pocetniPixelSlike + 1) = (byte)(zbrojR / sredina);
                    pocetniPixelSlike += 3;
                }
            }
            #endregion

            // pomocnaSlika was never advanced (only pomocniPixel moved), so it still holds the
            // address AllocHGlobal returned.
            Marshal.FreeHGlobal(new IntPtr(pomocnaSlika));



        }

        /// <summary>
        /// Separable Gaussian blur in place on a Lab float image, applied equally to L, a and b.
        /// </summary>
        public unsafe void gaussFilterLab(float* slikaLabPocetni, int polumjer)
        {
            // 3 floats per pixel at 4 bytes each; the horizontal pass fills every element, so no
            // copy is needed first.
            float* pomocnaSlika = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            float* pomocniPixel = pomocnaSlika;
            float* trenutniPixel = slikaLabPocetni;


            int brojElemenataKoeficijenata = 2 * polumjer + 1;
            double[] gaussJezgra1D = racunajGaussJezgru1D(polumjer);

            //sirina filtriranje
            double sredina, zbrojL, zbrojA, zbrojB;
            float* pocetak;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    // The kernel sums to 1, so starting at 1 and subtracting each out-of-range
                    // weight leaves the sum of the weights used, which gives the same edge
                    // renormalisation as gaussFilter.
                    sredina = 1;
                    zbrojL = 0;
                    zbrojA = 0;
                    zbrojB = 0;

                    for (int j = 0; j < brojElemenataKoeficijenata; j++)
                    {
                        if ((x + j - polumjer >= 0) && ((x + j - polumjer) < sirinaSlike))          
                        {
                            pocetak = trenutniPixel + y * stvarnaSirinaSlike + 3 * (x + j - polumjer);
                            zbrojL += *(pocetak) * gaussJezgra1D[j];
                            zbrojA += *(pocetak + 1) * gaussJezgra1D[j];
                            zbrojB += *(pocetak + 2) * gaussJezgra1D[j];
                        }
                        else
                        {
                            sredina -= gaussJezgra1D[j];
                        }
                    }

                    *(pomocniPixel) = (float)(zbrojL / sredina);
                    *(pomocniPixel + 1) = (float)(zbrojA / sredina);
                    *(pomocniPixel + 2) = (float)(zbrojB / sredina);
                    pomocniPixel += 3;
                }
            }

            // Rewinds to the start of the scratch image, which the vertical pass uses as its base
            // address.
            pomocniPixel = pomocnaSlika;

            
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 1;
                    zbrojL = 0;
                    zbrojA = 0;
                    zbrojB = 0;

                    for (int i = 0; i < brojElemenataKoeficijenata; i++)
                    {
                        if ((y + i - polumjer >= 0) && ((y + i - polumjer) < visinaSlike))         
                        {
                            // Vertical taps step a whole row (stvarnaSirinaSlike floats), and the
                            // results go straight into the caller's buffer.
                            pocetak = pomocniPixel + (y + i - polumjer) * stvarnaSirinaSlike + 3 * x;
                            zbrojL += *(pocetak) * gaussJezgra1D[i];
                            zbrojA += *(pocetak + 1) * gaussJezgra1D[i];
                            zbrojB += *(pocetak + 2) * gaussJezgra1D[i];
                        }
                        else
                        {
                            sredina -= gaussJezgra1D[i];
                        }
                    }

                    *(trenutniPixel) = (float)(zbrojL / sredina);
                    *(trenutniPixel + 1) = (float)(zbrojA / sredina);
                    *(trenutniPixel + 2) = (float)(zbrojB / sredina);
                    trenutniPixel += 3;
                }
            }


            Marshal.FreeHGlobal(new IntPtr(pomocnaSlika));

        }


        /// <summary>
        /// Blurs two copies with radii veciPolumjer and manjiPolumjer, stores the larger-radius
        /// copy minus the smaller-radius copy per channel, then post-processes in place.
        /// </summary>
        public unsafe void differenceOfGaussiansFilter(byte* pocetniPixelSlike, int veciPolumjer, int manjiPolumjer, float gammaKoeficijent)
        {
            byte* inputPixel = pocetniPixelSlike;
            byte* pomocnaSlikaVeca = (byte*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike).ToPointer();
            byte* pomocniPixelVeci = pomocnaSlikaVeca;
            copyBitmap(inputPixel, pomocniPixelVeci);
            gaussFilter(pomocniPixelVeci, veciPolumjer);


            byte* pomocnaSlikaManja = (byte*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike).ToPointer();
            byte* pomocniPixelManji = pomocnaSlikaManja;
            copyBitmap(inputPixel, pomocniPixelManji);
            gaussFilter(pomocniPixelManji, manjiPolumjer);

            //oduzimanje
            for (int i = 0; i < visinaSlike; i++)
            {
                // racunajNovuVrijednost turns any difference below 3 into 0, so every stored value
                // is between 0 and 255. For example 120 − 80 = 40 is kept, while 80 − 120 becomes
                // 0.
                for (int j = 0; j < sirinaSlike; j++)
                {
                    *(inputPixel) = (byte)(racunajNovuVrijednost(*(pomocniPixelVeci), *(pomocniPixelManji)));
                    *(inputPixel + 1) = (byte)(racunajNovuVrijednost(*(pomocniPixelVeci + 1), *(pomocniPixelManji + 1)));
                    *(inputPixel + 2) = (byte)(racunajNovuVrijednost(*(pomocniPixelVeci + 2), *(pomocniPixelManji + 2)));

                    inputPixel += 3;
                    pomocniPixelManji += 3;
                    pomocniPixelVeci += 3;
                }
            }

            // Both blurred copies are released before the post-processing, which works only on the
            // caller's buffer.
            Marshal.FreeHGlobal(new IntPtr(pomocnaSlikaVeca));
            Marshal.FreeHGlobal(new IntPtr(pomocnaSlikaManja));


            //osnovni
            OsnovniFiltri filterOsnovni = new OsnovniFiltri(sirinaSlike, visinaSlike);
            // Passes the difference image in place through OsnovniFiltri's inverzniFilter,
            // normaliziranjeSlike, siviTonoviFilter and then gammaKorekcija, in that order.
            filterOsnovni.inverzniFilter(pocetniPixelSlike);
            filterOsnovni.normaliziranjeSlike(pocetniPixelSlike);
            filterOsnovni.siviTonoviFilter(pocetniPixelSlike);

            filterOsnovni.gammaKorekcija(pocetniPixelSlike, gammaKoeficijent);
        }

        /// <summary>
        /// Lab difference of Gaussians on L. Pixels with a difference of zero or more become
        /// L=100. The others are mapped through 1+tanh(...) scaled by 100, so they go toward 0 as
        /// the difference grows more negative. a and b are set to 0, so the output is grey.
        /// </summary>
        public unsafe void differenceOfGaussiansFilterLab(float* slikaLabPocetni, int polumjerVeci, int polumjerManji, double osjetljivost, double ostrinaRuba)
        {
            // Each Lab buffer is 12 bytes per pixel; the two blurred copies are made with copyLab
            // then gaussFilterLab at the larger and smaller radius.
            float* inputPixel = slikaLabPocetni;
            float* pomocnaSlikaVeca = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            float* pomocniPixelVeci = pomocnaSlikaVeca;
            copyLab(inputPixel, pomocniPixelVeci);
            gaussFilterLab(pomocniPixelVeci, polumjerVeci);


            float* pomocnaSlikaManja = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            float* pomocniPixelManji = pomocnaSlikaManja;
            copyLab(inputPixel, pomocniPixelManji);
            gaussFilterLab(pomocniPixelManji, polumjerManji);


            // Holds one float per pixel, only the L difference, so its pointer advances by 1 while
            // the Lab pointers advance by 3.
            float* pomocnaDifference = (float*)Marshal.AllocHGlobal(sirinaSlike * visinaSlike * 4).ToPointer();
            float* pomocniPixelDiference = pomocnaDifference;

            double vrijednost = 0;
            double normiranaVrijednost;
            // maxNeg starts at 0 and maxPos at -100. If every difference is 0, then deltaMax is 0,
            // and only the L=100 branch below is taken.
            double maxNeg = 0;
            double maxPos = -100;


            //izračun razlike i određivanje ekstremnih vrijednosti
            for (int i = 0; i < visinaSlike; i++)
            {
                for (int j = 0; j < sirinaSlike; j++)
                {
                    // The difference is the smaller-radius L minus osjetljivost times the
                    // larger-radius L; an osjetljivost above 1 pushes more pixels below zero.
                    vrijednost = (*pomocniPixelManji - osjetljivost * (*pomocniPixelVeci));
                    *(pomocniPixelDiference) = (float)vrijednost;

                    // Because of the else-if, a value that lowers maxNeg is not also tested
                    // against maxPos.
                    if (vrijednost < maxNeg) maxNeg = vrijednost;
                    else if (vrijednost > maxPos) maxPos = vrijednost;

                    pomocniPixelDiference += 1;
                    pomocniPixelVeci += 3;
                    pomocniPixelManji += 3;
                }
            }
            pomocniPixelDiference = pomocnaDifference;

            //normiranje razlika u intervalu od 0 do 2
            double deltaMax = Math.Abs(maxNeg - maxPos);
            // Negative differences are scaled by deltaMax before tanh. For example, with
            // ostrinaRuba = 1, a difference of −10 and deltaMax = 50, tanh(−0.5) ≈ −0.462 gives L
            // ≈ 53.8. A larger ostrinaRuba darkens the same pixel faster.
            for (int i = 0; i < visinaSlike; i++)
            {
                for (int j = 0; j < sirinaSlike; j++)
                {
                    if (*(pomocniPixelDiference) >= 0) *(inputPixel) = 100;
                    else
                    {
                        normiranaVrijednost = 1 + (Math.Tanh(ostrinaRuba * 2.5 * (*pomocniPixelDiference) / deltaMax));
                        *(inputPixel) = (float)(100 * normiranaVrijednost);
                    }

                    *(inputPixel + 1) = 0;
                    *(inputPixel + 2) = 0;

                    inputPixel += 3;
                    pomocniPixelDiference += 1;
                }
            }

            //čišćenje privremenih slika
            Marshal.FreeHGlobal(new IntPtr(pomocnaSlikaVeca));
            // All three scratch buffers were addressed through separate moving pointers, so the
            // base pointers still match their allocations.
            Marshal.FreeHGlobal(new IntPtr(pomocnaSlikaManja));
            Marshal.FreeHGlobal(new IntPtr(pomocnaDifference));
        }

        /// <summary>
        /// Edge-preserving BGR blur: a neighbour counts only if its mean absolute channel
        /// difference from the centre pixel is below razlikaIntenziteta. The horizontal result is
        /// written in place, then averaged with a vertical result.
        /// </summary>
        public unsafe void selectiveGaussianFilterSeparable(byte* pocetniPixelSlike, int polumjer, int razlikaIntenziteta)
        {
            
            byte* pomocnaSlika = (byte*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike).ToPointer();
            byte* pomocniPixel = pomocnaSlika;
            byte* trenutniPixel = pocetniPixelSlike;

            // pomocnaSlika keeps an unmodified copy of the input; both passes read their
            // neighbours from it, while results go into the caller's buffer.
            copyBitmap(trenutniPixel, pomocniPixel);


            int brojElemenataKoeficijenata = 2 * polumjer + 1;
            double[] gaussJezgra1D = racunajGaussJezgru1D(polumjer);

            //sirina filtriranje
            double sredina;
            double zbrojB, zbrojG, zbrojR;
            byte* pocetak;
            

        #region x
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 0;
                    zbrojB = 0;
                    zbrojG = 0;
                    zbrojR = 0;

                    for (int j = 0; j < brojElemenataKoeficijenata; j++)
                    {
                        if ((x + j - polumjer >= 0) && ((x + j - polumjer) < sirinaSlike))          //ljeva i desna granica
                        {
                            // The difference uses integer division by 3. For example, channel
                            // differences 2, 2 and 1 sum to 5, and 5 / 3 = 1, which passes when
                            // razlikaIntenziteta is 2. The centre is compared with trenutniPixel
                            // before that pixel is written, so it is still the original value.
                            pocetak = pomocniPixel + y * stvarnaSirinaSlike + 3 * (x + j - polumjer);
                            //untra kut razlike sva tri kanala
                            if ( (Math.Abs(*pocetak - *trenutniPixel) + Math.Abs(*(pocetak + 1) - *(trenutniPixel + 1)) + Math.Abs(*(pocetak + 2) - *(trenutniPixel + 2))) / 3 < razlikaIntenziteta )
                            {
                                zbrojB += *(pocetak) * gaussJezgra1D[j];
                                zbrojG += *(pocetak + 2) * gaussJezgra1D[j];
                                zbrojR += *(pocetak + 1) * gaussJezgra1D[j];

                                sredina += gaussJezgra1D[j];
                            }
                        }
                    }

                    //dužina jednaka 0 pa ne radi dijeljenje (uzima se vrijednost prethodnog pixela)
                    if (sredina > 0)       
                    {
                        *(trenutniPixel) = (byte)(zbrojB / sredina);
                        *(trenutniPixel + 2) = (byte)(zbrojG / sredina);
                        *(trenutniPixel + 1) = (byte)(zbrojR / sredina);
                    }

                    trenutniPixel += 3;
                }
            }
        #endregion
            trenutniPixel = pocetniPixelSlike;

        #region y
            // The vertical pass also reads the unmodified copy, not the horizontal result, and
            // compares each neighbour with the copy's centre pixel at pomocnaSlika.
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 0;
                    zbrojB = 0;
                    zbrojG = 0;
                    zbrojR = 0;

                    for (int i = 0; i < brojElemenataKoeficijenata; i++)
                    {
                        if ((y + i - polumjer >= 0) && ((y + i - polumjer) < visinaSlike))          //gornja i dnja granica
                        {
                            pocetak = pomocniPixel + (y + i - polumjer) * stvarnaSirinaSlike + 3 * x;

                            //untra kut razlike sva tri kanala
                            if ((Math.Abs(*pocetak - *pomocnaSlika) + Math.Abs(*(pocetak + 1) - *(pomocnaSlika + 1)) + Math.Abs(*(pocetak + 2) - *(pomocnaSlika + 2)))/3 < razlikaIntenziteta)
                            {
                                zbrojB += *(pocetak) * gaussJezgra1D[i];
                                zbrojG += *(pocetak + 2) * gaussJezgra1D[i];
                                zbrojR += *(pocetak + 1) * gaussJezgra1D[i];

                                sredina += gaussJezgra1D[i];
                            }
                        }
                    }

                    // When neighbours pass, the stored value is the mean of the horizontal result
                    // already in the buffer and this vertical result; when none pass, the
                    // horizontal result is kept.
                    if (sredina > 0)       //dužina jednaka 0 pa ne radi dijeljenje (uzima se vrijednost prethodnog pixela)
                    {
                        *(trenutniPixel) = (byte)((*(trenutniPixel) + (zbrojB / sredina)) / 2);
                        *(trenutniPixel + 2) = (byte)((*(trenutniPixel + 2) + (zbrojG / sredina)) / 2);
                        *(trenutniPixel + 1) = (byte)((*(trenutniPixel + 1) + (zbrojR / sredina)) / 2);
                    }

                    trenutniPixel += 3;
                    // pomocnaSlika moves in step with trenutniPixel so it always points at the
                    // current centre pixel in the copy.
                    pomocnaSlika += 3;
                }
            }
        #endregion

            // pomocniPixel was never advanced, so it still points at the start of the allocation,
            // whereas pomocnaSlika has moved to the end.
            Marshal.FreeHGlobal(new IntPtr(pomocniPixel));
            



        }

        /// <summary>
        /// Lab version of the selective blur. Only the L difference decides whether a neighbour
        /// counts, but accepted neighbours contribute to L, a and b alike.
        /// </summary>
        public unsafe void selectiveGaussFilterLab(float* slikaLabPocetni, int polumjer, int razlikaIntenziteta)
        {
            float* pomocnaSlika = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            float* pomocniPixel = pomocnaSlika;
            float* trenutniPixel = slikaLabPocetni;

            copyLab(trenutniPixel, pomocniPixel);


            int brojElemenataKoeficijenata = 2 * polumjer + 1;
            double[] gaussJezgra1D = racunajGaussJezgru1D(polumjer);

            //sirina filtriranje
            double sredina, zbrojL, zbrojA, zbrojB;
            float* pocetak;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 1;
                    zbrojL = 0;
                    zbrojA = 0;
                    zbrojB = 0;

                    for (int j = 0; j < brojElemenataKoeficijenata; j++)
                    {
                        if ((x + j - polumjer >= 0) && ((x + j - polumjer) < sirinaSlike))          
                        {
                            pocetak = pomocniPixel + y * stvarnaSirinaSlike + 3 * (x + j - polumjer);

                            // The centre is compared with itself as a difference of 0, so with a
                            // positive razlikaIntenziteta it always passes and sredina keeps at
                            // least the centre weight.
                            if (Math.Abs(*pocetak - *trenutniPixel) < razlikaIntenziteta)
                            {
                                zbrojL += *(pocetak) * gaussJezgra1D[j];
                                zbrojA += *(pocetak + 1) * gaussJezgra1D[j];
                                zbrojB += *(pocetak + 2) * gaussJezgra1D[j];
                            }
                            else
                            {
                                // Rejected and out-of-range taps are both removed from sredina, so
                                // the sum is renormalised over the accepted taps only.
                                sredina -= gaussJezgra1D[j];
                            }
                        }
                        else
                        {
                            sredina -= gaussJezgra1D[j];
                        }
                    }

                    *(trenutniPixel) = (float)(zbrojL / sredina);
                    *(trenutniPixel + 1) = (float)(zbrojA / sredina);
                    *(trenutniPixel + 2) = (float)(zbrojB / sredina);
                    trenutniPixel += 3;
                }
            }


            //y filtering pass
            trenutniPixel = slikaLabPocetni;
            // As in the byte version, the vertical pass reads the copy made by copyLab, not the
            // horizontal result, and averages its output with the value already stored.
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    sredina = 1;
                    zbrojL = 0;
                    zbrojA = 0;
                    zbrojB = 0;

                    for (int i = 0; i < brojElemenataKoeficijenata; i++)
                    {
                        if ((y + i - polumjer >= 0) && ((y + i - polumjer) < visinaSlike))         
                        {
                            pocetak = pomocniPixel + (y + i - polumjer) * stvarnaSirinaSlike + 3 * x;

                            if (Math.Abs(*pocetak - *pomocnaSlika) < razlikaIntenziteta)
                            {
                                zbrojL += *(pocetak) * gaussJezgra1D[i];
                                zbrojA += *(pocetak + 1) * gaussJezgra1D[i];
                                zbrojB += *(pocetak + 2) * gaussJezgra1D[i];
                            }
                            else
                            {
                                sredina -= gaussJezgra1D[i];
                            }
                        }
                        else
                        {
                            sredina -= gaussJezgra1D[i];
                        }
                    }

                    *(trenutniPixel) = (float)((*(trenutniPixel) + zbrojL / sredina) / 2);
                    *(trenutniPixel + 1) = (float)((*(trenutniPixel + 1) + zbrojA / sredina) / 2);
                    *(trenutniPixel + 2) = (float)((*(trenutniPixel + 2) + zbrojB / sredina) / 2);
                    trenutniPixel += 3;
                    // pomocnaSlika tracks the current centre pixel in the copy for the L
                    // comparison.
                    pomocnaSlika += 3;
                }
            }


            // The base pointer is pomocniPixel, because pomocnaSlika has been advanced through the
            // whole image.
            Marshal.FreeHGlobal(new IntPtr(pomocniPixel));


        }

        /// <summary>
        /// Soft quantisation of L into steps. Each value moves toward its nearest level, with a
        /// tanh transition whose sharpness grows with the local gradient; a and b are left
        /// unchanged.
        /// </summary>
        public unsafe void kvantizacijaLkanala(int brojRazina, float* pocetniPixelLab)
        {
            // 100 / brojRazina is integer division, so brojRazina = 8 gives a step of 12, not
            // 12.5, and brojRazina = 0 throws DivideByZeroException.
            double kvantovanje = 100 / brojRazina;
            double deltaL, Ls;
            double k = 5 / kvantovanje;

            float* labPixel = pocetniPixelLab;

            float* slikaLabGradijent = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            float* inputPixelGradijent = slikaLabGradijent;
            copyLab(labPixel, inputPixelGradijent);
            // After this call the L slot of each gradient pixel holds a smoothed gradient
            // magnitude normalised to 1..30.
            sobelGradientLab(slikaLabGradijent);

            for (int i = 0; i < visinaSlike; ++i)
            {
                for (int j = 0; j < sirinaSlike; ++j)
                {
                    // Math.Round rounds halves to even by default. For example, with brojRazina =
                    // 10 (step 10, k = 0.5) and L = 47, the level is 50. A gradient of 1 gives 50
                    // + 5·tanh(−1.5) ≈ 45.5, and a gradient of 30 gives almost 45.
                    Ls = Math.Round(*labPixel / kvantovanje) * kvantovanje;   
                    deltaL = Ls + (kvantovanje / 2.0) * Math.Tanh(*inputPixelGradijent *  k * (*labPixel - Ls));
                    *labPixel = (float)deltaL;

                    inputPixelGradijent += 3;                                
                    labPixel += 3;
                }
            }

            Marshal.FreeHGlobal(new IntPtr(slikaLabGradijent));
        }

        /// <summary>
        /// Replaces L with a Sobel gradient magnitude computed from a copy of the input, blurs it
        /// with radius 25, then rescales it to 1..30. a and b are set to 0.
        /// </summary>
        public unsafe void sobelGradientLab(float* pocetniPixelLab)
        {
            float* labPixel = pocetniPixelLab;

            float* slikaLabGradijent = (float*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike * 4).ToPointer();
            copyLab(labPixel, slikaLabGradijent);

            // Indexed as [n, m] with n the column offset and m the row offset, this puts +1, +2,
            // +1 on the left column and the negatives on the right, so it responds to change along
            // x.
            int[,] horizFilter = new[,]
            {
                {1, 2, 1},
                {0, 0, 0},
                {-1, -2, -1}
            };

            int velicinaFiltra = 3;
            int okvir = 1;

            int suma;
            double result;
            float* okolicaPixela;
            for (int y = 0; y < visinaSlike; ++y)
            {
                for (int x = 0; x < sirinaSlike; ++x)
                {
                    suma = 0;
                    result = 0;
                    for (int m = 0; m < velicinaFiltra; ++m)
                    {
                        for (int n = 0; n < velicinaFiltra; ++n)
                        {
                            // suma starts at 0, and because each 3×3 kernel sums to 0, it stays 0
                            // for interior pixels, so the raw result is used there. At a border,
                            // suma becomes minus the sum of the weights of the missing taps, and
                            // the result is divided by it.
                            if ((x + n - okvir) >= 0 && (x + n - okvir) < sirinaSlike && (y + m - okvir) >= 0 && (y + m - okvir) < visinaSlike)
                            {
                                okolicaPixela = slikaLabGradijent + (y + m - okvir) * stvarnaSirinaSlike + 3 * (x + n - okvir);
                                result += *okolicaPixela * horizFilter[n, m];
                            }
                            else
                            {
                                suma -= horizFilter[n, m];
                            }
                        }
                    }

                    // For example, at x = 0 with y inside the image, the left column is missing,
                    // so suma = −4 and the stored value is the right column's 1-2-1 weighted sum
                    // divided by 4.
                    if (suma != 0)
                    {
                        *labPixel = (float)(result / suma);
                    }
                    else *labPixel = (float)result;
                    
                    *(labPixel + 1) = 0;
                    *(labPixel + 2) = 0;

                    labPixel += 3;
                }
            }
            labPixel = pocetniPixelLab;

            //vert filter
            int[,] vertFilter = new[,] 
            {
                {1, 0, -1},
                {2, 0, -2},
                {1, 0, -1}
            };

            // The second kernel also reads the unmodified copy and combines its response with the
            // first-pass value already in labPixel.
            for (int y = 0; y < visinaSlike; ++y)
            {
                for (int x = 0; x < sirinaSlike; ++x)
                {
                    suma = 0;
                    result = 0;
                    for (int m = 0; m < velicinaFiltra; ++m)
                    {
                        for (int n = 0; n < velicinaFiltra; ++n)
                        {
                            if ((x + n - okvir) >= 0 && (x + n - okvir) < sirinaSlike && (y + m - okvir) >= 0 && (y + m - okvir) < visinaSlike)
                            {
                                okolicaPixela = slikaLabGradijent + (y + m - okvir) * stvarnaSirinaSlike + 3 * (x + n - okvir);
                                result += *okolicaPixela * vertFilter[n, m];
                            }
                            else
                            {
                                suma -= vertFilter[n, m];
                            }
                        }

                    }

                    // Stores sqrt(first² + second²), the gradient magnitude, using the same border
                    // division as the first pass.
                    if (suma != 0)
                    {
                        double temp = result / suma;
                        *labPixel = (float)Math.Pow(*labPixel * *labPixel + temp * temp, 0.5);
                    }
                    else *labPixel = (float)Math.Pow(*labPixel * *labPixel + result * result, 0.5);

                    *(labPixel + 1) = 0;
                    *(labPixel + 2) = 0;

                    labPixel += 3;
                }
            }

            // Heavy smoothing (51 taps per axis) of the magnitude before it is rescaled.
            gaussFilterLab(pocetniPixelLab, 25);

            labPixel = pocetniPixelLab;
            //normiranje
            //racunanje max i min vrijednosti
            const float VRIJEDNOST_MAX = 0;
            // max starts at 0 and min at 100, so min never exceeds 100 and max never falls below
            // 0, whatever the data.
            const float VRIJEDNOST_MIN = 100;

            float max = VRIJEDNOST_MAX;
            float min = VRIJEDNOST_MIN;

            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {

                    // Because of the else-if, a value that lowers min is not also tested against
                    // max.
                    if (*labPixel < min) min = *(labPixel);
                    else if (*labPixel > max) max = *(labPixel);

                    labPixel += 3;
                }
            }
            labPixel = pocetniPixelLab;

            double normiranaVrijednost;

            //normiranje vrijednosti na interval od 1 do 30
            for (int y = 0; y < visinaSlike; y++)
            {
                for (int x = 0; x < sirinaSlike; x++)
                {
                    // Maps min to 1 and max to 30; a flat gradient (max equal to min) maps to 1.
                    normiranaVrijednost = max != min ? 1 + (double)((*labPixel) - min) / (double)(max - min) * 29 : 1;
                    *(labPixel) = (float)normiranaVrijednost;

                    labPixel += 3;
                }
            }
            
            Marshal.FreeHGlobal(new IntPtr(slikaLabGradijent));
        }

        #region pomocne funkcije
        //pomocna funkcija za oduzimanje opreza
        int racunajNovuVrijednost(byte vrijednostPrva, byte vrijednostDruga)
        {
            // Used by differenceOfGaussiansFilter: for byte inputs the result lies in −255..255,
            // and anything under 3 becomes 0, so the byte cast there receives 0..255.
            int razlika = vrijednostPrva - vrijednostDruga;

            if(razlika < 3) razlika = 0;

            return razlika;
        }

        /// <summary>
        /// Builds a symmetric 1D Gaussian of 2r + 1 weights with standard deviation r/3, so about
        /// ±3 deviations fit inside the radius, then scales it to sum to 1. For r = 3 the deviation
        /// is 1, and each neighbour's weight is e^(−0.5) ≈ 0.607 times the centre weight.
        /// </summary>
        double[] racunajGaussJezgru1D(int polumjer)
        {
            int brojElemenataKoeficijenata = 2 * polumjer + 1;
            // With polumjer = 0 the deviation is 0 and the centre exponent becomes 0/0, which
            // gives NaN, so callers pass a radius of 1 or more.
            double stDev = polumjer / 3.0;
            double[] gaussJezgra1D = new double[brojElemenataKoeficijenata];


            double izracunataVrijednost;
            // This constant factor cancels in the later normalisation; only the relative weights
            // matter.
            double d1 = 1.0 / (Math.Sqrt(2.0 * Math.PI) * stDev);

            double zbrojElemenata = 0;
            double skaliranaVrijednost = 0;
            // Computes only offsets 0..r and mirrors them, writing the centre once.
            for (int i = 0; i <= polumjer; i++)
            {
                izracunataVrijednost = d1 * Math.Pow(Math.E, -((double)i * (double)i) / (2.0 * stDev * stDev));

                gaussJezgra1D[polumjer + i] = (izracunataVrijednost);
                if (i != 0)
                {
                    gaussJezgra1D[polumjer - i] = izracunataVrijednost;
                }
            }

            //skaliranje / normalizacija koeficijenata
            zbrojElemenata = gaussJezgra1D.Sum();
            // After dividing by the total the weights sum to 1, which gaussFilterLab relies on
            // when it starts sredina at 1.
            for (int i = 0; i <= polumjer; i++)
            {
                skaliranaVrijednost = gaussJezgra1D[polumjer + i] /  zbrojElemenata;

                gaussJezgra1D[polumjer + i] = skaliranaVrijednost;
                if (i != 0)
                {
                    gaussJezgra1D[polumjer - i] = skaliranaVrijednost;
                }
            }

            return gaussJezgra1D;
        }

        #endregion
    }
}
