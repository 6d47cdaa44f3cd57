// Stand-in for the VideoCog DirectShow control. Instead of a DirectShow graph, it paints the
// frames that its stream decodes through ffmpeg, hands each one to the frame callback in a sample
// buffer, and while Recording pipes the changed frames to an ffmpeg process that writes OutputFile.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cogitance
{
    public delegate void FrameCallbackDelegate(double SampleTime, IntPtr pBuffer, int BufferSize, int width, int height);

    public class VideoCogStreams : List<VideoCogStream>
    {
        private VideoCogControl kontrola;

        internal VideoCogStreams(VideoCogControl kontrola)
        {
            this.kontrola = kontrola;
        }

        public new void AddRange(IEnumerable<VideoCogStream> streams)
        {
            foreach (VideoCogStream stream in streams)
            {
                stream.kontrola = kontrola;
                Add(stream);
            }
        }
    }

    public class VideoCogControl : UserControl
    {
        private FrameCallbackDelegate frameCallback;
        // The sample buffer stays allocated: the callback may keep a Bitmap over it.
        private IntPtr uzorak = IntPtr.Zero;
        private int velicinaUzorka = 0;
        private Bitmap slika;
        private Process snimac;
        private bool recording;

        public bool Debug { get; set; }
        public bool DesignPreview { get; set; }
        public bool Fullscreen { get; set; }
        public bool Mute { get; set; }
        public bool Playing { get; set; }
        public string OutputFile { get; set; }
        public string VideoRenderer { get; set; }
        public string Compressor { get; set; }
        public VideoCogStreams Streams { get; private set; }

        public VideoCogControl()
        {
            Streams = new VideoCogStreams(this);
            DoubleBuffered = true;
        }

        public void SetFrameCallback(FrameCallbackDelegate callback)
        {
            frameCallback = callback;
        }

        public void Rewind()
        {
            Streams[0].trenutniFrame = -1;
        }

        public bool StepForward(int frames)
        {
            return prikaziFrame(Streams[0], Streams[0].trenutniFrame + frames);
        }

        /// <summary>
        /// On true, starts ffmpeg writing OutputFile at the source's size and frame rate; on false,
        /// closes it and waits for ffmpeg to finish.
        /// </summary>
        public bool Recording
        {
            get { return recording; }
            set
            {
                VideoCogStream stream = Streams.Count > 0 ? Streams[0] : null;
                if (value && snimac == null && !string.IsNullOrEmpty(OutputFile) && stream != null && stream.FrameCount > 0)
                {
                    snimac = VideoCogStream.pokreni("ffmpeg", "-y -v error -f rawvideo -pix_fmt bgr24 -s " + stream.sirina + "x" + stream.visina
                        + " -r " + stream.brzina + " -i - -vf vflip \"" + OutputFile + "\"", true);
                }
                else if (!value && snimac != null)
                {
                    snimac.StandardInput.Close();
                    snimac.WaitForExit();
                    snimac.Dispose();
                    snimac = null;
                }
                recording = value;
            }
        }

        internal bool prikaziFrame(VideoCogStream stream, int n)
        {
            byte[] frame = stream.citajFrame(n);
            if (frame == null) return false;
            stream.trenutniFrame = n;

            if (slika != null) slika.Dispose();
            slika = new Bitmap(stream.sirina, stream.visina, PixelFormat.Format24bppRgb);
            BitmapData podaci = slika.LockBits(new Rectangle(0, 0, stream.sirina, stream.visina), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < stream.visina; y++)
                Marshal.Copy(frame, (stream.visina - 1 - y) * 3 * stream.sirina, podaci.Scan0 + y * podaci.Stride, 3 * stream.sirina);
            slika.UnlockBits(podaci);
            Refresh();

            if (stream.GrabberEnabled && frameCallback != null)
            {
                if (velicinaUzorka < frame.Length)
                {
                    uzorak = Marshal.AllocHGlobal(frame.Length);
                    velicinaUzorka = frame.Length;
                }
                Marshal.Copy(frame, 0, uzorak, frame.Length);
                frameCallback(stream.sekunde(n), uzorak, frame.Length, stream.sirina, stream.visina);
                Marshal.Copy(uzorak, frame, 0, frame.Length);
            }

            if (snimac != null)
                snimac.StandardInput.BaseStream.Write(frame, 0, frame.Length);
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (slika != null) e.Graphics.DrawImage(slika, ClientRectangle);
        }
    }
}
