/*
 * Persists the program's settings in one INI-style file, Settings.dat in the folder of the started
 * executable, through the Windows profile-string calls. Each value has a setter that writes its
 * text under a fixed section and key, and a getter that reads the same section and key back. The
 * getter falls back to a built-in default when the file or the key is absent. Numbers are written
 * in decimal and read back through Convert.ToInt16, booleans as the words true and false, and
 * colours as R,G,B. The path is a static field set by the static constructor, so every instance
 * reads and writes the same file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AuraCapturer
{
    public class SettingsFile
    {
        /// <summary>
        /// Public and static, so reassigning it redirects every instance's reads and writes from
        /// then on.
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


        public SettingsFile()
        {
        }

        static SettingsFile()
        {
            // Runs once, before the first instance is made or any static member is used.
            ProfileFileName = Application.StartupPath + @"\Settings.dat";
        }

        public void SetDiminishRatio(int diminishratio)
        {
            String DestText;
            DestText = Convert.ToString(diminishratio);
            // The getter parses this as a 16-bit integer, so only values in -32768..32767 read
            // back; a larger one makes GetDiminishRatio throw.
            WritePrivateProfileString(@"General", "DiminishRatio", DestText, SettingsFile.ProfileFileName);
        }

        public void SetBlendingRate(int blendingrate)
        {
            String DestText;
            DestText = Convert.ToString(blendingrate);
            WritePrivateProfileString(@"General", "BlendingRate", DestText, SettingsFile.ProfileFileName);
        }

        /// <summary>
        /// Stored under General with the key ROIColor, the one key that GetColor gives its own
        /// non-black default.
        /// </summary>
        public void SetROIColor(Color color)
        {
            SetColor("ROIColor", color);
        }

        public void SetColor(string colortype, Color color)
        {
            String DestText;
            // E.g. R 255, G 128, B 0 is stored as 255,128,0; the alpha channel is not kept.
            DestText = Convert.ToString(color.R) + "," + Convert.ToString(color.G) + "," + Convert.ToString(color.B);
            WritePrivateProfileString(@"General", colortype, DestText, SettingsFile.ProfileFileName);
        }


        public void SetDetectPerson(bool bDetect)
        {
            String DestText;
            // Written as lower-case words because the getters compare the stored text with "true"
            // exactly.
            if (bDetect)
                DestText = "true";
            else
                DestText = "false";
            WritePrivateProfileString(@"Options", "DetectPerson", DestText, SettingsFile.ProfileFileName);
        }

        public void SetEntireFrame(bool bEntireFrame)
        {
            String DestText;
            if (bEntireFrame)
                DestText = "true";
            else
                DestText = "false";
            // The key is ProcessEntireFrame on both the write and the read, not EntireFrame.
            WritePrivateProfileString(@"Options", "ProcessEntireFrame", DestText, SettingsFile.ProfileFileName);
        }

        public void SetROISize(int ROISize)
        {
            String DestText;
            DestText = Convert.ToString(ROISize);
            // Read back by GetROISize as a 16-bit integer, with 2 when the key is absent.
            WritePrivateProfileString(@"Options", "ROISize", DestText, SettingsFile.ProfileFileName);
        }



        public void SetColorR(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            // The Show values are written as plain decimal numbers; their defaults live in the
            // matching getters.
            WritePrivateProfileString(@"Show", "ColorR", DestText, SettingsFile.ProfileFileName);
        }

        public void SetColorG(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "ColorG", DestText, SettingsFile.ProfileFileName);
        }

        public void SetColorB(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "ColorB", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceR(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "DistanceR", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceG(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "DistanceG", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceB(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "DistanceB", DestText, SettingsFile.ProfileFileName);
        }

        public void SetStrength(int value)
        {
            String DestText;
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Show", "Strength", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceUsedR(bool bUsed)
        {
            String DestText;
            if (bUsed)
                DestText = "true";
            else
                DestText = "false";
            // Each channel has its own key, so the three flags are set and read separately.
            WritePrivateProfileString(@"Show", "DistanceUsedR", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceUsedG(bool bUsed)
        {
            String DestText;
            if (bUsed)
                DestText = "true";
            else
                DestText = "false";
            WritePrivateProfileString(@"Show", "DistanceUsedG", DestText, SettingsFile.ProfileFileName);
        }

        public void SetDistanceUsedB(bool bUsed)
        {
            String DestText;
            if (bUsed)
                DestText = "true";
            else
                DestText = "false";
            WritePrivateProfileString(@"Show", "DistanceUsedB", DestText, SettingsFile.ProfileFileName);
        }



        public void SetSelectedFeature(int index)
        {
            String DestText;
            DestText = Convert.ToString(index);
            // The key is spelled Selectedfeature, and GetSelectedFeature reads that same spelling.
            WritePrivateProfileString(@"Features", "Selectedfeature", DestText, SettingsFile.ProfileFileName);
        }

        public void SetFeatureParam(int featureindex, int parameterindex, int value)
        {
            String Key;
            String DestText;
            // One key per feature and parameter pair, e.g. feature 2 and parameter 1 give
            // FeatureParam_2_1.
            Key = "FeatureParam_" + Convert.ToString(featureindex) + "_" + Convert.ToString(parameterindex);
            DestText = Convert.ToString(value);
            WritePrivateProfileString(@"Features", Key, DestText, SettingsFile.ProfileFileName);
        }



        public void SetKernelSize(int kernelsize)
        {
            String DestText;
            DestText = Convert.ToString(kernelsize);
            WritePrivateProfileString(@"Post-processing", "KernelSize", DestText, SettingsFile.ProfileFileName);
        }



        public int GetDiminishRatio()
        {
            // The buffer holds 500 characters; a longer stored value is cut to fit before it is
            // parsed.
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            // When the file or the key is missing, the default "4" is copied into the buffer
            // instead.
            GetPrivateProfileString("General", "DiminishRatio", "4", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            // Convert.ToInt16 throws a FormatException for text that is not a whole number,
            // including a key present with an empty value, and an OverflowException outside
            // -32768..32767.
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetBlendingRate()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("General", "BlendingRate", "50", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            // Read the same way as GetDiminishRatio, giving 50 when the key is absent.
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public Color GetROIColor()
        {
            // Same as GetColor("ROIColor"), which yields 255,255,128 when nothing is stored.
            return GetColor("ROIColor");
        }

        /// <summary>
        /// Parses up to three comma-separated numbers by hand. E.g. with "255,255,128", the first
        /// loop collects 255 and stops at index 3, and the skip moves to 4. The second loop
        /// collects 255 up to index 7, and the third collects 128 to the end. The colour returned
        /// is always fully opaque.
        /// </summary>
        public Color GetColor(string colortype)
        {
            int iR = 0;
            int iG = 0;
            int iB = 0;
            String rgb;
            int iBufferMax = 500;
            StringBuilder sbIniNo;
            sbIniNo = new StringBuilder(iBufferMax);
            // The empty default lets an absent or empty key be detected and replaced below.
            GetPrivateProfileString("General", colortype, "", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            rgb = sbIniNo.ToString();
            if (rgb == "")
            {
                // Only the key ROIColor has a non-black default; any other colour key falls back
                // to 0,0,0.
                if (colortype == "ROIColor")
                    rgb = "255,255,128";
                else
                    rgb = "0,0,0";
            }
            int length = rgb.Length;
            int i = 0;
            String buffer = "";
            // Stops at a comma or at the end of the text; the bounds check keeps a value with
            // fewer fields from reading past the end.
            while ((i < length) && (rgb[i] != ','))
            {
                buffer += rgb[i];
                i++;
            }
            // Skips the comma. If this moves past the end, the next loop simply runs zero times.
            i++;
            // Int16 parsing allows spaces around the number, so "255, 255, 128" reads the same as
            // the form without spaces.
            iR = Convert.ToInt16(buffer);
            buffer = "";
            while ((i < length) && (rgb[i] != ','))
            {
                buffer += rgb[i];
                i++;
            }
            i++;
            iG = Convert.ToInt16(buffer);
            buffer = "";
            while ((i < length) && (rgb[i] != ','))
            {
                buffer += rgb[i];
                i++;
            }
            // With only two fields, e.g. "12,34", this buffer is empty and Convert.ToInt16 throws
            // a FormatException; any text after a third comma is ignored.
            iB = Convert.ToInt16(buffer);
            // Color.FromArgb throws an ArgumentException when a component is outside 0..255, e.g.
            // a stored 300.
            return Color.FromArgb(255, iR, iG, iB);
        }




        public bool GetDetectPerson()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Options", "DetectPerson", "true", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            // Only the exact lower-case text true gives true; True or 1 reads as false.
            if (sbIniNo.ToString() == "true")
                return true;
            else
                return false;
        }

        public bool GetEntireFrame()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            // Defaults to false, unlike DetectPerson, which defaults to true.
            GetPrivateProfileString("Options", "ProcessEntireFrame", "false", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            if (sbIniNo.ToString() == "true")
                return true;
            else
                return false;
        }

        public int GetROISize()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Options", "ROISize", "2", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }



        /// <summary>
        /// The Show getters follow one pattern with their own defaults: ColorR 20, ColorG 50,
        /// ColorB 70, DistanceR 10, DistanceG 20, DistanceB 30 and Strength 60.
        /// </summary>
        public int GetColorR()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "ColorR", "20", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetColorG()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "ColorG", "50", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetColorB()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "ColorB", "70", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetDistanceR()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceR", "10", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetDistanceG()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceG", "20", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetDistanceB()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceB", "30", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetStrength()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "Strength", "60", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public bool GetDistanceUsedR()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceUsedR", "true", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            // Each DistanceUsed flag defaults to true, so all three channels read as used until
            // they are set otherwise.
            if (sbIniNo.ToString() == "true")
                return true;
            else
                return false;
        }

        public bool GetDistanceUsedG()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceUsedG", "true", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            if (sbIniNo.ToString() == "true")
                return true;
            else
                return false;
        }

        public bool GetDistanceUsedB()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Show", "DistanceUsedB", "true", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            if (sbIniNo.ToString() == "true")
                return true;
            else
                return false;
        }


        public int GetSelectedFeature()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            // Defaults to feature index 0.
            GetPrivateProfileString("Features", "Selectedfeature", "0", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        /// <summary>
        /// Builds the same key as SetFeatureParam, so a parameter that was never saved reads as 0.
        /// </summary>
        public int GetFeatureParam(int featureindex, int parameterindex)
        {
            int iBufferMax = 500;
            String Key;
            Key = "FeatureParam_" + Convert.ToString(featureindex) + "_" + Convert.ToString(parameterindex);
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Features", Key, "0", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            return Convert.ToInt16(sbIniNo.ToString());
        }

        public int GetKernelSize()
        {
            int iBufferMax = 500;
            StringBuilder sbIniNo = new StringBuilder(iBufferMax);
            GetPrivateProfileString("Post-processing", "KernelSize", "5", sbIniNo, iBufferMax, SettingsFile.ProfileFileName);
            // Defaults to 5 under the Post-processing section.
            return Convert.ToInt16(sbIniNo.ToString());
        }
    }
}
