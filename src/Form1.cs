/*
 * Drives the main window of a tool that loads a .mov file as a series of reduced frames. For each
 * pixel it computes a feature over that pixel's history across a chosen frame interval, and shows
 * the result as a coloured overlay blended on the current frame. The state that ties loading,
 * navigation, processing and display together lives in static fields: sizes, frame indices, the
 * ROI centre, the person mask and the result array. Load runs the Loader dialog, after which
 * frames are read back from zero-padded a_tmp_NNNN.png files in the working directory. Process
 * fills Result_Array for one subwindow at once or tile by tile from timer_process, and
 * Interpret_Result turns those values into Result_Bitmap pixels that the Paint handler overlays.
 * Most handlers return at once while bProcessing is set, and display settings are written through
 * SettingsFile as they change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using MediaInfoLib;
using System.Runtime.InteropServices;

namespace AuraCapturer
{
    public partial class Form1 : Form
    {
        //
        // Fundamental global data structures:
        //
        public static Bitmap Current_bitmap;
        /// <summary>
        /// Overlay of the working frame size, created on Load. Interpret_Result writes its pixels,
        /// and ShowResultOverlay draws it over the frame with the blending slider's alpha.
        /// </summary>
        public static Bitmap Result_Bitmap;
        /// <summary>
        /// One entry per working-size pixel at index x + y * Width_Working, filled by DetectPerson.
        /// A value above 0 marks a person pixel, which processing skips and the overlay leaves
        /// untouched; length 0 means no mask.
        /// </summary>
        public static double[] Mask_Array    = new double[0];
        /// <summary>
        /// Pixel histories of the ROI being processed, laid out frame slot after frame slot: ROI
        /// pixel index at interval frame k sits at index + k * side². CreateWorkingBuffer sizes it
        /// to side² × (LastFrame − FirstFrame + 1).
        /// </summary>
        public static double[] Working_Array = new double[0];
        /// <summary>
        /// One feature value per working-size pixel at index x + y * Width_Working. Values persist
        /// between runs, so subwindows or tiles fill it piece by piece until Clear Result zeroes
        /// it.
        /// </summary>
        public static double[] Result_Array  = new double[0];
        /// <summary>
        /// Filled by DetectPerson together with Mask_Array and of the same size. Interpret_Result
        /// reads it to weight each colour channel by the pixel's value here.
        /// </summary>
        public static double[] Distance_Array= new double[0];

        public static string Title0;

        // Number of frames in input (series of) image:
        public static int NumberOfFrames;
        /// <summary>
        /// Frames actually loaded, which is fewer than NumberOfFrames when the Loader stops early.
        /// Navigation, the frame slider and the interval strip are all bounded by this count.
        /// </summary>
        public static int NumberOfLoadedFrames;
        /// <summary>
        /// Divisor from 1 to 10 applied to the original width and height to get the working size.
        /// It is read from settings at start and saved whenever it changes.
        /// </summary>
        public static int Diminish_Ratio;
        // Is the input filename acceptable:
        public static bool bImageIsAcceptable;
        // The size of images:
        public static int Width_Original;
        /// <summary>
        /// Original sizes come from MediaInfo, and working sizes are those divided by the ratio.
        /// All four are -1 while no acceptable file is known.
        /// </summary>
        public static int Height_Original;
        /// <summary>
        /// The working width and height give the size of every per-pixel array and of
        /// Result_Bitmap.
        /// </summary>
        public static int Width_Working;
        public static int Height_Working;
        // Index of the frame being currently visualized:
        public static int CurrentFrame;
        /// <summary>
        /// Inclusive bounds of the processed interval, -1 when nothing is loaded. The Set buttons
        /// keep FirstFrame ≤ LastFrame, and playback loops inside this interval.
        /// </summary>
        public static int FirstFrame;
        public static int LastFrame;
        /// <summary>
        /// Centre of the subwindow in working-image pixels, moved by clicks and drags. The value
        /// (-1, -1) means none, and no border is then drawn.
        /// </summary>
        public static Point ROI_Centre;
        /// <summary>
        /// Copy of the user's centre taken when entire-frame processing starts, because the tile
        /// loop moves ROI_Centre from tile to tile. It is restored when the loop finishes or is
        /// stopped.
        /// </summary>
        public static Point ROI_Centre_0;
        /// <summary>
        /// Tile being processed in entire-frame mode, stepping from the top-left corner one side at
        /// a time.
        /// </summary>
        public static Rectangle ROIrect;

        // Intermediate results of processing:
        public static double[] Add_Param = new double[0];
        /// <summary>
        /// These five arrays are indexed by feature, which is the position in comboBox_Features,
        /// and CreateFeatureArrays fills them. Add_Param and Mult_Param go unchanged to the
        /// VectorProcessing calls, and the Param_1 arrays configure the single extra numeric
        /// parameter.
        /// </summary>
        public static double[] Mult_Param = new double[0];
        public static string[] Param_1_title = new string[0];
        public static int[] Param_1_min = new int[0];
        public static int[] Param_1_max = new int[0];
        /// <summary>
        /// Ten features, one for each entry of comboBox_Features.
        /// </summary>
        public static int nboffeatures;
        /// <summary>
        /// Set while UpdatefeatureGUI reconfigures numericUpDown_parameter_1, so that the control's
        /// ValueChanged handler does not store intermediate values.
        /// </summary>
        public static bool bFeatureChanging;

        // Status of the input image:
        public enum IMAGE_STATUS { IMG_FILENAME_NOT_GIVEN, IMG_FILENAME_GIVEN, IMG_LOADED, IMG_PREPROCESSED, IMG_PROCESSED };
        /// <summary>
        /// Handlers compare statuses with &lt; and &gt;=, so the declaration order of the enum is
        /// the progression of states. IMG_LOADED and later mean that frame files and result buffers
        /// exist.
        /// </summary>
        public static IMAGE_STATUS ImageStatus;  

        // Is the movie being played:
        public static bool bMovieActivated;
        /// <summary>
        /// Last mouse position in picture-box coordinates; pos below holds the same point in
        /// working-image pixels.
        /// </summary>
        public static Point pos0;
        public static Point pos;
        /// <summary>
        /// True while the constructor copies stored settings into the controls, so
        /// SaveShowParameters does not write them back one by one as each control raises its change
        /// event.
        /// </summary>
        public static bool bLoading;
        /// <summary>
        /// True while processing runs. In entire-frame mode it stays true across timer ticks, and
        /// most handlers return at once while it is set.
        /// </summary>
        public static bool bProcessing;
        /// <summary>
        /// True while Save Result paints onto a copy of the frame, so the ROI border is left out of
        /// the saved image.
        /// </summary>
        public static bool bSaving;
        /// <summary>
        /// Multiplier for the colour sliders. Slider 100 gives a factor of 300, so a feature value
        /// of 0.85 already saturates a channel at 255.
        /// </summary>
        public static double UPSCALING;

        //---------------------------------------------------------------// constructor
        public Form1()
        {
            InitializeComponent();

            bFeatureChanging = false;
            // Must run before comboBox_Features.SelectedIndex is set below. That assignment raises
            // SelectedIndexChanged, whose UpdatefeatureGUI indexes Param_1_title.
            CreateFeatureArrays();
            // Each assignment below raises ValueChanged or CheckedChanged, and this flag keeps
            // SaveShowParameters from rewriting the settings during that time.
            bLoading = true;

            SettingsFile SettingFileObj = new SettingsFile();
            Diminish_Ratio = SettingFileObj.GetDiminishRatio();
            bool check = SettingFileObj.GetDetectPerson();
            checkBox_DetectPerson.Checked = check;
            button_DetectPerson.Enabled = check;
            int index = SettingFileObj.GetROISize();
            // Setting SelectedIndex raises SelectedIndexChanged, which saves the same index back
            // and repaints.
            comboBox_ROI_Size.SelectedIndex = index;
            check = SettingFileObj.GetEntireFrame();
            radioButton_Process_EntireFrame.Checked = check;
            radioButton_Process_Subwindow.Checked = !check;
            // A value different from the designer's 4 raises ValueChanged, which resets the image
            // state and saves the ratio again. No frame data exist yet at this point.
            numericUpDown_RatioOfDiminish.Value = Diminish_Ratio;
            button_ROI_color.BackColor = SettingFileObj.GetROIColor();
            trackBar_Blending_Result.Value = SettingFileObj.GetBlendingRate();
            trackBar_Color_R.Value = SettingFileObj.GetColorR();
            // ValueChanged fires only when the value changes. A stored 0 equal to the designer
            // default therefore leaves the text box empty, and these checks fill it by hand.
            if (trackBar_Color_R.Value==0)
            {
                  textBox_Color_R.Text = "0";
            }
            trackBar_Color_G.Value = SettingFileObj.GetColorG();
            if (trackBar_Color_G.Value == 0)
            {
                 textBox_Color_G.Text = "0";
            }
            trackBar_Color_B.Value = SettingFileObj.GetColorB();
            if (trackBar_Color_B.Value == 0)
            {
                 textBox_Color_B.Text = "0";
            }
            trackBar_Distance_R.Value = SettingFileObj.GetDistanceR();
            if (trackBar_Distance_R.Value == 0)
            {
                 textBox_Distance_R.Text = "0";
            }
            trackBar_Distance_G.Value = SettingFileObj.GetDistanceG();
            if (trackBar_Distance_G.Value == 0)
            {
                 textBox_Distance_G.Text = "0";
            }
            trackBar_Distance_B.Value = SettingFileObj.GetDistanceB();
            if (trackBar_Distance_B.Value == 0)
            {
                 textBox_Distance_B.Text = "0";
            }
            trackBar_Strength.Value = SettingFileObj.GetStrength();
            // The designer's value and minimum for strength are both 20, so a stored 20 raises no
            // ValueChanged either.
            if (trackBar_Strength.Value == 20)
            {
                 textBox_Strength.Text = "20";
            }
            checkBox_Distance_R.Checked = SettingFileObj.GetDistanceUsedR();
            checkBox_Distance_G.Checked = SettingFileObj.GetDistanceUsedG();
            checkBox_Distance_B.Checked = SettingFileObj.GetDistanceUsedB();
            // Raises SelectedIndexChanged, which shows or hides the extra parameter control for
            // the stored feature.
            comboBox_Features.SelectedIndex = SettingFileObj.GetSelectedFeature();
            numericUpDown_kernelsize.Value = SettingFileObj.GetKernelSize();

            Current_bitmap = null;
            Result_Bitmap  = null;
            // Sets counts to 0 and sizes and frame indices to -1, then clears the frame controls.
            ClearImageData();

            ShowInputImageSize();

            Array.Resize(ref Mask_Array, 0);
            Array.Resize(ref Working_Array, 0);
            Array.Resize(ref Result_Array, 0);
            Array.Resize(ref Distance_Array, 0);

            ROI_Centre = new Point();
            // No ROI centre until Load centres it or the user clicks, so ShowSubWindowBorder draws
            // nothing.
            ROI_Centre.X = ROI_Centre.Y = -1;
            ROI_Centre_0 = new Point();
            ROIrect = new Rectangle();

            ImageStatus = IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN;

            ShowStatus();

            // Playback advances one frame per tick. Each tick keeps the timer stopped while it
            // loads and shows its frame, so frame loading time sets the real rate.
            timer_movie.Interval = 1;
            bMovieActivated = false;

            // Turns off the WinForms check that raises an exception when a control is accessed
            // from a thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;

            bLoading = false;
            bProcessing = false;
            bSaving = false;
            UPSCALING = 3.0;
            // The assembly version is appended to the window title, and the resulting title is
            // kept in Title0.
            Version version = System.Reflection.Assembly.Load("AuraCapturer").GetName().Version;
            this.Text = this.Text+"   [Version: "+version+" ]";
            Title0 = this.Text;

            CenterToScreen();
        }
        //---------------------------------------------------------------//
        private void CreateFeatureArrays()
        {
            // Indexes follow comboBox_Features: 0 mean, 1 variance, 2 standard deviation, 3
            // median, 4 mode, 5 range, 6 correlation integral, 7 false nearest neighbours, 8
            // fraction of false neighbours, 9 FFT power. A new feature needs this count, the combo
            // list and the ProcessWithinROI switch to grow together.
            nboffeatures = 10;
            // Multiplier for features 0, 3, 4, 5 and 9; the others get 1.
            double f_1_255 = 1.0 / 255.0; 

            Array.Resize(ref Add_Param, nboffeatures);
            Array.Resize(ref Mult_Param, nboffeatures);
            Array.Resize(ref Param_1_title, nboffeatures);
            Array.Resize(ref Param_1_min, nboffeatures);
            Array.Resize(ref Param_1_max, nboffeatures);

            Add_Param[0]  = 0.0;
            Mult_Param[0] = f_1_255;
            Param_1_title[0] = "";
            Param_1_min[0] = Param_1_max[0] = 0;

            Add_Param[1]  = 0.0;
            Mult_Param[1] = 1.0;
            Param_1_title[1] = "";
            Param_1_min[1] = Param_1_max[1] = 0;

            Add_Param[2]  = 0.0;
            Mult_Param[2] = 1.0;
            Param_1_title[2] = "";
            Param_1_min[2] = Param_1_max[2] = 0;

            Add_Param[3]  = 0.0;
            Mult_Param[3] = f_1_255;
            Param_1_title[3] = "";
            Param_1_min[3] = Param_1_max[3] = 0;

            Add_Param[4]  = 0.0;
            Mult_Param[4] = f_1_255;
            Param_1_title[4] = "";
            Param_1_min[4] = Param_1_max[4] = 0;

            Add_Param[5]  = 0.0;
            Mult_Param[5] = f_1_255;
            Param_1_title[5] = "";
            Param_1_min[5] = Param_1_max[5] = 0;

            Add_Param[6]  = 0.0;
            Mult_Param[6] = 1.0;
            // Features 6 to 8 take an embedding dimension from 1 to 20 through
            // numericUpDown_parameter_1. An empty title hides that control for the other features.
            Param_1_title[6] = "embedded dimension:";
            Param_1_min[6] = 1;
            Param_1_max[6] = 20;

            Add_Param[7]  = 0.0;
            Mult_Param[7] = 1.0;
            Param_1_title[7] = "embedded dimension:";
            Param_1_min[7] = 1;
            Param_1_max[7] = 20;

            Add_Param[8]  = 0.0;
            Mult_Param[8] = 1.0;
            Param_1_title[8] = "embedded dimension:";
            Param_1_min[8] = 1;
            Param_1_max[8] = 20;

            Add_Param[9]  = 0.0;
            Mult_Param[9] = f_1_255;
            Param_1_title[9] = "";
            Param_1_min[9] = Param_1_max[9] = 0;
        }
        //---------------------------------------------------------------// file name given for input (series of) image
        private void textBox_FileName_TextChanged(object sender, EventArgs e)
        {
            // Any edit drops all loaded data, including one made by Browse or Clear, so edits are
            // ignored during processing.
            if (bProcessing)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            ImageStatus = IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN;

            ClearImageData();

            // Playback is stopped before its frames are released and the frame files deleted.
            if (bMovieActivated)
            {
                timer_movie.Stop();
                bMovieActivated = false;
                button_PlayStop.Text = "Play";
            }

            // The picture box's image is detached before the bitmaps it may be showing are
            // disposed.
            pictureBox_Image1.Image = null;
            if (Current_bitmap != null)
            {
                Current_bitmap.Dispose();
                Current_bitmap = null;
            }
            if (Result_Bitmap != null)
            {
                Result_Bitmap.Dispose();
                Result_Bitmap = null;
            }
            // Removes the a_tmp frame files of the previous movie, since a new name invalidates
            // them.
            DestroyTmpImageFiles();

            Array.Resize(ref Mask_Array, 0);
            Array.Resize(ref Result_Array, 0);
            Array.Resize(ref Distance_Array, 0);

            ROI_Centre.X = ROI_Centre.Y = -1;

            string fullfilename = textBox_FileName.Text;
            // Besides accepting the name, this reads the frame count and original size into the
            // static fields.
            bImageIsAcceptable = CheckImageFile(fullfilename);

            // Red text marks a name that was not accepted.
            textBox_FileName.ForeColor = (bImageIsAcceptable) ? Color.Black : Color.Red;
            if (bImageIsAcceptable)
            {
                // The working size can be derived only once the original size is known.
                ComputeDiminishedSize();
                ImageStatus = IMAGE_STATUS.IMG_FILENAME_GIVEN;
            }
            ShowInputImageSize();
            ShowStatus();
            this.Cursor = Cursors.Default;
        }
        //---------------------------------------------------------------// button: Browse
        private void button_Browse_ImageFile_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            OpenFileDialog resultsFileDialog = new OpenFileDialog();

            // Only .mov files are offered. Choosing one sets textBox_FileName, and its TextChanged
            // handler then does the checking.
            resultsFileDialog.Filter = "series of images (*.mov)|*.mov";
            resultsFileDialog.FileName = textBox_FileName.Text;

            if (resultsFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textBox_FileName.Text = resultsFileDialog.FileName;
        }
        //---------------------------------------------------------------// button: Load Image File
        private void button_Load_ImageFile_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // NumberOfFrames below 1 also covers a movie whose frame count could not be read.
            if (ImageStatus == IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN || NumberOfFrames < 1)
            {
                MessageBox.Show("Valid image file name must be given for loading.", "Warning");
                return;
            }

            // FirstFrame and LastFrame are -1 while loading, so the interval strip paints empty.
            FirstFrame = LastFrame = -1;
            CurrentFrame = 0;

            this.Cursor = Cursors.WaitCursor;
            Loader LoaderObj = new Loader();
            string filename = textBox_FileName.Text;
            // The Loader dialog receives the working size, the expected frame count and the file,
            // and reports afterwards how many frames it loaded.
            LoaderObj.SetParameters(Width_Working, Height_Working, NumberOfFrames, filename);
            LoaderObj.Delay();
            LoaderObj.ShowDialog();
            NumberOfLoadedFrames = LoaderObj.GetNbOfLoadedFrames();
            // Fewer frames than reported is a partial load, and zero means none fitted. Either way
            // the status still moves to loaded with whatever exists.
            if (NumberOfFrames > NumberOfLoadedFrames)
            {
                if (NumberOfLoadedFrames == 0)
                {
                    MessageBox.Show("Too big frames - unable to load.", "Warning");
                }
                else
                {
                    MessageBox.Show("Not enough memory (or too long movie)\n - only subseries loaded", "Warning");
                }
            }
            LoaderObj.Dispose();

            FirstFrame = 0;
            // The default interval covers all loaded frames. With none loaded, LastFrame becomes
            // -1 and the strip stays empty.
            LastFrame = NumberOfLoadedFrames - 1;
            SetFrameControls();

            ImageStatus = IMAGE_STATUS.IMG_LOADED;
            ShowStatus();

            if (Result_Bitmap != null)
            {
                Result_Bitmap.Dispose();
                Result_Bitmap = null;
            }
            // 32 bits per pixel with no alpha of its own, so blending transparency comes only from
            // the colour matrix in ShowResultOverlay; Mono's libgdiplus applies a colour matrix's
            // alpha to 32bpp sources only.
            Result_Bitmap = new Bitmap(Width_Working, Height_Working, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // Result_Array gets one value per working pixel and is zeroed with the bitmap just
            // below.
            Array.Resize(ref Result_Array, Width_Working * Height_Working);
            InitResultArrayAndBitmap();

            // The subwindow starts centred: a 480 × 270 working frame puts it at (240, 135).
            ROI_Centre.X = Width_Working / 2;
            ROI_Centre.Y = Height_Working / 2;

            // Shows frame 0, read from its temporary file.
            ShowCurrentFrame();
            this.Cursor = Cursors.Default;
        }
        //---------------------------------------------------------------
        private void InitResultArrayAndBitmap()
        {
            // Before Load, and after a ratio change, Result_Bitmap is null and there is nothing to
            // reset.
            if (Result_Bitmap == null)
            {
                return;
            }
            ImageProcessing ImageProcessingObj = new ImageProcessing();
            // InitBitmap resets the overlay pixels, and the loop zeroes every stored feature
            // value.
            ImageProcessingObj.InitBitmap(Result_Bitmap);
            for (int i = 0; i < Width_Working * Height_Working; i++)
            {
                Result_Array[i] = 0;
            }
        }
        //---------------------------------------------------------------// button: Clear Image File
        private void button_Clear_ImageFile_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Clearing the text raises TextChanged, which releases all image data.
            textBox_FileName.Text = "";
        }
        //---------------------------------------------------------------//
        // Event of change of the ratio of diminishment of image size
        //
        private void numericUpDown_RatioOfDiminish_ValueChanged(object sender, EventArgs e)
        {
            // A new ratio changes the working size, so every frame file, bitmap and per-pixel
            // array is dropped. The status falls back to filename given, and the movie must be
            // loaded again.
            if (bProcessing)
            {
                return;
            }
            if (bMovieActivated)
            {
                timer_movie.Stop();
                bMovieActivated = false;
                button_PlayStop.Text = "Play";
            }
            pictureBox_Image1.Image = null;
            if (Current_bitmap != null)
            {
                Current_bitmap.Dispose();
                Current_bitmap = null;
            }
            if (Result_Bitmap != null)
            {
                Result_Bitmap.Dispose();
                Result_Bitmap = null;
            }
            DestroyTmpImageFiles();

            Array.Resize(ref Mask_Array, 0);
            Array.Resize(ref Result_Array, 0);
            Array.Resize(ref Distance_Array, 0);

            ROI_Centre.X = ROI_Centre.Y = -1;
            ImageStatus = (bImageIsAcceptable) ? IMAGE_STATUS.IMG_FILENAME_GIVEN : IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN;
            ShowStatus();

            // The control's range is 1 to 10, so the Int16 conversion fits.
            Diminish_Ratio = Convert.ToInt16(numericUpDown_RatioOfDiminish.Value);
            // Integer division: 1920 × 1080 at ratio 4 gives a working size of 480 × 270.
            ComputeDiminishedSize();
            ShowInputImageSize();
            SetFrameControls();
            ShowFirstLastframeIndex();
            ShowCurrentFrame();

            // The ratio is saved here on every change, including the one the constructor makes.
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetDiminishRatio(Diminish_Ratio);
        }
        //--------------------------------------------------------------- 
        public void ClearImageData()
        {
            // Returns to the no-file state. Unknown sizes and frame indices become -1, and
            // SetFrameControls then shows empty boxes.
            ImageStatus = IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN;
            bImageIsAcceptable = false;
            NumberOfFrames = NumberOfLoadedFrames = 0;
            CurrentFrame = FirstFrame = LastFrame = -1;
            Width_Original = Height_Original = Width_Working = Height_Working = -1;
            SetFrameControls();
        }
        //--------------------------------------------------------------- 
        public bool CheckImageFile(string fullfilename)
        {
            // The test looks for .mov or .MOV anywhere in the name, so other letter casings are
            // refused.
            if (!fullfilename.Contains(".mov") && !fullfilename.Contains(".MOV"))
            {
                return false;
            }

            string ret;
            MediaInfo MI          = new MediaInfo();
            // This call returns an empty string, or the message tested below, when the MediaInfo
            // library cannot be loaded.
            ret                   = MI.Option("Info_Version", "0.7.0.0;MediaInfoDLL_Example_CS;0.7.0.0");
            if (ret == "" || ret == "Unable to load MediaInfo library")
            {
                MessageBox.Show("Unable to load MediaInfo library:\nthe Mediainfo.dll is missing from program's folder.", "Warning");
                return false;
            }
            // If Inform reports nothing, the counts keep their previous values and the method
            // still returns true, so the name is accepted with unknown sizes.
            MI.Open(fullfilename);
            MI.Option("Complete", "1");
            ret = MI.Inform();
            if (ret != "")
            {
                ret = MI.Get(StreamKind.General, 0, "FrameCount");
                // An empty or unreadable field gives 0, so a movie without a frame count is
                // accepted but then refused by the Load button.
                int.TryParse(ret, out NumberOfFrames);

                ret = MI.Get(StreamKind.Video, 0, "Width");
                // A failed parse stores 0 in the field.
                int.TryParse(ret, out Width_Original);
                ret = MI.Get(StreamKind.Video, 0, "Height");
                int.TryParse(ret, out Height_Original);
            }
            MI.Close();
            return true;
        }
        //--------------------------------------------------------------- 
        private void ComputeDiminishedSize()
        {
            int Ratio = Convert.ToInt16(numericUpDown_RatioOfDiminish.Value);

            // Width_Original is -1 when no stream information was read, and the working size then
            // stays unknown too.
            if (bImageIsAcceptable && Width_Original != -1)
            {
                // Remainders are dropped: a width of 1366 at ratio 3 gives 455.
                Width_Working = Width_Original / Ratio;
                Height_Working = Height_Original / Ratio;
            }
            else
            {
                Width_Working = Height_Working = -1;
            }
        }
        //---------------------------------------------------------------
        private void checkBox_DetectPerson_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Unchecking drops the mask and distance arrays and redraws the frame without removal.
            // Checking only enables the detect button, and Interpret_Result runs detection on
            // demand.
            bool check            = checkBox_DetectPerson.Checked;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetDetectPerson(check);
            button_DetectPerson.Enabled = check;
            if (!check)
            {
                Array.Resize(ref Mask_Array, 0);
                Array.Resize(ref Distance_Array, 0);
                ShowCurrentFrame();
            }
        }
        //---------------------------------------------------------------
        private void button_DetectPerson_Click(object sender, EventArgs e)
        {
            // Detects on the shown frame, then reloads that frame so the person is removed from
            // the display.
            DetectPerson();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------
        private void radioButton_Process_EntireFrame_Click(object sender, EventArgs e)
        {
            // Only the entire-frame flag is stored; the subwindow choice is its negation.
            bool check = radioButton_Process_EntireFrame.Checked;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetEntireFrame(check);
            pictureBox_Image1.Invalidate();
        }

        private void radioButton_Process_Subwindow_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Stores the entire-frame flag, which is false once the subwindow button is checked.
            bool check = radioButton_Process_EntireFrame.Checked;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetEntireFrame(check);
            pictureBox_Image1.Invalidate();
        }
        //---------------------------------------------------------------
        private void comboBox_ROI_Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Index 0 to 5 maps to a side of 8 to 256 pixels through GetROISize, and the repaint
            // redraws the border at the new size.
            int index = comboBox_ROI_Size.SelectedIndex;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetROISize(index);

            pictureBox_Image1.Invalidate();
        }
        //---------------------------------------------------------------
        private void DetectPerson()
        {
            // Both arrays are emptied first, so any early return below leaves no mask and no
            // distance weighting.
            Array.Resize(ref Mask_Array, 0);
            Array.Resize(ref Distance_Array, 0);
            // Detection needs a shown frame within the loaded range of an accepted file.
            if (CurrentFrame == -1 || CurrentFrame > NumberOfLoadedFrames - 1 || !bImageIsAcceptable)
            {
                return;
            }
            if (Current_bitmap != null)
            {
                pictureBox_Image1.Image = null;
                Current_bitmap.Dispose();
                Current_bitmap = null;
            }
            // The frame index is padded to four digits: frame 7 reads a_tmp_0007.png, and indexes
            // from 10000 keep their five digits.
            string str = Convert.ToString(CurrentFrame);
            while (str.Length < 4)
            {
                str = "0" + str;
            }
            string TmpFileName = "a_tmp_" + str + ".png";
            if (File.Exists(TmpFileName))
            {
                Current_bitmap = new Bitmap(TmpFileName);
                pictureBox_Image1.Image = Current_bitmap;
            }
            else
            {
                return;
            }
            int s = Width_Working * Height_Working;
            ImageProcessing ImageProcessingObj = new ImageProcessing();
            // Both arrays take the working pixel count, and the distance array is built from the
            // finished mask.
            Array.Resize(ref Mask_Array, s);
            ImageProcessingObj.DetectPerson(Current_bitmap, Width_Working, Height_Working, Mask_Array);
            Array.Resize(ref Distance_Array, s);
            ImageProcessingObj.CreateDistanceArray(Mask_Array, Width_Working, Height_Working, Distance_Array);
        }
        //---------------------------------------------------------------// button: Set First Frame
        private void button_SetFirstFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Works only after loading and with a current frame.
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED || CurrentFrame == -1)
            {
                return;
            }
            FirstFrame = CurrentFrame;
            // Moving the first frame past the last drags the last one along: with interval 10..20,
            // setting the first frame at 25 gives 25..25.
            LastFrame = (LastFrame < FirstFrame) ? FirstFrame : LastFrame;
            ShowFirstLastframeIndex();
        }
        //---------------------------------------------------------------// button: Set Last Frame
        private void button_SetLastFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED || CurrentFrame == -1)
            {
                return;
            }
            LastFrame = CurrentFrame;
            // Mirror of Set First: with interval 10..20, setting the last frame at 5 gives 5..5.
            FirstFrame = (FirstFrame > LastFrame) ? LastFrame : FirstFrame;
            ShowFirstLastframeIndex();
        }
        //---------------------------------------------------------------// trackbar_Frames
        private void trackBar_Frames_Scroll(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED)
            {
                return;
            }
            // Scroll fires for user moves only, so the slider assignments in SetFrameControls do
            // not re-enter here.
            CurrentFrame = trackBar_Frames.Value;
            SetFrameControls();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------// button: Play Stop
        private void button_PlayStop_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED || CurrentFrame == -1)
            {
                return;
            }
            // Toggles playback, after which timer_movie steps through the interval.
            bMovieActivated = !bMovieActivated;
            if (bMovieActivated)
            {
                button_PlayStop.Text = "Stop";
                timer_movie.Start();
            }
            else
            {
                button_PlayStop.Text = "Play";
                timer_movie.Stop();
            }
        }
        //---------------------------------------------------------------// button: First Frame
        private void button_FirstFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED)
            {
                return;
            }
            CurrentFrame = 0;
            SetFrameControls();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------// button: Prev Frame
        private void button_PrevFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED)
            {
                return;
            }
            // Stays at frame 0 instead of going to -1.
            CurrentFrame = (CurrentFrame == 0) ? 0 : CurrentFrame - 1;
            SetFrameControls();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------// button: Next Frame
        private void button_NextFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED)
            {
                return;
            }
            // Stays at the last loaded frame instead of passing it.
            CurrentFrame = (CurrentFrame == NumberOfLoadedFrames - 1) ? NumberOfLoadedFrames - 1 : CurrentFrame + 1;
            SetFrameControls();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------// button: Last Frame
        private void button_LastFrame_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED)
            {
                return;
            }
            CurrentFrame = NumberOfLoadedFrames - 1;
            SetFrameControls();
            ShowCurrentFrame();
        }
        //---------------------------------------------------------------// 
        private void timer_movie_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while this frame is loaded and drawn and is restarted at the
            // end, so the next interval starts only after the frame is shown.
            timer_movie.Stop();
            // Loops over the interval: with 10..12 the frames run 10, 11, 12, 10. A current frame
            // outside the interval jumps to FirstFrame.
            if (CurrentFrame < FirstFrame || CurrentFrame >= LastFrame)
            {
                CurrentFrame = FirstFrame;
            }
            else
            {
                CurrentFrame = CurrentFrame + 1;
            }
            trackBar_Frames.Value = Math.Max(0, CurrentFrame);

            SetFrameControls();
            ShowCurrentFrame();
            timer_movie.Start();
        }
        //---------------------------------------------------------------// 
        private void pictureBox_FirstLast_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = e.Graphics;
            SolidBrush brushWhite = new SolidBrush(Color.FloralWhite);
            // The strip is cleared first so that an empty interval shows blank.
            g1.FillRectangle(brushWhite, 0, 0, pictureBox_FirstLast.Size.Width - 1, pictureBox_FirstLast.Size.Height - 1);
            brushWhite.Dispose();
            if (FirstFrame == -1 || LastFrame == -1)
            {
                return;
            }
            // Positions scale frame number plus one to the strip width: width 306, 100 frames and
            // interval 0..99 give x0 = 3 and x1 = 306.
            int x0 = (int)((double)(pictureBox_FirstLast.Size.Width) * (FirstFrame + 1) / NumberOfLoadedFrames);
            int x1 = (int)((double)(pictureBox_FirstLast.Size.Width) * (LastFrame + 1) / NumberOfLoadedFrames);

            SolidBrush brushGreen = new SolidBrush(Color.DarkGreen);
            // The +1 keeps a one-frame interval visible as a one-pixel bar.
            g1.FillRectangle(brushGreen, x0, 0, x1 - x0 + 1, pictureBox_FirstLast.Size.Height - 1);
            brushGreen.Dispose();
        }
        //--------------------------------------------------------------- 
        public void ShowCurrentFrame()
        {
            // Releases the shown image and the current bitmap before reading the next frame, so
            // every call costs one PNG read.
            if (pictureBox_Image1.Image != null)
            {
                pictureBox_Image1.Image.Dispose();
                pictureBox_Image1.Image = null;
            }
            if (Current_bitmap != null)
            {
                Current_bitmap.Dispose();
                Current_bitmap = null;
            }
            // An index outside the loaded range leaves the picture box empty.
            if (CurrentFrame == -1 || CurrentFrame > NumberOfLoadedFrames - 1)
            {
                return;
            }

            if (bImageIsAcceptable)
            {
                string str = Convert.ToString(CurrentFrame);
                while (str.Length < 4)
                {
                    str = "0" + str;
                }
                string TmpFileName = "a_tmp_" + str + ".png";
                if (File.Exists(TmpFileName))
                {
                    Current_bitmap = new Bitmap(TmpFileName);
                    // With a mask present, person pixels are removed from the bitmap read from
                    // disk; the frame file itself is not rewritten here.
                    if (Mask_Array.Length != 0)
                    {
                        ImageProcessing ImageProcessingObj = new ImageProcessing();
                        ImageProcessingObj.RemovePerson(Current_bitmap, Mask_Array);
                    }
                    pictureBox_Image1.Image = Current_bitmap;
                }
            }
        }

        //--------------------------------------------------------------- 
        public void DestroyTmpImageFiles()
        {
            Cursor = Cursors.WaitCursor;

            // Deletes a_tmp_0000.png, a_tmp_0001.png and so on, stopping at the first index whose
            // file does not exist. Files after a gap in the numbering stay on disk.
            bool flag = true;
            int i = 0;
            while (flag)
            {
                string str = Convert.ToString(i);
                while (str.Length < 4)
                {
                    str = "0" + str;
                }
                string TmpFileName = "a_tmp_" + str + ".png";
                try
                {
                    if (File.Exists(TmpFileName))
                    {
                        // Delete throws if the file cannot be deleted, which sends that index to
                        // the catch.
                        File.Delete(TmpFileName);
                        i++;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                catch (Exception)
                {
                    // A file that cannot be deleted is passed over so the scan moves on.
                    i++;
                }
            }
            Cursor = Cursors.Default;
        }
        //---------------------------------------------------------------
        private void button_Process_Click(object sender, EventArgs e)
        {
            // Processing needs loaded frames.
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED || NumberOfLoadedFrames == 0)
            {
                MessageBox.Show("The movie file must be loaded for processing.", "Warning");
                return;
            }
            // In entire-frame mode the button toggles between start and stop. The stop click only
            // clears bProcessing, and the next timer tick sees it. Subwindow mode runs to
            // completion within this click.
            if (radioButton_Process_EntireFrame.Checked)
            {
                bProcessing = !bProcessing;
                button_Process.Text = (bProcessing) ? "Stop" : "Process";
                button_Process.Refresh();
            }
            else
            {
                bProcessing = true;
            }
            // Reached on the stop click, since the toggle has just cleared bProcessing.
            if (!bProcessing)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;

            pictureBox_Image1.Cursor = Cursors.WaitCursor;

            // Create array for pixel values:
            CreateWorkingBuffer();

            int ROISize = GetROISize();

            if (radioButton_Process_EntireFrame.Checked)
            {
                // The user's centre is saved, and the first tile starts at the top-left corner
                // with the ROI side as its size. timer_process then handles one tile per tick, so
                // the window repaints between tiles.
                ROI_Centre_0 = ROI_Centre;
                ROIrect.X = ROIrect.Y = 0;
                ROIrect.Width = ROIrect.Height = ROISize;
                timer_process.Start();
            }
            else
            {
                // The whole subwindow is processed synchronously before the flag is cleared.
                ProcessWithinROI();
                ImageStatus = IMAGE_STATUS.IMG_PROCESSED;
                ShowStatus();
                pictureBox_Image1.Invalidate();
                bProcessing = false;
                Cursor = Cursors.Default;
                pictureBox_Image1.Cursor = Cursors.Cross;
            }
        }
        //---------------------------------------------------------------// Create data buffer
        private void CreateWorkingBuffer()
        {
            // Shrinking to 0 first makes the next resize allocate a fresh zeroed array instead of
            // copying old histories. With side 64 and frames 0..99 the size is 64 × 64 × 100 =
            // 409,600 values.
            Array.Resize(ref Working_Array, 0);
            int ROISize = GetROISize();
            int size = ROISize * ROISize * (LastFrame - FirstFrame + 1);
            Array.Resize(ref Working_Array, size);
        }
        //---------------------------------------------------------------
        private void ProcessWithinROI()
        {
            // Repaints first so the border shows which area is being worked on.
            pictureBox_Image1.Invalidate();
            pictureBox_Image1.Refresh();

            // The selected feature index picks its offset and multiplier from the tables.
            int feature = comboBox_Features.SelectedIndex;
            double add_param = Add_Param[feature];
            double mult_param = Mult_Param[feature];

            int ROISize = GetROISize();
            Rectangle rect = new Rectangle();
            // The ROI is square and may reach past the image edge: centre (10, 50) with side 32
            // gives X = -6. Pixels outside the image are skipped below.
            rect.X = ROI_Centre.X - ROISize / 2;
            rect.Y = ROI_Centre.Y - ROISize / 2;
            rect.Width = rect.Height = ROISize;
            // Get the pixel values for all frames within the frame:
            long size = (long)ROISize * ROISize * (LastFrame - FirstFrame + 1);
            // Zero the temporal buffer:
            for (int i = 0; i < size; i++)
            {
                // Frames whose file is missing keep zeros in their slot.
                Working_Array[i] = 0;
            }
            ImageProcessing ImageProcessingObj = new ImageProcessing();
            VectorProcessing VectorProcessingObj = new VectorProcessing();

            // Each interval frame is read from its file, and its ROI pixels are copied into slot
            // frame − FirstFrame of Working_Array.
            for (int frame = FirstFrame; frame <= LastFrame; frame++)
            {
                string str = Convert.ToString(frame);
                while (str.Length < 4)
                {
                    str = "0" + str;
                }
                string TmpFileName = "a_tmp_" + str + ".png";
                if (File.Exists(TmpFileName))
                {
                    Bitmap b1 = new Bitmap(TmpFileName);
                    ImageProcessingObj.GetROIFromFrame(b1, Mask_Array, Working_Array, rect, frame - FirstFrame);
                    b1.Dispose();
                }
            }

            uint nPower = 0;
            GetFFT FFTobj = new GetFFT();
            int nNFrames = 0;
            double[] bufferRe = null, bufferIm = null;
            // FFT length is the largest power of two not exceeding LastFrame - FirstFrame, and
            // nPower is its base-2 exponent. For example, frames 0..100 give a span of 100, so
            // nNFrames = 64 and nPower = 6. Only the first nNFrames frames of the interval enter
            // the transform. A span of 0 keeps one frame and nPower 0.
            if (feature == 9)
            {
                nPower = 16;
                nNFrames = 65536;
                while (nNFrames > LastFrame - FirstFrame && nPower > 0)
                {
                    nNFrames >>= 1;
                    nPower--;
                }
                // The FFT object and the real and imaginary buffers are set up once per ROI and
                // reused for every pixel.
                FFTobj.init(nPower);
                bufferRe = new double[nNFrames];
                bufferIm = new double[nNFrames];
            }
            // Pixels per frame slot, which is also the stride from one frame to the next in
            // Working_Array.
            int nPixels = rect.Width * rect.Height;

            //
            // For each point, compute the value out of its history:
            double resultvalue = 0;
            int param=0;
            for (int j = rect.Y; j < rect.Y + rect.Height; j++)
            {
                // Rows and columns outside the working image are skipped, and so are masked
                // pixels. Their Result_Array entries keep their earlier values.
                if (j < 0 || j >= Height_Working)
                {
                    continue;
                }
                for (int i = rect.X; i < rect.X + rect.Width; i++)
                {
                    if (i < 0 || i >= Width_Working)
                    {
                        continue;
                    }
                    if (Mask_Array.Length!=0 && Mask_Array[i + j * Width_Working] > 0)
                    {
                        continue;
                    }
                    int x = i - rect.X;
                    int y = j - rect.Y;
                    // Position of the pixel inside the ROI, which is the offset of its history in
                    // every frame slot.
                    int index = x + y * rect.Width;
                    switch (feature)
                    {
                        case 0:
                            // Every statistical feature gets the pixel offset, the stride nPixels,
                            // LastFrame − FirstFrame as its length, and the feature's offset and
                            // multiplier.
                            resultvalue = VectorProcessingObj.GetMean(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 1:
                            resultvalue = VectorProcessingObj.GetVariance(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 2:
                            resultvalue = VectorProcessingObj.GetStdDeviation(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 3:
                            resultvalue = VectorProcessingObj.GetMedian(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 4:
                            resultvalue = VectorProcessingObj.GetMode(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 5:
                            resultvalue = VectorProcessingObj.GetRange(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param);
                            break;
                        case 6:
                            // The extra parameter is read from the control for each pixel. For
                            // these features its range is 1 to 20.
                            param = Convert.ToInt16(numericUpDown_parameter_1.Value);
                            resultvalue = VectorProcessingObj.GetSampleCorrelationIntegral(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param, param);
                            break;
                        case 7:
                            param = Convert.ToInt16(numericUpDown_parameter_1.Value);
                            resultvalue = VectorProcessingObj.GetFalseNeighbours(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param, param);
                            break;
                        case 8:
                            param = Convert.ToInt16(numericUpDown_parameter_1.Value);
                            resultvalue = VectorProcessingObj.GetFractionOfFalseNeighbours(Working_Array, index, nPixels, LastFrame - FirstFrame, add_param, mult_param, param);
                            break;
                        case 9:
                            for (int frame = 0; frame < nNFrames; frame++)
                            {
                                // History samples are scaled by 1/255 and the imaginary part
                                // zeroed before each transform. GetPower then reads the same two
                                // buffers after run.
                                bufferRe[frame] = Working_Array[index+frame*nPixels]/255.0;
                                bufferIm[frame] = 0.0;
                            }
                            FFTobj.run(bufferRe, bufferIm, false);
                            resultvalue = VectorProcessingObj.GetPower(bufferRe, bufferIm, nNFrames, add_param, mult_param);
                            break;

                    }
                    // Stored at the pixel's position in the whole working image, not at its
                    // position in the ROI.
                    Result_Array[i + j * Width_Working] = resultvalue; 

                    // In subwindow mode the centre pixel, at (X + side/2, Y + side/2), can be
                    // written to a diagnostic file.
                    if (i == rect.X + rect.Width / 2 && j == rect.Y + rect.Height / 2 && radioButton_Process_Subwindow.Checked)
                    {
                        if (checkBox_SaveDiag.Checked)
                        {
                            SaveDiag(i, j, resultvalue);
                        }
                    }
                }
            }
            // Only the ROI area of Result_Bitmap is recoloured.
            Interpret_Result(rect);
            pictureBox_Image1.Invalidate();
            pictureBox_Image1.Refresh();
        }
        //---------------------------------------------------------------
        private void SaveDiag(int x, int y, double value)
        {
            SaveDiagFile DiagFileObj = new SaveDiagFile();

            string ImageFileName = textBox_FileName.Text;
            // The output name is the movie path without its extension, then _ and the time as
            // year, month and day, another _, then hour, minute and second. Every field after the
            // year is padded to two digits, and .dat is appended.
            int pp = ImageFileName.LastIndexOf('.');
            if (pp != -1)
            {
                ImageFileName = ImageFileName.Substring(0, pp);
            }
            ImageFileName += "_";
            DateTime now = DateTime.Now;
            ImageFileName += Convert.ToString(now.Year);
            int tmp = now.Month;
            ImageFileName += (tmp < 10) ? "0" + Convert.ToString(tmp) : Convert.ToString(tmp);
            tmp = now.Day;
            ImageFileName += (tmp < 10) ? "0" + Convert.ToString(tmp) : Convert.ToString(tmp);
            tmp = now.Hour;
            ImageFileName += (tmp < 10) ? "_0" + Convert.ToString(tmp) : "_" + Convert.ToString(tmp);
            tmp = now.Minute;
            ImageFileName += (tmp < 10) ? "0" + Convert.ToString(tmp) : Convert.ToString(tmp);
            tmp = now.Second;
            ImageFileName += (tmp < 10) ? "0" + Convert.ToString(tmp) : Convert.ToString(tmp);
            ImageFileName += ".dat";
            DiagFileObj.SetProfileFileName(ImageFileName);

            DiagFileObj.SetImageFileName(textBox_FileName.Text);

            DiagFileObj.SetOriginalImageSize(Width_Original, Height_Original);
            DiagFileObj.SetWorkingImageSize(Width_Working, Height_Working, Convert.ToInt16(numericUpDown_RatioOfDiminish.Value));
            DiagFileObj.SetOriginalNbOfFrames(NumberOfFrames);

            DiagFileObj.SetSelectedFeature((string)comboBox_Features.SelectedItem);
            DiagFileObj.SetFirstProcessedFrame(FirstFrame);
            DiagFileObj.SetLastProcessedFrame(LastFrame);
            // The frame count recorded is LastFrame − FirstFrame, the same length the feature
            // calls receive.
            int nframes = LastFrame - FirstFrame;
            DiagFileObj.SetNumberOfProcessedFrames(nframes);

            DiagFileObj.SetPositionOfProcessedPixels(ROI_Centre.X, ROI_Centre.Y);
            int ROISize = GetROISize();
            // Offset of the ROI's centre pixel. For an even side, (side + 1) × side / 2 equals
            // (side/2) × side + side/2, so side 8 gives 36, which is row 4, column 4.
            int irow = (ROISize + 1) * ROISize / 2;
            int size = ROISize * ROISize;
            // The centre pixel's history is read from Working_Array with stride side², the same
            // layout ProcessWithinROI fills.
            DiagFileObj.SetPixelVector(Working_Array, nframes, irow, size);
            DiagFileObj.SetResult(value);
        }
        //---------------------------------------------------------------
        private void Interpret_Result(Rectangle ROIrect)
        {
            // Does nothing before Load or after the result has been dropped.
            if (Result_Array.Length != 0 && Result_Bitmap!=null)
            {
                double r, g, b; 
                // Colour factors are the slider value times UPSCALING, so slider 50 gives 150 per
                // unit of feature value.
                double r0=    trackBar_Color_R.Value*UPSCALING;
                double g0=    trackBar_Color_G.Value*UPSCALING;
                double b0=    trackBar_Color_B.Value*UPSCALING;
                // Distance centres are the slider as a percentage of half the working width:
                // slider 50 with width 480 gives 120 pixels.
                double r1=(double)trackBar_Distance_R.Value * Width_Working/200;
                double g1=(double)trackBar_Distance_G.Value * Width_Working/200;
                double b1=(double)trackBar_Distance_B.Value * Width_Working/200;
                // Strength, from 20 to 100, is the half-width of the distance window used below.
                double d0=trackBar_Strength.Value;

                bool bRedDistance =checkBox_Distance_R.Checked;
                bool bGreenDistance =checkBox_Distance_G.Checked;
                bool bBlueDistance =checkBox_Distance_B.Checked;

                // With person detection on, a missing mask is first built from the shown frame.
                // Masked pixels are then left unchanged in the overlay.
                if (checkBox_DetectPerson.Checked)
                {
                    if (Mask_Array.Length == 0)
                    {
                        DetectPerson();
                        ShowCurrentFrame();
                    }
                    for (int j = ROIrect.Y; j < ROIrect.Y + ROIrect.Height; j++)
                    {
                        if (j < 0 || j >= Height_Working)
                        {
                            continue;
                        }
                        for (int i = ROIrect.X; i < ROIrect.X + ROIrect.Width; i++)
                        {
                            if (i < 0 || i >= Width_Working)
                            {
                                continue;
                            }
                            // The mask stays empty when it could not be built, and then nothing
                            // is masked or weighted by distance.
                            if (Mask_Array.Length != 0 && Mask_Array[i + j * Width_Working] > 0)
                            {
                                continue;
                            }

                            double value = Result_Array[i + j * Width_Working];

                            // Base colour is the feature value times each channel factor: 0.4 ×
                            // 150 gives 60.
                            r = value * r0;
                            g = value * g0;
                            b = value * b0;
                            if (Distance_Array.Length != 0 && (bRedDistance || bGreenDistance || bBlueDistance))
                            {
                                // Distance_Array must have the same size as Mask_Array.
                                // DetectPerson fills both together, and this indexes it whenever
                                // distance weighting is on and the array is filled.
                                double dist = Distance_Array[i + j * Width_Working];
                                if (bRedDistance)
                                {
                                    // Triangular weighting by distance from the person. With
                                    // strength 40, centre 120 and distance 130, the difference of
                                    // 10 leaves a weight of 30 / 40 = 0.75; a difference of 40 or
                                    // more zeroes the channel.
                                    double distdiff = Math.Abs(dist - r1);
                                    double val = d0 - distdiff;
                                    if (val > 0)
                                    {
                                        r *= val / d0;
                                    }
                                    else
                                    {
                                        r = 0;
                                    }
                                }
                                if (bGreenDistance)
                                {
                                    // Same weighting for green, around its own centre.
                                    double distdiff = Math.Abs(dist - g1);
                                    double val = d0 - distdiff;
                                    if (val > 0)
                                    {
                                        g *= val / d0;
                                    }
                                    else
                                    {
                                        g = 0;
                                    }
                                }
                                if (bBlueDistance)
                                {
                                    // Same weighting for blue, around its own centre.
                                    double distdiff = Math.Abs(dist - b1);
                                    double val = d0 - distdiff;
                                    if (val > 0)
                                    {
                                        b *= val / d0;
                                    }
                                    else
                                    {
                                        b = 0;
                                    }
                                }
                            }

                            // Values above 255 are capped, and negative ones, such as the -1 of a
                            // fraction of false neighbours with no neighbours, become 0, since
                            // Color.FromArgb accepts only 0..255 per channel.
                            if (r > 255)
                            {
                                r = 255;
                            }
                            if (g > 255)
                            {
                                g = 255;
                            }
                            if (b > 255)
                            {
                                b = 255;
                            }
                            Color col = Color.FromArgb(255, (int)Math.Max(0, r), (int)Math.Max(0, g), (int)Math.Max(0, b));
                            Result_Bitmap.SetPixel(i, j, col);
                        }
                    }
                    // The person branch has already coloured the ROI, so the plain loop below is
                    // skipped.
                    return;
                }
                // Without person detection every pixel in the ROI is coloured, with no masking and
                // no distance weighting.
                for (int j = ROIrect.Y; j < ROIrect.Y + ROIrect.Height; j++)
                {
                    if (j < 0 || j >= Height_Working)
                    {
                        continue;
                    }
                    for (int i = ROIrect.X; i < ROIrect.X + ROIrect.Width; i++)
                    {
                        if (i < 0 || i >= Width_Working)
                        {
                            continue;
                        }
                        double value = Result_Array[i + j * Width_Working];

                        r = value * r0;
                        g = value * g0;
                        b = value * b0;
                        if (r > 255)
                        {
                            r = 255;
                        }
                        if (g > 255)
                        {
                            g = 255;
                        }
                        if (b > 255)
                        {
                            b = 255;
                        }
                        Color col = Color.FromArgb(255, (int)Math.Max(0, r), (int)Math.Max(0, g), (int)Math.Max(0, b));
                        // The overlay has the working size and i and j were bounded to it above,
                        // so SetPixel writes the matching pixel.
                        Result_Bitmap.SetPixel(i, j, col);
                    }
                }
            }
        }
        //---------------------------------------------------------------
        private void ShowEntireResult()
        {
            // Recolours the whole working frame from Result_Array without recomputing features, so
            // slider changes show at once.
            Rectangle ROIrect = new Rectangle(0, 0, Width_Working, Height_Working);
            Interpret_Result(ROIrect);
            pictureBox_Image1.Invalidate();
            pictureBox_Image1.Refresh();
        }

        //---------------------------------------------------------------// button: Save Result
        private void button_SaveResult_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Needs a shown frame, because the saved image is that frame with the overlay on it.
            if (ImageStatus < IMAGE_STATUS.IMG_LOADED || pictureBox_Image1.Image == null)
            {
                MessageBox.Show("There is no image / result to save.", "Warning");
                return;
            }
            SaveFileDialog resultsFileDialog = new SaveFileDialog();

            resultsFileDialog.Filter = "jpeg images (*.jpg, *.jpeg)|*.jpg;*.jpeg|bitmap images(*.bmp) | *.bmp|png images (*.png)|*.png|tiff images (*.tif, *.tiff)|*.tif;*.tiff|All files (*.*)|*.*";
            resultsFileDialog.FilterIndex = 1;

            if (resultsFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            bSaving = true;
            // Drawing goes onto a copy, so the displayed bitmap is left as it is.
            Bitmap tmpBitmap =(Bitmap) pictureBox_Image1.Image.Clone();

            using (Graphics g = Graphics.FromImage(tmpBitmap))
            {
                // The overlay is fitted to the copy's own size, and because bSaving is set the ROI
                // border is left out.
                PaintAddOnsOverImage(g, tmpBitmap.Width, tmpBitmap.Height);
            }
            // The file's extension chooses the encoding; any other extension gets png.
            string ext = Path.GetExtension(resultsFileDialog.FileName).ToLower();
            ImageFormat format = (ext == ".jpg" || ext == ".jpeg") ? ImageFormat.Jpeg : (ext == ".bmp") ? ImageFormat.Bmp : (ext == ".tif" || ext == ".tiff") ? ImageFormat.Tiff : ImageFormat.Png;
            tmpBitmap.Save(resultsFileDialog.FileName, format);
            tmpBitmap.Dispose();
            bSaving = false;
        }
        //---------------------------------------------------------------// button: EXIT
        private void button_Exit_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Playback is stopped and the images released before the temporary frame files are
            // deleted and the form closes.
            if (bMovieActivated)
            {
                timer_movie.Stop();
            }
            pictureBox_Image1.Image = null;
            if (Current_bitmap != null)
            {
                Current_bitmap.Dispose();
                Current_bitmap = null;
            }
            if (Result_Bitmap != null)
            {
                Result_Bitmap.Dispose();
                Result_Bitmap = null;
            }
            DestroyTmpImageFiles();

            Close();
        }
        //---------------------------------------------------------------// paint the image
        private void pictureBox_Image1_Paint(object sender, PaintEventArgs e)
        {
            // Overlays are painted after the PictureBox has drawn the frame, and only once frames
            // are loaded.
            if (ImageStatus >= IMAGE_STATUS.IMG_LOADED)
            {
                PaintAddOnsOverImage(e.Graphics, pictureBox_Image1.Width, pictureBox_Image1.Height);
            }
        }
        //---------------------------------------------------------------//
        private void ShowStatus()
        {
            // Maps the status to the text of the status box.
            switch (ImageStatus)
            {
                case IMAGE_STATUS.IMG_FILENAME_NOT_GIVEN:
                    textBox_Status.Text = "Filename not given";
                    break;
                case IMAGE_STATUS.IMG_FILENAME_GIVEN:
                    textBox_Status.Text = "Filename given";
                    break;
                case IMAGE_STATUS.IMG_LOADED:
                    textBox_Status.Text = "Image file loaded";
                    break;
                case IMAGE_STATUS.IMG_PREPROCESSED:
                    textBox_Status.Text = "Image preprocessed";
                    break;
                case IMAGE_STATUS.IMG_PROCESSED:
                    textBox_Status.Text = "Image processed";
                    break;
            }
        }
        //---------------------------------------------------------------//
        private void ShowInputImageSize()
        {
            string str;
            // Unknown values, a frame count below 1 or sizes of -1, show as empty text.
            str = (NumberOfFrames < 1) ? "" : Convert.ToString(NumberOfFrames);
            textBox_NumberOfFrames.Text = str;
            if (bImageIsAcceptable && Width_Original != -1)
            {
                str = "( " + Convert.ToString(Width_Original) + ", " + Convert.ToString(Height_Original) + " ) ";
            }
            else
            {
                str = "";
            }
            textBox_OriginalFrameSize.Text = str;
            if (bImageIsAcceptable && Width_Working != -1)
            {
                str = "( " + Convert.ToString(Width_Working) + ", " + Convert.ToString(Height_Working) + " ) ";
            }
            else
            {
                str = "";
            }
            textBox_Working_Size.Text = str;
        }
        //---------------------------------------------------------------
        public void SetFrameControls()
        {
            textBox_FirstFrame.Text =   (FirstFrame == -1) ? "" : Convert.ToString(FirstFrame);
            textBox_LastFrame.Text =    (LastFrame == -1) ? "" : Convert.ToString(LastFrame);
            textBox_CurrentFrame.Text = (CurrentFrame == -1) ? "" : Convert.ToString(CurrentFrame);
            // With no frames the slider collapses to the range 0..0.
            if (NumberOfLoadedFrames < 1)
            {
                trackBar_Frames.Value = 0;
                trackBar_Frames.Maximum = 0;
            }
            else
            {
                // Maximum is set before Value, because TrackBar refuses a Value outside its range.
                if (trackBar_Frames.Maximum != NumberOfLoadedFrames - 1)
                {
                    trackBar_Frames.Maximum = NumberOfLoadedFrames - 1;
                }
                if (CurrentFrame != -1 && trackBar_Frames.Value != CurrentFrame)
                {
                    trackBar_Frames.Value = CurrentFrame;
                }
            }
            // Also updates the interval boxes and repaints the interval strip.
            ShowFirstLastframeIndex();
        }
        //--------------------------------------------------------------- 
        public void ShowFirstLastframeIndex()
        {
            string str;

            str = (FirstFrame == -1) ? "" : Convert.ToString(FirstFrame);
            textBox_FirstFrame.Text = str;
            str = (LastFrame == -1) ? "" : Convert.ToString(LastFrame);
            textBox_LastFrame.Text = str;

            // Refresh paints the strip at once instead of waiting for the message loop.
            pictureBox_FirstLast.Invalidate();
            pictureBox_FirstLast.Refresh();
        }
        //--------------------------------------------------------------- 
        private void trackBar_Blending_Result_Scroll(object sender, EventArgs e)
        {
            // Stores the rate, 0 to 100, and repaints. ShowResultOverlay turns the rate into the
            // overlay's alpha factor.
            int value = trackBar_Blending_Result.Value;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetBlendingRate(value);
            pictureBox_Image1.Invalidate();
        }
        //--------------------------------------------------------------- 
        private void PaintAddOnsOverImage(System.Drawing.Graphics g, int output_width, int output_height)
        {
            // Without a shown frame there is nothing to decorate.
            if (pictureBox_Image1.Image == null)
            {
                return;
            }
            if (Result_Bitmap != null)
            {
                ShowResultOverlay(g, output_width, output_height);
            }
            if (!bSaving)
            {
                // The ROI border is shown in subwindow mode, or during entire-frame processing
                // where it marks the current tile.
                if (radioButton_Process_Subwindow.Checked || (radioButton_Process_EntireFrame.Checked && bProcessing))
                {
                    ShowSubWindowBorder(g);
                }
            }
        }
        //--------------------------------------------------------------- 
        public void ShowResultOverlay(System.Drawing.Graphics g, int output_width, int output_height)
        {
            if (Result_Bitmap != null)
            {
                // Slider 50 gives 0.5, which scales the alpha of every overlay pixel.
                float Ratio = trackBar_Blending_Result.Value / 100f;
        	    Size OutputSize = new Size(output_width, output_height);
                Rectangle rDest;                  //  for new image,
                rDest = new Rectangle(Point.Empty, OutputSize);    //  ..created to fit inside the rectDest.
                // Fits the overlay inside the output with its aspect ratio kept and centres it, as
                // the PictureBox's Zoom mode does for the frame. An output of 579 × 514 and an
                // overlay of 480 × 270 give zoom 1.20625 and height 326, drawn at Y = 94 across
                // the full width.
                double Zoom = (double)OutputSize.Width / Result_Bitmap.Width;

                long res = (long)(Result_Bitmap.Height * Zoom + 0.5);
                if (res <= OutputSize.Height)
                {
                    rDest.X = 0;
                    rDest.Y = (OutputSize.Height - (int)res) / 2;
                    rDest.Width = OutputSize.Width;
                    rDest.Height = (int)res;
                }
                else
                {
                    // At full width the overlay would be too tall, so it is fitted to the height
                    // and centred horizontally instead.
                    Zoom = (double)OutputSize.Height / Result_Bitmap.Height;
                    long res2 = (long)(Result_Bitmap.Width * Zoom + 0.5);
                    rDest.X = (OutputSize.Width - (int)res2) / 2;
                    rDest.Y = 0;
                    rDest.Width = (int)res2;
                    rDest.Height = OutputSize.Height;
                }

                ImageAttributes imageAttributes = new ImageAttributes();
                // Identity matrix except for the alpha scale in the fourth row.
                ColorMatrix colorMatrix = new ColorMatrix(
                   new float[][] 
                    {
                        new float[] {1, 0, 0, 0, 0},
                        new float[] {0, 1, 0, 0, 0},
                        new float[] {0, 0, 1, 0, 0},
                        new float[] {0, 0, 0, Ratio, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
                imageAttributes.SetColorMatrix(
                   colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                g.DrawImage(
                //  the actual image, the r that represents the wanted result,
                Result_Bitmap, rDest,
                //  x- and y- coordinates, width and height:
                //  "Part of the source image to use in the destination":
                0, 0, Result_Bitmap.Width, Result_Bitmap.Height,
                GraphicsUnit.Pixel, imageAttributes);
                imageAttributes.Dispose();
            }
        }
        //--------------------------------------------------------------- 
        public void ShowSubWindowBorder(System.Drawing.Graphics g)
        {
            // No border while entire-frame mode is at rest, or while no centre is set.
            if ((radioButton_Process_EntireFrame.Checked && !bProcessing) || (ROI_Centre.X == -1 || ROI_Centre.Y == -1))
            {
                return;
            }

            Point ROI_TL = new Point();
            Point ROI_BR= new Point();
            int ROISize = GetROISize();
            // Corners are computed in image pixels and converted to window coordinates, so the
            // border follows the PictureBox zoom.
            ROI_TL.X = ROI_Centre.X - ROISize / 2;
            ROI_TL.Y = ROI_Centre.Y - ROISize / 2;
            ROI_BR.X = ROI_TL.X + ROISize;
            ROI_BR.Y = ROI_TL.Y + ROISize;
            ROI_TL = ImageToWindow(ROI_TL);
            ROI_BR = ImageToWindow(ROI_BR);

            Pen pen = new Pen(button_ROI_color.BackColor, 3);
            g.CompositingQuality = CompositingQuality.GammaCorrected;
            g.DrawLine(pen, ROI_TL.X, ROI_TL.Y, ROI_BR.X, ROI_TL.Y);
            g.DrawLine(pen, ROI_BR.X, ROI_TL.Y, ROI_BR.X, ROI_BR.Y);
            g.DrawLine(pen, ROI_BR.X, ROI_BR.Y, ROI_TL.X, ROI_BR.Y);
            g.DrawLine(pen, ROI_TL.X, ROI_BR.Y, ROI_TL.X, ROI_TL.Y);

            pen.Dispose();
        }
        //---------------------------------------------------------------
        private void button_ROI_color_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            ColorDialog MyDialog  = new ColorDialog();
                // Keeps the user from selecting a custom color.
                MyDialog.AllowFullOpen = false;
                // Allows the user to get help. (The default is false.)
                MyDialog.ShowHelp = true;
                // Sets the initial color select to the current ROI color.
                MyDialog.Color = button_ROI_color.BackColor;

            // Update the ROI color and store it in the settings.
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                button_ROI_color.BackColor = MyDialog.Color;
                SettingsFile SettingFileObj = new SettingsFile();
                SettingFileObj.SetROIColor(MyDialog.Color);
                pictureBox_Image1.Invalidate();
            }
        }

        private int GetROISize()
        {
             int index = comboBox_ROI_Size.SelectedIndex;
            int ROISize=0;
            // Index n gives 2^(n+3), so 0 gives 8 and 5 gives 256; with no selection the size is
            // 0.
            switch (index)
            {
                case 0: ROISize = 8;
                    break;
                case 1: ROISize = 16;
                    break;
                case 2: ROISize = 32;
                    break;
                case 3: ROISize = 64;
                    break;
                case 4: ROISize = 128;
                    break;
                case 5: ROISize = 256;
                    break;
            }
            return ROISize;
        }
        //---------------------------------------------------------------
        private Point ImageToWindow(Point pos)
        {
            Point ret = new Point();
            ret.X = ret.Y = 0;
            // Without a frame every point maps to (0, 0).
            if (Current_bitmap == null)
	        {
		        return ret;
	        }
            double AspectRatioImage = (double) Current_bitmap.Width/Current_bitmap.Height;
            double AspectRatioWindow = (double) pictureBox_Image1.Width/pictureBox_Image1.Height;
            double Zoom;
            double X0; 
            double Y0; 
            // Same layout as PictureBoxSizeMode.Zoom: an image wider in aspect than the box fills
            // its width and is centred vertically; otherwise it fills the height and is centred
            // horizontally.
            if (AspectRatioImage > AspectRatioWindow)
	        {
                Zoom = (double)  pictureBox_Image1.Width/Current_bitmap.Width;
                X0 = 0;
                Y0 = ( pictureBox_Image1.Height - Zoom * Current_bitmap.Height) /2;
	        }
            else
	        {
		        Zoom = (double)  pictureBox_Image1.Height/Current_bitmap.Height;
                X0 = ( pictureBox_Image1.Width - Zoom * Current_bitmap.Width) /2;
                Y0 = 0;
	        }
            // Adding 0.5 before the cast rounds non-negative results to the nearest pixel.
            ret.X =(int)( X0 + Zoom * pos.X +0.5)  ;
            ret.Y =(int)( Y0 + Zoom * pos.Y +0.5)  ;
            return ret;
        }
        //---------------------------------------------------------------
        private Point WindowToImage(Point pos)
        {
            Point ret = new Point();
            // Inverse of ImageToWindow. Callers check Current_bitmap first, since it is
            // dereferenced here. With a 579 × 514 box and a 480 × 270 frame, zoom is 1.20625 and
            // Y0 ≈ 94.16, so window point (300, 200) maps to image point (249, 88).
            double AspectRatioImage = (double) Current_bitmap.Width /Current_bitmap.Height;
            double AspectRatioWindow = (double) pictureBox_Image1.Width/pictureBox_Image1.Height;
            double Zoom;
            double X0; 
            double Y0; 
            if (AspectRatioImage > AspectRatioWindow)
	        {
		        Zoom = (double)  pictureBox_Image1.Width/Current_bitmap.Width;
                X0 = 0;
                Y0 = ( pictureBox_Image1.Height - Zoom * Current_bitmap.Height) /2;
	        }
            else
	        {
		        Zoom = (double)  pictureBox_Image1.Height/Current_bitmap.Height;
                X0 = ( pictureBox_Image1.Width - Zoom * Current_bitmap.Width) /2;
                Y0 = 0;
	        }
            ret.X =(int)( (pos.X - X0)/ Zoom  +0.5);
            ret.Y =(int)( (pos.Y - Y0)/ Zoom  +0.5);
            return ret;
        }
        //--------------------------------------------------------------- 
        private void pictureBox_Image1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Current_bitmap == null)
            {
                return;
            }
            pos0.X = e.X;
            pos0.Y = e.Y;
            pos = WindowToImage(pos0);
            // Only subwindow mode moves the ROI. The centre may fall outside the image, and
            // processing then skips the pixels beyond the edge.
            if (radioButton_Process_Subwindow.Checked)
            {
                ROI_Centre = pos;
                pictureBox_Image1.Invalidate();
            }
        }
        //---------------------------------------------------------------

        private void pictureBox_Image1_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging with the left button moves the ROI continuously.
            if (Current_bitmap == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            pos0.X = e.X;
            pos0.Y = e.Y;
            pos = WindowToImage(pos0);
            if (radioButton_Process_Subwindow.Checked)
            {
                ROI_Centre = pos;
                pictureBox_Image1.Invalidate();
            }
        }
        //---------------------------------------------------------------
        private void button_ClearResult_Click(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Zeroes the stored values, resets the overlay, then repaints.
            InitResultArrayAndBitmap();
            pictureBox_Image1.Invalidate();
        }
        //---------------------------------------------------------------
        private void timer_process_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped for the duration of one tile and restarts at the end unless
            // the frame is finished or processing was stopped.
            timer_process.Stop();
            if (!bProcessing)
            {
                // stop pressed
                ROI_Centre = ROI_Centre_0;
                pictureBox_Image1.Invalidate();
                this.Cursor = Cursors.Default;
                pictureBox_Image1.Cursor = Cursors.Cross;
                return;
            }

            // ProcessWithinROI works from ROI_Centre, so the tile's centre is put there: tile (64,
            // 0) with side 64 gets centre (96, 32).
            ROI_Centre.X = ROIrect.X + ROIrect.Width / 2;
            ROI_Centre.Y = ROIrect.Y + ROIrect.Height / 2;
            ProcessWithinROI();
            pictureBox_Image1.Invalidate();
            pictureBox_Image1.Refresh();

            //
            //move in processing areas - from the top left corner:
            ROIrect.X += ROIrect.Width;
            // Tiles step right by one side and then wrap to the next row. For width 160 and side
            // 64 the X values are 0, 64 and 128, and the last tile reaches past the edge, where
            // pixels are skipped.
            if (ROIrect.X >= Width_Working)
            {
                ROIrect.X = 0;
                ROIrect.Y += ROIrect.Height;
                // Past the last row the whole frame is done: the user's centre returns and the
                // status becomes processed.
                if (ROIrect.Y >= Height_Working)
                {
                    ROI_Centre = ROI_Centre_0;
                    ImageStatus = IMAGE_STATUS.IMG_PROCESSED;
                    ShowStatus();
                    button_Process.Text = "Process";
                    button_Process.Refresh();
                    this.Cursor = Cursors.Default;
                    pictureBox_Image1.Cursor = Cursors.Cross;
                    bProcessing = false;
                    pictureBox_Image1.Invalidate();
                    pictureBox_Image1.Refresh();
                    return;
                }
            }
            timer_process.Start();
        }

        private void trackBar_Color_R_ValueChanged(object sender, EventArgs e)
        {
            // Saves every display setting, updates the number shown and recolours the whole
            // overlay from the stored values.
            SaveShowParameters();
            textBox_Color_R.Text = Convert.ToString(trackBar_Color_R.Value);
            ShowEntireResult();
        }
        private void trackBar_Color_G_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Color_G.Text = Convert.ToString(trackBar_Color_G.Value);
            ShowEntireResult();
        }
        private void trackBar_Color_B_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Color_B.Text = Convert.ToString(trackBar_Color_B.Value);
            ShowEntireResult();
        }
        /// <summary>
        /// Moving a distance centre only recolours the overlay, because distances are applied in
        /// Interpret_Result and not when features are computed.
        /// </summary>
        private void trackBar_Distance_R_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Distance_R.Text = Convert.ToString(trackBar_Distance_R.Value);
            ShowEntireResult();
        }
        private void trackBar_Distance_G_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Distance_G.Text = Convert.ToString(trackBar_Distance_G.Value);
            ShowEntireResult();
        }
        private void trackBar_Distance_B_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Distance_B.Text = Convert.ToString(trackBar_Distance_B.Value);
            ShowEntireResult();
        }
        /// <summary>
        /// Strength widens or narrows the distance window for all three channels at once.
        /// </summary>
        private void trackBar_Strength_ValueChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            textBox_Strength.Text = Convert.ToString(trackBar_Strength.Value);
            ShowEntireResult();
        }

        private void checkBox_Distance_R_CheckedChanged(object sender, EventArgs e)
        {
            // Turning a channel's distance weighting on or off recolours the overlay at once.
            SaveShowParameters();
            ShowEntireResult();
        }
        private void checkBox_Distance_G_CheckedChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            ShowEntireResult();
        }
        private void checkBox_Distance_B_CheckedChanged(object sender, EventArgs e)
        {
            SaveShowParameters();
            ShowEntireResult();
        }

        private void SaveShowParameters()
        {
             // Skipped during the constructor, when the values come from the settings file itself.
             if (bLoading)
            {
                return;
            }
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetColorR(trackBar_Color_R.Value);
            SettingFileObj.SetColorG(trackBar_Color_G.Value);
            SettingFileObj.SetColorB(trackBar_Color_B.Value);
            SettingFileObj.SetDistanceR(trackBar_Distance_R.Value);
            SettingFileObj.SetDistanceG(trackBar_Distance_G.Value);
            SettingFileObj.SetDistanceB(trackBar_Distance_B.Value);
            SettingFileObj.SetStrength(trackBar_Strength.Value);
            SettingFileObj.SetDistanceUsedR(checkBox_Distance_R.Checked);
            SettingFileObj.SetDistanceUsedG(checkBox_Distance_G.Checked);
            SettingFileObj.SetDistanceUsedB(checkBox_Distance_B.Checked);
        }
        //---------------------------------------------------------------
        private void comboBox_Features_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bProcessing)
            {
                return;
            }
            // Stores the chosen feature, which the next Process run then uses.
            int index = comboBox_Features.SelectedIndex;
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetSelectedFeature(index);
            UpdatefeatureGUI();
        }
        //---------------------------------------------------------------
        private void UpdatefeatureGUI()
        {
            // Changing Minimum, Maximum and Value raises ValueChanged, and the flag keeps that
            // handler from saving these intermediate values over the stored parameter.
            bFeatureChanging = true;
            int index = comboBox_Features.SelectedIndex;
            SettingsFile SettingFileObj = new SettingsFile();
            // Features with an empty title hide the parameter control.
            label_parameter_1.Visible = Param_1_title[index] != "";
            label_parameter_1.Text = Param_1_title[index];
            numericUpDown_parameter_1.Visible = Param_1_title[index] != "";
            numericUpDown_parameter_1.Minimum = Param_1_min[index];
            numericUpDown_parameter_1.Maximum = Param_1_max[index];
            // The stored parameter is raised to at least the minimum, so a stored 0 becomes 1 for
            // features 6 to 8.
            numericUpDown_parameter_1.Value = Math.Max(SettingFileObj.GetFeatureParam(index, 1), numericUpDown_parameter_1.Minimum);
            bFeatureChanging = false;
        }
        //---------------------------------------------------------------
        private void numericUpDown_parameter_1_ValueChanged(object sender, EventArgs e)
        {
            if (bFeatureChanging)
            {
                return;
            }
            int index = comboBox_Features.SelectedIndex;
            SettingsFile SettingFileObj = new SettingsFile();
            // Saved under the feature index, so each feature keeps its own parameter.
            int value = Convert.ToInt16(numericUpDown_parameter_1.Value);
            SettingFileObj.SetFeatureParam(index, 1, value);
        }
        //---------------------------------------------------------------
        private void numericUpDown_kernelsize_ValueChanged(object sender, EventArgs e)
        {
            // The size is only stored here; Smooth Result reads the control directly.
            int kernelsize = Convert.ToInt16(numericUpDown_kernelsize.Value);
            SettingsFile SettingFileObj = new SettingsFile();
            SettingFileObj.SetKernelSize(kernelsize);
        }
        //---------------------------------------------------------------
        private void button_SmoothResult_Click(object sender, EventArgs e)
        {
            // An empty Working_Array means nothing has been processed since start, and an empty
            // Result_Array that the frames were dropped; either way there is nothing to smooth.
            if (Working_Array.Length == 0 || Result_Array.Length == 0)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            ImageProcessing IP = new ImageProcessing();
            int kernelsize = Convert.ToInt16(numericUpDown_kernelsize.Value);
            // Smooths the values in Result_Array with the chosen kernel size (1 to 30), then
            // recolours the whole overlay. A further click smooths the already smoothed values.
            IP.SmoothArray(Result_Array, Width_Working, Height_Working, kernelsize);
            this.Cursor = Cursors.Default;
            ShowEntireResult();
        }
        //---------------------------------------------------------------
        private void checkBox_SaveDiag_Click(object sender, EventArgs e)
        {

        }
    }
}
