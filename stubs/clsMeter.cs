// Stand-in for the resistance meter, a device that isn't here. Each line on its input is the
// meter's next measurement, "SURFACE BULK FLAGS": the two readings (invariant culture) and the
// status byte in hex, such as "15 22 40". "-" in place of a reading means the meter has none
// for that graph (probe lifted). A line that doesn't read as that is skipped.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace PMV_Pro
{
    public class clsMeasurement
    {
        /// <summary>
        /// Surface, then bulk, as on the line; null where the meter has no reading.
        /// </summary>
        public double?[] dblReadings = new double?[2];
        public int intStatusFlags;
    }

    public class clsMeter
    {
        private clsMeasurement latestMeasurement;

        /// <summary>
        /// Reads the input on its own thread and keeps the latest measurement.
        /// </summary>
        public clsMeter(TextReader input)
        {
            Thread readThread = new Thread(() =>
            {
                string strLine;
                while (null != (strLine = input.ReadLine()))
                {
                    clsMeasurement measurement = ParseMeasurement(strLine);
                    if (null != measurement)
                    {
                        Interlocked.Exchange(ref latestMeasurement, measurement);
                    }
                }
            });
            readThread.IsBackground = true;
            readThread.Start();
        }

        /// <summary>
        /// The latest measurement, or null when none has come since the last call.
        /// </summary>
        public clsMeasurement TakeMeasurement()
        {
            return Interlocked.Exchange(ref latestMeasurement, null);
        }

        private static clsMeasurement ParseMeasurement(string strLine)
        {
            clsMeasurement measurement = new clsMeasurement();
            string[] strFields = strLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            double dblReading;

            if (3 != strFields.Length ||
                false == int.TryParse(strFields[2], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out measurement.intStatusFlags))
            {
                return null;
            }
            for (int intField = 0; intField < 2; intField++)
            {
                if ("-" != strFields[intField])
                {
                    if (false == double.TryParse(strFields[intField], NumberStyles.Float, CultureInfo.InvariantCulture, out dblReading))
                    {
                        return null;
                    }
                    measurement.dblReadings[intField] = dblReading;
                }
            }
            return measurement;
        }
    }
}
