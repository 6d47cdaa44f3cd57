/*
 * Exercises each job of Form1 end to end by showing a real form with pokreni, loading files
 * through odaberiUlaz and odaberiIzlaz, and invoking private handlers by name with klik. Results
 * are read back from private fields and picture boxes through polje, so the tests rely on those
 * member names. The input is a 64 by 48 grey step from Pomoc with a red band on top: its dark half
 * is 80 in the still image and 40 + 20 i in frame i of the video. Modal dialogs are handled by
 * arming naDijalogu before the click that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cogitance;
using Xunit;
using static VideoTest.Tests.Pomoc;

namespace VideoTest.Tests
{
    /// <summary>
    /// One test for each job of the program, through Form1.
    /// </summary>
    public class Form1Testovi
    {
        // The darkest edge column lies on the dark side of the step.
        const int Rub = Sirina / 2 - 2;
        /// <summary>
        /// Sredina is 48 / 2 = 24, well below the red band in rows 0 to 3, so probes there see only
        /// the grey step; Rub is 64 / 2 - 2 = 30, two columns left of the step at x = 32.
        /// </summary>
        const int Sredina = Visina / 2;

        [Fact]
        public void PokretanjeRegistriraGrabberIRenderer()
        {
            // Each test builds, shows and disposes its own form, so no state carries over between
            // tests.
            using (Form1 forma = pokreni())
            {
                VideoCogControl kontrola = polje<VideoCogControl>(forma, "videoCogControl1");
                Assert.Equal("Video", forma.Text);
                Assert.Equal("VMR9", kontrola.VideoRenderer);
                Assert.Equal("DV Video Encoder", kontrola.Compressor);
                // The grabber on stream 0 must be on for frames to reach the preview copy.
                Assert.True(kontrola.Streams[0].GrabberEnabled);
                Assert.Equal(new[] { "IzvorniVideo", "Postavke" }, polje<TabControl>(forma, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
            }
        }

        [Fact]
        public void UlazniVideoDajePrviFrameUPreviewKopiju()
        {
            using (Form1 forma = pokreni())
            {
                string datoteka = video(5);
                odaberiUlaz(forma, datoteka);

                Assert.Equal(datoteka, polje<Label>(forma, "label1").Text);
                // The track bar range comes from the stream's FrameCount, which is 5 for a
                // five-frame video.
                Assert.Equal(5, polje<TrackBar>(forma, "trackBar1").Maximum);
                Bitmap kopija = polje<Bitmap>(forma, "slikaKopija");
                Assert.Equal(new Size(Sirina, Visina), kopija.Size);
                // Red at row 0 means the copied frame is upright, because the red band is only in
                // the top rows.
                Assert.Equal(Color.Red.ToArgb(), kopija.GetPixel(5, 0).ToArgb());
                // Frame 0 has its dark half at 40 + 20 * 0 = 40.
                Assert.Equal(40, kopija.GetPixel(5, Sredina).R);
            }
        }

        [Fact]
        public void PomakTrakeDajeOdabraniFrame()
        {
            using (Form1 forma = pokreni())
            {
                odaberiUlaz(forma, video(5));
                polje<TrackBar>(forma, "trackBar1").Value = 3;
                klik(forma, "trackBar1_Scroll");

                // Frame 3 has its dark half at 40 + 20 * 3 = 100, so the copy follows the bar and
                // not the first frame.
                Assert.Equal(40 + 20 * 3, polje<Bitmap>(forma, "slikaKopija").GetPixel(5, Sredina).R);
            }
        }

        [Fact]
        public void PreviewDajeRuboveNaBojama()
        {
            using (Form1 forma = pokreni())
            {
                odaberiUlaz(forma, slika());
                klik(forma, "buttonPreview_Click");

                Bitmap gauss = (Bitmap)polje<PictureBox>(forma, "pictureBoxGauss").Image;
                Bitmap rubovi = (Bitmap)polje<PictureBox>(forma, "pictureBoxEdge").Image;
                Bitmap rezultat = (Bitmap)polje<PictureBox>(forma, "pictureBoxMultiply").Image;
                // A successful preview switches to the second tab, index 1.
                Assert.Equal(1, polje<TabControl>(forma, "tabControl1").SelectedIndex);
                Assert.True(polje<Panel>(forma, "panel1").Visible);
                Assert.True(polje<PictureBox>(forma, "pictureBoxMultiply").Visible);

                // In a flat area the edge image is white and the result keeps the blurred colour;
                // on the step the edge image is dark and darkens the result.
                Assert.InRange(rubovi.GetPixel(10, Sredina).R, 254, 255);
                // x = 10 lies in the flat dark half, far from the step, so the white edge pixel
                // leaves the blurred colour within one level of rounding.
                Assert.InRange(gauss.GetPixel(10, Sredina).R - rezultat.GetPixel(10, Sredina).R, 0, 1);
                Assert.True(rubovi.GetPixel(Rub, Sredina).R < 128);
                // At x = 30 the edge must cut the blurred red value by more than half.
                Assert.True(rezultat.GetPixel(Rub, Sredina).R < gauss.GetPixel(Rub, Sredina).R / 2);
            }
        }

        [Fact]
        public void PreviewBezUlazaSamoJavlja()
        {
            using (Form1 forma = pokreni())
            {
                string poruka = null;
                // The timer is armed before the click because the message box is modal and klik
                // does not return until it closes.
                naDijalogu(d =>
                {
                    // The message text is found by scanning the dialog's private string fields for
                    // one that starts with "Nije".
                    poruka = d.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Select(p => p.GetValue(d) as string).FirstOrDefault(s => s != null && s.StartsWith("Nije"));
                    d.Close();
                });
                klik(forma, "buttonPreview_Click");

                Assert.Equal("Nije ucitana ulazna slika/video", poruka);
                // After the message no preview is made, so previewGauss stays null and the first
                // tab stays selected.
                Assert.Null(polje<Bitmap>(forma, "previewGauss"));
                Assert.Equal(0, polje<TabControl>(forma, "tabControl1").SelectedIndex);
            }
        }

        [Fact]
        public void PostavkePonavljajuPreviewOdSvogKoraka()
        {
            using (Form1 forma = pokreni())
            {
                // Before any frame, a change only sets its field.
                polje<NumericUpDown>(forma, "numericUpDownPolumjer").Value = 9;
                // polumjer follows the numeric control even with no input loaded.
                Assert.Equal(9, polje<int>(forma, "polumjer"));

                odaberiUlaz(forma, slika());
                klik(forma, "buttonPreview_Click");
                PictureBox gauss = polje<PictureBox>(forma, "pictureBoxGauss");
                PictureBox rubovi = polje<PictureBox>(forma, "pictureBoxEdge");
                PictureBox rezultat = polje<PictureBox>(forma, "pictureBoxMultiply");

                Image prijeGauss = gauss.Image, prijeRubovi = rubovi.Image, prijeRezultat = rezultat.Image;
                polje<NumericUpDown>(forma, "numericUpDownPolumjerVeci").Value = 8;
                // Changing the larger radius reuses the blurred image and rebuilds only the edge
                // and result images.
                Assert.Same(prijeGauss, gauss.Image);
                Assert.NotSame(prijeRubovi, rubovi.Image);
                Assert.NotSame(prijeRezultat, rezultat.Image);
                // The numeric control and its track bar are kept in step.
                Assert.Equal(8, polje<TrackBar>(forma, "trackBarPolumjerVeci").Value);

                prijeRubovi = rubovi.Image;
                polje<NumericUpDown>(forma, "numericUpDownPolumjer").Value = 5;
                // Changing polumjer restarts from the blur, so all later images are rebuilt too.
                Assert.NotSame(prijeGauss, gauss.Image);
                Assert.NotSame(prijeRubovi, rubovi.Image);
                Assert.Equal(5, polje<int>(forma, "polumjer"));
            }
        }

        [Fact]
        public void KvantizacijaMijenjaSvjetlinuRezultata()
        {
            using (Form1 forma = pokreni())
            {
                odaberiUlaz(forma, slika());
                klik(forma, "buttonPreview_Click");
                PictureBox rezultat = polje<PictureBox>(forma, "pictureBoxMultiply");
                Color bez = ((Bitmap)rezultat.Image).GetPixel(10, Sredina);

                // 80 grey has L about 34; with 2 levels the band is 50 wide, so it moves away.
                polje<NumericUpDown>(forma, "numericUpDownKvantizacija").Value = 2;
                polje<CheckBox>(forma, "checkBoxKvantizacija").Checked = true;
                Assert.NotEqual(bez, ((Bitmap)rezultat.Image).GetPixel(10, Sredina));

                // Zero levels with the box still ticked gives the same pixel as no quantization.
                polje<NumericUpDown>(forma, "numericUpDownKvantizacija").Value = 0;
                Assert.Equal(bez, ((Bitmap)rezultat.Image).GetPixel(10, Sredina));
            }
        }

        [Fact]
        public void SamoRuboviPokazujeSlikuRubova()
        {
            using (Form1 forma = pokreni())
            {
                odaberiUlaz(forma, slika());
                klik(forma, "buttonPreview_Click");
                PictureBox rezultat = polje<PictureBox>(forma, "pictureBoxMultiply");
                Color spoj = ((Bitmap)rezultat.Image).GetPixel(10, Sredina);
                CheckBox samoRubovi = polje<CheckBox>(forma, "checkBoxPrikazRubova");

                samoRubovi.Checked = true;
                Bitmap rubovi = polje<Bitmap>(forma, "previewEdge");
                // With edges only, the result shows the edge image in both the flat area and the
                // step.
                Assert.Equal(rubovi.GetPixel(10, Sredina), ((Bitmap)rezultat.Image).GetPixel(10, Sredina));
                Assert.Equal(rubovi.GetPixel(Rub, Sredina), ((Bitmap)rezultat.Image).GetPixel(Rub, Sredina));

                samoRubovi.Checked = false;
                // Unticking restores the combined pixel, so the first result is recomputed rather
                // than lost.
                Assert.Equal(spoj, ((Bitmap)rezultat.Image).GetPixel(10, Sredina));
            }
        }

        [Fact]
        public void SpremanjeZapisujeRezultat()
        {
            using (Form1 forma = pokreni())
            {
                odaberiUlaz(forma, slika());
                klik(forma, "buttonPreview_Click");
                string datoteka = Path.Combine(mapa, "rezultat.bmp");

                // What buttonSpremiSliku_Click does once its dialog returns the file (the bmp filter).
                polje<Bitmap>(forma, "previewMultiply").Save(datoteka, System.Drawing.Imaging.ImageFormat.Bmp);

                Bitmap rezultat = (Bitmap)polje<PictureBox>(forma, "pictureBoxMultiply").Image;
                using (Bitmap spremljeno = new Bitmap(datoteka))
                {
                    // BMP is lossless, so the saved pixels must equal the shown ones exactly.
                    Assert.Equal(rezultat.GetPixel(10, Sredina), spremljeno.GetPixel(10, Sredina));
                    Assert.Equal(rezultat.GetPixel(Rub, Sredina), spremljeno.GetPixel(Rub, Sredina));
                }
            }
        }

        [Fact]
        public void StartNakonPreviewaObradiSveFrejmove()
        {
            using (Form1 forma = pokreni())
            {
                string izlaz = Path.Combine(mapa, "izlazNakonPreviewa.avi");
                odaberiUlaz(forma, video(5));
                odaberiIzlaz(forma, izlaz);
                Assert.Equal(izlaz, polje<Label>(forma, "label2").Text);
                klik(forma, "buttonPreview_Click");
                klik(forma, "button1_Click");

                // The progress bar ends at the frame count, 5.
                Assert.Equal(5, polje<ProgressBar>(forma, "progressBar1").Value);
                byte[][] obradjeni = frejmovi(izlaz);
                // frejmovi splits the decoded output into 64 * 48 * 3 byte frames, so the length
                // is the frame count.
                Assert.Equal(5, obradjeni.Length);
                // Each frame is darkened along the step, on its dark side, against the flat area.
                foreach (byte[] frame in obradjeni)
                    Assert.True(frame[3 * (Sredina * Sirina + Rub) + 2] < frame[3 * (Sredina * Sirina + 10) + 2] - 20);

                // Afterwards a seek gives the preview copy again.
                polje<TrackBar>(forma, "trackBar1").Value = 3;
                klik(forma, "trackBar1_Scroll");
                // Processing must leave the form able to seek and copy frame 3 again, whose dark
                // half is 100.
                Assert.Equal(40 + 20 * 3, polje<Bitmap>(forma, "slikaKopija").GetPixel(5, Sredina).R);
            }
        }

        [Fact]
        public void StartBezPreviewaPitaParametreIObradi()
        {
            using (Form1 forma = pokreni())
            {
                string izlaz = Path.Combine(mapa, "izlazParametri.avi");
                odaberiUlaz(forma, video(5));
                odaberiIzlaz(forma, izlaz);
                string naslov = null;
                naDijalogu(d =>
                {
                    naslov = d.Text;
                    // Accepting the Parametri dialog unchanged lets processing start without a
                    // preview.
                    d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                klik(forma, "button1_Click");

                Assert.Equal("Parametri", naslov);
                // After the dialog is accepted unchanged, polumjer is 10.
                Assert.Equal(10, polje<int>(forma, "polumjer"));
                Assert.Equal(5, frejmovi(izlaz).Length);
            }
        }

        [Fact]
        public void ZatvoreniParametriNistaNePokrecu()
        {
            using (Form1 forma = pokreni())
            {
                string izlaz = Path.Combine(mapa, "izlazZatvoreniParametri.avi");
                odaberiUlaz(forma, video(5));
                odaberiIzlaz(forma, izlaz);
                // Closing the dialog without OK is the cancel case.
                naDijalogu(d => d.Close());
                klik(forma, "button1_Click");

                Assert.False(polje<bool>(forma, "started"));
                // Each test writes to its own output name, so an earlier test's file cannot make
                // this check fail.
                Assert.False(File.Exists(izlaz));
                // Nothing was processed, so the progress bar stays at 0.
                Assert.Equal(0, polje<ProgressBar>(forma, "progressBar1").Value);
            }
        }
    }
}
