/*
 * Extracts video frames to grayscale PNG files by loading a file paused in a Windows Media Player
 * control and screen-copying it one step at a time. SetParameters must run before the form is
 * shown. It stores the size, frame count and file name in static fields, sizes the form and
 * player, opens the file at position 0 and sets the progress bar range. When the form is shown,
 * each stepped frame is copied into a 24-bit bitmap, grayscaled and saved as a_tmp_NNNN.png, and
 * then the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WMPLib;

namespace AuraCapturer
{
    public partial class Loader : Form
    {

        /// <summary>
        /// Static, so the frame count survives the form closing and is shared by every Loader
        /// instance.
        /// </summary>
        public static int Width_Working, Height_Working, NumberOfFrames;
        public static string FileName;

        public Loader()
        {
            InitializeComponent();
            Width_Working = 0;
            Height_Working = 0;
            NumberOfFrames = 0;
        }


        public void SetParameters(int width, int height, int nbofframes, string filename)
        {
            Width_Working = width;
            Height_Working = height;
            NumberOfFrames = nbofframes;
            FileName = filename;

            this.Width = Width_Working + 16;
            this.Height = Height_Working + 90;
            CenterToScreen();

            axWindowsMediaPlayer1.Visible = true;
            axWindowsMediaPlayer1.ClientSize= new Size(Width_Working,Height_Working);
            axWindowsMediaPlayer1.uiMode = "none";
            axWindowsMediaPlayer1.windowlessVideo = true;
            axWindowsMediaPlayer1.URL = FileName;
            axWindowsMediaPlayer1.Ctlcontrols.currentPosition = 0;
            axWindowsMediaPlayer1.Ctlcontrols.pause();
            // Frame i sets the bar to i, so the range runs from 0 to NumberOfFrames - 1, and is 0
            // when there are no frames.
            trackBar_loading.Maximum = NumberOfFrames < 1 ? 0 : NumberOfFrames - 1;
            trackBar_loading.Value = 0;
        }


        public int GetNbOfLoadedFrames()
        {
            return NumberOfFrames;
        }


        public void Delay()
        {
            for (int i = 0; i < 100000; i++)
            {
                for (int j = 0; j < 10000; j++)
                {
                }

            }
        }

        private void Loader_Shown(object sender, EventArgs e)
        {
            int i = 0;

            Bitmap bmp = null;
            Graphics bmpGraphics = null;
            try
            {

                int k, steps;

                // Without SetParameters the sizes are 0, and a 0 × 0 bitmap throws, which the
                // catch turns into zero loaded frames.
                bmp = new Bitmap(Width_Working, Height_Working, PixelFormat.Format24bppRgb);

                bmpGraphics = Graphics.FromImage(bmp);

                IWMPControls2 control = (IWMPControls2)axWindowsMediaPlayer1.Ctlcontrols;

                // Copies are taken from the control's on-screen area, so anything covering that
                // area ends up in the frames.
                Size s = new Size(axWindowsMediaPlayer1.Width, axWindowsMediaPlayer1.Height);

                axWindowsMediaPlayer1.Ctlcontrols.pause();
                control.step(1);
                axWindowsMediaPlayer1.Show();
                steps = 10;
                for (k = 0; k < steps; k++)
                {
                    bmpGraphics.CopyFromScreen(axWindowsMediaPlayer1.PointToScreen(new Point(0, 0)).X,
                        axWindowsMediaPlayer1.PointToScreen(new Point(0, 0)).Y, 0, 0, s);
                }

                string filename = "";
                ImageProcessing IP = new ImageProcessing();
                for (i = 0; i < NumberOfFrames; i++)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.pause();
                    control.step(1);
                    axWindowsMediaPlayer1.Show();
                    // Windowless video is drawn when its host paints, and this loop pumps no
                    // messages, so the stepped frame is painted now, before the screen is copied.
                    axWindowsMediaPlayer1.Refresh();
                    bmpGraphics.CopyFromScreen(axWindowsMediaPlayer1.PointToScreen(new Point(0, 0)).X,
                        axWindowsMediaPlayer1.PointToScreen(new Point(0, 0)).Y, 0, 0, s);

                    IP.ConvertToGrayscale(bmp);
                    string num = Convert.ToString(i);
                    // Zero-pads the index to four digits, so frame 7 is saved as a_tmp_0007.png;
                    // indexes above 9999 give longer names.
                    while (num.Length < 4)
                        num = "0" + num;

                    filename = "a_tmp_" + num + ".png";
                    bmp.Save(filename, ImageFormat.Png);

                    trackBar_loading.Value = i;
                }
            }

            catch (System.Exception) // when there are not enough images available, there will be an error
            {
                // assumption that loaded fine until error
                NumberOfFrames = i;
            }

            if (bmpGraphics != null)
                bmpGraphics.Dispose();
            if (bmp != null)
                bmp.Dispose();
            // Closes whether or not every frame was saved; the saved count is read back through
            // GetNbOfLoadedFrames.
            this.Close();
        }
    }
}
