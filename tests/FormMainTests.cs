/*
 * Drives a shown FormMain through its meter input and menu, then checks the bars, arrows and
 * labels by screen pixels and label text. Each test sends "SURFACE BULK FLAGS" lines and lets
 * timer ticks and repaints run. Rows 167 and 302 fall on the surface and bulk bars, with arrow
 * checks below them. Flags are hex, so "40", "20" and "80" each set one bit.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PMV_Pro.Tests
{
    public class FormMainTests : MainWindowTest
    {
        [Fact]
        public void BarsShowFiveBandsAndCentreAgainAfterResize()
        {
            // Pixel pairs across each band edge at the 800-wide form: 224 is white and 225 the
            // first red, on to 574, the last red, and 575 white.
            int[] intEdges = { 224, 225, 319, 320, 359, 360, 439, 440, 519, 520, 574, 575 };
            Color[] bandColors = { Color.White, Color.Red, Color.Red, Color.Yellow, Color.Yellow, Color.Green,
                                   Color.Green, Color.Yellow, Color.Yellow, Color.Red, Color.Red, Color.White };

            for (int intEdge = 0; intEdge < intEdges.Length; intEdge++)
            {
                AssertPixel(bandColors[intEdge], intEdges[intEdge], 167);
                AssertPixel(bandColors[intEdge], intEdges[intEdge], 302);
            }

            // Widening by 100 shifts the bars right by 50. The bulk reading then sits 10 past the
            // bar's end: 625 + 10 = 635.
            form.Width = 900;
            Pump();
            AssertPixel(Color.White, 274, 167);
            AssertPixel(Color.Red, 275, 302);
            AssertPixel(Color.Red, 624, 167);
            AssertPixel(Color.White, 625, 302);
            Assert.Equal(635, form.lblBulkResistanceReading.Left);
        }

        [Fact]
        public void MeasurementShowsReadingsAndMovesTheArrow()
        {
            // Flags 0 match the form's starting status, so this update is drawn by ShowReadings on
            // CreateGraphics, not by a full repaint.
            Send("15 22 0");
            Assert.Equal("15.00", form.lblSurfaceResistanceReading.Text);
            Assert.Equal(Color.Black, form.lblSurfaceResistanceReading.ForeColor);
            Assert.Equal("22.00", form.lblBulkResistanceReading.Text);
            AssertPixel(Color.Blue, 400, 207);
            AssertPixel(Color.Blue, 456, 342);

            // A reading one higher moves the surface arrow from 400 to 408, and its old spot must
            // turn white.
            Send("16 22 0");
            AssertPixel(Color.Blue, 408, 215);
            AssertPixel(Color.White, 398, 215);
        }

        [Fact]
        public void StatusFlagsMarkReadingsInRed()
        {
            // New flags go through Invalidate and a full repaint; bit 40 marks the surface reading
            // " Small" in red.
            Send("15 22 40");
            Assert.Equal("15.00 Small", form.lblSurfaceResistanceReading.Text);
            Assert.Equal(Color.Red, form.lblSurfaceResistanceReading.ForeColor);
            AssertPixel(Color.Red, 400, 215);

            Send("15 22 20");
            Assert.Equal("22.00 Thin", form.lblBulkResistanceReading.Text);
            Assert.Equal(Color.Red, form.lblBulkResistanceReading.ForeColor);
            AssertPixel(Color.Red, 456, 350);
            AssertPixel(Color.Blue, 400, 215);

            // Bit 80 shows the difference warning; flags 0 then hide it and restore the bulk
            // reading's black text and blue arrow.
            Send("15 22 80");
            Assert.True(form.lblBarDifferenceWarning.Visible);

            Send("15 22 0");
            Assert.False(form.lblBarDifferenceWarning.Visible);
            Assert.Equal("22.00", form.lblBulkResistanceReading.Text);
            Assert.Equal(Color.Black, form.lblBulkResistanceReading.ForeColor);
            AssertPixel(Color.Blue, 456, 350);
        }

        [Fact]
        public void OffScaleReadingsPinSideArrowsToTheBarEnds()
        {
            // Readings below and far above the scale pin the arrow at 235 and 565, inside the
            // bar's 225 to 574.
            Send("-10 50 0");
            AssertPixel(Color.Blue, 235, 216);
            AssertPixel(Color.White, 400, 215);
            AssertPixel(Color.Blue, 565, 351);

            Send("1e12 50 0");
            AssertPixel(Color.Blue, 565, 216);
            AssertPixel(Color.White, 235, 216);
        }

        [Fact]
        public void DisplayResistanceShowsHundredOverTheReading()
        {
            ToolStripMenuItem displayResistance = (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[0];

            // Unchecking the item shows 100 / reading: 100 / 15 = 6.67 and 100 / 50 = 2.00.
            Send("15 50 0");
            displayResistance.PerformClick();
            Pump();
            Assert.Equal("6.67", form.lblSurfaceResistanceReading.Text);
            Assert.Equal("2.00", form.lblBulkResistanceReading.Text);
            Assert.Equal("100 / Resistance", form.Controls["lblSurfaceDisplayUnits"].Text);

            displayResistance.PerformClick();
            Pump();
            Assert.Equal("15.00", form.lblSurfaceResistanceReading.Text);
            Assert.Equal("Resistance", form.Controls["lblBulkDisplayUnits"].Text);
        }

        [Fact]
        public void ClearedReadingShowsAgainWhenTheSameReadingReturns()
        {
            // Flags stay 80, so no repaint comes. "-" leaves the surface reading null, which
            // clears its graph and hides its label.
            Send("15 22 80");
            Send("- 22 80");
            Assert.False(form.lblSurfaceResistanceReading.Visible);
            Assert.True(form.lblBulkResistanceReading.Visible);
            AssertPixel(Color.White, 400, 215);

            // The same 15 must draw again after the clear; with no bulk reading the warning stays
            // hidden though bit 80 is set.
            Send("15 - 80");
            Assert.True(form.lblSurfaceResistanceReading.Visible);
            Assert.Equal("15.00", form.lblSurfaceResistanceReading.Text);
            AssertPixel(Color.Blue, 400, 215);
            Assert.False(form.lblBulkResistanceReading.Visible);
            Assert.False(form.lblBarDifferenceWarning.Visible);
            AssertPixel(Color.White, 456, 350);
        }

        [Fact]
        public void ClearedGraphDrawsTheSameReadingAgain()
        {
            clsGUI gui = new clsGUI(form);

            // A graph of its own, drawn into a bitmap, so that no repaint of the window comes
            // between the clear and the update.
            gui.CalcBarGraphData(5, 10, 20, 30);
            Send("15 22 0");
            using (Bitmap drawing = new Bitmap(800, 450))
            {
                using (Graphics g = Graphics.FromImage(drawing))
                {
                    gui.UpdateResistanceBarGraph(clsGUI.BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH, g);
                    gui.ClearResistanceBarGraph(clsGUI.BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH, g);
                    Assert.Equal(Color.White.ToArgb(), drawing.GetPixel(400, 215).ToArgb());
                    gui.UpdateResistanceBarGraph(clsGUI.BARGRAPH_TYPE.SURFACE_RESISTANCE_BARGRAPH, g);
                }
                Assert.Equal(Color.Blue.ToArgb(), drawing.GetPixel(400, 215).ToArgb());
            }
        }

        [Fact]
        public void LinesThatDoNotReadAsAMeasurementAreSkipped()
        {
            // Each line fails ParseMeasurement (field count, reading or hex flags), so
            // TakeMeasurement returns null and the readings stay.
            Send("15 22 0");
            foreach (string strLine in new string[] { "abc", "", "15 x 0", "15 22 zz", "15 22" })
            {
                Send(strLine);
            }
            Assert.Equal("15.00", form.lblSurfaceResistanceReading.Text);
            Assert.True(form.lblBulkResistanceReading.Visible);
            Assert.Equal("22.00", form.lblBulkResistanceReading.Text);
        }
    }
}
