using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cogitance;
using Xunit;

// The forms share one UI thread model, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoTest.Tests
{
    /// <summary>
    /// Drives Form1 as Program starts it, through its private handlers and fields, and makes the
    /// images and videos that the tests need.
    /// </summary>
    static class Pomoc
    {
        public const int Sirina = 64;
        public const int Visina = 48;

        public static string mapa = Path.Combine(Path.GetTempPath(), "VideoTest.Tests." + Process.GetCurrentProcess().Id);

        public static Form1 pokreni()
        {
            Form1 forma = new Form1();
            forma.Show();
            Application.DoEvents();
            return forma;
        }

        public static T polje<T>(object objekt, string ime)
        {
            return (T)objekt.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objekt);
        }

        public static void postavi(object objekt, string ime, object vrijednost)
        {
            objekt.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objekt, vrijednost);
        }

        public static void klik(Form1 forma, string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forma, new object[] { forma, EventArgs.Empty });
        }

        /// <summary>
        /// What selectInput_Click does once its dialog returns the file.
        /// </summary>
        public static void odaberiUlaz(Form1 forma, string datoteka)
        {
            postavi(forma, "inputFileName", datoteka);
            polje<Label>(forma, "label1").Text = datoteka;
            postavi(forma, "inicijalizirano", false);
            VideoCogControl kontrola = polje<VideoCogControl>(forma, "videoCogControl1");
            kontrola.Streams[0].Source = datoteka;
            polje<TrackBar>(forma, "trackBar1").Maximum = kontrola.Streams[0].FrameCount;
        }

        /// <summary>
        /// What selectOutput_Click does once its dialog returns the file.
        /// </summary>
        public static void odaberiIzlaz(Form1 forma, string datoteka)
        {
            postavi(forma, "outputFileName", datoteka);
            polje<Label>(forma, "label2").Text = datoteka;
            polje<VideoCogControl>(forma, "videoCogControl1").OutputFile = datoteka;
        }

        /// <summary>
        /// Runs radnja on the first window other than Form1 that opens, from a timer that ticks
        /// inside the modal loop of ShowDialog or MessageBox.Show.
        /// </summary>
        public static System.Windows.Forms.Timer naDijalogu(Action<Form> radnja)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Form1) continue;
                    timer.Stop();
                    radnja(f);
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// A grey step: dark on the left half, light on the right, with a red band along the top
        /// rows so that an upside-down frame is seen.
        /// </summary>
        public static Bitmap stepenica(int tamno)
        {
            Bitmap slika = new Bitmap(Sirina, Visina, PixelFormat.Format24bppRgb);
            for (int y = 0; y < Visina; y++)
                for (int x = 0; x < Sirina; x++)
                    slika.SetPixel(x, y, y < 4 ? Color.Red : x < Sirina / 2 ? Color.FromArgb(tamno, tamno, tamno) : Color.FromArgb(220, 220, 220));
            return slika;
        }

        public static string slika()
        {
            Directory.CreateDirectory(mapa);
            string datoteka = Path.Combine(mapa, "slika.bmp");
            stepenica(80).Save(datoteka, ImageFormat.Bmp);
            return datoteka;
        }

        /// <summary>
        /// A lossless video of brojFrejmova steps; frame i has the dark half at 40 + 20 i.
        /// </summary>
        public static string video(int brojFrejmova)
        {
            Directory.CreateDirectory(mapa);
            for (int i = 0; i < brojFrejmova; i++)
                stepenica(40 + 20 * i).Save(Path.Combine(mapa, "frame" + i + ".bmp"), ImageFormat.Bmp);
            string datoteka = Path.Combine(mapa, "video.avi");
            ffmpeg("-y -v error -framerate 5 -i \"" + Path.Combine(mapa, "frame%d.bmp") + "\" -c:v rawvideo -pix_fmt bgr24 \"" + datoteka + "\"");
            return datoteka;
        }

        /// <summary>
        /// Decodes a video to upright B, G, R frames of the test size.
        /// </summary>
        public static byte[][] frejmovi(string datoteka)
        {
            string sirovo = datoteka + ".raw";
            ffmpeg("-y -v error -i \"" + datoteka + "\" -f rawvideo -pix_fmt bgr24 -s " + Sirina + "x" + Visina + " \"" + sirovo + "\"");
            byte[] sve = File.ReadAllBytes(sirovo);
            int velicina = 3 * Sirina * Visina;
            byte[][] rezultat = new byte[sve.Length / velicina][];
            for (int i = 0; i < rezultat.Length; i++)
            {
                rezultat[i] = new byte[velicina];
                Array.Copy(sve, i * velicina, rezultat[i], 0, velicina);
            }
            return rezultat;
        }

        static void ffmpeg(string argumenti)
        {
            using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", argumenti) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
