using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PMV_Pro
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Readings show as resistance when true, otherwise as 100 divided by the resistance.
        /// </summary>
        public bool blnDisplayResistance = true;
        public int intCurrentSystemStatusFlags;
        private clsGUI gui;
        private clsMeter meter = new clsMeter(Console.In);
        /// <summary>
        /// The meter's latest readings, indexed by BARGRAPH_TYPE; null where it has none.
        /// </summary>
        private double?[] dblReadings = new double?[(int)clsGUI.BARGRAPH_TYPE.MAX_BARGRAPHS];
        /// <summary>
        /// Under Mono a label that hides or shrinks paints the form at once, inside the drawing
        /// that changed it. That nested paint is skipped: the room a label frees holds no bar.
        /// </summary>
        private bool blnDrawing;

        public FormMain()
        {
            InitializeComponent();
            gui = new clsGUI(this);
            gui.CalcBarGraphData(ReadThreshold("ResYellowLeft"), ReadThreshold("ResGreenLeft"),
                                 ReadThreshold("ResGreenRight"), ReadThreshold("ResYellowRight"));
            PlaceReadingLabels();
        }

        private static double ReadThreshold(string strKey)
        {
            return double.Parse(ConfigurationManager.AppSettings[strKey], CultureInfo.InvariantCulture);
        }

        public double GetResistanceValue(clsGUI.BARGRAPH_TYPE intBargraph)
        {
            return dblReadings[(int)intBargraph].Value;
        }

        public void UpdateDisplayUnits()
        {
            if (true == blnDisplayResistance)
            {
                lblSurfaceDisplayUnits.Text = "Resistance";
            }
            else
            {
                lblSurfaceDisplayUnits.Text = "100 / Resistance";
            }
            lblBulkDisplayUnits.Text = lblSurfaceDisplayUnits.Text;
        }

        /// <summary>
        /// Puts each reading and its caption to the right of its bar.
        /// </summary>
        private void PlaceReadingLabels()
        {
            int intX = gui.intBargraphXStart + clsGUI.TOTAL_BARGRAPH_LENGTH + 10;
            int intBulkY = gui.intBargraphYStart + clsGUI.BARGRAPH_VERT_SPACING;

            lblSurfaceResistanceReading.Location = new Point(intX, gui.intBargraphYStart + 10);
            lblSurfaceDisplayUnits.Location = new Point(intX, gui.intBargraphYStart + 45);
            lblBulkResistanceReading.Location = new Point(intX, intBulkY + 10);
            lblBulkDisplayUnits.Location = new Point(intX, intBulkY + 45);
        }

        /// <summary>
        /// Draws the reading's indicator, or clears the graph when the meter has no reading.
        /// </summary>
        private void ShowReadings(Graphics g)
        {
            for (clsGUI.BARGRAPH_TYPE intBargraph = 0; intBargraph < clsGUI.BARGRAPH_TYPE.MAX_BARGRAPHS; intBargraph++)
            {
                if (true == dblReadings[(int)intBargraph].HasValue)
                {
                    gui.UpdateResistanceBarGraph(intBargraph, g);
                }
                else
                {
                    gui.ClearResistanceBarGraph(intBargraph, g);
                }
            }
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            if (false == blnDrawing)
            {
                blnDrawing = true;
                gui.DisplayResistanceBarGraph(clsGUI.BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH, e.Graphics);
                gui.DisplayResistanceBarGraph(clsGUI.BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH, e.Graphics);
                ShowReadings(e.Graphics);
                blnDrawing = false;
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            gui.CenterResistanceBarGraphs();
            PlaceReadingLabels();
            Invalidate();
        }

        private void timerMeter_Tick(object sender, EventArgs e)
        {
            clsMeasurement measurement = meter.TakeMeasurement();

            if (null != measurement)
            {
                dblReadings = measurement.dblReadings;
                if (intCurrentSystemStatusFlags != measurement.intStatusFlags)
                {
                    // clsGUI redraws a reading only when its value changes, so new flags take a
                    // repaint.
                    intCurrentSystemStatusFlags = measurement.intStatusFlags;
                    Invalidate();
                }
                else
                {
                    using (Graphics g = CreateGraphics())
                    {
                        blnDrawing = true;
                        ShowReadings(g);
                        blnDrawing = false;
                    }
                }
            }
        }

        private void displayResistanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The repaint redraws the bars, which makes each reading show again in the new form.
            blnDisplayResistance = displayResistanceToolStripMenuItem.Checked;
            Invalidate();
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormAdobeReader().Show();
        }
    }
}
