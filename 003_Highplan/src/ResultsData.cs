/*
 * Holds the computed measures for one highway, segment or intersection: speeds, travel times,
 * delays, density, v/c ratio, the LOS letter and a raw MOE array. Calculators fill it through the
 * properties, as the service-volume searches do with AvgSpeed, Density, LOS and MOE.
 */
using System;

namespace Highplan
{
    public class ResultsData
    {
        /// <summary>
        /// Nine fields are zeroed explicitly here, with vc set through vcRatio. ptfs, control and
        /// other start at zero by default, and LOS starts null.
        /// </summary>
        public ResultsData()
        {
            demandFreeflowTravelTime = 0.0;
            travelTime = 0.0;
            aveSpeed = 0.0;
            percntFreeflowSpeed = 0.0;
            freeflowSpeedDelay = 0.0;
            thresholdDelay = 0.0;
            percntDelay = 0.0;
            density = 0.0;
            vcRatio = 0.0;
        }
        private double demandFreeflowTravelTime;
        public double FFTravTime
        {
            get { return demandFreeflowTravelTime; }
            set { demandFreeflowTravelTime = value; }
        }
        private double travelTime;
        public double TravTime
        {
            get { return travelTime; }
            set { travelTime = value; }
        }
        private double aveSpeed;
        public double AvgSpeed
        {
            get { return aveSpeed; }
            set { aveSpeed = value; }
        }
        private double percntFreeflowSpeed;
        /// <summary>
        /// PTSF reads and writes percntFreeflowSpeed, while PctFFS uses the separate field ptfs, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public double PTSF
        {
            get { return percntFreeflowSpeed; }
            set { percntFreeflowSpeed = value; }
        }
        private double ptfs;
        public double PctFFS
        {
            get { return ptfs; }
            set { ptfs = value; }
        }
        private double density;
        public double Density
        {
            get { return density; }
            set { density = value; }
        }
        private double vc;
        public double vcRatio
        {
            get { return vc; }
            set { vc = value; }
        }

        private double freeflowSpeedDelay;
        public double FFSdelay
        {
            get { return freeflowSpeedDelay; }
            set { freeflowSpeedDelay = value; }
        }
        private double thresholdDelay;
        public double ThreshDelay
        {
            get { return thresholdDelay; }
            set { thresholdDelay = value; }
        }
        private double percntDelay;
        public double PctDelay
        {
            get { return percntDelay; }
            set { percntDelay = value; }
        }
        private double control;
        public double CtrlDelay
        {
            get { return control; }
            set { control = value; }
        }
        private double other;
        public double OtherDelay
        {
            get { return other; }
            set { other = value; }
        }
        private string LOSx;
        public string LOS
        {
            get { return LOSx; }
            set { LOSx = value; }
        }
        /// <summary>
        /// Starts as eight zeros. The getter hands out the stored array itself, so changes made
        /// through it persist, and the setter stores whatever array it is given, of any length.
        /// </summary>
        private double[] MOEx = new Double[8];
        public double[] MOE
        {
            get { return MOEx; }
            set { MOEx = value; }
        }
    }
}
