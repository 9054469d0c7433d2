/*
 * Drives Form1 through the movie jobs and checks what a user would see after each step. That
 * covers the name box colour, the status line and the size boxes once a file name is typed or
 * browsed, and the grey frame files written by Load. It also covers the working size after a ratio
 * change, frame browsing by buttons, slider and Play, and the removal of frame files by Clear and
 * Exit. Each test builds its own form in a using block, but frame files are found only by the
 * a_tmp_*.png pattern in the current directory, so any stray file of that pattern there changes
 * the counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AuraCapturer;
using Xunit;

/// <summary>
/// Jobs 2 to 6 and 18: choosing, clearing, resizing, loading and browsing a movie, and Exit.
/// </summary>
public class MovieTests
{
    /// <summary>
    /// The shared movie is 20 frames of 320 x 240, which at the ratio of diminish of 4 in force
    /// before any change gives the 80 x 60 working size asserted throughout.
    /// </summary>
    static readonly string movie = Ui.Movie("testsrc=size=320x240:rate=25", 20);

    static string[] TmpFrames()
    {
        // Only the current directory is searched, and the Load test expects exactly one match per
        // frame, 20 for the shared movie.
        return Directory.GetFiles(Environment.CurrentDirectory, "a_tmp_*.png");
    }

    [Fact]
    public void AcceptedMovieShowsItsSizes()
    {
        using (Form1 form = Ui.Start())
        {
            // Only Text is set, with no button pressed, so checking the name and filling the size
            // boxes follow from the text change itself.
            Ui.Find<TextBox>(form, "textBox_FileName").Text = movie;
            Assert.Equal("20", Ui.Text(form, "textBox_NumberOfFrames"));
            // The expected text keeps the form's own format, with spaces inside the brackets and
            // one trailing space.
            Assert.Equal("( 320, 240 ) ", Ui.Text(form, "textBox_OriginalFrameSize"));
            Assert.Equal("( 80, 60 ) ", Ui.Text(form, "textBox_Working_Size"));
            Assert.Equal("Filename given", Ui.Text(form, "textBox_Status"));
            Assert.Equal(Color.Black, Ui.Find<TextBox>(form, "textBox_FileName").ForeColor);

            // More frames than a 16-bit number holds.
            Ui.Find<TextBox>(form, "textBox_FileName").Text = Ui.Movie("color=c=gray:size=16x16:rate=1000", 33000);
            Assert.Equal("33000", Ui.Text(form, "textBox_NumberOfFrames"));
        }
    }

    [Fact]
    public void NameWithoutMovIsRejected()
    {
        using (Form1 form = Ui.Start())
        {
            // The name differs from the accepted movie only in its extension; it turns red, and
            // the frame count and working size stay empty instead of being filled.
            Ui.Find<TextBox>(form, "textBox_FileName").Text = Path.ChangeExtension(movie, ".avi");
            Assert.Equal(Color.Red, Ui.Find<TextBox>(form, "textBox_FileName").ForeColor);
            Assert.Equal("Filename not given", Ui.Text(form, "textBox_Status"));
            Assert.Equal("", Ui.Text(form, "textBox_NumberOfFrames"));
            Assert.Equal("", Ui.Text(form, "textBox_Working_Size"));
        }
    }

    [Fact]
    public void BrowsePutsTheChosenMovieIntoFileName()
    {
        using (Form1 form = Ui.Start())
        {
            // The dialog opened by the click is modal, so its answer is arranged before the click,
            // which returns only once the dialog closes.
            Ui.OnNextDialog(dialog =>
            {
                // The file dialog's name box and Open button are reached through private fields by
                // name and driven as a user would drive them.
                object fileDialog = Ui.Field(dialog, "owner");
                ((ComboBox)Ui.Field(fileDialog, "fileNameComboBox")).Text = movie;
                ((Button)Ui.Field(fileDialog, "openSaveButton")).PerformClick();
            });
            Ui.Click(form, "button_Browse_ImageFile");
            Assert.Equal(movie, Ui.Text(form, "textBox_FileName"));
            Assert.Equal("Filename given", Ui.Text(form, "textBox_Status"));
        }
    }

    [Fact]
    public void LoadSavesEveryFrameGreyAndShowsTheFirst()
    {
        using (Form1 form = Ui.Start())
        {
            // After Load the processed interval spans the whole movie, 0 to 19, and the shown
            // frame is the first.
            Ui.Load(form, movie);
            Assert.Equal(20, Form1.NumberOfLoadedFrames);
            Assert.Equal(20, TmpFrames().Length);
            Assert.Equal("Image file loaded", Ui.Text(form, "textBox_Status"));
            Assert.Equal(0, Form1.FirstFrame);
            Assert.Equal(19, Form1.LastFrame);
            Assert.Equal(0, Form1.CurrentFrame);
            Assert.NotNull(Ui.Find<PictureBox>(form, "pictureBox_Image1").Image);
            // Every saved frame must be at the working size and grey, checked as R = G = B on
            // every third pixel in each direction.
            for (int i = 0; i < 20; i++)
            {
                using (Bitmap frame = new Bitmap(Ui.Frame(i)))
                {
                    Assert.Equal(new Size(80, 60), frame.Size);
                    for (int y = 0; y < 60; y += 3)
                        for (int x = 0; x < 80; x += 3)
                        {
                            Color c = frame.GetPixel(x, y);
                            Assert.True(c.R == c.G && c.G == c.B, "frame " + i + " is not grey at " + x + "," + y);
                        }
                }
            }
            // The movie moves, so each frame differs from the one before it.
            using (Bitmap a = new Bitmap(Ui.Frame(9)))
            using (Bitmap b = new Bitmap(Ui.Frame(10)))
            {
                // Frames 9 and 10 must differ somewhere, which shows that each file holds its own
                // frame rather than one repeated image.
                bool differ = false;
                for (int y = 0; y < 60 && !differ; y++)
                    for (int x = 0; x < 80 && !differ; x++)
                        differ = a.GetPixel(x, y) != b.GetPixel(x, y);
                Assert.True(differ);
            }
        }
    }

    [Fact]
    public void LoadWithoutAcceptedMovieWarns()
    {
        using (Form1 form = Ui.Start())
        {
            string message = null;
            // The message box's private text is captured and the box is closed, so the click can
            // return and the text can be compared.
            Ui.OnNextDialog(dialog =>
            {
                message = (string)Ui.Field(dialog, "msgbox_text");
                dialog.Close();
            });
            Ui.Click(form, "button_Load_ImageFile");
            Assert.Equal("Valid image file name must be given for loading.", message);
            Assert.Equal("Filename not given", Ui.Text(form, "textBox_Status"));
        }
    }

    [Fact]
    public void RatioChangeRecomputesSizeDropsFramesAndIsSaved()
    {
        using (Form1 form = Ui.Start())
        {
            Ui.Load(form, movie);
            // A ratio of 2 gives 320 / 2 by 240 / 2 = 160 x 120, drops the saved frames and the
            // picture, and returns the status to Filename given; a fresh SettingsFile already
            // reads 2, so the ratio is stored at once.
            Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value = 2;
            Assert.Equal("( 160, 120 ) ", Ui.Text(form, "textBox_Working_Size"));
            Assert.Equal("Filename given", Ui.Text(form, "textBox_Status"));
            Assert.Empty(TmpFrames());
            Assert.Null(Ui.Find<PictureBox>(form, "pictureBox_Image1").Image);
            Assert.Equal(2, new SettingsFile().GetDiminishRatio());
        }
    }

    [Fact]
    public void ClearEmptiesFileNameAndDeletesFrames()
    {
        using (Form1 form = Ui.Start())
        {
            Ui.Load(form, movie);
            Ui.Click(form, "button_Clear_ImageFile");
            Assert.Equal("", Ui.Text(form, "textBox_FileName"));
            Assert.Equal("Filename not given", Ui.Text(form, "textBox_Status"));
            Assert.Empty(TmpFrames());
        }
    }

    [Fact]
    public void FrameButtonsSliderAndPlayBrowseTheLoadedFrames()
    {
        using (Form1 form = Ui.Start())
        {
            Ui.Load(form, movie);
            Ui.Click(form, "button_NextFrame");
            Assert.Equal(1, Form1.CurrentFrame);
            Ui.Click(form, "button_LastFrame");
            // Next on the last frame and Prev on the first leave the frame where it is: the
            // buttons stop at the ends instead of wrapping.
            Ui.Click(form, "button_NextFrame");
            Assert.Equal(19, Form1.CurrentFrame);
            Ui.Click(form, "button_PrevFrame");
            Assert.Equal(18, Form1.CurrentFrame);
            Assert.Equal("18", Ui.Text(form, "textBox_CurrentFrame"));
            Ui.Click(form, "button_FirstFrame");
            Ui.Click(form, "button_PrevFrame");
            Assert.Equal(0, Form1.CurrentFrame);

            TrackBar slider = Ui.Find<TrackBar>(form, "trackBar_Frames");
            slider.Value = 7;
            // Setting TrackBar.Value in code does not raise its Scroll event, so the scroll is
            // signalled separately for the form to follow the slider.
            Ui.Raise(slider, "OnScroll", EventArgs.Empty);
            Assert.Equal(7, Form1.CurrentFrame);
            Assert.Equal("7", Ui.Text(form, "textBox_CurrentFrame"));

            // A frame whose file is gone shows nothing, and the picture still takes clicks.
            File.Delete(Ui.Frame(3));
            slider.Value = 3;
            Ui.Raise(slider, "OnScroll", EventArgs.Empty);
            PictureBox picture = Ui.Find<PictureBox>(form, "pictureBox_Image1");
            Assert.Null(picture.Image);
            // A click on the empty picture must not throw; reaching the next line is the whole
            // check.
            Ui.Raise(picture, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));

            // Play loops over the processed interval, 5 to 8 here.
            slider.Value = 5;
            Ui.Raise(slider, "OnScroll", EventArgs.Empty);
            Ui.Click(form, "button_SetFirstFrame");
            slider.Value = 8;
            Ui.Raise(slider, "OnScroll", EventArgs.Empty);
            Ui.Click(form, "button_SetLastFrame");
            Ui.Click(form, "button_PlayStop");
            Assert.Equal("Stop", Ui.Text(form, "button_PlayStop"));
            HashSet<int> shown = new HashSet<int>();
            // Play advances only while messages are pumped, so the loop pumps and samples
            // CurrentFrame every 5 ms until all four interval frames are seen, or until 200 rounds
            // pass.
            for (int i = 0; i < 200 && shown.Count < 4; i++)
            {
                System.Threading.Thread.Sleep(5);
                Application.DoEvents();
                shown.Add(Form1.CurrentFrame);
            }
            Ui.Click(form, "button_PlayStop");
            Assert.Equal("Play", Ui.Text(form, "button_PlayStop"));
            // Exactly 5 to 8 must have appeared: a frame outside the interval, or one never
            // reached, fails here.
            Assert.Equal(new[] { 5, 6, 7, 8 }, shown.OrderBy(f => f));
            int stopped = Form1.CurrentFrame;
            // After Stop, further pumping must leave the frame unchanged.
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            Assert.Equal(stopped, Form1.CurrentFrame);
        }
    }

    [Fact]
    public void ExitDeletesFramesAndCloses()
    {
        using (Form1 form = Ui.Start())
        {
            Ui.Load(form, movie);
            // Exit deletes every frame file and disposes the form; the using block then disposes
            // it again.
            Ui.Click(form, "button_Exit");
            Assert.Empty(TmpFrames());
            Assert.True(form.IsDisposed);
        }
    }
}
