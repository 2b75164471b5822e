/*
 * Reads and writes a highway analysis project as XML. ReadProjectFile moves through the file with
 * an XmlTextReader and fills the caller's ProjectData, HighwayData and single SegmentData, plus
 * the segment and intersection lists. It also sets the static HighwayData.TotalSegs and TotalInts
 * counts. WriteProjectFile does the reverse: it writes a TMML root holding PROJECT and HIGHWAY
 * sections, facility SEGMENT and INTERSECTION blocks, and, when mdiMain.WriteResultsToXMLfile is
 * set, MOEGROUP results and LOSTABLES service volumes. Both methods share element names and text
 * codes such as "Yes", "No" and "N/A", so changing a code on one side needs the matching change on
 * the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Highplan;

/// <summary>
/// Has no fields and keeps no state between calls, so one instance can serve any number of reads
/// and writes.
/// </summary>
class HighplanXmlFile
{

    /// <summary>
    /// Top-level HIGHWAY elements fill segdata and hwydata, which describe a single-segment
    /// analysis. SEGMENT and INTERSECTION blocks fill the lists instead. The lists are appended to,
    /// never cleared, and segList[seg_id] only addresses the entry just added when segList starts
    /// empty and the ids in the file run 0, 1, 2 in order.
    /// </summary>
    public void ReadProjectFile(string filename, ref ProjectData projdata,ref HighwayData hwydata, SegmentData segdata,
                                List<SegmentData> segList, List<IntersectionData> intList)
    {
        // create xml reader
        XmlTextReader reader = new XmlTextReader(filename);
        // With no resolver, external resources such as DTDs named in the file are not fetched
        // while reading.
        reader.XmlResolver = null;

        // Stays -1 when the file has no SEGMENT element; the code after the loop uses that value
        // to tell a single-segment project from a facility.
        int seg_id = -1;                               // id of segment in segment arraylist
        // Ends up holding the id of the last INTERSECTION read, which becomes TotalInts.
        // WriteProjectFile numbers intersections from 1 upward, so that last id equals the count.
        int intID = 0;
        // These first instances are replaced at each SEGMENT and are never added to either list.
        SegmentData sd = new SegmentData();
        IntersectionData id = new IntersectionData();

        // The outer loop only looks for section start tags. Each section handler then consumes its
        // own children in an inner loop that runs until the matching end tag.
        while (reader.Read())
        {
            // PROJECT and GENERAL share one handler, and its end test accepts either end tag, so
            // both layouts fill the same ProjectData fields.
            if (reader.IsStartElement("PROJECT") || reader.IsStartElement("GENERAL"))
            {
                while (reader.Read())
                {
                    // Testing for the end tag before the switch returns control to the outer loop
                    // at the section end, so a following HIGHWAY start tag is still found. Text,
                    // whitespace and unknown elements match no case and are passed over by the
                    // next Read.
                    if (reader.NodeType == System.Xml.XmlNodeType.EndElement &&
                        (reader.Name == "PROJECT" || reader.Name == "GENERAL"))
                        break;
                   
                    // Every value case calls a ReadElementContentAs method, which leaves the
                    // reader just past the element's end tag; the loop's next Read then moves on
                    // from there.
                    switch (reader.Name) 
                    {
                        // "Standard K" and "K100" both map to StandardK. Any unrecognised text
                        // leaves Period as it was.
                        case "PeriodID":
                            string period = reader.ReadElementContentAsString();
                            if (period == "Standard K" || period == "K100")
                                projdata.Period = StudyPeriod.StandardK;
                            else if (period == "Kother")
                                projdata.Period = StudyPeriod.Kother;
                            else if (period == "Dir Hr Demand Vol")
                                projdata.Period = StudyPeriod.PeakHour;
                            break;

                        // Accepts both the long and the short names, while WriteProjectFile writes
                        // only the long forms. Unknown text leaves AnalType unchanged.
                        case "AnalysisType":
                            string analType = reader.ReadElementContentAsString();
                            if (analType == "Two-Lane Segment" || analType == "Two-Lane")
                                projdata.AnalType = AnalysisType.TwoLaneSegment;
                            else if (analType == "Multilane Segment" || analType == "Multilane")
                                projdata.AnalType = AnalysisType.MultilaneSegment;
                            else if (analType == "Two-Lane Facility")
                                projdata.AnalType = AnalysisType.TwoLaneFacility;
                            break;

                        // The element is not read into projdata; WriteProjectFile takes the file
                        // name from the static ProjectData.FileName instead.
                        case "FileName":
                            break;

                        case "Analyst":
                            projdata.AnalName = reader.ReadElementContentAsString();
                            break;

                        case "Date":
                            // Convert.ToDateTime parses with the current culture, and the writer's
                            // AnalDate.ToString() also formats with the current culture.
                            projdata.AnalDate = Convert.ToDateTime(reader.ReadElementContentAsString());
                            break;

                        case "Agency":
                            projdata.Agency = reader.ReadElementContentAsString();
                            break;

                        case "Comment":
                            projdata.UserNotes = reader.ReadElementContentAsString();
                            break;

                        case "PassLaneConstraint":
                            // Any text other than "Yes", including "No", clears the flag.
                            projdata.PassLaneConstraint = reader.ReadElementContentAsString() == "Yes";
                            break;
                    }
                }
            }
            else if (reader.IsStartElement("HIGHWAY"))
            {
                // The HIGHWAY section holds the single-segment fields and also, for facilities,
                // the SEGMENTS and INTERSECTIONS wrappers. The wrappers themselves match no case;
                // only their SEGMENT and INTERSECTION children do.
                while (reader.Read())
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.EndElement &&
                        reader.Name == "HIGHWAY")
                        break;

                    switch (reader.Name) 
                    {
                        case "RoadName":
                            projdata.HwyName = reader.ReadElementContentAsString();
                            break;

                        case "From":
                            projdata.From = reader.ReadElementContentAsString();
                            break;

                        case "To":
                            projdata.To = reader.ReadElementContentAsString();
                            break;

                        case "FwdDirection":
                            // Only the forward direction is read. RevDirection, which the writer
                            // also emits, is always its opposite and is ignored here.
                            string direction = reader.ReadElementContentAsString();
                            if (direction == "Northbound")
                                projdata.Dir = TravelDirection.Northbound;
                            else if (direction == "Southbound")
                                projdata.Dir = TravelDirection.Southbound;
                            else if (direction == "Eastbound")
                                projdata.Dir = TravelDirection.Eastbound;
                            else if (direction == "Westbound")
                                projdata.Dir = TravelDirection.Westbound;
                            break;

                        case "AreaType":
                            string area = reader.ReadElementContentAsString();
                            if (area == "Large/Other Urbanized")
                                projdata.Area = AreaType.LargeUrbanized;
                            else if (area == "Transitioning/Urban")
                                projdata.Area = AreaType.Transitioning;
                            else if (area == "Rural Developed")
                                projdata.Area = AreaType.RuralDeveloped;
                            else if (area == "Rural Undeveloped")
                                projdata.Area = AreaType.RuralUndeveloped;
                            break;

                        case "HighwayClass_HCM":
                            string hwyclass = reader.ReadElementContentAsString();
                            // "N/A" leaves Class unchanged. Any other value must be integer text
                            // for Convert.ToInt32.
                            if (hwyclass != "N/A")
                                projdata.Class = Convert.ToInt32(hwyclass);
                            break;

                        case "NumberOfLns":
                            // The per-direction count is the total halved by integer division: 4
                            // total lanes give 2 per direction, and 3 would give 1.
                            segdata.NumLanesTot = reader.ReadElementContentAsInt();
                            segdata.NumLanesDir = segdata.NumLanesTot / 2;
                            break;

                        case "Terrain":
                            string terrain = reader.ReadElementContentAsString();
                            // Only "Level" and "Rolling" are recognised here, and other text
                            // leaves Terrain unchanged. Inside SEGMENT, by contrast, any text
                            // other than "Level" becomes Rolling.
                            if (terrain == "Level")
                                segdata.Terrain = TerrainCategory.Level;
                            else if (terrain == "Rolling")
                                segdata.Terrain = TerrainCategory.Rolling;
                            break;

                        case "PostedSpeed":
                            // ReadElementContentAsInt parses XML Schema number syntax, so the
                            // result does not depend on the machine's culture.
                            segdata.PostSpeed = reader.ReadElementContentAsInt();
                            break;

                        case "FreeFlowSpeed":
                            segdata.FFSpeed = reader.ReadElementContentAsInt();
                            break;

                        case "SegLength":
                            // The single-segment length is stored exactly as written, with no
                            // mile-to-foot conversion; the facility SEGMENT Length below is
                            // multiplied by 5280.
                            segdata.Length = reader.ReadElementContentAsDouble();
                            break;

                        case "LTimpact":
                            string ltimpact = reader.ReadElementContentAsString();
                            if (ltimpact == "Yes")
                                segdata.LtImpact = true;
                            else
                                segdata.LtImpact = false;
                            break;

                        case "MedianYN":
                            string median = reader.ReadElementContentAsString();
                            if (median == "Yes")
                                segdata.Median = true;
                            else
                                segdata.Median = false;
                            break;

                        case "PassLnYN":
                            string passLane = reader.ReadElementContentAsString();
                            if (passLane == "Yes")
                                segdata.IsPassingLane = true;
                            else
                                segdata.IsPassingLane = false;
                            break;

                        case "PassingLaneLength":
                            string passLen = reader.ReadElementContentAsString();
                            // The writer puts "N/A" here when a segment has no passing lane, and
                            // it reads back as 0. Other text is parsed with the invariant culture,
                            // matching the writer's "0.0" invariant format.
                            if (passLen == "N/A")
                                segdata.PassLaneLength = 0;
                            else
                                segdata.PassLaneLength = Convert.ToDouble(passLen, CultureInfo.InvariantCulture);
                            break;

                        case "NoPassZonePct":
                            string npz = reader.ReadElementContentAsString();
                            // "N/A" is written for multilane segments and reads back as 0 percent.
                            if (npz == "N/A")
                                segdata.PctNoPassZone = 0;
                            else
                                segdata.PctNoPassZone = Convert.ToInt32(npz);
                            break;

                        case "AADT":
                            // Only top-level AADT reaches this case. AADT inside a SEGMENT is
                            // consumed by the segment's own loop and goes to segList instead of
                            // segdata.
                            segdata.AADT = reader.ReadElementContentAsLong();
                            break;

                        case "KFactor":
                            // K, D, PHF, heavy-vehicle percent, base capacity and local adjustment
                            // are stored on hwydata, not segdata, so they apply to the whole
                            // highway.
                            hwydata.Kfactor = reader.ReadElementContentAsDouble() ;
                            break;

                        case "DFactor":
                            hwydata.Dfactor = reader.ReadElementContentAsDouble();
                            break;

                        case "PHF":
                            hwydata.PHF = reader.ReadElementContentAsDouble();
                            break;

                        case "PkHrVol":
                            segdata.PkHrVol = reader.ReadElementContentAsDouble();
                            break;

                        case "OffPkHrVol":
                            segdata.OffPkHrVol = reader.ReadElementContentAsDouble();
                            break;

                        case "HVPct":
                            hwydata.PctHeavyVeh = reader.ReadElementContentAsDouble();
                            break;

                        // Capacity fields in schema:  BaseCapPerLn amd AdjCapPerLn
                        // NOTE - don't read adjusted capacity because driver applies capacity and adjustments
                        // separately for multilane highway segments

                        case "BaseCapPerLn":
                            // Read as an integer, so this element's text has to be whole-number
                            // text.
                            hwydata.BaseCapacity = reader.ReadElementContentAsInt();
                            break;

                        case "LocalAdj":
                            // LocalAdj is written with two decimals, so a value round-trips only
                            // to that precision.
                            hwydata.LocAdjFactor = reader.ReadElementContentAsDouble();
                            break;


                        case "SEGMENT":
                            // GetAttribute(0) takes the first attribute whatever its name;
                            // WriteProjectFile writes "id" as the only attribute of SEGMENT.
                            seg_id = Convert.ToInt32(reader.GetAttribute(0));
                            // Both lists grow by one entry for each SEGMENT, so segList[seg_id]
                            // exists before its fields are set, and intList already holds entries
                            // for the INTERSECTION ids read later. intList gains entries only here
                            // and at the end, where the facility's last end is added.
                            sd = new SegmentData();
                            segList.Add(sd);

                            id = new IntersectionData();
                            intList.Add(id);
                            // This loop consumes every child up to </SEGMENT>. That keeps segment
                            // elements named like HIGHWAY-level ones (AADT, Terrain,
                            // FreeFlowSpeed, LTimpact, PassLnYN) away from the outer switch, so
                            // they do not overwrite segdata or hwydata.
                            while (reader.Read())
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.EndElement &&
                                    reader.Name == "SEGMENT")
                                    break;

                                switch (reader.Name)
                                {
                                    case "Length":
                                        // File lengths are in miles and the list holds feet: 1.250
                                        // miles becomes 6600 ft.
                                        segList[seg_id].Length = reader.ReadElementContentAsDouble() * 5280;
                                        break;

                                    case "AADT":
                                        segList[seg_id].AADT = reader.ReadElementContentAsLong();
                                        break;

                                    case "DDHV":
                                        // The file's DDHV value is kept as the segment's peak-hour
                                        // volume.
                                        segList[seg_id].PkHrVol = reader.ReadElementContentAsDouble();
                                        break;

                                    case "FreeFlowSpeed":
                                        segList[seg_id].FFSpeed = reader.ReadElementContentAsInt();
                                        break;

                                    case "Terrain":
                                        string twoLaneTerrain = reader.ReadElementContentAsString();
                                        // Any text other than "Level" becomes Rolling.
                                        if (twoLaneTerrain == "Level")
                                            segList[seg_id].Terrain = TerrainCategory.Level;
                                        else
                                            segList[seg_id].Terrain = TerrainCategory.Rolling;
                                        break;

                                    case "LTimpact":
                                        segList[seg_id].LtImpact = reader.ReadElementContentAsString() == "Yes";
                                        break;

                                    case "PassLnYN":
                                        string passno = reader.ReadElementContentAsString();
                                        if (passno == "Yes")
                                            segList[seg_id].IsPassingLane = true;
                                        else
                                        {
                                            segList[seg_id].IsPassingLane = false;
                                            // The writer emits PassLnYN before PassingLaneLength
                                            // and writes "N/A" for the length when there is no
                                            // lane. The zero set here is therefore the length a
                                            // segment without a passing lane keeps.
                                            segList[seg_id].PassLaneLength = 0;
                                        }
                                            
                                        break;

                                    case "PassingLaneLength":
                                        string passlen = reader.ReadElementContentAsString();
                                        // "N/A" leaves the length as set by PassLnYN. Other text
                                        // is parsed with the current culture, which is also the
                                        // culture the writer's PassLaneLength.ToString() uses for
                                        // segment entries.
                                        if (passlen != "N/A")
                                            segList[seg_id].PassLaneLength = Convert.ToDouble(passlen);
                                        break;

                                    case "NoPassZonePct":
                                        // Unlike the HIGHWAY-level case, there is no "N/A"
                                        // handling here. The writer always writes the number for
                                        // facility segments.
                                        segList[seg_id].PctNoPassZone = reader.ReadElementContentAsInt();
                                        break;

                                }
                            }
                            break;

                        case "INTERSECTION":
                            // intID is used directly as an index into intList, which only SEGMENT
                            // blocks grow. An intersection id must therefore be below the number
                            // of SEGMENTs read before it; the writer meets this by writing
                            // SEGMENTS ahead of INTERSECTIONS.
                            intID = Convert.ToInt32(reader.GetAttribute(0));
                            while (reader.Read())
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.EndElement &&
                                    reader.Name == "INTERSECTION")
                                    break;

                                switch (reader.Name)
                                {
                                    case "CrossRoadName":
                                        intList[intID].CrossRdName = reader.ReadElementContentAsString();
                                        break;

                                    case "CycleLength":
                                        intList[intID].CycleLen = reader.ReadElementContentAsInt();
                                        break;

                                    case "GCRatio":
                                        // The GCRatio element fills gCthru. It is parsed as an XML
                                        // Schema double, while the writer formats it with the
                                        // invariant culture, and both use a dot decimal separator.
                                        intList[intID].gCthru = reader.ReadElementContentAsDouble();
                                        break;

                                    case "ArrivalType":
                                        // ArrivalType must be integer text.
                                        intList[intID].ArvType = reader.ReadElementContentAsInt();
                                        break;

                                    case "PctTurn_Left":
                                        intList[intID].PctLT = reader.ReadElementContentAsDouble();
                                        break;

                                    case "PctTurn_Right":
                                        intList[intID].PctRT = reader.ReadElementContentAsDouble();
                                        break;

                                    case "LeftTurnBayYN":
                                        string bayYN = reader.ReadElementContentAsString();
                                        // Any text other than "Yes" clears the left-turn bay flag.
                                        if (bayYN == "Yes")
                                            intList[intID].IsLTbay = true;
                                        else
                                            intList[intID].IsLTbay = false;
                                            break;
                                }
                            }
                            break;
                    }
                }
            }
        }    
        // The reader holds the file open until this point.
        reader.Close();

        // With no SEGMENT in the file, the project is a single-segment analysis: one segment and
        // no intersections, and intList is left as it was.
        if (seg_id == -1)
        {
            HighwayData.TotalSegs = 1;
            HighwayData.TotalInts = 0;
       }
        else
        {
            // seg_id is the last segment id read, so ids 0 to 4 give 5 segments. intList then
            // holds entries 0 to 4 and the Add below makes index 5. TotalInts takes the last
            // intersection id read, or 0 if there were none.
            HighwayData.TotalSegs = seg_id + 1;
            HighwayData.TotalInts = intID;
            // CalcsTwoLaneFacility reads intList[TotalSegs], the facility's downstream end.
            intList.Add(new IntersectionData());
        }
    }

    /// <summary>
    /// Produces a file that ReadProjectFile can load, since PROJECT and HIGHWAY are nested under
    /// TMML and the outer reader loop finds them at any depth. The facility loops take their bounds
    /// from the static TotalSegs and TotalInts, so these must match the list sizes. svol is read
    /// only when service-volume tables are written.
    /// </summary>
    public void WriteProjectFile(string filename,bool WithStyleSheet, ProjectData projdata, HighwayData hwydata, SegmentData segdata,
                                List<SegmentData> segList, List<IntersectionData> intList,
                                ServiceVolumes svol) 
    {
        // create xml text writer
        XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
        // Indented output leaves a whitespace node after each element. In ReadProjectFile, the
        // Read that follows each ReadElementContentAs call moves past that node, so the next
        // sibling's start tag is still seen.
        writer.Formatting = Formatting.Indented;
        writer.Indentation = 2;
        writer.QuoteChar = '\"';
        // write xml pi statement at beginning of the file
        writer.WriteStartDocument(true);
        
        // The processing instruction points at an XSL sheet in the application folder, chosen by
        // analysis type. The href is an absolute path on the writing machine.
        if (WithStyleSheet) 
        {
            string externXSLpath;
            if (projdata.AnalType == AnalysisType.TwoLaneFacility)
                externXSLpath = Application.StartupPath + "\\HPTwoLaneFacility.xsl";
            else
                externXSLpath = Application.StartupPath + "\\HPdefault.xsl";
            // Builds the pseudo-attribute text of the xml-stylesheet instruction: a type and an
            // href in double quotes.
            string externXSL = "type=\"text/xsl\" href=\"" + externXSLpath + "\"";

            writer.WriteProcessingInstruction("xml-stylesheet", externXSL);
        }
        // ReadProjectFile does not look at the root or at the Facility element; it only searches
        // for PROJECT, GENERAL and HIGHWAY.
        writer.WriteStartElement("TMML");
        
        // No Facility element is written when AnalType matches none of the three values.
        if (projdata.AnalType == AnalysisType.TwoLaneSegment)
            writer.WriteElementString("Facility", "Two-Lane Segment");
        else if (projdata.AnalType == AnalysisType.MultilaneSegment)
            writer.WriteElementString("Facility", "Multilane Segment");
        else if (projdata.AnalType == AnalysisType.TwoLaneFacility)
            writer.WriteElementString("Facility", "Two-Lane Facility");

        writer.WriteStartElement("PROJECT");
        // Comes from the static ProjectData.FileName, not from the projdata instance, and
        // ReadProjectFile does not read it back.
        writer.WriteElementString("FileName", ProjectData.FileName);
        writer.WriteElementString("Analyst", projdata.AnalName);
        writer.WriteElementString("Date", projdata.AnalDate.ToString());
        writer.WriteElementString("Agency", projdata.Agency);
        writer.WriteElementString("Comment", projdata.UserNotes);
        // The constraint changes the two-lane results, so it goes with the project.
        writer.WriteElementString("PassLaneConstraint", projdata.PassLaneConstraint ? "Yes" : "No");

        // Each string written here is one that ReadProjectFile maps back to the same StudyPeriod.
        if (projdata.Period == StudyPeriod.StandardK)
            writer.WriteElementString("PeriodID", "Standard K");
        else if (projdata.Period == StudyPeriod.Kother)
            writer.WriteElementString("PeriodID", "Kother");
        else if (projdata.Period == StudyPeriod.PeakHour)
            writer.WriteElementString("PeriodID", "Dir Hr Demand Vol");

        // Unlike the Facility element above, any AnalType other than the two segment types is
        // written as "Two-Lane Facility" here.
        if (projdata.AnalType == AnalysisType.TwoLaneSegment)
            writer.WriteElementString("AnalysisType", "Two-Lane Segment");
        else if (projdata.AnalType == AnalysisType.MultilaneSegment)
            writer.WriteElementString("AnalysisType", "Multilane Segment");
        else 
            writer.WriteElementString("AnalysisType", "Two-Lane Facility");            
        
        // Program and Version are informational only and match no reader case.
        writer.WriteElementString("Program", "HIGHPLAN 2012");
        writer.WriteElementString("Version", "12/12/2012");
        // Closes PROJECT so HIGHWAY becomes its sibling, which is the order the reader's outer
        // loop expects.
        writer.WriteEndElement();          

        writer.WriteStartElement("HIGHWAY");
        writer.WriteElementString("RoadName", projdata.HwyName);
        writer.WriteElementString("From", projdata.From);
        writer.WriteElementString("To", projdata.To);

        // RevDirection is derived as the opposite of the forward direction; the reader restores
        // only FwdDirection.
        if (projdata.Dir == TravelDirection.Northbound)
        {
            writer.WriteElementString("FwdDirection", "Northbound");
            writer.WriteElementString("RevDirection", "Southbound");
        }
        else if (projdata.Dir == TravelDirection.Southbound)
        {
            writer.WriteElementString("FwdDirection", "Southbound");
            writer.WriteElementString("RevDirection", "Northbound");
        }
        else if (projdata.Dir == TravelDirection.Westbound)
        {
            writer.WriteElementString("FwdDirection", "Westbound");
            writer.WriteElementString("RevDirection", "Eastbound");
        }
        else if (projdata.Dir == TravelDirection.Eastbound)
        {
            writer.WriteElementString("FwdDirection", "Eastbound");
            writer.WriteElementString("RevDirection", "Westbound");
        }

        if (projdata.Area == AreaType.LargeUrbanized)
            writer.WriteElementString("AreaType", "Large/Other Urbanized");
        else if (projdata.Area == AreaType.Transitioning)
            writer.WriteElementString("AreaType", "Transitioning/Urban");
        else if (projdata.Area == AreaType.RuralDeveloped)
            writer.WriteElementString("AreaType", "Rural Developed");
        else if (projdata.Area == AreaType.RuralUndeveloped)
            writer.WriteElementString("AreaType", "Rural Undeveloped");

        // Always written as a number, although the reader also accepts "N/A".
        writer.WriteElementString("HighwayClass_HCM", projdata.Class.ToString());
        // Only the total is stored; the reader derives the per-direction count by halving it.
        writer.WriteElementString("NumberOfLns", segdata.NumLanesTot.ToString());

        // Facility projects skip these single-segment fields, because their per-segment data goes
        // into the SEGMENT blocks below.
        if (projdata.AnalType != AnalysisType.TwoLaneFacility)
        {
            if (segdata.Terrain == TerrainCategory.Level)
                writer.WriteElementString("Terrain", "Level");
            else
                writer.WriteElementString("Terrain", "Rolling");
            
            writer.WriteElementString("PostedSpeed", segdata.PostSpeed.ToString());

            writer.WriteElementString("FreeFlowSpeed", segdata.FFSpeed.ToString());

            // Three decimals with the invariant culture, matching the reader's culture-independent
            // double parse.
            writer.WriteElementString("SegLength", segdata.Length.ToString("0.000", CultureInfo.InvariantCulture));

            if (segdata.LtImpact)
                writer.WriteElementString("LTimpact", "Yes");
            else
                writer.WriteElementString("LTimpact", "No");
            if (segdata.Median)
                writer.WriteElementString("MedianYN", "Yes");
            else
                writer.WriteElementString("MedianYN", "No");

            // Multilane segments get "N/A" for all three passing fields. The reader turns them
            // into 0 percent, no passing lane and 0 length.
            if (projdata.AnalType == AnalysisType.TwoLaneSegment)
            {
                writer.WriteElementString("NoPassZonePct", segdata.PctNoPassZone.ToString());
                if (segdata.IsPassingLane)
                {
                    writer.WriteElementString("PassLnYN", "Yes");
                    writer.WriteElementString("PassingLaneLength", segdata.PassLaneLength.ToString("0.0", CultureInfo.InvariantCulture));
                }
                else
                {
                    writer.WriteElementString("PassLnYN", "No");
                    writer.WriteElementString("PassingLaneLength", "N/A");
                }
            }
            else
            {
                writer.WriteElementString("NoPassZonePct", "N/A");
                writer.WriteElementString("PassLnYN", "N/A");
                writer.WriteElementString("PassingLaneLength", "N/A");
            }

            writer.WriteElementString("AADT", segdata.AADT.ToString());
            // Peak and off-peak volumes use default double formatting with the invariant culture,
            // keeping full precision for the reader.
            writer.WriteElementString("PkHrVol", segdata.PkHrVol.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("OffPkHrVol", segdata.OffPkHrVol.ToString(CultureInfo.InvariantCulture));
        }
        // Three decimals: a K factor of 0.0957 is written as "0.096", so these factors round-trip
        // only to that precision.
        writer.WriteElementString("KFactor", hwydata.Kfactor.ToString("0.000", CultureInfo.InvariantCulture));           

        writer.WriteElementString("DFactor", hwydata.Dfactor.ToString("0.000", CultureInfo.InvariantCulture));
        writer.WriteElementString("PHF", hwydata.PHF.ToString("0.000", CultureInfo.InvariantCulture));
        writer.WriteElementString("LocalAdj", hwydata.LocAdjFactor.ToString("0.00", CultureInfo.InvariantCulture));
        // The heavy-vehicle percent is written with one decimal.
        writer.WriteElementString("HVPct", hwydata.PctHeavyVeh.ToString("0.0", CultureInfo.InvariantCulture));

        writer.WriteElementString("BaseCapPerLn", hwydata.BaseCapacity.ToString());
        // The adjusted capacity is written for output only; the reader has no case for
        // AdjCapPerLn.
        writer.WriteElementString("AdjCapPerLn", hwydata.AdjCapacity.ToString());
        
        // The HIGHWAY-level reader has no Length case, so this value is not read back; SegLength
        // carries the single-segment length. Facility projects write the highway's total length
        // here instead.
        if (projdata.AnalType != AnalysisType.TwoLaneFacility)
            writer.WriteElementString("Length", segdata.Length.ToString("0.000"));
        else
            writer.WriteElementString("Length", hwydata.Length.ToString("0.000"));

        // The global results switch adds the computed measures. None of their element names has a
        // reader case, so results never overwrite inputs on load.
        if (mdiMain.WriteResultsToXMLfile)
        {
            writer.WriteStartElement("MOEGROUP");                   // calc results

            writer.WriteElementString("VCRatio", segdata.Results.vcRatio.ToString("0.00"));

            if (projdata.AnalType == AnalysisType.MultilaneSegment)
            {
                writer.WriteElementString("PTSF_HCM", "N/A");
                writer.WriteElementString("Density", segdata.Results.Density.ToString("0.0"));
                writer.WriteElementString("AvgTravelSpeed", segdata.Results.AvgSpeed.ToString("0.0"));
                writer.WriteElementString("PFFS", segdata.Results.PctFFS.ToString("0.0"));
                writer.WriteElementString("FFSDelay", segdata.Results.FFSdelay.ToString("0.0"));
                writer.WriteElementString("ThresholdDelay", segdata.Results.ThreshDelay.ToString("0.0"));
                writer.WriteElementString("ServMeasure", segdata.LOSMOE.ToString());
                writer.WriteElementString("LOS_Seg", segdata.Results.LOS);
            }
            else if (projdata.AnalType == AnalysisType.TwoLaneSegment)
            {
                writer.WriteElementString("Length", segdata.Length.ToString("0.000"));
                // Two-lane segments with a passing lane get "#" in place of every computed measure
                // and "N/A" for the service measure.
                if (!segdata.IsPassingLane)
                {
                    writer.WriteElementString("PTSF_HCM", segdata.Results.PTSF.ToString("0.0"));
                    writer.WriteElementString("Density", "N/A");
                    writer.WriteElementString("AvgTravelSpeed", segdata.Results.AvgSpeed.ToString("0.0"));
                    writer.WriteElementString("PFFS", segdata.Results.PctFFS.ToString("0.0"));
                    writer.WriteElementString("FFSDelay", segdata.Results.FFSdelay.ToString("0.0"));
                    writer.WriteElementString("ThresholdDelay", segdata.Results.ThreshDelay.ToString("0.0"));
                    writer.WriteElementString("ServMeasure", segdata.LOSMOE.ToString());
                    writer.WriteElementString("LOS_Seg", segdata.Results.LOS);
                } 
                else
                {
                    writer.WriteElementString("PTSF_HCM", "#");
                    writer.WriteElementString("Density", "N/A");
                    writer.WriteElementString("AvgTravelSpeed", "#");
                    writer.WriteElementString("PFFS", "#");
                    writer.WriteElementString("FFSDelay", "#");
                    writer.WriteElementString("ThresholdDelay", "#");
                    writer.WriteElementString("ServMeasure", "N/A");
                    writer.WriteElementString("LOS_Seg", "#");
                }

            }
            else         // two-lane facility
            {
                writer.WriteElementString("AvgTravelSpeed", hwydata.Results.AvgSpeed.ToString("0.0"));
                writer.WriteElementString("FFSDelay", hwydata.Results.FFSdelay.ToString("0.0"));
                writer.WriteElementString("ThresholdDelay", hwydata.Results.ThreshDelay.ToString("0.0"));
                writer.WriteElementString("PercentDelay", hwydata.Results.PctDelay.ToString("0.0"));
                writer.WriteElementString("ServMeasure", hwydata.LOSMOE.ToString());
                writer.WriteElementString("LOS_Facility", hwydata.Results.LOS);
            }
            writer.WriteEndElement();
        }

        // The maximum service volume is rounded to a whole number.
        writer.WriteElementString("MaxSerVol", hwydata.MaxSerVol.ToString("0"));

        // SEGMENTS and then INTERSECTIONS are written inside HIGHWAY, which is closed afterwards.
        // Writing segments first lets the reader grow intList before any intersection id indexes
        // into it.
        if (projdata.AnalType == AnalysisType.TwoLaneFacility)     // two-lane highway
        {
            writer.WriteStartElement("SEGMENTS");

            // Segment ids run from 0 to TotalSegs-1 and go into the only attribute, which the
            // reader takes with GetAttribute(0).
            for (int j = 0; j <= HighwayData.TotalSegs - 1; j++)
            {
                writer.WriteStartElement("SEGMENT");
                writer.WriteAttributeString("id", j.ToString());
                // Feet back to miles: 6600 ft is written as "1.250".
                writer.WriteElementString("Length", (segList[j].Length / 5280).ToString("0.000", CultureInfo.InvariantCulture));
                writer.WriteElementString("AADT", segList[j].AADT.ToString());
                // DDHV is rounded to whole vehicles here, although the reader parses it as a
                // double.
                writer.WriteElementString("DDHV", segList[j].PkHrVol.ToString("0"));
                writer.WriteElementString("FreeFlowSpeed", (segList[j].FFSpeed).ToString());
              
                if (segList[j].Terrain == TerrainCategory.Level)
                    writer.WriteElementString("Terrain", "Level");
                else
                    writer.WriteElementString("Terrain", "Rolling");
                if (segList[j].LtImpact)
                    writer.WriteElementString("LTimpact", "Yes");
                else
                    writer.WriteElementString("LTimpact", "No");
                if (segList[j].IsPassingLane)
                {
                    writer.WriteElementString("PassLnYN", "Yes");
                    writer.WriteElementString("PassingLaneLength", segList[j].PassLaneLength.ToString());
                }
                else
                {
                    writer.WriteElementString("PassLnYN", "No");
                    writer.WriteElementString("PassingLaneLength", "N/A");
                }
                writer.WriteElementString("NoPassZonePct", segList[j].PctNoPassZone.ToString());

                if (mdiMain.WriteResultsToXMLfile)
                {
                    writer.WriteStartElement("MOEGROUP");               // calc results
                    
                    // Per-segment results include only PTSF, speed, percent of free-flow speed and
                    // LOS. Density is always "N/A" for two-lane segments.
                    writer.WriteElementString("PTSF_HCM", segList[j].Results.PTSF.ToString("0.0"));
                    writer.WriteElementString("Density", "N/A");
                    writer.WriteElementString("AvgTravelSpeed", segList[j].Results.AvgSpeed.ToString("0.0"));
                    writer.WriteElementString("PFFS", segList[j].Results.PctFFS.ToString("0.0"));
                    writer.WriteElementString("LOS_Seg", segList[j].Results.LOS);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }      
        
            writer.WriteEndElement();

            writer.WriteStartElement("INTERSECTIONS");

            // Intersection ids start at 1, so intList[0] is never written. A facility whose
            // TotalInts is 4 writes ids 1 to 4, and reading them back gives TotalInts 4 again.
            for (int j = 1; j <= HighwayData.TotalInts; j++)
            {
                writer.WriteStartElement("INTERSECTION");
                writer.WriteAttributeString("id", j.ToString());
                writer.WriteElementString("CrossRoadName", intList[j].CrossRdName);
                writer.WriteElementString("CycleLength", intList[j].CycleLen.ToString());
                writer.WriteElementString("GCRatio", intList[j].gCthru.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("ArrivalType", intList[j].ArvType.ToString());
                writer.WriteElementString("PctTurn_Left", intList[j].PctLT.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("PctTurn_Right", intList[j].PctRT.ToString(CultureInfo.InvariantCulture));
                if (intList[j].IsLTbay)
                    writer.WriteElementString("LeftTurnBayYN", "Yes");
                else
                    writer.WriteElementString("LeftTurnBayYN", "No");

                if (mdiMain.WriteResultsToXMLfile)
                {
                    writer.WriteStartElement("MOEGROUP");               // calc results

                    // The adjusted saturation flow is rounded to whole units; delay and v/c keep
                    // one and two decimals.
                    writer.WriteElementString("AdjSatFlowRate", intList[j].AdjSatFlow.ToString("0"));
                    writer.WriteElementString("VCRatio", intList[j].Results.vcRatio.ToString("0.00"));
                    writer.WriteElementString("ControlDelay", intList[j].Results.CtrlDelay.ToString("0.0"));
                    writer.WriteElementString("LOS_Int", intList[j].Results.LOS);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        // Closes HIGHWAY, including the facility blocks nested in it, so LOSTABLES sits directly
        // under TMML, where the reader ignores it.
        writer.WriteEndElement();

        if (mdiMain.WriteResultsToXMLfile)        
        {
            writer.WriteStartElement("LOSTABLES");
            writer.WriteAttributeString("Mode", "Auto");
        
            // Two-lane segment tables have one cross-section row and all other types have four.
            // Both loop indexes start at 1 because they index svol's arrays directly, with j
            // covering LOS 1 to 5.
            int n;
            if (projdata.AnalType == AnalysisType.TwoLaneSegment)
               n = 1;
            else
               n = 4;
            for (int i = 1; i <= n; i++)
            {
                writer.WriteStartElement("CROSSSECTION");
                writer.WriteAttributeString("Lanes", i.ToString());
                for (int j = 1; j <= 5; j++)
                {
                    writer.WriteStartElement("SERVICEVOL");
                    writer.WriteAttributeString("LOS", j.ToString());

                    if (projdata.AnalType == AnalysisType.MultilaneSegment)
                    {
                        // In a multilane table's first cross-section, empty PeakDirection,
                        // BothDirections and AADT elements are written first, and any value
                        // elements below follow them inside the same SERVICEVOL.
                        if (i == 1)
                        {
                            writer.WriteElementString("PeakDirection", "");
                            writer.WriteElementString("BothDirections", "");
                            writer.WriteElementString("AADT", "");
                        }
                        // A positive volume is written as a number and -1 as "*". Zero or any
                        // other negative value writes no child elements, leaving the SERVICEVOL
                        // empty apart from any placeholders.
                        if (svol.PkDirVol[i, j] > 0)
                        {
                            writer.WriteElementString("PeakDirection", svol.PkDirVol[i, j].ToString());
                            // For a peak-hour study, multilane tables give "N/A" for both the
                            // two-direction volume and AADT. The two-lane branch below still
                            // writes BothDirections and marks only AADT as "N/A".
                            if (projdata.Period != StudyPeriod.PeakHour)
                            {
                                writer.WriteElementString("BothDirections", svol.BothDirVol[i, j].ToString());
                                writer.WriteElementString("AADT", svol.AADT[i, j].ToString());
                            }
                            else
                            {
                                writer.WriteElementString("BothDirections", "N/A");
                                writer.WriteElementString("AADT", "N/A");
                            }
                        }
                        else if (svol.PkDirVol[i, j] == -1)
                        {
                            writer.WriteElementString("PeakDirection", "*");
                            if (projdata.Period != StudyPeriod.PeakHour)
                            {
                                writer.WriteElementString("BothDirections", "*");
                                writer.WriteElementString("AADT", "*");
                            }
                            else
                            {
                                writer.WriteElementString("BothDirections", "N/A");
                                writer.WriteElementString("AADT", "N/A");
                            }
                        }
                    }
                    else 
                    {
                        if (svol.PkDirVol[i,j] > 0)
                        {
                            writer.WriteElementString("PeakDirection", svol.PkDirVol[i, j].ToString());
                            writer.WriteElementString("BothDirections", svol.BothDirVol[i, j].ToString());
                            if (projdata.Period != StudyPeriod.PeakHour)
                             {
                                writer.WriteElementString("AADT", svol.AADT[i, j].ToString());
                             }
                             else
                             {
                                writer.WriteElementString("AADT", "N/A");
                             }
                        }
                        else if (svol.PkDirVol[i,j] == -1)
                        {
                            writer.WriteElementString("PeakDirection", "*");
                            writer.WriteElementString("BothDirections", "*");
                            if (projdata.Period != StudyPeriod.PeakHour)
                            {
                                writer.WriteElementString("AADT", "*");
                             }
                             else
                             {
                                writer.WriteElementString("AADT", "N/A");
                             }
                        }
                    }
                   // Closes SERVICEVOL; the next WriteEndElement closes the CROSSSECTION for lane
                   // count i.
                   writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes LOSTABLES.
            writer.WriteEndElement();
        }
        // WriteEndDocument closes any elements still open, here the TMML root, before Close
        // flushes and releases the file.
        writer.WriteEndDocument();
        writer.Close();
    }
}
