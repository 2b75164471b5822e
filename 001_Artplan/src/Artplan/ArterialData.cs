using System;

namespace Artplan
{
    /// <summary>
    /// Stores all the information about the arterial found on an individual worksheet.
    /// </summary>
    public class ArterialData
    {
        /// <summary>
        /// Not set by the constructor, so both counts start at 0 until assigned through the
        /// properties.
        /// </summary>
        private int totalInts;
        private int totalSegs;
        private string artName;
        private string from;
        private string to;
        private TravelDirection dir;
        private AreaType area;
        private int artClass;
        private double kfactor;
        private double dfactor;
        private double phf;
        private double pctHeavyVeh;
        private int baseSatFlow;
        private SigControlType sigControl;
        private int maxSerVol;
        private double length;
        private double avgSegLength;
        private double avgLanes;
        private double travTime;
        private double baseFreeFlowSpeed;
        private double avgSpeed;
        private double speedRatio;
        private string los;
        /// <summary>
        /// The result fields from here down hold 0 or an empty string until an analysis writes
        /// them.
        /// </summary>
        private double wtdgC;
        private double ffsDelay;
        private double threshDelay;
        private double totBikePoints;
        private string totBikeLOS;
        private double totBikeSidePathPoints;
        private string totBikeSidePathLOS;
        private bool sidePathContinuousYN;
        private double totPedPoints;
        private string totPedLOS;
        private double totBusPoints;
        private string totBusLOS;

        /// <summary>
        /// Construct and define the default values for the class.
        /// </summary>
        public ArterialData()
        {
            // Assign default values to intial values
            SetDefaultValues();

            // Order matters in this block: area is assigned before the table lookups that index by
            // it, and artClass before the signal-control lookup that indexes by class.
            artName = "";
            from = "";            
            to = "";
            dir = default(TravelDirection);
            area = default(AreaType);
            // Each default table is indexed by the integer value of AreaType; an AreaType whose
            // value is 2 reads element 2 of every table. A new area value needs a matching entry
            // in each table, or these lookups throw IndexOutOfRangeException.
            artClass = ParmRanges.ArtClassDefault[Convert.ToInt32(area)];
            kfactor = ParmRanges.KfactDefault[Convert.ToInt32(area)];
            dfactor = ParmRanges.DfactDefault[Convert.ToInt32(area)];      
            phf = ParmRanges.PHFDefault[Convert.ToInt32(area)];
            pctHeavyVeh = ParmRanges.PctHVDefault[Convert.ToInt32(area)];
            // Unlike its neighbours, the base saturation flow does not depend on the area type.
            baseSatFlow = ConstantTable.GetInt(177);
            // This table is indexed by class, not by area, and reads the entries that
            // SetDefaultValues has just rewritten.
            sigControl = ParmRanges.SigControlDefault[Convert.ToInt32(artClass)];  
            // The default maximum service volume is taken by area, like the factors above.
            maxSerVol = ParmRanges.MaxSerVol[Convert.ToInt32(area)];
            length = ConstantTable.GetDouble(0);
            // totalSegs still holds 0 at this point. The division is in double, so it does not
            // throw; it gives a value that is not finite.
            avgSegLength = length / this.totalSegs; 
            avgLanes = ConstantTable.GetDouble(0);
            travTime = ConstantTable.GetDouble(0);
            baseFreeFlowSpeed = ConstantTable.GetDouble(0);
            avgSpeed = ConstantTable.GetDouble(0);
            speedRatio = ConstantTable.GetDouble(0);
            los = "";
            wtdgC = ConstantTable.GetDouble(0);
            ffsDelay = ConstantTable.GetDouble(0);
            threshDelay = ConstantTable.GetDouble(0);
            totBikePoints = ConstantTable.GetDouble(0);
            totBikeLOS = "";
            totBikeSidePathPoints = ConstantTable.GetDouble(0);
            totBikeSidePathLOS = "";
            // Convert.ToBoolean(0) is false, so the sidepath starts out as not continuous.
            sidePathContinuousYN = Convert.ToBoolean(0);
            totPedPoints = ConstantTable.GetDouble(0);
            totPedLOS = "";
            totBusPoints = ConstantTable.GetDouble(0);
            totBusLOS = "";
        }

        #region Properties

        /// <summary>
        /// Stores total number of intersections modeled for this arterial.
        /// </summary>
        public int TotalInts
        {
            get
            {
                return totalInts;
            }
            set
            {
                totalInts = value;
            }
        }

        /// <summary>
        /// Stores number of link segments found along the current arterial.
        /// </summary>
        public int TotalSegs
        {
            get
            {
                return totalSegs;
            }
            set
            {
                totalSegs = value;
            }
        }

        /// <summary>
        /// Stores name of current arterial.
        /// </summary>
        public string ArtName
        {
            get
            {
                return artName;
            }
            set
            {
                artName = value;
            }
        }

        /// <summary>
        /// Stores cross street beginning arterial segmentation.
        /// </summary>
        public string From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }

        /// <summary>
        /// Stores cross street which ends arterial segmentation.
        /// </summary>
        public string To
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }
        
        /// <summary>
        /// Stores direction of travel along the current arterial.
        /// </summary>
        public TravelDirection Dir
        {
            get
            {
                return dir;
            }
            set
            {
                dir = value;
            }
        }

        /// <summary>
        /// Stores enumerated value of type of area surrounding the arterial.
        /// </summary>
        public AreaType Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }

        /// <summary>
        /// Stores the arterial class (0, 1, 2a, 2b, or 3 for analyses in the multimodal sheet).
        /// Note: "Ia", "Class 1" and "Class I" = arterial class 0 (PELTELIN arterial classification system).
        /// </summary>
        public int Class
        {
            get
            {
                return artClass;
            }
            set
            {
                artClass = value;
            }
        }

        /// <summary>
        /// Stores the arterial Kfactor "k."
        /// </summary>
        public double Kfactor
        {
            get
            {
                return kfactor;
            }
            set
            {
                kfactor = value;
            }
        }

        /// <summary>
        /// Stores the arterial Dfactor "d."
        /// </summary>
        public double Dfactor
        {
            get
            {
                return dfactor;
            }
            set
            {
                dfactor = value;
            }
        }

        /// <summary>
        /// Stores the arterial peak hour factor "PHF."
        /// </summary>
        public double PHF
        {
            get
            {
                return phf;
            }
            set
            {
                phf = value;
            }
        }

        /// <summary>
        /// Stores the arterial percent heavy vehicle value "%HV."
        /// </summary>
        public double PctHeavyVeh
        {
            get
            {
                return pctHeavyVeh;
            }
            set
            {
                pctHeavyVeh = value;
            }
        }

        /// <summary>
        /// Stores the arterial base saturation flow rate (veh per hour of green light).
        /// </summary>
        public int BaseSatFlow
        {
            get
            {
                return baseSatFlow;
            }
            set
            {
                baseSatFlow = value;
            }
        }

        /// <summary>
        /// Stores the arterial signal control type as dropdown list choices (Type A, Type B, Type C).
        /// </summary>
        public SigControlType SigControl
        {
            get
            {
                return sigControl;
            }
            set
            {
                sigControl = value;
            }
        }

        /// <summary>
        /// Stores the trajectory-defined arterial length (length of the arterial as the crow flies, no detours).
        /// </summary>
        public double Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        /// <summary>
        /// Stores the arterial average segment length.
        /// </summary>
        public double AvgSegLength
        {
            // Not recomputed when Length or TotalSegs changes; whoever sets those also has to keep
            // this value consistent.
            get
            {
                return avgSegLength;
            }
            set
            {
                avgSegLength = value;
            }
        }

        /// <summary>
        /// Stores the arterial average number of lanes.
        /// </summary>
        public double AvgLanes
        {
            get
            {
                return avgLanes;
            }
            set
            {
                avgLanes = value;
            }
        }

        /// <summary>
        /// Stores the arterial MSV (maximum service volume).
        /// </summary>
        public int MaxSerVol
        {
            get
            {
                return maxSerVol;
            }
            set
            {
                maxSerVol = value;
            }
        }

        /// <summary>
        /// Stores the arterial travel time (sec). 
        /// </summary>
        public double TravTime
        {
            get
            {
                return travTime;
            }
            set
            {
                travTime = value;
            }
        }

        /// <summary>
        /// Stores the arterial base free flow speed (miles per hour). 
        /// </summary>
        public double BaseFreeFlowSpeed
        {
            get
            {
                return baseFreeFlowSpeed;
            }
            set
            {
                baseFreeFlowSpeed = value;
            }
        }

        /// <summary>
        /// Stores the arterial average travel speed (miles per hour). 
        /// </summary>
        public double AvgSpeed
        {
            get
            {
                return avgSpeed;
            }
            set
            {
                avgSpeed = value;
            }
        }

        /// <summary>
        /// Stores the ratio of arterial average travel speed to base free flow speed. 
        /// </summary>        
        public double SpeedRatio
        {
            // Stored as given and never derived from AvgSpeed and BaseFreeFlowSpeed inside this
            // class.
            get
            {
                return speedRatio;
            }
            set
            {
                speedRatio = value;
            }
        }

        /// <summary>
        /// Stores the arterial LOS value (range A directly to F).
        /// </summary>
        public string LOS
        {
            // Empty until a level of service has been assigned.
            get
            {
                return los;
            }
            set
            {
                los = value;
            }
        }

        /// <summary>
        /// Stores the arterial weighted service measure of autos, C.
        /// </summary>
        public double WtdgC
        {
            get
            {
                return wtdgC;
            }
            set
            {
                wtdgC = value;
            }
        }

        /// <summary>
        /// Stores the arterial service measure, "FFSdelay". 
        /// </summary>
        public double FFSdelay
        {
            get
            {
                return ffsDelay;
            }
            set
            {
                ffsDelay = value;
            }
        }

        /// <summary>
        /// Stores the threshold delay (time of continuous delay above 45 sec per mile).
        /// </summary>
        public double ThreshDelay
        {
            get
            {
                return threshDelay;
            }
            set
            {
                threshDelay = value;
            }
        }
    
        /// <summary>
        /// Stores the total bike points value (accrued over entire arterial on "Page 2. Multimodal" of worksheet).
        /// </summary>
        public double TotBikePoints
        {
            get
            {
                return totBikePoints;
            }
            set
            {
                totBikePoints = value;
            }
        }

        /// <summary>
        /// Stores enumerated value for the bike LOS.
        /// </summary>
        public string TotBikeLOS
        {
            get
            {
                return totBikeLOS;
            }
            set
            {
                totBikeLOS = value;
            }
        }

        /// <summary>
        /// Stores the total bike sidepath value for arterial segment. 
        /// </summary>
        public double TotBikeSidePathPoints
        {
            get
            {
                return totBikeSidePathPoints;
            }
            set
            {
                totBikeSidePathPoints = value;
            }
        }

        /// <summary>
        /// Stores the enumerated LOS, segment sidepath bike LOS value (like A directly to F).
        /// </summary>
        public string TotBikeSidePathLOS
        {
            get
            {
                return totBikeSidePathLOS;
            }
            set
            {
                totBikeSidePathLOS = value;
            }
        }

        /// <summary>
        /// Returns TRUE if sidepaths run continuously for the entire bike segment (not stopping at each bus stop).
        /// </summary>
        public bool SidePathContinuousYN
        {
            get
            {
                return sidePathContinuousYN;
            }
            set
            {
                sidePathContinuousYN = value;
            }
        }

        /// <summary>
        /// Stores total pedestrian point value (accrued over entire arterial).
        /// </summary>
        public double TotPedPoints
        {
            get
            {
                return totPedPoints;
            }
            set
            {
                totPedPoints = value;
            }
        }

        /// <summary>
        /// Stores enumerated LOS value for pedestrian LOS.
        /// </summary>
        public string TotPedLOS
        {
            get
            {
                return totPedLOS;
            }
            set
            {
                totPedLOS = value;
            }
        }

        /// <summary>
        /// Stores total bus point value (accrued over entire arterial).
        /// </summary>
        public double TotBusPoints
        {
            get
            {
                return totBusPoints;
            }
            set
            {
                totBusPoints = value;
            }
        }

        /// <summary>
        /// Stores enumerated LOS value for bus LOS.
        /// </summary>
        public string TotBusLOS
        {
            get
            {
                return totBusLOS;
            }
            set
            {
                totBusLOS = value;
            }
        }

        #endregion  //public Accessors Properties #region
     
        
        /// <summary>
        /// Sets the default cycle lengths and signal control types.
        /// </summary> 
        public static void SetDefaultValues()
        {
            // Modify the default values for cycle lengths
            ParmRanges.CycleLengthDefault[0, 1] = ConstantTable.GetInt(178);
            // Rows are indexed first and columns second. Several indexes come from the constant
            // table, so two of these writes can hit the same cell; where that happens, the later
            // line wins.
            ParmRanges.CycleLengthDefault[0, ConstantTable.GetInt(1)] = ConstantTable.GetInt(6);
            ParmRanges.CycleLengthDefault[1, 1] = ConstantTable.GetInt(178);
            ParmRanges.CycleLengthDefault[1, ConstantTable.GetInt(1)] = ConstantTable.GetInt(6);
            ParmRanges.CycleLengthDefault[ConstantTable.GetInt(1), 1] = ConstantTable.GetInt(6);
            ParmRanges.CycleLengthDefault[ConstantTable.GetInt(1), ConstantTable.GetInt(1)] = ConstantTable.GetInt(6);
            ParmRanges.CycleLengthDefault[3, 1] = ConstantTable.GetInt(4);
            ParmRanges.CycleLengthDefault[3, ConstantTable.GetInt(1)] = ConstantTable.GetInt(4);

            // Modify the default values for signal control types
            ParmRanges.SigControlDefault[1] = (SigControlType)ConstantTable.GetInt(1);
            // Runs after the previous line, so where both indexes name the same class this
            // assignment decides the default.
            ParmRanges.SigControlDefault[ConstantTable.GetInt(1)] = SigControlType.ActuatedCoordinated;
        } // end SetDefaultValues method  
    } // end class ArterialData
} // end namespace 
