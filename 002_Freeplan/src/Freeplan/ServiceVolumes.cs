using System.Windows.Forms;
using System.Collections.Generic;

namespace Freeplan
{
	/// <summary>
	/// Summary description for ServiceVolumes.
	/// </summary>
	public class ServiceVolumes
	{
        /// <summary>
        /// The arrays are indexed [area type, LOS]. A value of -3 in PkDir marks a result that
        /// matches the level below.
        /// </summary>
        private int[,] PkDir = new int[7, 7];
        private int[,] BothDir = new int[7, 7];
        private int[,] AADTvol = new int[7, 7];
		private bool[,] IsFound = new bool[7,7];				// indicates demand service volume already found

        public ServiceVolumes()
        {
            // This clears rows 2 to 6 only. New int and bool arrays already start as zero and
            // false.
            for (int j = 2; j <= 6; ++j)				// loop for LOS
            {
                for (int i = 1; i <= 6; ++i)				// loop for MaxFields
                {
                    PkDir[j, i] = 0;
                    BothDir[j, i] = 0;
                    AADTvol[j, i] = 0;
                    IsFound[j, i] = false;
                }							// next i, (MaxFields)
            }							// next j (LOS)
        }



        public int[,] PkDirVol
        { 
            get { return PkDir; }
            set { PkDir = value; }
        }
        public int[,] BothDirVol
        {
            get { return BothDir; }
            set { BothDir = value; }
        }
        public int[,] AADT
        {
            get { return AADTvol; }
            set { AADTvol = value; }
        }
        public bool[,] Found
        {
            get { return IsFound; }
            set { IsFound = value; }
        }

		#region Service Volume Calculations

		// method  ServiceVolumeCalcs
		// 
		// This method evaluates the maximum directional service
		// volume test.
		// Service volumes by LOS are computed by finding the flow in veh/hr at
		// which the density D just exceeds the LOS maximum.  This is found by
		// iterative evaluation of the segment equations, increasing the volume
		// in steps of 10 to 200 veh/hr, and narrowing the step when the LOS
		// maximum is passed.
		// Directional service volumes are rounded to a multiple of 10, AADT to a
		// multiple of 100.  Directional volumes are divided by Dfactor to get
		// total traffic flow, and by Dfactor * K to get AADT.
		//
        public static void ServiceVolumeCalcs(
            ProjectData Project,
			FreewayData Fwy, List<SegmentData> Seg, List<TollPlazaData> TollPlazas, ref ServiceVolumes SerVol)
		{
			int Volume, Minstep = 0;
			int[] LOSdensity;
			
			if (Fwy.Area == AreaType.Rural)
			{
				// These are density limits for LOS A to E. Index j-1 gives the limit for LOS level
				// j.
				LOSdensity = new int[5] {6, 14, 22, 29, 39};
			}
			else
			{
				LOSdensity = new int[5] {10, 17, 24, 31, 39};
			}
			
			Calculations.SerVolCalcs = true;
			
			// Row and column 0 of each array stay unused, and rows and columns run from 1 to 5
			// here. The arrays are 7 by 7, so indices up to 6 fit.
			for (int AreaTyp=1; AreaTyp<=5; AreaTyp++)				// loop for urban, rural, and special area types
			{
				Fwy.OverCap = false;						// initialize the OverCap flag
				// Volume restarts at 1000 veh/hr for each area type. Minstep carries over from the
				// previous area type's last LOS level.
				Volume = 1000;								// assume initial Volume of 1000 veh/hr
				
				for (int j=1; j<=5; j++)						// loop for LOS
				{
					// Iterate on capacity.
					SerVol.PkDirVol[AreaTyp, j] = 0;				// initialize before iteration
					SerVol.BothDirVol[AreaTyp, j] = 0;				// initialize before iteration
					SerVol.AADT[AreaTyp, j] = 0;					// initialize before iteration
					SerVol.Found[AreaTyp, j] = false;			// initialize before iteration
					do
					{
                        // CalcResults gets AreaTyp + 1, so the area-type codes passed run from 2
                        // to 6, not from 1 to 5.
                        Calculations.CalcResults(AreaTyp + 1, Volume, ref Project, ref Fwy, ref Seg);
						if (Fwy.Density > LOSdensity[j-1])	
						{
							// This backs the volume off to halfway across the last step. For
							// example, at 2400 with Minstep 200 it becomes 2300. It is the first
							// step that passes the density limit.
							Volume = Volume - Minstep + Minstep/2;					// narrow interval by half
							// Integer division truncates before the 0.5 is added, so this rounds
							// down to a multiple of 10: 2347 gives 2340.
							SerVol.PkDirVol[AreaTyp, j] = System.Convert.ToInt32(Volume/10 + 0.5)*10;
							if (Fwy.Kfactor != 0)
							{
								// Dfactor takes part in this integer division, so the truncation
								// depends on its type. AADT is treated the same way to the nearest
								// lower multiple of 100.
								SerVol.BothDirVol[AreaTyp, j] = System.Convert.ToInt32(Volume/Fwy.Dfactor/10 + 0.5)*10;
								SerVol.AADT[AreaTyp, j] = System.Convert.ToInt32(Volume/(Fwy.Dfactor*Fwy.Kfactor)/100 + 0.5)*100;
							}
							// When j is 1, this compares with column 0, which no loop here writes.
							// A value equal to the LOS level below it is marked -3.
							if (SerVol.PkDirVol[AreaTyp,j] == SerVol.PkDirVol[AreaTyp,j-1])			// check for too small of an increment
							{
								SerVol.PkDirVol[AreaTyp, j]= -3;
							}
							SerVol.Found[AreaTyp, j] = true;
							// LOS levels up to 3 restart the next level's search with 200 veh/hr
							// steps, and levels 4 and 5 use 10 veh/hr steps. Volume is not reset
							// between levels, so each level starts from the last result.
							if (j <= 3)
							{
								Minstep = 200;
							}
							else
							{
								Minstep = 10;
							}
						}
						else if (Fwy.OverCap)
						{
							SerVol.PkDirVol[AreaTyp, j] = System.Convert.ToInt32(Volume/10 + 0.5)*10;
							SerVol.Found[AreaTyp, j] = true;
							if (Fwy.Kfactor != 0)
							{
								SerVol.BothDirVol[AreaTyp, j] = System.Convert.ToInt32(Volume/Fwy.Dfactor/10 + 0.5)*10;
								SerVol.AADT[AreaTyp, j] = System.Convert.ToInt32(Volume/(Fwy.Dfactor*Fwy.Kfactor)/100 + 0.5)*100;
							}
							if (SerVol.PkDirVol[AreaTyp,j] == SerVol.PkDirVol[AreaTyp,j-1])			// check for too small of an increment
							{
								SerVol.PkDirVol[AreaTyp, j]= -3;
							}
							SerVol.Found[AreaTyp, j] = true;
						}
						else if (j >= 4)
						{
							Minstep = 10;
						}
						else if (LOSdensity[j-1] - Fwy.Density > 2)
						{
							Minstep = 100;
						}
						else
						{
							Minstep = 50;
						}
						Volume += Minstep;							// increment the volume
					} while (!SerVol.Found[AreaTyp, j]);
				}											// next j, (LOS)
			}											// next AreaTyp
			Calculations.SerVolCalcs = false;
			
		}						// end of ServiceVolumeCalcs()
		
		#endregion

	}
}
