/*
 * Records one processing run as an INI-style text file through the Windows
 * WritePrivateProfileString call, one key per setter, under the sections General, Processing and
 * Result. The target path lives in a static field, so SetProfileFileName must be called before any
 * setter, and the path then applies to every instance. Each setter formats its numbers as text and
 * writes one key. Writing a key again replaces its value, so calling a setter twice keeps only the
 * last value.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;

namespace AuraCapturer
{
    public class SaveDiagFile
    {
        /// <summary>
        /// Shared by all instances; each setter writes to whatever path this holds at the moment it
        /// is called.
        /// </summary>
        public static string ProfileFileName;

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern int GetPrivateProfileString(
            string sectionName,
            string keyName,
            string defaultValue,
            StringBuilder returnbuffer,
            int bufferSize,
            string fileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern bool WritePrivateProfileString(
            string sectionName,
            string keyName,
            string buffer,
            string fileName);



        public void SetProfileFileName(string filename)
        {
            ProfileFileName = filename;
        }

        public void SetImageFileName(string imagefilename)
        {
            WritePrivateProfileString("General", "Image File Name", imagefilename, ProfileFileName);
        }

        public void SetOriginalImageSize(int width, int height)
        {
            String DestText;
            // E.g. 640 and 480 are stored as "width: 640, height: 480".
            DestText = "width: " + Convert.ToString(width)
                        + ", height: " + Convert.ToString(height);
            WritePrivateProfileString("General", "Original Image Size", DestText, ProfileFileName);
        }

        public void SetWorkingImageSize(int width, int height, int diminish)
        {
            String DestText;
            // E.g. 160, 120 and 4 give "width: 160, height: 120 (diminished by 4 )", with the
            // space before the closing bracket kept as written.
            DestText = "width: " + Convert.ToString(width)
                        + ", height: " + Convert.ToString(height)
                        + " (diminished by " + Convert.ToString(diminish)
                        + " )";
            WritePrivateProfileString("General", "Working Image Size", DestText, ProfileFileName);
        }

        public void SetOriginalNbOfFrames(int nbofframes)
        {
            String DestText;
            DestText = Convert.ToString(nbofframes);
            WritePrivateProfileString("General", "Number of Frames", DestText, ProfileFileName);
        }

        public void SetSelectedFeature(string featurename)
        {
            WritePrivateProfileString("Processing", "Selected Feature", featurename, ProfileFileName);
        }

        public void SetFirstProcessedFrame(int firstframe)
        {
            String DestText;
            DestText = Convert.ToString(firstframe);
            WritePrivateProfileString("Processing", "First Processed Frame", DestText, ProfileFileName);
        }

        public void SetLastProcessedFrame(int lastframe)
        {
            String DestText;
            DestText = Convert.ToString(lastframe);
            WritePrivateProfileString("Processing", "Last Processed Frame", DestText, ProfileFileName);
        }

        public void SetNumberOfProcessedFrames(int numberofprocessedframes)
        {
            String DestText;
            DestText = Convert.ToString(numberofprocessedframes);
            WritePrivateProfileString("Processing", "Number of Processed Frames", DestText, ProfileFileName);
        }

        public void SetPositionOfProcessedPixels(int x, int y)
        {
            String DestText;
            DestText = "X: " + Convert.ToString(x)
                     + ", Y: " + Convert.ToString(y);
            WritePrivateProfileString("Processing", "Position of Processed Pixels", DestText, ProfileFileName);
        }

        /// <summary>
        /// Writes one pixel's values over time as a comma-separated list. Samples are indexstep
        /// apart, e.g. firstindex 3, step 100, three frames read elements 3, 103 and 203.
        /// </summary>
        public void SetPixelVector(double[] pixels, int nbofprocessedframes, int firstindex, int indexstep)
        {
            String DestText;
            DestText = "";
            // With zero or fewer frames the text stays empty, and the key is still written with an
            // empty value.
            for (int i = 0; i < nbofprocessedframes; i++)
            {
                // The separator goes before every value but the first, giving e.g. 1.5, 2, 3.25.
                if (i != 0)
                    DestText += ", ";
                // Values are formatted with the current culture. The array must hold element
                // firstindex + (nbofprocessedframes - 1) * indexstep, or the indexing throws.
                DestText += Convert.ToString(pixels[firstindex + (i * indexstep)]);
            }
            WritePrivateProfileString("Processing", "Pixel Value vector", DestText, ProfileFileName);
        }

        public void SetResult(double result)
        {
            String DestText;
            // E.g. a result of 0.25 is stored as 0.25 under the Result section, formatted with the
            // current culture.
            DestText = Convert.ToString(result);
            WritePrivateProfileString("Result", "Result of Processing", DestText, ProfileFileName);
        }
    }
}
