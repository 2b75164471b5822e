/*
 * Keeps four parallel two-dimensional tables, for peak-direction volume, both-direction volume,
 * AADT and a found flag, so that one index pair addresses matching cells in each. The constructor
 * sizes and fills them from ConstantTable values, and the properties expose the arrays themselves.
 */
using System.Windows.Forms;
namespace Artplan
{
    public class ServiceVolumes
    {
        #region "Arrays"


        private int[,] m_PkDirVol;
        private int[,] m_BothDirVol;
        private int[,] m_AADT;
        private bool[,] m_Found;


        public ServiceVolumes()
        {
            // All four arrays take the same two dimensions from the constant table.
            m_PkDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            m_BothDirVol = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            m_AADT = new int[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            m_Found = new bool[ConstantTable.GetInt(13), ConstantTable.GetInt(23)];
            for (int i = ConstantTable.GetInt(0); i <= ConstantTable.GetInt(15); i += ConstantTable.GetInt(0))
            {
                for (int j = ConstantTable.GetInt(0); j <= ConstantTable.GetInt(13); j += ConstantTable.GetInt(0))
                {
                    m_PkDirVol[i, j] = ConstantTable.GetInt(2);
                    m_BothDirVol[i, j] = ConstantTable.GetInt(2);
                    m_AADT[i, j] = ConstantTable.GetInt(2);
                    // Found starts from the same constant as the volume cells, read as true when
                    // that constant is nonzero.
                    m_Found[i, j] = ConstantTable.GetInt(2) != 0;
                }
            }
        }

        #endregion

        /// <summary>
        /// The getter returns the live array, so caller writes change this object; the setter
        /// replaces it without checking its size against the other three.
        /// </summary>
        public int[,] PkDirVol {
            get { return m_PkDirVol; }
            set { m_PkDirVol = value; }
        }

        public int[,] BothDirVol {
            get { return m_BothDirVol; }
            set { m_BothDirVol = value; }
        }

        public int[,] AADT {
            get { return m_AADT; }
            set { m_AADT = value; }
        }

        public bool[,] Found {
            get { return m_Found; }
            set { m_Found = value; }
        }
    } //class
} //namespace
