/*
 * Prints a WVSM device's data as a PrintDocument, where OnBeginPrint resets per-job state and
 * OnPrintPage is called once per page, picking up from flags and indices kept in fields. A page
 * holds either a block of the vitals trend table, read from the newest historical point backwards,
 * or, once no table is drawn on it, the ECG, pleth and CO2 waveforms and then the notes box.
 * ConvertWaveform shrinks each draw buffer to the printable width and flips it into a 0–189 band
 * for DevicePrintHelper.DrawPrintedWaveform. Printing stops when the page counter reaches the page
 * count held in the print settings.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;

namespace AlvaZo
{
    /// <summary>
    /// Fields persist between OnPrintPage calls, so each page continues from where the previous
    /// page stopped rather than being drawn from scratch.
    /// </summary>
    class WvsmPrinterClass : PrintDocument
    {
        /// <summary>
        /// Supplies the page count, patient fields, section selections, times and notes text that
        /// drive what each page shows.
        /// </summary>
        WvsmPrintSettings printSettings;
        DevicePrintHelper.PrintData printData;
        /// <summary>
        /// The device whose header, trend points, draw buffers and display settings are printed;
        /// Refresh replaces it.
        /// </summary>
        internal WvsmDevice currentWvsmDevice;

        /// <summary>
        /// Zero-based index of the page being drawn, raised at the end of OnPrintPage; page 0 gets
        /// 43 trend rows and later pages 47, since page 0 also carries the patient header.
        /// </summary>
        int page = 0;

        //These keep track of flags for waves and printing.
        bool printedWaves;    //If waves have all printed, to prevent infinite printing of wave pages.
        bool printedNotes;    //Same as above, but for notes.
        bool printedTrends;   //Same as above but for trends.
        /// <summary>
        /// Counts waveforms drawn over the whole job and is compared with the settings' wavesCount
        /// to set printedWaves; only Refresh resets it.
        /// </summary>
        int totalsWavesDrawn = 0;
        int wavesDrawn = 0;   //Waves per page.

        /// <summary>
        /// These four are recomputed on every page from DefaultPageSettings, and the width and
        /// height are swapped in landscape.
        /// </summary>
        int printHeight;
        int printWidth;
        int leftMargin;
        int topMargin;
        
        /// <summary>
        /// Current drawing position, reset to the top-left margin on every page and moved down as
        /// rows and waves are drawn; DrawPrintedWaveform receives it by ref, so it can move it too.
        /// </summary>
        Point cursor;
        /// <summary>
        /// Top of the trend table on the current page, where the vertical column lines start.
        /// </summary>
        Point cursorTwo;

        /// <summary>
        /// Set after the device and patient header is drawn, so only the first page after a Refresh
        /// carries it.
        /// </summary>
        internal bool topInfoDrawn = false;

        Pen black;

        /// <summary>
        /// These three keep each waveform to a single print per job; OnBeginPrint clears them.
        /// </summary>
        bool drawnEcg;
        bool drawnPleth;
        bool drawnCO2;

        /// <summary>
        /// Epoch base taken once at construction, to which each trend row's seconds are added.
        /// </summary>
        DateTime unixStart;

        /// <summary>
        /// Index into historicalPoints of the next trend row to print; it starts at the newest
        /// point and counts down.
        /// </summary>
        int currentTrendIndex;

        /// <summary>
        /// The device must be non-null, because Refresh reads its historicalPoints count right
        /// away.
        /// </summary>
        internal WvsmPrinterClass(WvsmPrintSettings printSettingsIn, DevicePrintHelper.PrintData printDataIn, WvsmDevice currentWvsmDeviceIn)
        {
            printSettings = printSettingsIn;
            printData = printDataIn;
            black = new Pen(Brushes.Black, 2);
            unixStart = Helper.GetUnixStartTime();
            Refresh(currentWvsmDeviceIn);
        }

        /// <summary>
        /// Rebinds to a device and rewinds the header, page counter and trend position; the
        /// printed-section flags are not touched here but in OnBeginPrint.
        /// </summary>
        internal void Refresh(WvsmDevice wvsmIn)
        {
            currentWvsmDevice = wvsmIn;
            topInfoDrawn = false;
            page = 0;
            // Rows are printed newest first, e.g. 120 points start at index 119; an empty list
            // gives -1, which is clamped to 0.
            currentTrendIndex = currentWvsmDevice.historicalPoints.Count - 1;
            if(currentTrendIndex < 0) { currentTrendIndex = 0; }
            totalsWavesDrawn = 0;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Refreshing with the same device lets a repeated print of this document start again
            // from the newest trend point with the header.
            Refresh(currentWvsmDevice);
            page = 0;

            printedTrends = false;
            printedWaves = false;
            printedNotes = false;

            drawnEcg = false;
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

            int resX = e.PageSettings.PrinterResolution.X;
            int resY = e.PageSettings.PrinterResolution.Y;
            int paperWidth = e.PageSettings.PaperSize.Width;
            int paperHeight = e.PageSettings.PaperSize.Height;

            // Margins of 25 hundredths of an inch are written to DefaultPageSettings on every
            // page, and the sizes below come from DefaultPageSettings rather than e.PageSettings.
            DefaultPageSettings.Margins.Left = 25;
            DefaultPageSettings.Margins.Top = 25;
            DefaultPageSettings.Margins.Right = 25;
            DefaultPageSettings.Margins.Bottom = 25;

            // For example an 850 x 1100 paper size gives printWidth 800 and printHeight 1050.
            printHeight = DefaultPageSettings.PaperSize.Height - DefaultPageSettings.Margins.Top - DefaultPageSettings.Margins.Bottom;
            printWidth = DefaultPageSettings.PaperSize.Width - DefaultPageSettings.Margins.Left - DefaultPageSettings.Margins.Right;
            leftMargin = DefaultPageSettings.Margins.Left;
            topMargin = DefaultPageSettings.Margins.Top;
            cursor = new Point(leftMargin, topMargin);

            // The paper size is stored portrait, so landscape swaps the two, giving 1050 wide by
            // 800 high in the example.
            if (DefaultPageSettings.Landscape)
            {
                int swap = printHeight;
                printHeight = printWidth;
                printWidth = swap;
            }

            //Page count print on first line.
            e.Graphics.DrawString(string.Format("{0} of {1}", page + 1, printSettings.pageCount), DevicePrintHelper.normalFont, Brushes.Black, printWidth - cursor.X, cursor.Y);

            // Later pages skip the header and just step down one text line plus 5, below the page
            // number.
            if (!topInfoDrawn)
            {
                //Device on second line.
                e.Graphics.DrawString(currentWvsmDevice.GetDeviceName() + currentWvsmDevice.friendlyIdString, DevicePrintHelper.titleFont, Brushes.Black, cursor);                
                // The print time is the current Unix time added to the epoch and shown in local
                // time, placed at printWidth / 2.25, about 355 for a width of 800.
                e.Graphics.DrawString(string.Format("{0:yyyy-MM-dd HH:mm:ss}", (Helper.GetUnixStartTime().AddSeconds(Helper.GetUnixTime())).ToLocalTime()), DevicePrintHelper.normalFont, Brushes.Black, printWidth/2.25f, cursor.Y);
                cursor.Y += DevicePrintHelper.titleFont.Height;

                //Subject.
                e.Graphics.DrawString("Patient ID: " + printSettings.patientIdString, DevicePrintHelper.normalFont, Brushes.Black, cursor.X, cursor.Y + 5);
                // The ID line is drawn 5 below the cursor and the name line one more line below
                // that, so the cursor moves 10 here and then three line heights.
                cursor.Y += 10;

                //Name.
                e.Graphics.DrawString("Patient Name: " + printSettings.firstNameString + ", " + printSettings.middleNameString + ", " + printSettings.lastNameString, DevicePrintHelper.normalFont, Brushes.Black, cursor.X, cursor.Y + DevicePrintHelper.normalFont.Height + 5);
                cursor.Y += DevicePrintHelper.normalFont.Height * 3;

                topInfoDrawn = true;
            }
            else {cursor.Y += DevicePrintHelper.normalFont.Height + 5; }         

            //Drawing the trends first!
           

            cursorTwo = new Point(cursor.X, cursor.Y);

            // Set whenever this page draws the trend table; it keeps the waveforms and notes off
            // that page, so they begin on a page after the trends are finished.
            bool didntWaveform = false;

            if (!printedTrends && printSettings.includeVitals)
            {
                didntWaveform = true;
                e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                cursor.Y += 3;
                // Ten columns when miniCap is supported (adding EtCO2, FiCO2 and Resp), else
                // seven; e.g. 800 / 10 gives columns 80 wide.
                float totalDivisions = currentWvsmDevice.miniCapSupported ? 10.0f : 7.0f;
                float divisions = (float)printWidth/totalDivisions;
                e.Graphics.DrawString("Time", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 0) + 2, cursor.Y);
                e.Graphics.DrawString("SpO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 1) + 2, cursor.Y);
                e.Graphics.DrawString("PR", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 2) + 2, cursor.Y);
                e.Graphics.DrawString("NIBP", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 3) + 2, cursor.Y);
                //Res is resp, but in wvsm the manualResp is resp.
                e.Graphics.DrawString("Manual\n\rResp", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 4) + 2, cursor.Y);
                e.Graphics.DrawString("Temp", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 5) + 2, cursor.Y);
                e.Graphics.DrawString("GCS", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 6) + 2, cursor.Y);

                if(currentWvsmDevice.miniCapSupported)
                {
                    e.Graphics.DrawString("EtCO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 7) + 2, cursor.Y);
                    e.Graphics.DrawString("FiCO2", DevicePrintHelper.boldFont, Brushes.Black, cursor.X + (divisions * 8) + 2, cursor.Y);
                    e.Graphics.DrawString("Resp", DevicePrintHelper.boldFont,Brushes.Black, cursor.X + (divisions * 9) + 2, cursor.Y);
                }


                // Two bold lines of height leave room for the two-line "Manual Resp" heading.
                cursor.Y += DevicePrintHelper.boldFont.Height*2;

                e.Graphics.DrawString("%", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 1) + 2, cursor.Y);
                e.Graphics.DrawString("bpm", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 2) + 2, cursor.Y);
                e.Graphics.DrawString("mmHg", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 3) + 2, cursor.Y);
                e.Graphics.DrawString("bpm", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 4) + 2, cursor.Y);
                // Only the unit label follows metricMode; the temperature values below are printed
                // as stored with one decimal.
                e.Graphics.DrawString(GlobalSettings.settings.metricMode ? "°C" : "°F", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 5) + 2, cursor.Y);
                e.Graphics.DrawString("E-V-M", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 6) + 2, cursor.Y);

                if(currentWvsmDevice.miniCapSupported)
                {
                    String co2Temp = "mmHg";
                    // co2Units 0, 1 and 2 select mmHg, % and kPa; any other value keeps the mmHg
                    // default.
                    switch (currentWvsmDevice.co2Units)
                    {
                        case 0:
                            co2Temp = "mmHg";
                            break;
                        case 1:
                            co2Temp = "%";
                            break;
                        case 2:
                            co2Temp = "kPa";
                            break;
                    }

                    e.Graphics.DrawString(co2Temp, DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 7) + 2, cursor.Y);
                    e.Graphics.DrawString(co2Temp, DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 8) + 2, cursor.Y);
                    e.Graphics.DrawString("bpm", DevicePrintHelper.italicFont, Brushes.Black, cursor.X + (divisions * 9) + 2, cursor.Y);
                }


                cursor.Y += DevicePrintHelper.italicFont.Height + 3;
                e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                cursor.Y += 3;

                // Fewer rows fit on page 0 because the patient header takes space there.
                int linesToPrint = page == 0 ? 43 : 47;
                for (int i = 0; i < linesToPrint && currentTrendIndex != currentWvsmDevice.historicalPoints.Count; i++)
                {
                    WvsmHistoricalDataPoint currentDataPoint = currentWvsmDevice.historicalPoints[currentTrendIndex];

                    // Row time is the epoch plus the settings' startTime plus the point's dsn
                    // seconds, shown in local time as HH:mm.
                    e.Graphics.DrawString(string.Format("{0:HH:mm}", (unixStart.AddSeconds(printSettings.startTime + currentDataPoint.dsn)).ToLocalTime()), DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 0) + 2, cursor.Y);
                    // Each value is printed only when its valid flag equals 1; otherwise the cell
                    // shows "---".
                    string spo2Temp = currentDataPoint.spo2Valid == 1 ? string.Format("{0}", currentDataPoint.spo2) : "---";
                    e.Graphics.DrawString(spo2Temp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 1) + 2, cursor.Y);
                    string prTemp = currentDataPoint.prValid == 1 ? string.Format("{0}", currentDataPoint.pr) : "---";
                    e.Graphics.DrawString(prTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 2) + 2, cursor.Y);
                    string bpTemp = currentDataPoint.bpValid == 1 ? string.Format("{0}/{1}", currentDataPoint.bpSys, currentDataPoint.bpDia) : "---";
                    e.Graphics.DrawString(bpTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 3) + 2, cursor.Y);
                    string respTemp = currentDataPoint.manualRespValid == 1 ? string.Format("{0}", currentDataPoint.manualResp) : "---";
                    e.Graphics.DrawString(respTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 4) + 2, cursor.Y);
                    string tempTemp = currentDataPoint.tempValid == 1 ? string.Format("{0:0.0}", currentDataPoint.temp) : "---";
                    e.Graphics.DrawString(tempTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 5) + 2, cursor.Y);
                    string gcsTemp = currentDataPoint.gcsValid == 1 ? string.Format("{0}-{1}-{2}", currentDataPoint.gcsE, currentDataPoint.gcsV, currentDataPoint.gcsM) : "---";
                    e.Graphics.DrawString(gcsTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 6) + 2, cursor.Y);

                    if (currentWvsmDevice.miniCapSupported)
                    {
                        string etco2Temp = currentDataPoint.etco2Valid == 1 ? string.Format("{0}", currentDataPoint.etco2) : "---";
                        e.Graphics.DrawString(etco2Temp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 7) + 2, cursor.Y);
                        string fico2Temp = currentDataPoint.fico2Valid == 1 ? string.Format("{0}", currentDataPoint.fico2) : "---";
                        e.Graphics.DrawString(fico2Temp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 8) + 2, cursor.Y);
                        string resTemp = currentDataPoint.respValid == 1 ? string.Format("{0}", currentDataPoint.resp) : "---";
                        e.Graphics.DrawString(resTemp, DevicePrintHelper.normalFont, Brushes.Black, cursor.X + (divisions * 9) + 2, cursor.Y);
                    }
                                       
                    cursor.Y += DevicePrintHelper.normalFont.Height;
                    e.Graphics.DrawLine(black, cursor.X, cursor.Y, cursor.X + printWidth, cursor.Y);
                    cursor.Y += 5;

                    // Moving toward older points; once the index passes 0, printedTrends is set
                    // and the loop ends, so the next page moves on to waveforms or notes.
                    currentTrendIndex--;
                    if(currentTrendIndex < 0)
                    {
                        printedTrends = true;
                        break;
                    }
                }
                if (currentTrendIndex == currentWvsmDevice.historicalPoints.Count)
                {
                    printedTrends = true;
                }

                // Takes back the last row's 5-unit gap so the vertical lines end on the final
                // row's rule.
                cursor.Y -= 5;
                // Column lines run from the table's top rule to its bottom; with seven columns the
                // line at divisions * 7 is the right edge, and miniCap adds lines up to divisions
                // * 10.
                e.Graphics.DrawLine(black, cursor.X + (divisions * 0), cursorTwo.Y, cursor.X + (divisions * 0), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 1), cursorTwo.Y, cursor.X + (divisions * 1), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 2), cursorTwo.Y, cursor.X + (divisions * 2), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 3), cursorTwo.Y, cursor.X + (divisions * 3), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 4), cursorTwo.Y, cursor.X + (divisions * 4), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 5), cursorTwo.Y, cursor.X + (divisions * 5), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 6), cursorTwo.Y, cursor.X + (divisions * 6), cursor.Y);
                e.Graphics.DrawLine(black, cursor.X + (divisions * 7), cursorTwo.Y, cursor.X + (divisions * 7), cursor.Y);

                if(currentWvsmDevice.miniCapSupported)
                {
                    e.Graphics.DrawLine(black, cursor.X + (divisions * 8), cursorTwo.Y, cursor.X + (divisions * 8), cursor.Y);
                    e.Graphics.DrawLine(black, cursor.X + (divisions * 9), cursorTwo.Y, cursor.X + (divisions * 9), cursor.Y);
                    e.Graphics.DrawLine(black, cursor.X + (divisions * 10), cursorTwo.Y, cursor.X + (divisions * 10), cursor.Y);
                }
            }


            // Reset per page so the notes check below sees only waveforms drawn on this page.
            wavesDrawn = 0;

            //Now drawing waves.
            if (!didntWaveform && !printedWaves && printSettings.includeWaveforms)
            {
                // The header spans the 10 seconds ending at waveEndTime and is not converted to
                // local time, unlike the other printed times.
                string ecgScale = UIHelper.UpdateEcgScaleLabel(currentWvsmDevice.ecgWaveScale);
                e.Graphics.DrawString(
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", (Helper.GetUnixStartTime().AddSeconds(printSettings.waveEndTime - 10)))
                    + " - " +
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}", (Helper.GetUnixStartTime().AddSeconds(printSettings.waveEndTime - 0)))
                    , DevicePrintHelper.normalFont, Brushes.Black, printWidth/3, cursor.Y);
                cursor.Y += 20;


                // Each pen is disposed by its using block after its wave is drawn.
                using (Pen ecgWave = new Pen(Color.Green))
                {
                    if (!drawnEcg && printSettings.includeEcg)
                    {
                        float[] ecgFloats = ConvertWaveform(currentWvsmDevice.ecgDrawBuffer, 0);
                        DevicePrintHelper.DrawPrintedWaveform(e, ref cursor, "ECG", printWidth, ecgScale, ecgFloats, ecgWave, 4, null);
                        // Status labels sit one line above the cursor at one, two and three
                        // quarters of the width: PACEMAKER when pacemakerMode is 0, SATURATED when
                        // bit 1 of hrSource is set (e.g. 3 & 2 = 2), and EXTENDED when
                        // extendedMode is 1.
                        if (currentWvsmDevice.pacemakerMode == 0)
                        {
                            e.Graphics.DrawString("PACEMAKER", DevicePrintHelper.boldFont, Brushes.Black, printWidth / 4.0f, cursor.Y - DevicePrintHelper.normalFont.Height);
                        }

                        if ((currentWvsmDevice.hrSource & (1 << 1)) == (1 << 1 ))
                        {
                            e.Graphics.DrawString("SATURATED", DevicePrintHelper.boldFont, Brushes.Black, (printWidth / 4.0f)*2, cursor.Y - DevicePrintHelper.normalFont.Height);
                        }

                        if (currentWvsmDevice.extendedMode == 1)
                        {
                            e.Graphics.DrawString("EXTENDED", DevicePrintHelper.boldFont, Brushes.Black, (printWidth / 4.0f) * 3, cursor.Y - DevicePrintHelper.normalFont.Height);
                        }

                        // Each wave block moves the cursor down 200 so the next wave starts below
                        // it.
                        cursor.Y += 200;

                        totalsWavesDrawn++;
                        wavesDrawn++;
                        drawnEcg = true;
                    }
                }

                // Pleth is drawn with an empty scale label, unlike ECG and CO2.
                using (Pen plethWave = new Pen(Color.DodgerBlue))
                {
                    if (!drawnPleth && printSettings.includePleth)
                    {
                        float[] plethFloats = ConvertWaveform(currentWvsmDevice.plethDrawBuffer, 1);
                        DevicePrintHelper.DrawPrintedWaveform(e, ref cursor, "Pleth", printWidth, "", plethFloats, plethWave, 1, null);
                        cursor.Y += 200;

                        totalsWavesDrawn++;
                        wavesDrawn++;
                        drawnPleth = true;
                    }
                }

                using (Pen co2Wave = new Pen(Color.Green))
                {
                    // ecgScale is reused for the CO2 label, and co2WaveScale is passed by ref, so
                    // this call may change the device's field.
                    ecgScale = UIHelper.UpdateCO2ScaleLabel(ref currentWvsmDevice.co2WaveScale, currentWvsmDevice.co2Units, false);

                    if (!drawnCO2 && printSettings.includeCo2)
                    {
                        float[] co2Floats = ConvertWaveform(currentWvsmDevice.co2DrawBuffer, 2);
                        DevicePrintHelper.DrawPrintedWaveform(e, ref cursor, "CO2", printWidth, ecgScale, co2Floats, co2Wave, 4, null);
                        cursor.Y += 200;

                        totalsWavesDrawn++;
                        wavesDrawn++;
                        drawnCO2 = true;
                    }
                }

                // Every selected wave is drawn on this one page, since each block runs while its
                // drawn flag is clear; printedWaves then follows the job-wide count against
                // wavesCount.
                if (totalsWavesDrawn == printSettings.wavesCount)
                {
                    printedWaves = true;
                }
            }


     
                // Notes print only on a page with no trend table and no waveform, so after the
                // waves they land on the following page.
                if (!didntWaveform && wavesDrawn == 0 && !printedNotes && printSettings.includeNotes)
                {
                    e.Graphics.DrawString("Notes", DevicePrintHelper.boldFont, System.Drawing.Brushes.Black, cursor);
                    cursor.Y += DevicePrintHelper.boldFont.Height + 5;

                    Rectangle printRect = new Rectangle(cursor.X, cursor.Y, printWidth, printHeight - cursor.X);
                    DevicePrintHelper.DrawStringInBox(e, printSettings.noteString, printRect);

                    printedNotes = true;
                }


            // page is raised before FinishOnPagePrint, so it holds the number of pages already
            // printed.
            page++;

            FinishOnPagePrint(e);

        }

        /// <summary>
        /// More pages are reported until the printed count equals the precomputed pageCount; what
        /// was drawn does not decide when printing stops.
        /// </summary>
        private void FinishOnPagePrint(PrintPageEventArgs e)
        {
            if (printSettings.pageCount == page)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
        }

        //We have a lot more points than allowed on the page. So, we need to scape some of it.
        private float[] ConvertWaveform(float[] bufferIn, byte waveformType)
        {
            // Output length is the smaller of buffer length and printWidth; e.g. 2000 samples and
            // width 800 give 800 points with ratio 2.5, reading indices 0, 2, 5, 7 and so on as
            // the float index is truncated.
            int widthToScale = bufferIn.Length > printWidth ? printWidth : bufferIn.Length;
            float[] bufferOut = new float[widthToScale];
            float ratio = (float)bufferIn.Length / (float)widthToScale;
            float index = 0;
            for (int i = 0; i < widthToScale; i++)
            {
                // Type 0 scales as ECG with the device's scale, baseline and gain, 1 as pleth and
                // 2 as CO2; any other type leaves the output as zeros.
                switch(waveformType)
                {
                    case 0:
                        float ecg = bufferIn[(int)index];
                        ecg = WvsmUIHelper.ScaleEcgDataPoint(currentWvsmDevice.ecgWaveScale, 190, ecg, currentWvsmDevice.ecgBaseline, currentWvsmDevice.ecgGainControl);
                        // Each scaled value is capped at 189 and then inverted as 189 minus value,
                        // because page y grows downward, so larger readings sit higher; e.g. 50
                        // becomes 139, and 250 caps to 189 and becomes 0.
                        if(ecg > 189) { ecg = 189; }
                        ecg = 189 - ecg;
                        if(ecg < 0) { ecg = 0; }
                        bufferOut[i] = ecg;
                        index += ratio;
                        break;
                    case 1:
                        float pleth = bufferIn[(int)index];
                        pleth = UIHelper.ScaleSinglePlethDataPoint(190, pleth);
                        if (pleth > 189) { pleth = 189; }
                        pleth = 189 - pleth;
                        if (pleth < 0) { pleth = 0; }
                        bufferOut[i] = pleth;
                        index += ratio;
                        break;
                    case 2:
                        float co2 = bufferIn[(int)index];
                        co2 = UIHelper.ScaleSingleCO2DataPoint(currentWvsmDevice.co2WaveScale, 190, co2);
                        if (co2 > 189) { co2 = 189; }
                        co2 = 189 - co2;
                        if (co2 < 0) { co2 = 0; }
                        bufferOut[i] = co2;
                        index += ratio;
                        break;
                }
                
            }
            // Reversing makes the first output point the last sampled one.
            System.Array.Reverse(bufferOut);
            return bufferOut;
        }

        /// <summary>
        /// Adds per-wave selections to the shared print settings; each defaults to false, so a wave
        /// prints only when its flag is set.
        /// </summary>
        internal class WvsmPrintSettings : DevicePrintHelper.PrintSettings
        {
            internal bool includeEcg = false;
            internal bool includePleth = false;
            internal bool includeCo2 = false;
        }
    }
}
