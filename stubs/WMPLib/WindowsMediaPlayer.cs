// Stand-in for the Windows Media Player ActiveX control (the COM libraries AxWMPLib and WMPLib),
// which exists only on Windows. It holds only what Loader uses. It shows the real frames of the
// movie in URL: Debian's ffmpeg decodes them to raw frames at the control's client size, read
// from a pipe. The player never runs on its own: it shows the frame at currentPosition, and
// step(n) moves n frames on; at the end of the movie it stays on the last frame. As windowless
// video does, a new frame only invalidates the control, and it shows when the window next paints.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WMPLib
{
    public interface IWMPControls
    {
        double currentPosition { set; }
        void pause();
    }

    public interface IWMPControls2 : IWMPControls
    {
        void step(int lStep);
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private Process decoder;
        private Size frameSize;
        private Bitmap frame;
        private readonly PlayerControls controls;

        public AxWindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque, true);
        }

        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; }
        public bool windowlessVideo { get; set; }
        public WMPLib.IWMPControls Ctlcontrols { get { return controls; } }

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                Seek(0);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        // Restarts decoding at the given time, in seconds, and shows the frame found there.
        private void Seek(double seconds)
        {
            StopDecoder();
            frameSize = ClientSize;
            ProcessStartInfo info = new ProcessStartInfo("ffmpeg", string.Format(CultureInfo.InvariantCulture,
                "-nostdin -v error -ss {0} -i \"{1}\" -f rawvideo -pix_fmt bgr24 -s {2}x{3} -",
                seconds, url, frameSize.Width, frameSize.Height));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            decoder = Process.Start(info);
            ReadFrame();
            Invalidate();
        }

        // Reads the next raw frame from the decoder; false at the end of the movie, and the last
        // frame stays.
        private bool ReadFrame()
        {
            int stride = frameSize.Width * 3;
            byte[] bytes = new byte[stride * frameSize.Height];
            Stream stream = decoder.StandardOutput.BaseStream;
            int read = 0;
            while (read < bytes.Length)
            {
                int n = stream.Read(bytes, read, bytes.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            Bitmap next = new Bitmap(frameSize.Width, frameSize.Height, PixelFormat.Format24bppRgb);
            BitmapData data = next.LockBits(new Rectangle(Point.Empty, frameSize), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < frameSize.Height; y++)
            {
                Marshal.Copy(bytes, y * stride, data.Scan0 + y * data.Stride, stride);
            }
            next.UnlockBits(data);
            if (frame != null)
                frame.Dispose();
            frame = next;
            return true;
        }

        private void Step(int count)
        {
            for (int i = 0; i < count && decoder != null; i++)
            {
                if (!ReadFrame())
                    break;
            }
            Invalidate();
        }

        private void StopDecoder()
        {
            if (decoder == null)
                return;
            try
            {
                if (!decoder.HasExited)
                    decoder.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            decoder.Dispose();
            decoder = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.Black, ClientRectangle);
            if (frame != null)
                e.Graphics.DrawImageUnscaled(frame, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopDecoder();
                if (frame != null)
                    frame.Dispose();
                frame = null;
            }
            base.Dispose(disposing);
        }

        private class PlayerControls : WMPLib.IWMPControls2
        {
            private readonly AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public double currentPosition
            {
                set { player.Seek(value); }
            }

            public void pause()
            {
            }

            public void step(int lStep)
            {
                player.Step(lStep);
            }
        }
    }
}
