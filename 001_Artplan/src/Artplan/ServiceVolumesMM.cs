/*
 * Holds the multimodal service-volume tables. There are integer grids for bicycle and pedestrian
 * peak-direction, both-direction and AADT volumes, a matching Found flag grid, and one-dimensional
 * bus peak-direction, daily and found arrays. The constructor sizes and fills every array from
 * ConstantTable entries, so a new instance is ready to use. Properties return the arrays
 * themselves, so LosCalculator2.ComputeServiceVolumes writes its results into them in place.
 */
namespace Artplan
{
    public class ServiceVolumesMM
    {
        /// <summary>
        /// Every grid in this class, _found included, has a first dimension of
        /// ConstantTable.GetInt(13) and a second of ConstantTable.GetInt(23).
        /// </summary>
        int[,] _bikePkDirVol;
        public int[,] BikePkDirVol
        {
            get { return _bikePkDirVol; }
            set { _bikePkDirVol = value; }
        }

        int[,] _bikeBothDirVol;
        public int[,] BikeBothDirVol
        {
            get { return _bikeBothDirVol; }
            set { _bikeBothDirVol = value; }
        }

        int[,] _bikeAADT;
        public int[,] BikeAADT
        {
            get { return _bikeAADT; }
            set { _bikeAADT = value; }
        }

        int[,] _pedPkDirVol;
        public int[,] PedPkDirVol
        {
            get { return _pedPkDirVol; }
            set { _pedPkDirVol = value; }
        }

        int[,] _pedBothDirVol;
        public int[,] PedBothDirVol
        {
            get { return _pedBothDirVol; }
            set { _pedBothDirVol = value; }
        }

        int[,] _pedAADT;
        public int[,] PedAADT
        {
            get { return _pedAADT; }
            set { _pedAADT = value; }
        }

        /// <summary>
        /// Bus arrays are one-dimensional, sized by ConstantTable.GetInt(23) and indexed by the
        /// level index A that ComputeServiceVolumes also uses for its thresholds.
        /// </summary>
        double[] _busPkDirVol;
        public double[] BusPkDirVol
        {
            get { return _busPkDirVol; }
            set { _busPkDirVol = value; }
        }

        double[] _busDaily;
        public double[] BusDaily
        {
            get { return _busDaily; }
            set { _busDaily = value; }
        }

        /// <summary>
        /// ComputeServiceVolumes raises this flag to end its search for a level, both when it finds
        /// a volume and when the trial volume runs out.
        /// </summary>
        bool[] _busSerVolFound;
        public bool[] BusSerVolFound
        {
            get { return _busSerVolFound; }
            set { _busSerVolFound = value; }
        }

        bool[,] _found;
        public bool[,] Found
        {
            get { return _found; }
            set { _found = value; }
        }
        /// <summary>
        /// The arrays must be allocated before the fill loops, because those loops index straight
        /// into them.
        /// </summary>
        public ServiceVolumesMM()
        {
            _bikePkDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _bikeBothDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _bikeAADT = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _pedPkDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _pedBothDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _pedAADT = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            _busPkDirVol = new double[ConstantTable.GetInt(23)];
            _busDaily = new double[ConstantTable.GetInt(23)];
            _busSerVolFound = new bool[ConstantTable.GetInt(23)];
            _found = new bool[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];

            // k and s run from GetInt(0) up to and including GetInt(15) and GetInt(13), stepping
            // by GetInt(0). Each visited cell of the bike, pedestrian and Found grids takes entry
            // 2, with Found made boolean by testing it against zero.
            for (int k = ConstantTable.GetInt(0); k <= ConstantTable.GetInt(15); k = k + ConstantTable.GetInt(0))
            {
                for (int s = ConstantTable.GetInt(0); s <= ConstantTable.GetInt(13); s = s + ConstantTable.GetInt(0))
                {
                    _bikePkDirVol[k, s] = ConstantTable.GetInt(2);
                    _bikeBothDirVol[k, s] = ConstantTable.GetInt(2);
                    _bikeAADT[k, s] = ConstantTable.GetInt(2);
                    _pedPkDirVol[k, s] = ConstantTable.GetInt(2);
                    _pedBothDirVol[k, s] = ConstantTable.GetInt(2);
                    _pedAADT[k, s] = ConstantTable.GetInt(2);
                    _found[k, s] = (ConstantTable.GetInt(2) != 0);
                }
            }

            // Bus slots are reset by the same kind of loop: volumes take GetDouble(0), and the
            // flag comes from a zero test on GetInt(2).
            for (int s = ConstantTable.GetInt(0); s <= ConstantTable.GetInt(13); s = s + ConstantTable.GetInt(0))
            {
                _busPkDirVol[s] = ConstantTable.GetDouble(0);
                _busDaily[s] = ConstantTable.GetDouble(0);
                _busSerVolFound[s] = (ConstantTable.GetInt(2) != 0);
            }
        }
    }
}
