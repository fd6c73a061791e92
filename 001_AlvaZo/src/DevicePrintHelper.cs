/*
 * Draws the parts of a printed report page onto the Graphics of a PrintPageEventArgs. The parts
 * are a patient header, a vitals table, trend panels, waveform panels with grid or tick marks, and
 * their time labels. Nearly every drawing method takes a Point cursor by ref, draws at it and
 * moves cursor.Y down by what it used, so callers stack sections by calling them in page order
 * with one cursor. A few methods take the cursor by value and draw a label without moving it. All
 * text uses the shared static Times New Roman fonts, and column and panel geometry comes from the
 * pixel constants.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Holds only static drawing helpers and static data; the single lazily created instance
    /// exposes no members of its own.
    /// </summary>
    class DevicePrintHelper
    {
        #region Singleton Members
        /// <summary>
        /// Created on first read of INSTANCE and then reused for the life of the process.
        /// </summary>
        private static DevicePrintHelper instance = null;
        private static Object objLock = new object();

        internal static DevicePrintHelper INSTANCE
        {
            get
            {
                // The lock is taken on every read, not only the first, so two threads racing on
                // the first access still end up with the same object.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new DevicePrintHelper();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Private, so INSTANCE is the only way to obtain an object of this class.
        /// </summary>
        private DevicePrintHelper()
        {
        }
        #endregion
        #region Fonts
        /// <summary>
        /// Shared by every page drawn and never disposed here; line heights from Font.Height drive
        /// most of the cursor.Y steps below.
        /// </summary>
        internal static Font normalFont = new Font("Times New Roman", 10);
        internal static Font boldFont = new Font("Times New Roman", 10, FontStyle.Bold);
        internal static Font italicFont = new Font("Times New Roman", 10, FontStyle.Italic);
        internal static Font titleFont = new Font("Times New Roman", 20, FontStyle.Bold);
        #endregion
        #region Unit Strings
        internal const String CELSIUS_UNIT = "°C";
        internal const String FAHRENHEIT_UNIT = "°F";
        #endregion
        #region Constants
        /// <summary>
        /// Pixel distances used for gaps, indents and panel heights; WAVEFORM_PANEL_HEIGHT also
        /// bounds where sample values land, since samples are added straight to the panel's top Y.
        /// </summary>
        internal const int BIG_SPACE = 20;
        internal const int SMALL_SPACE = 10;
        internal const int TREND_WAVE_INDENT = 40;
        internal const int TREND_PANEL_HEIGHT = 100;
        internal const int WAVEFORM_PANEL_HEIGHT = 190;
        #endregion
        #region Structs
        /// <summary>
        /// Options read by the drawing methods: the include flags decide which header lines and
        /// vitals columns are drawn, and the name and ID strings are printed as given.
        /// </summary>
        internal class PrintSettings
        {
            internal long startTime = 0;
            internal long waveEndTime = 0;
            /// <summary>
            /// Printed as-is when the patient ID or name lines are enabled and no value was
            /// assigned.
            /// </summary>
            internal String patientIdString = "Not Set";
            internal String lastNameString = "Not Set";
            internal String firstNameString = "Not Set";
            internal String middleNameString = "Not Set";
            internal bool includePatientInformation = false;
            internal bool includePatientId = false;
            internal bool includePatientName = false;
            internal bool includeDateTimePrinted = false;
            internal bool includeVitals = false;
            internal bool includeMinMax = false;
            internal bool includeColorCoding = false;
            internal bool includeAverage = false;
            internal bool includeTrends = false;
            internal bool includeWaveforms = false;
            internal int waveformLength = 10;
            internal int wavesCount = 0;
            internal bool includeNotes = false;
            internal String noteString = "";
            internal int pageCount = 0;
            internal int tcccPageCount = 1;
        }
        /// <summary>
        /// Carries waveform and trend timing values; none of the drawing methods here read it.
        /// </summary>
        internal class PrintData
        {
            internal DateTime waveformStartTime = new DateTime();
            internal int waveformOffset = 0;
            internal int trendSamples = 0;
            internal DateTime trendStartTime = new DateTime();
            internal DateTime trendEndTime = new DateTime();
            internal Boolean live = false;
        }
        #endregion
        #region Drawing Methods
        /// <summary>
        /// Draws a titled waveform panel indented by TREND_WAVE_INDENT, with the optional max scale
        /// text above it and min scale text below it. The cursor is left at the panel's top, not
        /// below it, so DrawHorizontalWaveformTickMarks is expected next to draw ticks on this
        /// panel and move past it.
        /// </summary>
        internal static void DrawPrintedWaveform(PrintPageEventArgs e, ref Point cursor, String waveformTitle, int printWidth,
            String maxScaleString, String minScaleString, float[] waveformData, Pen penToUse)
        {
            // The title sits 30 px in from the cursor, while the panel starts TREND_WAVE_INDENT
            // (40) px in, leaving the left margin for the scale strings.
            e.Graphics.DrawString(waveformTitle, boldFont, Brushes.Black, new Point(cursor.X + 30, cursor.Y));
            cursor.Y += boldFont.Height + 5;
            if (String.IsNullOrWhiteSpace(maxScaleString) != true)
            {
                e.Graphics.DrawString(maxScaleString, normalFont, Brushes.Black, cursor);
                cursor.Y += normalFont.Height;
            }
            // The panel is 30 px narrower than printWidth, matching the 30 px that
            // DrawHorizontalWaveformTickMarks subtracts.
            Rectangle printWaveformRect = new Rectangle(
                cursor.X + TREND_WAVE_INDENT, cursor.Y,
                printWidth - 30, WAVEFORM_PANEL_HEIGHT);
            e.Graphics.FillRectangle(Brushes.LightGray, printWaveformRect);
            // Samples are plotted one pixel apart, so N samples span N-1 pixels no matter how wide
            // the panel is. Each value is a downward pixel offset from the panel's top.
            for (int i = 0; i < waveformData.Length - 1; i++)
            {
                // Negative samples are set to 0 in the caller's array, so the change persists
                // after the call; a negative offset would otherwise plot above the panel.
                if (waveformData[i] < 0)
                {
                    waveformData[i] = 0;
                }
                if (waveformData[i + 1] < 0)
                {
                    waveformData[i + 1] = 0;
                }
                e.Graphics.DrawLine(penToUse,
                cursor.X + TREND_WAVE_INDENT + 1 + i, cursor.Y + waveformData[i],
                cursor.X + TREND_WAVE_INDENT + 1 + i + 1, cursor.Y + waveformData[i + 1]);
            }
            // Empty or whitespace scale strings, such as those GetCo2ScaleString returns for an
            // unknown scale, are skipped, and then no text line is added.
            if (String.IsNullOrWhiteSpace(minScaleString) != true)
            {
                e.Graphics.DrawString(minScaleString, normalFont, Brushes.Black, cursor.X, cursor.Y + WAVEFORM_PANEL_HEIGHT + 3);
            }
        }
        /// <summary>
        /// Grid-style variant: the panel is printWidth wide and not indented. It gets a horizontal
        /// grid derived from tickCount, a fixed 40-column vertical grid, the waveform stretched
        /// across the full width, and orange pace marks. As in the other overload, the cursor stays
        /// at the panel's top.
        /// </summary>
        internal static void DrawPrintedWaveform(PrintPageEventArgs e, ref Point cursor, String waveformTitle, int printWidth,
            String maxScaleString, float[] waveformData, Pen penToUse, int tickCount, Boolean[] paceDetectArray)
        {
            e.Graphics.DrawString(waveformTitle, boldFont, Brushes.Black, cursor);
            cursor.Y += boldFont.Height + 5;
            if (String.IsNullOrWhiteSpace(maxScaleString) != true)
            {
                e.Graphics.DrawString(maxScaleString, normalFont, Brushes.Black, cursor);
                cursor.Y += normalFont.Height;
            }
            Rectangle printWaveformRect = new Rectangle(
                cursor.X, cursor.Y,
                printWidth, WAVEFORM_PANEL_HEIGHT);
            e.Graphics.FillRectangle(Brushes.LightGray, printWaveformRect);
            float vLinePosition = 0;
            // 190 equals WAVEFORM_PANEL_HEIGHT, so the panel is cut into tickCount*2 bands. For
            // example, tickCount 4 gives 190/8 = 23.75 px, drawing 9 grey lines with black side
            // ticks on the 5 even ones.
            float pixelsToMillivoltsRatio = 190.0f / (tickCount * 2.0f);

            // Horizontal Scale Lines
            for (int i = 0; i <= tickCount * 2; i++)
            {
                e.Graphics.DrawLine(Pens.DarkGray, cursor.X,
                    cursor.Y + (i * pixelsToMillivoltsRatio),
                    cursor.X + printWidth,
                    cursor.Y + (i * pixelsToMillivoltsRatio));
                // Every second grid line gets a short black tick at the left edge, so black ticks
                // fall once per tickCount unit while grey lines mark half units.
                if (i % 2 == 0)
                {
                    e.Graphics.DrawLine(Pens.Black, cursor.X,
                        cursor.Y + (i * pixelsToMillivoltsRatio),
                        cursor.X + SMALL_SPACE,
                        cursor.Y + (i * pixelsToMillivoltsRatio));
                }
            }

            // The same variable is reused for the horizontal spacing: printWidth 800 gives 20 px
            // columns, and i from 0 to 40 draws 41 grey lines.
            pixelsToMillivoltsRatio = (float)printWidth / 40f;
            //Vertical scale lines
            for (int i = 0; i <= 40; i++)
            {
                e.Graphics.DrawLine(Pens.DarkGray,
                    cursor.X + (i * pixelsToMillivoltsRatio),
                    cursor.Y,
                    cursor.X + (i * pixelsToMillivoltsRatio),
                    cursor.Y + WAVEFORM_PANEL_HEIGHT);
                // Every fifth column gets a SMALL_SPACE-tall black tick rising from the panel
                // bottom, which makes 9 ticks across the 41 lines.
                if (i % 5 == 0)
                {
                    e.Graphics.DrawLine(Pens.Black, cursor.X + (i * pixelsToMillivoltsRatio),
                        cursor.Y + WAVEFORM_PANEL_HEIGHT,
                        cursor.X + (i * pixelsToMillivoltsRatio),
                        cursor.Y + WAVEFORM_PANEL_HEIGHT - SMALL_SPACE);
                }
            }


            vLinePosition = 0;
            // Unlike the other overload, the samples are spread over the full width: 400 samples
            // on an 800 px panel gives 2 px per sample step.
            float pixelsPerDatum = (float)printWidth / (float)(waveformData.Length);
            //Draw the actual waveform.
            for (int i = 0; i < waveformData.Length - 1; i++, vLinePosition += pixelsPerDatum)
            {
                if (waveformData[i] < 0)
                {
                    waveformData[i] = 0;
                }
                if (waveformData[i + 1] < 0)
                {
                    waveformData[i + 1] = 0;
                }
                e.Graphics.DrawLine(penToUse, cursor.X + 1 + vLinePosition,
                    cursor.Y + waveformData[i], cursor.X + 1 + vLinePosition + pixelsPerDatum,
                    cursor.Y + waveformData[i + 1]);
            }

            // Draw pace detect marks
            for (int i = 0; paceDetectArray != null && i < paceDetectArray.Length; i++)
            {
                // Pace marks use one pixel per array index, not pixelsPerDatum, so index i lands
                // at cursor.X + i whatever the waveform's spacing is. A null array draws no marks.
                if (paceDetectArray[i] == true)
                    e.Graphics.DrawLine(Pens.Orange, cursor.X + i, cursor.Y,
                        cursor.X + i, cursor.Y + WAVEFORM_PANEL_HEIGHT);
            }

        }
        /// <summary>
        /// When trendsNeedScaling is true, displayBuffer is rebuilt with one TrendPoint per
        /// trendList entry, then CalculateScales and ScaleToMinMax are called in that order with
        /// TREND_PANEL_HEIGHT. When it is false, nothing changes, and DrawPrintedTrendData reads
        /// whatever displayBuffer already holds.
        /// </summary>
        internal static void UpdateTrendData(TrendData trendData, Boolean trendsNeedScaling, int trendSamples)
        {
            if (trendsNeedScaling == true)
            {
                // These Labels exist only to fill the two Label parameters of CalculateScales;
                // nothing reads them after the call.
                Label trash = new Label();
                Label trash2 = new Label();
                trendData.displayBuffer = new TrendPoint[trendData.trendList.Count];
                for (int i = 0; i < trendData.trendList.Count; i++)
                {
                    trendData.displayBuffer[i] = new TrendPoint(trendData.trendList[i]);
                }
                trendData.CalculateScales(trash, trash2, trendSamples);
                trendData.ScaleToMinMax(TREND_PANEL_HEIGHT, trendData.trendList.Count);
            }
        }
        /// <summary>
        /// Draws a trend panel whose newest point, index 0, is at the right edge, and walks
        /// leftward one pixelsPerDatum step per point. It reads displayBuffer, so UpdateTrendData
        /// or an earlier fill must have sized it to at least trendList.Count.
        /// </summary>
        internal static void DrawPrintedTrendData(PrintPageEventArgs e, ref Point cursor, String sectionTitle, TrendData trendData,
            Boolean trendsNeedScaling, int printWidth, int trendSamples)
        {
            int indent = cursor.X + TREND_WAVE_INDENT;
            e.Graphics.DrawString(sectionTitle, normalFont, Brushes.Black, new Point(cursor.X + 30, cursor.Y));
            cursor.Y += normalFont.Height;
            Rectangle printTrendRect = new Rectangle(
                indent, cursor.Y,
                printWidth - 30, TREND_PANEL_HEIGHT);
            e.Graphics.FillRectangle(Brushes.LightGray, printTrendRect);

            // displayMax is printed at the panel's top-left and displayMin one text line above its
            // bottom, both in the margin left of the indent.
            e.Graphics.DrawString(String.Format("{0}", trendData.displayMax),
                normalFont, Brushes.Black, cursor);
            e.Graphics.DrawString(String.Format("{0}", trendData.displayMin),
                normalFont, Brushes.Black, cursor.X, cursor.Y + TREND_PANEL_HEIGHT - normalFont.Height);

            float vLinePosition;
            float pixelsPerDatum;
            // For example, printWidth 700 gives a 670 px panel; 335 trend points give 2 px per
            // point, and drawing starts at x = 669 inside the panel.
            pixelsPerDatum = (float)(printTrendRect.Width) / ((float)trendData.trendList.Count);
            vLinePosition = printTrendRect.Width - 1;
            Pen trendPen = new Pen(Color.Black, 2);
            int i = 0;
            // The loop stops when either the left edge or the last pair of points is reached, so
            // extra points beyond the panel width are not drawn.
            while (vLinePosition >= 1 && i < trendData.trendList.Count - 1)
            {
                // A segment is drawn only when both ends have isValid == 1, so invalid points
                // leave gaps instead of lines to a zero value.
                if (trendData.displayBuffer[i + 1].isValid == 1
                    && trendData.displayBuffer[i].isValid == 1)
                {
                    e.Graphics.DrawLine(trendPen,
                        indent + vLinePosition - pixelsPerDatum,
                        cursor.Y + (float)(trendData.displayBuffer[i + 1].value),
                        indent + vLinePosition,
                        cursor.Y + (float)(trendData.displayBuffer[i].value));
                }
                i++;
                vLinePosition -= pixelsPerDatum;

            }
            trendPen.Dispose();

            // Advances 120 px: the 100 px panel plus a BIG_SPACE gap. The title line was added
            // earlier, so the total step is the font height plus 120.
            cursor.Y += 120;
        }
        /// <summary>
        /// Draws tickCount+1 short marks at the panel's left edge without moving the cursor.
        /// tickCount must be positive, since it divides the panel height.
        /// </summary>
        internal static void DrawVerticalWaveformTickMarks(PrintPageEventArgs e, Point cursor, int tickCount)
        {
            // Integer division: tickCount 4 gives 47 px steps, so the last mark lands at 188, not
            // 190.
            int vtickSize = WAVEFORM_PANEL_HEIGHT / tickCount;
            for (int i = 0; i <= tickCount; i++)
            {
                e.Graphics.DrawLine(Pens.Black, cursor.X + TREND_WAVE_INDENT, cursor.Y + (vtickSize * i),
                    cursor.X + 50, cursor.Y + (vtickSize * i));
            }
        }
        /// <summary>
        /// Draws waveformLength+1 ticks rising from the bottom of the indented panel drawn by the
        /// first DrawPrintedWaveform overload. It then moves the cursor from that panel's top to
        /// below it.
        /// </summary>
        internal static void DrawHorizontalWaveformTickMarks(PrintPageEventArgs e, ref Point cursor,
            int printWidth, int waveformLength)
        {
            int pixelLength = printWidth - 30;
            float tickCount = waveformLength;
            // For example, printWidth 730 and waveformLength 10 give 700/10 = 70 px between ticks.
            // The float divisor keeps fractional spacing when the width does not divide evenly.
            float htickSize = pixelLength / tickCount;
            float x = cursor.X;
            for (int i = 0; i <= tickCount; i++)
            {
                e.Graphics.DrawLine(Pens.Black, x+TREND_WAVE_INDENT + (htickSize * i), cursor.Y + WAVEFORM_PANEL_HEIGHT,
                    x+TREND_WAVE_INDENT + (htickSize * i), cursor.Y + WAVEFORM_PANEL_HEIGHT - SMALL_SPACE);
            }
            // Moves past the 190 px panel plus a 20 px gap, which leaves room for the min scale
            // text drawn 3 px under the panel.
            cursor.Y += WAVEFORM_PANEL_HEIGHT + SMALL_SPACE + 10;
        }
        internal static void DrawTitleLabel(PrintPageEventArgs e, ref Point cursor, String titleText)
        {
            e.Graphics.DrawString(titleText, titleFont, Brushes.Black, cursor);
            cursor.Y += titleFont.Height + SMALL_SPACE;
        }
        /// <summary>
        /// Always prints the report title. The patient block, and each of its ID, name and date
        /// lines, is printed only when its own flag and includePatientInformation are both set.
        /// </summary>
        internal static void DrawPatientInfomationSection(PrintPageEventArgs e, ref Point cursor, String reportTitle,
            PrintSettings printSettings)
        {
            String leftString = reportTitle;
            e.Graphics.DrawString(reportTitle, titleFont, Brushes.Black, cursor);
            cursor.Y += titleFont.Height + 5;

            if (printSettings.includePatientInformation == true)
            {
                e.Graphics.DrawString("Patient Information", titleFont, Brushes.Black, cursor);
                cursor.Y += titleFont.Height + SMALL_SPACE;
                if (printSettings.includePatientId == true)
                {
                    leftString = "Patient ID: " + printSettings.patientIdString;
                    e.Graphics.DrawString(leftString, normalFont, Brushes.Black, cursor);
                    cursor.Y += normalFont.Height;
                }
                if (printSettings.includePatientName == true)
                {
                    // Printed as Last, First, Middle, with commas even when a part is empty.
                    leftString = "Patient Name: "
                    + printSettings.lastNameString + ", "
                    + printSettings.firstNameString + ", "
                    + printSettings.middleNameString;
                    e.Graphics.DrawString(leftString, normalFont, Brushes.Black, cursor);
                    cursor.Y += normalFont.Height;
                }
                if (printSettings.includeDateTimePrinted == true)
                {
                    // Takes the clock at the moment the page is drawn, so pages of one report can
                    // show different times.
                    leftString = "Date of Report: " + System.DateTime.Now.ToString();
                    e.Graphics.DrawString(leftString, normalFont, Brushes.Black, cursor);
                    cursor.Y += normalFont.Height;
                }
            }
            cursor.Y += SMALL_SPACE;
        }
        /// <summary>
        /// Draws one header set at the cursor and, if needed, a second set 350 px to the right on
        /// the same line, because the int overload never changes cursor.Y. Only this wrapper then
        /// moves down one bold line plus 5.
        /// </summary>
        internal static void DrawVitalsColumnHeaders(PrintPageEventArgs e, ref Point cursor,
            PrintSettings printSettings, Boolean needsSecondSet)
        {
            //Name     Value     Min     Max      Avg
            DrawVitalsColumnHeaders(e, ref cursor, printSettings, 0);
            if (needsSecondSet)
            {
                DrawVitalsColumnHeaders(e, ref cursor, printSettings, 350);
            }
            cursor.Y += boldFont.Height + 5;
        }
        /// <summary>
        /// Draws one table row with columns at +125 for value, +175 and +225 for min and max, and
        /// then avg at +275, or +175 when min/max is off. brushes is indexed 0 to 3 by column, so
        /// it needs four entries whenever average is shown.
        /// </summary>
        internal static void DrawVitalsRow(PrintPageEventArgs e, ref Point cursor, String rowTitle, float value, float avg,
            float valueMax, float valueMin, PrintSettings printSettings, Brush[] brushes, Boolean needsRowBaseline)
        {
            String leftString = rowTitle;
            e.Graphics.DrawString(leftString, normalFont, Brushes.Black, cursor);

            //Name     Value     Min     Max      Avg
            //0      125    175     225    275      350
            leftString = value.ToString();
            // A value of exactly 255 is printed as "--"; the same rule applies to min, max and
            // avg.
            if (value == 255)
            {
                leftString = "--";
            }
                int xPosition = cursor.X + 125;
                e.Graphics.DrawString(leftString, boldFont, brushes[0], xPosition, cursor.Y);
            xPosition += 50;

            if (printSettings.includeMinMax == true)
            {
                leftString = valueMin.ToString();
                // When min exceeds max, both cells print "--", not just the bad one.
                if (valueMin == 255 || valueMin > valueMax)
                {
                    leftString = "--";
                }
                e.Graphics.DrawString(leftString, boldFont, brushes[1], xPosition, cursor.Y); //175 + 0
                xPosition += 50;

                leftString = valueMax.ToString();
                if (valueMax == 255 || valueMin > valueMax)
                {
                    leftString = "--";
                }
                e.Graphics.DrawString(leftString, boldFont, brushes[2], xPosition, cursor.Y); //175 + 50
                xPosition += 50;
            }
            if (printSettings.includeAverage == true)
            {
                leftString = String.Format("{0}", Math.Round((double)avg, 1));
                if (avg == 255)
                {
                    leftString = "--";
                }
                e.Graphics.DrawString(leftString, boldFont, brushes[3], xPosition, cursor.Y);
            }

                // The light grey rule is drawn just under the row's text, before the cursor moves
                // down by the bold line height plus 3.
                if(needsRowBaseline == true)
                {
                    DrawRowBaseline(e, printSettings, cursor.X, cursor.Y + boldFont.Height, true);
                }
            
            cursor.Y += boldFont.Height + 3;
        }
        /// <summary>
        /// Draws the "Trends" heading and the trend length without moving the cursor. For example,
        /// 90061 seconds prints as 1 days 1 hours 1 minutes and 1 seconds, and the days part is
        /// left out when it is zero.
        /// </summary>
        internal static void DrawTrendSectionLabel(PrintPageEventArgs e, Point cursor, uint seconds)
        {
            e.Graphics.DrawString("Trends", titleFont, Brushes.Black, cursor);
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            String hoursTemp = "";
            if (span.Days != 0)
            {
                hoursTemp = String.Format("Trend Length: {0} days {1} hours {2} minutes and {3} seconds", span.Days, span.Hours, span.Minutes, span.Seconds);
            }
            else
            {
                hoursTemp = String.Format("Trend Length: {0} hours {1} minutes and {2} seconds", span.Hours, span.Minutes, span.Seconds);
            }
            // TREND_PANEL_HEIGHT (100) serves here as a horizontal offset, placing the length text
            // to the right of the heading.
            e.Graphics.DrawString(hoursTemp, normalFont, Brushes.Black, cursor.X + TREND_PANEL_HEIGHT, cursor.Y + SMALL_SPACE);
        }
        /// <summary>
        /// Negative seconds are clamped to 0. Only hours, minutes and seconds are formatted, so
        /// 3725 seconds reads 1 hours 2 minutes and 5 seconds. waveformLength is printed as a bare
        /// number after a tab.
        /// </summary>
        internal static void DrawWaveformLengthLabel(PrintPageEventArgs e, Point cursor, int seconds, int waveformLength, Boolean isLive)
        {
            String timeStampText = "";
            if (seconds < 0)
            {
                seconds = 0;
            }
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            timeStampText = String.Format("Waveform Start Time: {0} hours {1} minutes and {2} seconds into the data."+"\tWaveform Duration: {3}",
                span.Hours, span.Minutes, span.Seconds, waveformLength);
            e.Graphics.DrawString(timeStampText, normalFont, Brushes.Black, cursor.X + 30, cursor.Y);
        }
        /// <summary>
        /// Absolute-time variant: prints the start as a DateTime string and the duration with a
        /// Seconds suffix, 30 px in from the cursor like the other overload.
        /// </summary>
        internal static void DrawWaveformLengthLabel(PrintPageEventArgs e, Point cursor, DateTime waveformStartTime, int waveformLength)
        {
            String timeStampText = "Waveform Start Time: " + waveformStartTime.ToString()
                + "\tWaveform Duration: " + waveformLength.ToString() + " Seconds";
            e.Graphics.DrawString(timeStampText, normalFont, Brushes.Black, cursor.X + 30, cursor.Y);
        }
        /// <summary>
        /// Text wraps inside the given rectangle using the normal font.
        /// </summary>
        internal static void DrawStringInBox(PrintPageEventArgs e, String boxedString, Rectangle box)
        {
            var sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.FitBlackBox;
            e.Graphics.DrawString(boxedString, normalFont, Brushes.Black, box);
        }
        /**
         * Draw method overloads.
         */
        internal static void DrawVitalsColumnHeaders(PrintPageEventArgs e, ref Point cursor,
            PrintSettings printSettings, int startingX)
        {
            // Header cells follow the same offsets that DrawVitalsRow uses for its values, so
            // headers and row data line up when both get the same PrintSettings.
            int xOffset = cursor.X + startingX;
            String leftString = "Name";
            e.Graphics.DrawString(leftString, boldFont, Brushes.Black, xOffset, cursor.Y);

            //Name     Value     Min     Max      Avg
            xOffset += 125;
            leftString = "Value";
            e.Graphics.DrawString(leftString, boldFont, Brushes.Black, xOffset, cursor.Y);
            xOffset += 50;
            if (printSettings.includeMinMax == true)
            {
                leftString = "Min";
                e.Graphics.DrawString(leftString, boldFont, Brushes.Black, xOffset, cursor.Y);
                xOffset += 50;
                leftString = "Max";
                e.Graphics.DrawString(leftString, boldFont, Brushes.Black, xOffset, cursor.Y);
                xOffset += 50;
            }
            if (printSettings.includeAverage == true)
            {
                leftString = "Avg";
                e.Graphics.DrawString(leftString, boldFont, Brushes.Black, xOffset, cursor.Y);
            }

                // The header rule is black and 2 px thick, set apart from the light grey per-row
                // rules.
                DrawRowBaseline(e, printSettings, cursor.X + startingX, cursor.Y + boldFont.Height, false);
            
        }
        /// <summary>
        /// The rule's length depends on the visible columns: 175 px base, plus 100 for min and max,
        /// plus 50 for avg. With both enabled, a rule from startingX 0 ends at 325.
        /// </summary>
        internal static void DrawRowBaseline(PrintPageEventArgs e, PrintSettings printSettings,
            int startingX, int startingY, Boolean isVitalRow)
        {
            //Name     Value     Min     Max      Avg
            //0      125    175     225    275      350
            int xOffset = startingX + 175;
            if (printSettings.includeMinMax == true)
            {
                xOffset += 100;
            }
            if (printSettings.includeAverage == true)
            {
                xOffset += 50;
            }
            Pen blackLine;
            // The pen is created per call and disposed after drawing, so no GDI pen outlives this
            // method.
            if(isVitalRow == true)
            {
                blackLine = new Pen(Color.LightGray, 1);
            } 
            else
            {
                blackLine = new Pen(Color.Black, 2);
            }
            e.Graphics.DrawLine(blackLine,
                startingX, startingY,
                xOffset, startingY);
            blackLine.Dispose();
        }
        /// <summary>
        /// Draws vertical grey lines from startingY to endingY: one at startingX, then 50 px apart,
        /// with two more for min/max and one for avg. For example, with both options and startingX
        /// 125, lines fall at 125, 175, 225 and 275.
        /// </summary>
        internal static void DrawVitalsColumnDividers(PrintPageEventArgs e, PrintSettings printSettings,
            int startingX, int startingY, int endingY)
        {
            //Name     Value     Min     Max      Avg
            //0      125    175     225    275      350
            int xOffset = startingX;
            using (Pen lightGrayPen = new Pen(Color.LightGray, 1))
            {
                e.Graphics.DrawLine(lightGrayPen,
                    xOffset, startingY,
                    xOffset, endingY);
                xOffset += 50;
                if (printSettings.includeMinMax == true)
                {
                    e.Graphics.DrawLine(lightGrayPen,
                     xOffset, startingY,
                     xOffset, endingY);

                    xOffset += 50;
                    e.Graphics.DrawLine(lightGrayPen,
                     xOffset, startingY,
                     xOffset, endingY);

                    xOffset += 50;
                }
                if (printSettings.includeAverage == true)
                {
                    e.Graphics.DrawLine(lightGrayPen,
                        xOffset, startingY,
                        xOffset, endingY);

                    xOffset += 50;
                }
            }
        }
        #endregion
        #region CO2 Graphics Methods
        /// <summary>
        /// Maps a scale of 50, 100 or 150 and a unit code of 0, 1 or 2 to a label with the matching
        /// number and unit. Any other scale or unit code returns an empty string, which the
        /// waveform drawing methods treat as no scale text.
        /// </summary>
        internal static String GetCo2ScaleString(int scale, byte co2UnitType)
        {
            String scaleString = "";
            switch (scale)
            {
                case 50:

                    if (co2UnitType == 0) { scaleString = "50 mmHg"; }
                    else if (co2UnitType == 1) { scaleString = "7 %"; }
                    else if (co2UnitType == 2) { scaleString = "7 kPa"; }
                    break;

                case 100:
                    if (co2UnitType == 0) { scaleString = "100 mmHg"; }
                    else if (co2UnitType == 1) { scaleString = "14 %"; }
                    else if (co2UnitType == 2) { scaleString = "14 kPa"; }
                    break;
                case 150:
                    if (co2UnitType == 0) { scaleString = "150 mmHg"; }
                    else if (co2UnitType == 1) { scaleString = "21 %"; }
                    else if (co2UnitType == 2) { scaleString = "21 kPa"; }
                    break;
                // Unknown scales leave scaleString empty instead of raising an error.
                default:
                    break;
            };
            return scaleString;
        }
        #endregion
    }
}
