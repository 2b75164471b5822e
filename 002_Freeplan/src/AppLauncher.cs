/*
 * Builds one empty project, freeway, toll plaza list, service volumes and a segment list seeded
 * with a single basic segment. All of these go either to batch processing, when any command-line
 * argument is given, or to the splash screen form. ResetProjectData rebuilds the same starting
 * segment through ref parameters. WriteTempProjectFile serializes the current state to a temporary
 * .xff path and returns that path.
 */
using System;
using System.Collections.Generic;

static class AppLauncher
{
    [STAThread]
    static void Main(string[] CmdLineArgs)
    {
        Freeplan.ProjectData Project = new Freeplan.ProjectData();
        Freeplan.FreewayData Freeway = new Freeplan.FreewayData();
        List<Freeplan.SegmentData> Segments = new List<Freeplan.SegmentData>();
        List<Freeplan.TollPlazaData> TollPlaza = new List<Freeplan.TollPlazaData>();
        Freeplan.ServiceVolumes Volume = new Freeplan.ServiceVolumes();

        // ---Basic freeway segments---
        Freeplan.SegmentData Segment = new Freeplan.SegmentData(Freeplan.SegmentType.Basic, Freeplan.AreaType.LargeUrbanized);
        // Slot 0 of each ramp and queue array is filled before the segment is added, the same
        // seeding ResetProjectData uses.
        Segment.OnRamp[0] = new Freeplan.RampData();
        Segment.OffRamp[0] = new Freeplan.RampData();
        Segment.BackOfQue[0] = new Freeplan.RampQueueOutput();

        Segments.Add(Segment);

        // Both WinForms settings run before any form exists; SetCompatibleTextRenderingDefault
        // throws once a window has been created. They also run in batch mode.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        if (CmdLineArgs.Length > 0)
            Freeplan.Batch.Processing(CmdLineArgs, Project, Freeway, Segments, TollPlaza,  Volume);
        else
        {
            System.Windows.Forms.Application.Run(new Freeplan.frmSplashScreen(Project, Freeway, Segments, TollPlaza, Volume));
        }
    }

    public static void ResetProjectData(  ref Freeplan.ProjectData Project, ref Freeplan.FreewayData Freeway, ref List<Freeplan.SegmentData> Segments)
    {
        Project = new Freeplan.ProjectData();

        Freeway = new Freeplan.FreewayData();

        // Clear empties the list object the caller passed in, so any other holder of that same
        // list also sees it empty before the ref variable is pointed at a new list.
        Segments.Clear();
        
        Segments = new List<Freeplan.SegmentData>();
        // Area comes from the freshly created FreewayData, whereas Main fixes LargeUrbanized.
        Freeplan.SegmentData Segment = new Freeplan.SegmentData(Freeplan.SegmentType.Basic, Freeway.Area);
        Segment.OnRamp[0] = new Freeplan.RampData();
        Segment.OffRamp[0] = new Freeplan.RampData();
        Segment.BackOfQue[0] = new Freeplan.RampQueueOutput();

        Segments.Add(Segment);
    }

    // Saves curret project data to a temp file, and returns its path.
    internal static string WriteTempProjectFile(Freeplan.ProjectData Project, Freeplan.FreewayData Freeway, List<Freeplan.SegmentData> Segments, Freeplan.ServiceVolumes Volume)
    {
        // GetTempFileName gives a unique .tmp path; swapping the extension yields the .xff name
        // handed to WriteProject.
        string Path = System.IO.Path.GetTempFileName().Replace(".tmp", ".xff");
        ProjectFileIO f = new ProjectFileIO();
        f.WriteProject(Path, false, Project, Freeway, Segments, Volume);
        return Path;
    }
}
