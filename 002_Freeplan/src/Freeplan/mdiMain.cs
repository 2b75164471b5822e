using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Freeplan
{
    public class mdiMain : Form
    {
        static public bool CloseFormError = false;
        static public bool CellDataError = false;
        static public bool WriteResultsToXMLfile = false;
        public static mdiMain theMain;

        public mdiMain(ref ProjectData inProject, ref FreewayData inFreeway, ref List<SegmentData> inSegments, ref List<TollPlazaData> inTollPlazas, ref ServiceVolumes inVolumes)
        {
            theMain = this;
        }
    }
}
