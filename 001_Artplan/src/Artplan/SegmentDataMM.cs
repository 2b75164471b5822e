/*
 * Holds the pedestrian, bicycle and bus inputs of one arterial segment, together with the point
 * scores and letter grades that describe its level of service for each mode. The constructor
 * builds the pedestrian sub-segment array, fills the inputs from fixed values and area-indexed
 * ParmRanges tables, then clears some of the score and grade fields. Scores and grades are not
 * computed here; callers write them through the properties. PedSubSeg holds the same sidewalk
 * inputs for one piece of the segment, plus a share percentage and its own score and grade.
 */
namespace Artplan
{
    /// <summary>
    /// Holds the segment multimodal (pedestrian, bicycle and bus) inputs and LOS results.
    /// </summary>
    public class SegmentDataMM
    {
        //Private backing fields
        private PavementCondition paveCond;
        private OutLaneWidth outsideLaneWidth;
        private int numOutsideLaneWidth;
        private bool sidewalkExists;
        private SidewalkSeparation sidewalkSep;
        private bool sidewalkBarrier;
        private bool bikeLaneExists;
        private bool sidePathExists;
        private double sidepathSeparation;
        private double busFrequency;
        private double passLoadFactor;
        private AmenitiesLevel amenities;
        private BusStopType busStop;
        private double bikeLinkPoints;
        private string bikeLinkLOS;
        private double bikeIntPoints;
        private string bikeIntLOS;
        private double bikeSegPoints;
        private string bikeSegLOS;
        private double bikeSidePathPoints;
        private string bikeSidePathLOS;
        private double pedLinkPoints;
        private string pedLinkLOS;
        private double pedIntPoints;
        private string pedIntLOS;
        private double pedSegPoints;
        private string pedSegLOS;
        private double busPoints;
        private string busLOS;

        /// <summary>
        /// The length comes from constant table entry 3. The array is created with the object, but
        /// its slots start null until the constructor fills them.
        /// </summary>
        private PedSubSeg[] subSeg = new PedSubSeg[ConstantTable.GetInt(3)];

        //Constructors
        public SegmentDataMM(AreaType area)
        {
            // Constructs a PedSubSeg for each index from table entry 2 up to, but not including,
            // entry 3, stepping by entry 0. Any slot outside that range stays null.
            for (int i = ConstantTable.GetInt(2); i < ConstantTable.GetInt(3); i += ConstantTable.GetInt(0))
                subSeg[i] = new PedSubSeg();

            // This must run after the loop, because the element at index entry 2 is only created
            // there. It replaces that sub-segment's default share of 50 with table entry 18.
            subSeg[ConstantTable.GetInt(2)].SubSegPct = ConstantTable.GetInt(18);

            // Defaults come from the area, which must be a valid index into the ParmRanges arrays.
            SetDefaultValues(area);

            // Only the link, side-path and bus results are cleared here. The intersection and
            // segment scores keep 0, and their grade strings stay null rather than empty until
            // assigned.
            bikeLinkPoints = ConstantTable.GetDouble(0);
            bikeLinkLOS = "";
            bikeSidePathPoints = ConstantTable.GetDouble(0);
            bikeSidePathLOS = "";
            pedLinkPoints = ConstantTable.GetDouble(0);
            pedLinkLOS = "";
            busPoints = ConstantTable.GetDouble(0);
            busLOS = "";
        }

        public PavementCondition PaveCond
        {
            get { return paveCond; }
            set { paveCond = value; }
        }

        public OutLaneWidth OutsideLaneWidth
        {
            get { return outsideLaneWidth; }
            set { outsideLaneWidth = value; }
        }

        public int NumOutsideLaneWidth
        {
            get { return numOutsideLaneWidth; }
            set { numOutsideLaneWidth = value; }
        }

        public bool SidewalkExists
        {
            get { return sidewalkExists; }
            set { sidewalkExists = value; }
        }

        public SidewalkSeparation SidewalkSep
        {
            get { return sidewalkSep; }
            set { sidewalkSep = value; }
        }

        public bool SidewalkBarrier
        {
            get { return sidewalkBarrier; }
            set { sidewalkBarrier = value; }
        }

        public bool BikeLaneExists
        {
            get { return bikeLaneExists; }
            set { bikeLaneExists = value; }
        }

        public bool SidePathExists
        {
            get { return sidePathExists; }
            set { sidePathExists = value; }
        }

        public double SidePathSeparation
        {
            get { return sidepathSeparation; }
            set { sidepathSeparation = value; }
        }

        public double BusFrequency
        {
            get { return busFrequency; }
            set { busFrequency = value; }
        }

        public double PassLoadFactor
        {
            get { return passLoadFactor; }
            set { passLoadFactor = value; }
        }

        public AmenitiesLevel Amenities
        {
            get { return amenities; }
            set { amenities = value; }
        }

        public BusStopType BusStop
        {
            get { return busStop; }
            set { busStop = value; }
        }

        public double BikeLinkPoints
        {
            get { return bikeLinkPoints; }
            set { bikeLinkPoints = value; }
        }

        public string BikeLinkLOS
        {
            get { return bikeLinkLOS; }
            set { bikeLinkLOS = value; }
        }

        public double BikeIntPoints
        {
            get { return bikeIntPoints; }
            set { bikeIntPoints = value; }
        }

        public string BikeIntLOS
        {
            get { return bikeIntLOS; }
            set { bikeIntLOS = value; }
        }

        public double BikeSegPoints
        {
            get { return bikeSegPoints; }
            set { bikeSegPoints = value; }
        }

        public string BikeSegLOS
        {
            get { return bikeSegLOS; }
            set { bikeSegLOS = value; }
        }

        public double BikeSidePathPoints
        {
            get { return bikeSidePathPoints; }
            set { bikeSidePathPoints = value; }
        }

        public string BikeSidePathLOS
        {
            get { return bikeSidePathLOS; }
            set { bikeSidePathLOS = value; }
        }

        public double PedLinkPoints
        {
            get { return pedLinkPoints; }
            set { pedLinkPoints = value; }
        }

        public string PedLinkLOS
        {
            get { return pedLinkLOS; }
            set { pedLinkLOS = value; }
        }

        public double PedIntPoints
        {
            get { return pedIntPoints; }
            set { pedIntPoints = value; }
        }

        public string PedIntLOS
        {
            get { return pedIntLOS; }
            set { pedIntLOS = value; }
        }

        public double PedSegPoints
        {
            get { return pedSegPoints; }
            set { pedSegPoints = value; }
        }

        public string PedSegLOS
        {
            get { return pedSegLOS; }
            set { pedSegLOS = value; }
        }

        public double BusPoints
        {
            get { return busPoints; }
            set { busPoints = value; }
        }

        public string BusLOS
        {
            get { return busLOS; }
            set { busLOS = value; }
        }

        /// <summary>
        /// Returns the array itself, so changing an element changes this segment. The setter
        /// replaces the whole array, with no check on its length or on null elements.
        /// </summary>
        public PedSubSeg[] SubSeg
        {
            get { return subSeg; }
            set { subSeg = value; }
        }

        /// <summary>
        /// Resets only the inputs, not the scores, grades or sub-segment array. Bus frequency,
        /// passenger load factor and amenities are looked up by the area's integer value, so an
        /// area outside those arrays throws IndexOutOfRangeException. Every other input gets the
        /// same fixed value for all areas.
        /// </summary>
        public void SetDefaultValues(AreaType area)
        {
            PaveCond = PavementCondition.Desirable;
            OutsideLaneWidth = OutLaneWidth.Wide;
            // The numeric lane width is zeroed while the category is set to Wide. The two are
            // independent fields, and nothing here keeps them in agreement.
            NumOutsideLaneWidth = 0;
            SidewalkExists = true;
            SidewalkSep = SidewalkSeparation.None;
            SidewalkBarrier = true;
            BikeLaneExists = true;
            SidePathExists = true;
            SidePathSeparation = 0;
            BusFrequency = ParmRanges.BusFreqDefault[(int)area];
            PassLoadFactor = ParmRanges.PassLoadFactor[(int)area];
            Amenities = ParmRanges.AmenitiesDefault[(int)area];
            BusStop = BusStopType.TypicalBusStop;
        }
    }
    
    /// <summary>
    /// Describes one share of a segment for pedestrian LOS: the percentage of the segment it
    /// covers, its sidewalk, separation and barrier, and the points and letter grade computed for
    /// it. A new instance covers 50 percent with a sidewalk, no separation and a barrier, and its
    /// score and grade start at 0 and empty.
    /// </summary>
    public class PedSubSeg
    {
        //Private backing fields
        private int subSegPct;
        private bool sidewalk;
        private SidewalkSeparation sidewalkSep;
        private bool sidewalkBarrier;
        private double subSegLOSpoints;
        private string subSegPedLOS;

        //Constructors
        public PedSubSeg()
        {
            subSegPct = 50;
            sidewalk = true;
            sidewalkSep = SidewalkSeparation.None;
            sidewalkBarrier = true;
            subSegLOSpoints = 0;
            subSegPedLOS = "";
        }

        public int SubSegPct
        {
            get { return subSegPct; }
            set { subSegPct = value; }
        }

        public bool Sidewalk
        {
            get { return sidewalk; }
            set { sidewalk = value; }
        }

        public SidewalkSeparation SidewalkSep
        {
            get { return sidewalkSep; }
            set { sidewalkSep = value; }
        }

        public bool SidewalkBarrier
        {
            get { return sidewalkBarrier; }
            set { sidewalkBarrier = value; }
        }

        public double SubSegLOSpoints
        {
            get { return subSegLOSpoints; }
            set { subSegLOSpoints = value; }
        }

        public string SubSegPedLOS
        {
            get { return subSegPedLOS; }
            set { subSegPedLOS = value; }
        }
    }
}
