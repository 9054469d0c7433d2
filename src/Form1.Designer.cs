namespace AuraCapturer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_Process = new System.Windows.Forms.Button();
            this.pictureBox_Image1 = new System.Windows.Forms.PictureBox();
            this.numericUpDown_RatioOfDiminish = new System.Windows.Forms.NumericUpDown();
            this.textBox_Working_Size = new System.Windows.Forms.TextBox();
            this.label_Working_Size = new System.Windows.Forms.Label();
            this.label_Ratio = new System.Windows.Forms.Label();
            this.button_SaveResult = new System.Windows.Forms.Button();
            this.trackBar_Blending_Result = new System.Windows.Forms.TrackBar();
            this.groupBox_Input_Series = new System.Windows.Forms.GroupBox();
            this.button_Load_ImageFile = new System.Windows.Forms.Button();
            this.label_FileName = new System.Windows.Forms.Label();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.textBox_OriginalFrameSize = new System.Windows.Forms.TextBox();
            this.label_OriginalFrameSize = new System.Windows.Forms.Label();
            this.textBox_NumberOfFrames = new System.Windows.Forms.TextBox();
            this.label_NumberOfFrames = new System.Windows.Forms.Label();
            this.button_Clear_ImageFile = new System.Windows.Forms.Button();
            this.button_Browse_ImageFile = new System.Windows.Forms.Button();
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.textBox_Status = new System.Windows.Forms.TextBox();
            this.groupBox_Frames = new System.Windows.Forms.GroupBox();
            this.pictureBox_FirstLast = new System.Windows.Forms.PictureBox();
            this.label_CurrentFrame = new System.Windows.Forms.Label();
            this.textBox_CurrentFrame = new System.Windows.Forms.TextBox();
            this.button_LastFrame = new System.Windows.Forms.Button();
            this.button_NextFrame = new System.Windows.Forms.Button();
            this.button_PrevFrame = new System.Windows.Forms.Button();
            this.button_FirstFrame = new System.Windows.Forms.Button();
            this.button_PlayStop = new System.Windows.Forms.Button();
            this.groupBox_Processed_Interval = new System.Windows.Forms.GroupBox();
            this.textBox_LastFrame = new System.Windows.Forms.TextBox();
            this.textBox_FirstFrame = new System.Windows.Forms.TextBox();
            this.button_SetLastFrame = new System.Windows.Forms.Button();
            this.button_SetFirstFrame = new System.Windows.Forms.Button();
            this.trackBar_Frames = new System.Windows.Forms.TrackBar();
            this.timer_movie = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Options = new System.Windows.Forms.GroupBox();
            this.button_DetectPerson = new System.Windows.Forms.Button();
            this.groupBox_ROI = new System.Windows.Forms.GroupBox();
            this.button_ROI_color = new System.Windows.Forms.Button();
            this.comboBox_ROI_Size = new System.Windows.Forms.ComboBox();
            this.radioButton_Process_Subwindow = new System.Windows.Forms.RadioButton();
            this.radioButton_Process_EntireFrame = new System.Windows.Forms.RadioButton();
            this.checkBox_DetectPerson = new System.Windows.Forms.CheckBox();
            this.button_ClearResult = new System.Windows.Forms.Button();
            this.timer_process = new System.Windows.Forms.Timer(this.components);
            this.tabControl_Theme = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox_Strength = new System.Windows.Forms.TextBox();
            this.trackBar_Strength = new System.Windows.Forms.TrackBar();
            this.groupBox_Distance = new System.Windows.Forms.GroupBox();
            this.checkBox_Distance_B = new System.Windows.Forms.CheckBox();
            this.checkBox_Distance_G = new System.Windows.Forms.CheckBox();
            this.checkBox_Distance_R = new System.Windows.Forms.CheckBox();
            this.textBox_Distance_B = new System.Windows.Forms.TextBox();
            this.textBox_Distance_G = new System.Windows.Forms.TextBox();
            this.textBox_Distance_R = new System.Windows.Forms.TextBox();
            this.trackBar_Distance_B = new System.Windows.Forms.TrackBar();
            this.trackBar_Distance_G = new System.Windows.Forms.TrackBar();
            this.trackBar_Distance_R = new System.Windows.Forms.TrackBar();
            this.groupBox_Color = new System.Windows.Forms.GroupBox();
            this.textBox_Color_B = new System.Windows.Forms.TextBox();
            this.textBox_Color_G = new System.Windows.Forms.TextBox();
            this.textBox_Color_R = new System.Windows.Forms.TextBox();
            this.trackBar_Color_B = new System.Windows.Forms.TrackBar();
            this.trackBar_Color_G = new System.Windows.Forms.TrackBar();
            this.trackBar_Color_R = new System.Windows.Forms.TrackBar();
            this.label_Strength = new System.Windows.Forms.Label();
            this.label_ShowPage_Title = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox_SaveDiag = new System.Windows.Forms.GroupBox();
            this.label_SaveDiag2 = new System.Windows.Forms.Label();
            this.label_SaveDiag1 = new System.Windows.Forms.Label();
            this.checkBox_SaveDiag = new System.Windows.Forms.CheckBox();
            this.label_parameter_1 = new System.Windows.Forms.Label();
            this.numericUpDown_parameter_1 = new System.Windows.Forms.NumericUpDown();
            this.label_SelectedFeature = new System.Windows.Forms.Label();
            this.comboBox_Features = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox_Smoothing = new System.Windows.Forms.GroupBox();
            this.numericUpDown_kernelsize = new System.Windows.Forms.NumericUpDown();
            this.label_kernelsize = new System.Windows.Forms.Label();
            this.button_SmoothResult = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RatioOfDiminish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Blending_Result)).BeginInit();
            this.groupBox_Input_Series.SuspendLayout();
            this.groupBox_Status.SuspendLayout();
            this.groupBox_Frames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirstLast)).BeginInit();
            this.groupBox_Processed_Interval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Frames)).BeginInit();
            this.groupBox_Options.SuspendLayout();
            this.groupBox_ROI.SuspendLayout();
            this.tabControl_Theme.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Strength)).BeginInit();
            this.groupBox_Distance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_R)).BeginInit();
            this.groupBox_Color.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_R)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox_SaveDiag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_parameter_1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox_Smoothing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kernelsize)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.Location = new System.Drawing.Point(888, 618);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(54, 28);
            this.button_Exit.TabIndex = 1;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_Process
            // 
            this.button_Process.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Process.BackColor = System.Drawing.Color.PaleGreen;
            this.button_Process.Location = new System.Drawing.Point(659, 618);
            this.button_Process.Name = "button_Process";
            this.button_Process.Size = new System.Drawing.Size(62, 28);
            this.button_Process.TabIndex = 38;
            this.button_Process.Text = " Process";
            this.button_Process.UseVisualStyleBackColor = false;
            this.button_Process.Click += new System.EventHandler(this.button_Process_Click);
            // 
            // pictureBox_Image1
            // 
            this.pictureBox_Image1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Image1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Image1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBox_Image1.Location = new System.Drawing.Point(363, 95);
            this.pictureBox_Image1.Name = "pictureBox_Image1";
            this.pictureBox_Image1.Size = new System.Drawing.Size(579, 514);
            this.pictureBox_Image1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Image1.TabIndex = 39;
            this.pictureBox_Image1.TabStop = false;
            this.pictureBox_Image1.WaitOnLoad = true;
            this.pictureBox_Image1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Image1_Paint);
            this.pictureBox_Image1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Image1_MouseClick);
            this.pictureBox_Image1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Image1_MouseMove);
            // 
            // numericUpDown_RatioOfDiminish
            // 
            this.numericUpDown_RatioOfDiminish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RatioOfDiminish.Location = new System.Drawing.Point(466, 46);
            this.numericUpDown_RatioOfDiminish.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_RatioOfDiminish.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RatioOfDiminish.Name = "numericUpDown_RatioOfDiminish";
            this.numericUpDown_RatioOfDiminish.Size = new System.Drawing.Size(44, 20);
            this.numericUpDown_RatioOfDiminish.TabIndex = 40;
            this.numericUpDown_RatioOfDiminish.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_RatioOfDiminish.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_RatioOfDiminish.ValueChanged += new System.EventHandler(this.numericUpDown_RatioOfDiminish_ValueChanged);
            // 
            // textBox_Working_Size
            // 
            this.textBox_Working_Size.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Working_Size.Enabled = false;
            this.textBox_Working_Size.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Working_Size.Location = new System.Drawing.Point(640, 48);
            this.textBox_Working_Size.Name = "textBox_Working_Size";
            this.textBox_Working_Size.Size = new System.Drawing.Size(98, 20);
            this.textBox_Working_Size.TabIndex = 49;
            this.textBox_Working_Size.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Working_Size
            // 
            this.label_Working_Size.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Working_Size.AutoSize = true;
            this.label_Working_Size.Location = new System.Drawing.Point(535, 50);
            this.label_Working_Size.Name = "label_Working_Size";
            this.label_Working_Size.Size = new System.Drawing.Size(105, 13);
            this.label_Working_Size.TabIndex = 43;
            this.label_Working_Size.Text = "Working Frame Size:";
            // 
            // label_Ratio
            // 
            this.label_Ratio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Ratio.AutoSize = true;
            this.label_Ratio.Location = new System.Drawing.Point(413, 50);
            this.label_Ratio.Name = "label_Ratio";
            this.label_Ratio.Size = new System.Drawing.Size(52, 13);
            this.label_Ratio.TabIndex = 42;
            this.label_Ratio.Text = "Ratio:  1/";
            // 
            // button_SaveResult
            // 
            this.button_SaveResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveResult.Location = new System.Drawing.Point(811, 618);
            this.button_SaveResult.Name = "button_SaveResult";
            this.button_SaveResult.Size = new System.Drawing.Size(74, 28);
            this.button_SaveResult.TabIndex = 43;
            this.button_SaveResult.Text = "Save Result";
            this.button_SaveResult.UseVisualStyleBackColor = true;
            this.button_SaveResult.Click += new System.EventHandler(this.button_SaveResult_Click);
            // 
            // trackBar_Blending_Result
            // 
            this.trackBar_Blending_Result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_Blending_Result.Location = new System.Drawing.Point(363, 616);
            this.trackBar_Blending_Result.Maximum = 100;
            this.trackBar_Blending_Result.Name = "trackBar_Blending_Result";
            this.trackBar_Blending_Result.Size = new System.Drawing.Size(222, 45);
            this.trackBar_Blending_Result.TabIndex = 44;
            this.trackBar_Blending_Result.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Blending_Result.Value = 50;
            this.trackBar_Blending_Result.Scroll += new System.EventHandler(this.trackBar_Blending_Result_Scroll);
            // 
            // groupBox_Input_Series
            // 
            this.groupBox_Input_Series.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Input_Series.Controls.Add(this.button_Load_ImageFile);
            this.groupBox_Input_Series.Controls.Add(this.label_FileName);
            this.groupBox_Input_Series.Controls.Add(this.textBox_FileName);
            this.groupBox_Input_Series.Controls.Add(this.textBox_Working_Size);
            this.groupBox_Input_Series.Controls.Add(this.textBox_OriginalFrameSize);
            this.groupBox_Input_Series.Controls.Add(this.label_Working_Size);
            this.groupBox_Input_Series.Controls.Add(this.label_OriginalFrameSize);
            this.groupBox_Input_Series.Controls.Add(this.label_Ratio);
            this.groupBox_Input_Series.Controls.Add(this.numericUpDown_RatioOfDiminish);
            this.groupBox_Input_Series.Controls.Add(this.textBox_NumberOfFrames);
            this.groupBox_Input_Series.Controls.Add(this.label_NumberOfFrames);
            this.groupBox_Input_Series.Controls.Add(this.button_Clear_ImageFile);
            this.groupBox_Input_Series.Controls.Add(this.button_Browse_ImageFile);
            this.groupBox_Input_Series.Location = new System.Drawing.Point(15, 12);
            this.groupBox_Input_Series.Name = "groupBox_Input_Series";
            this.groupBox_Input_Series.Size = new System.Drawing.Size(800, 77);
            this.groupBox_Input_Series.TabIndex = 45;
            this.groupBox_Input_Series.TabStop = false;
            this.groupBox_Input_Series.Text = "Input (series of frames)";
            // 
            // button_Load_ImageFile
            // 
            this.button_Load_ImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Load_ImageFile.Location = new System.Drawing.Point(744, 19);
            this.button_Load_ImageFile.Name = "button_Load_ImageFile";
            this.button_Load_ImageFile.Size = new System.Drawing.Size(50, 22);
            this.button_Load_ImageFile.TabIndex = 61;
            this.button_Load_ImageFile.Text = "Load";
            this.button_Load_ImageFile.UseVisualStyleBackColor = true;
            this.button_Load_ImageFile.Click += new System.EventHandler(this.button_Load_ImageFile_Click);
            // 
            // label_FileName
            // 
            this.label_FileName.AutoSize = true;
            this.label_FileName.Location = new System.Drawing.Point(6, 23);
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.Size = new System.Drawing.Size(57, 13);
            this.label_FileName.TabIndex = 0;
            this.label_FileName.Text = "File Name:";
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FileName.Location = new System.Drawing.Point(69, 22);
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.Size = new System.Drawing.Size(613, 20);
            this.textBox_FileName.TabIndex = 52;
            this.textBox_FileName.TextChanged += new System.EventHandler(this.textBox_FileName_TextChanged);
            // 
            // textBox_OriginalFrameSize
            // 
            this.textBox_OriginalFrameSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_OriginalFrameSize.Enabled = false;
            this.textBox_OriginalFrameSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OriginalFrameSize.Location = new System.Drawing.Point(293, 48);
            this.textBox_OriginalFrameSize.Name = "textBox_OriginalFrameSize";
            this.textBox_OriginalFrameSize.Size = new System.Drawing.Size(98, 20);
            this.textBox_OriginalFrameSize.TabIndex = 60;
            this.textBox_OriginalFrameSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_OriginalFrameSize
            // 
            this.label_OriginalFrameSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_OriginalFrameSize.AutoSize = true;
            this.label_OriginalFrameSize.Location = new System.Drawing.Point(194, 51);
            this.label_OriginalFrameSize.Name = "label_OriginalFrameSize";
            this.label_OriginalFrameSize.Size = new System.Drawing.Size(100, 13);
            this.label_OriginalFrameSize.TabIndex = 59;
            this.label_OriginalFrameSize.Text = "Original Frame Size:";
            // 
            // textBox_NumberOfFrames
            // 
            this.textBox_NumberOfFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_NumberOfFrames.Enabled = false;
            this.textBox_NumberOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_NumberOfFrames.Location = new System.Drawing.Point(104, 46);
            this.textBox_NumberOfFrames.Name = "textBox_NumberOfFrames";
            this.textBox_NumberOfFrames.Size = new System.Drawing.Size(60, 20);
            this.textBox_NumberOfFrames.TabIndex = 58;
            this.textBox_NumberOfFrames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_NumberOfFrames
            // 
            this.label_NumberOfFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_NumberOfFrames.AutoSize = true;
            this.label_NumberOfFrames.Location = new System.Drawing.Point(7, 49);
            this.label_NumberOfFrames.Name = "label_NumberOfFrames";
            this.label_NumberOfFrames.Size = new System.Drawing.Size(96, 13);
            this.label_NumberOfFrames.TabIndex = 57;
            this.label_NumberOfFrames.Text = "Number of Frames:";
            // 
            // button_Clear_ImageFile
            // 
            this.button_Clear_ImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear_ImageFile.Location = new System.Drawing.Point(744, 46);
            this.button_Clear_ImageFile.Name = "button_Clear_ImageFile";
            this.button_Clear_ImageFile.Size = new System.Drawing.Size(50, 22);
            this.button_Clear_ImageFile.TabIndex = 56;
            this.button_Clear_ImageFile.Text = "Clear";
            this.button_Clear_ImageFile.UseVisualStyleBackColor = true;
            this.button_Clear_ImageFile.Click += new System.EventHandler(this.button_Clear_ImageFile_Click);
            // 
            // button_Browse_ImageFile
            // 
            this.button_Browse_ImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Browse_ImageFile.Location = new System.Drawing.Point(688, 19);
            this.button_Browse_ImageFile.Name = "button_Browse_ImageFile";
            this.button_Browse_ImageFile.Size = new System.Drawing.Size(50, 22);
            this.button_Browse_ImageFile.TabIndex = 54;
            this.button_Browse_ImageFile.Text = "Browse";
            this.button_Browse_ImageFile.UseVisualStyleBackColor = true;
            this.button_Browse_ImageFile.Click += new System.EventHandler(this.button_Browse_ImageFile_Click);
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Status.Controls.Add(this.textBox_Status);
            this.groupBox_Status.Location = new System.Drawing.Point(821, 12);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Size = new System.Drawing.Size(124, 77);
            this.groupBox_Status.TabIndex = 46;
            this.groupBox_Status.TabStop = false;
            this.groupBox_Status.Text = "Status";
            // 
            // textBox_Status
            // 
            this.textBox_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Status.BackColor = System.Drawing.Color.Khaki;
            this.textBox_Status.Enabled = false;
            this.textBox_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Status.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_Status.Location = new System.Drawing.Point(6, 21);
            this.textBox_Status.Multiline = true;
            this.textBox_Status.Name = "textBox_Status";
            this.textBox_Status.Size = new System.Drawing.Size(110, 40);
            this.textBox_Status.TabIndex = 59;
            this.textBox_Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_Frames
            // 
            this.groupBox_Frames.Controls.Add(this.pictureBox_FirstLast);
            this.groupBox_Frames.Controls.Add(this.label_CurrentFrame);
            this.groupBox_Frames.Controls.Add(this.textBox_CurrentFrame);
            this.groupBox_Frames.Controls.Add(this.button_LastFrame);
            this.groupBox_Frames.Controls.Add(this.button_NextFrame);
            this.groupBox_Frames.Controls.Add(this.button_PrevFrame);
            this.groupBox_Frames.Controls.Add(this.button_FirstFrame);
            this.groupBox_Frames.Controls.Add(this.button_PlayStop);
            this.groupBox_Frames.Controls.Add(this.groupBox_Processed_Interval);
            this.groupBox_Frames.Controls.Add(this.trackBar_Frames);
            this.groupBox_Frames.Location = new System.Drawing.Point(15, 479);
            this.groupBox_Frames.Name = "groupBox_Frames";
            this.groupBox_Frames.Size = new System.Drawing.Size(342, 164);
            this.groupBox_Frames.TabIndex = 47;
            this.groupBox_Frames.TabStop = false;
            this.groupBox_Frames.Text = "Frames";
            // 
            // pictureBox_FirstLast
            // 
            this.pictureBox_FirstLast.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBox_FirstLast.Location = new System.Drawing.Point(19, 69);
            this.pictureBox_FirstLast.Name = "pictureBox_FirstLast";
            this.pictureBox_FirstLast.Size = new System.Drawing.Size(306, 15);
            this.pictureBox_FirstLast.TabIndex = 48;
            this.pictureBox_FirstLast.TabStop = false;
            this.pictureBox_FirstLast.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_FirstLast_Paint);
            // 
            // label_CurrentFrame
            // 
            this.label_CurrentFrame.AutoSize = true;
            this.label_CurrentFrame.Location = new System.Drawing.Point(212, 136);
            this.label_CurrentFrame.Name = "label_CurrentFrame";
            this.label_CurrentFrame.Size = new System.Drawing.Size(76, 13);
            this.label_CurrentFrame.TabIndex = 62;
            this.label_CurrentFrame.Text = "Current Frame:";
            // 
            // textBox_CurrentFrame
            // 
            this.textBox_CurrentFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_CurrentFrame.Enabled = false;
            this.textBox_CurrentFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_CurrentFrame.Location = new System.Drawing.Point(289, 132);
            this.textBox_CurrentFrame.Name = "textBox_CurrentFrame";
            this.textBox_CurrentFrame.Size = new System.Drawing.Size(47, 20);
            this.textBox_CurrentFrame.TabIndex = 61;
            this.textBox_CurrentFrame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_LastFrame
            // 
            this.button_LastFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LastFrame.Location = new System.Drawing.Point(172, 127);
            this.button_LastFrame.Name = "button_LastFrame";
            this.button_LastFrame.Size = new System.Drawing.Size(35, 31);
            this.button_LastFrame.TabIndex = 51;
            this.button_LastFrame.Text = ">|";
            this.button_LastFrame.UseVisualStyleBackColor = true;
            this.button_LastFrame.Click += new System.EventHandler(this.button_LastFrame_Click);
            // 
            // button_NextFrame
            // 
            this.button_NextFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_NextFrame.Location = new System.Drawing.Point(138, 127);
            this.button_NextFrame.Name = "button_NextFrame";
            this.button_NextFrame.Size = new System.Drawing.Size(35, 31);
            this.button_NextFrame.TabIndex = 50;
            this.button_NextFrame.Text = ">";
            this.button_NextFrame.UseVisualStyleBackColor = true;
            this.button_NextFrame.Click += new System.EventHandler(this.button_NextFrame_Click);
            // 
            // button_PrevFrame
            // 
            this.button_PrevFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_PrevFrame.Location = new System.Drawing.Point(104, 127);
            this.button_PrevFrame.Name = "button_PrevFrame";
            this.button_PrevFrame.Size = new System.Drawing.Size(35, 31);
            this.button_PrevFrame.TabIndex = 49;
            this.button_PrevFrame.Text = "<";
            this.button_PrevFrame.UseVisualStyleBackColor = true;
            this.button_PrevFrame.Click += new System.EventHandler(this.button_PrevFrame_Click);
            // 
            // button_FirstFrame
            // 
            this.button_FirstFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_FirstFrame.Location = new System.Drawing.Point(69, 127);
            this.button_FirstFrame.Name = "button_FirstFrame";
            this.button_FirstFrame.Size = new System.Drawing.Size(35, 31);
            this.button_FirstFrame.TabIndex = 48;
            this.button_FirstFrame.Text = "|<";
            this.button_FirstFrame.UseVisualStyleBackColor = true;
            this.button_FirstFrame.Click += new System.EventHandler(this.button_FirstFrame_Click);
            // 
            // button_PlayStop
            // 
            this.button_PlayStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_PlayStop.Location = new System.Drawing.Point(10, 127);
            this.button_PlayStop.Name = "button_PlayStop";
            this.button_PlayStop.Size = new System.Drawing.Size(60, 31);
            this.button_PlayStop.TabIndex = 47;
            this.button_PlayStop.Text = "Play";
            this.button_PlayStop.UseVisualStyleBackColor = true;
            this.button_PlayStop.Click += new System.EventHandler(this.button_PlayStop_Click);
            // 
            // groupBox_Processed_Interval
            // 
            this.groupBox_Processed_Interval.Controls.Add(this.textBox_LastFrame);
            this.groupBox_Processed_Interval.Controls.Add(this.textBox_FirstFrame);
            this.groupBox_Processed_Interval.Controls.Add(this.button_SetLastFrame);
            this.groupBox_Processed_Interval.Controls.Add(this.button_SetFirstFrame);
            this.groupBox_Processed_Interval.Location = new System.Drawing.Point(10, 19);
            this.groupBox_Processed_Interval.Name = "groupBox_Processed_Interval";
            this.groupBox_Processed_Interval.Size = new System.Drawing.Size(326, 51);
            this.groupBox_Processed_Interval.TabIndex = 46;
            this.groupBox_Processed_Interval.TabStop = false;
            this.groupBox_Processed_Interval.Text = "Processed Interval";
            // 
            // textBox_LastFrame
            // 
            this.textBox_LastFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_LastFrame.Enabled = false;
            this.textBox_LastFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_LastFrame.Location = new System.Drawing.Point(263, 21);
            this.textBox_LastFrame.Name = "textBox_LastFrame";
            this.textBox_LastFrame.Size = new System.Drawing.Size(47, 20);
            this.textBox_LastFrame.TabIndex = 60;
            this.textBox_LastFrame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_FirstFrame
            // 
            this.textBox_FirstFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_FirstFrame.Enabled = false;
            this.textBox_FirstFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FirstFrame.Location = new System.Drawing.Point(110, 21);
            this.textBox_FirstFrame.Name = "textBox_FirstFrame";
            this.textBox_FirstFrame.Size = new System.Drawing.Size(47, 20);
            this.textBox_FirstFrame.TabIndex = 59;
            this.textBox_FirstFrame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_SetLastFrame
            // 
            this.button_SetLastFrame.Location = new System.Drawing.Point(167, 19);
            this.button_SetLastFrame.Name = "button_SetLastFrame";
            this.button_SetLastFrame.Size = new System.Drawing.Size(94, 23);
            this.button_SetLastFrame.TabIndex = 1;
            this.button_SetLastFrame.Text = "Set Last Frame";
            this.button_SetLastFrame.UseVisualStyleBackColor = true;
            this.button_SetLastFrame.Click += new System.EventHandler(this.button_SetLastFrame_Click);
            // 
            // button_SetFirstFrame
            // 
            this.button_SetFirstFrame.Location = new System.Drawing.Point(12, 19);
            this.button_SetFirstFrame.Name = "button_SetFirstFrame";
            this.button_SetFirstFrame.Size = new System.Drawing.Size(94, 23);
            this.button_SetFirstFrame.TabIndex = 0;
            this.button_SetFirstFrame.Text = "Set First Frame";
            this.button_SetFirstFrame.UseVisualStyleBackColor = true;
            this.button_SetFirstFrame.Click += new System.EventHandler(this.button_SetFirstFrame_Click);
            // 
            // trackBar_Frames
            // 
            this.trackBar_Frames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_Frames.BackColor = System.Drawing.SystemColors.ControlLight;
            this.trackBar_Frames.Location = new System.Drawing.Point(10, 75);
            this.trackBar_Frames.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Frames.Maximum = 100;
            this.trackBar_Frames.Name = "trackBar_Frames";
            this.trackBar_Frames.Size = new System.Drawing.Size(326, 45);
            this.trackBar_Frames.TabIndex = 45;
            this.trackBar_Frames.TickFrequency = 1000;
            this.trackBar_Frames.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBar_Frames.Value = 50;
            this.trackBar_Frames.Scroll += new System.EventHandler(this.trackBar_Frames_Scroll);
            // 
            // timer_movie
            // 
            this.timer_movie.Interval = 10;
            this.timer_movie.Tick += new System.EventHandler(this.timer_movie_Tick);
            // 
            // groupBox_Options
            // 
            this.groupBox_Options.Controls.Add(this.button_DetectPerson);
            this.groupBox_Options.Controls.Add(this.groupBox_ROI);
            this.groupBox_Options.Controls.Add(this.checkBox_DetectPerson);
            this.groupBox_Options.Location = new System.Drawing.Point(15, 95);
            this.groupBox_Options.Name = "groupBox_Options";
            this.groupBox_Options.Size = new System.Drawing.Size(336, 100);
            this.groupBox_Options.TabIndex = 48;
            this.groupBox_Options.TabStop = false;
            this.groupBox_Options.Text = "Options";
            // 
            // button_DetectPerson
            // 
            this.button_DetectPerson.Location = new System.Drawing.Point(184, 15);
            this.button_DetectPerson.Name = "button_DetectPerson";
            this.button_DetectPerson.Size = new System.Drawing.Size(135, 23);
            this.button_DetectPerson.TabIndex = 50;
            this.button_DetectPerson.Text = "Detect on Current Frame";
            this.button_DetectPerson.UseVisualStyleBackColor = true;
            this.button_DetectPerson.Click += new System.EventHandler(this.button_DetectPerson_Click);
            // 
            // groupBox_ROI
            // 
            this.groupBox_ROI.Controls.Add(this.button_ROI_color);
            this.groupBox_ROI.Controls.Add(this.comboBox_ROI_Size);
            this.groupBox_ROI.Controls.Add(this.radioButton_Process_Subwindow);
            this.groupBox_ROI.Controls.Add(this.radioButton_Process_EntireFrame);
            this.groupBox_ROI.Location = new System.Drawing.Point(10, 42);
            this.groupBox_ROI.Name = "groupBox_ROI";
            this.groupBox_ROI.Size = new System.Drawing.Size(315, 48);
            this.groupBox_ROI.TabIndex = 49;
            this.groupBox_ROI.TabStop = false;
            this.groupBox_ROI.Text = "ROI (Region of Interest)";
            // 
            // button_ROI_color
            // 
            this.button_ROI_color.Location = new System.Drawing.Point(256, 14);
            this.button_ROI_color.Name = "button_ROI_color";
            this.button_ROI_color.Size = new System.Drawing.Size(53, 24);
            this.button_ROI_color.TabIndex = 3;
            this.button_ROI_color.Text = "■";
            this.button_ROI_color.UseVisualStyleBackColor = true;
            this.button_ROI_color.Click += new System.EventHandler(this.button_ROI_color_Click);
            // 
            // comboBox_ROI_Size
            // 
            this.comboBox_ROI_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROI_Size.FormattingEnabled = true;
            this.comboBox_ROI_Size.Items.AddRange(new object[] {
            "    8  x    8",
            "  16  x   16",
            "  32  x   32",
            "  64  x   64",
            "128  x 128",
            "256  x 256"});
            this.comboBox_ROI_Size.Location = new System.Drawing.Point(174, 16);
            this.comboBox_ROI_Size.Name = "comboBox_ROI_Size";
            this.comboBox_ROI_Size.Size = new System.Drawing.Size(76, 21);
            this.comboBox_ROI_Size.TabIndex = 2;
            this.comboBox_ROI_Size.SelectedIndexChanged += new System.EventHandler(this.comboBox_ROI_Size_SelectedIndexChanged);
            // 
            // radioButton_Process_Subwindow
            // 
            this.radioButton_Process_Subwindow.AutoSize = true;
            this.radioButton_Process_Subwindow.Location = new System.Drawing.Point(92, 19);
            this.radioButton_Process_Subwindow.Name = "radioButton_Process_Subwindow";
            this.radioButton_Process_Subwindow.Size = new System.Drawing.Size(80, 17);
            this.radioButton_Process_Subwindow.TabIndex = 1;
            this.radioButton_Process_Subwindow.TabStop = true;
            this.radioButton_Process_Subwindow.Text = "Subwindow";
            this.radioButton_Process_Subwindow.UseVisualStyleBackColor = true;
            this.radioButton_Process_Subwindow.Click += new System.EventHandler(this.radioButton_Process_Subwindow_Click);
            // 
            // radioButton_Process_EntireFrame
            // 
            this.radioButton_Process_EntireFrame.AutoSize = true;
            this.radioButton_Process_EntireFrame.Location = new System.Drawing.Point(6, 19);
            this.radioButton_Process_EntireFrame.Name = "radioButton_Process_EntireFrame";
            this.radioButton_Process_EntireFrame.Size = new System.Drawing.Size(84, 17);
            this.radioButton_Process_EntireFrame.TabIndex = 0;
            this.radioButton_Process_EntireFrame.TabStop = true;
            this.radioButton_Process_EntireFrame.Text = "Entire Frame";
            this.radioButton_Process_EntireFrame.UseVisualStyleBackColor = true;
            this.radioButton_Process_EntireFrame.Click += new System.EventHandler(this.radioButton_Process_EntireFrame_Click);
            // 
            // checkBox_DetectPerson
            // 
            this.checkBox_DetectPerson.AutoSize = true;
            this.checkBox_DetectPerson.Location = new System.Drawing.Point(10, 19);
            this.checkBox_DetectPerson.Name = "checkBox_DetectPerson";
            this.checkBox_DetectPerson.Size = new System.Drawing.Size(158, 17);
            this.checkBox_DetectPerson.TabIndex = 0;
            this.checkBox_DetectPerson.Text = "Detect and Remove Person";
            this.checkBox_DetectPerson.UseVisualStyleBackColor = true;
            this.checkBox_DetectPerson.Click += new System.EventHandler(this.checkBox_DetectPerson_Click);
            // 
            // button_ClearResult
            // 
            this.button_ClearResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ClearResult.Location = new System.Drawing.Point(583, 618);
            this.button_ClearResult.Name = "button_ClearResult";
            this.button_ClearResult.Size = new System.Drawing.Size(74, 28);
            this.button_ClearResult.TabIndex = 49;
            this.button_ClearResult.Text = "Clear Result";
            this.button_ClearResult.UseVisualStyleBackColor = true;
            this.button_ClearResult.Click += new System.EventHandler(this.button_ClearResult_Click);
            // 
            // timer_process
            // 
            this.timer_process.Interval = 1;
            this.timer_process.Tick += new System.EventHandler(this.timer_process_Tick);
            // 
            // tabControl_Theme
            // 
            this.tabControl_Theme.Controls.Add(this.tabPage1);
            this.tabControl_Theme.Controls.Add(this.tabPage2);
            this.tabControl_Theme.Controls.Add(this.tabPage3);
            this.tabControl_Theme.Location = new System.Drawing.Point(15, 201);
            this.tabControl_Theme.Name = "tabControl_Theme";
            this.tabControl_Theme.SelectedIndex = 0;
            this.tabControl_Theme.Size = new System.Drawing.Size(342, 272);
            this.tabControl_Theme.TabIndex = 50;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox_Strength);
            this.tabPage1.Controls.Add(this.trackBar_Strength);
            this.tabPage1.Controls.Add(this.groupBox_Distance);
            this.tabPage1.Controls.Add(this.groupBox_Color);
            this.tabPage1.Controls.Add(this.label_Strength);
            this.tabPage1.Controls.Add(this.label_ShowPage_Title);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(334, 246);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Show";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBox_Strength
            // 
            this.textBox_Strength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Strength.Enabled = false;
            this.textBox_Strength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Strength.Location = new System.Drawing.Point(269, 34);
            this.textBox_Strength.Name = "textBox_Strength";
            this.textBox_Strength.Size = new System.Drawing.Size(40, 20);
            this.textBox_Strength.TabIndex = 56;
            this.textBox_Strength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBar_Strength
            // 
            this.trackBar_Strength.AutoSize = false;
            this.trackBar_Strength.BackColor = System.Drawing.Color.Yellow;
            this.trackBar_Strength.Location = new System.Drawing.Point(65, 36);
            this.trackBar_Strength.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Strength.Maximum = 100;
            this.trackBar_Strength.Minimum = 20;
            this.trackBar_Strength.Name = "trackBar_Strength";
            this.trackBar_Strength.Size = new System.Drawing.Size(197, 21);
            this.trackBar_Strength.TabIndex = 5;
            this.trackBar_Strength.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Strength.Value = 20;
            this.trackBar_Strength.ValueChanged += new System.EventHandler(this.trackBar_Strength_ValueChanged);
            // 
            // groupBox_Distance
            // 
            this.groupBox_Distance.Controls.Add(this.checkBox_Distance_B);
            this.groupBox_Distance.Controls.Add(this.checkBox_Distance_G);
            this.groupBox_Distance.Controls.Add(this.checkBox_Distance_R);
            this.groupBox_Distance.Controls.Add(this.textBox_Distance_B);
            this.groupBox_Distance.Controls.Add(this.textBox_Distance_G);
            this.groupBox_Distance.Controls.Add(this.textBox_Distance_R);
            this.groupBox_Distance.Controls.Add(this.trackBar_Distance_B);
            this.groupBox_Distance.Controls.Add(this.trackBar_Distance_G);
            this.groupBox_Distance.Controls.Add(this.trackBar_Distance_R);
            this.groupBox_Distance.Location = new System.Drawing.Point(13, 150);
            this.groupBox_Distance.Name = "groupBox_Distance";
            this.groupBox_Distance.Size = new System.Drawing.Size(308, 83);
            this.groupBox_Distance.TabIndex = 3;
            this.groupBox_Distance.TabStop = false;
            this.groupBox_Distance.Text = "Dependence on distance from person";
            // 
            // checkBox_Distance_B
            // 
            this.checkBox_Distance_B.AutoSize = true;
            this.checkBox_Distance_B.Checked = true;
            this.checkBox_Distance_B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Distance_B.Location = new System.Drawing.Point(19, 59);
            this.checkBox_Distance_B.Name = "checkBox_Distance_B";
            this.checkBox_Distance_B.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Distance_B.TabIndex = 59;
            this.checkBox_Distance_B.UseVisualStyleBackColor = true;
            this.checkBox_Distance_B.CheckedChanged += new System.EventHandler(this.checkBox_Distance_B_CheckedChanged);
            // 
            // checkBox_Distance_G
            // 
            this.checkBox_Distance_G.AutoSize = true;
            this.checkBox_Distance_G.Checked = true;
            this.checkBox_Distance_G.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Distance_G.Location = new System.Drawing.Point(19, 39);
            this.checkBox_Distance_G.Name = "checkBox_Distance_G";
            this.checkBox_Distance_G.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Distance_G.TabIndex = 58;
            this.checkBox_Distance_G.UseVisualStyleBackColor = true;
            this.checkBox_Distance_G.CheckedChanged += new System.EventHandler(this.checkBox_Distance_G_CheckedChanged);
            // 
            // checkBox_Distance_R
            // 
            this.checkBox_Distance_R.AutoSize = true;
            this.checkBox_Distance_R.Checked = true;
            this.checkBox_Distance_R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Distance_R.Location = new System.Drawing.Point(19, 19);
            this.checkBox_Distance_R.Name = "checkBox_Distance_R";
            this.checkBox_Distance_R.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Distance_R.TabIndex = 51;
            this.checkBox_Distance_R.UseVisualStyleBackColor = true;
            this.checkBox_Distance_R.CheckedChanged += new System.EventHandler(this.checkBox_Distance_R_CheckedChanged);
            // 
            // textBox_Distance_B
            // 
            this.textBox_Distance_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Distance_B.Enabled = false;
            this.textBox_Distance_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Distance_B.Location = new System.Drawing.Point(257, 59);
            this.textBox_Distance_B.Name = "textBox_Distance_B";
            this.textBox_Distance_B.Size = new System.Drawing.Size(40, 20);
            this.textBox_Distance_B.TabIndex = 57;
            this.textBox_Distance_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Distance_G
            // 
            this.textBox_Distance_G.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Distance_G.Enabled = false;
            this.textBox_Distance_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Distance_G.Location = new System.Drawing.Point(257, 38);
            this.textBox_Distance_G.Name = "textBox_Distance_G";
            this.textBox_Distance_G.Size = new System.Drawing.Size(40, 20);
            this.textBox_Distance_G.TabIndex = 56;
            this.textBox_Distance_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Distance_R
            // 
            this.textBox_Distance_R.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Distance_R.Enabled = false;
            this.textBox_Distance_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Distance_R.Location = new System.Drawing.Point(257, 17);
            this.textBox_Distance_R.Name = "textBox_Distance_R";
            this.textBox_Distance_R.Size = new System.Drawing.Size(40, 20);
            this.textBox_Distance_R.TabIndex = 55;
            this.textBox_Distance_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBar_Distance_B
            // 
            this.trackBar_Distance_B.AutoSize = false;
            this.trackBar_Distance_B.BackColor = System.Drawing.Color.Blue;
            this.trackBar_Distance_B.Location = new System.Drawing.Point(52, 58);
            this.trackBar_Distance_B.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Distance_B.Maximum = 100;
            this.trackBar_Distance_B.Name = "trackBar_Distance_B";
            this.trackBar_Distance_B.Size = new System.Drawing.Size(197, 21);
            this.trackBar_Distance_B.TabIndex = 11;
            this.trackBar_Distance_B.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Distance_B.ValueChanged += new System.EventHandler(this.trackBar_Distance_B_ValueChanged);
            // 
            // trackBar_Distance_G
            // 
            this.trackBar_Distance_G.AutoSize = false;
            this.trackBar_Distance_G.BackColor = System.Drawing.Color.Green;
            this.trackBar_Distance_G.Location = new System.Drawing.Point(52, 37);
            this.trackBar_Distance_G.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Distance_G.Maximum = 100;
            this.trackBar_Distance_G.Name = "trackBar_Distance_G";
            this.trackBar_Distance_G.Size = new System.Drawing.Size(197, 21);
            this.trackBar_Distance_G.TabIndex = 10;
            this.trackBar_Distance_G.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Distance_G.ValueChanged += new System.EventHandler(this.trackBar_Distance_G_ValueChanged);
            // 
            // trackBar_Distance_R
            // 
            this.trackBar_Distance_R.AutoSize = false;
            this.trackBar_Distance_R.BackColor = System.Drawing.Color.Red;
            this.trackBar_Distance_R.Location = new System.Drawing.Point(52, 16);
            this.trackBar_Distance_R.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Distance_R.Maximum = 100;
            this.trackBar_Distance_R.Name = "trackBar_Distance_R";
            this.trackBar_Distance_R.Size = new System.Drawing.Size(197, 21);
            this.trackBar_Distance_R.TabIndex = 9;
            this.trackBar_Distance_R.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Distance_R.ValueChanged += new System.EventHandler(this.trackBar_Distance_R_ValueChanged);
            // 
            // groupBox_Color
            // 
            this.groupBox_Color.Controls.Add(this.textBox_Color_B);
            this.groupBox_Color.Controls.Add(this.textBox_Color_G);
            this.groupBox_Color.Controls.Add(this.textBox_Color_R);
            this.groupBox_Color.Controls.Add(this.trackBar_Color_B);
            this.groupBox_Color.Controls.Add(this.trackBar_Color_G);
            this.groupBox_Color.Controls.Add(this.trackBar_Color_R);
            this.groupBox_Color.Location = new System.Drawing.Point(12, 60);
            this.groupBox_Color.Name = "groupBox_Color";
            this.groupBox_Color.Size = new System.Drawing.Size(309, 83);
            this.groupBox_Color.TabIndex = 2;
            this.groupBox_Color.TabStop = false;
            this.groupBox_Color.Text = "Color";
            // 
            // textBox_Color_B
            // 
            this.textBox_Color_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Color_B.Enabled = false;
            this.textBox_Color_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Color_B.Location = new System.Drawing.Point(259, 58);
            this.textBox_Color_B.Name = "textBox_Color_B";
            this.textBox_Color_B.Size = new System.Drawing.Size(40, 20);
            this.textBox_Color_B.TabIndex = 56;
            this.textBox_Color_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Color_G
            // 
            this.textBox_Color_G.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Color_G.Enabled = false;
            this.textBox_Color_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Color_G.Location = new System.Drawing.Point(259, 37);
            this.textBox_Color_G.Name = "textBox_Color_G";
            this.textBox_Color_G.Size = new System.Drawing.Size(40, 20);
            this.textBox_Color_G.TabIndex = 55;
            this.textBox_Color_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Color_R
            // 
            this.textBox_Color_R.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Color_R.Enabled = false;
            this.textBox_Color_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Color_R.Location = new System.Drawing.Point(259, 16);
            this.textBox_Color_R.Name = "textBox_Color_R";
            this.textBox_Color_R.Size = new System.Drawing.Size(40, 20);
            this.textBox_Color_R.TabIndex = 54;
            this.textBox_Color_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBar_Color_B
            // 
            this.trackBar_Color_B.AutoSize = false;
            this.trackBar_Color_B.BackColor = System.Drawing.Color.Blue;
            this.trackBar_Color_B.Location = new System.Drawing.Point(14, 57);
            this.trackBar_Color_B.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Color_B.Maximum = 100;
            this.trackBar_Color_B.Name = "trackBar_Color_B";
            this.trackBar_Color_B.Size = new System.Drawing.Size(236, 21);
            this.trackBar_Color_B.TabIndex = 8;
            this.trackBar_Color_B.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Color_B.ValueChanged += new System.EventHandler(this.trackBar_Color_B_ValueChanged);
            // 
            // trackBar_Color_G
            // 
            this.trackBar_Color_G.AutoSize = false;
            this.trackBar_Color_G.BackColor = System.Drawing.Color.Green;
            this.trackBar_Color_G.Location = new System.Drawing.Point(14, 36);
            this.trackBar_Color_G.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Color_G.Maximum = 100;
            this.trackBar_Color_G.Name = "trackBar_Color_G";
            this.trackBar_Color_G.Size = new System.Drawing.Size(236, 21);
            this.trackBar_Color_G.TabIndex = 7;
            this.trackBar_Color_G.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Color_G.ValueChanged += new System.EventHandler(this.trackBar_Color_G_ValueChanged);
            // 
            // trackBar_Color_R
            // 
            this.trackBar_Color_R.AutoSize = false;
            this.trackBar_Color_R.BackColor = System.Drawing.Color.Red;
            this.trackBar_Color_R.Location = new System.Drawing.Point(14, 15);
            this.trackBar_Color_R.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_Color_R.Maximum = 100;
            this.trackBar_Color_R.Name = "trackBar_Color_R";
            this.trackBar_Color_R.Size = new System.Drawing.Size(236, 21);
            this.trackBar_Color_R.TabIndex = 4;
            this.trackBar_Color_R.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Color_R.ValueChanged += new System.EventHandler(this.trackBar_Color_R_ValueChanged);
            // 
            // label_Strength
            // 
            this.label_Strength.AutoSize = true;
            this.label_Strength.Location = new System.Drawing.Point(12, 39);
            this.label_Strength.Name = "label_Strength";
            this.label_Strength.Size = new System.Drawing.Size(50, 13);
            this.label_Strength.TabIndex = 1;
            this.label_Strength.Text = "Strength:";
            // 
            // label_ShowPage_Title
            // 
            this.label_ShowPage_Title.AutoSize = true;
            this.label_ShowPage_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ShowPage_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ShowPage_Title.Location = new System.Drawing.Point(21, 6);
            this.label_ShowPage_Title.Name = "label_ShowPage_Title";
            this.label_ShowPage_Title.Size = new System.Drawing.Size(288, 22);
            this.label_ShowPage_Title.TabIndex = 0;
            this.label_ShowPage_Title.Text = "Visualization (color) of detected feature";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox_SaveDiag);
            this.tabPage2.Controls.Add(this.label_parameter_1);
            this.tabPage2.Controls.Add(this.numericUpDown_parameter_1);
            this.tabPage2.Controls.Add(this.label_SelectedFeature);
            this.tabPage2.Controls.Add(this.comboBox_Features);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(334, 246);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Feature Selection";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox_SaveDiag
            // 
            this.groupBox_SaveDiag.Controls.Add(this.label_SaveDiag2);
            this.groupBox_SaveDiag.Controls.Add(this.label_SaveDiag1);
            this.groupBox_SaveDiag.Controls.Add(this.checkBox_SaveDiag);
            this.groupBox_SaveDiag.Location = new System.Drawing.Point(18, 112);
            this.groupBox_SaveDiag.Name = "groupBox_SaveDiag";
            this.groupBox_SaveDiag.Size = new System.Drawing.Size(295, 118);
            this.groupBox_SaveDiag.TabIndex = 5;
            this.groupBox_SaveDiag.TabStop = false;
            // 
            // label_SaveDiag2
            // 
            this.label_SaveDiag2.Location = new System.Drawing.Point(28, 64);
            this.label_SaveDiag2.Name = "label_SaveDiag2";
            this.label_SaveDiag2.Size = new System.Drawing.Size(256, 43);
            this.label_SaveDiag2.TabIndex = 6;
            this.label_SaveDiag2.Text = "The name of data file is composed automatically from the name of image file and the current time The file extension is: \".dat\".";
            // 
            // label_SaveDiag1
            // 
            this.label_SaveDiag1.Location = new System.Drawing.Point(28, 20);
            this.label_SaveDiag1.Name = "label_SaveDiag1";
            this.label_SaveDiag1.Size = new System.Drawing.Size(256, 43);
            this.label_SaveDiag1.TabIndex = 5;
            this.label_SaveDiag1.Text = "Save data from the centre of current subwindow (pixel value vector, processing parameters and the result, in textual format).";
            // 
            // checkBox_SaveDiag
            // 
            this.checkBox_SaveDiag.AutoSize = true;
            this.checkBox_SaveDiag.Location = new System.Drawing.Point(9, 19);
            this.checkBox_SaveDiag.Name = "checkBox_SaveDiag";
            this.checkBox_SaveDiag.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SaveDiag.TabIndex = 4;
            this.checkBox_SaveDiag.UseVisualStyleBackColor = true;
            this.checkBox_SaveDiag.Click += new System.EventHandler(this.checkBox_SaveDiag_Click);
            // 
            // label_parameter_1
            // 
            this.label_parameter_1.Location = new System.Drawing.Point(18, 57);
            this.label_parameter_1.Name = "label_parameter_1";
            this.label_parameter_1.Size = new System.Drawing.Size(221, 23);
            this.label_parameter_1.TabIndex = 3;
            this.label_parameter_1.Text = "<parameter name>";
            this.label_parameter_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_parameter_1
            // 
            this.numericUpDown_parameter_1.Location = new System.Drawing.Point(245, 60);
            this.numericUpDown_parameter_1.Name = "numericUpDown_parameter_1";
            this.numericUpDown_parameter_1.Size = new System.Drawing.Size(68, 20);
            this.numericUpDown_parameter_1.TabIndex = 2;
            this.numericUpDown_parameter_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_parameter_1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_parameter_1.ValueChanged += new System.EventHandler(this.numericUpDown_parameter_1_ValueChanged);
            // 
            // label_SelectedFeature
            // 
            this.label_SelectedFeature.AutoSize = true;
            this.label_SelectedFeature.Location = new System.Drawing.Point(15, 20);
            this.label_SelectedFeature.Name = "label_SelectedFeature";
            this.label_SelectedFeature.Size = new System.Drawing.Size(52, 13);
            this.label_SelectedFeature.TabIndex = 1;
            this.label_SelectedFeature.Text = "Selected:";
            // 
            // comboBox_Features
            // 
            this.comboBox_Features.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Features.FormattingEnabled = true;
            this.comboBox_Features.Items.AddRange(new object[] {
            "Statistical: mean",
            "Statistical: variance",
            "Statistical: standard deviation",
            "Median",
            "Mode",
            "Range",
            "Sample correlation integral",
            "False nearest neighbours",
            "Fraction of false neighbours",
            "Power of FFT"});
            this.comboBox_Features.Location = new System.Drawing.Point(73, 17);
            this.comboBox_Features.Name = "comboBox_Features";
            this.comboBox_Features.Size = new System.Drawing.Size(242, 21);
            this.comboBox_Features.TabIndex = 0;
            this.comboBox_Features.SelectedIndexChanged += new System.EventHandler(this.comboBox_Features_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox_Smoothing);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(334, 246);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Post-processing";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox_Smoothing
            // 
            this.groupBox_Smoothing.Controls.Add(this.numericUpDown_kernelsize);
            this.groupBox_Smoothing.Controls.Add(this.label_kernelsize);
            this.groupBox_Smoothing.Location = new System.Drawing.Point(15, 23);
            this.groupBox_Smoothing.Name = "groupBox_Smoothing";
            this.groupBox_Smoothing.Size = new System.Drawing.Size(300, 91);
            this.groupBox_Smoothing.TabIndex = 0;
            this.groupBox_Smoothing.TabStop = false;
            this.groupBox_Smoothing.Text = "Smoothing";
            // 
            // numericUpDown_kernelsize
            // 
            this.numericUpDown_kernelsize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_kernelsize.Location = new System.Drawing.Point(135, 38);
            this.numericUpDown_kernelsize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_kernelsize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_kernelsize.Name = "numericUpDown_kernelsize";
            this.numericUpDown_kernelsize.Size = new System.Drawing.Size(66, 20);
            this.numericUpDown_kernelsize.TabIndex = 41;
            this.numericUpDown_kernelsize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_kernelsize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_kernelsize.ValueChanged += new System.EventHandler(this.numericUpDown_kernelsize_ValueChanged);
            // 
            // label_kernelsize
            // 
            this.label_kernelsize.AutoSize = true;
            this.label_kernelsize.Location = new System.Drawing.Point(68, 40);
            this.label_kernelsize.Name = "label_kernelsize";
            this.label_kernelsize.Size = new System.Drawing.Size(61, 13);
            this.label_kernelsize.TabIndex = 0;
            this.label_kernelsize.Text = "Kernel size:";
            // 
            // button_SmoothResult
            // 
            this.button_SmoothResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SmoothResult.Location = new System.Drawing.Point(724, 618);
            this.button_SmoothResult.Name = "button_SmoothResult";
            this.button_SmoothResult.Size = new System.Drawing.Size(84, 28);
            this.button_SmoothResult.TabIndex = 51;
            this.button_SmoothResult.Text = "Smooth Result";
            this.button_SmoothResult.UseVisualStyleBackColor = true;
            this.button_SmoothResult.Click += new System.EventHandler(this.button_SmoothResult_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 655);
            this.Controls.Add(this.button_SmoothResult);
            this.Controls.Add(this.tabControl_Theme);
            this.Controls.Add(this.button_ClearResult);
            this.Controls.Add(this.groupBox_Options);
            this.Controls.Add(this.groupBox_Frames);
            this.Controls.Add(this.groupBox_Status);
            this.Controls.Add(this.groupBox_Input_Series);
            this.Controls.Add(this.trackBar_Blending_Result);
            this.Controls.Add(this.button_SaveResult);
            this.Controls.Add(this.pictureBox_Image1);
            this.Controls.Add(this.button_Process);
            this.Controls.Add(this.button_Exit);
            this.MinimumSize = new System.Drawing.Size(973, 680);
            this.Name = "Form1";
            this.Text = "AuraCapturer - Development Environment";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RatioOfDiminish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Blending_Result)).EndInit();
            this.groupBox_Input_Series.ResumeLayout(false);
            this.groupBox_Input_Series.PerformLayout();
            this.groupBox_Status.ResumeLayout(false);
            this.groupBox_Status.PerformLayout();
            this.groupBox_Frames.ResumeLayout(false);
            this.groupBox_Frames.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirstLast)).EndInit();
            this.groupBox_Processed_Interval.ResumeLayout(false);
            this.groupBox_Processed_Interval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Frames)).EndInit();
            this.groupBox_Options.ResumeLayout(false);
            this.groupBox_Options.PerformLayout();
            this.groupBox_ROI.ResumeLayout(false);
            this.groupBox_ROI.PerformLayout();
            this.tabControl_Theme.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Strength)).EndInit();
            this.groupBox_Distance.ResumeLayout(false);
            this.groupBox_Distance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Distance_R)).EndInit();
            this.groupBox_Color.ResumeLayout(false);
            this.groupBox_Color.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Color_R)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox_SaveDiag.ResumeLayout(false);
            this.groupBox_SaveDiag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_parameter_1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox_Smoothing.ResumeLayout(false);
            this.groupBox_Smoothing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kernelsize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.Button button_Process;
        private System.Windows.Forms.PictureBox pictureBox_Image1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RatioOfDiminish;
        private System.Windows.Forms.Label label_Ratio;
        private System.Windows.Forms.Label label_Working_Size;
        private System.Windows.Forms.TextBox textBox_Working_Size;
        private System.Windows.Forms.Button button_SaveResult;
        private System.Windows.Forms.TrackBar trackBar_Blending_Result;
        private System.Windows.Forms.GroupBox groupBox_Input_Series;
        private System.Windows.Forms.Button button_Clear_ImageFile;
        private System.Windows.Forms.Button button_Browse_ImageFile;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.TextBox textBox_OriginalFrameSize;
        private System.Windows.Forms.Label label_OriginalFrameSize;
        private System.Windows.Forms.TextBox textBox_NumberOfFrames;
        private System.Windows.Forms.Label label_NumberOfFrames;
        private System.Windows.Forms.Button button_Load_ImageFile;
        private System.Windows.Forms.GroupBox groupBox_Status;
        private System.Windows.Forms.TextBox textBox_Status;
        private System.Windows.Forms.GroupBox groupBox_Frames;
        private System.Windows.Forms.TrackBar trackBar_Frames;
        private System.Windows.Forms.Button button_PlayStop;
        private System.Windows.Forms.GroupBox groupBox_Processed_Interval;
        private System.Windows.Forms.TextBox textBox_LastFrame;
        private System.Windows.Forms.TextBox textBox_FirstFrame;
        private System.Windows.Forms.Button button_SetLastFrame;
        private System.Windows.Forms.Button button_SetFirstFrame;
        private System.Windows.Forms.TextBox textBox_CurrentFrame;
        private System.Windows.Forms.Button button_LastFrame;
        private System.Windows.Forms.Button button_NextFrame;
        private System.Windows.Forms.Button button_PrevFrame;
        private System.Windows.Forms.Button button_FirstFrame;
        private System.Windows.Forms.Label label_CurrentFrame;
        private System.Windows.Forms.Timer timer_movie;
        private System.Windows.Forms.PictureBox pictureBox_FirstLast;
        private System.Windows.Forms.GroupBox groupBox_Options;
        private System.Windows.Forms.GroupBox groupBox_ROI;
        private System.Windows.Forms.RadioButton radioButton_Process_Subwindow;
        private System.Windows.Forms.RadioButton radioButton_Process_EntireFrame;
        private System.Windows.Forms.CheckBox checkBox_DetectPerson;
        private System.Windows.Forms.ComboBox comboBox_ROI_Size;
        private System.Windows.Forms.Button button_DetectPerson;
        private System.Windows.Forms.Button button_ROI_color;
        private System.Windows.Forms.Button button_ClearResult;
        private System.Windows.Forms.Timer timer_process;
        private System.Windows.Forms.TabControl tabControl_Theme;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox_Distance;
        private System.Windows.Forms.GroupBox groupBox_Color;
        private System.Windows.Forms.Label label_Strength;
        private System.Windows.Forms.Label label_ShowPage_Title;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TrackBar trackBar_Distance_B;
        private System.Windows.Forms.TrackBar trackBar_Distance_G;
        private System.Windows.Forms.TrackBar trackBar_Distance_R;
        private System.Windows.Forms.TrackBar trackBar_Color_B;
        private System.Windows.Forms.TrackBar trackBar_Color_G;
        private System.Windows.Forms.TrackBar trackBar_Color_R;
        private System.Windows.Forms.TrackBar trackBar_Strength;
        private System.Windows.Forms.TextBox textBox_Color_B;
        private System.Windows.Forms.TextBox textBox_Color_G;
        private System.Windows.Forms.TextBox textBox_Color_R;
        private System.Windows.Forms.TextBox textBox_Strength;
        private System.Windows.Forms.TextBox textBox_Distance_B;
        private System.Windows.Forms.TextBox textBox_Distance_G;
        private System.Windows.Forms.TextBox textBox_Distance_R;
        private System.Windows.Forms.CheckBox checkBox_Distance_B;
        private System.Windows.Forms.CheckBox checkBox_Distance_G;
        private System.Windows.Forms.CheckBox checkBox_Distance_R;
        private System.Windows.Forms.ComboBox comboBox_Features;
        private System.Windows.Forms.Label label_SelectedFeature;
        private System.Windows.Forms.Label label_parameter_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_parameter_1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button_SmoothResult;
        private System.Windows.Forms.GroupBox groupBox_Smoothing;
        private System.Windows.Forms.Label label_kernelsize;
        private System.Windows.Forms.NumericUpDown numericUpDown_kernelsize;
        private System.Windows.Forms.GroupBox groupBox_SaveDiag;
        private System.Windows.Forms.CheckBox checkBox_SaveDiag;
        private System.Windows.Forms.Label label_SaveDiag2;
        private System.Windows.Forms.Label label_SaveDiag1;
    }
}
