/*
 * Drives the processing jobs through Form1 and checks the results against values worked out from
 * the saved frame files. Each test loads one of three movies (a moving pattern, a flat mid grey,
 * or a dark figure on white), sets controls and presses buttons. It then reads Form1's static
 * state: the frame interval, ROI_Centre, Mask_Array, Distance_Array, Result_Array and
 * Result_Bitmap. The arrays cover the 80 x 60 working frame row by row, and a feature reads each
 * pixel's grey history from FirstFrame onwards. Several checks open a fresh SettingsFile to show
 * that a control's new value is stored at once.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AuraCapturer;
using Xunit;

/// <summary>
/// Jobs 7 to 17: interval, ROI, person detection, features, processing, visualisation, smoothing
/// and saving, each through Form1.
/// </summary>
public class ProcessTests
{
    static readonly string moving = Ui.Movie("testsrc=size=320x240:rate=25", 20);
    /// <summary>
    /// Every pixel of the flat grey movie keeps one constant value, so a feature gives the same
    /// result at every covered pixel.
    /// </summary>
    static readonly string grey = Ui.Movie("color=c=gray:size=320x240:rate=25", 12);
    // A dark figure, standing in the middle, on a plain background.
    static readonly string person = Ui.Movie("color=c=white:size=320x240:rate=25", 12,
        "drawbox=x=136:y=60:w=48:h=180:color=0x3C3C3C:t=fill");

    /// <summary>
    /// The detection box is toggled only when its state differs from the wanted one, since each
    /// click flips it, and this happens before Load.
    /// </summary>
    static Form1 Loaded(string movie, bool detectPerson)
    {
        Form1 form = Ui.Start();
        CheckBox detect = Ui.Find<CheckBox>(form, "checkBox_DetectPerson");
        if (detect.Checked != detectPerson)
            Ui.Raise(detect, "OnClick", EventArgs.Empty);
        Ui.Load(form, movie);
        return form;
    }

    // The grey level of pixel (x, y) in each saved frame, from first to last included.
    static double[] History(int x, int y, int first, int last)
    {
        // Both ends are included, so frames 0 to 18 give 19 values; the red channel serves as the
        // grey level because saved frames have R = G = B.
        double[] values = new double[last - first + 1];
        for (int i = first; i <= last; i++)
            using (Bitmap frame = new Bitmap(Ui.Frame(i)))
                values[i - first] = frame.GetPixel(x, y).R;
        return values;
    }

    static void GoToFrame(Form1 form, int frame)
    {
        TrackBar slider = Ui.Find<TrackBar>(form, "trackBar_Frames");
        slider.Value = frame;
        Ui.Raise(slider, "OnScroll", EventArgs.Empty);
    }

    static void SelectFeature(Form1 form, int feature)
    {
        Ui.Find<ComboBox>(form, "comboBox_Features").SelectedIndex = feature;
    }

    static double At(int x, int y)
    {
        // At the default ratio Width_Working is 80, so At(40, 30) reads index 40 + 30 * 80 = 2440.
        return Form1.Result_Array[x + y * Form1.Width_Working];
    }

    [Fact]
    public void IntervalEndsKeepFirstNotAboveLast()
    {
        using (Form1 form = Loaded(moving, false))
        {
            GoToFrame(form, 10);
            Ui.Click(form, "button_SetLastFrame");
            Assert.Equal(0, Form1.FirstFrame);
            Assert.Equal(10, Form1.LastFrame);
            // The green bar spans the interval's share of the loaded frames.
            PictureBox bar = Ui.Find<PictureBox>(form, "pictureBox_FirstLast");
            using (Bitmap drawn = new Bitmap(bar.Width, bar.Height))
            {
                bar.DrawToBitmap(drawn, new Rectangle(Point.Empty, bar.Size));
                // The interval 0 to 10 of 20 frames fills about the left half of the bar, so the
                // point 6/20 across lies inside it and the point 15/20 across does not.
                Assert.Equal(Color.DarkGreen.ToArgb(), drawn.GetPixel(bar.Width * 6 / 20, bar.Height / 2).ToArgb());
                Assert.NotEqual(Color.DarkGreen.ToArgb(), drawn.GetPixel(bar.Width * 15 / 20, bar.Height / 2).ToArgb());
            }
            GoToFrame(form, 15);
            Ui.Click(form, "button_SetFirstFrame");
            // Setting the first end to 15, past the last end at 10, pulls the last end up to 15.
            Assert.Equal(15, Form1.FirstFrame);
            Assert.Equal(15, Form1.LastFrame);
            GoToFrame(form, 3);
            Ui.Click(form, "button_SetLastFrame");
            // Setting the last end to 3, below the first end at 15, pulls the first end down to 3,
            // so FirstFrame never exceeds LastFrame.
            Assert.Equal(3, Form1.FirstFrame);
            Assert.Equal(3, Form1.LastFrame);
            Assert.Equal("3", Ui.Text(form, "textBox_FirstFrame"));
        }
    }

    [Fact]
    public void RoiSizeColourClickAndDrag()
    {
        using (Form1 form = Loaded(moving, false))
        {
            ComboBox size = Ui.Find<ComboBox>(form, "comboBox_ROI_Size");
            int[] sides = { 8, 16, 32, 64, 128, 256 };
            for (int index = 0; index < sides.Length; index++)
            {
                size.SelectedIndex = index;
                Ui.Click(form, "button_Process");
                // Indices 0 to 5 give square sides of 8 to 256. After Process the working array
                // holds side * side values for each of the 20 frames, even where the side exceeds
                // the 80 x 60 frame; index 2, for example, gives 32 * 32 * 20 = 20480.
                Assert.Equal(sides[index] * sides[index] * 20, Form1.Working_Array.Length);
                Assert.Equal(index, new SettingsFile().GetROISize());
            }

            Ui.OnNextDialog(dialog =>
            {
                ColorDialog colours = (ColorDialog)Ui.Field(dialog, "owner");
                colours.Color = Color.Red;
                ((Button)Ui.Field(colours, "okButton")).PerformClick();
            });
            Ui.Click(form, "button_ROI_color");
            // The chosen colour shows on the button and is stored in the settings.
            Assert.Equal(Color.Red.ToArgb(), Ui.Find<Button>(form, "button_ROI_color").BackColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), new SettingsFile().GetROIColor().ToArgb());

            // A click moves the ROI centre to the image pixel under it; the 80 x 60 frame is
            // zoomed to fit the picture box and centred in it.
            PictureBox picture = Ui.Find<PictureBox>(form, "pictureBox_Image1");
            // For a 400 x 400 picture box, zoom is min(5, 6.67) = 5 and the 400 x 300 image sits
            // 50 pixels down, so pixel (20, 10) maps to the mouse position (100, 100).
            double zoom = Math.Min(picture.Width / 80.0, picture.Height / 60.0);
            Func<int, int, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1,
                (int)((picture.Width - zoom * 80) / 2 + zoom * x), (int)((picture.Height - zoom * 60) / 2 + zoom * y), 0);
            Ui.Raise(picture, "OnMouseClick", at(20, 10));
            Assert.Equal(new Point(20, 10), Form1.ROI_Centre);
            // A move with the left button held drags the centre along with the pointer.
            Ui.Raise(picture, "OnMouseMove", at(60, 50));
            Assert.Equal(new Point(60, 50), Form1.ROI_Centre);

            Ui.Raise(Ui.Find<RadioButton>(form, "radioButton_Process_EntireFrame"), "OnClick", EventArgs.Empty);
            Assert.True(new SettingsFile().GetEntireFrame());
            Ui.Raise(picture, "OnMouseClick", at(20, 10));
            // In entire-frame mode clicks no longer move the centre, which stays at (60, 50), and
            // the mode is stored in the settings.
            Assert.Equal(new Point(60, 50), Form1.ROI_Centre);
        }
    }

    [Fact]
    public void DetectedPersonIsMaskedBlankedAndLeftOutOfProcessing()
    {
        using (Form1 form = Loaded(person, true))
        {
            Ui.Click(form, "button_DetectPerson");
            // The figure covers x 34..45 and y 15..59 of the 80 x 60 working frame.
            Assert.Equal(1, Form1.Mask_Array[40 + 40 * 80]);
            Assert.Equal(0, Form1.Mask_Array[10 + 40 * 80]);
            Assert.Equal(0, Form1.Mask_Array[40 + 5 * 80]);
            // The distance map, smoothed over 50 pixels, is lowest at the figure and rises away
            // from it on both sides.
            Func<int, double> distance = x => Form1.Distance_Array[x + 40 * 80];
            Assert.True(distance(40) < distance(55) && distance(55) < distance(75));
            Assert.True(distance(40) < distance(25) && distance(25) < distance(5));

            Bitmap shown = (Bitmap)Ui.Find<PictureBox>(form, "pictureBox_Image1").Image;
            // The shown frame has the figure's pixels blanked to opaque black, while the saved
            // file keeps the figure's dark grey above 40, so blanking touches only the display.
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), shown.GetPixel(40, 40));
            using (Bitmap saved = new Bitmap(Ui.Frame(0)))
                Assert.True(saved.GetPixel(40, 40).R > 40);

            Ui.Click(form, "button_Process");
            // Masked pixels come out 0, while the white background beside the figure gives a mean
            // above 0.9 on a scale of 0 to 1.
            Assert.Equal(0, At(40, 40));
            Assert.True(At(30, 40) > 0.9);

            // A mask that cannot be rebuilt, for want of the current frame's file, masks nothing.
            CheckBox detect = Ui.Find<CheckBox>(form, "checkBox_DetectPerson");
            Ui.Raise(detect, "OnClick", EventArgs.Empty);
            // The two clicks leave the box checked, as it was before.
            Ui.Raise(detect, "OnClick", EventArgs.Empty);
            File.Delete(Ui.Frame(0));
            Ui.Click(form, "button_Process");
            // The form ends with an empty Mask_Array rather than failing, and the figure's pixel
            // gets a value again.
            Assert.Empty(Form1.Mask_Array);
            Assert.True(At(40, 40) > 0);

            // A run of 255s between two distances becomes a straight ramp from one to the other.
            double[] rows = { 0, 255, 255, 255, 40, 0, 0, 0, 0, 0 };
            new ImageProcessing().FillGaps(rows, 5, 2);
            // Only the first five values are checked: between 0 at index 0 and 40 at index 4 lie
            // four equal steps of 10, so the three 255s become 10, 20 and 30.
            Assert.Equal(new double[] { 0, 10, 20, 30, 40 }, rows.Take(5));
        }
    }

    [Fact]
    public void FeatureParameterShowsForFeatures6To8AndIsSavedPerFeature()
    {
        using (Form1 form = Ui.Start())
        {
            // The parameter sits on the second tab, which is selected so that Visible reports the
            // control's own state, since a control on a hidden tab page reads as not visible.
            Ui.Find<TabControl>(form, "tabControl_Theme").SelectedIndex = 1;
            NumericUpDown parameter = Ui.Find<NumericUpDown>(form, "numericUpDown_parameter_1");
            for (int feature = 0; feature < 10; feature++)
            {
                SelectFeature(form, feature);
                // Only features 6 to 8 show the parameter, and each chosen feature is stored in
                // the settings.
                Assert.Equal(feature >= 6 && feature <= 8, parameter.Visible);
                Assert.Equal(feature, new SettingsFile().GetSelectedFeature());
            }
            SelectFeature(form, 6);
            Assert.Equal("embedded dimension:", Ui.Text(form, "label_parameter_1"));
            parameter.Value = 4;
            SelectFeature(form, 7);
            // Each feature keeps its own parameter: the 4 set for feature 6 does not show for
            // feature 7, which reads 1, and the 12 set for feature 7 is stored without disturbing
            // feature 6's 4.
            Assert.Equal(1, parameter.Value);
            parameter.Value = 12;
            SelectFeature(form, 6);
            Assert.Equal(4, parameter.Value);
            Assert.Equal(12, new SettingsFile().GetFeatureParam(7, 1));
        }
    }

    [Fact]
    public void SubwindowMeanIsComputedPerPixelOverTheInterval()
    {
        using (Form1 form = Loaded(moving, false))
        {
            SelectFeature(form, 0);
            Ui.Click(form, "button_Process");
            Assert.Equal("Image processed", Ui.Text(form, "textBox_Status"));
            // The feature reads LastFrame - FirstFrame frames from the first: 19 of 20 here.
            foreach (Point p in new[] { new Point(40, 30), new Point(25, 15), new Point(55, 45) })
                Assert.Equal(History(p.X, p.Y, 0, 18).Average() / 255.0, At(p.X, p.Y), 9);
            // Outside the 32 x 32 ROI around (40, 30) nothing is computed.
            Assert.Equal(0, At(23, 30));
            // (25, 15) and (55, 45) lie inside the ROI, while x = 23 and y = 46 fall just outside
            // it.
            Assert.Equal(0, At(40, 46));
        }
    }

    [Fact]
    public void PixelsWithoutNeighboursShowBlack()
    {
        using (Form1 form = Loaded(moving, false))
        {
            SelectFeature(form, 8);
            Ui.Click(form, "button_Process");
            Assert.Equal("Image processed", Ui.Text(form, "textBox_Status"));
            int alone = Array.IndexOf(Form1.Result_Array, -1.0);
            // A value of -1 is the false-neighbour fraction for a pixel where no neighbour was
            // found; the test needs at least one such pixel and expects it drawn black.
            Assert.True(alone >= 0);
            Assert.Equal(Color.Black.ToArgb(), Form1.Result_Bitmap.GetPixel(alone % 80, alone / 80).ToArgb());
        }
    }

    [Fact]
    public void PowerOfFftIsTheMeanPowerOfThePixelHistory()
    {
        using (Form1 form = Loaded(moving, false))
        {
            GoToFrame(form, 2);
            Ui.Click(form, "button_SetFirstFrame");
            SelectFeature(form, 9);
            // The expectation follows Parseval's relation for the unnormalised transform: the sum
            // of |X[k]|² over N bins is N times the sum of squared samples. Dividing by N²
            // therefore leaves the mean squared grey level, here of 16 levels scaled to 0..1.
            Ui.Click(form, "button_Process");
            // LastFrame - FirstFrame is 17, so the transform takes the first 16 frames.
            foreach (Point p in new[] { new Point(40, 30), new Point(30, 20) })
                Assert.Equal(History(p.X, p.Y, 2, 17).Select(v => (v / 255) * (v / 255)).Average(), At(p.X, p.Y), 9);

            // An interval of one frame takes that frame alone.
            Ui.Click(form, "button_SetLastFrame");
            Ui.Click(form, "button_Process");
            // Setting the last end at the current frame 2 makes a one-frame interval, and one
            // sample's mean power is its square; requiring grey > 0 keeps an all-zero result from
            // passing.
            double grey = History(40, 30, 2, 2)[0] / 255;
            Assert.True(grey > 0);
            Assert.Equal(grey * grey, At(40, 30), 9);
        }
    }

    [Fact]
    public void EntireFrameScansEveryTileAndStopsOnASecondClick()
    {
        using (Form1 form = Loaded(grey, false))
        {
            Ui.Raise(Ui.Find<RadioButton>(form, "radioButton_Process_EntireFrame"), "OnClick", EventArgs.Empty);
            Ui.Click(form, "button_Process");
            Assert.Equal("Stop", Ui.Text(form, "button_Process"));
            // The scan advances between message pumps, so the loop pumps until bProcessing clears,
            // for at most 2000 rounds of 5 ms.
            for (int i = 0; i < 2000 && Form1.bProcessing; i++)
            {
                System.Threading.Thread.Sleep(5);
                Application.DoEvents();
            }
            Assert.False(Form1.bProcessing);
            Assert.Equal("Process", Ui.Text(form, "button_Process"));
            Assert.Equal("Image processed", Ui.Text(form, "textBox_Status"));
            // Once done, the centre is back at the frame centre (40, 30), and every pixel of the
            // flat grey movie has a result near 0.5.
            Assert.Equal(new Point(40, 30), Form1.ROI_Centre);
            Assert.All(Form1.Result_Array, v => Assert.InRange(v, 0.4, 0.6));

            Ui.Click(form, "button_ClearResult");
            Ui.Click(form, "button_Process");
            // The second Process click, before any pumping, stops the scan at once.
            Ui.Click(form, "button_Process");
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(5);
                Application.DoEvents();
            }
            Assert.Equal("Process", Ui.Text(form, "button_Process"));
            Assert.Equal(new Point(40, 30), Form1.ROI_Centre);
            // The bottom-right pixel, never reached before the stop, keeps the cleared 0.
            Assert.Equal(0, At(79, 59));
        }
    }

    [Fact]
    public void ColourDistanceAndStrengthRecolourTheResult()
    {
        using (Form1 form = Loaded(person, true))
        {
            Ui.Click(form, "button_Process");
            Ui.Find<CheckBox>(form, "checkBox_Distance_G").Checked = false;
            Ui.Find<CheckBox>(form, "checkBox_Distance_B").Checked = false;
            Ui.Find<CheckBox>(form, "checkBox_Distance_R").Checked = true;
            Ui.Find<TrackBar>(form, "trackBar_Color_R").Value = 80;
            Ui.Find<TrackBar>(form, "trackBar_Color_G").Value = 40;
            Ui.Find<TrackBar>(form, "trackBar_Color_B").Value = 0;
            Ui.Find<TrackBar>(form, "trackBar_Strength").Value = 30;
            Ui.Find<TrackBar>(form, "trackBar_Distance_R").Value = 10;
            // The red target lies 10 * 80 / 200 = 4 from the person; red fades to 0 at 30 from it.
            foreach (int x in new[] { 24, 30, 50, 70 })
            {
                // Red is the value times 3 * 80 = 240 scaled by the fade, green is the value times
                // 3 * 40 = 120, and blue is 0 from its slider at 0, each capped at 255. A value of
                // 0.5 at distance 4 gives a fade of 1, so red is 120 and green is 60.
                double v = At(x, 30);
                double fade = Math.Max(0, 30 - Math.Abs(Form1.Distance_Array[x + 30 * 80] - 4)) / 30;
                Color c = Form1.Result_Bitmap.GetPixel(x, 30);
                Assert.Equal((int)Math.Min(255, v * 240 * fade), c.R);
                Assert.Equal((int)Math.Min(255, v * 120), c.G);
                Assert.Equal(0, c.B);
            }
            // The figure's own result is 0, so even its green is 0.
            Assert.Equal(0, Form1.Result_Bitmap.GetPixel(40, 30).G);
        }
    }

    [Fact]
    public void BlendingSetsTheOverlayOpacity()
    {
        using (Form1 form = Loaded(moving, false))
        {
            Ui.Find<TrackBar>(form, "trackBar_Color_R").Value = 100;
            Ui.Click(form, "button_Process");
            Color result = Form1.Result_Bitmap.GetPixel(40, 30);
            Assert.True(result.R > 100);
            TrackBar blending = Ui.Find<TrackBar>(form, "trackBar_Blending_Result");
            foreach (int value in new[] { 0, 50, 100 })
            {
                blending.Value = value;
                using (Bitmap target = new Bitmap(80, 60, PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(target))
                    {
                        g.Clear(Color.White);
                        form.ShowResultOverlay(g, 80, 60);
                    }
                    Color c = target.GetPixel(40, 30);
                    double a = value / 100.0;
                    // At blending b the overlay is drawn over white with opacity b / 100: at 50, a
                    // result red of 200 gives 0.5 * 200 + 0.5 * 255 = 227.5, and the 2 either way
                    // allows for rounding.
                    Assert.InRange(c.R, a * result.R + (1 - a) * 255 - 2, a * result.R + (1 - a) * 255 + 2);
                    Assert.InRange(c.B, a * result.B + (1 - a) * 255 - 2, a * result.B + (1 - a) * 255 + 2);
                }
            }
        }
    }

    [Fact]
    public void SaveDiagnosticDataWritesTheDatBesideTheMovie()
    {
        using (Form1 form = Loaded(moving, false))
        {
            string prefix = Path.GetFileNameWithoutExtension(moving) + "_";
            string folder = Path.GetDirectoryName(moving);
            // Older .dat files for this movie are removed first, so Assert.Single sees only the
            // one this Process writes beside the movie.
            foreach (string old in Directory.GetFiles(folder, prefix + "*.dat"))
                File.Delete(old);
            CheckBox save = Ui.Find<CheckBox>(form, "checkBox_SaveDiag");
            save.Checked = true;
            Ui.Click(form, "button_Process");
            string[] written = Directory.GetFiles(folder, prefix + "*.dat");
            Assert.Single(written);
            // The file name is the movie's name, an underscore, eight digits, an underscore, six
            // digits and .dat.
            Assert.Matches(@"_\d{8}_\d{6}\.dat$", written[0]);
            string[] lines = File.ReadAllLines(written[0]);
            double[] history = History(40, 30, 0, 18);
            Assert.Contains("Image File Name=" + moving, lines);
            Assert.Contains("Original Image Size=width: 320, height: 240", lines);
            Assert.Contains("Working Image Size=width: 80, height: 60 (diminished by 4 )", lines);
            Assert.Contains("Number of Frames=20", lines);
            Assert.Contains("Selected Feature=Statistical: mean", lines);
            Assert.Contains("First Processed Frame=0", lines);
            Assert.Contains("Last Processed Frame=19", lines);
            // The count is LastFrame - FirstFrame = 19, matching the 19 grey levels of frames 0 to
            // 18 in the pixel vector line.
            Assert.Contains("Number of Processed Frames=19", lines);
            Assert.Contains("Position of Processed Pixels=X: 40, Y: 30", lines);
            Assert.Contains("Pixel Value vector=" + string.Join(", ", history), lines);
            // Convert.ToString formats with the current culture, so the expected text uses that
            // culture's number format.
            Assert.Contains("Result of Processing=" + Convert.ToString(At(40, 30)), lines);
        }
    }

    [Fact]
    public void SmoothResultAveragesWithTheKernelSize()
    {
        using (Form1 form = Loaded(grey, false))
        {
            Ui.Click(form, "button_Process");
            double inside = At(40, 30);
            double total = Form1.Result_Array.Sum();
            // With the 32 x 32 ROI the flat movie leaves a plateau with a hard edge, and (20, 30)
            // lies outside it at 0.
            Assert.Equal(0, At(20, 30));
            Ui.Find<NumericUpDown>(form, "numericUpDown_kernelsize").Value = 5;
            Ui.Click(form, "button_SmoothResult");
            // A flat region keeps its value, the box filter keeps the total, and the result
            // spreads past the ROI edge by less than the kernel.
            Assert.Equal(inside, At(40, 30), 9);
            Assert.Equal(total, Form1.Result_Array.Sum(), 6);
            // x = 23 sits one pixel outside the ROI and gains a share from the 5-wide kernel,
            // while x = 15 and x = 65 lie farther away than the kernel reaches.
            Assert.True(At(23, 30) > 0);
            Assert.Equal(0, At(15, 30));
            Assert.Equal(0, At(65, 30));

            // Kernel 1 leaves no pixel undefined.
            Ui.Find<NumericUpDown>(form, "numericUpDown_kernelsize").Value = 1;
            Ui.Click(form, "button_SmoothResult");
            Assert.DoesNotContain(Form1.Result_Array, double.IsNaN);

            // A ratio change drops the result with the frames, and leaves nothing to smooth.
            Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value = 2;
            Ui.Click(form, "button_SmoothResult");
            Assert.Empty(Form1.Result_Array);
        }
    }

    [Fact]
    public void ClearResultBlacksTheResultOut()
    {
        using (Form1 form = Loaded(moving, false))
        {
            Ui.Click(form, "button_Process");
            Assert.True(At(40, 30) > 0);
            Ui.Click(form, "button_ClearResult");
            // Every value is 0 afterwards, and the bitmap, sampled on every second pixel each way,
            // is opaque black.
            Assert.All(Form1.Result_Array, v => Assert.Equal(0, v));
            for (int y = 0; y < 60; y += 2)
                for (int x = 0; x < 80; x += 2)
                    Assert.Equal(Color.Black.ToArgb(), Form1.Result_Bitmap.GetPixel(x, y).ToArgb());
        }
    }

    [Fact]
    public void SaveResultWritesTheFrameWithTheOverlay()
    {
        using (Form1 form = Loaded(moving, false))
        {
            Ui.Click(form, "button_Process");
            TrackBar blending = Ui.Find<TrackBar>(form, "trackBar_Blending_Result");
            blending.Value = 100;
            // A blending of 100, with the scroll signalled separately because setting Value raises
            // no Scroll, makes the overlay fully opaque.
            Ui.Raise(blending, "OnScroll", EventArgs.Empty);
            string file = Path.Combine(Environment.CurrentDirectory, "result.png");
            Ui.OnNextDialog(dialog =>
            {
                object fileDialog = Ui.Field(dialog, "owner");
                ((ComboBox)Ui.Field(fileDialog, "fileNameComboBox")).Text = file;
                ((Button)Ui.Field(fileDialog, "openSaveButton")).PerformClick();
            });
            Ui.Click(form, "button_SaveResult");
            using (Bitmap saved = new Bitmap(file))
            {
                Assert.Equal(new Size(80, 60), saved.Size);
                // The saved file is the 80 x 60 working frame: at full opacity the centre pixel
                // equals the result's colour, and (5, 5), whose result is 0, is black.
                Assert.Equal(Form1.Result_Bitmap.GetPixel(40, 30).ToArgb(), saved.GetPixel(40, 30).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(5, 5).ToArgb());
            }
        }
    }
}
