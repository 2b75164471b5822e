/*
 * Computes a bus level-of-service score per arterial segment, then searches, for each of five
 * grades, the bus frequency at which the length-weighted average score falls below that grade's
 * threshold. ComputeBusServiceVolumes runs the search. For each trial frequency it walks every
 * segment, derives traffic and pedestrian measures through Calculations, LosCalculator3 and
 * CalculationsMM, scores them with ComputeServiceFactor, and averages the scores with
 * AddWeightedValue and ComputeRatio. Thresholds and factors come from ConstantTable by index.
 * GetLosGrade and GetLosGradeValue map scores to letters and letters to ranks.
 */
using System;
using System.Collections.Generic;
using Artplan;

internal class LosCalculator
{
  /// <summary>
  /// The static constructor sets IsInitialized to true. IsComplete is set to true inside the
  /// segment loop of ComputeBusServiceVolumes and reset to false only when that method returns
  /// normally.
  /// </summary>
  public static bool IsInitialized;
  public static bool IsComplete;

  static LosCalculator()
  {
    IsInitialized = true;
    IsComplete = false;
  }

  public LosCalculator()
  {
  }

  /// <summary>
  /// The result is busFrequency times five multipliers (pedestrian, load, volume, amenity and
  /// speed), none of which depends on busFrequency. The score therefore scales linearly with
  /// frequency, which is what lets the caller's search step frequency downward until a threshold is
  /// crossed.
  /// </summary>
  public static double ComputeServiceFactor(int arterialClass, int numLanes, double runningSpeed, double segmentSpeed,
    double length, MedianType medianType, double hourlyVolume, double controlDelay, double busFrequency,
    AmenitiesLevel amenities, double loadFactor, BusStopType busStop, string pedLos)
  {
    double serviceFactor = 0.0;
    double stopDelay = 0.0;
    double pedFactor = 0.0;
    double loadAdj = 0.0;
    double volumeAdj = 0.0;
    double amenityAdj = 0.0;
    double speedAdj = 0.0;

    // A pedestrian grade string outside A through E, including "F" or null, falls through to the
    // last constant.
    if (pedLos == "A")
    {
      pedFactor = ConstantTable.GetDouble(181);
    }
    else if (pedLos == "B")
    {
      pedFactor = ConstantTable.GetDouble(182);
    }
    else if (pedLos == "C")
    {
      pedFactor = ConstantTable.GetDouble(183);
    }
    else if (pedLos == "D")
    {
      pedFactor = ConstantTable.GetDouble(6);
    }
    else if (pedLos == "E")
    {
      pedFactor = ConstantTable.GetDouble(184);
    }
    else
    {
      pedFactor = ConstantTable.GetDouble(185);
    }

    // The first test that holds wins. Only a NaN load factor fails all four, which leaves loadAdj
    // at 0 and makes the whole product 0.
    if (loadFactor < ConstantTable.GetDouble(186))
    {
      loadAdj = ConstantTable.GetDouble(183);
    }
    else if (loadFactor < ConstantTable.GetDouble(107))
    {
      loadAdj = ConstantTable.GetDouble(6);
    }
    else if (loadFactor <= ConstantTable.GetDouble(6))
    {
      loadAdj = ConstantTable.GetDouble(80);
    }
    else if (loadFactor > ConstantTable.GetDouble(6))
    {
      loadAdj = ConstantTable.GetDouble(184);
    }

    // The per-lane volume is double division. With zero lanes it becomes infinity or NaN, which
    // fails every test and lands on the final constant. Branch order matters: the one-lane
    // restrictive-median case is tried before the general two-lane case.
    if (hourlyVolume / numLanes < ConstantTable.GetDouble(187) && numLanes == 1 && medianType == MedianType.Restrictive)
    {
      volumeAdj = ConstantTable.GetDouble(79);
    }
    else if (hourlyVolume / numLanes < ConstantTable.GetDouble(188) && numLanes <= 2)
    {
      volumeAdj = ConstantTable.GetDouble(189);
    }
    else if (hourlyVolume / numLanes < ConstantTable.GetDouble(190) && numLanes <= 3 && medianType != MedianType.Restrictive)
    {
      volumeAdj = ConstantTable.GetDouble(80);
    }
    else if (hourlyVolume / numLanes < ConstantTable.GetDouble(191) && numLanes <= 4 && medianType != MedianType.Restrictive)
    {
      volumeAdj = ConstantTable.GetDouble(6);
    }
    else
    {
      volumeAdj = ConstantTable.GetDouble(183);
    }

    // Good and Fair share one factor; every other level uses a separate constant.
    if (amenities == AmenitiesLevel.Excellent)
    {
      amenityAdj = ConstantTable.GetDouble(182);
    }
    else if (amenities == AmenitiesLevel.Good)
    {
      amenityAdj = ConstantTable.GetDouble(6);
    }
    else if (amenities == AmenitiesLevel.Fair)
    {
      amenityAdj = ConstantTable.GetDouble(6);
    }
    else
    {
      amenityAdj = ConstantTable.GetDouble(192);
    }

    // Bus running speed never exceeds the segment's auto running speed. Segment length enters the
    // exponent only through its reciprocal.
    double busRunSpeed = Math.Min(runningSpeed, ConstantTable.GetDouble(193) / (ConstantTable.GetDouble(6) + Math.Exp(ConstantTable.GetDouble(194) + ConstantTable.GetDouble(195) / length)));
    double accelRate = ConstantTable.GetDouble(196) + ConstantTable.GetDouble(197) * busRunSpeed;
    // The division by and multiplication with the same constant cancel, so this equals the first
    // constant times busRunSpeed divided by accelRate.
    double accelDelay = ConstantTable.GetDouble(198) * (busRunSpeed / ConstantTable.GetDouble(53)) * (ConstantTable.GetDouble(53) / accelRate);

    // Any stop type other than the two named ones leaves stopDelay at 0, the same as NoBusStop.
    if (busStop == BusStopType.NoBusStop)
    {
      stopDelay = 0.0;
    }
    else if (busStop == BusStopType.TypicalBusStop)
    {
      stopDelay = ConstantTable.GetDouble(199);
    }
    else if (busStop == BusStopType.MajorBusStop)
    {
      stopDelay = ConstantTable.GetDouble(39);
    }

    double reentryDelay = 0.0;
    double totalStopDelay = accelDelay + stopDelay + reentryDelay;
    // Bus running time is distance over bus speed plus stop delays. Bus speed then adds the
    // intersection control delay to that time before converting back to a speed, which is compared
    // with the segment's average speed.
    double busRunTime = ConstantTable.GetDouble(5) * length / (ConstantTable.GetDouble(4) * busRunSpeed) + totalStopDelay;
    double busSpeed = ConstantTable.GetDouble(5) * length / (ConstantTable.GetDouble(4) * (busRunTime + controlDelay));
    double speedRatio = busSpeed / segmentSpeed;

    // Thresholds are tested from the first down, and the first one met wins. A NaN ratio meets
    // none, leaving speedAdj at 0 and the score at 0.
    if (speedRatio >= ConstantTable.GetDouble(192))
    {
      speedAdj = ConstantTable.GetDouble(87);
    }
    else if (speedRatio >= ConstantTable.GetDouble(200))
    {
      speedAdj = ConstantTable.GetDouble(201);
    }
    else if (speedRatio >= ConstantTable.GetDouble(108))
    {
      speedAdj = ConstantTable.GetDouble(6);
    }
    else if (speedRatio >= ConstantTable.GetDouble(8))
    {
      speedAdj = ConstantTable.GetDouble(192);
    }
    else if (speedRatio < ConstantTable.GetDouble(8))
    {
      speedAdj = ConstantTable.GetDouble(107);
    }

    serviceFactor = busFrequency * pedFactor * loadAdj * volumeAdj * amenityAdj * speedAdj;
    return serviceFactor;
  }

  /// <summary>
  /// Band edges differ: B includes its upper bound, C includes both bounds, and D and E include
  /// only their lower bounds. Anything below the last bound, or NaN, grades F.
  /// </summary>
  public static string GetLosGrade(double value)
  {
    string grade;
    if (value > ConstantTable.GetDouble(97))
    {
      grade = "A";
    }
    else if (value > ConstantTable.GetDouble(96) && value <= ConstantTable.GetDouble(97))
    {
      grade = "B";
    }
    else if (value >= ConstantTable.GetDouble(51) && value <= ConstantTable.GetDouble(96))
    {
      grade = "C";
    }
    else if (value >= ConstantTable.GetDouble(53) && value < ConstantTable.GetDouble(51))
    {
      grade = "D";
    }
    else if (value >= ConstantTable.GetDouble(6) && value < ConstantTable.GetDouble(53))
    {
      grade = "E";
    }
    else
    {
      grade = "F";
    }
    return grade;
  }

  /// <summary>
  /// Any string outside A through E, including "F", null or lowercase letters, ranks 6.
  /// </summary>
  public static int GetLosGradeValue(string grade)
  {
    if (grade == "A") return 1;
    if (grade == "B") return 2;
    if (grade == "C") return 3;
    if (grade == "D") return 4;
    if (grade == "E") return 5;
    return 6;
  }

  public static void AddWeightedValue(ref double total, double value, double weight)
  {
    total = total + value * weight;
  }

  /// <summary>
  /// total is passed by reference but not modified. The caller already divides its length sum by
  /// the same constant used here, so the two cancel and the result is the sum of factor times
  /// Length over the sum of Length plus intersection Width.
  /// </summary>
  public static double ComputeRatio(ref double total, double length)
  {
    double ratio = total / (length * ConstantTable.GetDouble(4));
    return ratio;
  }

  /// <summary>
  /// Segment arrays are indexed from 1, so TotalSegs must be below the table-sized array length.
  /// Segments and segmentsMM need TotalSegs+1 entries, and intersections need TotalSegs+2 because
  /// each segment reads both its own index and the next. The loop also writes LTBlockProb,
  /// sub-segment points and PedLinkLOS back into the caller's lists.
  /// </summary>
  public static void ComputeBusServiceVolumes(ProjectData project, ArterialData[] arterial, List<IntersectionData> intersections,
    List<SegmentData> segments, List<SegmentDataMM> segmentsMM, ref ServiceVolumesMM serviceVolumes)
  {
    double[] segFactors = new double[ConstantTable.GetInt(33)];
    double[] pedLosPoints = new double[ConstantTable.GetInt(33)];
    double weightedSum = 0.0;
    double avgFactor;
    int numLanes;
    double runningSpeed, runningTime, travelTime, segSpeed, thruVolume, satFlow, capacity;
    // The starting value matters little, because the first segment replaces its previous v/c with
    // its own.
    double volCapRatio = ConstantTable.GetDouble(8);
    double prevVolCapRatio, sigDelay, totalLength;
    // busFrequency and lastBusFrequency are not reset between grades. Each grade's search
    // therefore starts from where the previous grade stopped.
    double busFrequency = ConstantTable.GetDouble(66);
    double lastBusFrequency = ConstantTable.GetDouble(66);
    // Index 0 is unused so that grade numbers 1 to 5 index the thresholds directly.
    double[] losThresholds = new double[6];
    losThresholds[1] = ConstantTable.GetDouble(202);
    losThresholds[2] = ConstantTable.GetDouble(203);
    losThresholds[3] = ConstantTable.GetDouble(51);
    losThresholds[4] = ConstantTable.GetDouble(53);
    losThresholds[5] = ConstantTable.GetDouble(6);

    for (int grade = 1; grade <= 5; grade++)
    {
      serviceVolumes.BusPkDirVol[grade] = 0.0;
      serviceVolumes.BusSerVolFound[grade] = false;
      // Each pass rescores all segments at the current frequency. The loop ends once the average
      // drops below the threshold, which records the last frequency still at or above it, or once
      // frequency reaches zero or below.
      while (true)
      {
        totalLength = 0.0;
        weightedSum = 0.0;
        avgFactor = 0.0;
        for (int seg = 1; seg <= arterial[0].TotalSegs; seg++)
        {
          IsComplete = true;
          numLanes = segments[seg].NumLanes;
          intersections[seg + 1].LTBlockProb = Calculations.PctTurnsExcLanes(intersections[seg + 1].isLTbay, intersections[seg + 1].isRTbay, intersections[seg + 1].PctLT, intersections[seg + 1].PctRT);
          thruVolume = Calculations.ThruVolume(arterial[0].PHF, segments[seg].DDHV, intersections[seg + 1].LTBlockProb);
          satFlow = Calculations.AdjSatFlow(project.Mode, arterial[0].Area, segmentsMM[seg].OutsideLaneWidth, segmentsMM[seg].NumOutsideLaneWidth, thruVolume, arterial[0].BaseSatFlow, arterial[0].PctHeavyVeh, intersections[seg + 1].NumThLanes, segments[seg].MedType, segments[seg].PostSpeed, intersections[seg + 1].isLTbay, intersections[seg + 1].isRTbay, intersections[seg + 1].PctLT, intersections[seg + 1].PctRT, intersections[seg + 1].CycleLen);
          capacity = Calculations.Capacity(satFlow, intersections[seg + 1].gCthru, intersections[seg + 1].NumThLanes);
          // Each segment's signal delay uses the v/c ratio of the segment before it.
          prevVolCapRatio = volCapRatio;
          volCapRatio = Calculations.vcRatio(thruVolume, capacity);
          if (seg == 1)
          {
            prevVolCapRatio = volCapRatio;
          }
          sigDelay = Calculations.SigDelay(arterial[0].SigControl, intersections[seg + 1].CycleLen, intersections[seg + 1].gCthru, intersections[seg + 1].ArvType, thruVolume, satFlow, intersections[seg + 1].NumThLanes, volCapRatio, prevVolCapRatio);
          runningTime = Calculations.RunningTime(arterial[0].Area, segments[seg].FFSpeed, segments[seg].DDHV / arterial[0].PHF, numLanes, segments[seg].Length, intersections[seg].Width, segments[seg].OnStreetParkingExists, segments[seg].ParkingActivity);
          travelTime = runningTime + sigDelay;
          runningSpeed = (segments[seg].Length + intersections[seg].Width) / runningTime * ConstantTable.GetDouble(3);
          segSpeed = Calculations.SegAvgSpeed(segments[seg].Length + intersections[seg].Width, travelTime);
          totalLength += (segments[seg].Length + intersections[seg].Width) / ConstantTable.GetDouble(4);
          for (int sub = 0; sub < 3; sub++)
          {
            segmentsMM[seg].SubSeg[sub].SubSegLOSpoints = LosCalculator3.ComputeSubSegmentPedLos(segments[seg].DDHV / arterial[0].PHF, numLanes, segments[seg].MedType, runningSpeed, segmentsMM[seg].OutsideLaneWidth, segmentsMM[seg].NumOutsideLaneWidth, segmentsMM[seg].BikeLaneExists, segmentsMM[seg].SubSeg[sub].SubSegPct, segmentsMM[seg].SubSeg[sub].Sidewalk, segmentsMM[seg].SubSeg[sub].SidewalkSep, segmentsMM[seg].SubSeg[sub].SidewalkBarrier, segments[seg].OnStreetParkingExists, segments[seg].ParkingActivity);
          }
          pedLosPoints[seg] = LosCalculator3.ComputeWeightedLosPoints(segmentsMM[seg].SubSeg[0].SubSegLOSpoints, segmentsMM[seg].SubSeg[1].SubSegLOSpoints, segmentsMM[seg].SubSeg[2].SubSegLOSpoints, segmentsMM[seg].SubSeg[0].SubSegPct, segmentsMM[seg].SubSeg[1].SubSegPct, segmentsMM[seg].SubSeg[2].SubSegPct, segments[seg].Length);
          segmentsMM[seg].PedLinkLOS = CalculationsMM.MultimodalLOS(pedLosPoints[seg]);
          segFactors[seg] = ComputeServiceFactor(arterial[0].Class, numLanes, runningSpeed, segSpeed, segments[seg].Length, segments[seg].MedType, segments[seg].DDHV / arterial[0].PHF, intersections[seg + 1].CtrlDelay, busFrequency, segmentsMM[seg].Amenities, segmentsMM[seg].PassLoadFactor, segmentsMM[seg].BusStop, segmentsMM[seg].PedLinkLOS);
          AddWeightedValue(ref weightedSum, segFactors[seg], segments[seg].Length);
        }

        // With no segments, or all distances zero, the average is 0. That is below any positive
        // threshold, so the grade is found immediately at lastBusFrequency.
        if (totalLength != 0.0)
        {
          avgFactor = ComputeRatio(ref weightedSum, totalLength);
        }
        else
        {
          avgFactor = 0.0;
        }

        if (avgFactor < losThresholds[grade])
        {
          // This steps back to the last frequency whose average still met the threshold. For grade
          // 1 on the first pass, that is the starting frequency.
          busFrequency = lastBusFrequency;
          serviceVolumes.BusDaily[grade] = busFrequency;
          // The peak-direction value is rounded up, so a frequency of 3.2 is reported as 4.
          serviceVolumes.BusPkDirVol[grade] = Math.Ceiling(busFrequency);
          serviceVolumes.BusSerVolFound[grade] = true;
        }
        else
        {
          lastBusFrequency = busFrequency;
          // A large gap above the threshold takes the bigger step and a small gap takes the finer
          // one, so the search slows as it nears the threshold.
          if (avgFactor - losThresholds[grade] > ConstantTable.GetDouble(16))
          {
            busFrequency -= ConstantTable.GetDouble(56);
          }
          else
          {
            busFrequency -= ConstantTable.GetDouble(204);
          }
          // When frequency runs out, a fixed constant is recorded as the result and BusDaily is
          // left unchanged for this grade.
          if (busFrequency <= 0.0)
          {
            serviceVolumes.BusPkDirVol[grade] = ConstantTable.GetDouble(205);
            serviceVolumes.BusSerVolFound[grade] = true;
          }
        }

        if (serviceVolumes.BusSerVolFound[grade])
        {
          break;
        }
      }
    }
    IsComplete = false;
  }
}
