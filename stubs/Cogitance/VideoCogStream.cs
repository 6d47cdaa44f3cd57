// Stand-in for the stream of the VideoCog DirectShow control. Instead of a DirectShow source
// filter, the file named by Source is measured by ffprobe and its frames are decoded by ffmpeg,
// as 24-bit samples laid out like a DirectShow RGB24 sample (B, G, R, rows bottom-up).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Cogitance
{
    public class VideoCogStream
    {
        private string izvor;
        private Process dekoder;
        private int sljedeciFrame;

        internal VideoCogControl kontrola;
        internal int sirina;
        internal int visina;
        internal string brzina;
        internal int trenutniFrame = -1;

        public bool GrabberEnabled { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Opacity { get; set; }
        public int SourceInputIndex { get; set; }
        public int TVChannel { get; set; }
        public int TVCountryCode { get; set; }
        public int TVTunerInput { get; set; }
        public int FrameCount { get; private set; }

        /// <summary>
        /// Opens the file: ffprobe gives the size, the frame rate and the number of frames, then
        /// frame 0 is shown.
        /// </summary>
        public string Source
        {
            get { return izvor; }
            set
            {
                zatvoriDekoder();
                izvor = value;
                FrameCount = 0;
                trenutniFrame = -1;
                if (string.IsNullOrEmpty(value)) return;

                Dictionary<string, string> podaci = new Dictionary<string, string>();
                using (Process ffprobe = pokreni("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries stream=width,height,r_frame_rate,nb_read_frames -of default=nw=1 \"" + value + "\"", false))
                {
                    string linija;
                    while ((linija = ffprobe.StandardOutput.ReadLine()) != null)
                    {
                        string[] dijelovi = linija.Split('=');
                        if (dijelovi.Length == 2) podaci[dijelovi[0].Trim()] = dijelovi[1].Trim();
                    }
                    ffprobe.WaitForExit();
                    if (ffprobe.ExitCode != 0 || !podaci.ContainsKey("width"))
                        throw new IOException("Ne moze se otvoriti " + value);
                }
                sirina = int.Parse(podaci["width"], CultureInfo.InvariantCulture);
                visina = int.Parse(podaci["height"], CultureInfo.InvariantCulture);
                brzina = podaci["r_frame_rate"];
                FrameCount = int.Parse(podaci["nb_read_frames"], CultureInfo.InvariantCulture);

                if (kontrola != null) kontrola.prikaziFrame(this, 0);
            }
        }

        /// <summary>
        /// A frame past the last one shows the last one.
        /// </summary>
        public int CurrentFrame
        {
            get { return trenutniFrame; }
            set { if (kontrola != null) kontrola.prikaziFrame(this, Math.Min(value, FrameCount - 1)); }
        }

        internal double sekunde(int frame)
        {
            string[] razlomak = brzina.Split('/');
            double fps = double.Parse(razlomak[0], CultureInfo.InvariantCulture);
            if (razlomak.Length == 2) fps /= double.Parse(razlomak[1], CultureInfo.InvariantCulture);
            return fps > 0 ? frame / fps : 0;
        }

        /// <summary>
        /// Returns frame n, or null when there is none. The decoder reads on from where it is;
        /// for an earlier frame it is started anew at that frame.
        /// </summary>
        internal byte[] citajFrame(int n)
        {
            if (n < 0 || n >= FrameCount) return null;
            if (dekoder == null || n < sljedeciFrame)
            {
                zatvoriDekoder();
                dekoder = pokreni("ffmpeg", "-v error -i \"" + izvor + "\" -map 0:v:0 -vf \"select=gte(n\\," + n + "),vflip\" -fps_mode passthrough -f rawvideo -pix_fmt bgr24 -", false);
                sljedeciFrame = n;
            }

            byte[] frame = new byte[3 * sirina * visina];
            Stream izlaz = dekoder.StandardOutput.BaseStream;
            while (sljedeciFrame <= n)
            {
                int procitano = 0, zadnje;
                while (procitano < frame.Length && (zadnje = izlaz.Read(frame, procitano, frame.Length - procitano)) > 0)
                    procitano += zadnje;
                if (procitano < frame.Length)
                {
                    zatvoriDekoder();
                    return null;
                }
                sljedeciFrame++;
            }
            return frame;
        }

        private void zatvoriDekoder()
        {
            if (dekoder == null) return;
            if (!dekoder.HasExited) dekoder.Kill();
            dekoder.Dispose();
            dekoder = null;
        }

        internal static Process pokreni(string program, string argumenti, bool ulaz)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, argumenti);
            info.UseShellExecute = false;
            info.RedirectStandardInput = ulaz;
            info.RedirectStandardOutput = !ulaz;
            return Process.Start(info);
        }
    }
}
