/*
 * Turns a speed value SN and a flow into a capacity, an average speed, a density and a letter
 * grade. CalculateResults chains these: it divides En by Lanes, gets a speed from GetAverageSpeed,
 * passes it through Calculations.AdjustedSegmentSpeed, divides flow by the adjusted speed for
 * density and grades that density. Grade thresholds depend on the area type.
 */
#pragma warning disable 108,219,162

using System;
using System.Windows.Forms;
using System.Drawing.Printing;

class LosFunctions
{
    /// <summary>
    /// Bands use strict greater-than, so SN 67 gives 2350 rather than 2400, and any SN of 52 or
    /// below gives 2200.
    /// </summary>
    public static int GetCapacity(double SN)
    {
        int Capacity = default(int);
        if (SN > 67)
        {
            Capacity = 2400;
        }
        else if (SN > 62)
        {
            Capacity = 2350;
        }
        else if (SN > 57)
        {
            Capacity = 2300;
        }
        else if (SN > 52)
        {
            Capacity = 2250;
        }
        else
        {
            Capacity = 2200;
        }
        return Capacity;
    }

    /// <summary>
    /// Each band is flat up to its breakpoint and then falls with the square of the excess flow.
    /// Example: SN 65, flow 1800 gives 65 - 1.418e-5 * 400^2 = 62.73. This method sets no floor on
    /// the result.
    /// </summary>
    public static double GetAverageSpeed(double SN, double FlowRate)
    {
        double Speed = default(double);
        double Flow = FlowRate;
        if (SN > 72)
        {
            Speed = Flow <= 1000 ? 75 : (float)(75 - 1.107e-005 * System.Math.Pow((Flow - 1000), 2));
        }
        else if (SN > 67)
        {
            Speed = Flow <= 1200 ? 70 : (float)(70 - 1.16e-005 * System.Math.Pow((Flow - 1200), 2));
        }
        else if (SN > 62)
        {
            Speed = Flow <= 1400 ? 65 : (float)(65 - 1.418e-005 * System.Math.Pow((Flow - 1400), 2));
        }
        else if (SN > 57)
        {
            Speed = Flow <= 1600 ? 60 : (float)(60 - 1.816e-005 * System.Math.Pow((Flow - 1600), 2));
        }
        else
        {
            Speed = Flow <= 1800 ? 55 : (float)(55 - 2.469e-005 * System.Math.Pow((Flow - 1800), 2));
        }
        return Speed;
    }

    public static Freeplan.ResultsData CalculateResults(double En, double FreeFlowSpeed, int Lanes, double Adjustment, double Ki, double Es, Freeplan.AreaType Ar)
    {
        Freeplan.ResultsData Results = new Freeplan.ResultsData();
        // En is a double, so Lanes of 0 yields infinity or NaN rather than an exception.
        double FlowPerLane = En / Lanes;
        Results.AvgSpeed = LosFunctions.GetAverageSpeed(FreeFlowSpeed, FlowPerLane);
        Results.AvgSpeed = Freeplan.Calculations.AdjustedSegmentSpeed(Results.AvgSpeed, Es, FreeFlowSpeed, Adjustment, Ki);
        // Example: 1800 per lane at 62.73 gives a density of about 28.7.
        Results.DensityPC = FlowPerLane / Results.AvgSpeed;
        Results.LOSdensity = LosFunctions.GetLosGrade(Results.DensityPC, Ar);
        return Results;
    }

    /// <summary>
    /// Upper bounds are inclusive. A NaN density fails every comparison and grades F.
    /// </summary>
    public static string GetLosGrade(double SegDen, Freeplan.AreaType Arean)
    {
        string Grade = "";
        switch (Arean)
        {
            // Rural thresholds are lower, so a density of 28.7 is D here and also D under the
            // default bands, whose D range is above 26 up to 35.
            case Freeplan.AreaType.Rural:
                if (SegDen <= 6)
                {
                    Grade = "A";
                }
                else if (SegDen > 6 && SegDen <= 14)
                {
                    Grade = "B";
                }
                else if (SegDen > 14 && SegDen <= 22)
                {
                    Grade = "C";
                }
                else if (SegDen > 22 && SegDen <= 29)
                {
                    Grade = "D";
                }
                else if (SegDen > 29 && SegDen <= 39)
                {
                    Grade = "E";
                }
                else
                {
                    Grade = "F";
                }
                break;
            // Every area type other than Rural shares these thresholds.
            default:
                if (SegDen <= 11)
                {
                    Grade = "A";
                }
                else if (SegDen <= 18)
                {
                    Grade = "B";
                }
                else if (SegDen <= 26)
                {
                    Grade = "C";
                }
                else if (SegDen <= 35)
                {
                    Grade = "D";
                }
                else if (SegDen <= 45)
                {
                    Grade = "E";
                }
                else
                {
                    Grade = "F";
                }
                break;
        }

        return Grade;
    }
}
