/*
 * Computes level-of-service scores and service volumes for an arterial, taking every coefficient,
 * breakpoint and index from ConstantTable. ComputeBikeLosScore builds a bicycle score from speed,
 * width, amenities, capped flow, parking and area delays, then scales it by a lane-and-volume
 * multiplier. ComputeServiceVolumes scores each segment's sub-segments through LosCalculator3,
 * rates links with CalculationsMM, and searches for bus service volumes. The search steps a trial
 * volume down until the score crosses a threshold or the volume runs out. The static
 * VolumesComputed flag is switched during that search and set again when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artplan;

class LosCalculator2
{
    /// <summary>
    /// Static, so it is shared by all callers. ComputeServiceVolumes sets it from a GetInt(0) test
    /// for every segment it scores, and from a GetInt(2) test once every level is done.
    /// </summary>
    public static bool VolumesComputed;

    public static double ComputeBikeLosScore(AreaType Area, double Adjustment, double Speed, double Width, AmenitiesLevel Amenities, double Volume, double Length, bool ParkingExists, double ParkingFactor, double HourlyVolume, int Lanes, MedianType MedType)
    {
        // Here cN stands for ConstantTable.GetDouble(N), so SpeedFactor = c96·exp(c214 / (Speed +
        // c215)). It later multiplies the blended term.
        double SpeedFactor = ConstantTable.GetDouble(96) * Math.Exp(ConstantTable.GetDouble(214) / (Speed + ConstantTable.GetDouble(215)));
        double Ratio = ConstantTable.GetDouble(216);

        double Base;
        // default(AreaType) is the enum member with underlying value zero. An unset area therefore
        // takes the first branch here and in both later area checks.
        if (Area == default(AreaType))
            Base = ConstantTable.GetDouble(97);
        else
            Base = ConstantTable.GetDouble(96);

        double WidthTerm;
        // The width term is piecewise: constant up to breakpoint c79, linear from c79 to c6, and
        // beyond c6 a mix that divides by c217·Width instead of c217.
        if (Width <= ConstantTable.GetDouble(79))
            WidthTerm = ConstantTable.GetDouble(6);
        else if (Width <= ConstantTable.GetDouble(6))
            WidthTerm = ConstantTable.GetDouble(6) + ConstantTable.GetDouble(96) * (Width - ConstantTable.GetDouble(79)) / ConstantTable.GetDouble(217);
        else
            WidthTerm = ConstantTable.GetDouble(6) + (ConstantTable.GetDouble(96) * (Width - ConstantTable.GetDouble(79)) + (Width - ConstantTable.GetDouble(6)) * (ConstantTable.GetDouble(218) + ConstantTable.GetDouble(180) * (Width - ConstantTable.GetDouble(6))) / (ConstantTable.GetDouble(217) * Width));

        double Divisor = ConstantTable.GetDouble(88);
        double CrossTerm = Math.Pow(ConstantTable.GetDouble(180) * (ConstantTable.GetDouble(6) - ConstantTable.GetDouble(200)), ConstantTable.GetDouble(53)) / Divisor;

        double AmenityA;
        double AmenityB;
        // The amenity enum is compared by integer value, and the first match wins. The match sets
        // A and B both, A only, B only or neither to entry 6; any term not set that way takes
        // entry 0.
        int Level = (int)Amenities;
        if (Level == ConstantTable.GetInt(3))
        {
            AmenityA = ConstantTable.GetDouble(6);
            AmenityB = ConstantTable.GetDouble(6);
        }
        else if (Level == ConstantTable.GetInt(1))
        {
            AmenityA = ConstantTable.GetDouble(6);
            AmenityB = ConstantTable.GetDouble(0);
        }
        else if (Level == ConstantTable.GetInt(0))
        {
            AmenityA = ConstantTable.GetDouble(0);
            AmenityB = ConstantTable.GetDouble(6);
        }
        else
        {
            AmenityA = ConstantTable.GetDouble(0);
            AmenityB = ConstantTable.GetDouble(0);
        }
        double AmenityTerm = (ConstantTable.GetDouble(219) * AmenityA + ConstantTable.GetDouble(220) * AmenityB) / Divisor;

        // Volume is capped by c193 / (c6 + exp(c194 + c195 / Length)), a bound that depends on
        // Length. The capped flow drives Capacity, the parking delay and the travel time.
        double FlowRate = Math.Min(Volume, ConstantTable.GetDouble(193) / (ConstantTable.GetDouble(6) + Math.Exp(ConstantTable.GetDouble(194) + ConstantTable.GetDouble(195) / Length)));
        double Capacity = ConstantTable.GetDouble(196) + ConstantTable.GetDouble(197) * FlowRate;

        double ParkA;
        double ParkB;
        // Both parking factors take the caller's ParkingFactor only when parking exists, and entry
        // 6 otherwise. ParkA scales the flow-based delay and ParkB the area delay.
        if (ParkingExists)
        {
            ParkA = ParkingFactor;
            ParkB = ParkingFactor;
        }
        else
        {
            ParkA = ConstantTable.GetDouble(6);
            ParkB = ConstantTable.GetDouble(6);
        }
        double ParkDelay = ConstantTable.GetDouble(198) * (FlowRate / ConstantTable.GetDouble(53)) * (ConstantTable.GetDouble(53) / Capacity) * ParkA;

        int AreaDelay;
        // Branches are tried in order: GetInt(143) for the default area or one valued GetInt(0),
        // GetInt(125) for GetInt(1), and GetInt(28) for any other area.
        if (Area == default(AreaType))
            AreaDelay = ConstantTable.GetInt(143);
        else if ((int)Area == ConstantTable.GetInt(0))
            AreaDelay = ConstantTable.GetInt(143);
        else if ((int)Area == ConstantTable.GetInt(1))
            AreaDelay = ConstantTable.GetInt(125);
        else
            AreaDelay = ConstantTable.GetInt(28);

        double AreaDelayTerm = AreaDelay * ParkB;
        double OtherDelay = ConstantTable.GetDouble(0);
        double TotalDelay = ParkDelay + AreaDelayTerm + OtherDelay;
        // Running time c5·Length/(c4·FlowRate) plus all delays. EffSpeed reuses this form with the
        // area's extra time added to the denominator.
        double TravelTime = ConstantTable.GetDouble(5) * Length / (ConstantTable.GetDouble(4) * FlowRate) + TotalDelay;

        double AreaFactor;
        if (Area == default(AreaType))
            AreaFactor = ConstantTable.GetDouble(51);
        else
            AreaFactor = ConstantTable.GetDouble(6);

        double ExtraTime = AreaFactor * ConstantTable.GetDouble(19) * (Length / ConstantTable.GetDouble(4));
        double EffSpeed = ConstantTable.GetDouble(5) * Length / (ConstantTable.GetDouble(4) * (TravelTime + ExtraTime));
        double Combined = WidthTerm * (ConstantTable.GetDouble(19) / EffSpeed) + ConstantTable.GetDouble(53) * CrossTerm - AmenityTerm;
        // Worked case: when Combined equals Base, the numerator and denominator are both
        // −2·c6·Base, so Blend is 1, provided Base and c6 are nonzero.
        double Blend = ((Ratio - ConstantTable.GetDouble(6)) * Base - (Ratio + ConstantTable.GetDouble(6)) * Combined) / ((Ratio - ConstantTable.GetDouble(6)) * Combined - (Ratio + ConstantTable.GetDouble(6)) * Base);
        double Weighted = SpeedFactor * Blend;

        double Multiplier;
        // HourlyVolume / Lanes is a double division. Each branch pairs a per-lane volume limit
        // with a lane-count and median test, and c183 applies when none match.
        if (HourlyVolume / Lanes < ConstantTable.GetDouble(187) && Lanes == ConstantTable.GetInt(0) && (int)MedType == ConstantTable.GetInt(1))
            Multiplier = ConstantTable.GetDouble(79);
        else if (HourlyVolume / Lanes < ConstantTable.GetDouble(188) && Lanes <= ConstantTable.GetInt(1))
            Multiplier = ConstantTable.GetDouble(189);
        else if (HourlyVolume / Lanes < ConstantTable.GetDouble(190) && Lanes <= ConstantTable.GetInt(3) && (int)MedType != ConstantTable.GetInt(1))
            Multiplier = ConstantTable.GetDouble(80);
        else if (HourlyVolume / Lanes < ConstantTable.GetDouble(191) && Lanes <= ConstantTable.GetInt(14) && (int)MedType != ConstantTable.GetInt(1))
            Multiplier = ConstantTable.GetDouble(6);
        else
            Multiplier = ConstantTable.GetDouble(183);

        // Adjustment shifts the score linearly by c221·Adjustment before the multiplier scales the
        // whole result.
        return (ConstantTable.GetDouble(97) - ConstantTable.GetDouble(87) * Weighted + ConstantTable.GetDouble(221) * Adjustment) * Multiplier;
    }

    /// <summary>
    /// Adds Length·Factor to the caller's running total; for example, Speed 10, Length 2 and Factor
    /// 3 leave Speed at 16.
    /// </summary>
    public static void AccumulateWeighted(ref double Speed, double Length, double Factor)
    {
        Speed = Speed + Length * Factor;
    }

    /// <summary>
    /// Divides the volume-time total by OperatingSpeed·c4; for example, 1200 at speed 30 gives 40 /
    /// c4.
    /// </summary>
    public static double ComputeHourlyRate(double TotalVolumeTime, double OperatingSpeed)
    {
        double Density;

        Density = TotalVolumeTime / (OperatingSpeed * ConstantTable.GetDouble(4));
        return Density;
    }

    public static void ComputeServiceVolumes(ArterialData[] Route, List<IntersectionData> Node, List<SegmentData> Segment, List<SegmentDataMM> SegmentMM, ref ServiceVolumesMM ServVols)
    {
        double[] LinkFactor = new double[ConstantTable.GetInt(33)];
        double[] AutoFactor = new double[ConstantTable.GetInt(33)];

        double WeightedSum;
        double AvgPoints;
        double SpeedVLen;
        int Lanes;
        double RunSpeed;
        // Both volumes are set once, outside the level loop, so each level's search resumes from
        // the volume where the previous level stopped.
        double Volume = ConstantTable.GetDouble(66);
        double PrevVolume = ConstantTable.GetDouble(66);

        // One threshold per level A, stored at indices GetInt(0), GetInt(1), GetInt(3), GetInt(14)
        // and GetInt(15).
        double[] Threshold = new double[ConstantTable.GetInt(13)];
        Threshold[ConstantTable.GetInt(0)] = ConstantTable.GetDouble(53);
        Threshold[ConstantTable.GetInt(1)] = ConstantTable.GetDouble(222);
        Threshold[ConstantTable.GetInt(3)] = ConstantTable.GetDouble(223);
        Threshold[ConstantTable.GetInt(14)] = ConstantTable.GetDouble(224);
        Threshold[ConstantTable.GetInt(15)] = ConstantTable.GetDouble(180);

        for (int A = ConstantTable.GetInt(0); A <= ConstantTable.GetInt(15); A += ConstantTable.GetInt(0))
        {
            // Each level starts with its flag reset from a GetInt(2) test, so the while loop runs
            // until a branch below raises the flag.
            ServVols.BusPkDirVol[A] = ConstantTable.GetDouble(0);
            ServVols.BusSerVolFound[A] = (ConstantTable.GetInt(2) != 0);

            while (true)
            {
                // Both totals are cleared on every pass, so scores from an earlier trial volume do
                // not carry into the next comparison.
                WeightedSum = ConstantTable.GetDouble(0);
                AvgPoints = ConstantTable.GetDouble(0);

                for (int B = ConstantTable.GetInt(0); B <= Route[ConstantTable.GetInt(2)].TotalSegs; B += ConstantTable.GetInt(0))
                {
                    VolumesComputed = (ConstantTable.GetInt(0) != 0);
                    // SpeedVLen is DDHV / c96. Multiplying back by c96 and dividing by PHF hands
                    // RunningSpeed DDHV / PHF.
                    SpeedVLen = Segment[B].DDHV / ConstantTable.GetDouble(96);
                    Lanes = Segment[B].NumLanes;
                    RunSpeed = Calculations.RunningSpeed(Segment[B].FFSpeed, Segment[B].Length, SpeedVLen * ConstantTable.GetDouble(96) / Route[ConstantTable.GetInt(2)].PHF, Lanes);

                    for (int I = ConstantTable.GetInt(2); I < ConstantTable.GetInt(3); I += ConstantTable.GetInt(0))
                    {
                        SegmentMM[B].SubSeg[I].SubSegLOSpoints = LosCalculator3.ComputeSubSegmentPedLos(SpeedVLen / Route[ConstantTable.GetInt(2)].PHF, Lanes, Segment[B].MedType, RunSpeed, SegmentMM[B].OutsideLaneWidth, SegmentMM[B].NumOutsideLaneWidth, SegmentMM[B].BikeLaneExists, SegmentMM[B].SubSeg[I].SubSegPct, SegmentMM[B].SubSeg[I].Sidewalk, SegmentMM[B].SubSeg[I].SidewalkSep, SegmentMM[B].SubSeg[I].SidewalkBarrier, Segment[B].OnStreetParkingExists, Segment[B].ParkingActivity);
                    }

                    // The three sub-segment scores, weighted by their percentages and the segment
                    // length, give one link score, which MultimodalLOS turns into the link's LOS.
                    AutoFactor[B] = LosCalculator3.ComputeWeightedLosPoints(SegmentMM[B].SubSeg[ConstantTable.GetInt(2)].SubSegLOSpoints, SegmentMM[B].SubSeg[ConstantTable.GetInt(0)].SubSegLOSpoints, SegmentMM[B].SubSeg[ConstantTable.GetInt(1)].SubSegLOSpoints, SegmentMM[B].SubSeg[ConstantTable.GetInt(2)].SubSegPct, SegmentMM[B].SubSeg[ConstantTable.GetInt(0)].SubSegPct, SegmentMM[B].SubSeg[ConstantTable.GetInt(1)].SubSegPct, Segment[B].Length);
                    SegmentMM[B].PedLinkLOS = CalculationsMM.MultimodalLOS(AutoFactor[B]);

                    // Node is read at the same index B as the segment, so it needs an entry for
                    // every segment index visited.
                    AccumulateWeighted(ref WeightedSum, AutoFactor[B], Segment[B].Length + Node[B].Width);
                }

                // Once the score passes the threshold, the last trial volume is stored as the
                // daily volume and, scaled by c213, as the peak-direction volume.
                if (AvgPoints > Threshold[A])
                {
                    Volume = PrevVolume;
                    ServVols.BusDaily[A] = Volume;
                    ServVols.BusPkDirVol[A] = Volume * ConstantTable.GetDouble(213);
                    ServVols.BusSerVolFound[A] = (ConstantTable.GetInt(0) != 0);
                }
                else
                {
                    PrevVolume = Volume;
                    // The step size depends on the gap between score and threshold: c56 when the
                    // gap exceeds c16, c204 otherwise.
                    if (AvgPoints - Threshold[A] > ConstantTable.GetDouble(16))
                        Volume -= ConstantTable.GetDouble(56);
                    else
                        Volume -= ConstantTable.GetDouble(204);

                    // A volume at or below zero closes the level with the fixed peak value c205,
                    // and no daily volume is written.
                    if (Volume <= ConstantTable.GetDouble(0))
                    {
                        ServVols.BusPkDirVol[A] = ConstantTable.GetDouble(205);
                        ServVols.BusSerVolFound[A] = (ConstantTable.GetInt(0) != 0);
                    }
                }

                // Only this flag, raised by either branch, ends the level's while loop.
                if (ServVols.BusSerVolFound[A])
                    break;
            }
        }
        VolumesComputed = (ConstantTable.GetInt(2) != 0);
    }
}
