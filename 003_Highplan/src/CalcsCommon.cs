/*
 * Runs the peak hour calculations for the analysis type the project selects and stores the outcome
 * on the shared data objects instead of returning it. A two-lane or multilane segment is computed
 * from one segment plus highway-wide factors, and its results and level of service land on Seg. A
 * two-lane facility is computed from the whole segment and intersection lists, and its results
 * land on Highway.Results. Callers read the results from those objects afterwards.
 */
using System.Collections.Generic;

namespace Highplan
{
    /// <summary>
    /// Contains the methods for calculations
    /// </summary>
    public static class CalcsCommon
    {

        /// <summary>
        /// All calculations for a peak hour analyis
        /// </summary>
        public static void CalcResults(ProjectData Project, HighwayData Highway, SegmentData Seg, List<SegmentData> SegsTwoLane, List<IntersectionData> Ints)
        {
            // Analysis types other than these three match no case, so no result fields change.
            switch (Project.AnalType)
            {
                case AnalysisType.TwoLaneSegment:
                    int s = CalcsTwoLaneSegment.LOSSpeedThresh(Project.Area, AnalysisType.TwoLaneSegment);  //Get the threshold speed
                    // The MOE array is kept whole on the results and also unpacked by position.
                    // Index 0 is not read here, so the order of the returned values must match the
                    // assignments below.
                    Seg.Results.MOE = CalcsTwoLaneSegment.TwolaneMOEs(Highway.BaseCapacity, Seg.PkHrVol, Seg.OffPkHrVol, Highway.Dfactor, Highway.PHF, Highway.PctHeavyVeh,
                        Seg.FFSpeed, Seg.Length, Seg.Terrain, Highway.LocAdjFactor, Seg.LtImpact, Seg.Median, Seg.PctNoPassZone, Seg.PassLaneLength, Project.Area, Project.AnalType, Project.PassLaneConstraint, false);
                    Seg.Results.vcRatio = Seg.Results.MOE[1];
                    Seg.Results.PTSF = Seg.Results.MOE[2];
                    Seg.Results.AvgSpeed = Seg.Results.MOE[3];
                    Seg.Results.PctFFS = Seg.Results.MOE[4];
                    Seg.Results.FFSdelay = Seg.Results.MOE[5];
                    Seg.Results.ThreshDelay = Seg.Results.MOE[6];

                    // LOS returns two strings: the grade, and the name of the measure that set it.
                    string[] los = CalcsTwoLaneSegment.LOS(Project.Class, Seg.Results.PTSF, Seg.Results.AvgSpeed, Seg.Results.PctFFS, Seg.Results.vcRatio);
                    Seg.Results.LOS = los[0];
                    // If the measure name matches none of the four strings, Seg.LOSMOE keeps its
                    // earlier value.
                    if (los[1] == "vcRatio")
                    {
                        Seg.LOSMOE = ServiceMeasure.vcRatio;
                    }
                    else if (los[1] == "PTSF")
                    {
                        Seg.LOSMOE = ServiceMeasure.PTSF;
                    }
                    else if (los[1] == "ATS")
                    {
                        Seg.LOSMOE = ServiceMeasure.ATS;
                    }
                    else if (los[1] == "PctFFS")
                    {
                        Seg.LOSMOE = ServiceMeasure.PctFFS;
                    }
                    break;
                case AnalysisType.MultilaneSegment:
                    // Unlike the two-lane case, volume here comes from AADT with the K and D
                    // factors rather than from peak and off-peak hour volumes.
                    Seg.Results.MOE = CalcsMultiLane.MultilaneMOEs(Seg.AADT, Highway.Kfactor, Highway.Dfactor, Highway.PHF, Highway.PctHeavyVeh, Seg.NumLanesDir, Seg.FFSpeed, Seg.Length,
                        Seg.Terrain, Highway.LocAdjFactor, Seg.LtImpact, Seg.Median, 1.0, Project.Area, Project.AnalType, false);
                    Seg.Results.vcRatio = Seg.Results.MOE[1];
                    Seg.Results.Density = Seg.Results.MOE[2];
                    Seg.Results.AvgSpeed = Seg.Results.MOE[3];
                    Seg.Results.PctFFS = Seg.Results.MOE[4];
                    Seg.Results.FFSdelay = Seg.Results.MOE[5];
                    Seg.Results.ThreshDelay = Seg.Results.MOE[6];
                    // Multilane level of service depends on density alone, so the deciding measure
                    // is fixed.
                    Seg.Results.LOS = CalcsMultiLane.LOS(Seg.Results.Density);
                    Seg.LOSMOE = ServiceMeasure.Density;
                    break;
                case AnalysisType.TwoLaneFacility:
                    // The facility case reads the segment and intersection lists and leaves Seg
                    // untouched. It also unpacks one more slot, index 7, than the segment cases.
                    Highway.Results.MOE = CalcsTwoLaneFacility.TwoLaneFacilityMOEs(Project, Highway, SegsTwoLane, Ints, false);
                    Highway.Results.vcRatio = Highway.Results.MOE[1];
                    Highway.Results.PTSF = Highway.Results.MOE[2];
                    Highway.Results.AvgSpeed = Highway.Results.MOE[3];
                    Highway.Results.PctFFS = Highway.Results.MOE[4];
                    Highway.Results.FFSdelay = Highway.Results.MOE[5];
                    Highway.Results.ThreshDelay = Highway.Results.MOE[6];
                    Highway.Results.PctDelay = Highway.Results.MOE[7];
                    break;
            }
        }

    }

}
