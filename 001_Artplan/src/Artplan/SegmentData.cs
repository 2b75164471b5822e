namespace Artplan
{
    /// <summary>
    /// Holds the automobile inputs and results of one link. Segment i runs from intersection i to
    /// intersection i + 1.
    /// </summary>
    public class SegmentData
    {
        private double length;
        private long aadt;
        private double ddhv;
        private int numLanes;
        private int postSpeed;
        private double ffSpeed;
        private MedianType medType;
        private bool onStreetParkingExists;
        private ParkingActivityLevel parkingActivity;
        private double adjDDHV;
        private double qStorageRatio;
        private double baseFFSpeed;
        private double runTime;
        private double runSpeed;
        private double baseFFTravTime;
        private double ffTravTime;
        private double travTime;
        private double avgSpeed;
        private double speedRatio;
        private string los;

        /// <summary>
        /// The results stay zero, and LOS empty, until the segment is computed.
        /// </summary>
        public SegmentData(AreaType area, int artClass)
        {
            SetDefaultValues(area, artClass);
            los = "";
        }

        /// <summary>
        /// Link length between the two intersections (ft).
        /// </summary>
        public double Length
        {
            get { return length; }
            set { length = value; }
        }

        public long AADT
        {
            get { return aadt; }
            set { aadt = value; }
        }

        /// <summary>
        /// Directional design hour volume (veh/h).
        /// </summary>
        public double DDHV
        {
            get { return ddhv; }
            set { ddhv = value; }
        }

        public int NumLanes
        {
            get { return numLanes; }
            set { numLanes = value; }
        }

        public int PostSpeed
        {
            get { return postSpeed; }
            set { postSpeed = value; }
        }

        public double FFSpeed
        {
            get { return ffSpeed; }
            set { ffSpeed = value; }
        }

        public MedianType MedType
        {
            get { return medType; }
            set { medType = value; }
        }

        public bool OnStreetParkingExists
        {
            get { return onStreetParkingExists; }
            set { onStreetParkingExists = value; }
        }

        public ParkingActivityLevel ParkingActivity
        {
            get { return parkingActivity; }
            set { parkingActivity = value; }
        }

        /// <summary>
        /// DDHV less the through traffic held back at the upstream signal.
        /// </summary>
        public double AdjDDHV
        {
            get { return adjDDHV; }
            set { adjDDHV = value; }
        }

        public double QStorageRatio
        {
            get { return qStorageRatio; }
            set { qStorageRatio = value; }
        }

        public double BaseFFSpeed
        {
            get { return baseFFSpeed; }
            set { baseFFSpeed = value; }
        }

        public double RunTime
        {
            get { return runTime; }
            set { runTime = value; }
        }

        public double RunSpeed
        {
            get { return runSpeed; }
            set { runSpeed = value; }
        }

        public double BaseFFTravTime
        {
            get { return baseFFTravTime; }
            set { baseFFTravTime = value; }
        }

        public double FFTravTime
        {
            get { return ffTravTime; }
            set { ffTravTime = value; }
        }

        public double TravTime
        {
            get { return travTime; }
            set { travTime = value; }
        }

        public double AvgSpeed
        {
            get { return avgSpeed; }
            set { avgSpeed = value; }
        }

        public double SpeedRatio
        {
            get { return speedRatio; }
            set { speedRatio = value; }
        }

        public string LOS
        {
            get { return los; }
            set { los = value; }
        }

        /// <summary>
        /// Area-based tables are indexed by area, class-based ones by class - 1 (class 1 or 2). The
        /// hourly volume is derived from the default AADT with the area's K and D.
        /// </summary>
        public void SetDefaultValues(AreaType area, int artClass)
        {
            length = ParmRanges.SegLengthDefault[artClass - 1];
            aadt = ParmRanges.AADTDefault[(int)area];
            ddhv = aadt * ParmRanges.KfactDefault[(int)area] * ParmRanges.DfactDefault[(int)area];
            numLanes = ParmRanges.NumThruLanesDefault[(int)area];
            postSpeed = ParmRanges.PostedSpeedDefault[artClass - 1];
            ffSpeed = ParmRanges.FFSpeedDefault[artClass - 1];
            medType = ParmRanges.MedianDefault[(int)area];
            onStreetParkingExists = false;
            parkingActivity = ParkingActivityLevel.None;
        }
    }
}
