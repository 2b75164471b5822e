/*
 * Saves and loads a freeway planning project as XML. ReadProject walks the file with a single
 * forward-only XmlTextReader. It matches element names inside PROJECT/GENERAL, FREEWAYINFO and
 * SEGMENT blocks and fills the caller's ProjectData, FreewayData and segment list in place. Within
 * a segment, its To element advances the index that the segment's later fields write to.
 * WriteProject builds a TMML document from project, freeway, two time-period and optional results
 * sections, and calls WriteSegments once per time period on the same open writer. Enum texts it
 * writes are ones ReadProject maps back, and doubles that are read back are written with the
 * invariant culture.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using Freeplan;

/// <summary>
/// Holds no fields. Each method works on its arguments plus the static ProjectData.FileName and
/// mdiMain.WriteResultsToXMLfile, so one instance can serve any number of reads and writes.
/// </summary>
class ProjectFileIO
{
    /// <summary>
    /// Fills the passed-in objects from a project file. segData is emptied first and holds the file's
    /// segments; other values absent from the file keep whatever the caller set.
    /// </summary>
    public void ReadProject(string filename, ref ProjectData projData, ref FreewayData fwyData, ref List<SegmentData> segData)
    {
        // The reader moves forward only, and every nested loop below consumes nodes from this one
        // stream. When an inner loop breaks on its end tag, the outer loop resumes at the next
        // node after that block rather than re-reading it.
        XmlTextReader reader = new XmlTextReader(filename);
        // With no resolver, any external DTD or entity referenced by the file is not fetched while
        // parsing.
        reader.XmlResolver = null;
        // iSeg is the index into segData of the segment currently being filled. It starts at -1
        // and the first segment's To element turns it into 0. Any segment field met before a To
        // element would index -1, and the List indexer throws ArgumentOutOfRangeException.
        int iSeg = -1;
        // Clearing first lets segments appended below start at index 0, so they line up with iSeg.
        segData.Clear();

        // Parse the file and read each of the nodes.
        while (reader.Read())
        {
            // IsStartElement moves past whitespace, comments and processing instructions,
            // including the stylesheet instruction WriteProject may add, before testing the name.
            // PROJECT and GENERAL are handled by the same code.
            if (reader.IsStartElement("PROJECT") || reader.IsStartElement("GENERAL"))
            {
                // Reads until the matching end tag. Children with no case below, such as
                // FreewayName or AnalysisDirection that WriteProject also puts in PROJECT, fall
                // through the switch and are skipped.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "PROJECT" || reader.Name == "GENERAL") { break; }
                    }

                    switch (reader.Name)
                    {
                        case "FileName":
                            break;
                        case "Analyst":
                            projData.AnalName = reader.ReadElementContentAsString();
                            break;
                        case "Date":
                            // Convert.ToDateTime parses with the current culture, and WriteProject
                            // writes AnalDate.ToString(), also in the current culture. A file
                            // therefore reads back as written on a machine with the same culture
                            // settings.
                            projData.AnalDate = Convert.ToDateTime(reader.ReadElementContentAsString());
                            break;
                        case "Agency":
                            projData.Agency = reader.ReadElementContentAsString();
                            break;
                        case "Comment":
                            projData.UserNotes = reader.ReadElementContentAsString();
                            break;
                        case "PeriodID":
                            string period = reader.ReadElementContentAsString();
                            // "Standard K" and "K100" both give StandardK, though WriteProject
                            // writes only "Standard K". Any text not listed leaves Period as the
                            // caller set it.
                            if (period == "Standard K" || period == "K100")
                            {
                                projData.Period = StudyPeriod.StandardK;
                            }
                            else if (period == "Kother") { projData.Period = StudyPeriod.Kother; }
                            else if (period == "Dir Hr Demand Vol")
                            {
                                projData.Period = StudyPeriod.PeakHour;
                            }
                            break;
                    }
                }
            }
            else if (reader.IsStartElement("FREEWAYINFO"))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "FREEWAYINFO") { break; }
                    }

                    switch (reader.Name)
                    {
                        case "FreewayName":
                            fwyData.RoadName = reader.ReadElementContentAsString();
                            break;
                        case "From":
                            fwyData.From = reader.ReadElementContentAsString();
                            break;
                        case "To":
                            fwyData.To = reader.ReadElementContentAsString();
                            break;
                        case "NumberOfSegments":
                            fwyData.TotalSegs = reader.ReadElementContentAsInt();
                            break;
                        case "FwdDirection":
                            string dir = reader.ReadElementContentAsString();
                            // Unrecognized direction text leaves Dir unchanged.
                            if (dir == "Northbound") { fwyData.Dir = TravelDirection.Northbound; }
                            else if (dir == "Southbound") { fwyData.Dir = TravelDirection.Southbound; }
                            else if (dir == "Westbound") { fwyData.Dir = TravelDirection.Westbound; }
                            else if (dir == "Eastbound") { fwyData.Dir = TravelDirection.Eastbound; }
                            break;
                        case "AreaType":
                            string areaType = reader.ReadElementContentAsString();
                            // "Rural Developed" is the only text mapped to AreaType.Rural, and it
                            // is the text WriteProject writes for Rural. Other unknown text leaves
                            // Area unchanged.
                            if (areaType == "Large Urbanized") { fwyData.Area = AreaType.LargeUrbanized; }
                            else if (areaType == "Other Urbanized") { fwyData.Area = AreaType.OtherUrbanized; }
                            else if (areaType == "Transitioning") { fwyData.Area = AreaType.Transitioning; }
                            else if (areaType == "Urban") { fwyData.Area = AreaType.Urban; }
                            else if (areaType == "Rural Developed") { fwyData.Area = AreaType.Rural; }
                            break;
                        case "AADT":
                            fwyData.AADT = reader.ReadElementContentAsInt();
                            break;
                        case "KFactor_PLN":
                            // ReadElementContentAsDouble parses the XML schema number form, which
                            // is culture-independent and uses '.' as the decimal point. This is
                            // why WriteProject formats every double that comes back here with
                            // CultureInfo.InvariantCulture.
                            fwyData.Kfactor = reader.ReadElementContentAsDouble();
                            break;
                        case "DFactor_PLN":
                            fwyData.Dfactor = reader.ReadElementContentAsDouble();
                            break;
                        case "DDHV":
                            fwyData.DDHV = reader.ReadElementContentAsInt();
                            break;
                        case "PHF":
                            fwyData.PHF = reader.ReadElementContentAsDouble();
                            break;
                        case "HVPct":
                            fwyData.PctHeavyVeh = reader.ReadElementContentAsDouble();
                            break;
                        case "LocalAdjFactor":
                            fwyData.LocAdjFact = reader.ReadElementContentAsDouble();
                            break;
                        case "RampMetering":
                            string meter = reader.ReadElementContentAsString();
                            // Any text other than exactly "No", including "no" or empty content,
                            // turns metering on. WriteProject writes "Yes" or "No".
                            if (meter == "No") { fwyData.RampMetering = false; }
                            else { fwyData.RampMetering = true; }
                            break;
                        case "FwyLength":
                            fwyData.Length = reader.ReadElementContentAsDouble();
                            break;
                    }
                }
            }
            else if (reader.IsStartElement("TIMEPERIODS"))
            {
                // Skips ahead to the first TimePeriod end tag without reading any segment content.
                // In a file written by WriteProject this discards time period id 0. The outer loop
                // then meets TimePeriod id 1, its SEGMENTS wrapper and its SEGMENT elements, and
                // the SEGMENT branch loads those. Each segment is therefore read once, from the
                // second time period.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "TimePeriod") { break; }
                    }
                }
            }
            else if (reader.IsStartElement("SEGMENT"))
            {
                // A new segment is appended for every SEGMENT element before its children are
                // read. Its fields reach it through segData[iSeg] once its To element has moved
                // iSeg onto it. Basic is only a starting type that the SegmentType element
                // replaces.
                SegmentData segment = new SegmentData(SegmentType.Basic, AreaType.LargeUrbanized);

                // Only index 0 of each ramp array and of BackOfQue gets an object here.
                // WriteSegments writes one OFFRAMP and one ONRAMP with id 1, which maps to index
                // 0, and reads BackOfQue[0] for its SignalEffect result.
                segment.OnRamp[0] = new RampData();
                segment.OffRamp[0] = new RampData();
                segment.BackOfQue[0] = new RampQueueOutput();

                segData.Add(segment);

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "SEGMENT") { break; }
                    }

                    // Names that repeat at the ramp level, such as DemandVeh, Length and
                    // FreeFlowSpeed, reach this switch only as segment children, because the
                    // OFFRAMP and ONRAMP cases consume their own children.
                    switch (reader.Name)
                    {
                        case "To":
                            // WriteSegments writes To as the first child of every SEGMENT, so
                            // meeting To marks the start of the next segment. For example, the
                            // third To sets iSeg to 2, matching the third segment added.
                            iSeg++;
                            segData[iSeg].To = reader.ReadElementContentAsString();
                            break;
                        case "From":
                            segData[iSeg].From = reader.ReadElementContentAsString();
                            break;
                        case "SegmentType":
                            string keyString = reader.ReadElementContentAsString();
                            // Both spellings with and without a hyphen or space are accepted for
                            // ramp types. Unknown text leaves SegTypeInput at the Basic value the
                            // segment was created with.
                            if (keyString == "Basic Segment") { segData[iSeg].SegTypeInput = SegmentType.Basic; }
                            else if (keyString == "Ramp Overlap" || keyString == "RampOverlap") { segData[iSeg].SegTypeInput = SegmentType.RampOverlap; }
                            else if (keyString == "Weaving")
                            {
                                segData[iSeg].SegTypeInput = SegmentType.Weaving;
                                // Only weaving segments get a new WeaveInputs. The weaving cases
                                // below write into it, so SegmentType must come before them, which
                                // is the order WriteSegments uses.
                                segData[iSeg].WeaveInputs = new WeavingDataInputs();
                            }
                            else if (keyString == "On-Ramp" || keyString == "On Ramp") { segData[iSeg].SegTypeInput = SegmentType.OnRamp; }
                            else if (keyString == "Off-Ramp" || keyString == "Off Ramp") { segData[iSeg].SegTypeInput = SegmentType.OffRamp; }
                            else if (keyString == "Toll Plaza") { segData[iSeg].SegTypeInput = SegmentType.TollPlaza; }
                            // As the segment grid sets it; the calculation refines it from here.
                            segData[iSeg].SegTypeAnalysis = segData[iSeg].SegTypeInput;
                            break;
                        case "WeavingType":
                            // Any text other than "OneSide", including empty content, yields
                            // TwoSided.
                            segData[iSeg].WeaveInputs.Type = (reader.ReadElementContentAsString() == "OneSide") ? WeaveType.OneSided : WeaveType.TwoSided;
                            break;
                        case "ShortLength":
                            segData[iSeg].WeaveInputs.WeaveDist = reader.ReadElementContentAsInt();
                            break;
                        case "RampToRampProp":
                            segData[iSeg].WeaveInputs.RampToRampProp = reader.ReadElementContentAsDouble();
                            break;
                        case "NumWeaveLanes":
                            string numLanes = reader.ReadElementContentAsString();
                            // WriteSegments writes "N/A" for lane counts that do not apply to the
                            // weave type, and they read back as 0. For a two-sided weave that is
                            // NumWeaveLanes and both freeway/ramp change counts; for a one-sided
                            // weave it is MinLaneChangesRampRamp. Any other text must be an
                            // integer, or int.Parse throws FormatException.
                            if (numLanes != "N/A") { segData[iSeg].WeaveInputs.WeaveLanes = int.Parse(numLanes); }
                            else { segData[iSeg].WeaveInputs.WeaveLanes = 0; }
                            break;
                        case "MinLaneChangesFwyRamp":
                            numLanes = reader.ReadElementContentAsString();
                            if (numLanes != "N/A") { segData[iSeg].WeaveInputs.MinLaneChangesFwyRamp = int.Parse(numLanes); }
                            else { segData[iSeg].WeaveInputs.MinLaneChangesFwyRamp = 0; }
                            break;
                        case "MinLaneChangesRampFwy":
                            numLanes = reader.ReadElementContentAsString();
                            if (numLanes != "N/A") { segData[iSeg].WeaveInputs.MinLaneChangesRampFwy = int.Parse(numLanes); }
                            else { segData[iSeg].WeaveInputs.MinLaneChangesRampFwy = 0; }
                            break;
                        case "MinLaneChangesRampRamp":
                            numLanes = reader.ReadElementContentAsString();
                            if (numLanes != "N/A") { segData[iSeg].WeaveInputs.MinLaneChangesRampRamp = int.Parse(numLanes); }
                            else { segData[iSeg].WeaveInputs.MinLaneChangesRampRamp = 0; }
                            break;
                        case "Length":
                            segData[iSeg].Length = reader.ReadElementContentAsDouble();
                            break;
                        case "DemandVeh":
                            segData[iSeg].DemandVeh = reader.ReadElementContentAsInt();
                            break;
                        case "NumberOfLanes_Thru":
                            segData[iSeg].NumThruLanes = reader.ReadElementContentAsInt();
                            break;
                        case "NumberOfLanes_Aux":
                            segData[iSeg].NumAuxLanes = reader.ReadElementContentAsInt();
                            break;
                        case "PostedSpeed":
                            segData[iSeg].PostedSpeed = reader.ReadElementContentAsInt();
                            break;
                        case "FreeFlowSpeed":
                            segData[iSeg].FFSpeed = reader.ReadElementContentAsInt();
                            break;
                        case "Terrain":
                            string terrain = reader.ReadElementContentAsString();
                            // Full names, single letters and the spelling "Moutain" are all
                            // accepted. Unknown text leaves Terrain unchanged.
                            if (terrain == "Level" || terrain == "L") { segData[iSeg].Terrain = TerrainType.Level; }
                            else if (terrain == "Rolling" || terrain == "R") { segData[iSeg].Terrain = TerrainType.Rolling; }
                            else if (terrain == "Moutain" || terrain == "Mountain" || terrain == "M") { segData[iSeg].Terrain = TerrainType.Mountain; }
                            break;
                        case "Configuration":
                            string configType = reader.ReadElementContentAsString();
                            // Unrecognized configuration text leaves Config unchanged.
                            if (configType == "Traditional") { segData[iSeg].TollPlaza.Config = TollPlazaConfigType.Traditional; }
                            else if (configType == "ORT+Traditional") { segData[iSeg].TollPlaza.Config = TollPlazaConfigType.TradAndORT; }
                            else if (configType == "OpenRoadTolling") { segData[iSeg].TollPlaza.Config = TollPlazaConfigType.OpenRoadToll; }
                            break;
                        case "ManualLanes":
                            segData[iSeg].TollPlaza.NumManLanes = reader.ReadElementContentAsInt();
                            break;
                        case "CoinMachineLanes":
                            segData[iSeg].TollPlaza.NumACMLanes = reader.ReadElementContentAsInt();
                            break;
                        case "ETC_Lanes":
                            segData[iSeg].TollPlaza.NumETCLanes = reader.ReadElementContentAsInt();
                            break;
                        case "ManualPct":
                            segData[iSeg].TollPlaza.PctManPay = reader.ReadElementContentAsDouble();
                            break;
                        case "CoinMachinePct":
                            segData[iSeg].TollPlaza.PctACMPay = reader.ReadElementContentAsDouble();
                            break;
                        case "ETC_Pct":
                            segData[iSeg].TollPlaza.PctETCPay = reader.ReadElementContentAsDouble();
                            break;
                        case "ManualServTime":
                            segData[iSeg].TollPlaza.AvgServTimeMan = reader.ReadElementContentAsDouble();
                            break;
                        case "CoinMachineServTime":
                            segData[iSeg].TollPlaza.AvgServTimeACM = reader.ReadElementContentAsDouble();
                            break;
                        case "ETC_FreeFlowSpeed":
                            segData[iSeg].TollPlaza.ETCLaneFFS = reader.ReadElementContentAsInt();
                            break;
                        case "OpenRoadTollLanes":
                            segData[iSeg].TollPlaza.NumORTLanes = reader.ReadElementContentAsInt();
                            break;
                        case "PropDemand":
                            segData[iSeg].TollPlaza.PropTraditional = reader.ReadElementContentAsDouble();
                            break;
                        case "OFFRAMP":
                            {
                                // GetAttribute(0) takes the element's first attribute, which
                                // WriteSegments makes the id. Ids are 1-based in the file, so id
                                // "1" gives index 0, the one RampData created above. An OFFRAMP
                                // with no attribute makes GetAttribute throw.
                                int rampNumber = Convert.ToInt32(reader.GetAttribute(0)) - 1;

                                // This nested loop reads the ramp's children up to its end tag.
                                // Shared names such as DemandVeh, Length and FreeFlowSpeed
                                // therefore land on the ramp, not on the segment.
                                while (reader.Read())
                                {
                                    if (reader.NodeType == XmlNodeType.EndElement)
                                    {
                                        if (reader.Name == "OFFRAMP") { break; }
                                    }

                                    switch (reader.Name)
                                    {
                                        case "DemandVeh":
                                            segData[iSeg].OffRamp[rampNumber].DemandVeh = reader.ReadElementContentAsInt();
                                            break;
                                        case "HVPct":
                                            segData[iSeg].OffRamp[rampNumber].PctHV = reader.ReadElementContentAsDouble();
                                            break;
                                        case "NumberOfLns":
                                            segData[iSeg].OffRamp[rampNumber].NumLanes = reader.ReadElementContentAsInt();
                                            break;
                                        case "DecelLength":
                                            segData[iSeg].OffRamp[rampNumber].OffRampDecelLength = reader.ReadElementContentAsInt();
                                            break;
                                        case "FreeFlowSpeed":
                                            segData[iSeg].OffRamp[rampNumber].FFS = reader.ReadElementContentAsInt();
                                            break;
                                        case "OffRampAnalysis":
                                            string offRampAnalysis = reader.ReadElementContentAsString();
                                            // Only the exact text "True" enables ramp analysis.
                                            // WriteSegments writes bool.ToString(), which is
                                            // "True" or "False".
                                            if (offRampAnalysis == "True") { segData[iSeg].OffRamp[rampNumber].RampAnalysis = true; }
                                            else { segData[iSeg].OffRamp[rampNumber].RampAnalysis = false; }
                                            break;
                                        case "Length":
                                            segData[iSeg].OffRamp[rampNumber].Length = reader.ReadElementContentAsInt();
                                            break;
                                        case "SignalLocation":
                                            string sigLocation = reader.ReadElementContentAsString();
                                            // Any text other than the two recognized locations,
                                            // including the "NoSignal" WriteSegments writes, gives
                                            // NoSignal.
                                            if (sigLocation == "EndOfRamp") { segData[iSeg].OffRamp[rampNumber].SigLocation = SignalLocation.SignalAtRampEnd; }
                                            else if (sigLocation == "DownstreamOfRamp") { segData[iSeg].OffRamp[rampNumber].SigLocation = SignalLocation.SignalDownstream; }
                                            else { segData[iSeg].OffRamp[rampNumber].SigLocation = SignalLocation.NoSignal; }
                                            break;
                                        case "SignalControl":
                                            string sigControl = reader.ReadElementContentAsString();
                                            // Anything other than "Pretimed" gives Actuated.
                                            if (sigControl == "Pretimed") { segData[iSeg].OffRamp[rampNumber].SigControl = SignalControlType.Pretimed; }
                                            else { segData[iSeg].OffRamp[rampNumber].SigControl = SignalControlType.Actuated; }
                                            break;
                                        case "SignalCycle":
                                            segData[iSeg].OffRamp[rampNumber].SignalCycle = reader.ReadElementContentAsDouble();
                                            break;
                                        case "SignalgC":
                                            segData[iSeg].OffRamp[rampNumber].SignalgC = reader.ReadElementContentAsDouble();
                                            break;
                                        case "SignalRTOR":
                                            segData[iSeg].OffRamp[rampNumber].SignalRTOR = reader.ReadElementContentAsInt();
                                            break;
                                        case "SignalDistanceFromRamp":
                                            segData[iSeg].OffRamp[rampNumber].SignalDistFromRamp = reader.ReadElementContentAsDouble();
                                            break;
                                        case "SignalArrivalFlowRate":
                                            segData[iSeg].OffRamp[rampNumber].SignalArrivalRate = reader.ReadElementContentAsDouble();
                                            break;
                                        case "SignalArrivalType":
                                            segData[iSeg].OffRamp[rampNumber].SignalArrivalType = reader.ReadElementContentAsInt();
                                            break;
                                        case "SignalNumberOfLanes":
                                            segData[iSeg].OffRamp[rampNumber].SignalLanes = reader.ReadElementContentAsInt();
                                            break;
                                    }
                                }
                            }
                            break;
                        case "ONRAMP":
                            {
                                // Uses the same 1-based id to index mapping as OFFRAMP: id "1"
                                // gives index 0.
                                int rampNumber = Convert.ToInt32(reader.GetAttribute(0)) - 1;

                                // Only five on-ramp fields are read. Other children WriteSegments
                                // writes, such as AdjDemandPC and PctTrucks, are passed over.
                                while (reader.Read())
                                {
                                    if (reader.NodeType == XmlNodeType.EndElement)
                                    {
                                        if (reader.Name == "ONRAMP") { break; }
                                    }

                                    switch (reader.Name)
                                    {
                                        case "DemandVeh":
                                            segData[iSeg].OnRamp[rampNumber].DemandVeh = reader.ReadElementContentAsInt();
                                            break;
                                        case "HVPct":
                                            segData[iSeg].OnRamp[rampNumber].PctHV = reader.ReadElementContentAsDouble();
                                            break;
                                        case "NumberOfLns":
                                            segData[iSeg].OnRamp[rampNumber].NumLanes = reader.ReadElementContentAsInt();
                                            break;
                                        case "AccelLength":
                                            segData[iSeg].OnRamp[rampNumber].OnRampAccelLength = reader.ReadElementContentAsInt();
                                            break;
                                        case "FreeFlowSpeed":
                                            segData[iSeg].OnRamp[rampNumber].FFS = reader.ReadElementContentAsInt();
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        reader.Close();

        // The segment count comes from the number of "To" elements read, not from the stored
        // NumberOfSegments value. With no segments this gives 0.
        fwyData.TotalSegs = (iSeg + 1);
    }

    public void WriteProject(string filename, bool isTraffic, ProjectData projData, FreewayData fwyData, List<SegmentData> segData, ServiceVolumes serVol)
    {   // Write a .XML file to hold all the inputs and results
        // The writer creates the file at filename, replacing any existing file, and writes UTF-8.
        XmlTextWriter textWriter = new XmlTextWriter(filename, Encoding.UTF8);

        textWriter.Formatting = Formatting.Indented;
        textWriter.Indentation = 2;
        textWriter.QuoteChar = '"';

        // Passing true writes standalone="yes" in the XML declaration.
        textWriter.WriteStartDocument(true);

        // For traffic output, an xml-stylesheet processing instruction links the document to
        // FPdefault.xsl. The href is an absolute path built from the application's startup folder,
        // so it points at that machine's copy.
        if (isTraffic)
        {
            string xslFile = System.Windows.Forms.Application.StartupPath + @"\FPdefault.xsl";
            string pi = "type=\"text/xsl\" href=\"" + xslFile + "\"";
            textWriter.WriteProcessingInstruction("xml-stylesheet", pi);
        }

        // ReadProject does not check the root name. It only looks for PROJECT, GENERAL,
        // FREEWAYINFO, TIMEPERIODS and SEGMENT anywhere below it.
        textWriter.WriteStartElement("TMML");
        textWriter.WriteAttributeString("Facility", "Freeway");

        // Of this block ReadProject reads back only Analyst, Date, Agency, Comment and PeriodID.
        // The facility name, ends, direction, program and version are not read back.
        textWriter.WriteStartElement("PROJECT");
        // FileName is taken from the ProjectData type itself, not from the projData instance.
        textWriter.WriteElementString("FileName", ProjectData.FileName);
        textWriter.WriteElementString("Analyst", projData.AnalName);
        textWriter.WriteElementString("Date", projData.AnalDate.ToString());
        textWriter.WriteElementString("Agency", projData.Agency.ToString());
        textWriter.WriteElementString("Comment", projData.UserNotes);
        textWriter.WriteElementString("FreewayName", fwyData.RoadName);
        textWriter.WriteElementString("FacilityStart", fwyData.From);
        textWriter.WriteElementString("FacilityEnd", fwyData.To);
        {
            // If Dir matches none of the four values, no AnalysisDirection element is written. The
            // same holds for the other if-chains below that map enums to text.
            if (fwyData.Dir == TravelDirection.Northbound)
            {
                textWriter.WriteElementString("AnalysisDirection", "Northbound");
            }
            else if (fwyData.Dir == TravelDirection.Southbound)
            {
                textWriter.WriteElementString("AnalysisDirection", "Southbound");
            }
            else if (fwyData.Dir == TravelDirection.Westbound)
            {
                textWriter.WriteElementString("AnalysisDirection", "Westbound");
            }
            else if (fwyData.Dir == TravelDirection.Eastbound)
            {
                textWriter.WriteElementString("AnalysisDirection", "Eastbound");
            }
        }
        {
            // Writes "Standard K" for StandardK, one of the two texts ReadProject maps back to it.
            if (projData.Period == StudyPeriod.StandardK)
            {
                textWriter.WriteElementString("PeriodID", "Standard K");
            }
            else if (projData.Period == StudyPeriod.Kother)
            {
                textWriter.WriteElementString("PeriodID", "Kother");
            }
            else if (projData.Period == StudyPeriod.PeakHour)
            {
                textWriter.WriteElementString("PeriodID", "Dir Hr Demand Vol");
            }
        }
        textWriter.WriteElementString("Program", "FREEPLAN 2012");
        textWriter.WriteElementString("Version", "12/12/2012");
        textWriter.WriteEndElement();

        // FREEWAY wraps FREEWAYINFO and the optional MOEGROUP results. Its id is always written as
        // "1".
        textWriter.WriteStartElement("FREEWAY");
        textWriter.WriteAttributeString("id", "1");

        // FREEWAY INFO
        textWriter.WriteStartElement("FREEWAYINFO");
        textWriter.WriteElementString("FreewayName", fwyData.RoadName);
        textWriter.WriteElementString("From", fwyData.From);
        textWriter.WriteElementString("To", fwyData.To);
        {
            if (fwyData.Dir == TravelDirection.Northbound)
            {
                textWriter.WriteElementString("FwdDirection", "Northbound");
            }
            else if (fwyData.Dir == TravelDirection.Southbound)
            {
                textWriter.WriteElementString("FwdDirection", "Southbound");
            }
            else if (fwyData.Dir == TravelDirection.Westbound)
            {
                textWriter.WriteElementString("FwdDirection", "Westbound");
            }
            else if (fwyData.Dir == TravelDirection.Eastbound)
            {
                textWriter.WriteElementString("FwdDirection", "Eastbound");
            }
        }
        {
            if (fwyData.Area == AreaType.LargeUrbanized)
            {
                textWriter.WriteElementString("AreaType", "Large Urbanized");
            }
            else if (fwyData.Area == AreaType.OtherUrbanized)
            {
                textWriter.WriteElementString("AreaType", "Other Urbanized");
            }
            else if (fwyData.Area == AreaType.Transitioning)
            {
                textWriter.WriteElementString("AreaType", "Transitioning");
            }
            else if (fwyData.Area == AreaType.Urban)
            {
                textWriter.WriteElementString("AreaType", "Urban");
            }
            else if (fwyData.Area == AreaType.Rural)
            {
                textWriter.WriteElementString("AreaType", "Rural Developed");
            }
        }
        textWriter.WriteElementString("AADT", fwyData.AADT.ToString());
        // K, D, PHF and HV percent are written with the invariant culture, so
        // ReadElementContentAsDouble can parse them back.
        textWriter.WriteElementString("KFactor_PLN", fwyData.Kfactor.ToString(CultureInfo.InvariantCulture));
        textWriter.WriteElementString("DFactor_PLN", fwyData.Dfactor.ToString(CultureInfo.InvariantCulture));
        textWriter.WriteElementString("DDHV", fwyData.DDHV.ToString());
        textWriter.WriteElementString("PHF", fwyData.PHF.ToString(CultureInfo.InvariantCulture));
        textWriter.WriteElementString("HVPct", fwyData.PctHeavyVeh.ToString(CultureInfo.InvariantCulture));
        // LocalAdjFactor is rounded to two decimals and FwyLength to four, and the reader gets the
        // rounded values. For example, a length of 1.23456 is written as "1.2346".
        textWriter.WriteElementString("LocalAdjFactor", fwyData.LocAdjFact.ToString("0.00", CultureInfo.InvariantCulture));
        {
            if (fwyData.RampMetering)
            {
                textWriter.WriteElementString("RampMetering", "Yes");
            }
            else
            {
                textWriter.WriteElementString("RampMetering", "No");
            }
        }
        // ReadProject ignores this count on load and recomputes TotalSegs from the segments it
        // actually reads.
        textWriter.WriteElementString("NumberOfSegments", Convert.ToString(fwyData.TotalSegs));
        textWriter.WriteElementString("FwyLength", fwyData.Length.ToString("0.0000", CultureInfo.InvariantCulture));
        // MaxSerVol is written for the output only. ReadProject has no case for it.
        textWriter.WriteElementString("MaxSerVol", fwyData.MaxSerVol.ToString());
        // mdiMain.WriteResultsToXMLfile is a static flag that gates every results block: MOEGROUP
        // here, LOSTABLES below, and the per-segment results in WriteSegments. Inputs are written
        // whether it is set or not.
        if (mdiMain.WriteResultsToXMLfile)
        {
            textWriter.WriteStartElement("MOEGROUP");
            {
                // When the facility LOS is "F", the four measures are replaced by the literal
                // "##", while FwyLOS is written in both cases. The numbers here use
                // current-culture "0.0" formatting and are not read back.
                if (fwyData.LOS != "F")
                {
                    textWriter.WriteElementString("AvgTravelSpeed", fwyData.AvgSpeed.ToString("0.0"));
                    textWriter.WriteElementString("FFSDelay", fwyData.FFSDelay.ToString("0.0"));
                    textWriter.WriteElementString("ThresholdDelay", fwyData.ThreshDelay.ToString("0.0"));
                    textWriter.WriteElementString("Density", fwyData.Density.ToString("0.0"));
                }
                else
                {
                    textWriter.WriteElementString("AvgTravelSpeed", "##");
                    textWriter.WriteElementString("FFSDelay", "##");
                    textWriter.WriteElementString("ThresholdDelay", "##");
                    textWriter.WriteElementString("Density", "##");
                }
            }
            textWriter.WriteElementString("FwyLOS", fwyData.LOS);
            textWriter.WriteEndElement();
        }

        textWriter.WriteEndElement();

        // Two TimePeriod elements, ids 0 and 1, carry the same segment list, and only the id 0
        // copy marks each segment with IsZero. The order matters: ReadProject skips the first
        // TimePeriod and loads segments from the one after it.
        textWriter.WriteStartElement("TIMEPERIODS");

        textWriter.WriteStartElement("TimePeriod");
        textWriter.WriteAttributeString("id", "0");
        // WriteSegments writes a SEGMENTS element into the TimePeriod opened just above. The
        // WriteEndElement after it closes that TimePeriod.
        WriteSegments(filename, isTraffic, projData, fwyData, segData, serVol, ref textWriter, true);
        textWriter.WriteEndElement();

        textWriter.WriteStartElement("TimePeriod");
        textWriter.WriteAttributeString("id", "1");
        WriteSegments(filename, isTraffic, projData, fwyData, segData, serVol, ref textWriter, false);
        textWriter.WriteEndElement();

        // Closes TIMEPERIODS.
        textWriter.WriteEndElement();

        if (mdiMain.WriteResultsToXMLfile)
        {
            // LOSTABLES holds the service volume table from serVol: five cross-sections, each with
            // five LOS levels.
            textWriter.WriteStartElement("LOSTABLES");
            textWriter.WriteAttributeString("Mode", "Auto");

            // i runs from 1 to 5 and labels the cross-section as (i + 1) * 2 lanes, so i = 1 gives
            // 4 lanes and i = 5 gives 12. The serVol arrays are indexed [i, j] from 1, so each
            // must accept indices up to 5 in both dimensions.
            for (int i = 1; i <= 5; i++)
            {
                textWriter.WriteStartElement("CROSSSECTION");
                textWriter.WriteAttributeString("Lanes", ((i + 1) * 2).ToString());

                for (int j = 1; j <= 5; j++)
                {
                    textWriter.WriteStartElement("SERVICEVOL");
                    // The LOS attribute is the number j from 1 to 5, not a letter.
                    textWriter.WriteAttributeString("LOS", j.ToString());

                    // Positive peak-direction volumes are written as numbers, and the values -2
                    // and -3 as the literals "**" and "***". Any other value, such as 0 or -1,
                    // still writes the SERVICEVOL element with its LOS attribute but no children.
                    if (serVol.PkDirVol[i, j] > 0)
                    {
                        textWriter.WriteElementString("PeakDirection", serVol.PkDirVol[i, j].ToString());
                        // Two-direction volume and AADT are written only when a K factor is set,
                        // that is, when Kfactor is nonzero.
                        if (fwyData.Kfactor != 0)
                        {
                            textWriter.WriteElementString("BothDirections", serVol.BothDirVol[i, j].ToString());
                            textWriter.WriteElementString("AADT", serVol.AADT[i, j].ToString());
                        }
                    }
                    else if (serVol.PkDirVol[i, j] == -2)
                    {
                        textWriter.WriteElementString("PeakDirection", "**");
                        if (fwyData.Kfactor != 0)
                        {
                            textWriter.WriteElementString("BothDirections", "**");
                            textWriter.WriteElementString("AADT", "**");
                        }
                    }
                    else if (serVol.PkDirVol[i, j] == -3)
                    {
                        textWriter.WriteElementString("PeakDirection", "***");
                        if (fwyData.Kfactor != 0)
                        {
                            textWriter.WriteElementString("BothDirections", "***");
                            textWriter.WriteElementString("AADT", "***");
                        }
                    }
                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();
            }
            textWriter.WriteEndElement();
        }

        // Closes the TMML root.
        textWriter.WriteEndElement();

        textWriter.WriteEndDocument();

        // Close flushes the buffered output and releases the file. Until then the file on disk may
        // be incomplete.
        textWriter.Close();
    }

    /// <summary>
    /// Appends one SEGMENTS element to the writer's open element, with a SEGMENT for each index
    /// from 1 to fwyData.TotalSegs taken from segData[i - 1]. segData must hold at least TotalSegs
    /// entries or the indexer throws; a TotalSegs of 0 writes an empty SEGMENTS. isZero adds an
    /// IsZero element with the value 1 to every segment.
    /// </summary>
    public void WriteSegments(string filename, bool isTraffic, ProjectData projData, FreewayData fwyData, List<SegmentData> segData, ServiceVolumes serVol, ref XmlTextWriter textWriter, bool isZero)
    {
        textWriter.WriteStartElement("SEGMENTS");

        for (int i = 1; i <= fwyData.TotalSegs; i++)
        {
            textWriter.WriteStartElement("SEGMENT");
            // The id is 1-based. ReadProject ignores it and orders segments by their position in
            // the file.
            textWriter.WriteAttributeString("id", i.ToString());

            // To must stay the first child of each SEGMENT, because ReadProject advances to the
            // next segment when it meets To. Any field written before it would land on the
            // previous segment.
            textWriter.WriteElementString("To", segData[i - 1].To);
            textWriter.WriteElementString("From", segData[i - 1].From);

            if (isZero) { textWriter.WriteElementString("IsZero", "1"); }

            // These texts are ones ReadProject maps back to the same SegmentType.
            if (segData[i - 1].SegTypeInput == SegmentType.Basic)
            {
                textWriter.WriteElementString("SegmentType", "Basic Segment");
            }
            else if (segData[i - 1].SegTypeInput == SegmentType.Weaving)
            {
                textWriter.WriteElementString("SegmentType", "Weaving");
                // Weaving details follow SegmentType because ReadProject creates a new WeaveInputs
                // only when it reads the "Weaving" type.
                textWriter.WriteElementString("WeavingType", (segData[i - 1].WeaveInputs.Type == WeaveType.OneSided) ? "OneSide" : "TwoSide");
                textWriter.WriteElementString("ShortLength", segData[i - 1].WeaveInputs.WeaveDist.ToString());
                textWriter.WriteElementString("RampToRampProp", segData[i - 1].WeaveInputs.RampToRampProp.ToString(CultureInfo.InvariantCulture));
                // A one-sided weave writes its freeway/ramp lane-change counts and weaving lane
                // count, with "N/A" for ramp-to-ramp. A two-sided weave writes the reverse. Each
                // "N/A" reads back as 0.
                if (segData[i - 1].WeaveInputs.Type == WeaveType.OneSided)
                {
                    textWriter.WriteElementString("MinLaneChangesFwyRamp", segData[i - 1].WeaveInputs.MinLaneChangesFwyRamp.ToString());
                    textWriter.WriteElementString("MinLaneChangesRampFwy", segData[i - 1].WeaveInputs.MinLaneChangesRampFwy.ToString());
                    textWriter.WriteElementString("MinLaneChangesRampRamp", "N/A");
                    textWriter.WriteElementString("NumWeaveLanes", segData[i - 1].WeaveInputs.WeaveLanes.ToString());
                }
                else
                {
                    textWriter.WriteElementString("MinLaneChangesFwyRamp", "N/A");
                    textWriter.WriteElementString("MinLaneChangesRampFwy", "N/A");
                    textWriter.WriteElementString("NumWeaveLanes", "N/A");
                    textWriter.WriteElementString("MinLaneChangesRampRamp", segData[i - 1].WeaveInputs.MinLaneChangesRampRamp.ToString());
                }
            }
            else if (segData[i - 1].SegTypeInput == SegmentType.RampOverlap)
            {
                textWriter.WriteElementString("SegmentType", "Ramp Overlap");
            }
            else if (segData[i - 1].SegTypeInput == SegmentType.OnRamp)
            {
                textWriter.WriteElementString("SegmentType", "On Ramp");
            }
            else if (segData[i - 1].SegTypeInput == SegmentType.OffRamp)
            {
                textWriter.WriteElementString("SegmentType", "Off Ramp");
            }
            else if (segData[i - 1].SegTypeInput == SegmentType.TollPlaza)
            {
                textWriter.WriteElementString("SegmentType", "Toll Plaza");
            }

            // The invariant culture keeps the decimal point as '.', so ReadElementContentAsDouble
            // parses it on load.
            textWriter.WriteElementString("Length", Convert.ToString(segData[i - 1].Length, CultureInfo.InvariantCulture));
            textWriter.WriteElementString("DemandVeh", Convert.ToString(segData[i - 1].DemandVeh));
            // AdjDemandPC is rounded to a whole number and is not read back.
            textWriter.WriteElementString("AdjDemandPC", segData[i - 1].AdjDemandPC.ToString("0"));
            textWriter.WriteElementString("NumberOfLanes_Thru", segData[i - 1].NumThruLanes.ToString());
            textWriter.WriteElementString("NumberOfLanes_Aux", segData[i - 1].NumAuxLanes.ToString());
            textWriter.WriteElementString("PostedSpeed", segData[i - 1].PostedSpeed.ToString());
            textWriter.WriteElementString("FreeFlowSpeed", segData[i - 1].FFSpeed.ToString());
            // A Terrain value outside these three writes no Terrain element.
            if (segData[i - 1].Terrain == TerrainType.Level) { textWriter.WriteElementString("Terrain", "Level"); }
            else if (segData[i - 1].Terrain == TerrainType.Rolling) { textWriter.WriteElementString("Terrain", "Rolling"); }
            else if (segData[i - 1].Terrain == TerrainType.Mountain) { textWriter.WriteElementString("Terrain", "Mountain"); }

            // Toll plaza inputs are written only for TollPlaza segments. The percentages and
            // service times use the invariant culture so they read back with
            // ReadElementContentAsDouble.
            if (segData[i - 1].SegTypeInput == SegmentType.TollPlaza)
            {
                if (segData[i - 1].TollPlaza.Config == TollPlazaConfigType.Traditional)
                {
                    textWriter.WriteElementString("Configuration", "Traditional");
                }
                else if (segData[i - 1].TollPlaza.Config == TollPlazaConfigType.TradAndORT)
                {
                    textWriter.WriteElementString("Configuration", "ORT+Traditional");
                }
                else if (segData[i - 1].TollPlaza.Config == TollPlazaConfigType.OpenRoadToll)
                {
                    textWriter.WriteElementString("Configuration", "OpenRoadTolling");
                }

                textWriter.WriteElementString("ManualLanes", segData[i - 1].TollPlaza.NumManLanes.ToString());
                textWriter.WriteElementString("CoinMachineLanes", segData[i - 1].TollPlaza.NumACMLanes.ToString());
                textWriter.WriteElementString("ETC_Lanes", segData[i - 1].TollPlaza.NumETCLanes.ToString());
                textWriter.WriteElementString("ManualPct", segData[i - 1].TollPlaza.PctManPay.ToString(CultureInfo.InvariantCulture));
                textWriter.WriteElementString("CoinMachinePct", segData[i - 1].TollPlaza.PctACMPay.ToString(CultureInfo.InvariantCulture));
                textWriter.WriteElementString("ETC_Pct", segData[i - 1].TollPlaza.PctETCPay.ToString(CultureInfo.InvariantCulture));
                textWriter.WriteElementString("ManualServTime", segData[i - 1].TollPlaza.AvgServTimeMan.ToString(CultureInfo.InvariantCulture));
                textWriter.WriteElementString("CoinMachineServTime", segData[i - 1].TollPlaza.AvgServTimeACM.ToString(CultureInfo.InvariantCulture));
                textWriter.WriteElementString("ETC_FreeFlowSpeed", segData[i - 1].TollPlaza.ETCLaneFFS.ToString());
                textWriter.WriteElementString("OpenRoadTollLanes", segData[i - 1].TollPlaza.NumORTLanes.ToString());
                textWriter.WriteElementString("PropDemand", segData[i - 1].TollPlaza.PropTraditional.ToString(CultureInfo.InvariantCulture));
            }

            if (mdiMain.WriteResultsToXMLfile)
            {
                // Capacities are rounded to whole numbers and the v/c ratio to two decimals. None
                // of these results is read back.
                textWriter.WriteElementString("BaseCapacityPC", segData[i - 1].CapacityPC.ToString("0"));
                textWriter.WriteElementString("AdjustedCapacityPC", segData[i - 1].AdjCapacityPC.ToString("0"));
                textWriter.WriteElementString("vcRatio", segData[i - 1].Results.DemandCapRatio.ToString("0.00"));
                // Segments at LOS "F" get the literal "##" in place of speed and density.
                if (segData[i - 1].Results.LOSdensity != "F")
                {
                    textWriter.WriteElementString("AvgTravelSpeed", segData[i - 1].Results.AvgSpeed.ToString("0.0"));
                    textWriter.WriteElementString("Density", segData[i - 1].Results.DensityPC.ToString("0.0"));
                }
                else
                {
                    textWriter.WriteElementString("AvgTravelSpeed", "##");
                    textWriter.WriteElementString("Density", "##");
                }

                textWriter.WriteElementString("LOS", segData[i - 1].Results.LOSdensity);

                // Basic segments always get "N/A". All other segment types read
                // BackOfQue[0].SigEffect, so they need that entry set, as ReadProject does for
                // every segment it creates.
                if (segData[i - 1].SegTypeInput == SegmentType.Basic)
                {
                    textWriter.WriteElementString("SignalEffect", "N/A");
                }
                else if (segData[i - 1].BackOfQue[0].SigEffect)
                {
                    textWriter.WriteElementString("SignalEffect", "#");
                }
                else
                {
                    textWriter.WriteElementString("SignalEffect", "No");
                }
            }

            // RAMPS is written for segment types other than Basic, TollPlaza and RampOverlap.
            // Among the types handled here, those are Weaving, OnRamp and OffRamp.
            if (segData[i - 1].SegTypeInput != SegmentType.Basic && segData[i - 1].SegTypeInput != SegmentType.TollPlaza && segData[i - 1].SegTypeInput != SegmentType.RampOverlap)
            {
                // With numRamps at 0, each loop below runs once with j = 0. It writes ramp id 1
                // from index 0, the one ramp index ReadProject fills.
                int numRamps = 0;

                textWriter.WriteStartElement("RAMPS");

                // Off-ramp data is written for every type here except OnRamp, so weaving segments
                // get both an OFFRAMP and an ONRAMP.
                if (segData[i - 1].SegTypeInput != SegmentType.OnRamp)
                {
                    for (int j = 0; j <= numRamps; j++)
                    {
                        textWriter.WriteStartElement("OFFRAMP");
                        textWriter.WriteAttributeString("id", (j + 1).ToString());

                        textWriter.WriteElementString("DemandVeh", segData[i - 1].OffRamp[j].DemandVeh.ToString());
                        textWriter.WriteElementString("AdjDemandPC", segData[i - 1].OffRamp[j].AdjDemandPC.ToString("0"));
                        // HVPct is written with the invariant culture, while PctTrucks repeats the
                        // same value in the current culture. ReadProject reads only HVPct.
                        textWriter.WriteElementString("HVPct", segData[i - 1].OffRamp[j].PctHV.ToString("0.0", CultureInfo.InvariantCulture));
                        textWriter.WriteElementString("PctTrucks", segData[i - 1].OffRamp[j].PctHV.ToString("0.0"));
                        textWriter.WriteElementString("NumberOfLns", segData[i - 1].OffRamp[j].NumLanes.ToString());
                        textWriter.WriteElementString("DecelLength", segData[i - 1].OffRamp[j].OffRampDecelLength.ToString());
                        textWriter.WriteElementString("FreeFlowSpeed", segData[i - 1].OffRamp[j].FFS.ToString());
                        // bool.ToString() writes "True" or "False", and ReadProject checks for
                        // exactly "True".
                        textWriter.WriteElementString("OffRampAnalysis", segData[i - 1].OffRamp[j].RampAnalysis.ToString());
                        // Signal details are written only when ramp analysis is on. When it is
                        // off, a reloaded ramp keeps whatever values its new RampData starts with.
                        if (segData[i - 1].OffRamp[j].RampAnalysis)
                        {
                            textWriter.WriteElementString("Length", segData[i - 1].OffRamp[j].Length.ToString());
                            if (segData[i - 1].OffRamp[j].SigLocation == SignalLocation.SignalAtRampEnd)
                            {
                                textWriter.WriteElementString("SignalLocation", "EndOfRamp");
                            }
                            else if (segData[i - 1].OffRamp[j].SigLocation == SignalLocation.SignalDownstream)
                            {
                                textWriter.WriteElementString("SignalLocation", "DownstreamOfRamp");
                            }
                            else
                            {
                                textWriter.WriteElementString("SignalLocation", "NoSignal");
                            }
                            if (segData[i - 1].OffRamp[j].SigControl == SignalControlType.Pretimed)
                            {
                                textWriter.WriteElementString("SignalControl", "Pretimed");
                            }
                            else
                            {
                                textWriter.WriteElementString("SignalControl", "Actuated");
                            }
                            textWriter.WriteElementString("SignalCycle", segData[i - 1].OffRamp[j].SignalCycle.ToString(CultureInfo.InvariantCulture));
                            textWriter.WriteElementString("SignalgC", segData[i - 1].OffRamp[j].SignalgC.ToString(CultureInfo.InvariantCulture));
                            textWriter.WriteElementString("SignalRTOR", segData[i - 1].OffRamp[j].SignalRTOR.ToString());
                            // Distance, arrival and lane data are written only for a signal
                            // downstream of the ramp.
                            if (segData[i - 1].OffRamp[j].SigLocation == SignalLocation.SignalDownstream)
                            {
                                textWriter.WriteElementString("SignalDistanceFromRamp", segData[i - 1].OffRamp[j].SignalDistFromRamp.ToString(CultureInfo.InvariantCulture));
                                textWriter.WriteElementString("SignalArrivalFlowRate", segData[i - 1].OffRamp[j].SignalArrivalRate.ToString(CultureInfo.InvariantCulture));
                                textWriter.WriteElementString("SignalArrivalType", segData[i - 1].OffRamp[j].SignalArrivalType.ToString());
                                textWriter.WriteElementString("SignalNumberOfLanes", segData[i - 1].OffRamp[j].SignalLanes.ToString());
                            }
                        }
                        textWriter.WriteEndElement();
                    }
                }

                // On-ramp data is written for every type here except OffRamp.
                if (segData[i - 1].SegTypeInput != SegmentType.OffRamp)
                {
                    for (int j = 0; j <= numRamps; j++)
                    {
                        textWriter.WriteStartElement("ONRAMP");
                        textWriter.WriteAttributeString("id", (j + 1).ToString());

                        textWriter.WriteElementString("DemandVeh", segData[i - 1].OnRamp[j].DemandVeh.ToString());
                        textWriter.WriteElementString("AdjDemandPC", segData[i - 1].OnRamp[j].AdjDemandPC.ToString("0"));
                        textWriter.WriteElementString("HVPct", segData[i - 1].OnRamp[j].PctHV.ToString("0.0", CultureInfo.InvariantCulture));
                        textWriter.WriteElementString("PctTrucks", segData[i - 1].OnRamp[j].PctHV.ToString("0.0"));
                        textWriter.WriteElementString("NumberOfLns", segData[i - 1].OnRamp[j].NumLanes.ToString());
                        textWriter.WriteElementString("AccelLength", segData[i - 1].OnRamp[j].OnRampAccelLength.ToString());
                        textWriter.WriteElementString("FreeFlowSpeed", segData[i - 1].OnRamp[j].FFS.ToString());
                        textWriter.WriteEndElement();
                    }
                }

                // Closes RAMPS.
                textWriter.WriteEndElement();
            }

            // Closes this SEGMENT.
            textWriter.WriteEndElement();
        }

        // Closes SEGMENTS. The caller closes the enclosing TimePeriod.
        textWriter.WriteEndElement();
    }
}
