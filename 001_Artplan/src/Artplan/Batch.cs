/*
 * Runs the program from its command-line arguments, choosing a path by the last three characters
 * of the first argument. A "txt" list names project files that are each read, computed and saved
 * without showing the main window. An "xap" file given alone is read and opened in the main
 * window. An "xap" file given with "/R" is computed and saved, and then the application exits.
 * Each computing path keeps the same order: read parameters, get LOS boundaries, compute service
 * volumes by mode, compute results, then save.
 */
using System.Xml.XPath;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;

namespace Artplan
{
    public static class Batch
    {
        /// <summary>
        /// Args must hold at least one element at least three characters long, since the extension
        /// is cut out with Substring; for example "plan.xap" gives "xap". Any other extension, or
        /// "xap" with a second argument other than "/R", matches no branch and nothing happens.
        /// </summary>
        public static void Processing(string[] Args)
        {
            ProjectData pd = new ProjectData();
            // Sized as the splash screen sizes it: every later step reads arD[0], and the project
            // properties screen of an opened file also writes the opposite direction into arD[1].
            ArterialData[] arD = new ArterialData[ConstantTable.GetInt(1)];
            for (int i = 0; i < arD.Length; i++)
            {
                arD[i] = new ArterialData();
            }
            List<IntersectionData> IntersectionInputData = new List<IntersectionData>();
            List<SegmentData> SegmentInputData = new List<SegmentData>();
            List<SegmentDataMM> SegmentInputDataMM = new List<SegmentDataMM>();
            ServiceVolumes serviceVolumes = new ServiceVolumes();
            ServiceVolumesMM serviceVolumesMM = new ServiceVolumesMM();

            int nFiles = 0;
            string ext = "";
            string arg2 = Args[0].Substring(Args[0].Length - 3, 3);
            // The second argument is compared exactly, so "/r" does not select the results path.
            if (Args.Length > 1) { ext = Args[1]; }
            StreamReader sr;
            string line;
            if (arg2 == "txt")
            {
                sr = new StreamReader(Args[0]);
                // Lines equal to "ARTPLAN_Batch" are skipped, and every other line, a blank one
                // included, is used as a project file path.
                while ((line = sr.ReadLine()) != null)    //read files in one by one
                {
                    if (line != "ARTPLAN_Batch")
                    {           //not ARTPLAN_Batch
                        // The static FileName is overwritten for each entry, so after the loop it
                        // holds the last path read.
                        ProjectData.FileName = line;            //store file name
                        nFiles++;
                        mdiMain.WriteResultsToXMLfile = (1 == 1);
                        ProjectFileReader rxml = new ProjectFileReader();
                        rxml.ReadParameters(ProjectData.FileName, ref pd, ref arD, ref IntersectionInputData,
                            ref SegmentInputData, ref SegmentInputDataMM);
                        // serviceVolumesMM is made fresh for each entry, so multimodal values from
                        // an earlier file are not saved with a later one. serviceVolumes, by
                        // contrast, is one object shared by every file in the list.
                        serviceVolumesMM = new ServiceVolumesMM();
                        // Boundaries are fetched only after ReadParameters has filled arD[0],
                        // because the area and class of that first direction choose them.
                        ParmRanges.GetLOSBoundaries(arD[0].Area, arD[0].Class);          //get LOS boundaries
                        // StartOver mode takes the signal-only service volume path in place of the
                        // automobile and multimodal ones.
                        if (pd.Mode != ModeType.StartOver)
                        {
                            Calculations.ServiceVolsAuto(pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, ref serviceVolumes);       //get service volumes
                            // Multimodal service volumes are computed only in this mode; otherwise
                            // the empty serviceVolumesMM made for this file is saved.
                            if (pd.Mode == ModeType.Multimodal)
                            {
                                BicycleCalculations.CalcMMServiceVols(pd, IntersectionInputData, SegmentInputData, SegmentInputDataMM, arD, ref serviceVolumesMM);
                                LosCalculator3.FillPedestrianVolumes(pd, IntersectionInputData, SegmentInputData, SegmentInputDataMM, arD, ref serviceVolumesMM);
                                LosCalculator.ComputeBusServiceVolumes(pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, ref serviceVolumesMM);
                            }
                        }
                        else { Calculations.ServiceVolsSignalOnly(pd, arD, IntersectionInputData, SegmentInputData, ref serviceVolumes); }//signalmode
                        // Results are computed after the service volumes and before SaveResults,
                        // which writes both to the project file.
                        Calculations.CalcResults(ref pd, ref arD, ref IntersectionInputData, ref SegmentInputData, ref SegmentInputDataMM);
                        rxml.SaveResults(ProjectData.FileName, false, pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, serviceVolumes, serviceVolumesMM);
                        DataInitializer.WriteResults(ref pd, ref arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM);
                    }
                }
                sr.Close();
                // Exit is called once, after the whole list has been processed and the reader has
                // been closed.
                Application.Exit();
            }
            else if (arg2 == "xap" && ext == "")    //artplan file without /R
            {
                ProjectData.FileName = Args[0];
                ProjectFileReader rxml = new ProjectFileReader();
                rxml.ReadParameters(ProjectData.FileName, ref pd, ref arD, ref IntersectionInputData,
                    ref SegmentInputData, ref SegmentInputDataMM);
                // Application.Run blocks until the main window closes. The input collections are
                // passed by reference, and the service volumes passed here have not been computed.
                Application.Run(new mdiMain(ref pd, ref arD, ref IntersectionInputData, ref SegmentInputData,
                ref SegmentInputDataMM, serviceVolumes, serviceVolumesMM));
            }
            else if (arg2 == "xap" && ext == "/R")  //artplan file with /R -ie write results to XML file
            {
                // This branch takes the same steps as one list entry, except that
                // DataInitializer.WriteResults is not called.
                mdiMain.WriteResultsToXMLfile = (1 == 1);
                ProjectData.FileName = Args[0];
                ProjectFileReader rxml = new ProjectFileReader();
                rxml.ReadParameters(ProjectData.FileName, ref pd, ref arD, ref IntersectionInputData,
                    ref SegmentInputData, ref SegmentInputDataMM);
                ParmRanges.GetLOSBoundaries(arD[0].Area, arD[0].Class);          //get LOS boundaries
                if (pd.Mode != ModeType.StartOver)
                {
                    Calculations.ServiceVolsAuto(pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, ref serviceVolumes);     //get service volumes
                    if (pd.Mode == ModeType.Multimodal)
                    {
                        BicycleCalculations.CalcMMServiceVols(pd, IntersectionInputData, SegmentInputData, SegmentInputDataMM, arD, ref serviceVolumesMM);
                        LosCalculator3.FillPedestrianVolumes(pd, IntersectionInputData, SegmentInputData, SegmentInputDataMM, arD, ref serviceVolumesMM);
                        LosCalculator.ComputeBusServiceVolumes(pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, ref serviceVolumesMM);
                    }
                }
                else { Calculations.ServiceVolsSignalOnly(pd, arD, IntersectionInputData, SegmentInputData, ref serviceVolumes); }//signalmode
                Calculations.CalcResults(ref pd, ref arD, ref IntersectionInputData, ref SegmentInputData, ref SegmentInputDataMM);
                rxml.SaveResults(ProjectData.FileName, false, pd, arD, IntersectionInputData, SegmentInputData, SegmentInputDataMM, serviceVolumes, serviceVolumesMM);
                Application.Exit();
            }
        }
    }
}
