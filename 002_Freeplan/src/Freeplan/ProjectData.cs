/*
 * Keeps one project's header details (analysis date, analyst name, agency, notes and study period)
 * behind plain get/set properties. OversaturatedOutput is a bare holder of queue distances, speeds
 * and a flag. File path and name are static, so they belong to the program rather than to any one
 * ProjectData.
 */
using System;

namespace Freeplan
{
    public class ProjectData
    {
        public static string FilePath;  // Path where the project file is saved
        public static string FileName;  // Name of the project file

        private DateTime _analDate;
        private string _analName;
        private string _agency;
        private string _notes;
        private StudyPeriod _period;

        #region Properties

        public DateTime AnalDate
        {
            get { return _analDate; }
            set { _analDate = value; }
        }

        public string AnalName
        {
            get { return _analName; }
            set { _analName = value; }
        }

        public string Agency
        {
            get { return _agency; }
            set { _agency = value; }
        }

        public string UserNotes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public StudyPeriod Period
        {
            get { return _period; }
            set { _period = value; }
        }
        #endregion

        public ProjectData()
        {
            // Because these are statics, each new instance resets the shared path and name to the
            // Personal folder and "untitled.xfp" for all code.
            ProjectData.FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ProjectData.FileName = "untitled.xfp";
            _analName = "";
            _agency = "";
            // The analysis date is stamped with the moment of construction.
            _analDate = DateTime.Now;
            _notes = "";
            _period = StudyPeriod.StandardK;
        }
    }

    public class OversaturatedOutput
    {
        public double distance15;
        public double distance30;
        public double distance60;
        public double queueSpeed;
        public double growthSpeed;
        public bool oversaturated;
    }
}
