/*
 * Runs a video or image through a filter chain: selective Gaussian smoothing in Lab space, a
 * difference-of-Gaussians edge pass, optional quantization of the L channel, and a multiply blend
 * of the edges over the smoothed picture. FrameCallback is the hub. It builds the filter objects
 * from the first frame's size and then does one of two things: it keeps a flipped copy of the
 * frame for preview, or, while Start runs, it rewrites the frame buffer with the filtered result.
 * Preview runs three stages in order, and each stage clones the bitmap of the stage before it.
 * Each parameter control reruns the stages from its own stage onward. Start needs six parameters
 * to be non-zero, taken either from Preview or from a Parametri dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cogitance;
using System.Runtime.InteropServices;
using VideoTest.Filters;
using System.Drawing.Imaging;

namespace VideoTest
{
    public partial class Form1 : Form
    {
        private string inputFileName;
        private string outputFileName;
        /// <summary>
        /// Edge-pass radii; they are passed to differenceOfGaussiansFilterLab in the order larger,
        /// smaller. Like the other numeric parameters they stay 0 until Preview, a control change
        /// or the Parametri dialog sets them.
        /// </summary>
        private int veciPolumjer = 0;
        private int manjiPolumjer = 0;
        /// <summary>
        /// Radius and intensity difference for selectiveGaussFilterLab, which runs brojIteracija
        /// times on each frame.
        /// </summary>
        private int polumjer = 0;
        private int razlikaIntenziteta = 0;
        private int brojIteracija = 0;
        /// <summary>
        /// Number of quantization levels. It takes effect only when kvantizacija is set and the
        /// value is non-zero.
        /// </summary>
        private int brojRazina = 0;
        private float gammaVrijednost = 0;
        private double osjetljivost = 0;
        private double ostrinaRuba = 0;
        /// <summary>
        /// Latest frame grabbed in preview mode, already flipped upright. It is the untouched
        /// source for every preview rerun and is replaced only by FrameCallback.
        /// </summary>
        private Bitmap slikaKopija = null;
        /// <summary>
        /// Outputs of the three preview stages. Each stage clones the one before it, so each must
        /// be rebuilt after any stage it depends on.
        /// </summary>
        private Bitmap previewGauss = null;
        private Bitmap previewEdge = null;
            private Bitmap previewMultiply = null;
        private bool kvantizacija = false;
        /// <summary>
        /// Mode flags read by FrameCallback, where started takes priority. button1_Click sets
        /// started and clears preview, and prodjiKrozFrejmove restores both when it ends.
        /// </summary>
        private bool started = false;
        private bool preview = true;
        /// <summary>
        /// False makes the next FrameCallback rebuild videoGauss and videoBlend at that frame's
        /// size. selectInput_Click clears it for each new source.
        /// </summary>
        private bool inicijalizirano=false;
        private TimeSpan trajanjeKvantizacija;
        ProstorniFiltri videoGauss=null;
        MultiplyBlendingMode videoBlend = null;
        private bool samoRubovi = false;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // FrameCallback is the only place that sets videoGauss, videoBlend and slikaKopija, so
            // both Preview and Start depend on this registration and on the grabber of stream 0
            // being enabled.
            videoCogControl1.VideoRenderer = "VMR9";
            videoCogControl1.Compressor = "DV Video Encoder";
            videoCogControl1.Streams[0].GrabberEnabled = true;
            videoCogControl1.SetFrameCallback(FrameCallback);
        }

        private void selectInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.InitialDirectory = "C:\\" ;
            // Three filter choices, each written as a description|patterns pair: movies (AVI, MPG,
            // MPEG), images (JPG, BMP) and all files.
            f.Filter = "Movie files (*.AVI;*.MPG)|*.AVI;*.MPG;*.MPEG|Image files (*.jpg;*.bmp)|*.jpg;*.bmp|All files (*.*)|*.*";
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                inputFileName = f.FileName;
                label1.Text = inputFileName;
                // The new source may differ in size, so the filters are rebuilt on its first
                // frame. Until a frame from it is grabbed, slikaKopija still holds the previous
                // source's frame.
                inicijalizirano = false;
                videoCogControl1.Streams[0].Source = inputFileName;
                // Makes each slider position map to one frame index, which trackBar1_Scroll passes
                // to CurrentFrame.
                trackBar1.Maximum = videoCogControl1.Streams[0].FrameCount;
               
            }
        }

        private void selectOutput_Click(object sender, EventArgs e)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.InitialDirectory = "C:\\";
            f.Filter = "Movie files (*.AVI;*.MPG)|*.AVI;*.MPG;*.MPEG|Image files (*.jpg;*.bmp)|*.jpg;*.bmp|All files (*.*)|*.*";
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                outputFileName = f.FileName;
                label2.Text = outputFileName;
                videoCogControl1.OutputFile = outputFileName;
                
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Runs only when all six parameters are already non-zero. Otherwise it asks for them
            // in a modal Parametri dialog and checks again. If any value is still 0 after the
            // dialog, nothing starts.
            if (parametriInicijalizirani())
            {
                started = true;
                preview = false;
                tabControl1.SelectTab(0);
                // Hides the result panel and the quantization controls, then shrinks the window so
                // only the source side shows during processing.
                napraviNevidljivo();
                smanjiProzor();
                prodjiKrozFrejmove();
            }
            else{
                Parametri p = new Parametri();
                p.ShowDialog();
                // Only these six values come from the dialog. osjetljivost, ostrinaRuba,
                // kvantizacija and brojRazina keep their current values.
                manjiPolumjer = p.manjiPolumjer;     veciPolumjer = p.veciPolumjer;     polumjer = p.polumjer;
                razlikaIntenziteta = p.razlika;      brojIteracija = p.brojIteracija;   gammaVrijednost = p.gammaVrijednost;
                if (parametriInicijalizirani())
                {
                    started = true;
                    preview = false;
                    tabControl1.SelectTab(0);
                    napraviNevidljivo();
                    smanjiProzor();
                    prodjiKrozFrejmove();
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread until every frame has been stepped through, with started set so
        /// that FrameCallback filters frames instead of copying them.
        /// </summary>
        private void prodjiKrozFrejmove()
        {
            int FrameCounter = videoCogControl1.Streams[0].FrameCount;
            // The bar's range equals the frame count. With a Step of 1, each successful step
            // advances it by one frame.
            progressBar1.Maximum = FrameCounter;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Step = 1;
            // Rewinds so that recording begins at the first frame.
            videoCogControl1.Rewind();
            
            videoCogControl1.Recording = true;

            for (int f = 0; f < FrameCounter; f++)
            {
                // If StepForward fails, the loop ends early. The bar then stays short of its
                // maximum, but recording still stops and the flags are still restored below.
                if (!(videoCogControl1.StepForward(1)))
                {
                    break;
                }
                progressBar1.PerformStep();
            }

            videoCogControl1.Recording = false; // Jos jedamput stopa
            started = false;
            preview = true;
        }
        // this Thread would be invoked for every frame from the graph - CAUTION, realtime thread
        private unsafe void FrameCallback(double SampleTime, IntPtr pBuffer, int BufferSize, int sirinaSlike, int visinaSlike)
        {
            // The graph hands over the frame size only through this callback. So the filter
            // objects are built on the first frame and reused for every later one. They keep that
            // first size until another input is chosen.
            if (!inicijalizirano)
            {
                // Both objects are sized from this first frame. Example: 640x480 frames give Lab
                // buffers of 640*480*3 = 921,600 floats.
                videoGauss = new ProstorniFiltri(sirinaSlike, visinaSlike);
                videoBlend = new MultiplyBlendingMode(sirinaSlike, visinaSlike);
                inicijalizirano = true;
            }

            // Start mode. The filtered result is written back into pBuffer, replacing the grabbed
            // frame.
            if (started)
            {
                // Three floats per pixel, one for each of L, a and b. It is allocated and freed on
                // every frame, so each frame pays for the allocation.
                float* videoLab = (float*)Marshal.AllocHGlobal(sizeof(float) * 3 * sirinaSlike * visinaSlike).ToPointer();

                // Smooths the frame in Lab space. With brojIteracija at 0 the loop does nothing
                // and the frame is only converted.
                videoGauss.RGB_Lab((byte*)pBuffer.ToPointer(), videoLab);
                for (int i = 0; i < brojIteracija; i++)
                    videoGauss.selectiveGaussFilterLab(videoLab, polumjer, razlikaIntenziteta);
                
                // The edge pass runs on a copy of the smoothed Lab data, so videoLab stays the
                // smoothed base that is later quantized and blended under the edges.
                float* kopijaVideoLab = (float*)Marshal.AllocHGlobal(sizeof(float) * 3 * sirinaSlike * visinaSlike).ToPointer();
                videoGauss.copyLab(videoLab, kopijaVideoLab);
                // manipulacija nad video-om
                videoGauss.differenceOfGaussiansFilterLab(kopijaVideoLab, veciPolumjer, manjiPolumjer, osjetljivost, ostrinaRuba);
                // Quantization touches only videoLab and runs after the copy is taken, so the edge
                // image never sees the quantized levels.
                if (kvantizacija)
                {
                    if (brojRazina != 0)
                        videoGauss.kvantizacijaLkanala(brojRazina, videoLab);
                }
                // Writes the smoothed (and possibly quantized) frame back into the graph's buffer
                // before the blend uses it.
                videoGauss.Lab_RGB(videoLab, (byte*)pBuffer.ToPointer());

                // Three bytes per pixel, matching the 24-bit frame layout that Lab_RGB writes.
                byte* kopijaVideoRGB = (byte*)Marshal.AllocHGlobal(3 * sirinaSlike * visinaSlike).ToPointer();
                videoGauss.Lab_RGB(kopijaVideoLab, kopijaVideoRGB);

                // The frame buffer is passed first and is the buffer the graph keeps. The edge RGB
                // copy supplies the multiplier.
                videoBlend.multiplyBlendingMode((byte*)pBuffer.ToPointer(), kopijaVideoRGB);
                
                // All three temporary buffers are released before the callback returns.
                Marshal.FreeHGlobal((IntPtr)videoLab);
                Marshal.FreeHGlobal((IntPtr)kopijaVideoRGB);
                Marshal.FreeHGlobal((IntPtr)kopijaVideoLab);
            }
            else if (preview)
                {
                    // Copies the grabbed frame into a 24-bit bitmap of its own (libgdiplus misreads
                    // a 24-bit bitmap over outside memory), so the width must give rows of exactly
                    // 3 bytes per pixel. It then flips it vertically, since Rotate180 plus a
                    // horizontal flip equals a vertical flip. All preview stages start from this
                    // copy, so Preview needs at least one frame shown in preview mode first. The
                    // copy is handed to slikaKopija only when it is done, as the UI thread clones it.
                    Bitmap kopija = new Bitmap(sirinaSlike, visinaSlike, PixelFormat.Format24bppRgb);
                    BitmapData dataBits = zakljucajBitove(kopija);
                    videoGauss.copyBitmap((byte*)pBuffer.ToPointer(), (byte*)dataBits.Scan0.ToPointer());
                    kopija.UnlockBits(dataBits);
                    kopija.RotateFlip(RotateFlipType.Rotate180FlipX);
                    slikaKopija = kopija;
                 }
        }


        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // Without a chosen input there is no frame to filter. With an input chosen but no
            // frame grabbed yet, each stage returns early and shows nothing.
            if (inputFileName != null)
            {
                preview = true;
                
                // Each group of parameters is read from its controls just before the stage that
                // uses it. The stages must run in this order because each clones the output of the
                // one before.
                polumjer = (int)numericUpDownPolumjer.Value;
                razlikaIntenziteta = (int)numericUpDownRazlika.Value;
                brojIteracija = (int)numericUpDownIteracija.Value;
                DateTime pocetakG = DateTime.Now;
                updatePreviewGauss();
                DateTime zavrsetakG = DateTime.Now;
                TimeSpan trajanjeG = zavrsetakG - pocetakG;

                veciPolumjer = (int)numericUpDownPolumjerVeci.Value;
                manjiPolumjer = (int)numericUpDownPolumjerManji.Value;
                gammaVrijednost = (float)numericUpDownGamma.Value;
                osjetljivost = (double)numericUpDownOsjetljivost.Value;
                ostrinaRuba = (double)numericUpDownOstrina.Value;
                DateTime pocetakR = DateTime.Now;
                updatePreviewRubovi();
                DateTime zavrsetakR= DateTime.Now;
                TimeSpan trajanjeR = zavrsetakR - pocetakR;

                brojRazina = (int)numericUpDownKvantizacija.Value;
                updatePreviewMultiply();
                pictureBoxMultiply.Visible = true;
                DateTime zavrsetakTotal = DateTime.Now;
                TimeSpan trajanjeTotal = zavrsetakTotal - pocetakG;
                napraviVidljivo();
                // Index 1 is the settings tab that holds the Gauss and edge picture boxes.
                tabControl1.SelectTab(1);
            }
            else
                MessageBox.Show("Nije ucitana ulazna slika/video");
        }

        private unsafe void updatePreviewGauss()
        {
            // First stage of the preview chain. It works on a clone, so slikaKopija stays the
            // untouched source for later reruns. Without a grabbed frame there is nothing to show.
            if (slikaKopija == null) return;
            previewGauss = (Bitmap)slikaKopija.Clone();
            BitmapData dataBits = zakljucajBitove(previewGauss);
            byte* scan0Gauss = (byte*)dataBits.Scan0.ToPointer();
            // A filter object is built for each call, at the bitmap's own size, rather than
            // reusing videoGauss.
            ProstorniFiltri filterGauss = new ProstorniFiltri(previewGauss.Width, previewGauss.Height);
            float* labGauss = (float*)Marshal.AllocHGlobal(sizeof(float) * 3 * previewGauss.Width * previewGauss.Height).ToPointer();

            filterGauss.RGB_Lab(scan0Gauss, labGauss);
            // Iterations run on the same Lab buffer, so each pass smooths the previous result.
            for (int i = 0; i < brojIteracija; i++)
                filterGauss.selectiveGaussFilterLab(labGauss, polumjer, razlikaIntenziteta);
            filterGauss.Lab_RGB(labGauss, scan0Gauss);
            Marshal.FreeHGlobal((IntPtr)labGauss);
            previewGauss.UnlockBits(dataBits);
            pictureBoxGauss.Image = previewGauss;
            pictureBoxGauss.Invalidate();
        }

        private unsafe void updatePreviewRubovi()
        {
            // The edges come from the smoothed image, not from the raw frame.
            if (previewGauss == null) return;
            previewEdge = (Bitmap)previewGauss.Clone();
            BitmapData dataBits = zakljucajBitove(previewEdge);
            byte* scan0Rub = (byte*)dataBits.Scan0.ToPointer();
            ProstorniFiltri filterRub = new ProstorniFiltri(previewGauss.Width, previewGauss.Height);
            float* labRub = (float*)Marshal.AllocHGlobal(sizeof(float) * 3 * previewGauss.Width * previewGauss.Height).ToPointer();
            filterRub.RGB_Lab(scan0Rub, labRub);
            filterRub.differenceOfGaussiansFilterLab(labRub, veciPolumjer, manjiPolumjer, osjetljivost, ostrinaRuba);
            filterRub.Lab_RGB(labRub, scan0Rub);
            Marshal.FreeHGlobal((IntPtr)labRub);
            previewEdge.UnlockBits(dataBits);
            pictureBoxEdge.Image = previewEdge;
            pictureBoxEdge.Invalidate();
        }

        private unsafe void updatePreviewMultiply()
        {
            if (previewEdge == null) return;
            // With samoRubovi set, the result is just a copy of the edge image and the
            // quantization and blend are skipped.
            if (!samoRubovi)
            {
                // Starts again from the smoothed image, so quantization never piles up across
                // reruns.
                previewMultiply = (Bitmap)previewGauss.Clone();
                BitmapData dataBits = zakljucajBitove(previewMultiply);
                byte* scan0Blend = (byte*)dataBits.Scan0.ToPointer();

                if (kvantizacija)
                {
                    // Example: with kvantizacija on and brojRazina 8, the L channel is reduced to
                    // 8 levels before the blend. With brojRazina 0 this step is skipped.
                    if (brojRazina != 0)
                    {
                        DateTime pocetakKvantizacija = DateTime.Now;

                        ProstorniFiltri filterKv = new ProstorniFiltri(previewGauss.Width, previewGauss.Height);
                        float* labKv = (float*)Marshal.AllocHGlobal(sizeof(float) * 3 * previewGauss.Width * previewGauss.Height).ToPointer();

                        filterKv.RGB_Lab(scan0Blend, labKv);
                        filterKv.kvantizacijaLkanala(brojRazina, labKv);
                        filterKv.Lab_RGB(labKv, scan0Blend);
                        Marshal.FreeHGlobal((IntPtr)labKv);

                        DateTime zavrsetakKvantizacija = DateTime.Now;
                        trajanjeKvantizacija = zavrsetakKvantizacija - pocetakKvantizacija;
                    }
                }

                // Both bitmaps stay locked during the blend. previewMultiply's pixels are passed
                // first and are what is shown afterwards.
                BitmapData dataBits2 = zakljucajBitove(previewEdge);
                byte* scan0Rub = (byte*)dataBits2.Scan0.ToPointer();

                MultiplyBlendingMode blend = new MultiplyBlendingMode(previewMultiply.Width, previewMultiply.Height);
                blend.multiplyBlendingMode(scan0Blend, scan0Rub);

                previewMultiply.UnlockBits(dataBits);
                previewEdge.UnlockBits(dataBits2);
            
            }
            else
            {
                previewMultiply = (Bitmap)previewEdge.Clone();
            }
            pictureBoxMultiply.Image = previewMultiply;
            pictureBoxMultiply.Invalidate();
        }

        private void napraviVidljivo()
        {
            labelKonacno.Visible = true;
            labelKvantizacija.Visible = true;
            panel1.Visible = true;
            groupBoxKvantizcaija.Visible = true;
            checkBoxKvantizacija.Visible = true;
            numericUpDownKvantizacija.Visible = true;
            buttonSpremiSliku.Visible = true;
        }

        private void napraviNevidljivo()
        {
            labelKonacno.Visible = false;
            labelKvantizacija.Visible = false;
            pictureBoxMultiply.Visible = false;
            panel1.Visible = false;
            groupBoxKvantizcaija.Visible = false;
            checkBoxKvantizacija.Visible = false;
            numericUpDownKvantizacija.Visible = false;
            buttonSpremiSliku.Visible = false;

        }

        private void smanjiProzor()
        {
            // A width of 550 puts the right-hand column outside the window: the result panel at
            // x=558 and the save button.
            Height = 621;
            Width = 550;
        }

        private bool parametriInicijalizirani()
        { 
            // A 0 in any of the six fields means that parameter was never set, so Start falls back
            // to the Parametri dialog.
            if( manjiPolumjer==0 || veciPolumjer==0 || polumjer==0 || razlikaIntenziteta==0 || brojIteracija==0 || gammaVrijednost==0) return false;
            return true;
        }

        private BitmapData zakljucajBitove(Bitmap slikaZaObradu)
        {
            // Locks the whole bitmap read/write as 24-bit. Callers must pass the returned data to
            // UnlockBits before the bitmap is shown or cloned again.
            return slikaZaObradu.LockBits(new Rectangle(0, 0, slikaZaObradu.Width, slikaZaObradu.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            videoCogControl1.Streams[0].CurrentFrame = trackBar1.Value;
        }

        private void trackBarPolumjer_Scroll(object sender, EventArgs e)
        {
            // The track bar and the numeric box mirror each other, and each handler writes to the
            // other control. Their ranges match at 0–100, so the copied value is always valid.
            numericUpDownPolumjer.Value = trackBarPolumjer.Value;
            polumjer = trackBarPolumjer.Value;
            // The radius changes the first stage, so all three stages rerun in order.
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownPolumjer_ValueChanged(object sender, EventArgs e)
        {
            trackBarPolumjer.Value = (int)numericUpDownPolumjer.Value;
            polumjer = (int)numericUpDownPolumjer.Value;
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void trackBarRazlika_Scroll(object sender, EventArgs e)
        {
            // Both controls range up to 255, so the copied value stays valid in both directions.
            numericUpDownRazlika.Value = trackBarRazlika.Value;
            razlikaIntenziteta = trackBarRazlika.Value;
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownRazlika_ValueChanged(object sender, EventArgs e)
        {
            trackBarRazlika.Value = (int)numericUpDownRazlika.Value;
            razlikaIntenziteta = (int)numericUpDownRazlika.Value;
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void trackBarIteracija_Scroll(object sender, EventArgs e)
        {
            // Both controls range from 0 to 10.
            numericUpDownIteracija.Value = trackBarIteracija.Value;
            brojIteracija = trackBarIteracija.Value;
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownIteracija_ValueChanged(object sender, EventArgs e)
        {
            trackBarIteracija.Value = (int)numericUpDownIteracija.Value;
            brojIteracija = (int)numericUpDownIteracija.Value;
            updatePreviewGauss();
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void trackBarPolumjerVeci_Scroll(object sender, EventArgs e)
        {
            numericUpDownPolumjerVeci.Value = trackBarPolumjerVeci.Value;
            veciPolumjer = trackBarPolumjerVeci.Value;
            // Only the edge pass and the blend depend on the radii, so previewGauss is reused as
            // it is.
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownPolumjerVeci_ValueChanged(object sender, EventArgs e)
        {
            trackBarPolumjerVeci.Value = (int)numericUpDownPolumjerVeci.Value;
            veciPolumjer = (int)numericUpDownPolumjerVeci.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void trackBarPolumjerManji_Scroll(object sender, EventArgs e)
        {
            numericUpDownPolumjerManji.Value = trackBarPolumjerManji.Value;
            manjiPolumjer = trackBarPolumjerManji.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownPolumjerManji_ValueChanged(object sender, EventArgs e)
        {
            trackBarPolumjerManji.Value = (int)numericUpDownPolumjerManji.Value;
            manjiPolumjer = (int)numericUpDownPolumjerManji.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownGamma_ValueChanged(object sender, EventArgs e)
        {
            gammaVrijednost = (float)numericUpDownGamma.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void checkBoxKvantizacija_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the flag on each change instead of reading Checked; the flag and the check box
            // both start unchecked. The level count is read here so the first toggle uses the
            // current value.
            kvantizacija = !kvantizacija;
            brojRazina = (int)numericUpDownKvantizacija.Value;
            updatePreviewMultiply();
        }

        private void numericUpDownKvantizacija_ValueChanged(object sender, EventArgs e)
        {
            brojRazina = (int)numericUpDownKvantizacija.Value;
            updatePreviewMultiply();
        }

        private void numericUpDownOsjetljivost_ValueChanged(object sender, EventArgs e)
        {
            osjetljivost = (double)numericUpDownOsjetljivost.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void numericUpDownOstrina_ValueChanged(object sender, EventArgs e)
        {
            ostrinaRuba = (double)numericUpDownOstrina.Value;
            updatePreviewRubovi();
            updatePreviewMultiply();
        }

        private void checkBoxPrikazRubova_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the flag on each change. Only the last stage is rebuilt, since the Gauss and
            // edge images do not change.
            samoRubovi = !samoRubovi;
            updatePreviewMultiply();
        }

        private void buttonSpremiSliku_Click(object sender, EventArgs e)
        {
            SaveFileDialog SpremiSliku = new SaveFileDialog();

            SpremiSliku.InitialDirectory = "C:/Documents and Settings/zenravan/Desktop";
            SpremiSliku.Filter = "Bitmap files (*.bmp)|*.bmp|JPG files (*.jpg)|*.jpg";
            // FilterIndex counts from 1: 1 is BMP and 2 is JPG. JPG is preselected, and any index
            // other than 1 saves as JPEG.
            SpremiSliku.FilterIndex = 2;
            SpremiSliku.RestoreDirectory = true;

            if (SpremiSliku.ShowDialog() == DialogResult.OK)
            {
                previewMultiply.Save(SpremiSliku.FileName, SpremiSliku.FilterIndex == 1 ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
        }
    }
}
