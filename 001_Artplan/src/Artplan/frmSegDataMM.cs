/*
 * Edits per-segment multimodal inputs (lane width, pavement, bike lane, side path, sidewalk, bus)
 * in a grid with one row per segment, where grid row r maps to segment r + 1 of the shared segment
 * list. The constructor can reset segments to area defaults, then loads them into the grid. While
 * the user edits, CellValidating rejects bad numbers and raises mdiMain.CellDataError, and
 * CellValidated writes each accepted cell straight into its segment. Checkbox clicks lock, unlock
 * and seed the dependent separation cells, and a right-click Fill Down copies one cell's value
 * down the rows below. On closing, the whole grid is read back into the segments, and the close is
 * cancelled if that fails or an error flag is still set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Artplan
{
    /// <summary>
    /// Only references to the caller's summary array and intersection and segment lists are kept,
    /// so every write to _SegDataMM changes the caller's segment objects directly. The static
    /// fields are shared by every instance of this form.
    /// </summary>
    public class frmSegDataMM : Form
    {
        #region Read-Only Member Variables

        // Column indices:
        private const int SegmentNameIndex = 0;
        /// <summary>
        /// Each index must match the column's position in the AddRange call in InitializeComponent.
        /// Much of the form uses the same numbers as literals (for example Cells[6] for side path
        /// separation), so moving a column means changing both.
        /// </summary>
        private const int LaneWidthIndex = 1;
        private const int NumLaneWidthIndex = 2;
        private const int PaveCondIndex = 3;
        private const int BikeLaneIndex = 4;
        private const int SidePathIndex = 5;
        private const int SidePathSepIndex = 6;
        private const int SidewalkIndex = 7;
        private const int SidewalkSepIndex = 8;
        private const int SidewalkBarrIndex = 9;
        private const int BusStopObstacleIndex = 10;
        private const int BusFreqIndex = 11;
        private const int BusServiceSpanIndex = 12;
        private const int PassLoadFactorIndex = 13;
        private const int AmenitiesIndex = 14;
        private const int BusStopTypeIndex = 15;

        #endregion

        #region Member Variables

        //Copy of input struct and class containing header and segment information
        private ArterialData[] _SummaryArr;
        /// <summary>
        /// Indexed like the segments: segment i lies between intersections i and i + 1, so the list
        /// needs at least TotalSegs + 2 entries for the row titles.
        /// </summary>
        private List<IntersectionData> _IntData = null;
        /// <summary>
        /// Segment i sits at index i and is shown in grid row i - 1. Index 0 is never read or
        /// written by this form.
        /// </summary>
        private List<SegmentDataMM> _SegDataMM = null;

        //Flag to track whether or not data has been changed
        public static UtilDirtyFormTracker.TrackInputChanges InputChangesTracker;
		
		//flags to control form behavior
        public static bool IsOpen = false;

		
        //Static variable to check whether the form data saved successfully
        public static bool SaveFormDataSuccess = false;

		
		//values of cells used for paste and fill functions
        public static double CellValueNumeric;
        /// <summary>
        /// Set by a right click and read by FillDown_Click. Text columns (the drop-downs and side
        /// path separation) fill CellValueString, and every other column fills CellValueNumeric, so
        /// only one of the pair is fresh after each click.
        /// </summary>
        public static string CellValueString;

        //location of cell clicked by user.
        public int _TableRow;
        /// <summary>
        /// Grid row and column of the last right click; FillDown_Click starts filling at _TableRow
        /// itself. Both are stored even for header clicks, where the index is -1.
        /// </summary>
        public int _TableColumn;
        #endregion

        #region Class Constructor

        /// <summary>
        /// Function accepts a copy of arterial data
        /// </summary>
        /// <param name="arrData"></param>
        public frmSegDataMM(ArterialData[] arrData, List<IntersectionData> intData, List<SegmentDataMM> segData)
        {
            //Initialize windows form components
            InitializeComponent();

            // Only references are stored, so grid edits go into the same list and array objects
            // the caller passed in.
            _IntData = intData;
            _SummaryArr = arrData;
            _SegDataMM = segData;

            // CellValidating is attached only here, so the range checks depend on this constructor
            // having run.
            dgvSegDataMM.CellValidating += new DataGridViewCellValidatingEventHandler(dgvSegDataMM_CellValidating);
            // InitializeComponent also attaches this handler to CellEndEdit, so it runs twice per
            // finished edit, both times writing the same cleared state.
            dgvSegDataMM.CellEndEdit += new DataGridViewCellEventHandler(dgvSegDataMM_CellEndEdit_ClearError);
            // The handler has an empty body, so this hook changes no formatting.
            dgvSegDataMM.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvSegDataMM_CellFormatting_ChangeColor);

            //Set format of Data grid view
            formatDataGridView();
            
            // Track changes to input data
            InputChangesTracker = new UtilDirtyFormTracker.TrackInputChanges(this);

            //Reset default values if a new file is started
            if (mdiMain.ResetSegMMDefaults)
            {
                // Resetting must happen before showSavedMMData so that the grid shows the
                // defaults. Each of segments 1 to TotalSegs gets defaults for the area stored in
                // the first summary entry.
                for (int i = 1; i <= _SummaryArr[0].TotalSegs; i++)
                {
                    _SegDataMM[i].SetDefaultValues(_SummaryArr[0].Area);
                }
                // Clearing the flag means that reopening this form later keeps the user's edits
                // instead of resetting them again.
                mdiMain.ResetSegMMDefaults = false;
            }  

            //Display data in input data in datagridview
            showSavedMMData();

			//Update form flag
            IsOpen = true;

            //Turn of the function of writing input data tp XML file for output data 
            //viewer upon save from the multimodule form. The user will be prompted and 
            //given the opportunity to select this option when the form closes.
            mdiMain.WriteResultsToXMLfile = false;
            // Cleared here, and set again by frmSegDataMM_FormClosing when a close has to be
            // refused.
            mdiMain.CloseFormError = false;

        }

        #endregion
        
        #region Datagridview Control

        /// <summary>
        /// Function sets the header colors of the data grid view
        /// </summary>
        private void formatDataGridView()
        {
            //Set blue for default
            dgvSegDataMM.Columns[4].HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
            // Columns 4, 7 and 11 are the bike lane, sidewalk and bus frequency headers. Header
            // colors only show because EnableHeadersVisualStyles is false in InitializeComponent.
            dgvSegDataMM.Columns[7].HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
            dgvSegDataMM.Columns[11].HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
        }
        #endregion

        /// <summary>
        /// Function maximizes window state of form
        /// </summary>
        private void frmSegDataMM_Load(object sender, EventArgs e)
        {
            // Runs on the Load event, after the constructor has already filled the grid.
            WindowState = FormWindowState.Maximized;
        }
       
        #region Load Saved Data

        /// <summary>
        /// Function populates datagrid view with all saved data
        /// </summary>
        private bool showSavedMMData()
        {
            // With no segment list, or no intersections, there is nothing to show, so a single
            // blank row is added instead.
            if (_SegDataMM == null || _SummaryArr[0].TotalInts == 0)
            {
                dgvSegDataMM.Rows.Add(1);
                // The constructor does not use this result.
                return false;
            }

            // An index past the end of either list, or any other exception while filling, is
            // caught and reported once. Rows filled before it keep their values.
            try
            {
                // Adds every row up front so that row i - 1 exists for each segment i. Cells not
                // set below stay empty.
                this.dgvSegDataMM.Rows.Add(_SummaryArr[0].TotalSegs);

                for (int i = 1; i <= _SummaryArr[0].TotalSegs; i++)
                {

                    StringBuilder s = new StringBuilder();

                    // The row title joins the cross streets at both ends of the segment. For
                    // example, segment 2 between cross streets Oak and Elm shows "Oak-Elm".
                    s.Append(_IntData[i].CrossStreetName);
                    s.Append("-");
                    s.Append(_IntData[(i + 1)].CrossStreetName);

                    // Display segment title in datagridview
                    this.dgvSegDataMM.Rows[i - 1].Cells[0].Value = s.ToString();

                    // Display lane widths in datagridview
                    if ((int)_SegDataMM[i].OutsideLaneWidth == (int)OutLaneWidth.Narrow)
                    {
                        // Only the three named widths map to labels. Any other stored value,
                        // including Custom, shows "Custom" with its numeric width in column 2, and
                        // column 2 stays empty for the named widths.
                        dgvSegDataMM.Rows[i - 1].Cells[1].Value = "Narrow";
                    }
                    else if ((int)_SegDataMM[i].OutsideLaneWidth == (int)OutLaneWidth.Typical)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[1].Value = "Typical";
                    }
                    else if ((int)_SegDataMM[i].OutsideLaneWidth == (int)OutLaneWidth.Wide)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[1].Value = "Wide";
                    }
                    else
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[1].Value = "Custom";
                        // The numeric width is shown only for Custom, matching fillUnsavedMMData,
                        // which reads column 2 only in its Custom branch.
                        dgvSegDataMM.Rows[i - 1].Cells[2].Value = _SegDataMM[i].NumOutsideLaneWidth;
                    }


                    // Display pavement condiition in datagridview
                    if ((int)_SegDataMM[i].PaveCond == (int)PavementCondition.Desirable)
                    {
                        // Only the three named conditions are shown; any other stored value leaves
                        // column 3 empty.
                        dgvSegDataMM.Rows[i - 1].Cells[3].Value = "Desirable";
                    }
                    else if ((int)_SegDataMM[i].PaveCond == (int)PavementCondition.Typical)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[3].Value = "Typical";
                    }
                    else if ((int)_SegDataMM[i].PaveCond == (int)PavementCondition.Undesirable)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[3].Value = "Undesirable";
                    }


                    // Display bike lane status in datagridview
                    dgvSegDataMM.Rows[i - 1].Cells[4].Value = Convert.ToBoolean(_SegDataMM[i].BikeLaneExists);
                    
                    // Display side path status in datagridview
                    dgvSegDataMM.Rows[i-1].Cells[5].Value = Convert.ToBoolean(_SegDataMM[i].SidePathExists);
                    // Separation is shown and editable only when a side path exists. Otherwise the
                    // cell is emptied and locked, the same state pbdataDisplay sets when the box
                    // is unchecked.
                    if (_SegDataMM[i].SidePathExists == true)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[6].Value = _SegDataMM[i].SidePathSeparation;
                        dgvSegDataMM.Rows[i - 1].Cells[6].ReadOnly = false;
                    }
                    else
                    {
                        dgvSegDataMM.Rows[i-1].Cells[6].Value = null;
                        dgvSegDataMM.Rows[i - 1].Cells[6].ReadOnly = true;
                    }

                    // Display sidewalk status in datagridview
                    dgvSegDataMM.Rows[i-1].Cells[7].Value = Convert.ToBoolean(_SegDataMM[i].SidewalkExists);
                    // The separation and barrier cells are unlocked only for segments with a
                    // sidewalk, matching sidewalkDisplay.
                    if (_SegDataMM[i].SidewalkExists == true)
                    {                        
                        // Display sidewalk/roadway barrier status in datagridview
                        dgvSegDataMM.Rows[i-1].Cells[8].ReadOnly = false;
                        dgvSegDataMM.Rows[i-1].Cells[9].ReadOnly = false;
                    }
                    else
                    {
                        dgvSegDataMM.Rows[i-1].Cells[8].ReadOnly = true;
                        dgvSegDataMM.Rows[i - 1].Cells[9].ReadOnly = true;
                    }

                    //Display sidewalk / road way separation status
                    if ((int)_SegDataMM[i].SidewalkSep == (int)SidewalkSeparation.Adjacent)
                    {
                        // These labels are the same three strings listed as items of the
                        // SidewalkSep drop-down column.
                        this.dgvSegDataMM.Rows[i - 1].Cells[8].Value = "Adjacent";
                    }
                    else if ((int)_SegDataMM[i].SidewalkSep == (int)SidewalkSeparation.Typical)
                    {
                        this.dgvSegDataMM.Rows[i - 1].Cells[8].Value = "Typical";
                    }
                    else if ((int)_SegDataMM[i].SidewalkSep == (int)SidewalkSeparation.Wide)
                    {
                        this.dgvSegDataMM.Rows[i - 1].Cells[8].Value = "Wide";
                    }
                    else if ((int)_SegDataMM[i].SidewalkSep == (int)SidewalkSeparation.None)
                    {
                        // None is shown as an empty cell, and fillUnsavedMMData turns an empty
                        // cell back into None.
                        dgvSegDataMM.Rows[i - 1].Cells[8].Value = null;

                    }

                    //Display sidewalk road way barrier
                    dgvSegDataMM.Rows[i - 1].Cells[9].Value = Convert.ToBoolean(_SegDataMM[i].SidewalkBarrier);
                    
                    dgvSegDataMM.Rows[i - 1].Cells[11].Value = _SegDataMM[i].BusFrequency.ToString();
                    dgvSegDataMM.Rows[i - 1].Cells[13].Value = _SegDataMM[i].PassLoadFactor.ToString();

                    // Excellent to Poor match the Amenities drop-down items; other stored values
                    // leave the cell empty.
                    if ((int)_SegDataMM[i].Amenities == (int)AmenitiesLevel.Excellent)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[14].Value = "Excellent";
                    }
                    else if ((int)_SegDataMM[i].Amenities == (int)AmenitiesLevel.Good)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[14].Value = "Good";
                    }
                    else if ((int)_SegDataMM[i].Amenities == (int)AmenitiesLevel.Fair)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[14].Value = "Fair";
                    }
                    else if ((int)_SegDataMM[i].Amenities == (int)AmenitiesLevel.Poor)
                    {
                        dgvSegDataMM.Rows[i - 1].Cells[14].Value = "Poor";
                    }

                    if ((int)_SegDataMM[i].BusStop == (int)BusStopType.NoBusStop)
                    {
                        // NoBusStop is shown as "None", the label that fillUnsavedMMData maps back
                        // to NoBusStop.
                        this.dgvSegDataMM.Rows[i - 1].Cells[15].Value = "None";
                    }
                    else if ((int)_SegDataMM[i].BusStop == (int)BusStopType.TypicalBusStop)
                    {
                        this.dgvSegDataMM.Rows[i - 1].Cells[15].Value = "Typical";
                    }
                    else if ((int)_SegDataMM[i].BusStop == (int)BusStopType.MajorBusStop)
                    {
                        this.dgvSegDataMM.Rows[i - 1].Cells[15].Value = "Major";
                    }                    
                }
            }
            catch
            {
                // Worded as a saved-file problem because this runs while the form opens; the grid
                // may be partly filled.
                MessageBox.Show("Invalid Input Data. Please check your saved data file for invalid entries and try again.", "Input Data Error",
					    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return true;
        }
        #endregion

		#region Store Data from Grid into Data Structure
        /// <summary>
        /// Function that stores all data shown in the datagridview in struct arrays in the background
        /// so data may be used for calculations.
        /// </summary>
        private bool fillUnsavedMMData()
        {
            // Without intersection data nothing is saved, and the false result makes
            // frmSegDataMM_FormClosing refuse the close.
            if (_IntData == null)
            {
                return false;
            }

            //Save data to associated struct and class.
            try
            {
                // Reads every grid row back into its segment, overwriting each mapped field.
                // Value.ToString() on an empty drop-down cell throws, which lands in the catch
                // below and fails the whole save, after earlier rows were already written.
                for (int i = 1; i <= _SummaryArr[0].TotalSegs; ++i)
                {
                    // Store data in segment struct
                    if (dgvSegDataMM.Rows[i - 1].Cells[1].Value.ToString() == "Narrow")
                    {
                        _SegDataMM[i].OutsideLaneWidth = OutLaneWidth.Narrow;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[1].Value.ToString() == "Typical")
                    {
                        _SegDataMM[i].OutsideLaneWidth = OutLaneWidth.Typical;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[1].Value.ToString() == "Wide")
                    {
                        _SegDataMM[i].OutsideLaneWidth = OutLaneWidth.Wide;
                    }
                    else
                    {
                        // Any text other than Narrow, Typical or Wide becomes Custom.
                        // Convert.ToInt32 of an empty cell gives 0, so a Custom row without a
                        // specific width is stored as 0.
                        _SegDataMM[i].OutsideLaneWidth = OutLaneWidth.Custom;
                        _SegDataMM[i].NumOutsideLaneWidth = Convert.ToInt32(dgvSegDataMM.Rows[i - 1].Cells[2].Value);
                    }

                    if (dgvSegDataMM.Rows[i - 1].Cells[3].Value.ToString() == "Desirable")
                    {
                        _SegDataMM[i].PaveCond = PavementCondition.Desirable;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[3].Value.ToString() == "Typical")
                    {
                        _SegDataMM[i].PaveCond = PavementCondition.Typical;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[3].Value.ToString() == "Undesirable")
                    {
                        _SegDataMM[i].PaveCond = PavementCondition.Undesirable;
                    }

                    // Convert.ToBoolean turns an empty checkbox cell into false, and the 1 or 0
                    // that FillDown_Click writes into true or false.
                    _SegDataMM[i].BikeLaneExists = Convert.ToBoolean(dgvSegDataMM.Rows[i - 1].Cells[4].Value);

                    _SegDataMM[i].SidePathExists = Convert.ToBoolean(dgvSegDataMM.Rows[i - 1].Cells[5].Value);
                    if (_SegDataMM[i].SidePathExists == true)
                    {
                        // Separation is kept only while a side path exists; an unchecked side path
                        // stores 0, and an empty checked cell also parses as 0.
                        _SegDataMM[i].SidePathSeparation = Convert.ToDouble(dgvSegDataMM.Rows[i - 1].Cells[6].Value);
                    }
                    else
                    {
                        _SegDataMM[i].SidePathSeparation = 0;
                    }


                    // The sidewalk flag is read before its separation. The separation test below
                    // checks for null first because the later branches call ToString on the cell
                    // value.
                    _SegDataMM[i].SidewalkExists = Convert.ToBoolean(dgvSegDataMM.Rows[i - 1].Cells[7].Value);

                    // The cell is empty when the sidewalk is unchecked, which is stored as None.
                    if (dgvSegDataMM.Rows[i - 1].Cells[8].Value == null)
                    {
                        _SegDataMM[i].SidewalkSep = SidewalkSeparation.None;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[8].Value.ToString() == "Adjacent")
                    {
                        _SegDataMM[i].SidewalkSep = SidewalkSeparation.Adjacent;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[8].Value.ToString() == "Typical")
                    {
                        _SegDataMM[i].SidewalkSep = SidewalkSeparation.Typical;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[8].Value.ToString() == "Wide")
                    {
                        _SegDataMM[i].SidewalkSep = SidewalkSeparation.Wide;
                    }

                    _SegDataMM[i].SidewalkBarrier = Convert.ToBoolean(dgvSegDataMM.Rows[i - 1].Cells[9].Value);
                    
                    // Numeric text is parsed in the current culture; an empty cell gives 0.
                    _SegDataMM[i].BusFrequency = Convert.ToDouble(dgvSegDataMM.Rows[i-1].Cells[11].Value);

                    _SegDataMM[i].PassLoadFactor = Convert.ToDouble(dgvSegDataMM.Rows[i-1].Cells[13].Value);

                    // Amenities and bus stop type are saved only here, not in
                    // dgvSegDataMM_CellValidated, so grid changes to them reach the segments when
                    // the form closes or after a fill down.
                    if (dgvSegDataMM.Rows[i - 1].Cells[14].Value.ToString() == "Excellent")
                    {
                        _SegDataMM[i].Amenities = AmenitiesLevel.Excellent;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[14].Value.ToString() == "Good")
                    {
                        _SegDataMM[i].Amenities = AmenitiesLevel.Good;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[14].Value.ToString() == "Fair")
                    {
                        _SegDataMM[i].Amenities = AmenitiesLevel.Fair;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[14].Value.ToString() == "Poor")
                    {
                        _SegDataMM[i].Amenities = AmenitiesLevel.Poor;
                    }

                    if (dgvSegDataMM.Rows[i - 1].Cells[15].Value.ToString() == "None")
                    {
                        _SegDataMM[i].BusStop = BusStopType.NoBusStop;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[15].Value.ToString() == "Typical")
                    {
                        _SegDataMM[i].BusStop = BusStopType.TypicalBusStop;
                    }
                    else if (dgvSegDataMM.Rows[i - 1].Cells[15].Value.ToString() == "Major")
                    {
                        _SegDataMM[i].BusStop = BusStopType.MajorBusStop;
                    }

                    // The first sub-segment is given the segment's sidewalk values after every
                    // save, so each segment needs at least one sub-segment.
                    _SegDataMM[i].SubSeg[0].Sidewalk = _SegDataMM[i].SidewalkExists;
                    _SegDataMM[i].SubSeg[0].SidewalkSep = _SegDataMM[i].SidewalkSep;
                    _SegDataMM[i].SubSeg[0].SidewalkBarrier = _SegDataMM[i].SidewalkBarrier;
                }

                return true;
            }
            catch
            {
                // A failed save leaves the segments updated up to the row that threw.
                MessageBox.Show("Invalid Input Data. Please Check all of your data entries and try to save again.", "Input Data Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        #endregion

        #region Data grid view event handlers

        /// <summary>
        /// Content clicks on the sidewalk and side path checkboxes update their dependent cells at
        /// once, rather than waiting for the cell to lose focus.
        /// </summary>
        private void dgvSegDataMM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int column = e.ColumnIndex;

            if (column == SidewalkIndex)
            {
                sidewalkDisplay(e.RowIndex, e.ColumnIndex);
            }
            else if (e.ColumnIndex == SidePathIndex)
            {
                pbdataDisplay(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// A quick second click raises CellContentDoubleClick rather than another content click, so
        /// the same routing is repeated here.
        /// </summary>
        private void dgvSegDataMM_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int column = e.ColumnIndex;

            if (column == SidewalkIndex)
            {
                sidewalkDisplay(e.RowIndex, e.ColumnIndex);
            }
            else if (e.ColumnIndex == SidePathIndex)
            {
                pbdataDisplay(e.RowIndex, e.ColumnIndex);
            }
        }
        
        /// <summary>
        /// Function enables or disables side path separation entry as the side path check box changes
        /// </summary>
        private void pbdataDisplay(int rowIndex, int columnIndex)
        {

            try
            {
                if (columnIndex == SidePathIndex)
                {
                    // EditedFormattedValue holds the state the click just produced, while Value
                    // still holds the old state until the edit is committed. Copying it into Value
                    // commits the toggle, so the test below and later saves see it.
                    dgvSegDataMM.Rows[rowIndex].Cells[SidePathIndex].Value = (bool)dgvSegDataMM.Rows[rowIndex].Cells[SidePathIndex].EditedFormattedValue;

                    if ((bool)dgvSegDataMM.Rows[rowIndex].Cells[SidePathIndex].Value)
                    {
                        dgvSegDataMM.Rows[rowIndex].Cells[SidePathSepIndex].ReadOnly = false;
                        // Checking the box always seeds the default separation from ParmRanges,
                        // replacing any value the row held before.
                        dgvSegDataMM.Rows[rowIndex].Cells[SidePathSepIndex].Value = ParmRanges.SidePathSepDefault;
                    }
                    else
                    {
                        dgvSegDataMM.Rows[rowIndex].Cells[SidePathSepIndex].ReadOnly = true;
                        // An emptied separation cell is read as 0 by dgvSegDataMM_CellValidated
                        // and fillUnsavedMMData.
                        dgvSegDataMM.Rows[rowIndex].Cells[SidePathSepIndex].Value = null;
                    }
                }
            }
            catch
            {
                // Errors are ignored here, for example a row index of -1, where Rows[rowIndex]
                // throws.
                return;
            }
        }

        /// <summary>
        /// Works like pbdataDisplay for the sidewalk box. Checking unlocks the separation and
        /// barrier cells; unchecking empties and locks separation and forces the barrier to false,
        /// so a segment without a sidewalk keeps no barrier.
        /// </summary>
        private void sidewalkDisplay(int rowIndex, int columnIndex)
        {

            try
            {
                if (columnIndex == SidewalkIndex)
                {
                    dgvSegDataMM.Rows[rowIndex].Cells[SidewalkIndex].Value = (bool)dgvSegDataMM.Rows[rowIndex].Cells[SidewalkIndex].EditedFormattedValue;

                    if ((bool)dgvSegDataMM.Rows[rowIndex].Cells[SidewalkIndex].Value)
                    {
                        //Sidewalk/roadway separation dropdown box
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkSepIndex].ReadOnly = false;
                        // Re-checking resets a previously chosen Adjacent or Wide separation to
                        // Typical.
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkSepIndex].Value = "Typical";
                        //Sidewalk/roadway barrier check box
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkBarrIndex].ReadOnly = false;
                    }
                    else
                    {
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkSepIndex].ReadOnly = true;
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkSepIndex].Value = null;
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkBarrIndex].ReadOnly = true;
                        dgvSegDataMM.Rows[rowIndex].Cells[SidewalkBarrIndex].Value = false;
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Function provides validation of data entered into form by the user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSegDataMM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {


            //Validation of lane width data
            if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "NumLaneWidth")
            {
                // The specific width is checked only while Custom has unlocked the cell; a locked
                // cell passes untouched.
                bool chk = dgvSegDataMM.Rows[e.RowIndex].Cells[2].ReadOnly;
                if (!chk)
                {
                    if (e.FormattedValue.ToString().Contains(".") == true)
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                        // Cancelling keeps the cell in edit mode, so CellEndEdit does not run and
                        // the row's error text stays until a valid value is entered. CellDataError
                        // makes frmSegDataMM_FormClosing refuse to close.
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }

                    else if (e.FormattedValue.ToString().Contains(",") == true)
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                    else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Lane width must be a positive integer value";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;

                    }
                    else if (Convert.ToDouble(e.FormattedValue) < 8 ||
                            Convert.ToDouble(e.FormattedValue) > 16)
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage(
                                                    "Lane width", 8, 16);
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                }
            }

            //Validation of side path separation data
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "SidePathSep")
            {
                //If side path separation box is greyed out, check not required
                if (!dgvSegDataMM.Rows[e.RowIndex].Cells[6].ReadOnly)
                {
                    // A decimal point is allowed here, unlike for lane width, and commas are
                    // refused before parsing. For example, 0.5 fails the 1 to 40 range, while 25.5
                    // passes.
                    if (e.FormattedValue.ToString().Contains(",") == true)
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a comma";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                    else if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Side path separation must be a numeric value";
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                    else if (Convert.ToDouble(e.FormattedValue) < 1 ||
                            Convert.ToDouble(e.FormattedValue) > 40)
                    {
                        dgvSegDataMM.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage(
                                                "Side path separation", 1, 40);
                        e.Cancel = true;
                        mdiMain.CellDataError = true;
                    }
                }
            }

            //Validation of passenger load factor
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "PassLoadFactor")
            {

                // The load factor cell is never locked, so it is checked on every row; 0 to 50 is
                // accepted, for example 1.2.
                if (e.FormattedValue.ToString().Contains(",") == true)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Passenger load factor must be a numeric value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0 ||
                        Convert.ToDouble(e.FormattedValue) > 50)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage(
                                                "Passenger load factor", 0, 50);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }                
            }

            //Validation of bus frequency
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "BusFreq")
            {
                // Bus frequency accepts decimals from 0 to 65, after commas and non-numeric text
                // are refused.
                if (e.FormattedValue.ToString().Contains(",") == true)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsDecimalValue(e.FormattedValue.ToString()))
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Bus frequency must be a numeric value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0 ||
                        Convert.ToDouble(e.FormattedValue) > 65)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage(
                                                "Bus frequency", 0, 65);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }

            //Validation of bus span of service
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "BusServiceSpan")
            {
                // This column is hidden in InitializeComponent, so the branch only matters if it
                // is shown. It accepts whole numbers from 0 to 24.
                if (e.FormattedValue.ToString().Contains(".") == true || e.FormattedValue.ToString().Contains(",") == true)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Input cannot contain a decimal point or a comma";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (!InputValidator.IsUnsignedIntegerValue(e.FormattedValue.ToString()))
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = "Bus span of service must be a positive integer value";
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
                else if (Convert.ToDouble(e.FormattedValue) < 0 ||
                        Convert.ToDouble(e.FormattedValue) > 24)
                {
                    dgvSegDataMM.Rows[e.RowIndex].ErrorText = InputValidator.BuildRangeMessage(
                                                "Bus frequency", 0, 24);
                    e.Cancel = true;
                    mdiMain.CellDataError = true;
                }
            }
        }
        
        /// <summary>
        /// Function monitors changes and saves new data as the user changes information in the datagridview
        /// </summary>
        private void dgvSegDataMM_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            //Update street/lane info
            if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "LaneWidth")
            {
                // Runs after a cell passes validation, also when focus leaves an unchanged cell,
                // and copies that one cell into segment RowIndex + 1, so row 0 is segment 1. The
                // rejected values never get here.
                if (dgvSegDataMM.Rows[e.RowIndex].Cells[1].Value.ToString() == "Narrow")
                {
                    _SegDataMM[(e.RowIndex + 1)].OutsideLaneWidth = OutLaneWidth.Narrow;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[1].Value.ToString() == "Typical")
                {
                    _SegDataMM[(e.RowIndex + 1)].OutsideLaneWidth = OutLaneWidth.Typical;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[1].Value.ToString() == "Wide")
                {
                    _SegDataMM[(e.RowIndex + 1)].OutsideLaneWidth = OutLaneWidth.Wide;
                }
                else
                {
                    _SegDataMM[(e.RowIndex + 1)].OutsideLaneWidth = OutLaneWidth.Custom;
                }

                if (dgvSegDataMM.Rows[e.RowIndex].Cells[1].Value.ToString() == "Custom")
                {
                    // Choosing Custom unlocks the specific width and seeds an empty one with 12,
                    // both in the grid and in the data. Any other choice locks the cell and clears it.
                    dgvSegDataMM.Rows[e.RowIndex].Cells[2].ReadOnly = false;
                    // Because of this check, an existing specific width survives switching back to
                    // Custom only if the cell still holds it.
                    if (string.IsNullOrEmpty(Convert.ToString(dgvSegDataMM.Rows[e.RowIndex].Cells[2].Value)))
                    {
                        dgvSegDataMM.Rows[e.RowIndex].Cells[2].Value = "12";
                        _SegDataMM[(e.RowIndex + 1)].NumOutsideLaneWidth = 12;
                    }
                }
                else
                {
                    dgvSegDataMM.Rows[e.RowIndex].Cells[2].ReadOnly = true;
                    dgvSegDataMM.Rows[e.RowIndex].Cells[2].Value = null;
                }

                // Each handled column clears CellDataError after a successful validation. Columns
                // without a branch, such as Amenities, leave the flag as it was.
                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "NumLaneWidth")
            {
                // The validated text is stored as an integer, for example "14" as 14. An empty
                // locked cell that loses focus stores 0.
                _SegDataMM[(e.RowIndex + 1)].NumOutsideLaneWidth = Convert.ToInt32(dgvSegDataMM.Rows[e.RowIndex].Cells[2].Value);

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "PaveCond")
            {
                if (dgvSegDataMM.Rows[e.RowIndex].Cells[3].Value.ToString() == "Desirable")
                {
                    _SegDataMM[(e.RowIndex + 1)].PaveCond = PavementCondition.Desirable;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[3].Value.ToString() == "Typical")
                {
                    _SegDataMM[(e.RowIndex + 1)].PaveCond = PavementCondition.Typical;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[3].Value.ToString() == "Undesirable")
                {
                    _SegDataMM[(e.RowIndex + 1)].PaveCond = PavementCondition.Undesirable;
                }

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "BikeLane")
            {
                _SegDataMM[(e.RowIndex + 1)].BikeLaneExists = Convert.ToBoolean(dgvSegDataMM.Rows[e.RowIndex].Cells[4].Value);

                mdiMain.CellDataError = false;
                return;
            } 
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "SidePath")
            {
                // Only the flag is stored here. pbdataDisplay already changed the separation cell
                // on the click, and that value reaches the data when the cell is validated or at
                // save.
                _SegDataMM[(e.RowIndex + 1)].SidePathExists = Convert.ToBoolean(dgvSegDataMM.Rows[e.RowIndex].Cells[5].Value);

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "SidePathSep")
            {
                // An empty cell, as left by unchecking the side path, is stored as 0.
                if (dgvSegDataMM.Rows[e.RowIndex].Cells[6].Value == null)
                {
                    _SegDataMM[(e.RowIndex + 1)].SidePathSeparation = 0;
                }
                else
                {
                    _SegDataMM[(e.RowIndex + 1)].SidePathSeparation = Convert.ToDouble(dgvSegDataMM.Rows[e.RowIndex].Cells[6].Value);
                }

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "Sidewalk")
            {
                _SegDataMM[(e.RowIndex + 1)].SidewalkExists = Convert.ToBoolean(dgvSegDataMM.Rows[e.RowIndex].Cells[7].Value);

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "SidewalkSep")
            {
                if (dgvSegDataMM.Rows[e.RowIndex].Cells[8].Value == null)
                {
                    // Null is tested first, as in fillUnsavedMMData, because the other branches
                    // call ToString.
                    _SegDataMM[(e.RowIndex + 1)].SidewalkSep = SidewalkSeparation.None;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[8].Value.ToString() == "Adjacent")
                {
                    _SegDataMM[(e.RowIndex + 1)].SidewalkSep = SidewalkSeparation.Adjacent;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[8].Value.ToString() == "Typical")
                {
                    _SegDataMM[(e.RowIndex + 1)].SidewalkSep = SidewalkSeparation.Typical;
                }
                else if (dgvSegDataMM.Rows[e.RowIndex].Cells[8].Value.ToString() == "Wide")
                {
                    _SegDataMM[(e.RowIndex + 1)].SidewalkSep = SidewalkSeparation.Wide;
                }

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "SidewalkBarr")
            {
                _SegDataMM[(e.RowIndex + 1)].SidewalkBarrier = Convert.ToBoolean(dgvSegDataMM.Rows[e.RowIndex].Cells[9].Value);

                mdiMain.CellDataError = false;
                return;
            }
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "PassLoadFactor")
            {
                _SegDataMM[(e.RowIndex + 1)].PassLoadFactor = Convert.ToDouble(dgvSegDataMM.Rows[e.RowIndex].Cells[13].Value);

                mdiMain.CellDataError = false;
                return;
            }   
            else if (dgvSegDataMM.Columns[e.ColumnIndex].Name == "BusFreq")
            {
                _SegDataMM[(e.RowIndex + 1)].BusFrequency = Convert.ToDouble(dgvSegDataMM.Rows[e.RowIndex].Cells[11].Value);

                mdiMain.CellDataError = false;
                return;
            }
        }

        /// <summary>
        /// Function highlights the cell being edited in DataGridView
        /// </summary>
        private void dgvSegDataMM_CellEndEdit_ShowError(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Attached to CellBeginEdit in InitializeComponent, so it paints the cell yellow when
            // editing starts. dgvSegDataMM_CellEndEdit_ClearError resets it to Color.Empty, which
            // falls back to the row or alternating-row style.
            dgvSegDataMM.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Function to clear error provider once user corrects their input 
        /// </summary>
        private void dgvSegDataMM_CellEndEdit_ClearError(object sender, DataGridViewCellEventArgs e)
        {
            // Editing only ends once validation has passed, so the error text from a rejected
            // value is cleared after a valid entry.
            dgvSegDataMM.Rows[e.RowIndex].ErrorText = string.Empty;
            dgvSegDataMM.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// To Control cell Format
        /// </summary>
        private void dgvSegDataMM_CellFormatting_ChangeColor(Object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Function to add row numbers onto left side of data grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSegDataMM_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based number in the row header, for example "5" for row index 4, placed 20
            // pixels right and 4 down from the row's top-left corner in the header text color. The
            // brush is disposed after each row.
            using (SolidBrush b = new SolidBrush(dgvSegDataMM.RowHeadersDefaultCellStyle.ForeColor))
            {
			   e.Graphics.DrawString((e.RowIndex+1).ToString(global::System.Globalization.CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            }
        }
        #endregion Datagridview Controls

        #region Fill Down Functions

        /// <summary>
        /// Function stores the value of the right-clicked cell and shows the fill down menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSegDataMM_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks are handled. The clicked cell is remembered even for headers so
            // that FillDown_Click knows where to start.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Int32 row, col;
                row = e.RowIndex;
                col = e.ColumnIndex;

                _TableRow = row;
                _TableColumn = col;

                if (col >= 0)
                {
                    try
                    {
                        // The listed columns hold text and are kept as strings. All others are
                        // converted to a number, where a checked box gives 1 and an unchecked or
                        // empty one 0. Converting the segment name throws, so the catch returns
                        // without attaching the menu on that click.
                        if (dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("LaneWidth") ||
                            dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("PaveCond") ||
                            dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("SidePathSep") ||
                            dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("SidewalkSep") ||
                            dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("Amenities") ||
                            dgvSegDataMM.Columns[_TableColumn].Name.ToString().Equals("BusStopType"))
                            {
                                CellValueString = Convert.ToString(dgvSegDataMM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            }
                        else
                        {
                            CellValueNumeric = Convert.ToDouble(dgvSegDataMM.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        }

                        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                        {
                            // The menu is attached to the whole grid and stays attached after this
                            // click.
                            dgvSegDataMM.ContextMenuStrip = contextMS;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Function copies the stored value into all following rows of the selected column
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FillDown_Click(object sender, EventArgs e)
        {

            try
            {
                // Fills from the clicked row itself to the last segment row. For example, with 5
                // segments and a right click on row 2, rows 2, 3 and 4 get the value.
                for (int i = _TableRow; i < _SummaryArr[0].TotalSegs; i++)
                {
                    string columnName = dgvSegDataMM.Columns[_TableColumn].Name.ToString();

                    if (columnName.Equals("NumLaneWidth"))
                    {
                        // The specific width is filled only into rows whose lane width is Custom;
                        // other rows keep their locked empty cell.
                        if (dgvSegDataMM.Rows[i].Cells[1].Value.ToString() == "Custom")
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                        }
                    }
                    else if (columnName.Equals("BusFreq") || columnName.Equals("BusServiceSpan") ||
                             columnName.Equals("PassLoadFactor"))
                    {
                        dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueNumeric.ToString();
                    }
                    else if (columnName.Equals("LaneWidth") || columnName.Equals("PaveCond"))
                    {
                        // Filling Custom also unlocks the specific-width cell and seeds an empty
                        // one with "12", as CellValidated does, but only in the grid. The segment
                        // gets the value from fillUnsavedMMData below.
                        dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueString;
                        if (columnName.Equals("LaneWidth"))
                        {
                            if (CellValueString == "Custom")
                            {
                                dgvSegDataMM.Rows[i].Cells[2].ReadOnly = false;
                                if (string.IsNullOrEmpty(Convert.ToString(dgvSegDataMM.Rows[i].Cells[2].Value)))
                                {
                                    dgvSegDataMM.Rows[i].Cells[2].Value = "12";
                                }
                            }
                            else
                            {
                                dgvSegDataMM.Rows[i].Cells[2].ReadOnly = true;
                                dgvSegDataMM.Rows[i].Cells[2].Value = null;
                            }
                        }
                    }
                    else if (columnName.Equals("SidePath"))
                    {
                        // Checkbox columns get 1 or 0 and then the same display helper a click
                        // would run, so dependent cells are unlocked and seeded, or cleared, row
                        // by row.
                        if (CellValueNumeric == 1)
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 1;
                        }
                        else
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 0;
                        }
                        pbdataDisplay(i, _TableColumn);
                    }
                    else if (columnName.Equals("SidePathSep"))
                    {
                        // Separations are filled only into rows whose side path box (or, below,
                        // sidewalk box) holds 1 or true. Convert.ToInt32 gives 1 for true and 0
                        // for false or empty.
                        if (Convert.ToInt32(dgvSegDataMM.Rows[i].Cells[5].Value) == 1)
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueString;
                        }
                    }
                    else if (columnName.Equals("Sidewalk"))
                    {
                        if (CellValueNumeric == 1)
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 1;
                        }
                        else
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 0;
                        }
                        sidewalkDisplay(i, _TableColumn);
                    }
                    else if (columnName.Equals("SidewalkSep"))
                    {
                        if (Convert.ToInt32(dgvSegDataMM.Rows[i].Cells[7].Value) == 1)
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueString;
                        }
                    }
                    else if (columnName.Equals("Amenities") || columnName.Equals("BusStopType"))
                    {
                        dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = CellValueString;
                    }
                    else if (columnName.Equals("SidewalkBarr"))
                    {
                        // The barrier is filled only into rows that have a sidewalk.
                        if (Convert.ToInt32(dgvSegDataMM.Rows[i].Cells[7].Value) == 1)
                        {
                            if (CellValueNumeric == 1)
                            {
                                dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 1;
                            }
                            else
                            {
                                dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 0;
                            }
                        }
                    }
                    else if (columnName.Equals("BusStopObstacle"))
                    {
                        // The hidden obstacle column is filled like the other checkboxes. Columns
                        // without a branch here, such as BikeLane and SegmentName, leave the rows
                        // unchanged.
                        if (CellValueNumeric == 1)
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 1;
                        }
                        else
                        {
                            dgvSegDataMM.Rows[i].Cells[_TableColumn].Value = 0;
                        }
                    }
                }

                // Values set in code do not raise CellValidating or CellValidated, so the whole
                // grid is written back to the segments here without the range checks.
                fillUnsavedMMData();
            }
            catch
            {
                // Rows filled before the error keep their new values.
                MessageBox.Show("An error occured while trying to fill down selected value.", "Fill Down Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        
        #endregion Fill Down Functions

        /// <summary>
        /// Function to detect when the form is closed and prompt the user with 
        /// a warning message regarding unsaved changes and the ability to save.
        /// </summary>
        private void frmSegDataMM_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Save entered data in form to variable in memory-- returns true to closed
            SaveFormDataSuccess = fillUnsavedMMData();

            //Check for successful save
            if (!SaveFormDataSuccess || mdiMain.CellDataError)
            {
                // A failed save, or a validation error still flagged, keeps the form open.
                // CloseFormError records that the close was refused.
                e.Cancel = true;
                mdiMain.CloseFormError = true;
            }
            else
                mdiMain.CloseFormError = false;
        }

        /// <summary>
        /// Function manages memory within form
        /// </summary>
        private void frmSegDataMM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when the close was not cancelled by frmSegDataMM_FormClosing.
            closeForm();
        }
        
        /// <summary>
        /// Function saves and closes form associated with current instance of class
        /// </summary>
        private void closeForm()
        {
            // Returns the flag that the constructor set to true.
            IsOpen = false;
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // contextMS was created with this container in InitializeComponent, so it is
                // disposed here along with the container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton gridRowInsertToolStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.TabControl tabMMSegDataDir;
        private System.Windows.Forms.TabPage tabPeak;
        private System.Windows.Forms.TabPage tabOffPk;
        private System.Windows.Forms.DataGridView dgvSegDataMM;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ContextMenuStrip contextMS;
        private System.Windows.Forms.ToolStripMenuItem fillDownValueToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The column fields are added to the grid in declaration order, and that order fixes every
        /// column index the form uses.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSegmentName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLaneWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumLaneWidth;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPaveCond;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBikeLane;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSidePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSidePathSep;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSidewalk;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSidewalkSep;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSidewalkBarr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBusStopObstacle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBusFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBusServiceSpan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPassLoadFactor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAmenities;
        private System.Windows.Forms.DataGridViewComboBoxColumn colBusStopType;

        /// <summary>
        /// Builds the two tabs, the grid with its sixteen columns, the help provider and the
        /// one-item context menu, and wires the grid and form events. The constructor calls it
        /// before it touches dgvSegDataMM.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle segmentNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle laneWidthStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle numLaneWidthStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle paveCondStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sidePathSepStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sidewalkSepStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle busFreqStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle busServiceSpanStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabMMSegDataDir = new System.Windows.Forms.TabControl();
            this.tabPeak = new System.Windows.Forms.TabPage();
            this.dgvSegDataMM = new System.Windows.Forms.DataGridView();
            this.colSegmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLaneWidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colNumLaneWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaveCond = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBikeLane = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSidePath = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSidePathSep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSidewalk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSidewalkSep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSidewalkBarr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBusStopObstacle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBusFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBusServiceSpan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPassLoadFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmenities = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBusStopType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabOffPk = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.gridRowInsertToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.contextMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fillDownValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMMSegDataDir.SuspendLayout();
            this.tabPeak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegDataMM)).BeginInit();
            this.tabOffPk.SuspendLayout();
            this.contextMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMMSegDataDir
            // 
            this.tabMMSegDataDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMMSegDataDir.Controls.Add(this.tabPeak);
            this.tabMMSegDataDir.Controls.Add(this.tabOffPk);
            this.tabMMSegDataDir.Location = new System.Drawing.Point(0, 0);
            this.tabMMSegDataDir.Name = "tabMMSegDataDir";
            this.tabMMSegDataDir.SelectedIndex = 0;
            this.tabMMSegDataDir.Size = new System.Drawing.Size(1016, 590);
            this.tabMMSegDataDir.TabIndex = 14;
            // 
            // tabPeak
            // 
            this.tabPeak.Controls.Add(this.dgvSegDataMM);
            this.tabPeak.Location = new System.Drawing.Point(4, 22);
            this.tabPeak.Name = "tabPeak";
            this.tabPeak.Padding = new System.Windows.Forms.Padding(3);
            this.tabPeak.Size = new System.Drawing.Size(1008, 564);
            this.tabPeak.TabIndex = 0;
            this.tabPeak.Text = "Peak Direction";
            this.tabPeak.UseVisualStyleBackColor = true;
            // 
            // dgvSegDataMM
            // 
            this.dgvSegDataMM.AllowUserToAddRows = false;
            this.dgvSegDataMM.AllowUserToDeleteRows = false;
            alternatingRowStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgvSegDataMM.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvSegDataMM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSegDataMM.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSegDataMM.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvSegDataMM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSegDataMM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSegmentName,
            this.colLaneWidth,
            this.colNumLaneWidth,
            this.colPaveCond,
            this.colBikeLane,
            this.colSidePath,
            this.colSidePathSep,
            this.colSidewalk,
            this.colSidewalkSep,
            this.colSidewalkBarr,
            this.colBusStopObstacle,
            this.colBusFreq,
            this.colBusServiceSpan,
            this.colPassLoadFactor,
            this.colAmenities,
            this.colBusStopType});
            this.dgvSegDataMM.EnableHeadersVisualStyles = false;
            this.helpProvider1.SetHelpKeyword(this.dgvSegDataMM, "HTML\\AP_LinkMMData.htm");
            this.helpProvider1.SetHelpNavigator(this.dgvSegDataMM, System.Windows.Forms.HelpNavigator.Topic);
            this.dgvSegDataMM.Location = new System.Drawing.Point(0, 0);
            this.dgvSegDataMM.MultiSelect = false;
            this.dgvSegDataMM.Name = "dgvSegDataMM";
            this.dgvSegDataMM.RowHeadersWidth = 60;
            this.dgvSegDataMM.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.helpProvider1.SetShowHelp(this.dgvSegDataMM, true);
            this.dgvSegDataMM.Size = new System.Drawing.Size(1005, 561);
            this.dgvSegDataMM.TabIndex = 2;
            this.dgvSegDataMM.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvSegDataMM_CellEndEdit_ShowError);
            this.dgvSegDataMM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegDataMM_CellContentClick);
            this.dgvSegDataMM.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegDataMM_CellContentDoubleClick);
            this.dgvSegDataMM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegDataMM_CellEndEdit_ClearError);
            this.dgvSegDataMM.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSegDataMM_CellMouseDown);
            this.dgvSegDataMM.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSegDataMM_CellValidated);
            this.dgvSegDataMM.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvSegDataMM_RowPostPaint);
            // 
            // colSegmentName
            // 
            this.colSegmentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            segmentNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSegmentName.DefaultCellStyle = segmentNameStyle;
            this.colSegmentName.Frozen = true;
            this.colSegmentName.HeaderText = "Segment";
            this.colSegmentName.MaxInputLength = 50;
            this.colSegmentName.Name = "SegmentName";
            this.colSegmentName.ReadOnly = true;
            this.colSegmentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSegmentName.Width = 60;
            // 
            // colLaneWidth
            // 
            laneWidthStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLaneWidth.DefaultCellStyle = laneWidthStyle;
            this.colLaneWidth.FillWeight = 75F;
            this.colLaneWidth.HeaderText = "Auto Outside Lane Width";
            this.colLaneWidth.Items.AddRange(new object[] {
            "Narrow",
            "Typical",
            "Wide",
            "Custom"});
            this.colLaneWidth.MaxDropDownItems = 4;
            this.colLaneWidth.Name = "LaneWidth";
            this.colLaneWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colNumLaneWidth
            // 
            numLaneWidthStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNumLaneWidth.DefaultCellStyle = numLaneWidthStyle;
            this.colNumLaneWidth.FillWeight = 75F;
            this.colNumLaneWidth.HeaderText = "Specific Lane Width";
            this.colNumLaneWidth.MaxInputLength = 2;
            this.colNumLaneWidth.Name = "NumLaneWidth";
            this.colNumLaneWidth.ReadOnly = true;
            this.colNumLaneWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumLaneWidth.ToolTipText = "Acceptable Range: 8 - 16";
            // 
            // colPaveCond
            // 
            paveCondStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPaveCond.DefaultCellStyle = paveCondStyle;
            this.colPaveCond.FillWeight = 75F;
            this.colPaveCond.HeaderText = "Bike Pavement Condition";
            this.colPaveCond.Items.AddRange(new object[] {
            "Desirable",
            "Typical",
            "Undesirable"});
            this.colPaveCond.MaxDropDownItems = 4;
            this.colPaveCond.Name = "PaveCond";
            this.colPaveCond.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colBikeLane
            // 
            this.colBikeLane.FillWeight = 75F;
            this.colBikeLane.HeaderText = "Paved Shoulder / Bike Lane";
            this.colBikeLane.Name = "BikeLane";
            // 
            // colSidePath
            // 
            this.colSidePath.FillWeight = 75F;
            this.colSidePath.HeaderText = "Side Path";
            this.colSidePath.Name = "SidePath";
            // 
            // colSidePathSep
            // 
            sidePathSepStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSidePathSep.DefaultCellStyle = sidePathSepStyle;
            this.colSidePathSep.FillWeight = 75F;
            this.colSidePathSep.HeaderText = "Side Path Separation";
            this.colSidePathSep.MaxInputLength = 4;
            this.colSidePathSep.Name = "SidePathSep";
            this.colSidePathSep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSidePathSep.ToolTipText = "Acceptable Range: 1 - 40";
            // 
            // colSidewalk
            // 
            this.colSidewalk.FillWeight = 75F;
            this.colSidewalk.HeaderText = "Sidewalk";
            this.colSidewalk.Name = "Sidewalk";
            // 
            // colSidewalkSep
            // 
            sidewalkSepStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colSidewalkSep.DefaultCellStyle = sidewalkSepStyle;
            this.colSidewalkSep.FillWeight = 75F;
            this.colSidewalkSep.HeaderText = "Sidewalk/ Roadway Separation";
            this.colSidewalkSep.Items.AddRange(new object[] {
            "Adjacent",
            "Typical",
            "Wide"});
            this.colSidewalkSep.MaxDropDownItems = 4;
            this.colSidewalkSep.Name = "SidewalkSep";
            // 
            // colSidewalkBarr
            // 
            this.colSidewalkBarr.FillWeight = 75F;
            this.colSidewalkBarr.HeaderText = "Sidewalk/ Roadway Barrier";
            this.colSidewalkBarr.Name = "SidewalkBarr";
            // 
            // colBusStopObstacle
            // 
            this.colBusStopObstacle.HeaderText = "Obstacle to Bus Stop";
            this.colBusStopObstacle.Name = "BusStopObstacle";
            this.colBusStopObstacle.Visible = false;
            // 
            // colBusFreq
            // 
            busFreqStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBusFreq.DefaultCellStyle = busFreqStyle;
            this.colBusFreq.FillWeight = 75F;
            this.colBusFreq.HeaderText = "Bus Frequency";
            this.colBusFreq.MaxInputLength = 4;
            this.colBusFreq.Name = "BusFreq";
            this.colBusFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBusFreq.ToolTipText = "Acceptable Range: 0 - 65";
            // 
            // colBusServiceSpan
            // 
            busServiceSpanStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBusServiceSpan.DefaultCellStyle = busServiceSpanStyle;
            this.colBusServiceSpan.HeaderText = "Bus Span of Service";
            this.colBusServiceSpan.MaxInputLength = 2;
            this.colBusServiceSpan.Name = "BusServiceSpan";
            this.colBusServiceSpan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBusServiceSpan.ToolTipText = "Acceptable Range: 0 - 24";
            this.colBusServiceSpan.Visible = false;
            // 
            // colPassLoadFactor
            // 
            this.colPassLoadFactor.FillWeight = 75F;
            this.colPassLoadFactor.HeaderText = "Passenger Load Factor";
            this.colPassLoadFactor.MaxInputLength = 3;
            this.colPassLoadFactor.Name = "PassLoadFactor";
            this.colPassLoadFactor.ToolTipText = "This value corresponds to the number of passengers on the bus divided by the number of seats on the bus.";
            // 
            // colAmenities
            // 
            this.colAmenities.FillWeight = 75F;
            this.colAmenities.HeaderText = "Amenities";
            this.colAmenities.Items.AddRange(new object[] {
            "Excellent",
            "Good",
            "Fair",
            "Poor"});
            this.colAmenities.Name = "Amenities";
            this.colAmenities.ToolTipText = "1 - Poor (No bench or shelter); 2 - Fair (Bench only); 3 - Good (Shelter only); 4 - Excellent (Shelter and Bench)";
            // 
            // colBusStopType
            // 
            this.colBusStopType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colBusStopType.FillWeight = 50F;
            this.colBusStopType.HeaderText = "Bus Stop";
            this.colBusStopType.Items.AddRange(new object[] {
            "None",
            "Typical",
            "Major"});
            this.colBusStopType.Name = "BusStopType";
            this.colBusStopType.Width = 75;
            // 
            // tabOffPk
            // 
            this.tabOffPk.Controls.Add(this.label2);
            this.tabOffPk.Location = new System.Drawing.Point(4, 22);
            this.tabOffPk.Name = "tabOffPk";
            this.tabOffPk.Padding = new System.Windows.Forms.Padding(3);
            this.tabOffPk.Size = new System.Drawing.Size(1008, 564);
            this.tabOffPk.TabIndex = 1;
            this.tabOffPk.Text = "Off-Peak Direction";
            this.tabOffPk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Only a peak direction analysis is available for this version.";
            // 
            // gridRowInsertToolStripButton
            // 
            this.gridRowInsertToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.gridRowInsertToolStripButton.Image = global::Artplan.Properties.Resources.RowInsert;
            this.gridRowInsertToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gridRowInsertToolStripButton.Name = "gridRowInsertToolStripButton";
            this.gridRowInsertToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.gridRowInsertToolStripButton.Text = "toolStripButton1";
            this.gridRowInsertToolStripButton.ToolTipText = "Insert a row at the selected position";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Artplan.Properties.Resources.RowDelete;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Artplan.Properties.Resources.Save;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::Artplan.Properties.Resources.DeleteTable;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "ARTPLAN.chm";
            // 
            // contextMS
            // 
            this.contextMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillDownValueToolStripMenuItem});
            this.contextMS.Name = "contextMS";
            this.contextMS.Size = new System.Drawing.Size(155, 26);
            // 
            // fillDownValueToolStripMenuItem
            // 
            this.fillDownValueToolStripMenuItem.Name = "fillDownValueToolStripMenuItem";
            this.fillDownValueToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.fillDownValueToolStripMenuItem.Text = "Fill Down Value";
            this.fillDownValueToolStripMenuItem.Click += new System.EventHandler(this.FillDown_Click);
            // 
            // frmSegDataMM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 600);
            this.ControlBox = false;
            this.Controls.Add(this.tabMMSegDataDir);
            this.helpProvider1.SetHelpKeyword(this, "HTML\\AP_LinkMMData.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "frmSegDataMM";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Link Data (Multimodal)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSegDataMM_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSegDataMM_FormClosed);
            this.Load += new System.EventHandler(this.frmSegDataMM_Load);
            this.tabMMSegDataDir.ResumeLayout(false);
            this.tabPeak.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSegDataMM)).EndInit();
            this.tabOffPk.ResumeLayout(false);
            this.tabOffPk.PerformLayout();
            this.contextMS.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
