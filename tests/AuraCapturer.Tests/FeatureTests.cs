using System;
using AuraCapturer;
using Xunit;

/// <summary>
/// The per-pixel features of job 11 on known pixel histories, and the transform behind
/// "Power of FFT".
/// </summary>
public class FeatureTests
{
    readonly VectorProcessing features = new VectorProcessing();

    // Lays one pixel's history out as Working_Array does: pixel 1 of a two-pixel ROI, frame after
    // frame, beside a neighbour that must not be read.
    static double[] Buffer(params double[] history)
    {
        double[] buffer = new double[history.Length * 2];
        for (int i = 0; i < history.Length; i++)
        {
            buffer[2 * i] = 999;
            buffer[2 * i + 1] = history[i];
        }
        return buffer;
    }

    [Fact]
    public void StatisticsOfAHistory()
    {
        double[] b = Buffer(10, 20, 30, 40);
        // Mean, shifted then scaled.
        Assert.Equal(25, features.GetMean(b, 1, 2, 4, 0, 1));
        Assert.Equal((25 + 5) * 0.5, features.GetMean(b, 1, 2, 4, 5, 0.5));
        // Only the first NbOfFrames values count.
        Assert.Equal(15, features.GetMean(b, 1, 2, 2, 0, 1));

        double[] small = Buffer(0.1, 0.2, 0.3, 0.4);
        Assert.Equal(0.05 / 3, features.GetVariance(small, 1, 2, 4, 0, 1), 12);
        Assert.Equal(Math.Sqrt(0.05 / 3), features.GetStdDeviation(small, 1, 2, 4, 0, 1), 12);
        // Variance and standard deviation are clamped to 0..1.
        Assert.Equal(1, features.GetVariance(b, 1, 2, 4, 0, 1));
        Assert.Equal(1, features.GetStdDeviation(b, 1, 2, 4, 0, 1));

        Assert.Equal(190, features.GetRange(Buffer(10, 200, 50), 1, 2, 3, 0, 1));

        // The shift and scale act once, on the statistic: deviations are taken from the raw mean,
        // and the deviation is not cut by the variance's clamp.
        Assert.Equal((0.05 / 3 + 0.1) * 2, features.GetVariance(small, 1, 2, 4, 0.1, 2), 12);
        Assert.Equal(Math.Sqrt(500.0 / 3) / 255, features.GetStdDeviation(b, 1, 2, 4, 0, 1 / 255.0), 12);
    }

    [Fact]
    public void MedianAndModeCountGreyLevels()
    {
        // The middle grey level, the lower one for an even count.
        Assert.Equal(10, features.GetMedian(Buffer(10, 10, 20), 1, 2, 3, 0, 1));
        Assert.Equal(20, features.GetMedian(Buffer(30, 10, 20), 1, 2, 3, 0, 1));
        Assert.Equal(7, features.GetMedian(Buffer(9, 5, 11, 7), 1, 2, 4, 0, 1));
        Assert.Equal(42, features.GetMedian(Buffer(42), 1, 2, 1, 0, 1));
        Assert.Equal(7, features.GetMode(Buffer(3, 7, 7, 9), 1, 2, 4, 0, 1));
        // A tie keeps the lowest grey level.
        Assert.Equal(3, features.GetMode(Buffer(9, 7, 3, 7, 3), 1, 2, 5, 0, 1));
    }

    [Fact]
    public void TooFewFramesGiveZero()
    {
        double[] one = Buffer(42);
        Assert.Equal(0, features.GetMean(one, 1, 2, 0, 0, 1));
        Assert.Equal(0, features.GetMedian(one, 1, 2, 0, 0, 1));
        Assert.Equal(0, features.GetMode(one, 1, 2, 0, 0, 1));
        Assert.Equal(0, features.GetVariance(one, 1, 2, 1, 0, 1));
        Assert.Equal(0, features.GetStdDeviation(one, 1, 2, 1, 0, 1));
        Assert.Equal(0, features.GetRange(one, 1, 2, 1, 0, 1));
        Assert.Equal(0, features.GetSampleCorrelationIntegral(one, 1, 2, 1, 0, 1, 1));
        Assert.Equal(0, features.GetFalseNeighbours(one, 1, 2, 1, 0, 1, 1));
        Assert.Equal(0, features.GetFractionOfFalseNeighbours(one, 1, 2, 1, 0, 1, 1));
        // Fewer frames than the embedding dimension needs.
        Assert.Equal(0, features.GetFalseNeighbours(Buffer(5, 6, 7), 1, 2, 3, 0, 1, 4));
        Assert.Equal(0, features.GetFractionOfFalseNeighbours(Buffer(5, 6, 7), 1, 2, 3, 0, 1, 4));
        Assert.Equal(0, features.GetPower(new double[0], new double[0], 0, 0, 1));
    }

    [Fact]
    public void SampleCorrelationIntegralSumsSquaredDistancesOfDelayVectors()
    {
        // Dimension 1: six pairs, four of them 0.5 apart, over the six pairs.
        Assert.Equal(1.0 / 6, features.GetSampleCorrelationIntegral(Buffer(0, 0.5, 0, 0.5), 1, 2, 4, 0, 1, 1), 12);
        // Dimension 2: delay vectors (0,0.5) (0.5,0) (0,0.5), so two pairs at 0.5 and one at 0.
        Assert.Equal(1.0 / 3, features.GetSampleCorrelationIntegral(Buffer(0, 0.5, 0, 0.5), 1, 2, 4, 0, 1, 2), 12);
        // Two delay vectors make one pair.
        Assert.Equal(0.5, features.GetSampleCorrelationIntegral(Buffer(0, 0.5, 0), 1, 2, 3, 0, 1, 2), 12);
        Assert.Equal(0, features.GetSampleCorrelationIntegral(Buffer(7, 7, 7, 7, 7), 1, 2, 5, 0, 1, 2));
    }

    [Fact]
    public void FalseNeighbours()
    {
        // A flat history: every point has neighbours, none of them false.
        double[] flat = Buffer(5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
        Assert.Equal(0, features.GetFalseNeighbours(flat, 1, 2, 10, 0, 1, 2));
        Assert.Equal(0, features.GetFractionOfFalseNeighbours(flat, 1, 2, 10, 0, 1, 2));
        // Grey levels in dimension 1: the 10s at 0, 2, 4 and 6 are neighbours, and those followed
        // by 20 and 30 part; the 20s are all followed by 10. 6 of 18 neighbours are false.
        double[] grey = Buffer(10, 20, 10, 20, 10, 30, 10, 20, 10, 20);
        Assert.Equal(6.0 / 18, features.GetFractionOfFalseNeighbours(grey, 1, 2, 10, 0, 1, 1), 12);
        Assert.Equal(6.0 / 100, features.GetFalseNeighbours(grey, 1, 2, 10, 0, 1, 1), 12);
        // Grey level 99 falls in the last box: 4 of its 6 neighbours are false, and the 10s agree.
        Assert.Equal(4.0 / 8, features.GetFractionOfFalseNeighbours(Buffer(99, 10, 99, 20, 99, 10, 99, 10), 1, 2, 8, 0, 1, 1), 12);
        // With a single point to search nothing is found: the fraction is -1.
        Assert.Equal(-1, features.GetFractionOfFalseNeighbours(Buffer(5, 6, 7, 8), 1, 2, 4, 0, 1, 2));
        Assert.Equal(0, features.GetFalseNeighbours(Buffer(5, 6, 7, 8), 1, 2, 4, 0, 1, 2));
    }

    [Fact]
    public void FftIsThePlainDft()
    {
        GetFFT fft = new GetFFT();
        fft.init(3);
        double[] re = { 1, 1, 1, 1, 1, 1, 1, 1 };
        double[] im = new double[8];
        fft.run(re, im, false);
        Assert.Equal(8, re[0], 12);
        for (int k = 1; k < 8; k++)
        {
            Assert.Equal(0, re[k], 12);
            Assert.Equal(0, im[k], 12);
        }

        // A cosine at bin 2 gives N / 2 at bins 2 and 6 and nothing elsewhere; the inverse gives it
        // back.
        double[] cosine = new double[8];
        for (int n = 0; n < 8; n++)
            cosine[n] = Math.Cos(2 * Math.PI * 2 * n / 8);
        re = (double[])cosine.Clone();
        im = new double[8];
        fft.run(re, im, false);
        for (int k = 0; k < 8; k++)
        {
            Assert.Equal(k == 2 || k == 6 ? 4 : 0, re[k], 12);
            Assert.Equal(0, im[k], 12);
        }
        fft.run(re, im, true);
        for (int n = 0; n < 8; n++)
        {
            Assert.Equal(cosine[n], re[n], 12);
            Assert.Equal(0, im[n], 12);
        }

        // A sine at bin 1: -i N / 2 at bin 1 and +i N / 2 at bin 7.
        re = new double[8];
        im = new double[8];
        for (int n = 0; n < 8; n++)
            re[n] = Math.Sin(2 * Math.PI * n / 8);
        fft.run(re, im, false);
        Assert.Equal(-4, im[1], 12);
        Assert.Equal(4, im[7], 12);
        Assert.Equal(0, re[1], 12);
    }
}
