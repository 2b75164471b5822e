/*
 * Computes weaving-segment flows, capacity and performance. WeavingDataInputs carries the
 * distance, lane count and lane-change settings, and WeavingSegCalcs holds static formulas.
 * WeavingSegFlows splits mainline, on-ramp and off-ramp volumes into movements, and its
 * WeavingDataFlows result feeds WeavingSegmentCapacity and WeavingSegResults. WeavingMaxLength
 * computes a length from the ramp and mainline volumes. WeavingSegResults produces speed through
 * Calculations.AdjustedSegmentSpeed, then density, then LOS from a private lookup.
 */
using System;
using System. Collections;
using System. Collections . Generic;
using System. ComponentModel;
using System. Drawing;
using System. Text;
using System. IO;

namespace Freeplan
{
    public class WeavingDataInputs
    {
        //Weave inputs
        private WeaveType type;        
        private int weaveLanes;
        private double rampToRampProp;
        private int minLaneChangesFwyRamp;
        private int minLaneChangesRampFwy;
        private int minLaneChangesRampRamp;
        private double weaveDist;        
        
        /// <summary>
        /// Weaving distance and ramp-to-ramp lane changes are left at 0; WeavingSegResults raises a
        /// distance below 300 to 300.
        /// </summary>
        public WeavingDataInputs()
        {
            this.type = WeaveType.OneSided;
            this.weaveLanes = 2;
            this.minLaneChangesFwyRamp = 1;
            this.minLaneChangesRampFwy = 1;
            this.rampToRampProp = .05;
        }//end WeavingDataInputs

        public WeaveType Type
        {
            get { return type; }
            set { type = value; }
        }

        public int WeaveLanes
        {
            get { return weaveLanes; }
            set { weaveLanes = value; }
        }

        public double WeaveDist
        {
            get { return weaveDist; }
            set { weaveDist = value; }
        }

        public int MinLaneChangesFwyRamp
        {
            get { return minLaneChangesFwyRamp; }
            set { minLaneChangesFwyRamp = value; }
        }

        public int MinLaneChangesRampFwy
        {
            get { return minLaneChangesRampFwy; }
            set { minLaneChangesRampFwy = value; }
        }

        public int MinLaneChangesRampRamp
        {
            get { return minLaneChangesRampRamp; }
            set { minLaneChangesRampRamp = value; }
        }

        public double RampToRampProp
        {
            get { return rampToRampProp; }
            set { rampToRampProp = value; }
        }        
    }//End class Weave Framework

    public class WeavingSegCalcs
    {        
        public static WeavingDataFlows WeavingSegFlows(double inVol, double onRampVol, double offRampVol, 
            double rampToRampProp)
        {
            WeavingDataFlows wf = new WeavingDataFlows();
            // Example: mainline 4000, on-ramp 800, off-ramp 600 and a 5% ramp-to-ramp share give
            // ramp-to-ramp 40, ramp-to-freeway 760, freeway-to-ramp 560 and freeway-to-freeway
            // 3440.
            wf.RampToRampVol = rampToRampProp * onRampVol;
            wf.RampToFreewayVol = onRampVol * (1.0 - rampToRampProp);
            // Off-ramp volume includes the ramp-to-ramp trips, so they are subtracted to leave the
            // mainline-to-exit movement; this goes negative if ramp-to-ramp exceeds the off-ramp
            // volume.
            wf.FreewayToRampVol = offRampVol - wf.RampToRampVol;
            wf.FreewayToFreewayVol = inVol - wf.FreewayToRampVol;
            // Weaving 760 + 560 = 1320 and non-weaving 3440 + 40 = 3480 sum to mainline plus
            // on-ramp volume, so the ratio is 1320 / 4800 = 0.275; zero total volume gives NaN.
            wf.WeavingVol = wf.RampToFreewayVol + wf.FreewayToRampVol;
            wf.NonWeavingVol = wf.FreewayToFreewayVol + wf.RampToRampVol;
            wf.WeavingVolRatio = wf.WeavingVol / (wf.WeavingVol + wf.NonWeavingVol);
            return wf;
        }

        public static int WeavingSegmentCapacity(int numLanes, double basicSegCapacity, double weaveDist, int numWeaveLanes,  
            WeavingDataFlows weaveFlows)
        {
            double segCapacity = 0.0;
            double conflictCapacity = 0.0;
            //calculate capacity per HCM02 - 13-52
            if (weaveDist < 300) weaveDist = 300;
            //300 is the lower limit of weaving segments. HCM02 p13-46

            segCapacity = basicSegCapacity - 438.2 * Math.Pow((1 + weaveFlows.WeavingVolRatio), 1.6) +
                0.0765 * (float)weaveDist + 119.8 * (double)numWeaveLanes;

            // Per-lane capacity falls with the weaving ratio and rises with distance (floored at
            // 300 on this local copy only) and with weaving lanes, then is multiplied by the lane
            // count.
            segCapacity = segCapacity * numLanes; 

            // The demand-based limit is 2400 over the ratio for two weaving lanes and 3500
            // otherwise; a 0.275 ratio gives about 8727, and a ratio of 0 gives infinity, leaving
            // the lane-based value in force.
            if (numWeaveLanes == 2)
            {
                conflictCapacity = 2400 / weaveFlows.WeavingVolRatio;
            }
            else
            {
                conflictCapacity = 3500 / weaveFlows.WeavingVolRatio;
            }
            // Capacity is the lower of the two limits, rounded after adding 0.5.
            double capacity = Convert.ToInt32(Math.Min(segCapacity, conflictCapacity) + .5);
            return Convert.ToInt32(capacity);
        }
        //Compute maximum length of weaving segment
        public static double WeavingMaxLength(double AdjOnRampVol, double AdjOffRampVol, 
        		    double FreewayVol, int numWeaveLanes, double rampToRampProp)
        {
        // The fraction reduces to weaving over total volume, because on-ramp and off-ramp volume
        // each minus the ramp-to-ramp trips leave the two weaving movements. Each extra weaving
        // lane lowers the result by 1566.
        double MaxLength;
		//HCM02 13-53
		MaxLength = 5728 * Math.Pow((1 + (AdjOnRampVol + AdjOffRampVol - 2 * rampToRampProp * AdjOnRampVol) / 
            (FreewayVol + AdjOnRampVol)), 1.6) - 1566*numWeaveLanes;
        return MaxLength;
        }//end WeavingMaxLength
 
        //UQ
        public static ResultsData WeavingSegResults(int numLanes, WeavingDataFlows weaveFlows,
            WeavingDataInputs weaveInputs, double prevSegLen, double mainlineFFS, double PrevSegSpeed, double intDen, 
            double basicSegCapacity)
        {            
            ResultsData rs = new ResultsData();
            double weavingSpeed;
            double nonWeavingSpeed;
            // Minimum lane changes per hour weight the ramp-to-freeway and freeway-to-ramp volumes
            // by their counts; the defaults of 1 with the sample flows give 760 + 560 = 1320.
            double avgSpeed = 0.0;
            //Compute LC rate
            int laneChangePerHour = Convert.ToInt32(weaveInputs.MinLaneChangesRampFwy * 
                weaveFlows.RampToFreewayVol + weaveInputs.MinLaneChangesFwyRamp * weaveFlows.FreewayToRampVol);
            // This writes back to the caller's WeavingDataInputs, so the stored distance stays
            // raised to 300 after the call.
            if (weaveInputs.WeaveDist < 300) weaveInputs.WeaveDist = 300;                
            // The added term grows with distance beyond 300, with lanes squared and with
            // interchange density; at exactly 300 it is 0, so VR equals the minimum rate.
            double VR = laneChangePerHour + 0.39 * (
                Math.Pow((weaveInputs.WeaveDist - 300.0), 0.5) * Math.Pow((double)numLanes, 2.0) * 
                Math.Pow((1 + intDen), 0.8));
            // Den combines distance, interchange density and non-weaving volume; it only chooses
            // how VC is formed below.
            double Den = weaveInputs.WeaveDist * intDen * weaveFlows.NonWeavingVol / 10000;
            double VCA = 0.206 * weaveFlows.NonWeavingVol + 0.542 * weaveInputs.WeaveDist - 192.6 * (double)numLanes;
            double VCB = 2135 + 0.233 * (weaveFlows.NonWeavingVol - 2000);
            double VC = 0.0;
            // VCA applies at 1300 or less and VCB at 1950 or more. Between those, VCB is used if
            // it is smaller, or else VCA is interpolated toward VCB, so Den 1625 gives their
            // midpoint.
            if (Den <= 1300)
                VC = VCA;
            else if (Den >= 1950)
                VC = VCB;
            else if (VCA > VCB)
                VC = VCB;
            else
                VC = VCA + (VCB - VCA) * ((Den - 1300.0) / 650.0);
            double VCUI = VR + VC;
            double VT = (weaveFlows.WeavingVol + weaveFlows.NonWeavingVol);
            //Calc weaving and nonweaving speeds                
            weavingSpeed = 0.226 * Math.Pow(VCUI / weaveInputs.WeaveDist, 0.789);                
            // weavingSpeed holds 0.226 times lane changes per unit of distance raised to 0.789,
            // and here it divides the gap between mainline free-flow speed and 15.
            nonWeavingSpeed = 15.0 + (mainlineFFS - 15.0) / (1 + weavingSpeed);                
            //FFS reduction for LC rate - 0.0072*VR - 0.0048*V/N
            double nonWeavingSpeedAdj = mainlineFFS - 0.0072 * laneChangePerHour - 0.0048 * (VT / numLanes);                
            // Harmonic mean: weaving volume runs at nonWeavingSpeed and non-weaving volume at
            // nonWeavingSpeedAdj, and total volume over the summed volume-to-speed terms gives the
            // average.
            avgSpeed = VT / (weaveFlows.WeavingVol / nonWeavingSpeed + weaveFlows.NonWeavingVol / nonWeavingSpeedAdj);
            // The raw average is then adjusted against the previous segment's speed and length,
            // using the weaving distance divided by 0.77 as this segment's length.
            rs.AvgSpeed = Calculations.AdjustedSegmentSpeed(avgSpeed, PrevSegSpeed, 
                mainlineFFS, weaveInputs.WeaveDist / .77, prevSegLen);
            // Density is total volume per lane over the adjusted speed; 4800 on 4 lanes at 50
            // gives 24, which grades C.
            rs.DensityPC = VT / (double)numLanes / rs.AvgSpeed;
            
            //Compute LOS and set value in res data
            rs.LOSdensity = WeavingLOSbyDensity(rs.DensityPC);
            return rs;
        }//end WeavingSegResults

        private static string WeavingLOSbyDensity(double density)
        {
            string LOS;
            // Upper bounds 10, 20, 28 and 35 are inclusive for grades A to D, and any density
            // above 35 grades E.
            if (density <= 10.0)
                LOS = "A";
            else if (density > 10.0 && density <= 20.0)
                LOS = "B";
            else if (density > 20.0 && density <= 28.0)
                LOS = "C";
            else if (density > 28.0 && density <= 35.0)
                LOS = "D";
            else if (density > 35)
                LOS = "E";
            else
                LOS = "F";
            return LOS;
        }//end WeavingLOSbyDensity
    
    }//End class
}//End Class
