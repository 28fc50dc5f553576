/*
 * Runs FormMain against a meter fed line by line from the test and reads single screen pixels.
 * Tests run one at a time because each swaps Console.In and reads the shared screen.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PMV_Pro.Tests
{
    /// <summary>
    /// The meter's input, fed one line at a time by a test.
    /// </summary>
    public class LineFeed : TextReader
    {
        private BlockingCollection<string> lines = new BlockingCollection<string>();

        public void Send(string strLine)
        {
            lines.Add(strLine);
        }

        public override string ReadLine()
        {
            // Take blocks until a line comes, so the meter's thread waits and never sees the end
            // of input, which would stop its loop.
            return lines.Take();
        }
    }

    /// <summary>
    /// Starts FormMain as Program does, on a meter fed by the test, and reads its pixels off the
    /// screen.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected LineFeed feed = new LineFeed();
        protected FormMain form;

        protected MainWindowTest()
        {
            // Must come before new FormMain, whose meter reads Console.In when the form is built.
            Console.SetIn(feed);
            form = new FormMain();
            form.Show();
            Pump();
        }

        public void Dispose()
        {
            form.Close();
        }

        protected static void Pump()
        {
            // Twenty turns of 30 ms give timer ticks and repaints time to run on this thread.
            for (int intTurn = 0; intTurn < 20; intTurn++)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }
        }

        protected void Send(string strLine)
        {
            feed.Send(strLine);
            Pump();
        }

        protected void AssertPixel(Color expected, int intX, int intY)
        {
            using (Bitmap screen = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(screen))
                {
                    // Reads from the screen, so the form must be shown and uncovered; comparing
                    // ARGB ignores Color names.
                    g.CopyFromScreen(form.PointToScreen(new Point(intX, intY)), Point.Empty, screen.Size);
                }
                Assert.Equal(expected.ToArgb(), screen.GetPixel(0, 0).ToArgb());
            }
        }
    }
}
