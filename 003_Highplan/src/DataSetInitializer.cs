using System.Collections.Generic;

namespace Highplan
{
    /// <summary>
    /// Builds the default data set for the project's analysis type from the ParmRanges defaults.
    /// </summary>
    public static class DataSetInitializer
    {
        /// <summary>
        /// A segment analysis gets one segment and no intersections. A facility gets two segments
        /// joined by one signal; Ints[0] and Ints[TotalSegs] stand for the facility's two ends, so
        /// Ints holds TotalSegs + 1 entries as CalcsTwoLaneFacility indexes it.
        /// </summary>
        public static void CreateHighwayData(ProjectData Project, ref HighwayData Highway, ref SegmentData Seg,
            ref List<SegmentData> Segs, ref List<IntersectionData> Ints)
        {
            Highway = new HighwayData(Project.AnalType, Project.Area, Project.Class);
            Seg = new SegmentData(Project.AnalType, Project.Area, Highway.Kfactor, Highway.Dfactor);
            Segs = new List<SegmentData>();
            Ints = new List<IntersectionData>();
            HighwayData.TotalSegs = 1;
            HighwayData.TotalInts = 0;
            if (Project.AnalType == AnalysisType.TwoLaneFacility)
            {
                Ints.Add(new IntersectionData());
                AddFacilitySegment(Project.Area, Highway, Segs, Ints);
                AddFacilitySegment(Project.Area, Highway, Segs, Ints);
            }
        }

        /// <summary>
        /// Appends a two-lane segment (length in feet) and a signal at its upstream end, which
        /// takes the place of the facility's end entry; a new end entry follows it.
        /// </summary>
        public static void AddFacilitySegment(AreaType Area, HighwayData Highway, List<SegmentData> Segs, List<IntersectionData> Ints)
        {
            SegmentData seg = new SegmentData(AnalysisType.TwoLaneSegment, Area, Highway.Kfactor, Highway.Dfactor);
            seg.Length = ParmRanges.SegmentTwoLaneFacilityLengthDefault[(int)Area];
            Segs.Add(seg);
            if (Segs.Count > 1)
                Ints[Segs.Count - 1] = new IntersectionData("", ParmRanges.CycleLengtDefault, ParmRanges.gCthruDefault,
                    ParmRanges.ArvTypeDefault, ParmRanges.LTbayDefault, ParmRanges.RTbayDefault, ParmRanges.PctLTDefault, ParmRanges.PctRTDefault);
            Ints.Add(new IntersectionData());
            HighwayData.TotalSegs = Segs.Count;
            HighwayData.TotalInts = Segs.Count - 1;
        }
    }
}
