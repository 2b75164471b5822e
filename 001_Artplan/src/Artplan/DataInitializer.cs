using System.Collections.Generic;

namespace Artplan
{
    /// <summary>
    /// Builds and resets the arterial data set. The intersection, segment and multimodal segment
    /// lists are read 1-based, so each holds an unused default entry at index 0.
    /// </summary>
    public static class DataInitializer
    {
        /// <summary>
        /// A new arterial has two intersections and the one segment between them, with the
        /// defaults of the arterial's area and class.
        /// </summary>
        public static void CreateArterialData(ArterialData art, List<IntersectionData> Int, List<SegmentData> Seg, List<SegmentDataMM> SegMM)
        {
            Int.Clear();
            Seg.Clear();
            SegMM.Clear();
            for (int i = 0; i <= 2; i++)
                Int.Add(new IntersectionData(art.Area, art.Class, art.SigControl));
            for (int i = 0; i <= 1; i++)
            {
                Seg.Add(new SegmentData(art.Area, art.Class));
                SegMM.Add(new SegmentDataMM(art.Area));
            }
            art.TotalInts = 2;
            art.TotalSegs = 1;
        }

        /// <summary>
        /// Starts the data set afresh. The batch run calls it once a listed project's results are
        /// written to its file, so the next project in the list is read into defaults rather than
        /// into the previous project's values; the main window calls it before a new or opened
        /// project.
        /// </summary>
        public static void WriteResults(ref ProjectData project, ref ArterialData[] arterials, List<IntersectionData> Int,
            List<SegmentData> Seg, List<SegmentDataMM> SegMM)
        {
            project = new ProjectData();
            for (int i = 0; i < arterials.Length; i++)
                arterials[i] = new ArterialData();
            Int.Clear();
            Seg.Clear();
            SegMM.Clear();
        }
    }
}
