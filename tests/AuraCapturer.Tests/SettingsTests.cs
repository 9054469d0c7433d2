/*
 * Checks that the main window restores its options from Settings.dat at start, writes the user's
 * changes back, and shows defaults when the file is missing. The first test starts a form once
 * only to learn the fresh working folder that Ui.Start creates, and writes a Settings.dat there.
 * It then starts the form twice more in that same folder: the second start checks the restored
 * values and changes some of them, and the third start checks which values came back. The second
 * test starts in a new empty folder and checks the defaults.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AuraCapturer;
using Xunit;

/// <summary>
/// Job 1 (start) and the options kept in Settings.dat.
/// </summary>
public class SettingsTests
{
    [Fact]
    public void StartRestoresSavedOptionsAndWritesChangesBack()
    {
        string folder;
        using (Form1 form = Ui.Start())
        {
            // Ui.Start set this new folder as the current directory, and SettingsPath is built
            // from that, so this gives the folder itself.
            folder = Path.GetDirectoryName(Ui.SettingsPath);
        }
        // ROIColor is read as R,G,B and is expected back with alpha 255. FeatureParam_7_1 is
        // parameter 1 of feature 7, checked against numericUpDown_parameter_1 once feature 7 is
        // selected.
        File.WriteAllText(Path.Combine(folder, "Settings.dat"),
            "[General]\nDiminishRatio=3\nBlendingRate=70\nROIColor=10,20,30\n" +
            "[Options]\nDetectPerson=false\nProcessEntireFrame=true\nROISize=4\n" +
            "[Show]\nColorR=0\nColorG=5\nColorB=6\nDistanceR=7\nDistanceG=8\nDistanceB=9\nStrength=20\n" +
            "DistanceUsedR=false\nDistanceUsedG=true\nDistanceUsedB=false\n" +
            "[Features]\nSelectedfeature=7\nFeatureParam_7_1=9\n" +
            "[Post-processing]\nKernelSize=11\n");

        using (Form1 form = Ui.Start(folder))
        {
            Assert.Equal(3, Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value);
            Assert.Equal(70, Ui.Find<TrackBar>(form, "trackBar_Blending_Result").Value);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30), Ui.Find<Button>(form, "button_ROI_color").BackColor);
            Assert.False(Ui.Find<CheckBox>(form, "checkBox_DetectPerson").Checked);
            // DetectPerson=false is expected to disable the button as well as clear the box.
            Assert.False(Ui.Find<Button>(form, "button_DetectPerson").Enabled);
            Assert.True(Ui.Find<RadioButton>(form, "radioButton_Process_EntireFrame").Checked);
            Assert.Equal(4, Ui.Find<ComboBox>(form, "comboBox_ROI_Size").SelectedIndex);
            // A restored value equal to the slider's design-time value still fills its box.
            Assert.Equal("0", Ui.Text(form, "textBox_Color_R"));
            Assert.Equal("5", Ui.Text(form, "textBox_Color_G"));
            Assert.Equal("9", Ui.Text(form, "textBox_Distance_B"));
            Assert.Equal("20", Ui.Text(form, "textBox_Strength"));
            Assert.False(Ui.Find<CheckBox>(form, "checkBox_Distance_R").Checked);
            Assert.True(Ui.Find<CheckBox>(form, "checkBox_Distance_G").Checked);
            Assert.Equal(7, Ui.Find<ComboBox>(form, "comboBox_Features").SelectedIndex);
            // Parameter 1 is read under the key of the selected feature, 7, so it should come back
            // as 9.
            Assert.Equal(9, Ui.Find<NumericUpDown>(form, "numericUpDown_parameter_1").Value);
            Assert.Equal(11, Ui.Find<NumericUpDown>(form, "numericUpDown_kernelsize").Value);

            Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value = 5;
            Ui.Find<ComboBox>(form, "comboBox_ROI_Size").SelectedIndex = 1;
            TrackBar blending = Ui.Find<TrackBar>(form, "trackBar_Blending_Result");
            blending.Value = 30;
            // Setting Value on a TrackBar does not raise Scroll, so the test raises it by hand, as
            // a user's drag would.
            Ui.Raise(blending, "OnScroll", System.EventArgs.Empty);
            Ui.Find<TrackBar>(form, "trackBar_Color_B").Value = 60;
        }

        // Starts in the same folder, so this form reads whatever file the previous form left
        // there.
        using (Form1 form = Ui.Start(folder))
        {
            Assert.Equal(5, Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value);
            Assert.Equal(1, Ui.Find<ComboBox>(form, "comboBox_ROI_Size").SelectedIndex);
            Assert.Equal(30, Ui.Find<TrackBar>(form, "trackBar_Blending_Result").Value);
            Assert.Equal(60, Ui.Find<TrackBar>(form, "trackBar_Color_B").Value);
            // Keys not changed keep their values.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30), Ui.Find<Button>(form, "button_ROI_color").BackColor);
            Assert.Equal(11, Ui.Find<NumericUpDown>(form, "numericUpDown_kernelsize").Value);
            Assert.Equal(7, Ui.Find<ComboBox>(form, "comboBox_Features").SelectedIndex);
        }
    }

    [Fact]
    public void MissingSettingsFileGivesDefaults()
    {
        // With no folder given, Ui.Start makes a new empty one, so no Settings.dat exists.
        using (Form1 form = Ui.Start())
        {
            Assert.Equal(4, Ui.Find<NumericUpDown>(form, "numericUpDown_RatioOfDiminish").Value);
            Assert.Equal(50, Ui.Find<TrackBar>(form, "trackBar_Blending_Result").Value);
            // The default ROI colour is opaque, with R 255, G 255 and B 128.
            Assert.Equal(Color.FromArgb(255, 255, 255, 128), Ui.Find<Button>(form, "button_ROI_color").BackColor);
            Assert.True(Ui.Find<CheckBox>(form, "checkBox_DetectPerson").Checked);
            Assert.True(Ui.Find<RadioButton>(form, "radioButton_Process_Subwindow").Checked);
            Assert.Equal(2, Ui.Find<ComboBox>(form, "comboBox_ROI_Size").SelectedIndex);
            Assert.Equal("20", Ui.Text(form, "textBox_Color_R"));
            Assert.Equal("50", Ui.Text(form, "textBox_Color_G"));
            Assert.Equal("70", Ui.Text(form, "textBox_Color_B"));
            Assert.Equal("10", Ui.Text(form, "textBox_Distance_R"));
            Assert.Equal("20", Ui.Text(form, "textBox_Distance_G"));
            Assert.Equal("30", Ui.Text(form, "textBox_Distance_B"));
            Assert.Equal("60", Ui.Text(form, "textBox_Strength"));
            Assert.Equal(0, Ui.Find<ComboBox>(form, "comboBox_Features").SelectedIndex);
            Assert.Equal(5, Ui.Find<NumericUpDown>(form, "numericUpDown_kernelsize").Value);
            // No movie has been named yet, so the status box reports that.
            Assert.Equal("Filename not given", Ui.Text(form, "textBox_Status"));
        }
    }
}
