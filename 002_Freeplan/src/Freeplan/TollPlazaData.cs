/*
 * Models a toll plaza: each object stores lane counts, payment-type percentages, service times and
 * a results holder, while the static methods do the arithmetic. TollPlazaCapacity turns demand and
 * lane mix into an int[3] of manual, ACM and ETC values. TollPlazaSegResults takes that array as
 * its capacity argument and returns density, speed, delay and LOS for the regular lanes, the ETC
 * lanes and the plaza as a whole. The two LOS functions grade delay on separate scales for regular
 * and ETC lanes. Payment percentages are on a 0–100 scale.
 */
using System;

namespace Freeplan
{
    // Class Object to hold toll plaza inputs and results
    public class TollPlazaData
    {
        // Define toll plaza variables
        private int numManLanes;
        private int numACMLanes;
        private int numETCLanes;
        private int totTradLanes;
        private int numORTLanes;
        private double pctManPay;
        private double pctACMPay;
        private double pctETCPay;
        private double propTraditional;
        private double avgServTimeACM;
        private double avgServTimeMan;
        private int etcLaneFFS;
        private int mainlineSegNum;
        private int parallelPlazaIndex;
        // Default Values
        private TollPlazaConfigType config;
        /// <summary>
        /// Each plaza gets its own ResultsData at construction, so Results is not null before any
        /// analysis.
        /// </summary>
        private ResultsData results = new ResultsData();

        public TollPlazaData()
        {
            this.numManLanes = 3;
            this.numACMLanes = 3;
            this.numETCLanes = 0;
            // Computed once from the initial counts (3 + 3 + 0 = 6); later changes through the
            // lane setters do not update it.
            this.totTradLanes = this.numManLanes + this.numACMLanes + this.numETCLanes;            
            // The payment shares are percentages that together make 100 here: 40 manual, 60 ACM
            // and 0 ETC.
            this.pctManPay = 40.0;
            this.pctACMPay = 60.0;
            this.pctETCPay = 0.0;
            this.propTraditional = 0.0;
            this.avgServTimeMan = 5.5; // Seconds
            this.avgServTimeACM = 2.5;
            // TollPlazaCapacity picks the per-lane ETC capacity from this speed, and 25 falls in
            // the lowest band (1950 per lane).
            this.etcLaneFFS = 25;
            this.mainlineSegNum = 0;
            // numORTLanes and parallelPlazaIndex are not set here and stay at 0.
            this.config = TollPlazaConfigType.Traditional;
        }// End TollPlazaData

        public int NumManLanes
        {
            get { return numManLanes; }
            set { numManLanes = value; }
        }

        public int NumACMLanes
        {
            get { return numACMLanes; }
            set { numACMLanes = value; }
        }
        
        public int NumETCLanes
        {
            get { return numETCLanes; }
            set { numETCLanes = value; }
        }
        
        public int TotTradLanes
        {
            get { return totTradLanes; }
            set { totTradLanes = value; }
        }

        public int NumORTLanes
        {
            get { return numORTLanes; }
            set { numORTLanes = value; }
        }

        public double PctManPay
        {
            get { return pctManPay; }
            set { pctManPay = value; }
        }

        public double PctACMPay
        {
            get { return pctACMPay; }
            set { pctACMPay = value; }
        }
                
        public double PctETCPay
        {
            get { return pctETCPay; }
            set { pctETCPay = value; }
        }

        public double PropTraditional
        {
            get { return propTraditional; }
            set { propTraditional = value; }
        }

        public double AvgServTimeACM
        {
            get { return avgServTimeACM; }
            set { avgServTimeACM = value; }
        }

        public double AvgServTimeMan
        {
            get { return avgServTimeMan; }
            set { avgServTimeMan = value; }
        }
        
        public int ETCLaneFFS
        {
            get { return etcLaneFFS; }
            set { etcLaneFFS = value; }
        }
        
        public int MainlineSegNum
        {
            get { return mainlineSegNum; }
            set { mainlineSegNum = value; }
        }
        
        public int ParallelPlazaIndex
        {
            get { return parallelPlazaIndex; }
            set { parallelPlazaIndex = value; }
        }

        public TollPlazaConfigType Config
        {
            get { return config; }
            set { config = value; }
        }
        
        public ResultsData Results
        {
            get { return results; }
            set { results = value; }
        }
        
        // FUNCTIONS
        public static int[] TollPlazaCapacity(double InVol, double PctTrucks, double heavyVehFact, int NumManualLanes, int NumACMLanes, int NumETCLanes,
            double PctManual, double PctACM, double PctETC, double avgServTimeMan, double avgServTimeACM, int ETCFreeFlowSpeed)
        {
            // Slot 0 holds manual-lane capacity, slot 1 ACM capacity and slot 2 the ETC value; an
            // unused slot stays 0 because new int arrays are zero-filled.
            int[] TollCapacity = new int[3];
            double c;
            double VolInManual;
            double saturationFlowRateManual;
            double saturationFlowRateACM;
            int ETCCapacity = 0;
            int totalCapacity;
            int capacityManual;
            int capacityACM;
            int pctPayManual;
            int pctPayACM;
            // common calculations between all cases
            c = 3.5 + 0.015 * PctTrucks; //unit return time in seconds, in Chinese HCM Ch.19, p.19-27
            // capacity calculations
			ETCCapacity = 0;
			saturationFlowRateManual = 0;
			saturationFlowRateACM = 0;
			totalCapacity = 0;
			capacityManual = 0;
			capacityACM = 0;

            // Per-lane saturation flow is 3600 seconds divided by seconds per vehicle, using a
            // fixed 3.5 s rather than c, which adds 0.015 s per truck percent (10% trucks gives
            // 3.65 s). The default 5.5 s manual time gives 3600 / 9 = 400 veh/h and the 2.5 s ACM
            // time gives 600.
            saturationFlowRateManual = 3600 / (avgServTimeMan + 3.5);
            saturationFlowRateACM = 3600 / (avgServTimeACM + 3.5);
            // Convert.ToInt32 rounds to the nearest integer, ties to even, rather than truncating;
            // the defaults give 400 * 3 + 600 * 3 = 3000.
            totalCapacity = Convert.ToInt32(saturationFlowRateManual * NumManualLanes + saturationFlowRateACM * NumACMLanes);
            // Each lane type's share of combined saturation capacity in percent; the defaults give
            // 1200 / 3000 → 40 for manual and 60 for ACM. The guard returns 0 when there are no
            // manual or ACM lanes.
            capacityManual = totalCapacity > 0 ? Convert.ToInt32(saturationFlowRateManual * NumManualLanes / totalCapacity * 100) : 0;
            capacityACM = totalCapacity > 0 ? Convert.ToInt32(saturationFlowRateACM * NumACMLanes / totalCapacity * 100) : 0;
            // Share of non-ETC payers in percent, ignoring ETC users, so 40 and 60 give 40 and 60;
            // both are 0 unless the two percentages sum to more than zero.
            pctPayManual = PctManual + PctACM > 0 ? Convert.ToInt32(PctManual / (PctManual + PctACM) * 100) : 0;
            pctPayACM = PctManual + PctACM > 0 ? Convert.ToInt32(PctACM / (PctManual + PctACM) * 100) : 0;
            if (NumManualLanes > 0)
            {
                // The balanced formulas apply when manual and ACM payers are within a 1:3 to 3:1
                // ratio. If PctACM is 0 the double division gives infinity, or NaN when both are
                // 0; the test then fails and the else formula is used.
                if (PctManual / PctACM >= 0.333 && PctManual / PctACM <= 3)
                {
                    // When the manual payer share does not exceed the manual capacity share,
                    // capacity is scaled down by the mismatch. With defaults, |40 − 40| / 33 = 0
                    // leaves a factor of 1, and with no trucks 3630.24 * 3 / (5.5 + 3.5) ≈ 1210.
                    if (pctPayManual <= capacityManual)
                    {
                        TollCapacity[0] = Convert.ToInt32(3630.24 * NumManualLanes / (avgServTimeMan + c) * (1 - Math.Abs(capacityManual - pctPayManual) / 33.0) +
                          -2.357 * NumManualLanes * Math.Pow(PctTrucks, 0.5));
                    }
                    else
                    {
                        // Reached when more payers use manual lanes than their capacity share, so
                        // no mismatch factor is applied.
                        TollCapacity[0] = Convert.ToInt32(3678.417 * NumManualLanes / (avgServTimeMan + c) +
                        -2.357 * NumManualLanes * Math.Pow(PctTrucks, 0.5));
                    }
                }
                else
                {
                    // adjust equations to the updated values in Chinese HCM 19
                    TollCapacity[0] = Convert.ToInt32(3675.493 * NumManualLanes / (avgServTimeMan + c) +
                        -1.091 * PctTrucks);
                }
            }
            else
            {
                TollCapacity[0] = 0;
            }
            if (NumACMLanes > 0)
            {
                // Same 1:3 to 3:1 test as for manual lanes, written as ACM over manual; a zero
                // PctManual again sends the calculation to the else formula.
                if (PctACM / PctManual >= 0.333 && PctACM / PctManual <= 3)
                {
                    if (pctPayACM <= capacityACM)
                    {
                        // The ACM mismatch penalty divides by 44.859 instead of 33; equal shares
                        // (60 against 60) leave the factor at 1.
                        TollCapacity[1] = Convert.ToInt32(3803.336 * NumACMLanes / (avgServTimeACM + c) * (1 - Math.Abs(capacityACM - pctPayACM) / 44.859) +
                            -3.255 * NumACMLanes * Math.Pow(PctTrucks, 0.5));
                    }
                    else
                    {
                        TollCapacity[1] = Convert.ToInt32(3672.266 * NumACMLanes / (avgServTimeACM + c) +
                          -3.255 * NumACMLanes * Math.Pow(PctTrucks, 0.5));
                    }
                }
                else
                {
                    // adjust equations to the updated values in Chinese HCM 19
                    TollCapacity[1] = Convert.ToInt32(3675.493 * NumACMLanes / (avgServTimeACM + c) +
                        -1.091 * PctTrucks);
                }
            }
            else
            {
                TollCapacity[1] = 0;
            }
            if (NumETCLanes > 0)
            {
                ETCCapacity = 0;
                // Per-lane ETC capacity steps with the ETC free-flow speed: below 30 gives 1950,
                // 30 to 39 gives 2150, and 40 or more gives 2200.
                if (ETCFreeFlowSpeed < 30)
                {
                    ETCCapacity = 1950;
                }
                else if (ETCFreeFlowSpeed < 40)
                {
                    ETCCapacity = 2150;
                }
                else
                {
                    ETCCapacity = 2200;
                }
                // Scaled by the heavy-vehicle factor and the lane count, then truncated; for
                // example 1950 * 0.95 * 2 = 3705.
                ETCCapacity = (int)(ETCCapacity * heavyVehFact * NumETCLanes);
                // Despite its name, VolInManual holds the ETC demand here: the ETC percent of the
                // input volume.
                VolInManual = InVol * PctETC / 100;
                // Slot 2 is the smaller of ETC demand and ETC capacity, so it reports volume
                // served rather than raw capacity; 4000 * 20 / 100 = 800 against 3705 gives 800.
                if (VolInManual > ETCCapacity)
                {
                    TollCapacity[2] = ETCCapacity;
                }
                else
                {
                    TollCapacity[2] = (int)VolInManual;
                }
            }
            return TollCapacity;
        }//end TollPlazaCapacity

        /// <summary>
        /// Capacity is read only at slots 0 and 1, the manual and ACM entries of
        /// TollPlazaCapacity's result. ETC speed and density come from ETC demand, not from slot 2.
        /// </summary>
        public static ResultsData TollPlazaSegResults(double InVol, double PctTrucks, double heavyVehFact, int upstreamFFS, int[] capacity,
            double PctManual, double PctACM, double PctETC, int NumManualLanes, int NumACMLanes, int NumETCLanes, int ETCFreeFlowSpeed, AreaType area)
        {
            //This function calculates the Overall speed,density, and LOS of a Toll Plaza Segment
            ResultsData Res = new ResultsData();
            double VolInManual;
            int numManPlusACMLanes;
            double VCManual;
            double VCACM;
            
            // ETC
            int TotLaneETC;
            double DecelTime, AccelTime;
            if (NumETCLanes > 0)
            {
                TotLaneETC = NumETCLanes;
                int l = 0;
                do
                {
                    // Volume for all ETC Lanes
                    VolInManual = InVol * PctETC / 100;
                    // ETC speed falls linearly from the ETC free-flow speed by 0.00254 per unit of
                    // ETC volume, so 800 at 25 gives 25 − 2.032 = 22.968; density is volume
                    // divided by that speed.
                    Res.AvgSpeedTollETC = ETCFreeFlowSpeed - 0.00254 * VolInManual;
                    Res.DensityTollETC = VolInManual / Res.AvgSpeedTollETC; //Density -> pc/mile, calculate for each lane.
                    // The speed gap is multiplied by 1.467, the ft/s in one mph. Upstream 65 and
                    // ETC 25 give 40 * 1.467 / 10 = 5.868 s plus 40 * 1.467 / 7 ≈ 8.383 s, about
                    // 14.25 s in total, which grades D.
                    DecelTime = (upstreamFFS - ETCFreeFlowSpeed) * 1.467 / 10; //0.1 mph/sec
                    AccelTime = (upstreamFFS - ETCFreeFlowSpeed) * 1.467 / 7; //0.143 mph/sec
                    Res.DelayTollETC = DecelTime + AccelTime;
                    Res.LosTollETC = LOSTollPlazaETC(Res.DelayTollETC);
                    l = l + 1;
                } while (l <= TotLaneETC); 
            }
            // REGULAR LANES
            //DENSITY
            numManPlusACMLanes = NumManualLanes + NumACMLanes;
            if (capacity[0] > 0)
            {
                // Manual v/c is the manual share of input volume over manual capacity; a zero
                // capacity gives a ratio of 0 instead of a division by zero.
                VCManual = InVol * PctManual / 100 / capacity[0];
            }
            else
            {
                VCManual = 0;
            }
            if (capacity[1] > 0)
            {
                VCACM = InVol * PctACM / 100 / capacity[1];
            }
            else
            {
                VCACM = 0;
            }
            double densityManual = 0.0;
            double densityACM = 0.0;
            double delayManual = 0.0;
            double delayACM = 0.0;
            //this is the FFS for mainline - need 1.467 for conversion
            double FFS = upstreamFFS * 5280.0 / 3600.0 / 10.0;

            // A balanced payer mix uses one combined regression of both v/c ratios. Otherwise each
            // lane type gets its own regression, and the results are combined by lane and volume
            // weights.
            if (PctManual / PctACM >= 0.333 && PctManual / PctACM <= 3)
            {
                Res.DensityTollRegular = Math.Exp(4.1402 * VCManual) + Math.Exp(3.3952 * VCACM) + -49.2126 * Math.Pow(VCManual, 3) + 4.5947 * VCACM;
                // Delay = FFS - Speed
                Res.DelayTollRegular = 16.3418 + Math.Exp(4.8055 * VCManual) + Math.Exp(3.0160 * VCACM) + -99.2775 * Math.Pow(VCManual, 4.0) - 4.8725 * VCACM + FFS;
            }
            else
            {
                // With only manual lanes, ACM density and delay are zero, so they drop out of the
                // weighted averages below.
                if (NumManualLanes > 0 && NumACMLanes == 0)
                {
                    densityManual = Math.Exp(3.9041 * VCManual) + 13.0301 * VCManual - 26.1173 * Math.Pow(VCManual, 3) - 0.0128 * NumManualLanes * PctTrucks;
                    delayManual = 15.7208 + Math.Exp(4.0232 * VCManual) + 7.8286 * VCManual - 39.5006 * Math.Pow(VCManual, 3) + 0.0105 * NumManualLanes * PctTrucks + FFS;
                    densityACM = 0.0;
                    delayACM = 0.0;
                }
                else if (NumManualLanes == 0 && NumACMLanes > 0)
                {
                    densityManual = 0.0;
                    delayManual = 0.0;
                    densityACM = Math.Exp(3.9198 * VCACM) + 18.2248 * VCACM - 27.5647 * Math.Pow(VCACM, 3) - 0.0188 * NumACMLanes * PctTrucks;
                    delayACM = 14.0362 + Math.Exp(3.8156 * VCACM) + 5.2976 * VCACM - 30.2847 * Math.Pow(VCACM, 3) + 0.0098 * NumACMLanes * PctTrucks + FFS;
                }
                else
                {
                    densityManual = Math.Exp(3.9041 * VCManual) + 13.0301 * VCManual - 26.1173 * Math.Pow(VCManual, 3) - 0.0128 * NumManualLanes * PctTrucks;
                    delayManual = 15.7208 + Math.Exp(4.0232 * VCManual) + 7.8286 * VCManual - 39.5006 * Math.Pow(VCManual, 3) + 0.0105 * NumManualLanes * PctTrucks + FFS;
                    densityACM = Math.Exp(3.9198 * VCACM) + 18.2248 * VCACM - 27.5647 * Math.Pow(VCACM, 3) - 0.0188 * NumACMLanes * PctTrucks;
                    delayACM = 14.0362 + Math.Exp(3.8156 * VCACM) + 5.2976 * VCACM - 30.2847 * Math.Pow(VCACM, 3) + 0.0098 * NumACMLanes * PctTrucks + FFS;
                }
                // Lane-weighted mean density: 3 manual lanes at 20 and 3 ACM lanes at 30 give 25.
                // The divisor is the manual plus ACM lane total, so at least one such lane is
                // required.
                Res.DensityTollRegular = (densityManual * NumManualLanes + densityACM * NumACMLanes) / numManPlusACMLanes;
                // sum(i*x)/sum(x)
                Res.DelayTollRegular = (delayManual * InVol * PctManual / 100 + delayACM * InVol * PctACM / 100) / (InVol * (1 - PctETC / 100));
            }
            // Regular-lane LOS is graded by delay, while the overall LOS below is graded by
            // passenger-car density and area type.
            Res.LosTollRegular = LOSTollPlazaRegular(Res.DelayTollRegular);

            // Overall            
            Res.DensityTollOverall = (Res.DensityTollRegular * numManPlusACMLanes + Res.DensityTollETC * NumETCLanes) / (numManPlusACMLanes + NumETCLanes);
            // Overall density is the lane-weighted mean of regular and ETC density, where zero ETC
            // lanes give the ETC term zero weight. Dividing by the heavy-vehicle factor turns it
            // into passenger-car density before grading.
            Res.DensityPC = Res.DensityTollOverall / (heavyVehFact);
            Res.LOSdensity = LosFunctions.GetLosGrade(Res.DensityPC, area);

            // Speed and Delay
            // Regular Lanes
            Res.AvgSpeedTollRegular = InVol * (1 - PctETC / 100) / numManPlusACMLanes / Res.DensityTollRegular;

            // Overall
            Res.AvgSpeed = (Res.AvgSpeedTollETC * InVol * PctETC / 100 + Res.AvgSpeedTollRegular * InVol * (1 - PctETC / 100)) / InVol;
            // Overall delay is the volume-weighted mean of regular and ETC delay; the overall
            // speed above uses the same weights.
            Res.DelayTollOverall = (Res.DelayTollRegular * InVol * (1 - PctETC / 100) + Res.DelayTollETC * InVol * PctETC / 100) / InVol;
            return Res;
        }//end TollPlazaSegResults

        // LOS for first time in init fwy analysis of various toll plaza segments
        public static String LOSTollPlazaRegular(double Delay)
        {
            String LOS;
            // Upper bounds are inclusive: 32 or less is A, up to 36 is B, 42 C, 50 D and 60 E, and
            // anything larger is F; a delay of 40 grades C.
            if (Delay <= 32)
            {
                LOS = "A";
            }
            else if (Delay > 32 && Delay <= 36)
            {
                LOS = "B";
            }
            else if (Delay > 36 && Delay <= 42)
            {
                LOS = "C";
            }
            else if (Delay > 42 && Delay <= 50)
            {
                LOS = "D";
            }
            else if (Delay > 50 && Delay <= 60)
            {
                LOS = "E";
            }
            else
            {
                LOS = "F";
            }
            return LOS;
        }
        public static String LOSTollPlazaETC(double Delay)
        {
            String LOS;
            // ETC lanes use a tighter scale in 2-second steps from 10 to 18, so the 14.25 s
            // example grades D.
            if (Delay <= 10)
            {
                LOS = "A";
            }
            else if (Delay > 10 && Delay <= 12)
            {
                LOS = "B";
            }
            else if (Delay > 12 && Delay <= 14)
            {
                LOS = "C";
            }
            else if (Delay > 14 && Delay <= 16)
            {
                LOS = "D";
            }
            else if (Delay > 16 && Delay <= 18)
            {
                LOS = "E";
            }
            else
            {
                LOS = "F";
            }
            return LOS;
        }

    }
}
