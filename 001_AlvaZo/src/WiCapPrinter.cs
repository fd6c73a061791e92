/*
 * Prints a device report as a multi-page PrintDocument: a header on the first page, then a table
 * of historical vital readings, then pleth and CO2 waveforms, then free-text notes. OnBeginPrint
 * resets all progress through Refresh. Each OnPrintPage call draws what fits and records what is
 * finished in the printed and drawn flags and in currentTrendIndex, so the sections appear in that
 * order across successive pages. A page that holds trend rows gets nothing else, and notes go only
 * on a page with no waveform drawn. The page count comes from the settings, and printing stops
 * once that many pages have been produced.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlvaZo
{
    class WiCapPrinterClass : PrintDocument
    {
        #region Constants
        const byte ETCO2 = 0;
        const byte FICO2 = 1;
        const byte RESP = 2;
        const byte SPO2 = 3;
        const byte PR = 4;
        #endregion

        #region Data
        /// <summary>
        /// Waveforms drawn since the last Refresh, summed over pages; when it reaches
        /// printSettings.wavesCount the waveform section counts as finished.
        /// </summary>
        private int totalsWavesDrawn = 0;

        /// <summary>
        /// Waveforms drawn on the current page only; it is reset per page, and a nonzero value
        /// holds the notes back to a later page.
        /// </summary>
        private int wavesDrawn = 0;
        private WiCapPrintSettings printSettings;
        private DevicePrintHelper.PrintData printData;
        /// <summary>
        /// Zero-based number of the page being drawn; it is incremented after each page and
        /// compared with printSettings.pageCount to end the job.
        /// </summary>
        private int page;
        internal WiCapDevice currentWiCapDevice;
        private bool printedWaves;
        private bool printedNotes;
        private bool printedTrends;

        private int printHeight;
        private int printWidth;
        private int leftMargin;
        private int topMargin;
        /// <summary>
        /// Drawing position, moved down as each block is drawn and reset to the top-left margin on
        /// every page.
        /// </summary>
        private Point cursor;
        /// <summary>
        /// Remembers the top of the trend table so the column dividers can be drawn after the rows,
        /// once the table's bottom is known.
        /// </summary>
        private Point cursorTwo;

        /// <summary>
        /// Set once the patient header is drawn, so later pages only leave a single line below the
        /// page label.
        /// </summary>
        internal bool topInfoDrawn;
        private Pen black;

        private bool drawnPleth;
        private bool drawnCO2;

        private DateTime unixStart;

        /// <summary>
        /// Index of the next historical point to print; it counts down from the last element, so
        /// rows are printed from the end of the list toward index 0.
        /// </summary>
        private int currentTrendIndex;
        #endregion

        /// <summary>
        /// Keeps the settings and device, creates the 2-unit pen used for all rules and grid lines,
        /// and calls Refresh to set the trend index and counters.
        /// </summary>
        internal WiCapPrinterClass(WiCapPrintSettings printSettingsIn, DevicePrintHelper.PrintData printDataIn, WiCapDevice currentWiCapDeviceIn)
        {
            printSettings = printSettingsIn;
            printData = printDataIn;
            black = new Pen(Brushes.Black, 2.0f);
            unixStart = Helper.GetUnixStartTime();
            Refresh(currentWiCapDeviceIn);
        }

        /// <summary>
        /// Points the printer at a device and rewinds the header flag, page number, wave total and
        /// trend index. With 5 historical points the index starts at 4; with none it is clamped to
        /// 0, which equals Count and makes the table stop before reading any row.
        /// </summary>
        internal void Refresh(WiCapDevice wicapIn)
        {
            currentWiCapDevice = wicapIn;
            topInfoDrawn = false;
            page = 0;
            currentTrendIndex = currentWiCapDevice.historicalPoints.Count - 1;
            if (currentTrendIndex < 0)
                currentTrendIndex = 0;
            totalsWavesDrawn = 0;
        }

        /// <summary>
        /// Runs at the start of each print job, so a second print or preview starts again from page
        /// one with every section pending.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            Refresh(currentWiCapDevice);
            page = 0;
            printedTrends = false;
            printedWaves = false;
            printedNotes = false;
            drawnPleth = false;
            drawnCO2 = false;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (PrintController is StandardPrintController && Type.GetType("Mono.Runtime") != null)
            {
                // Mono's PostScript printing places text at its coordinates read as points (lines as hundredths of an
                // inch): draw in points, scaled to hundredths, so that text and lines meet as in the preview.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ResetTransform();    // the same Graphics draws every page
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            int printerResolutionX = e.PageSettings.PrinterResolution.X;
            int printerResolutionY = e.PageSettings.PrinterResolution.Y;
            int printerPaperWidht = e.PageSettings.PaperSize.Width;
            int printerPaperHeight = e.PageSettings.PaperSize.Height;

            // Margins are in hundredths of an inch, as is PaperSize; for an 850 by 1100 page this
            // gives a printable width of 800 and height of 1050.
            DefaultPageSettings.Margins.Left = 25;
            DefaultPageSettings.Margins.Top = 25;
            DefaultPageSettings.Margins.Right = 25;
            DefaultPageSettings.Margins.Bottom = 25;

            printHeight = DefaultPageSettings.PaperSize.Height - DefaultPageSettings.Margins.Top - DefaultPageSettings.Margins.Bottom;
            printWidth = DefaultPageSettings.PaperSize.Width - DefaultPageSettings.Margins.Left - DefaultPageSettings.Margins.Right;
            leftMargin = DefaultPageSettings.Margins.Left;
            topMargin = DefaultPageSettings.Margins.Top;

            cursor = new Point(leftMargin, topMargin);

            // Width and height are swapped so printWidth describes the horizontal extent of a
            // landscape page.
            if (DefaultPageSettings.Landscape)
            {
                int temp = printHeight;
                printHeight = printWidth;
                printWidth = temp;
            }

            // The page label is placed at printWidth minus the left margin, e.g. 800 - 25 = 775,
            // near the right edge of every page.
            e.Graphics.DrawString(string.Format("{0} of {1}", page + 1, printSettings.pageCount), DevicePrintHelper.normalFont, Brushes.Black, printWidth - cursor.X, cursor.Y);
            // First page header: device name, current local time, patient ID and the three name
            // parts joined with commas; the cursor ends about three lines below.
            if (!topInfoDrawn)
            {
                e.Graphics.DrawString(currentWiCapDevice.GetDeviceName() + currentWiCapDevice.friendlyIdString, DevicePrintHelper.titleFont, Brushes.Black, cursor);
                e.Graphics.DrawString(string.Format("{0:yyyy-MM-dd HH:mm:ss}", Helper.GetUnixStartTime().AddSeconds(Helper.GetUnixTime()).ToLocalTime()), DevicePrintHelper.normalFont, Brushes.Black, printWidth / 2.25f, cursor.Y);
                cursor.Y += DevicePrintHelper.titleFont.Height;
                e.Graphics.DrawString("Patient ID: " + printSettings.patientIdString, DevicePrintHelper.normalFont, Brushes.Black, cursor.X, cursor.Y + 5);
                cursor.Y += 10;
                e.Graphics.DrawString("Patient Name: " + printSettings.firstNameString + ", " + printSettings.middleNameString + ", " + printSettings.lastNameString, DevicePrintHelper.normalFont, Brushes.Black, cursor.X, cursor.Y + DevicePrintHelper.normalFont.Height + 5);
                cursor.Y += 10;
                cursor.Y += DevicePrintHelper.normalFont.Height*3;
                topInfoDrawn = true;
            }
            else
            {
                // Later pages skip the header and start one line plus 5 below the page label.
                cursor.Y += DevicePrintHelper.normalFont.Height + 5;
            }

            cursorTwo = new Point(cursor.X, cursor.Y);
            bool noMoreWavesAllowed = false;
            // When the trend table is drawn it fills the page, and noMoreWavesAllowed keeps
            // waveforms and notes off this page.
            if (!printedTrends && printSettings.includeVitals)
            {
                noMoreWavesAllowed = true;
                e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                cursor.Y += 3;
                // Six equal columns; with printWidth 800 each is about 133.3 wide, and text starts
                // 2 units inside the divider.
                float width = printWidth / 6f;
                e.Graphics.DrawString("Time", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 0) + 2, cursor.Y);
                e.Graphics.DrawString("SpO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 1) + 2, cursor.Y);
                e.Graphics.DrawString("PR", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 2) + 2, cursor.Y);
                e.Graphics.DrawString("EtCO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 3) + 2, cursor.Y);
                e.Graphics.DrawString("FiCO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 4) + 2, cursor.Y);
                e.Graphics.DrawString("Resp", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (width * 5) + 2, cursor.Y);
                cursor.Y += DevicePrintHelper.boldFont.Height;
                e.Graphics.DrawString("%", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (width * 1) + 2, cursor.Y);
                e.Graphics.DrawString("bpm", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (width * 2) + 2, cursor.Y);
                e.Graphics.DrawString("mmHg", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (width * 3) + 2, cursor.Y);
                e.Graphics.DrawString("mmHg", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (width * 4) + 2, cursor.Y);
                e.Graphics.DrawString("bpm", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (width * 5) + 2, cursor.Y);
                cursor.Y += DevicePrintHelper.italicFont.Height + 3;
                e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                cursor.Y += 3;
                // The first page holds 43 rows because of the header, later pages 47.
                int breakAt = page == 0 ? 43 : 47;
                for (int i = 0; i < breakAt; i++)
                {
                    // Since the index starts at Count - 1 and only decreases, this matches when
                    // the list was empty and the index was clamped to 0.
                    if (currentTrendIndex == currentWiCapDevice.historicalPoints.Count)
                    {
                        printedTrends = true;
                        break;
                    }
                    WiCapHistoricalDataPoint trend = currentWiCapDevice.historicalPoints[currentTrendIndex];
                    // Row time is unixStart plus startTime plus the point's dsn, in seconds, shown
                    // as local hours and minutes.
                    e.Graphics.DrawString(string.Format("{0:HH:mm}", unixStart.AddSeconds(printSettings.startTime + trend.dsn).ToLocalTime()), DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 0) + 2, cursor.Y);
                    // Each value prints only when its valid flag is exactly 1; any other flag
                    // value shows "---".
                    string stringToPrint = trend.spo2Valid == 1 ? String.Format("{0}", trend.spo2) : "---";
                    e.Graphics.DrawString(stringToPrint, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 1) + 2, cursor.Y);
                    stringToPrint = trend.prValid == 1 ? String.Format("{0}", trend.pr) : "---";
                    e.Graphics.DrawString(stringToPrint, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 2) + 2, cursor.Y);
                    stringToPrint = trend.etco2Valid == 1 ? String.Format("{0}", trend.etco2) : "---";
                    e.Graphics.DrawString(stringToPrint, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 3) + 2, cursor.Y);
                    stringToPrint = trend.fico2Valid == 1 ? String.Format("{0}", trend.fico2) : "---";
                    e.Graphics.DrawString(stringToPrint, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 4) + 2, cursor.Y);
                    stringToPrint = trend.respValid == 1 ? String.Format("{0}", trend.resp) : "---";
                    e.Graphics.DrawString(stringToPrint, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (width * 5) + 2, cursor.Y);
                    cursor.Y += DevicePrintHelper.normalFont.Height;
                    e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                    cursor.Y += 5;
                    // Moving past index 0 marks the table finished; otherwise the next page
                    // resumes from this index.
                    currentTrendIndex--;
                    if (currentTrendIndex < 0)
                    {
                        printedTrends = true;
                        break;
                    }
                }
                // Undoes the gap after the last row so the column dividers end on its bottom rule;
                // seven vertical lines frame the six columns from cursorTwo.Y down.
                cursor.Y -= 5;
                e.Graphics.DrawLine(black, cursor.X + (width * 0), cursorTwo.Y, cursor.X + (width * 0), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 1), cursorTwo.Y, cursor.X + (width * 1), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 2), cursorTwo.Y, cursor.X + (width * 2), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 3), cursorTwo.Y, cursor.X + (width * 3), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 4), cursorTwo.Y, cursor.X + (width * 4), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 5), cursorTwo.Y, cursor.X + (width * 5), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (width * 6), cursorTwo.Y, cursor.X + (width * 6), cursor.Y);
            }

            wavesDrawn = 0;
            // Waveforms start on the first page after the trend table finishes, or on the first
            // page if vitals are excluded, and stay pending until totalsWavesDrawn equals
            // wavesCount.
            if ((!noMoreWavesAllowed && !printedWaves) && printSettings.includeWaveforms)
            {
                // The caption covers the ten seconds ending at waveEndTime; unlike the header
                // time, it is not converted to local time.
                e.Graphics.DrawString(string.Format("{0:yyyy-MM-dd HH:mm:ss}", Helper.GetUnixStartTime().AddSeconds(printSettings.waveEndTime - 10)) + " - " + string.Format("{0:yyyy-MM-dd HH:mm:ss}", Helper.GetUnixStartTime().AddSeconds(printSettings.waveEndTime)), DevicePrintHelper.normalFont, Brushes.Black, printWidth / 3f, cursor.Y);
                cursor.Y += 20;
                using (Pen linePen = new Pen(Color.DodgerBlue))
                {
                    // drawnPleth and drawnCO2 keep each waveform from being drawn again on a later
                    // page while the section is not yet marked printed; each waveform takes a
                    // 200-unit band below the cursor.
                    if (!drawnPleth && printSettings.includePleth)
                    {
                        float[] waveformBufferOut = this.ConvertWaveform(currentWiCapDevice.plethDrawBuffer, 1);
                        DevicePrintHelper.DrawPrintedWaveform(e, ref this.cursor, "Pleth", printWidth, "", waveformBufferOut, linePen, 1, null);
                        cursor.Y += 200;
                        totalsWavesDrawn++;
                        wavesDrawn++;
                        drawnPleth = true;
                    }
                }

                using (Pen linePen = new Pen(Color.Green))
                {
                    // The scale label is computed before the inclusion check, so co2WaveScale is
                    // passed by reference even when CO2 is left out.
                    string scale = UIHelper.UpdateCO2ScaleLabel(ref currentWiCapDevice.co2WaveScale, 0, false);
                    if (!drawnCO2 && printSettings.includeCo2)
                    {
                        float[] waveformBufferOut = this.ConvertWaveform(currentWiCapDevice.co2DrawBuffer, 2);
                        DevicePrintHelper.DrawPrintedWaveform(e, ref this.cursor, "CO2", printWidth, scale, waveformBufferOut, linePen, 4, null);
                        cursor.Y += 200;
                        totalsWavesDrawn++;
                        wavesDrawn++;
                        drawnCO2 = true;
                    }
                }
                // While the count differs from wavesCount, printedWaves stays false; the next page
                // then draws no waveform here, wavesDrawn stays 0, and the notes can print.
                if (totalsWavesDrawn == printSettings.wavesCount)
                {
                    printedWaves = true;
                }
            }

            // Notes need a page with no trend rows and no waveform drawn on it, so they follow
            // both sections.
            if (!noMoreWavesAllowed && wavesDrawn == 0 && !printedNotes && printSettings.includeNotes)
            {
                // print notes
                e.Graphics.DrawString("Notes", DevicePrintHelper.boldFont, Brushes.Black, cursor);
                cursor.Y += DevicePrintHelper.boldFont.Height + 5;
                Rectangle noteRect = new Rectangle(cursor.X, cursor.Y, printWidth, printHeight - cursor.X);
                DevicePrintHelper.DrawStringInBox(e, printSettings.noteString, noteRect);
                printedNotes = true;
            }

            // HasMorePages turns false once page reaches pageCount, so pages after every section
            // has finished carry only the page label.
            page++;
            FinishOnPagePrint(e);
        }

        private void FinishOnPagePrint(PrintPageEventArgs e)
        {
            if (printSettings.pageCount == page)
                e.HasMorePages = false;
            else
                e.HasMorePages = true;
        }

        /// <summary>
        /// Fits a waveform buffer to the page by picking at most printWidth samples with a
        /// fractional step. Each sample is scaled to a 190-unit band, flipped so larger values sit
        /// higher since Y grows downward, and clamped, and the order is then reversed. With 2000
        /// samples and printWidth 800 the step is 2.5, and truncation reads indexes 0, 2, 5, 7, 10
        /// and so on. An empty buffer yields an empty array because the loop never runs.
        /// </summary>
        private float[] ConvertWaveform(float[] bufferIn, byte waveformType)
        {
            int desiredLength = bufferIn.Length > printWidth ? printWidth : bufferIn.Length;
            float[] bufferOut = new float[desiredLength];
            float floatingSkipValue = (float)bufferIn.Length / desiredLength;
            float index = 0.0f;

            for (int i = 0; i < desiredLength; i++)
            {
                switch (waveformType)
                {
                    case 1: // Pleth
                        float temp = bufferIn[(int)index];

                        temp = UIHelper.ScaleSinglePlethDataPoint(190, temp);

                        // Scaled values above 189 are clamped before the flip, so they land at Y
                        // 0, the top of the band.
                        if (temp > 189)
                            temp = 189;
                        temp = 189f - temp;

                        if (temp < 0)
                            temp = 0;

                        bufferOut[i] = temp;
                        index += floatingSkipValue;
                        break;
                    case 2: // CO2

                        float co2Point = bufferIn[(int)index];

                        co2Point = UIHelper.ScaleSingleCO2DataPoint(currentWiCapDevice.co2WaveScale, 190, co2Point);

                        if (co2Point > 189)
                            co2Point = 189;
                        co2Point = 189f - co2Point;

                        if (co2Point < 0)
                            co2Point = 0;

                        bufferOut[i] = co2Point;
                        index += floatingSkipValue;
                        break;
                }
            }
            // Reversal puts the first buffer sample last in the output.
            Array.Reverse(bufferOut);
            return bufferOut;
        }

        #region Class WiCapPrintSettings

        /// <summary>
        /// Adds the pleth and CO2 selections to the shared print settings; both are off by default.
        /// </summary>
        internal class WiCapPrintSettings : DevicePrintHelper.PrintSettings
        {
            internal bool includeCo2 = false;
            internal bool includePleth = false;
            public WiCapPrintSettings()
                : base()
            {
            }
        }

        #endregion
    }
}
