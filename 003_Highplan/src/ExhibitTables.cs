/*
 * Builds a set of static lookup tables, some from constants in code and two from comma-separated
 * files in the executable's folder, and offers interpolation routines that read them.
 * LoadAllTables has to run before any interpolation. SmoothRateTable has to follow LoadRateFile,
 * because it fills the odd rows of the rate table from the even rows the file supplies.
 * InterpolateTable does a bilinear lookup in the rate table by amount and percent, with the age
 * choosing one of five sections; InterpolateRate blends the percentile table along amount, percent
 * and ratio. InterpolateArray and InterpolateByCategory interpolate 18-step factor arrays in steps
 * of 100, and ComputeRoundedValue combines the four coverage tables and two flag adjustments into
 * an integer.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

internal class ExhibitTables
  {
    /// <summary>
    /// In the four coverage tables, InterpolateByCategory reads row 0 for the default terrain
    /// category and row 1 for any other, and the 18 columns stand for steps of 100 in the
    /// interpolated value.
    /// </summary>
    public static double[,] CoverageFactorA = new double[2, 18];
    public static double[,] CoverageFactorB = new double[2, 18];
    public static double[,] CoverageFactorC = new double[2, 18];
    public static double[,] CoverageFactorD = new double[2, 18];
    /// <summary>
    /// Both arrays have 19 entries; indices 16 to 18 keep the fill values set in
    /// InitializeDecayAndSurvivalRates.
    /// </summary>
    public static double[] DecayRates = new double[19];
    public static double[] SurvivalRates = new double[19];
    /// <summary>
    /// Indexed [section, row, column]. Sections 1 to 5 come from the '45 to '65 headers, and row r
    /// stands for amount 100 × r, with even rows read from the file and odd rows from
    /// SmoothRateTable. InterpolateTable reads columns 1 to 5 as 20 to 100 percent.
    /// </summary>
    private static double[,,] rateTable = new double[6, 0x11, 6];
    /// <summary>
    /// Indexed [band, row, column]. Bands 1 to 5 come from the '50/50 to '90/10 headers, rows 1 to
    /// 8 hold the file lines in order, column 0 is the amount InterpolateRate interpolates along,
    /// and columns 1 to 6 stand for 0, 20, 40, 60, 80 and 100 percent.
    /// </summary>
    private static double[,,] percentileTable = new double[6, 9, 7];
    /// <summary>
    /// These arrays have 18 entries, the count InterpolateArray needs, since it reads index 17 for
    /// any value of 1700 or more.
    /// </summary>
    public static double[] DecayLimits = new double[0x12];
    public static double[] ScaleFactors = new double[0x12];
    public static double[] RetentionFactors = new double[0x12];
    public static double[] GrowthFactors = new double[0x12];
    private static double[] reserveFactors = new double[6];
    /// <summary>
    /// Filled by InitializeAgeThresholds; index 0 stays at the default 0.
    /// </summary>
    private static int[] ageThresholds = new int[6];

    /// <summary>
    /// Runs each initializer once. The order matters only where one step reads another's output:
    /// SmoothRateTable reads the rows LoadRateFile writes.
    /// </summary>
    public static void LoadAllTables()
    {
        InitializeCoverageFactorsAC();
        InitializeCoverageFactorsBD();
        string filename = Path.GetDirectoryName(Application.ExecutablePath) + @"\Exhibit20_19.par";
        LoadRateFile(filename);
        SmoothRateTable();
        LoadPercentileFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Exhibit20_20.par");
        InitializeDecayAndSurvivalRates();
        InitializeLimitsAndFactors();
        InitializeAgeThresholds();
    }

    /// <summary>
    /// Splits each line on commas. A line whose first field starts with an apostrophe is a header:
    /// '45, '50, '55, '60 and '65 choose sections 1 to 5, any other header keeps the current
    /// section, and every header resets the row to 0. Other lines must have at least six numeric
    /// fields, parsed with the invariant culture.
    /// </summary>
    public static void LoadRateFile(string fileName)
    {
        string str;
        string[] strArray = new string[6];
        try
        {
            StreamReader reader = new StreamReader(fileName);
            // Data lines that come before the first header go to section 1.
            int index = 1;
            int row = 0;
            while ((str = reader.ReadLine()) != null)
            {
                char[] separator = new char[] { ',' };
                strArray = str.Split(separator);
                if (strArray[0].StartsWith("'"))
                {
                    if (str == "'45")
                    {
                        index = 1;
                    }
                    else if (str == "'50")
                    {
                        index = 2;
                    }
                    else if (str == "'55")
                    {
                        index = 3;
                    }
                    else if (str == "'60")
                    {
                        index = 4;
                    }
                    else if (str == "'65")
                    {
                        index = 5;
                    }
                    row = 0;
                }
                else
                {
                    rateTable[index, row, 0] = Convert.ToDouble(strArray[0], CultureInfo.InvariantCulture);
                    rateTable[index, row, 1] = Convert.ToDouble(strArray[1], CultureInfo.InvariantCulture);
                    rateTable[index, row, 2] = Convert.ToDouble(strArray[2], CultureInfo.InvariantCulture);
                    rateTable[index, row, 3] = Convert.ToDouble(strArray[3], CultureInfo.InvariantCulture);
                    rateTable[index, row, 4] = Convert.ToDouble(strArray[4], CultureInfo.InvariantCulture);
                    rateTable[index, row, 5] = Convert.ToDouble(strArray[5], CultureInfo.InvariantCulture);
                    // The step of 2 leaves the odd rows for SmoothRateTable. Nine data lines per
                    // section fill rows 0 to 16; a tenth would index row 18, past the table's 17
                    // rows, and throw.
                    row += 2;
                }
            }
            reader.Close();
        }
        catch
        {
            // Every exception in the try block ends here, including a parse error or a line with
            // too few fields, and shows the same missing-file message before asking the
            // application to exit.
            System.Windows.Forms.MessageBox.Show("Program could not find supporting data file: " + fileName, "File Missing Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            System.Windows.Forms.Application.Exit();
        }
    }

    /// <summary>
    /// For each section, row 1 copies row 0 in all six columns, so InterpolateTable runs straight
    /// from the row-0 value to row 2 between amounts 100 and 200. Rows 3 to 15 become the average
    /// of their even neighbours in columns 1 to 5 only. Example: rows 2 and 4 holding 0.30 and 0.40
    /// give row 3 the value 0.35.
    /// </summary>
    public static void SmoothRateTable()
    {
        for (int i = 1; i <= 5; i++)
        {
            for (int k = 0; k <= 5; k++)
            {
                rateTable[i, 1, k] = rateTable[i, 0, k];
            }
            for (int m = 3; m <= 15; m += 2)
            {
                for (int n = 1; n <= 5; n++)
                {
                    rateTable[i, m, n] = (rateTable[i, m - 1, n] + rateTable[i, m + 1, n]) / 2.0;
                }
            }
        }
    }

    /// <summary>
    /// Reads the same line format as LoadRateFile, but with seven fields per data line. The headers
    /// '50/50 to '90/10 choose bands 1 to 5 and reset the row to 1, and each data line takes the
    /// next row. Row 0 is never written and stays zero; a ninth data line in one band would pass
    /// the last row, 8, and end in the catch.
    /// </summary>
    public static void LoadPercentileFile(string fileName)
    {
        string str;
        string[] strArray = new string[7];
        try
        {
            StreamReader reader = new StreamReader(fileName);
            int index = 1;
            int row = 1;
            while ((str = reader.ReadLine()) != null)
            {
                char[] separator = new char[] { ',' };
                strArray = str.Split(separator);
                if (strArray[0].StartsWith("'"))
                {
                    if (str == "'50/50")
                    {
                        index = 1;
                    }
                    else if (str == "'60/40")
                    {
                        index = 2;
                    }
                    else if (str == "'70/30")
                    {
                        index = 3;
                    }
                    else if (str == "'80/20")
                    {
                        index = 4;
                    }
                    else if (str == "'90/10")
                    {
                        index = 5;
                    }
                    row = 1;
                }
                else
                {
                    percentileTable[index, row, 0] = Convert.ToDouble(strArray[0], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 1] = Convert.ToDouble(strArray[1], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 2] = Convert.ToDouble(strArray[2], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 3] = Convert.ToDouble(strArray[3], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 4] = Convert.ToDouble(strArray[4], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 5] = Convert.ToDouble(strArray[5], CultureInfo.InvariantCulture);
                    percentileTable[index, row, 6] = Convert.ToDouble(strArray[6], CultureInfo.InvariantCulture);
                    row++;
                }
            }
            reader.Close();
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show("Program could not find supporting data file: " + fileName, "File Missing Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            System.Windows.Forms.Application.Exit();
        }
    }

    /// <summary>
    /// Row 0 of A and C is 1.0 at every step. Row 1 rises from below 1 at the low steps and reaches
    /// 1.0 at step 9 for A and at step 8 for C.
    /// </summary>
    private static void InitializeCoverageFactorsAC()
    {
        for (int i = 0; i <= 17; i++)
        {
            CoverageFactorA[0, i] = 1.0;
            CoverageFactorC[0, i] = 1.0;
        }
        CoverageFactorA[1, 0] = 0.67;
        CoverageFactorA[1, 1] = 0.67;
        CoverageFactorA[1, 2] = 0.75;
        CoverageFactorA[1, 3] = 0.83;
        CoverageFactorA[1, 4] = 0.9;
        CoverageFactorA[1, 5] = 0.95;
        CoverageFactorA[1, 6] = 0.97;
        CoverageFactorA[1, 7] = 0.98;
        CoverageFactorA[1, 8] = 0.99;
        CoverageFactorA[1, 9] = 1.0;
        CoverageFactorA[1, 10] = 1.0;
        CoverageFactorA[1, 11] = 1.0;
        CoverageFactorA[1, 12] = 1.0;
        CoverageFactorA[1, 13] = 1.0;
        CoverageFactorA[1, 14] = 1.0;
        CoverageFactorA[1, 15] = 1.0;
        CoverageFactorA[1, 16] = 1.0;
        CoverageFactorA[1, 17] = 1.0;
        CoverageFactorC[1, 0] = 0.73;
        CoverageFactorC[1, 1] = 0.73;
        CoverageFactorC[1, 2] = 0.8;
        CoverageFactorC[1, 3] = 0.85;
        CoverageFactorC[1, 4] = 0.9;
        CoverageFactorC[1, 5] = 0.96;
        CoverageFactorC[1, 6] = 0.97;
        CoverageFactorC[1, 7] = 0.99;
        CoverageFactorC[1, 8] = 1.0;
        CoverageFactorC[1, 9] = 1.0;
        CoverageFactorC[1, 10] = 1.0;
        CoverageFactorC[1, 11] = 1.0;
        CoverageFactorC[1, 12] = 1.0;
        CoverageFactorC[1, 13] = 1.0;
        CoverageFactorC[1, 14] = 1.0;
        CoverageFactorC[1, 15] = 1.0;
        CoverageFactorC[1, 16] = 1.0;
        CoverageFactorC[1, 17] = 1.0;
    }

    /// <summary>
    /// The first loop fills both rows of B with 1.9, and the explicit values then replace every B
    /// entry except row 0, steps 0 and 1, which keep 1.9. D row 0 is 1.1 up to step 4 and 1.0
    /// after; D row 1 falls from 1.9 to 1.0 at step 7.
    /// </summary>
    private static void InitializeCoverageFactorsBD()
    {
        for (int i = 0; i <= 0x11; i++)
        {
            CoverageFactorB[0, i] = 1.9;
            CoverageFactorB[1, i] = 1.9;
        }
        CoverageFactorB[0, 2] = 1.5;
        CoverageFactorB[0, 3] = 1.4;
        CoverageFactorB[0, 4] = 1.3;
        CoverageFactorB[0, 5] = 1.2;
        CoverageFactorB[0, 6] = 1.1;
        CoverageFactorB[0, 7] = 1.1;
        CoverageFactorB[0, 8] = 1.1;
        CoverageFactorB[0, 9] = 1.0;
        CoverageFactorB[0, 10] = 1.0;
        CoverageFactorB[0, 11] = 1.0;
        CoverageFactorB[0, 12] = 1.0;
        CoverageFactorB[0, 13] = 1.0;
        CoverageFactorB[0, 14] = 1.0;
        CoverageFactorB[0, 15] = 1.0;
        CoverageFactorB[0, 0x10] = 1.0;
        CoverageFactorB[0, 0x11] = 1.0;
        CoverageFactorB[1, 0] = 2.7;
        CoverageFactorB[1, 1] = 2.7;
        CoverageFactorB[1, 2] = 2.3;
        CoverageFactorB[1, 3] = 2.1;
        CoverageFactorB[1, 4] = 2.0;
        CoverageFactorB[1, 5] = 1.8;
        CoverageFactorB[1, 6] = 1.7;
        CoverageFactorB[1, 7] = 1.6;
        CoverageFactorB[1, 8] = 1.4;
        CoverageFactorB[1, 9] = 1.3;
        CoverageFactorB[1, 10] = 1.3;
        CoverageFactorB[1, 11] = 1.3;
        CoverageFactorB[1, 12] = 1.3;
        CoverageFactorB[1, 13] = 1.3;
        CoverageFactorB[1, 14] = 1.3;
        CoverageFactorB[1, 15] = 1.3;
        CoverageFactorB[1, 0x10] = 1.3;
        CoverageFactorB[1, 0x11] = 1.3;
        CoverageFactorD[0, 0] = 1.1;
        CoverageFactorD[0, 1] = 1.1;
        CoverageFactorD[0, 2] = 1.1;
        CoverageFactorD[0, 3] = 1.1;
        CoverageFactorD[0, 4] = 1.1;
        for (int j = 5; j <= 0x11; j++)
        {
            CoverageFactorD[0, j] = 1.0;
            CoverageFactorD[1, j] = 1.9;
        }
        CoverageFactorD[1, 0] = 1.9;
        CoverageFactorD[1, 1] = 1.9;
        CoverageFactorD[1, 2] = 1.8;
        CoverageFactorD[1, 3] = 1.7;
        CoverageFactorD[1, 4] = 1.6;
        CoverageFactorD[1, 5] = 1.4;
        CoverageFactorD[1, 6] = 1.2;
        CoverageFactorD[1, 7] = 1.0;
        CoverageFactorD[1, 8] = 1.0;
        CoverageFactorD[1, 9] = 1.0;
        CoverageFactorD[1, 10] = 1.0;
        CoverageFactorD[1, 11] = 1.0;
        CoverageFactorD[1, 12] = 1.0;
        CoverageFactorD[1, 13] = 1.0;
        CoverageFactorD[1, 14] = 1.0;
        CoverageFactorD[1, 15] = 1.0;
        CoverageFactorD[1, 0x10] = 1.0;
        CoverageFactorD[1, 0x11] = 1.0;
    }

    /// <summary>
    /// All 19 entries get the fill values first, and only steps 0 to 15 are then set one by one. As
    /// the index rises, decay rates grow more negative and survival rates fall.
    /// </summary>
    private static void InitializeDecayAndSurvivalRates()
    {
        for (int i = 0; i <= 18; i++)
        {
            DecayRates[i] = -0.0062;
            SurvivalRates[i] = 0.817;
        }
        DecayRates[0] = -0.0014;
        DecayRates[1] = -0.0014;
        DecayRates[2] = -0.0014;
        DecayRates[3] = -0.0018;
        DecayRates[4] = -0.0022;
        DecayRates[5] = -0.00275;
        DecayRates[6] = -0.0033;
        DecayRates[7] = -0.0039;
        DecayRates[8] = -0.0045;
        DecayRates[9] = -0.0047;
        DecayRates[10] = -0.0049;
        DecayRates[11] = -0.00515;
        DecayRates[12] = -0.0054;
        DecayRates[13] = -0.0056;
        DecayRates[14] = -0.0058;
        DecayRates[15] = -0.006;
        SurvivalRates[0] = 0.973;
        SurvivalRates[1] = 0.973;
        SurvivalRates[2] = 0.973;
        SurvivalRates[3] = 0.948;
        SurvivalRates[4] = 0.923;
        SurvivalRates[5] = 0.8965;
        SurvivalRates[6] = 0.87;
        SurvivalRates[7] = 0.8515;
        SurvivalRates[8] = 0.833;
        SurvivalRates[9] = 0.831;
        SurvivalRates[10] = 0.829;
        SurvivalRates[11] = 0.827;
        SurvivalRates[12] = 0.825;
        SurvivalRates[13] = 0.823;
        SurvivalRates[14] = 0.821;
        SurvivalRates[15] = 0.819;
    }

    /// <summary>
    /// DecayLimits keeps 13.0 at steps 0 to 2, and ScaleFactors stays 1.7 at every step, because
    /// only the fill sets them. Every entry of GrowthFactors and RetentionFactors is assigned one
    /// by one.
    /// </summary>
    private static void InitializeLimitsAndFactors()
    {
        for (int i = 0; i <= 0x11; i++)
        {
            DecayLimits[i] = 13.0;
            ScaleFactors[i] = 1.7;
        }
        DecayLimits[3] = 10.6;
        DecayLimits[4] = 8.1;
        DecayLimits[5] = 7.3;
        DecayLimits[6] = 6.5;
        DecayLimits[7] = 5.7;
        DecayLimits[8] = 5.0;
        DecayLimits[9] = 4.3;
        DecayLimits[10] = 3.6;
        DecayLimits[11] = 3.6;
        DecayLimits[12] = 3.6;
        DecayLimits[13] = 3.6;
        DecayLimits[14] = 3.6;
        DecayLimits[15] = 3.6;
        DecayLimits[0x10] = 3.6;
        DecayLimits[0x11] = 3.6;
        GrowthFactors[0] = 1.08;
        GrowthFactors[1] = 1.08;
        GrowthFactors[2] = 1.09;
        GrowthFactors[3] = 1.1;
        GrowthFactors[4] = 1.1;
        GrowthFactors[5] = 1.1;
        GrowthFactors[6] = 1.11;
        GrowthFactors[7] = 1.11;
        GrowthFactors[8] = 1.11;
        GrowthFactors[9] = 1.11;
        GrowthFactors[10] = 1.11;
        GrowthFactors[11] = 1.11;
        GrowthFactors[12] = 1.11;
        GrowthFactors[13] = 1.11;
        GrowthFactors[14] = 1.11;
        GrowthFactors[15] = 1.11;
        GrowthFactors[0x10] = 1.11;
        GrowthFactors[0x11] = 1.11;
        RetentionFactors[0] = 0.58;
        RetentionFactors[1] = 0.58;
        RetentionFactors[2] = 0.59;
        RetentionFactors[3] = 0.6;
        RetentionFactors[4] = 0.61;
        RetentionFactors[5] = 0.61;
        RetentionFactors[6] = 0.61;
        RetentionFactors[7] = 0.62;
        RetentionFactors[8] = 0.62;
        RetentionFactors[9] = 0.62;
        RetentionFactors[10] = 0.62;
        RetentionFactors[11] = 0.62;
        RetentionFactors[12] = 0.62;
        RetentionFactors[13] = 0.62;
        RetentionFactors[14] = 0.62;
        RetentionFactors[15] = 0.62;
        RetentionFactors[0x10] = 0.62;
        RetentionFactors[0x11] = 0.62;
    }

    /// <summary>
    /// 0x2d is 45 and 0x23 is 35; entries 3 to 5 are set to 0.
    /// </summary>
    private static void InitializeAgeThresholds()
    {
        ageThresholds[1] = 0x2d;
        ageThresholds[2] = 0x23;
        ageThresholds[3] = 0;
        ageThresholds[4] = 0;
        ageThresholds[5] = 0;
    }

    /// <summary>
    /// ComputeRoundedValue adds this term to 1 together with the negative adjustment.
    /// </summary>
    public static double GetPositiveAdjustment(bool enabled)
    {
        if (enabled)
        {
            return 0.05;
        }
        return 0.0;
    }

    /// <summary>
    /// With both flags on, ComputeRoundedValue's flag term is 1 − 0.2 + 0.05 = 0.85.
    /// </summary>
    public static double GetNegativeAdjustment(bool enabled)
    {
        if (enabled)
        {
            return -0.2;
        }
        return 0.0;
    }

    /// <summary>
    /// The value 1700 always lands on step 17, so every factor is the column-17 entry. That is 1.0
    /// for A, C and D in both rows, and for B 1.0 in row 0 and 1.3 in row 1. Example row 1, percent
    /// 50, both flags on, multiplier 1, quantity 100: adjustmentB = 1 / (1 + 0.5 × 0.3) ≈ 0.870,
    /// and the flags give 1 − 0.2 + 0.05 = 0.85. That makes resultC 85 and resultA ≈ 73.9, so class
    /// 1 returns 73. The int cast truncates toward zero.
    /// </summary>
    public static int ComputeRoundedValue(int hwyClass, int quantity, Highplan.TerrainCategory category, double percent, bool negative, bool positive, double multiplier)
    {
        double factorD = InterpolateByCategory(1700.0, category, CoverageFactorD);
        // percent × 0.01 scales the excess of factorD over 1, so percent 0 gives 1 and percent 100
        // gives 1 / factorD. Because factorD is 1.0 at 1700 in both rows, adjustmentD is 1 for any
        // percent.
        double adjustmentD = 1.0 / (1.0 + ((percent * 0.01) * (factorD - 1.0)));
        double factorC = InterpolateByCategory(1700.0, category, CoverageFactorC);
        double coverageC = factorC * adjustmentD;
        // The flag terms add rather than multiply: negative alone gives 0.8, positive alone 1.05,
        // and both 0.85, before the multiplier is applied.
        double adjustedC = (coverageC * (1.0 + GetNegativeAdjustment(negative) + GetPositiveAdjustment(positive))) * multiplier;
        double resultC = ((float)quantity) * adjustedC;
        double factorB = InterpolateByCategory(1700.0, category, CoverageFactorB);
        double adjustmentB = 1.0 / (1.0 + ((percent * 0.01) * (factorB - 1.0)));
        double factorA = InterpolateByCategory(1700.0, category, CoverageFactorA);
        double coverageA = factorA * adjustmentB;
        double adjustedA = (coverageA * (1.0 + GetNegativeAdjustment(negative) + GetPositiveAdjustment(positive))) * multiplier;
        double resultA = ((float)quantity) * adjustedA;
        // Class 1 takes the smaller result, class 2 the C result, and any other value the A result.
        if (hwyClass == 1)
        {
            return (int)Math.Min(resultC, resultA);
        }
        if (hwyClass == 2)
        {
            return (int)resultC;
        }
        return (int)resultA;
    }

    /// <summary>
    /// Blends up to eight entries of percentileTable. It first interpolates along amount within
    /// each band and column, then along percent between two columns, then along ratio between two
    /// bands that stand for neighbouring tenths.
    /// </summary>
    public static double InterpolateRate(double value, double amount, double ratio, int percent)
    {
        double ratioSlope;
        int lowColumn = 1;
        int highColumn = 1;
        // A percent that is an exact multiple of 20 uses one column (0 gives column 1, 20 gives 2,
        // up to 100 giving 6); any other percent brackets two columns, so 30 gives columns 2 and
        // 3. For percent 0 to 100, the columns stay within 1 to 6.
        if (percent == 20)
        {
            lowColumn = 2;
            highColumn = 2;
        }
        else if (percent == 40)
        {
            lowColumn = 3;
            highColumn = 3;
        }
        else if (percent == 60)
        {
            lowColumn = 4;
            highColumn = 4;
        }
        else if (percent == 80)
        {
            lowColumn = 5;
            highColumn = 5;
        }
        else if (percent == 100)
        {
            lowColumn = 6;
            highColumn = 6;
        }
        else if (percent != 0)
        {
            lowColumn = Convert.ToInt32(Math.Floor(Convert.ToDouble(percent) / 20.0)) + 1;
            highColumn = lowColumn + 1;
        }
        // ratioCheck equals 1 when ratio, plus a small epsilon, is a whole number of tenths such
        // as 0.7; in that case a single ratio is used and no blending along ratio happens.
        double ratioCheck = ((ratio * 10.0) / Math.Floor((ratio + 1E-06) * 10.0));
        int lowBand;
        int highBand;
        // The bands mirror around 0.5: a ratio r above 0.5 maps to floor(10r) − 4, and r at most
        // 0.5 maps to 6 − floor(10r), so 0.6 and 0.4 both give band 2. The low band matches the
        // tenth below r and the high band the next tenth: 0.65 gives bands 2 and 3, 0.35 gives 3
        // and 2, and above 0.9 both are 5. Ratios below 0.1 fall outside bands 1 to 5.
        if (ratioCheck != 1.0)
        {
            if (ratio > 0.9)
            {
                lowBand = Convert.ToInt32((double)(Math.Floor((ratio + 1E-06) * 10.0) - 4.0));
                highBand = lowBand;
            }
            else if (ratio > 0.5)
            {
                lowBand = Convert.ToInt32((double)(Math.Floor((ratio + 1E-06) * 10.0) - 4.0));
                highBand = lowBand + 1;
            }
            else
            {
                lowBand = 10 - Convert.ToInt32((double)(Math.Floor((ratio + 1E-06) * 10.0) + 4.0));
                highBand = lowBand - 1;
            }
        }
        else if (ratio > 0.5)
        {
            lowBand = Convert.ToInt32((double)(Math.Floor((ratio + 1E-06) * 10.0) - 4.0));
            if (lowBand > 5)
            {
                lowBand = 5;
            }
            highBand = lowBand;
        }
        else
        {
            lowBand = 10 - Convert.ToInt32((double)(Math.Floor((ratio + 1E-06) * 10.0) + 4.0));
            if (lowBand == 5)
            {
                highBand = lowBand;
            }
            else
            {
                highBand = lowBand + 1;
            }
        }
        int lowRow = 1;
        int highRow = 1;
        // Amounts up to 200 use row 1 alone; larger amounts get their row pair from FindRowBracket
        // for the low band.
        if (amount > 200.0)
        {
            int[] rows = FindRowBracket(amount, lowBand);
            lowRow = rows[0];
            highRow = rows[1];
        }
        double lowLowLow = percentileTable[lowBand, lowRow, lowColumn];
        double lowLowHigh = percentileTable[lowBand, lowRow, highColumn];
        double lowHighLow = percentileTable[lowBand, highRow, lowColumn];
        double lowHighHigh = percentileTable[lowBand, highRow, highColumn];
        double highLowLow = percentileTable[highBand, lowRow, lowColumn];
        double highLowHigh = percentileTable[highBand, lowRow, highColumn];
        double highHighLow = percentileTable[highBand, highRow, lowColumn];
        double highHighHigh = percentileTable[highBand, highRow, highColumn];
        double lowRatio;
        double highRatio;
        // lowRatio is the tenth below ratio and highRatio the next tenth, or both are the same
        // tenth in the exact case.
        if ((((ratio * 10.0) / Math.Floor((ratio + 1E-06) * 10.0))) != 1.0)
        {
            lowRatio = Math.Floor((ratio * 10.0)) / 10.0;
            highRatio = lowRatio + 0.1;
        }
        else
        {
            lowRatio = Math.Floor((ratio + 1E-06) * 10.0) / 10.0;
            highRatio = lowRatio;
        }
        double lowBandLowColumn;
        double lowBandHighColumn;
        double highBandLowColumn;
        double highBandHighColumn;
        // Each band's two rows are blended linearly by amount along column 0. All four span tests
        // and divisors use the low band's amounts, and a zero span, which happens when the same
        // row is used twice, keeps the low-row value.
        if ((percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]) > 0.0)
        {
            lowBandLowColumn = lowLowLow + (((amount - percentileTable[lowBand, lowRow, 0]) * (lowHighLow - lowLowLow)) / (percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]));
        }
        else
        {
            lowBandLowColumn = lowLowLow;
        }
        if ((percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]) > 0.0)
        {
            lowBandHighColumn = lowLowHigh + (((amount - percentileTable[lowBand, lowRow, 0]) * (lowHighHigh - lowLowHigh)) / (percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]));
        }
        else
        {
            lowBandHighColumn = lowLowHigh;
        }
        if ((percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]) > 0.0)
        {
            highBandLowColumn = highLowLow + (((amount - percentileTable[highBand, lowRow, 0]) * (highHighLow - highLowLow)) / (percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]));
        }
        else
        {
            highBandLowColumn = highLowLow;
        }
        if ((percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]) > 0.0)
        {
            highBandHighColumn = highLowHigh + (((amount - percentileTable[highBand, lowRow, 0]) * (highHighHigh - highLowHigh)) / (percentileTable[lowBand, highRow, 0] - percentileTable[lowBand, lowRow, 0]));
        }
        else
        {
            highBandHighColumn = highLowHigh;
        }
        // Example percent 30: columns 2 and 3 stand for 20 and 40, so each band's value is the
        // midpoint of its two column results. An exact column gives slope 0.
        double lowPercent = 20 * (lowColumn - 1);
        double highPercent = 20 * (highColumn - 1);
        double lowBandSlope;
        double highBandSlope;
        if ((highPercent - lowPercent) > 0.0)
        {
            lowBandSlope = (lowBandHighColumn - lowBandLowColumn) / (highPercent - lowPercent);
        }
        else
        {
            lowBandSlope = 0.0;
        }
        if ((highPercent - lowPercent) > 0.0)
        {
            highBandSlope = (highBandHighColumn - highBandLowColumn) / (highPercent - lowPercent);
        }
        else
        {
            highBandSlope = 0.0;
        }
        double lowBandValue = lowBandLowColumn + ((percent - lowPercent) * lowBandSlope);
        double highBandValue = highBandLowColumn + ((percent - lowPercent) * highBandSlope);
        // The two bands are blended last: ratio 0.65, with lowRatio 0.6 and highRatio 0.7, lands
        // halfway between the two band values.
        if ((highRatio - lowRatio) > 0.0)
        {
            ratioSlope = (highBandValue - lowBandValue) / (highRatio - lowRatio);
        }
        else
        {
            ratioSlope = 0.0;
        }
        return (lowBandValue + ((ratio - lowRatio) * ratioSlope));
    }

    /// <summary>
    /// Returns the first row pair whose upper row's column-0 amount exceeds amount. It searches
    /// rows 1 up to a last row set by band (8, 7, 6, 6 and 5 for bands 1 to 5, and 0 otherwise),
    /// and it reads band 1's amounts whatever the band.
    /// </summary>
    private static int[] FindRowBracket(double amount, int band)
    {
        int[] rows = new int[2];
        int lastRow = 0;
        if (band == 1)
        {
            lastRow = 8;
        }
        else if (band == 2)
        {
            lastRow = 7;
        }
        else if (band == 3)
        {
            lastRow = 6;
        }
        else if (band == 4)
        {
            lastRow = 6;
        }
        else if (band == 5)
        {
            lastRow = 5;
        }
        // If column 0 of rows 1 to 3 held 200, 400 and 600, amount 500 would give rows 2 and 3. An
        // amount below row 1's gives rows 0 and 1, and one at or past every searched row gives the
        // last row twice.
        for (int i = 1; i <= lastRow; i++)
        {
            if (percentileTable[1, i, 0] > amount)
            {
                rows[0] = i - 1;
                rows[1] = i;
                return rows;
            }
        }
        rows[0] = lastRow;
        rows[1] = lastRow;
        return rows;
    }

    public static double InterpolateTable(double amount, int age, int percent)
    {
        // Ages map to sections in steps of 5 from 45, with integer division truncating toward zero
        // and the result clamped to 1 to 5: 47 gives 1, 52 gives 2, 70 gives 5, and 40 gives 0,
        // clamped to 1.
        int table = ((age - 0x2d) / 5) + 1;
        if (table > 5)
        {
            table = 5;
        }
        if (table < 1)
        {
            table = 1;
        }
        int lowColumn;
        int highColumn;
        // Here column c stands for 20 × c percent. A percent up to 20 uses column 1 alone, and 100
        // or more uses column 5 alone. Example percent 50: columns 2 and 3, standing for 40 and
        // 60, with a fraction of 0.5.
        if (percent <= 20)
        {
            lowColumn = 1;
            highColumn = 1;
        }
        else
        {
            lowColumn = percent / 20;
            if (lowColumn >= 5)
            {
                lowColumn = 5;
                highColumn = 5;
            }
            else
            {
                highColumn = lowColumn + 1;
            }
        }
        int lowRow;
        int highRow;
        // Row r stands for amount 100 × r; amounts of 100 or less use row 0, and 1600 or more use
        // row 16 with a fraction of 0. Example amount 350: rows 3 and 4 with a fraction of 0.5,
        // where row 3 is itself the smoothed midpoint of rows 2 and 4.
        if (amount <= 100.0)
        {
            lowRow = 0;
            highRow = 0;
        }
        else
        {
            lowRow = Convert.ToInt32(Math.Floor((double)(amount / 100.0)));
            if (lowRow >= 0x10)
            {
                lowRow = 0x10;
                highRow = 0x10;
            }
            else
            {
                highRow = lowRow + 1;
            }
        }
        double lowAmount = 100 * lowRow;
        double highAmount = 100 * highRow;
        double lowPercent = 20 * lowColumn;
        double highPercent = 20 * highColumn;
        double lowLow = rateTable[table, lowRow, lowColumn];
        double lowHigh = rateTable[table, lowRow, highColumn];
        double highLow = rateTable[table, highRow, lowColumn];
        double highHigh = rateTable[table, highRow, highColumn];
        double amountFraction;
        if ((highAmount - lowAmount) > 0.0)
        {
            amountFraction = (amount - lowAmount) / (highAmount - lowAmount);
        }
        else
        {
            amountFraction = 0.0;
        }
        double percentFraction;
        if ((highPercent - lowPercent) > 0.0)
        {
            percentFraction = (percent - lowPercent) / (highPercent - lowPercent);
        }
        else
        {
            percentFraction = 0.0;
        }
        // Blends along amount at each of the two columns, then along percent between those two
        // results.
        double lowResult = lowLow + ((highLow - lowLow) * amountFraction);
        double highResult = lowHigh + ((highHigh - lowHigh) * amountFraction);
        return (lowResult + ((highResult - lowResult) * percentFraction));
    }

    /// <summary>
    /// Interpolates linearly in an array of at least 18 entries, where index i stands for value 100
    /// × i; a value of 1700 or more returns entry 17. Example on GrowthFactors with value 250: step
    /// 2, entries 1.09 and 1.1, result 1.09 − 50 × (1.09 − 1.1) / 100 = 1.095. A negative value
    /// gives a negative step.
    /// </summary>
    public static double InterpolateArray(double value, double[] values)
    {
        int step = (int)Math.Floor((double)(value / 100.0));
        int lowIndex;
        int highIndex;
        if (step < 17)
        {
            lowIndex = step;
            highIndex = lowIndex + 1;
        }
        else
        {
            lowIndex = 17;
            highIndex = 17;
        }
        // The divisor always works out to 100, and subtracting the drop to the next entry handles
        // rising and falling arrays alike.
        return values[lowIndex] - (((value - (step * 100)) * (values[lowIndex] - values[highIndex])) / (((step + 1) * 100) - (step * 100)));
    }

    /// <summary>
    /// Uses the same stepping as InterpolateArray on one row of a two-row table: the default
    /// category reads row 0 and any other category row 1. Example with CoverageFactorA, a
    /// non-default category and value 450: entries 0.9 and 0.95 give 0.925.
    /// </summary>
    public static double InterpolateByCategory(double value, Highplan.TerrainCategory category, double[,] table)
    {
        int row = 0;
        if (category != default(Highplan.TerrainCategory))
        {
            row = 1;
        }
        int step = (int)Math.Floor((double)(value / 100.0));
        int lowIndex;
        int highIndex;
        if (step >= 17)
        {
            lowIndex = 17;
            highIndex = 17;
        }
        else
        {
            lowIndex = step;
            highIndex = lowIndex + 1;
        }
        return (table[row, lowIndex] - (((value - (step * 100)) * (table[row, lowIndex] - table[row, highIndex])) / (((step + 1) * 100) - (step * 100))));
    }
}
