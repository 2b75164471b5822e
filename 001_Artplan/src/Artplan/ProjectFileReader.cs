using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Artplan
{
    /// <summary>
    /// Reads and writes the project file (.xap). The root ARTPLAN holds a PROJECT block, an
    /// ARTERIAL block, one INTERSECTION block per intersection, one SEGMENT block per link (its
    /// AUTO and MULTIMODAL inputs and results and its three pedestrian SUBSEG blocks) and, once
    /// results have been computed and shown, the SERVICEVOLUMES tables. Each block holds one
    /// element per property of its data class, named after the property.
    /// </summary>
    public class ProjectFileReader
    {
        /// <summary>
        /// Reads the file for the screens: a file that cannot be read is reported, the data keeps
        /// what was read up to the fault, and the project is left without a file name.
        /// </summary>
        public void ImportFromFile(string fileName, ref ProjectData project, ref ArterialData[] arterials,
            ref List<IntersectionData> intersections, ref List<SegmentData> segments, ref List<SegmentDataMM> segmentsMM)
        {
            try
            {
                ReadParameters(fileName, ref project, ref arterials, ref intersections, ref segments, ref segmentsMM);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error: Could not read file from disk. File Read Error: " + exp.Message, "ARTPLAN",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The data read so far is not the file's, so a later Save asks for a name.
                ProjectData.FileName = "untitled.xap";
            }
        }

        /// <summary>
        /// Fills the passed objects from the file. The lists are emptied and refilled, starting
        /// with the unused default entry at index 0.
        /// </summary>
        public void ReadParameters(string fileName, ref ProjectData project, ref ArterialData[] arterials,
            ref List<IntersectionData> intersections, ref List<SegmentData> segments, ref List<SegmentDataMM> segmentsMM)
        {
            XmlDocument doc = new XmlDocument();
            // External DTDs and entities are not fetched, so reading depends only on the file.
            doc.XmlResolver = null;
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;

            ReadProperties(root["PROJECT"], project);
            ArterialData art = arterials[0];
            ReadProperties(root["ARTERIAL"], art);

            intersections.Clear();
            segments.Clear();
            segmentsMM.Clear();
            intersections.Add(new IntersectionData(art.Area, art.Class, art.SigControl));
            segments.Add(new SegmentData(art.Area, art.Class));
            segmentsMM.Add(new SegmentDataMM(art.Area));
            foreach (XmlElement node in root.GetElementsByTagName("INTERSECTION"))
            {
                IntersectionData intersection = new IntersectionData(art.Area, art.Class, art.SigControl);
                ReadProperties(node, intersection);
                intersections.Add(intersection);
            }
            foreach (XmlElement node in root.GetElementsByTagName("SEGMENT"))
            {
                SegmentData segment = new SegmentData(art.Area, art.Class);
                ReadProperties(node["AUTO"], segment);
                segments.Add(segment);
                SegmentDataMM segmentMM = new SegmentDataMM(art.Area);
                ReadProperties(node["MULTIMODAL"], segmentMM);
                XmlNodeList subSegs = node.GetElementsByTagName("SUBSEG");
                for (int j = 0; j < subSegs.Count && j < segmentMM.SubSeg.Length; j++)
                    ReadProperties((XmlElement)subSegs[j], segmentMM.SubSeg[j]);
                segmentsMM.Add(segmentMM);
            }
        }

        /// <summary>
        /// Writes the whole project to fileName. Artplan has no print view, so every caller passes
        /// isPrint false. The service volume tables are written only when
        /// mdiMain.WriteResultsToXMLfile says results were computed.
        /// </summary>
        public void SaveResults(string fileName, bool isPrint, ProjectData project, ArterialData[] arterials,
            List<IntersectionData> intersections, List<SegmentData> segments, List<SegmentDataMM> segmentsMM,
            ServiceVolumes serviceVolumes, ServiceVolumesMM serviceVolumesMM)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("ARTPLAN");
                WriteProperties(writer, "PROJECT", project);
                WriteProperties(writer, "ARTERIAL", arterials[0]);
                for (int i = 1; i <= arterials[0].TotalInts; i++)
                    WriteProperties(writer, "INTERSECTION", intersections[i]);
                for (int i = 1; i <= arterials[0].TotalSegs; i++)
                {
                    writer.WriteStartElement("SEGMENT");
                    WriteProperties(writer, "AUTO", segments[i]);
                    WriteProperties(writer, "MULTIMODAL", segmentsMM[i]);
                    foreach (PedSubSeg subSeg in segmentsMM[i].SubSeg)
                        WriteProperties(writer, "SUBSEG", subSeg);
                    writer.WriteEndElement();
                }
                if (mdiMain.WriteResultsToXMLfile)
                {
                    // Rows are lane counts 1 to 5 and columns grades A to E.
                    writer.WriteStartElement("SERVICEVOLUMES");
                    WriteTable(writer, "PkDirVol", serviceVolumes.PkDirVol);
                    WriteTable(writer, "BothDirVol", serviceVolumes.BothDirVol);
                    WriteTable(writer, "AADT", serviceVolumes.AADT);
                    WriteTable(writer, "BikePkDirVol", serviceVolumesMM.BikePkDirVol);
                    WriteTable(writer, "BikeBothDirVol", serviceVolumesMM.BikeBothDirVol);
                    WriteTable(writer, "BikeAADT", serviceVolumesMM.BikeAADT);
                    WriteTable(writer, "PedPkDirVol", serviceVolumesMM.PedPkDirVol);
                    WriteTable(writer, "PedBothDirVol", serviceVolumesMM.PedBothDirVol);
                    WriteTable(writer, "PedAADT", serviceVolumesMM.PedAADT);
                    string[] buses = new string[5];
                    for (int losIdx = 1; losIdx <= 5; losIdx++)
                        buses[losIdx - 1] = serviceVolumesMM.BusPkDirVol[losIdx].ToString(CultureInfo.InvariantCulture);
                    writer.WriteElementString("BusPkDirVol", string.Join(" ", buses));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// One element per public property with a setter; the sub-segment array is written by the
        /// caller. Values are written in the invariant culture.
        /// </summary>
        private static void WriteProperties(XmlWriter writer, string block, object data)
        {
            writer.WriteStartElement(block);
            foreach (PropertyInfo property in data.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanWrite && !property.PropertyType.IsArray)
                    writer.WriteElementString(property.Name, Convert.ToString(property.GetValue(data, null), CultureInfo.InvariantCulture));
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Elements naming no property are skipped, and properties with no element keep their
        /// value, so a block may be missing or partial.
        /// </summary>
        private static void ReadProperties(XmlElement block, object data)
        {
            if (block == null)
                return;
            foreach (XmlNode node in block.ChildNodes)
            {
                PropertyInfo property = data.GetType().GetProperty(node.Name, BindingFlags.Public | BindingFlags.Instance);
                if (node.NodeType != XmlNodeType.Element || property == null || !property.CanWrite || property.PropertyType.IsArray)
                    continue;
                Type type = property.PropertyType;
                object value = type.IsEnum ? Enum.Parse(type, node.InnerText)
                                           : Convert.ChangeType(node.InnerText, type, CultureInfo.InvariantCulture);
                property.SetValue(data, value, null);
            }
        }

        private static void WriteTable(XmlWriter writer, string name, int[,] table)
        {
            for (int g = 1; g <= 5; g++)
            {
                string[] row = new string[5];
                for (int losIdx = 1; losIdx <= 5; losIdx++)
                    row[losIdx - 1] = table[g, losIdx].ToString(CultureInfo.InvariantCulture);
                writer.WriteStartElement(name);
                writer.WriteAttributeString("Lanes", g.ToString(CultureInfo.InvariantCulture));
                writer.WriteString(string.Join(" ", row));
                writer.WriteEndElement();
            }
        }
    }
}
