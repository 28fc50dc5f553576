/*
 * Draws two horizontal resistance bargraphs, surface and bulk, on the parent form's Graphics, each
 * split into red, yellow, green, yellow and red zones, and moves an arrow under them to show the
 * current reading. CalcBarGraphData must run before painting, since it turns the four threshold
 * resistances into the yellow-zone pixel edges that DisplayResistanceBarGraph uses.
 * UpdateResistanceBarGraph then reads the parent's value and redraws only when it has changed: it
 * erases the previous arrow by repainting it in white and draws the new one.
 * ClearResistanceBarGraph erases the arrow and label. Positions are held in pixels relative to the
 * green zone's left edge and shifted onto the form only when drawing, and the parent's reading
 * labels, warning label and colors follow its status flags.
 */
using System.Drawing;


namespace PMV_Pro
{
    public class clsGUI
    {
        /// <summary>
        /// Four threshold resistances in the order they lie along the bar; the drawing math needs
        /// YellowLeft ≤ GreenLeft &lt; GreenRight ≤ YellowRight so every zone width comes out
        /// non-negative.
        /// </summary>
        public struct BARGRAPH_VALUES
        {
            public double dblResYellowLeft;
            public double dblResGreenLeft;
            public double dblResGreenRight;
            public double dblResYellowRight;
        }

        /// <summary>
        /// Values index the per-bargraph arrays, and MAX_BARGRAPHS is their count (2), used to size
        /// those arrays.
        /// </summary>
        public enum BARGRAPH_TYPE
        {
            SURFACE_RESISTANCE_BARGRAPH = 0,
            BULK_RESISTANCE_BARGRAPH,
            MAX_BARGRAPHS
        }

        /// <summary>
        /// Arrow shape: an up arrow under the bar for an on-scale reading, or a left or right arrow
        /// pinned at the bar's end when the reading is off scale.
        /// </summary>
        private enum BARGRAPH_INDICATORS
        {
            UP_ARROW = 0,
            LEFT_ARROW,
            RIGHT_ARROW
        }

        public const int BARGRAPH_HEIGHT = 75;
        private const int INDICATOR_HEIGHT = 20;
        private const int INDICATOR_WIDTH = 20;
        public const int TOTAL_BARGRAPH_LENGTH = 350;
        public const int BARGRAPH_VERT_SPACING = 135;

        private const int BARGRAPH_GREEN_LENGTH = 80;
        /// <summary>
        /// Pixels are measured from the green zone's left edge; with a total of 350 and 80 of
        /// green, the bar runs from -135 to 215, leaving 135 pixels on each side of green.
        /// </summary>
        private const int BARGRAPH_RED_PIXEL_LEFT = -((TOTAL_BARGRAPH_LENGTH - BARGRAPH_GREEN_LENGTH) / 2);
        private const int BARGRAPH_RED_PIXEL_RIGHT = BARGRAPH_GREEN_LENGTH + ((TOTAL_BARGRAPH_LENGTH - BARGRAPH_GREEN_LENGTH) / 2);
        private const int BARGRAPH_GREEN_PIXEL_LEFT = 0;
        private const int BARGRAPH_GREEN_PIXEL_RIGHT = BARGRAPH_GREEN_PIXEL_LEFT + BARGRAPH_GREEN_LENGTH;

        /// <summary>
        /// Outer edges of the yellow zones in the same green-relative pixels, set by
        /// CalcBarGraphData; the red zones fill the space from these edges to the bar ends.
        /// </summary>
        private int intYellowPixelLeft;
        private int intYellowPixelRight;
        /// <summary>
        /// Form X of the arrow last drawn on each bargraph, or -1 when none is on screen;
        /// DrawIndicator skips -1, so an erase with no arrow draws nothing.
        /// </summary>
        private int[] intLastIndicatorXPosition = new int[(int)BARGRAPH_TYPE.MAX_BARGRAPHS];
        /// <summary>
        /// Reading last shown on each bargraph; it is set to -1 on a full paint or a clear so that
        /// the next update sees a change and redraws.
        /// </summary>
        private double[] dblLastIndicatorValue = new double[(int)BARGRAPH_TYPE.MAX_BARGRAPHS];
        /// <summary>
        /// Shape last drawn on each bargraph, reused so the erase pass repaints the same triangle
        /// in white.
        /// </summary>
        private BARGRAPH_INDICATORS[] intCurrentIndicatorType = new BARGRAPH_INDICATORS[(int)BARGRAPH_TYPE.MAX_BARGRAPHS];
        /// <summary>
        /// Top Y of each bargraph's arrow row, one pixel below its bar.
        /// </summary>
        private int[] intBargraphYIndicatorStart = new int[(int)BARGRAPH_TYPE.MAX_BARGRAPHS];
        /// <summary>
        /// Adding 135 turns a green-relative pixel into an offset from the bar's left edge.
        /// </summary>
        private const int BARGRAPH_X_OFFSET = -BARGRAPH_RED_PIXEL_LEFT;
        public int intBargraphXStart;
        public int intBargraphYStart;
        private BARGRAPH_VALUES barGraphValues;
        private FormMain parent;

        /// <summary>
        /// Centers the bars on the parent's width and puts the surface bar's top at 130, with the
        /// bulk bar 135 pixels lower. With a bar height of 75, the arrow rows start at 206 and 341.
        /// </summary>
        public clsGUI(FormMain parentWindow)
        {
            parent = parentWindow;

            intBargraphXStart = (parent.Size.Width / 2) - (TOTAL_BARGRAPH_LENGTH / 2);
            intBargraphYStart = 130;
            intBargraphYIndicatorStart[(int)BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH] = intBargraphYStart + BARGRAPH_HEIGHT + 1;
            intBargraphYIndicatorStart[(int)BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH] = intBargraphYStart + BARGRAPH_VERT_SPACING + BARGRAPH_HEIGHT + 1;
        }

        public void CalcBarGraphData(double dblYellowLeft, double dblGreenLeft, double dblGreenRight, double dblYellowRight)
        {
            barGraphValues.dblResYellowLeft = dblYellowLeft;
            barGraphValues.dblResGreenLeft = dblGreenLeft;
            barGraphValues.dblResGreenRight = dblGreenRight;
            barGraphValues.dblResYellowRight = dblYellowRight;

            // Each yellow width is scaled so that GreenRight - GreenLeft spans 80 pixels, and the
            // ±0.5 before the truncating cast rounds to the nearest pixel. Example: thresholds 1,
            // 2, 4 and 5 give -80*1/2 - 0.5 = -40.5, which becomes -40, and 80*1/2 + 0.5 = 40.5,
            // which becomes 40, plus 80, giving 120.
            intYellowPixelLeft = (int)(-BARGRAPH_GREEN_LENGTH * (barGraphValues.dblResGreenLeft - barGraphValues.dblResYellowLeft) / (barGraphValues.dblResGreenRight - barGraphValues.dblResGreenLeft) - 0.5);
            intYellowPixelRight = (int)(BARGRAPH_GREEN_LENGTH * (barGraphValues.dblResYellowRight - barGraphValues.dblResGreenRight) / (barGraphValues.dblResGreenRight - barGraphValues.dblResGreenLeft) + 0.5) + BARGRAPH_GREEN_PIXEL_RIGHT;
        }
        
        /// <summary>
        /// Sets one bargraph's reading label; with blnClear it only hides the label. Otherwise it
        /// shows the value to two decimals, or 100 divided by the value when the parent's
        /// blnDisplayResistance is false (25 shows as 4.00). In that mode a zero reading leaves the
        /// old text. If the bargraph's status flag (0x40 surface, 0x20 bulk) is set, a word is
        /// appended and the text turns red; otherwise it is black.
        /// </summary>
        private void DisplayResistance(BARGRAPH_TYPE intBargraph, Graphics g, double dblResistance, bool blnClear)
        {
            switch (intBargraph)
            {
                case BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH:
                    if (true == blnClear)
                    {
                        parent.lblSurfaceResistanceReading.Visible = false;                       
                    }
                    else
                    {
                        parent.lblSurfaceResistanceReading.Visible = true; 
                        if (true == parent.blnDisplayResistance)
                        {
                            parent.lblSurfaceResistanceReading.Text = string.Format("{0:F2}", dblResistance);
                            if (0 != (parent.intCurrentSystemStatusFlags & 0x40))
                            {
                                parent.lblSurfaceResistanceReading.Text += " Small";
                                parent.lblSurfaceResistanceReading.ForeColor = Color.Red;
                            }
                            else
                            {
                                parent.lblSurfaceResistanceReading.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (0 != dblResistance)
                            {
                                parent.lblSurfaceResistanceReading.Text = string.Format("{0:F2}", 100.0/ dblResistance);
                                if (0 != (parent.intCurrentSystemStatusFlags & 0x40))
                                {
                                    parent.lblSurfaceResistanceReading.Text += " Small";
                                    parent.lblSurfaceResistanceReading.ForeColor = Color.Red;
                                }
                                else
                                {
                                    parent.lblSurfaceResistanceReading.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    break;

                case BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH:
                    if (true == blnClear)
                    {
                        parent.lblBulkResistanceReading.Visible = false;
                    }
                    else
                    {
                        parent.lblBulkResistanceReading.Visible = true;   
                        if (true == parent.blnDisplayResistance)
                        {
                            parent.lblBulkResistanceReading.Text = string.Format("{0:F2}", dblResistance);
                            if (0 != (parent.intCurrentSystemStatusFlags & 0x20))
                            {
                                parent.lblBulkResistanceReading.Text += " Thin";
                                parent.lblBulkResistanceReading.ForeColor = Color.Red;
                            }
                            else
                            {
                                parent.lblBulkResistanceReading.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (0 != dblResistance)
                            {
                                parent.lblBulkResistanceReading.Text = string.Format("{0:F2}", 100.0 / dblResistance);
                                if (0 != (parent.intCurrentSystemStatusFlags & 0x20))
                                {
                                    parent.lblBulkResistanceReading.Text += " Thin";
                                    parent.lblBulkResistanceReading.ForeColor = Color.Red;
                                }
                                else
                                {
                                    parent.lblBulkResistanceReading.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Paints one bargraph from scratch: first its icon, then the five zones from left to
        /// right, each starting where the previous one ended.
        /// </summary>
        public void DisplayResistanceBarGraph(BARGRAPH_TYPE intBarGraph, Graphics g)
        {
            int intXStart;
            int intYStart;
            int intLocalLength;
            int intBarGraphYStart;
            SolidBrush drawingBrush;

            switch (intBarGraph)
            {
                case BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH:
                    intBarGraphYStart = intBargraphYStart;
                    using (Bitmap surfaceImage = Properties.Resources.Verifier_symbol_24_bit_150_dpi)
                    {
                        // The icon sits 5 pixels left of the bar and is centered on the bar's
                        // height.
                        g.DrawImage(surfaceImage, intBargraphXStart - surfaceImage.Width - 5, intBarGraphYStart + (BARGRAPH_HEIGHT / 2) - (surfaceImage.Height / 2));
                    }
                    parent.UpdateDisplayUnits();
                    break;
                case BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH:
                    intBarGraphYStart = intBargraphYStart + BARGRAPH_VERT_SPACING;
                    using (Bitmap bulkImage = Properties.Resources.Verifier_thrumode_50_pixel)
                    {
                        g.DrawImage(bulkImage, intBargraphXStart - bulkImage.Width - 5, intBarGraphYStart + (BARGRAPH_HEIGHT / 2) - (bulkImage.Height / 2));
                    }
                    parent.UpdateDisplayUnits();
                    break;
            }
            // A fresh paint covers any old arrow, so the record is reset: there is nothing left to
            // erase, and -1 makes the next update draw.
            intLastIndicatorXPosition[(int)intBarGraph] = -1;
            dblLastIndicatorValue[(int)intBarGraph] = -1;

            intXStart = intBargraphXStart;
            intYStart = intBargraphYStart;
            if (BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH == intBarGraph)
            {
                intYStart += BARGRAPH_VERT_SPACING;
            }

            // The red width is the distance from the bar's left end to the yellow edge. With
            // yellow edges at -40 and 120, the widths are 95, 40, 80, 40 and 95, which total 350.
            intLocalLength = intYellowPixelLeft - BARGRAPH_RED_PIXEL_LEFT;
            using (drawingBrush = new SolidBrush(Color.Red))
            {
                g.FillRectangle(drawingBrush, intXStart, intYStart, intLocalLength, BARGRAPH_HEIGHT);
            }
            intXStart += intLocalLength;

            intLocalLength = BARGRAPH_GREEN_PIXEL_LEFT - intYellowPixelLeft;
            using (drawingBrush = new SolidBrush(Color.Yellow))
            {
                g.FillRectangle(drawingBrush, intXStart, intYStart, intLocalLength, BARGRAPH_HEIGHT);
            }
            intXStart += intLocalLength;

            intLocalLength = BARGRAPH_GREEN_LENGTH;
            using (drawingBrush = new SolidBrush(Color.Green))
            {
                g.FillRectangle(drawingBrush, intXStart, intYStart, intLocalLength, BARGRAPH_HEIGHT);
            }
            intXStart += intLocalLength;

            intLocalLength = intYellowPixelRight - BARGRAPH_GREEN_PIXEL_RIGHT;
            using (drawingBrush = new SolidBrush(Color.Yellow))
            {
                g.FillRectangle(drawingBrush, intXStart, intYStart, intLocalLength, BARGRAPH_HEIGHT);
            }
            intXStart += intLocalLength;

            intLocalLength = BARGRAPH_RED_PIXEL_RIGHT - intYellowPixelRight;
            using (drawingBrush = new SolidBrush(Color.Red))
            {
                g.FillRectangle(drawingBrush, intXStart, intYStart, intLocalLength, BARGRAPH_HEIGHT);
            }
        }

        /// <summary>
        /// Fills a 20 by 20 triangle with its tip at (intXStart, intYStart) for the up arrow, or at
        /// the middle of its left or right side for the side arrows. An X of -1 means no arrow, and
        /// painting in white erases an arrow drawn earlier.
        /// </summary>
        private void DrawIndicator(BARGRAPH_TYPE intBarGraph, Graphics g, BARGRAPH_INDICATORS intIndicator, int intXStart, int intYStart, Color indicatorColor)
        {
            Point[] drawingPoints = new Point[3];
            SolidBrush drawingBrush;

            if (-1 != intXStart)
            {
                // This is recorded on white erase passes too, so it always holds the shape last
                // painted.
                intCurrentIndicatorType[(int)intBarGraph] = intIndicator;

                switch (intIndicator)
                {
                    case BARGRAPH_INDICATORS.UP_ARROW:
                        drawingPoints[0] = new Point(intXStart, intYStart);
                        drawingPoints[1] = new Point(intXStart - (INDICATOR_WIDTH / 2), intYStart + INDICATOR_HEIGHT);
                        drawingPoints[2] = new Point(intXStart + (INDICATOR_WIDTH / 2), intYStart + INDICATOR_HEIGHT);

                        using (drawingBrush = new SolidBrush(indicatorColor))
                        {
                            g.FillPolygon(drawingBrush, drawingPoints);
                        }
                        break;

                    case BARGRAPH_INDICATORS.LEFT_ARROW:
                        // The tip points left at intXStart with the base 20 pixels to its right,
                        // so an arrow pinned at the bar's left end lies under the bar.
                        drawingPoints[0] = new Point(intXStart, intYStart + (INDICATOR_HEIGHT / 2));
                        drawingPoints[1] = new Point(intXStart + INDICATOR_WIDTH, intYStart);
                        drawingPoints[2] = new Point(intXStart + INDICATOR_WIDTH, intYStart + INDICATOR_HEIGHT);

                        using (drawingBrush = new SolidBrush(indicatorColor))
                        {
                            g.FillPolygon(drawingBrush, drawingPoints);
                        }
                        break;

                    case BARGRAPH_INDICATORS.RIGHT_ARROW:
                        // The tip points right with the base to its left, mirroring the left
                        // arrow.
                        drawingPoints[0] = new Point(intXStart, intYStart + (INDICATOR_HEIGHT / 2));
                        drawingPoints[1] = new Point(intXStart - INDICATOR_WIDTH, intYStart);
                        drawingPoints[2] = new Point(intXStart - INDICATOR_WIDTH, intYStart + INDICATOR_HEIGHT);

                        using (drawingBrush = new SolidBrush(indicatorColor))
                        {
                            g.FillPolygon(drawingBrush, drawingPoints);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Red when the bargraph's status flag is set (0x40 surface, 0x20 bulk), matching the label
        /// color; otherwise blue.
        /// </summary>
        private Color GetIndicatorColor(BARGRAPH_TYPE intBargraph)
        {
            switch (intBargraph)
            {
                case BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH:
                    if (0 != (parent.intCurrentSystemStatusFlags & 0x40))
                    {
                        return Color.Red;
                    }
                    return Color.Blue;

                case BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH:
                    if (0 != (parent.intCurrentSystemStatusFlags & 0x20))
                    {
                        return Color.Red;
                    }
                    return Color.Blue;
                default:
                    return Color.Blue;
            }
        }
        /// <summary>
        /// Reads the parent's current value for this bargraph and, only when it differs from the
        /// value last shown, updates the label, erases the old arrow in white and draws the new
        /// one.
        /// </summary>
        public void UpdateResistanceBarGraph(BARGRAPH_TYPE intBargraph, Graphics g)
        {
            int intXStart;
            bool boolRedrawIndicator = false;
            double dblResistance;
            double dblIndicatorPixel;
            Color indicatorColor;

            dblResistance = parent.GetResistanceValue(intBargraph);

            if (BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH == intBargraph)
            {
                // The bulk bargraph's difference warning follows status flag 0x80 on every call,
                // even when the reading has not changed.
                if ((parent.intCurrentSystemStatusFlags & 0x80) != 0)
                {
                    parent.lblBarDifferenceWarning.Visible = true;
                }
                else
                {
                    parent.lblBarDifferenceWarning.Visible = false;
                }
            }

            if (dblResistance != dblLastIndicatorValue[(int)intBargraph])
            {
                boolRedrawIndicator = true;
                dblLastIndicatorValue[(int)intBargraph] = dblResistance;
            }

            if (boolRedrawIndicator == true)
            {
                DisplayResistance(intBargraph, g, dblResistance, false);
                DrawIndicator(intBargraph, g, intCurrentIndicatorType[(int)intBargraph],
                              intLastIndicatorXPosition[(int)intBargraph], intBargraphYIndicatorStart[(int)intBargraph], Color.White);
                // Maps the reading to a green-relative pixel so that GreenLeft falls at 0 and
                // GreenRight at 80; with thresholds 2 and 4, a reading of 3 gives 40.5, which is
                // stored as 40.
                dblIndicatorPixel = (BARGRAPH_GREEN_LENGTH * (dblResistance - barGraphValues.dblResGreenLeft) / (barGraphValues.dblResGreenRight - barGraphValues.dblResGreenLeft)) + 0.5;
                // Held just past the bar's ends first, since a value beyond int's range does not
                // cast to a usable pixel.
                intXStart = (int)System.Math.Max(BARGRAPH_RED_PIXEL_LEFT - 1, System.Math.Min(BARGRAPH_RED_PIXEL_RIGHT + 1, dblIndicatorPixel));
                // Off-scale readings become a side arrow pinned at the bar's end; for them the
                // clamp above leaves -136 or 216.
                if (intXStart < BARGRAPH_RED_PIXEL_LEFT)
                {
                    intCurrentIndicatorType[(int)intBargraph] = BARGRAPH_INDICATORS.LEFT_ARROW;
                    indicatorColor = GetIndicatorColor(intBargraph);
                    intXStart = BARGRAPH_RED_PIXEL_LEFT;
                }
                else if (intXStart > BARGRAPH_RED_PIXEL_RIGHT)
                {
                    intCurrentIndicatorType[(int)intBargraph] = BARGRAPH_INDICATORS.RIGHT_ARROW;
                    indicatorColor = GetIndicatorColor(intBargraph);
                    intXStart = BARGRAPH_RED_PIXEL_RIGHT;
                }
                else
                {
                    intCurrentIndicatorType[(int)intBargraph] = BARGRAPH_INDICATORS.UP_ARROW;
                    indicatorColor = GetIndicatorColor(intBargraph);
                }
                // Converts to a form X: a green-relative 40, plus 135, plus a bar start of 225
                // gives 400.
                intXStart += intBargraphXStart + BARGRAPH_X_OFFSET;
                DrawIndicator(intBargraph, g, intCurrentIndicatorType[(int)intBargraph],
                              intXStart, intBargraphYIndicatorStart[(int)intBargraph], indicatorColor);
                // Kept so that the next change, or a clear, can erase this arrow.
                intLastIndicatorXPosition[(int)intBargraph] = intXStart;
            }
        }

        public void ClearResistanceBarGraph(BARGRAPH_TYPE intBargraph, Graphics g)
        {
            // Erases the indicator, then clears the recorded position so a later erase draws
            // nothing, and the recorded value so the next update draws again.
            DrawIndicator(intBargraph, g, intCurrentIndicatorType[(int)intBargraph],
                          intLastIndicatorXPosition[(int)intBargraph], intBargraphYIndicatorStart[(int)intBargraph], Color.White);
            intLastIndicatorXPosition[(int)intBargraph] = -1;
            dblLastIndicatorValue[(int)intBargraph] = -1;
            // Passing true only hides the label, and the 0.0 value is not used.
            DisplayResistance(intBargraph, g, 0.0, true);
            if (BARGRAPH_TYPE.BULK_RESISTANCE_BARGRAPH == intBargraph)
            {
                parent.lblBarDifferenceWarning.Visible = false;
            }
        }

        /// <summary>
        /// Only the X start is recomputed, so an 800-wide parent gives 400 - 175 = 225; Y starts
        /// and any pixels already painted are left as they are.
        /// </summary>
        public void CenterResistanceBarGraphs()
        {
            intBargraphXStart = (parent.Size.Width / 2) - (TOTAL_BARGRAPH_LENGTH / 2);
        }
    }
}
