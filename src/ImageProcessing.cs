/*
 * Mask-based frame processing for 24- and 32-bit bitmaps, plus grayscale and clearing helpers.
 * Most pixel methods lock the bitmap, copy the locked rows into a byte array and work on that
 * copy. Methods that change the image copy it back before unlocking. DetectPerson turns one frame
 * into a 0/1 mask in a caller-owned, row-major array of width × height doubles.
 * CreateDistanceArray turns such a mask into per-pixel values running from 0 at the mask up to
 * 255, then gap-fills and box-blurs them. RemovePerson blacks out masked pixels, and
 * GetROIFromFrame copies the unmasked pixels of a rectangle into one frame slot of a larger array.
 * No state is kept between calls, so every array size must match the dimensions passed with it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AuraCapturer
{
    /// <summary>
    /// Has no fields, so one instance can be reused for every frame, as Loader does.
    /// </summary>
    public class ImageProcessing
    {


        /// <summary>
        /// Replaces the three color bytes of every 24- or 32-bit pixel with their truncated mean
        /// and leaves the fourth byte of 32-bit pixels untouched. Null or empty bitmaps and other
        /// formats return unchanged. 8-bit indexed images are locked and written back, but no
        /// branch in the pixel loop matches them, so their bytes stay the same.
        /// </summary>
        public void ConvertToGrayscale(Bitmap input_bmp)
        {
            int comp, x, y;
            int value, value2;
            Rectangle bmpRect;
            BitmapData bmpData = null;
            IntPtr ptr;
            int heightInBytes;
            int stride;
            byte[] bmp = null;


            if ((input_bmp == null) || (input_bmp.Width == 0) || (input_bmp.Height == 0)) return;

            // comp is the number of bytes per pixel and drives both the padded row size and the
            // pixel offset x × comp.
            comp = 0;
            if (input_bmp.PixelFormat == PixelFormat.Format8bppIndexed)
                comp = 1;
            else
                if (input_bmp.PixelFormat == PixelFormat.Format24bppRgb)
                comp = 3;
            else
                    if ((input_bmp.PixelFormat == PixelFormat.Format32bppRgb) || (input_bmp.PixelFormat == PixelFormat.Format32bppArgb))
                comp = 4;
            else return;


            bmpRect = new Rectangle(0, 0, input_bmp.Width, input_bmp.Height);
            bmpData = input_bmp.LockBits(bmpRect, ImageLockMode.ReadWrite, input_bmp.PixelFormat);
            ptr = bmpData.Scan0;
            // Row length is rounded up to a multiple of 4 bytes: a 5-pixel row at 3 bytes is 15
            // bytes, and (15 + 3) / 4 × 4 gives 16.
            stride = (((bmpData.Width * comp) + 3) / 4) * 4;
            heightInBytes = stride * bmpData.Height;
            bmp = new byte[heightInBytes];
            // The whole locked area is copied into managed memory so pixels can be indexed as row
            // × stride + x × comp. The edited copy must go back through Scan0 before UnlockBits,
            // since the pointer is only valid while the bits are locked.
            Marshal.Copy(ptr, bmp, 0, heightInBytes);

            // convert the individual pixels individually

            for (y = 0; y < bmpData.Height; y++)
            {
                int stride2;
                stride2 = y * stride;

                for (x = 0; x < bmpData.Width; x++)
                {

                    if (comp == 3) //RGB
                    {
                        value = (3 * x);
                        double doubleValue = 0;

                        doubleValue = bmp[value + stride2];
                        doubleValue = doubleValue + bmp[value + 1 + stride2];
                        doubleValue = doubleValue + bmp[value + 2 + stride2];
                        doubleValue = doubleValue / 3.0;

                        // The cast truncates: bytes 10, 20 and 31 sum to 61, whose mean of 20.33
                        // becomes 20 in all three channels.
                        value2 = doubleValue > 255 ? 255 : (byte)doubleValue;

                        bmp[value + stride2] = (byte)value2;
                        bmp[value + 1 + stride2] = (byte)value2;
                        bmp[value + 2 + stride2] = (byte)value2;
                    }


                    // Same averaging with a 4-byte step, so each pixel's fourth byte (alpha or
                    // unused) is skipped.
                    if (comp == 4) //RGB or RGBA
                    {
                        value = (4 * x);
                        double doubleValue = 0;

                        doubleValue = bmp[value + stride2];
                        doubleValue = doubleValue + bmp[value + 1 + stride2];
                        doubleValue = doubleValue + bmp[value + 2 + stride2];
                        doubleValue = doubleValue / 3.0;

                        value2 = doubleValue > 255 ? 255 : (byte)doubleValue;

                        bmp[value + stride2] = (byte)value2;
                        bmp[value + 1 + stride2] = (byte)value2;
                        bmp[value + 2 + stride2] = (byte)value2;
                    }
                }
            }

            Marshal.Copy(bmp, 0, ptr, heightInBytes);
            input_bmp.UnlockBits(bmpData);
        }


        /// <summary>
        /// Sets every byte of the locked pixel area to zero. 24- and 32-bit images become black,
        /// and fully transparent in the Argb format. 8-bit indexed images get palette entry 0 in
        /// every pixel. Null, empty or other-format bitmaps return untouched.
        /// </summary>
        public void InitBitmap(Bitmap input_bmp)
        {
            int comp, x;
            Rectangle bmpRect;
            BitmapData bmpData = null;
            IntPtr ptr;
            int totalInBytes;
            byte[] bmp = null;

            if ((input_bmp == null) || (input_bmp.Width == 0) || (input_bmp.Height == 0)) return;

            comp = 0;
            if (input_bmp.PixelFormat == PixelFormat.Format8bppIndexed)
                comp = 1;
            else
                if (input_bmp.PixelFormat == PixelFormat.Format24bppRgb)
                comp = 3;
            else
                    if ((input_bmp.PixelFormat == PixelFormat.Format32bppRgb) || (input_bmp.PixelFormat == PixelFormat.Format32bppArgb))
                comp = 4;
            else return;


            bmpRect = new Rectangle(0, 0, input_bmp.Width, input_bmp.Height);
            bmpData = input_bmp.LockBits(bmpRect, ImageLockMode.ReadWrite, input_bmp.PixelFormat);
            ptr = bmpData.Scan0;
            // Padded row size times the row count, as in ConvertToGrayscale: a width of 10 at 3
            // bytes gives 30, padded to 32 bytes per row.
            totalInBytes = (((bmpData.Width * comp) + 3) / 4) * 4 * bmpData.Height;
            bmp = new byte[totalInBytes];
            Marshal.Copy(ptr, bmp, 0, totalInBytes);

            // clear all bytes

            for (x = 0; x < totalInBytes; x++)
            {
                bmp[x] = 0;
            }

            // Writing the zeroed buffer back before UnlockBits is what actually changes the
            // bitmap.
            Marshal.Copy(bmp, 0, ptr, totalInBytes);
            input_bmp.UnlockBits(bmpData);
        }


        /// <summary>
        /// Fills Mask_Array with 1 for pixels judged to belong to the subject and 0 elsewhere,
        /// reading only the first byte of each 24- or 32-bit pixel. A vertical gradient down the
        /// middle column finds the subject's top row. Each lower row is then scanned from both
        /// sides toward the middle for a strong horizontal gradient, which gives a left and a right
        /// edge per row. The edge lists are de-jumped and smoothed, and the columns between them
        /// are marked. width and height must equal the bitmap size, and other formats return with
        /// the mask untouched.
        /// </summary>
        public void DetectPerson(Bitmap input_bmp, int width, int height, double[] Mask_Array)
        {
            double MinimumTop = 0.05;       // Top edge of the criterion area by percentage of window height
            double MinimumBottom = 0.2;    // Bottom edge of the criterion area
            double TopScaling = 10.0;   // Extent of vertical bottom peak in gradient value
            double minTop = 10.0;       // Fallback threshold when no gradient is found
            double excludeStrip = 0.3;  // Percentage of image at left and right sides to exclude

            // pixels is the number of mask entries cleared below.
            int pixels = width * height;   // number of pixels in the window
            Rectangle bmpRect;
            BitmapData bmpData = null;
            IntPtr ptr;
            int comp = 0;
            int heightInBytes;
            int stride;
            byte[] bmp = null;

            if (input_bmp.PixelFormat == PixelFormat.Format24bppRgb)
                comp = 3;
            else
                    if ((input_bmp.PixelFormat == PixelFormat.Format32bppRgb) || (input_bmp.PixelFormat == PixelFormat.Format32bppArgb))
                comp = 4;
            else return;


            bmpRect = new Rectangle(0, 0, input_bmp.Width, input_bmp.Height);
            // Read-only lock: pixels are only read, so nothing is copied back.
            bmpData = input_bmp.LockBits(bmpRect, ImageLockMode.ReadOnly, input_bmp.PixelFormat);
            ptr = bmpData.Scan0;
            stride = (((bmpData.Width * comp) + 3) / 4) * 4;
            heightInBytes = stride * bmpData.Height;
            bmp = new byte[heightInBytes];
            Marshal.Copy(ptr, bmp, 0, heightInBytes);



            // Preset the mask to zeros

            for (int i = 0; i < pixels; i++)
            {
                // Cleared first, so any return below leaves an empty mask rather than the array's
                // earlier contents.
                Mask_Array[i] = 0.0;
            }



            // find the subject within the given parameters
            int middle = width / 2;  // middle of image to scan vertically
            // For a height of 480, the calibration band runs from row 24 up to, but not including,
            // row 96.
            int start = (int)(MinimumTop * height);
            int stop = (int)(MinimumBottom * height);

            double peakValue = 0.0;
            double scanValue = 0.0;


            // determine maximum value difference vertically within middle of matrix, for use with top detection
            for (int vertical = start; vertical < stop; vertical++)
            {
                // The rows below minus the rows above, across three neighbouring columns weighted
                // 1, 2, 1. Its magnitude ranges from 0 to 4 × 255 = 1020.
                scanValue =
                    -bmp[comp * (middle - 1) + (vertical - 1) * stride] - 2 * bmp[comp * (middle) + (vertical - 1) * stride] - bmp[comp * (middle + 1) + (vertical - 1) * stride] +
                    bmp[comp * (middle - 1) + (vertical + 1) * stride] + 2 * bmp[comp * (middle) + (vertical + 1) * stride] + bmp[comp * (middle + 1) + (vertical + 1) * stride];

                scanValue = Math.Abs(scanValue);
                if (scanValue > peakValue)
                    peakValue = scanValue;
            }

            // The threshold is ten times the strongest edge in the band, so a peak of 40 gives
            // 400. A band with no contrast at all falls back to 10.
            double subjectTreshold = TopScaling * peakValue;
            if (subjectTreshold == 0) subjectTreshold = minTop;

            // start at minimum defined top value
            int v = stop;
            // Scanning resumes at the bottom of the calibration band. When the loop ends, v is one
            // row past the first row whose gradient reaches the threshold, or height - 1 when no
            // row does.
            scanValue = 0;

            // start scanning vertical down until treshold value has been exceeded
            while ((scanValue < subjectTreshold) && (v < height - 1))
            {
                scanValue =
                    -bmp[comp * (middle - 1) + (v - 1) * stride] - 2 * bmp[comp * (middle) + (v - 1) * stride] - bmp[comp * (middle + 1) + (v - 1) * stride] +
                    bmp[comp * (middle - 1) + (v + 1) * stride] + 2 * bmp[comp * (middle) + (v + 1) * stride] + bmp[comp * (middle + 1) + (v + 1) * stride];

                scanValue = Math.Abs(scanValue);
                v++;
            }

            // if subject does not fit in window, return no results
            if (v == height)
            {
                return;
            }


            // One edge slot per row from v to the bottom, indexed by row - v: a height of 480 and
            // v of 150 give 330 slots.
            int columndistance = height - v;



            double[] top_curve = new double[columndistance];
            double[] bottom_curve = new double[columndistance];

            for (int i = 0; i < columndistance; i++)
            {
                top_curve[i] = 0.0;
                bottom_curve[i] = 0.0;
            }


            // ok, now determine bounding box.
            // determine left and right limits of subject.


            int columnrightlimit = (int)((1.0 - excludeStrip) * width / 2);
            // The scans start at 0.35 × width (columnrightlimit) and 0.65 × width
            // (columnleftlimit). A width of 640 gives 224 and 416, with middle at 320.
            int columnleftlimit = (int)((1.0 + excludeStrip) * width / 2);

            // find distances to the left and right of the current pixel

            scanValue = 0;
            int col = 0;
            // Rows stop at height - 2 so the gradient's row + 1 stays inside the image.
            for (int row = v; row < height - 1; row++)
            {

                int rowposition = row - v;
                // horizontal scan until specified value is exceeded

                col = columnrightlimit;
                scanValue = 0;
                // Moves right from columnrightlimit using a horizontal gradient: the right column
                // minus the left column, weighted 1, 2, 1 over three rows. col ends one past the
                // first column that meets the threshold, or at middle if none does. This left edge
                // is stored in top_curve.
                while ((scanValue < subjectTreshold) && (col < middle))
                {
                    scanValue =
                        -bmp[comp * (col - 1) + (row - 1) * stride] - 2 * bmp[comp * (col - 1) + (row) * stride] - bmp[comp * (col - 1) + (row + 1) * stride] +
                        bmp[comp * (col + 1) + (row - 1) * stride] + 2 * bmp[comp * (col + 1) + (row) * stride] + bmp[comp * (col + 1) + (row + 1) * stride];

                    scanValue = Math.Abs(scanValue);
                    col++;
                }

                top_curve[rowposition] = col;


                col = columnleftlimit;
                scanValue = 0;
                // Mirror scan leftwards from columnleftlimit; col ends one column left of the hit,
                // or at middle. This right edge is stored in bottom_curve. A row with no edge on
                // either side therefore gets the empty span from middle to middle.
                while ((scanValue < subjectTreshold) && (col > middle))
                {
                    scanValue =
                        -bmp[comp * (col - 1) + (row - 1) * stride] - 2 * bmp[comp * (col - 1) + (row) * stride] - bmp[comp * (col - 1) + (row + 1) * stride] +
                        bmp[comp * (col + 1) + (row - 1) * stride] + 2 * bmp[comp * (col + 1) + (row) * stride] + bmp[comp * (col + 1) + (row + 1) * stride];

                    scanValue = Math.Abs(scanValue);
                    col--;
                }

                bottom_curve[rowposition] = col;
            }

            // kernel size 4, remove jumps in top_curve and take the running minimum
            AdjustVectorWithExtension(top_curve, height - v, 4, true);
            // kernel size 4, smooth top_curve
            SmoothVector(top_curve, height - v, 4);
            // kernel size 4, remove jumps in bottom_curve and take the running maximum
            AdjustVectorWithExtension(bottom_curve, height - v, 4, false);
            // kernel size 4, smooth bottom_curve
            SmoothVector(bottom_curve, height - v, 4);


            // declare pixels to be within subject
            for (int row = v; row < height - 1; row++)
            {
                int rowposition = row - v;
                // Edges are rounded to the nearest column by adding 0.5 before truncating, and the
                // span is half-open: a left edge of 200.4 and a right edge of 430.6 mark columns
                // 200 through 430.
                for (int column = (int)(top_curve[rowposition] + 0.5); column < (int)(bottom_curve[rowposition] + 0.5); column++)
                {
                    // Indexed with the width parameter, which must match the bitmap width for the
                    // mask to line up with pixels in RemovePerson and GetROIFromFrame.
                    Mask_Array[column + row * width] = 1;
                }
            }


            input_bmp.UnlockBits(bmpData);
        }



        /// <summary>
        /// Only the upper half of the rows is processed. A run of 255 values gets a linear ramp
        /// when it has a non-255 pixel on both sides. The ramp starts at the value at start and
        /// steps by (right - left) / (x + 1 - start), so it reaches the right-hand value at x + 1.
        /// Runs touching either row end stay 255.
        /// </summary>
        public void FillGaps(double[] Distance_Array, int width, int height)
        {
            int start = -1;
            for (int y = 0; y < height / 2; y++)
            {
                // start is reset for each row, so a gap never takes its left value from the row
                // above.
                start = -1;
                // x stops at width - 2 so that x + 1 stays within the row.
                for (int x = 0; x < width - 1; x++)
                {
                    if (Distance_Array[x + y * width] == 255) // in mask
                    {
                        if (Distance_Array[x + 1 + y * width] != 255 && start != -1)
                        {
                            // gap found, fill
                            double left = Distance_Array[start + y * width];
                            double right = Distance_Array[x + 1 + y * width];
                            // Worked example: a non-255 value of 50 at start = 10, 255s at columns
                            // 11 to 14 and 90 at column 15 give a length of 5 and a step of 8.
                            // Columns 10 to 14 become 50, 58, 66, 74 and 82.
                            double length = x + 1 - start;
                            double step = (right - left) / length;
                            for (int x2 = start; x2 < x + 1; x2++)
                            {
                                Distance_Array[x2 + y * width] = left;
                                left += step;
                            }

                            // mark as done
                            start = -1;
                        }
                    }
                    else
                        start = x;

                }
            }
        }


        /// <summary>
        /// Separable box blur done in place. Each row is averaged into workingArray with a running
        /// sum, then each column of workingArray is averaged back into Array. Near the edges the
        /// divisor is the number of entries actually summed, so border values are means of shorter
        /// windows, not padded with zeros. Reads reach index kernelsize - 1 in each row and column,
        /// so width and height are expected to be at least kernelsize.
        /// </summary>
        public void SmoothArray(double[] Array, int width, int height, int kernelsize)
        {
            // create working array
            double[] workingArray = new double[width * height];

            for (int y = 0; y < height; y++)
            {
                double sum = 0;

                // partial first kernel
                for (int i = 0; i < (kernelsize / 2); i++)
                {
                    sum = sum + Array[i + y * width];
                }


                // fill first values
                for (int i = 0; i < kernelsize - (kernelsize / 2); i++)
                {
                    // Divides by the count of entries summed so far; with kernel 1 the first has
                    // none and gets 0 instead of 0 / 0.
                    workingArray[i + y * width] = (sum / Math.Max(1, (kernelsize / 2) + i));
                    // After entry i is written, entry i + kernelsize / 2 joins the sum. With a
                    // kernel of 50, entry 0 averages 25 values and entry 24 averages 49.
                    sum += Array[i + (kernelsize / 2) + y * width];
                }


                // With a kernel of 50, the window for entry i runs from i - 25 to i + 24. The
                // value is written first, then entry i + 25 enters and entry i - 25 leaves, ready
                // for i + 1.
                for (int i = kernelsize - (kernelsize / 2); i < width - (kernelsize / 2); i++)
                {
                    workingArray[i + y * width] = sum / kernelsize;
                    sum += Array[i + (kernelsize / 2) + y * width];
                    // debug for NaN
                    int term = Math.Max(0, i - (kernelsize - kernelsize / 2));

                    sum -= Array[term + y * width];

                }

                // partial last kernel
                for (int i = (width - (kernelsize / 2)); i < width; i++)
                {
                    // Windows shrink at the right end: with a kernel of 50, entry width - 25
                    // divides by 50 and entry width - 1 divides by 26, losing one value per step.
                    workingArray[i + y * width] = sum / (kernelsize - (i - width + (kernelsize / 2)));
                    sum -= Array[i - (kernelsize - kernelsize / 2) + y * width];
                }
            }


            // now to the vertical

            for (int x = 0; x < width; x++)
            {
                double sum = 0;

                // partial first kernel
                for (int i = 0; i < (kernelsize / 2); i++)
                {
                    sum = sum + workingArray[x + i * width];
                }

                // fill first values
                for (int i = 0; i < kernelsize - (kernelsize / 2); i++)
                {
                    // Divides by the count of entries summed so far, at least 1 as above.
                    Array[x + i * width] = (sum / Math.Max(1, (kernelsize / 2) + i));
                    sum += workingArray[x + (i + (kernelsize / 2)) * width];
                }


                // The same running window goes down each column, reading the horizontally smoothed
                // workingArray, so Array ends up blurred in both directions.
                for (int i = kernelsize - (kernelsize / 2); i < height - (kernelsize / 2); i++)
                {
                    Array[x + i * width] = sum / kernelsize;
                    sum += workingArray[x + (i + (kernelsize / 2)) * width];

                    // debug for NaN
                    int term = Math.Max(0, i - (kernelsize - kernelsize / 2));

                    sum -= workingArray[x + term * width];
                }

                // partial last kernel
                for (int i = (height - (kernelsize / 2)); i < height; i++)
                {
                    Array[x + i * width] = sum / (kernelsize - (i - height + (kernelsize / 2)));
                    sum -= workingArray[x + (i - (kernelsize - kernelsize / 2)) * width];
                }
            }

        }


        /// <summary>
        /// One-dimensional box average with the same partial-window edges. It works from a copy so
        /// every average uses the original values. Vectors shorter than the kernel are left
        /// unchanged.
        /// </summary>
        public void SmoothVector(double[] vector, int length, int kernelsize)
        {
            // length must be greater or equal to kernelsize
            if (length < kernelsize) return;

            // create working array
            double[] workingArray = new double[length];
            for (int i = 0; i < length; i++)
            {
                workingArray[i] = vector[i];
            }


            double sum = 0;

            // partial first kernel
            for (int i = 0; i < (kernelsize / 2); i++)
            {
                sum = sum + workingArray[i];
            }

            // With a kernel of 4, entry 0 averages entries 0 and 1, and entry 1 averages entries 0
            // to 2. From entry 2 on, each entry averages i - 2 to i + 1, and the last entry
            // averages the final three.
            for (int i = 0; i < kernelsize - (kernelsize / 2); i++)
            {
                // divide by kernelsize always because it always filled with zeros
                vector[i] = (sum / ((kernelsize / 2) + i));
                sum += workingArray[i + (kernelsize / 2)];
            }


            for (int i = kernelsize - (kernelsize / 2); i < length - (kernelsize / 2); i++)
            {
                vector[i] = sum / kernelsize;
                sum += workingArray[i + (kernelsize / 2)];
                // debug for NaN
                int term = Math.Max(0, i - (kernelsize / 2));

                // Adding entry i + kernelsize / 2 and subtracting entry i - kernelsize / 2 keeps
                // exactly four entries in the sum for a kernel of 4.
                sum -= workingArray[term];
            }

            // partial last kernel
            for (int i = (length - (kernelsize / 2)); i < length; i++)
            {
                vector[i] = sum / (kernelsize - (i - length + (kernelsize / 2)));
                sum -= workingArray[i - (kernelsize / 2)];
            }
        }



        /// <summary>
        /// Cleans an edge list in two passes. First, any step of more than 20 between neighbours
        /// starts a search, five entries later, for where the values return to or beyond the value
        /// before the step. If that point lies before the last two entries, the stretch is replaced
        /// by a straight ramp. Second, each entry from index 2 to length - 2 becomes the minimum
        /// (bSide true) or maximum (false) of a small window taken from a copy. Finally the last
        /// two array entries are set to the third-to-last.
        /// </summary>
        public void AdjustVectorWithExtension(double[] vector,
            int length, int kernelsize, bool bSide)
        {
            double inflectionThreshold = 20.0;
            int start = 0;
            int stop = 0;

            for (start = 0; start < length - 1; start++)
            {
                double dcv = vector[start + 1] - vector[start];

                // if there is a jump in the data
                if ((dcv > inflectionThreshold) || (dcv < -inflectionThreshold))
                {
                    // adapt stop to already inflection
                    stop = start + 5;

                    if (dcv > 0)
                    {
                        while ((stop < length - 1) && (vector[stop + 1] > vector[start]))
                        {
                            stop++;
                        }
                    }
                    else
                    {
                        while ((stop < length - 1) && (vector[stop + 1] < vector[start]))
                        {
                            stop++;
                        }
                    }

                    // if new inflection was found
                    if (stop < length - 2)
                    {
                        // Example: with vector[10] = 200 and vector[11] = 260, the jump is +60 and
                        // stop starts at 15. If vector[16] is 195, stop stays at 15, and entries
                        // 10 to 15 become 200, 199 … 195, so the ramp reaches vector[16]'s value
                        // at index 15. Setting start to stop makes the search resume right after
                        // the ramp.
                        double StartVal = vector[start];
                        double StopVal = vector[stop + 1];

                        // fill the gap
                        for (int j = start; j <= stop; j++)
                        {
                            vector[j] = StartVal + ((StopVal - StartVal) * (j - start)) / (stop - start);
                        }

                        // start is adapted to stop, new search starting here
                        start = stop;
                    }
                }
            }


            // The copy lets the filter read the ramped values while vector is being overwritten.
            double[] vector2 = new double[length];

            for (int i = 0; i < length; i++)
            {
                vector2[i] = vector[i];
            }


            // For a kernel of 4 and i = 5, the window is entries 3 to 7, with the upper end capped
            // at length - 2. Entries 0, 1 and length - 1 are not touched by this loop. The seeds
            // 100000 and 0 bound the values this pass can handle; column indices fall in that
            // range.
            for (int i = 2; i < length - 1; i++)
            {
                double value = 100000;
                double value2 = 0;

                start = Math.Max(0, i - (kernelsize / 2));

                stop = Math.Min(start + kernelsize, length - 2);

                for (int j = start; j <= stop; j++)
                {
                    if (vector2[j] < value)
                        value = vector2[j];
                    if (vector2[j] > value2)
                        value2 = vector2[j];
                }

                // DetectPerson takes the minimum for the left edge and the maximum for the right
                // edge, so both edges move outward and the span widens.
                if (bSide)
                    vector[i] = value;
                else
                    vector[i] = value2;
            }


            // Clean-up of the last and second to last elements
            if (vector.Length > 4)
            {
                // Uses the array's own length, which equals length in DetectPerson.
                int lastItem = vector.Length - 1;
                vector[lastItem] = vector[lastItem - 2];
                vector[lastItem - 1] = vector[lastItem - 2];
            }


        }






        /// <summary>
        /// Turns a mask into values that are 0 on and beside the subject and rise toward 255 along
        /// straight lines to the image edges. Unmasked pixels start at 255. Seven scans then run:
        /// columns downward, rows in both directions and four diagonal families. Each scan lowers a
        /// pixel to its ramp value where that value is smaller. Both arrays hold width × height
        /// entries.
        /// </summary>
        public void CreateDistanceArray(double[] Mask_Array, int width, int height, double[] Distance_Array)
        {
            double maxVal = 255.0;

            // first initialize values
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Distance_Array[x + y * width] = Mask_Array[x + y * width] == 0 ? maxVal : 0;
                }
            }


            // top down
            GetDistances(Mask_Array, Distance_Array, width, height, 0, 0, 1, 0, width, 0, 1);

            // left right
            GetDistances(Mask_Array, Distance_Array, width, height, 0, 0, 0, 1, height, 1, 0);

            // right left
            GetDistances(Mask_Array, Distance_Array, width, height, width - 1, 0, 0, 1, height, -1, 0);



            // diagonal down-right from the top edge
            GetDiagDistances(Mask_Array, Distance_Array, width, height, 0, 0, 1, 0, width, 1, 1);

            // diagonal down-right from the left edge
            GetDiagDistances(Mask_Array, Distance_Array, width, height, 0, 0, 0, 1, height, 1, 1);

            // diagonal down-left from the top edge
            GetDiagDistances(Mask_Array, Distance_Array, width, height, width - 1, 0, -1, 0, width, -1, 1);
            // diagonal down-left from the right edge
            GetDiagDistances(Mask_Array, Distance_Array, width, height, width - 1, 0, 0, 1, height, -1, 1);


            FillGaps(Distance_Array, width, height);

            // A kernel of 50 means width and height are expected to be at least 50.
            SmoothArray(Distance_Array, width, height, 50);

        }


        /// <summary>
        /// Walks one straight line per start point, beginning at (startx, starty) and moving the
        /// start by (stepstartx, stepstarty), nbofstartsteps times. Each line advances by (stepx,
        /// stepy) over unmasked pixels. If it meets the mask before leaving the image, the walked
        /// pixels are revisited backwards with a ramp of 0 next to the mask. Lines that never meet
        /// the mask change nothing.
        /// </summary>
        public void GetDistances(double[] Mask_Array, double[] Distance_Array, int width, int height,
            int startx, int starty, int stepstartx, int stepstarty, int nbofstartsteps, int stepx, int stepy)
        {
            double x, y;
            double dist;
            double dif;
            int length;
            x = startx;
            y = starty;

            for (int step = 0; step < nbofstartsteps; step++)
            {
                // check for length of string
                length = 0;
                double posx = x;
                double posy = y;
                bool hasLength = false;

                // Only the bound in the direction of movement is tested, so callers pass exactly
                // one nonzero step, and a positive one when it is stepy.
                if (stepx == 0)
                {
                    while ((posy < height) && Mask_Array[(int)(posx + posy * width)] == 0)
                    {
                        posy += stepy;
                        length++;
                    }
                    if (length < height)
                        hasLength = true;
                }
                else
                {
                    while ((posx >= 0) && (posx < width) && Mask_Array[(int)(posx + posy * width)] == 0)
                    {
                        posx += stepx;
                        length++;
                    }
                    if (length < width)
                        hasLength = true;
                }

                if (hasLength)
                {
                    dist = 0;

                    // Five unmasked pixels before the mask get 0, 51, 102, 153 and 204, the last
                    // one at the starting edge. A length of 0 means the start pixel is masked; the
                    // division then gives infinity, but no pixel is written.
                    dif = 255.0 / length;

                    // do the update
                    for (int i = 0; i < length; i++)
                    {
                        posx -= stepx;
                        posy -= stepy;
                        int pos = (int)(posx + posy * width);
                        double distvalue = Distance_Array[pos];
                        // Values are only lowered, so the smallest ramp from all scans wins at
                        // each pixel.
                        if (dist < distvalue)
                            Distance_Array[pos] = dist;
                        dist += dif;

                    }
                }

                x += stepstartx;
                y += stepstarty;
            }
        }

        /// <summary>
        /// Same ramp as GetDistances, but along diagonal lines. The count only grows for steps that
        /// land inside the image. A line that leaves the image before reaching the mask is skipped
        /// entirely.
        /// </summary>
        public void GetDiagDistances(double[] Mask_Array, double[] Distance_Array, int width, int height,
            int startx, int starty, int stepstartx, int stepstarty, int nbofstartsteps, int stepx, int stepy)
        {
            double x, y;
            double dist;
            double dif;
            int length;
            x = startx;
            y = starty;

            for (int step = 0; step < nbofstartsteps; step++)
            {
                // check for length of string
                length = 0;
                double posx = x;
                double posy = y;
                bool hasLength = true;
                // hasLength turns false as soon as a step leaves the image. The mask is therefore
                // only read at the start point and at positions already checked to be in bounds.
                while (hasLength && Mask_Array[(int)(posx + posy * width)] == 0)
                {
                    posx += stepx;
                    posy += stepy;
                    if ((posx >= 0) && (posx < width) && (posy < height))
                        length++;
                    else
                        hasLength = false;
                }

                if (hasLength)
                {
                    dist = 0;

                    dif = 255.0 / length;

                    // do the update
                    for (int i = 0; i < length; i++)
                    {
                        posx -= stepx;
                        posy -= stepy;
                        int pos = (int)(posx + posy * width);
                        double distvalue = Distance_Array[pos];
                        if (dist < distvalue)
                            Distance_Array[pos] = dist;
                        dist += dif;

                    }
                }

                x += stepstartx;
                y += stepstarty;
            }
        }


        /// <summary>
        /// Paints every pixel with a positive mask value black through SetPixel. The mask is
        /// indexed with the bitmap's own width, so it must hold width × height entries for this
        /// bitmap.
        /// </summary>
        public void RemovePerson(Bitmap input_bmp, double[] Mask_Array)
        {
            int width = input_bmp.Width;
            int height = input_bmp.Height;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (Mask_Array[x + y * width] > 0)
                    {
                        input_bmp.SetPixel(x, y, Color.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Copies one byte per pixel from the rectangle into frame slot frameindex of
        /// Working_Array, laid out row by row with ROIrect.Width entries per row. Rectangle parts
        /// outside the bitmap and masked pixels are skipped and keep whatever the slot held; an
        /// empty Mask_Array disables masking. Null or empty inputs and unsupported formats return
        /// without writing.
        /// </summary>
        public void GetROIFromFrame(Bitmap input_bmp, double[] Mask_Array,
            double[] Working_Array,
            Rectangle ROIrect, int frameindex)
        {
            int comp = 0;
            if ((input_bmp == null) || (input_bmp.Width == 0) || (input_bmp.Height == 0)) return;
            if ((Working_Array == null) || (Working_Array.Length == 0) || (ROIrect.Width == 0) || (ROIrect.Height == 0)) return;

            if (input_bmp.PixelFormat == PixelFormat.Format8bppIndexed)
                comp = 1;
            else
                    if (input_bmp.PixelFormat == PixelFormat.Format24bppRgb)
                comp = 3;
            else
                        if ((input_bmp.PixelFormat == PixelFormat.Format32bppRgb) || (input_bmp.PixelFormat == PixelFormat.Format32bppArgb))
                comp = 4;
            else return;



            int width = input_bmp.Width;
            int height = input_bmp.Height;

            Rectangle bmpRect = new Rectangle(0, 0, width, height);
            BitmapData bmpData = input_bmp.LockBits(bmpRect, ImageLockMode.ReadOnly, input_bmp.PixelFormat);
            IntPtr ptr = bmpData.Scan0;
            int stride = (((bmpData.Width * comp) + 3) / 4) * 4;
            int heightInBytes = stride * bmpData.Height;
            byte[] bmp = new byte[heightInBytes];
            Marshal.Copy(ptr, bmp, 0, heightInBytes);


            // Each frame takes ROIrect.Width × ROIrect.Height entries. A 100 × 50 rectangle puts
            // frame 3 at offset 15000, so Working_Array needs at least (frameindex + 1) × 5000
            // entries.
            int startframe = frameindex * ROIrect.Width * ROIrect.Height;

            for (int y = ROIrect.Y; y < ROIrect.Y + ROIrect.Height; y++)
            {
                if (y < 0 || y >= height) continue;
                for (int x = ROIrect.X; x < ROIrect.X + ROIrect.Width; x++)
                {
                    if (x < 0 || x >= width) continue;
                    if (Mask_Array.Length > 0 && Mask_Array[x + y * width] > 0) continue;
                    // The pixel's first byte, which is blue in GDI+'s 24- and 32-bit layouts;
                    // after ConvertToGrayscale all three color bytes are equal.
                    double value_double = bmp[comp * x + y * stride];
                    int index_y = y - ROIrect.Y;
                    int index_x = x - ROIrect.X;

                    Working_Array[startframe + index_x + index_y * ROIrect.Width] = value_double;
                }
            }



            input_bmp.UnlockBits(bmpData);
        }

    }

}
