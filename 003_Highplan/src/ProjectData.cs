/*
 * Holds the descriptive and setup values for one highway analysis project, fills them with
 * defaults in the constructor, and then reads and writes them through plain properties. The file
 * location fields are static, so every instance shares them instead of each project having its
 * own.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace  Highplan
{
    public class ProjectData
    {
        string hwyName;
        string from;
        string to;
        AreaType area;
        int hwyClass;
        TravelDirection dir;
        AnalysisType analType;
        StudyPeriod period;

        /// <summary>
        /// Because these are static, constructing any new ProjectData resets the path and name for
        /// all code that reads them.
        /// </summary>
        public static string FilePath;
        public static string FileName;

        DateTime analDate;
        string analName;
        string agency;
        string userNotes;

        bool passLaneConstraint;
        
        public ProjectData()
        {
            hwyName = "";
            from = "";
            to = "";
            dir = TravelDirection.Northbound;

            area = ParmRanges.AreaTypeDefault;
            // The class is derived from the default area, so it must be set after the area. A
            // later change to Area does not update Class on its own.
            hwyClass = SetHighwayClass(area);
            analType = ParmRanges.AnalTypeDefault;
            period = StudyPeriod.StandardK;

            // The file location starts in the user's personal documents folder with a placeholder
            // file name.
            FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            FileName = "untitled.xhp";

            analName = "";        
            agency = "";      
            analDate = DateTime.Now;       
            userNotes = "";
            period = StudyPeriod.StandardK;
            passLaneConstraint = true;

        }

        public string HwyName
        {
            get { return hwyName; }
            set { hwyName = value; }
        }
        public string From
        {
            get { return from; }
            set { from = value; }
        }

        public string To
        {
            get { return to; }
            set { to = value; }
        }

        public TravelDirection Dir
        {
            get { return dir; }
            set { dir = value; }
        }

        public AreaType Area
        {
            get { return area; }
            set { area = value; }
        }

        public int Class
        {
            get { return hwyClass; }
            set { hwyClass = value; }
        }

        public AnalysisType AnalType
        {
            get { return analType; }
            set { analType = value; }
        }
        public StudyPeriod Period
        {
            get { return period; }
            set { period = value; }
        }
        public DateTime AnalDate
        {
            get { return analDate; }
            set { analDate = value; }
        }

        public string AnalName
        {
            get { return analName; }
            set { analName = value; }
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

        public bool PassLaneConstraint
        {
            get { return passLaneConstraint; }
            set { passLaneConstraint = value; }
        }

        /// <summary>
        /// Maps the area type to a class number: RuralUndeveloped gives 1 and every other area
        /// gives 3. The value is only returned, not stored; the constructor is what assigns it to
        /// the class field.
        /// </summary>
        public int SetHighwayClass(AreaType area)
        {
            if (area == AreaType.RuralUndeveloped)
                return 1;
            else
                return 3;
        }




    }





}
