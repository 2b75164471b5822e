/*
 * Dispatches the program's command-line start: the first argument's extension and an optional
 * second argument choose between processing a list of projects without a window, opening one
 * project in the main window, or computing and saving one project's results without showing a
 * window. Each windowless run follows the same order of read, service volumes, results, then
 * write. State is shared through the passed-in data objects and the static ProjectData.FileName
 * and mdiMain.WriteResultsToXMLfile.
 */
using System.Windows.Forms;

namespace Freeplan
{
    public static class Batch
    {
        public static void Processing(string[] Args, ProjectData Project, FreewayData Fwy, System.Collections.Generic.List<SegmentData> Seg, System.Collections.Generic.List<TollPlazaData> TollPlazas, ServiceVolumes SerVol)
        {
            string option = "";
            // The extension is the last three characters, compared case-sensitively, so "list.TXT"
            // matches no branch; a first argument shorter than three characters throws.
            string extension = Args[0].Substring(Args[0].Length - 3, 3);
            if (Args.Length > 1)
                option = Args[1];

            if (extension == "txt")
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(Args[0]);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Every line other than the header is a project path processed in full; the
                    // reset afterwards keeps one project's data from carrying into the next.
                    if (line != "FREEPLAN_Batch")
                    {
                        ProjectData.FileName = line;
                        mdiMain.WriteResultsToXMLfile = true;
                        ProjectFileIO fileIO = new ProjectFileIO();
                        fileIO.ReadProject(ProjectData.FileName, ref Project, ref Fwy, ref Seg);
                        ServiceVolumes.ServiceVolumeCalcs(Project, Fwy, Seg, TollPlazas, ref SerVol);
                        Calculations.CalcResults(2, Fwy.DDHV, ref Project, ref Fwy, ref Seg);
                        fileIO.WriteProject(ProjectData.FileName, false, Project, Fwy, Seg, SerVol);
                        AppLauncher.ResetProjectData(ref Project, ref Fwy, ref Seg);
                    }
                }
                reader.Close();
                Application.Exit();
                return;
            }

            // A project file (.xfp, as the program saves it, or .xap) with no option opens the
            // project in the main window.
            if ((extension == "xap" || extension == "xfp") && option == "")
            {
                ProjectData.FileName = Args[0];
                ProjectFileIO fileIO = new ProjectFileIO();
                fileIO.ReadProject(ProjectData.FileName, ref Project, ref Fwy, ref Seg);
                Application.Run(new mdiMain(ref Project, ref Fwy, ref Seg, ref TollPlazas, ref SerVol));
                return;
            }

            // Any other option with a project file, or any other extension, matches no branch and
            // the method returns without doing anything.
            if ((extension == "xap" || extension == "xfp") && option == "/R")
            {
                mdiMain.WriteResultsToXMLfile = true;
                ProjectData.FileName = Args[0];
                ProjectFileIO fileIO = new ProjectFileIO();
                fileIO.ReadProject(ProjectData.FileName, ref Project, ref Fwy, ref Seg);
                ServiceVolumes.ServiceVolumeCalcs(Project, Fwy, Seg, TollPlazas, ref SerVol);
                Calculations.CalcResults(2, Fwy.DDHV, ref Project, ref Fwy, ref Seg);
                fileIO.WriteProject(ProjectData.FileName, false, Project, Fwy, Seg, SerVol);
                Application.Exit();
            }
        }
    }
}
