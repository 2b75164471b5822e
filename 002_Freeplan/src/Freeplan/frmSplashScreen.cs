using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Freeplan
{
    public class frmSplashScreen : Form
    {
        public frmSplashScreen(ProjectData project, FreewayData freeway, List<SegmentData> segments, List<TollPlazaData> tollPlazas, ServiceVolumes volumes)
        {
        }
    }
}
