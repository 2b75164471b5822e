using System;

namespace Artplan
{
    /// <summary>
    /// Project header details for one analysis: the analysis choices and the user's file notes.
    /// The arterial itself is described by ArterialData.
    /// </summary>
    public class ProjectData
    {
        private ModeType mode;
        private DirectionType analysis;
        private StudyPeriod period;
        private FFSoption ffsCalc;
        private string analName;
        private DateTime analDate;
        private string agency;
        private string userNotes;

        /// <summary>
        /// These are static, so each new ProjectData resets the file location shared by every
        /// instance.
        /// </summary>
        public static string FilePath;
        public static string FileName;

        public ProjectData()
        {
            mode = ModeType.Auto;
            analysis = DirectionType.PeakDirectionOnly;
            period = StudyPeriod.Standard;
            // The free-flow speed entered on the segment screen is used as it stands.
            ffsCalc = FFSoption.UseSpeedLimitAsFFS;

            // New projects start in the user's Personal (Documents) folder as untitled.xap.
            FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            FileName = "untitled.xap";

            analName = "";
            analDate = DateTime.Now;
            agency = "";
            userNotes = "";
        }

        public ModeType Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public DirectionType Analysis
        {
            get { return analysis; }
            set { analysis = value; }
        }

        public StudyPeriod Period
        {
            get { return period; }
            set { period = value; }
        }

        public FFSoption FFScalc
        {
            get { return ffsCalc; }
            set { ffsCalc = value; }
        }

        public string AnalName
        {
            get { return analName; }
            set { analName = value; }
        }

        public DateTime AnalDate
        {
            get { return analDate; }
            set { analDate = value; }
        }

        public string Agency
        {
            get { return agency; }
            set { agency = value; }
        }

        public string UserNotes
        {
            get { return userNotes; }
            set { userNotes = value; }
        }
    }
}
