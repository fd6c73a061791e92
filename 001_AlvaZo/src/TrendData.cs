using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace AlvaZo
{
    // This data structure stores the trend data points, for keeping track of the trend averages
    // and for displaying trends.
    class TrendData
    {
        // constants
        internal const int TREND_POINTS = 10;
        internal const int TREND_NONE = 0;          // no trend data available to display
        internal const int TREND_UP = 1;            // trend is going up
        internal const int TREND_DOWN = 2;          // trend is going down
        internal const int TREND_STABLE = 3;        // trend is stable
        internal const byte SAMPLE_INVALID = 0;     // sample is NaOK
        internal const byte SAMPLE_VALID = 1;       // sample is OK
        internal const byte FIRST_SET = 0;          // Max and Min are based on only 1 parameter (first parameter)
        internal const byte SECOND_SET = 1;         // Max and Min are based on both parameters

        // data members
        internal List<TrendPoint> trendList;    // stores trend points
        internal TrendPoint[] displayBuffer;    // trend  buffer which is supposed to be displayed, it contains 80 samples
        internal int displayMax;                // max of the display buffer, represents the upper limit
        internal int displayMin;                // min of the display buffer, represents the lower limit
        internal double valueMax;               // max of all data points, based on firstParamSet
        internal double valueMin;               // min of all data points, based on firstParamSet
        internal byte hasValidMax;              // if the max value is valid, this flag will store: VALID or INVALID (0 or 1)
        internal byte hasValidMin;              // if the min value is valid, this flag will store: VALID or INVALID (0 or 1)
        internal float tolerance;               // used for indicating whether a trend is going up and down
        internal int multiple;                  // used for rounding the upper and lower limits
        internal bool useSecondBuffer;          // this flag indicates whether we need the second buffer (Secondary)
        internal bool isPercentageBased;        // use this for detecting % values (SpO2, THI)
        internal bool usesIntValues;            // in some cases we need to work with integer values instead of doubles.
        internal bool isBloodPressureTrend;     // flag used to indicate if current trend data is of systolic/diastolic type (used for flagging prob)
        internal bool isCssiTrend;              // flag used to indicate if current trend data is of CSSI value type 0 - 5 (used for flagging type of trend)
        internal bool isBeingPrinted;           // flag used in processing the points for printing instead of screen display

        /* Constructor
		 * INPUTS:
		 * tempTolerance is tolerance of a trend
         * tempMultiple is the amount, which we need to round up/down for upper/lower scales
        */
        internal TrendData(float tempTolerance, int tempMultiple, bool needsSecondBuffer, bool needsIntValues)
        {
            // reset all valuesz
            valueMax = int.MinValue;
            valueMin = int.MaxValue;
            trendList = new List<TrendPoint>();
            displayBuffer = new TrendPoint[80];
            tolerance = tempTolerance;
            multiple = tempMultiple;
            useSecondBuffer = needsSecondBuffer;
            usesIntValues = needsIntValues;
            displayBuffer = new TrendPoint[80];
            for (int i = 0; i < 80; i++)
            {
                displayBuffer[i] = new TrendPoint();
            }
        }

        /* This function sets the length of the displayBuffer based on the trend type
		 * INPUTS:
		 * lengthIn is the size we want for the display buffer
        */
        internal void SetLength(int lengthIn)
        {
            // create the buffer
            displayBuffer = new TrendPoint[lengthIn];
            for (int i = 0; i < lengthIn; i++)
            {
                displayBuffer[i] = new TrendPoint();
            }
        }
        /* Add the Trend Point to the list. Also update relevant data.
		 * INPUT:
		 * pointToAdd is the point from the list's end to add.
        */
        internal void AddTrendPoint(TrendPoint pointToAdd)
        {
            trendList.Add(pointToAdd);
            this.UpdateMax(pointToAdd);
            this.UpdateMin(pointToAdd);
        }

        /*This function is used to add point to a particular index since a couple of our data streams come in
         * out-of-order - the limitation being they come in sorted already from a back-end DAL perspective and
         * we are translating them to a UI format
         */
        internal void InsertTrendPoint(int insertionIndex, TrendPoint pointToAdd)
        {
            try
            {
                if (trendList.Count < insertionIndex)
                {
                    for (int insertionIndexIterator = trendList.Count; insertionIndexIterator < insertionIndex; insertionIndexIterator++)
                    {
                        trendList.Add(new TrendPoint());
                    }
                }
                trendList.Insert(insertionIndex, pointToAdd);
                this.UpdateMax(pointToAdd);
                this.UpdateMin(pointToAdd);
            }
            catch
            {
                //paranoid trying to prevent any crashes here; it's possible TrendList state is changed
                //by the trend graph display thread, though the probability is minuscule with this loop
                return;
            }
        }

        /*This function removes the point at the given index and recalculates the max and min
         */
        internal void RemoveTrendPoint(int index)
        {
            trendList.RemoveAt(index);
            this.UpdateMax();
            this.UpdateMin();
        }

        // This function checks if the pointToAdd has exceeds the max value, and sets
        // the new value
        private void UpdateMax(TrendPoint pointToAdd)
        {
            /*if the pointToAdd is null or invalid return
             */
            if ((pointToAdd == null) || (pointToAdd.isValid == SAMPLE_INVALID))
            {
                return;
            }

            /*First we assign the new point to the tempMax variable
             */
            double tempMax = (double)pointToAdd.value;

            /*if the useSecondBuffer flag is set and the second point is greater than the first point
             * then we assign that to the temp Max variable
             */
            if ((useSecondBuffer) && (pointToAdd.value < pointToAdd.secondValue))
            {
                tempMax = (double)pointToAdd.secondValue;
            }

            /*Now we check if the temp max is greater than the Set Value Max
             * if so we set the ValueMax to tempMax and hasValidMax flag to valid
             */
            if ((double)tempMax > valueMax)
            {
                valueMax = (double)tempMax;
                hasValidMax = SAMPLE_VALID;
            }
        }

        //This function checks if the point has exceeds the max value
        private void UpdateMax()
        {
            valueMax = int.MinValue;
            hasValidMax = SAMPLE_INVALID;
            foreach (TrendPoint point in trendList)
            {
                if ((point == null) || (point.isValid == SAMPLE_INVALID))
                {
                    continue;
                }

                double tempMax = (double)point.value;
                if (this.useSecondBuffer && (point.value < point.secondValue))
                {
                    tempMax = (double)point.secondValue;
                }

                if ((double)tempMax > valueMax)
                {
                    valueMax = (double)tempMax;
                    hasValidMax = SAMPLE_VALID;
                }
            }

        }

        /* This function checks if the pointToAdd has exceeds the min value
         * INPUT: the pointToAdd
         * OUTPUT:None
         */
        private void UpdateMin(TrendPoint pointToAdd)
        {
            /*if the pointToAdd is null or invalid return
             */
            if ((pointToAdd == null) || (pointToAdd.isValid == SAMPLE_INVALID))
            {
                return;
            }

            /*First we assign the new point to the tempMin variable
             */
            double tempMin = (double)pointToAdd.value;

            /*if the useSecondBuffer flag is set and the first point is greater than the second point
             * then we assign that to the temp Min variable
             */
            if ((useSecondBuffer) && (pointToAdd.value > pointToAdd.secondValue))
            {
                tempMin = (double)pointToAdd.secondValue;
            }

            /*Now we check if the temp Min is less than the Set Value Min
             * if so we set the ValueMin to tempMin and hasValidMin flag to valid
             */
            if ((double)tempMin < valueMin)
            {
                valueMin = (double)tempMin;
                hasValidMin = SAMPLE_VALID;
            }

        }

        /* This function checks if the point has exceeds the min value
         * INPUT: None
         * OUTPUT: None
         */
        private void UpdateMin()
        {
            valueMin = int.MaxValue;
            hasValidMin = SAMPLE_INVALID;
            foreach (TrendPoint point in trendList)
            {
                if ((point == null) || (point.isValid == SAMPLE_INVALID))
                {
                    continue;
                }

                double tempMin = (double)point.value;
                if (this.useSecondBuffer && (point.value > point.secondValue))
                {
                    tempMin = (double)point.secondValue;
                }

                if ((double)tempMin < valueMin)
                {
                    valueMin = (double)tempMin;
                    hasValidMin = SAMPLE_VALID;
                }
            }
        }

        /* This function calculates the max scale to be displayed on the graph
		 * INPUT: value to be rounded up, the multiple to add before rounding
		 * OUTPUT: the rounded value
		 */
        internal static int GetMaxScale(int value, int multiple)
        {
            return ((((int)((Math.Round(((double)value + (double)multiple) / 10))) * TrendData.TREND_POINTS)));
        }

        /* This function calculates the min scale to be displayed on the graph
		 * INPUT: value to be rounded down, the multiple to subtract before rounding
		 * OUTPUT: the rounded down value
		 */
        internal static int GetMinScale(int value, int multiple)
        {

            return ((((int)((Math.Round(((double)value - (double)multiple) / 10))) * TrendData.TREND_POINTS)));
        }

        // This function returns the maximum number out of the paramters - all non-null.
        internal static int GetMaxValue(int first, int second, int third)
        {
            int max = first;

            if (second > max)
                max = second;
            if (third > max)
                max = third;

            return max;
        }

        // This function returns the min number out of the paramters - all non-null.
        internal static int GetMinValue(int first, int second, int third)
        {
            int min = first;

            if (second < min)
                min = second;
            if (third < min)
                min = third;

            return min;
        }

        /* This function rounds up a number appropritly
		 * INPUT: numToRound is input to round up, and mutiple is the amount to round up
		 * OUTPUT: the round up value
		 */
        internal static int RoundUp(int numToRound, int multiple)
        {
            if (numToRound % multiple == 0)
                return numToRound;
            return (multiple - (numToRound % multiple) + numToRound);
        }

        /* This function rounds down a number appropritly
		 * INPUT: numToRound is input to round down, and mutiple is the amount to round down
		 * OUTPUT: the round down value
		 */
        internal static int RoundDown(int numToRound, int multiple)
        {
            return (numToRound - (numToRound % multiple));
        }

        /* This funciton will check if a trend goes up or down by comparing the firstparamSet
		 * INPUT: trendSamples is the total number of smaples of the trend
		 * OUTPUT: returns the status of the trend (UP, DOWN, or STABLE)
		 */
        internal int GetTrendDirection(int trendSamples)
        {
            try
            {
                int trend;

                //First, go through the buffer and find out how many valid elements
                //are in the buffer.
                int validSamples = 0;
                for (int i = 0; i < TrendData.TREND_POINTS; i++)
                {
                    if (displayBuffer[i].isValid == TrendData.SAMPLE_VALID)
                    {
                        validSamples++;
                    }
                }

                //If there are less than two valid samples we can't determine a trend.
                //So exit with TREND_NONE
                if (validSamples < 2)
                {
                    return TrendData.TREND_NONE;
                }

                //otherwise there are atleast two valid samples
                float startPoint = 0;

                // find the first valid: left to right
                int lastIndex = 0;
                for (int i = 0; i < TrendData.TREND_POINTS; i++)
                {
                    if (displayBuffer[i].isValid == TrendData.SAMPLE_VALID)
                    {
                        startPoint = (float)displayBuffer[i].value;
                        lastIndex = (i + 1); // first value detected, start looking from next index on-wards
                        break;
                    }
                }
                float endPoint = 0;
                float endPointCount = 0;

                // sum up to three following valid samples: left to right
                validSamples = 0; // reused
                for (int i = lastIndex; i < TrendData.TREND_POINTS; i++)
                {
                    if (displayBuffer[i].isValid == TrendData.SAMPLE_VALID)
                    {
                        endPoint = endPoint + (float)displayBuffer[i].value;
                        endPointCount = endPointCount + 1;
                        validSamples++;

                        if (validSamples >= 3) // max 3 samples for last value
                            break;
                    }
                }

                // calculate average
                if (validSamples >= 1)
                {
                    endPoint /= endPointCount;
                }

                // no need to check for sample counts - it's sure to be minimum 2
                if (startPoint > (endPoint + this.tolerance))
                {
                    trend = TrendData.TREND_UP;
                }
                else
                {
                    if ((startPoint) < (endPoint - this.tolerance))
                    {
                        trend = TrendData.TREND_DOWN;
                    }
                    else
                    {
                        trend = TrendData.TREND_STABLE;
                    }
                }
                return trend;
            }
            catch
            {
                return TrendData.TREND_NONE;
            }
        }

        /* This function calculares the scales, as whole multiple of 10 to be
	     * displayed on the graph
	     * INPUTS: the upperLimit and lowerLimitLabel are the UI objects for the
	     * upper and lower limit labeling, and trendSamples is the number of samples
         * of the trend; For ex: trend sample varies from 4 (4h trend), 16 (Snapshot), 80(24h trend), etc;
	     */
        internal void CalculateScales(Label upperLimitLabel, Label lowerLimitlabel, int trendSamples)
        {
            valueMax = int.MinValue;          // reset max to the lowest value
            valueMin = int.MaxValue;          // reset min to the highest value
            hasValidMax = TrendData.SAMPLE_INVALID;
            hasValidMin = TrendData.SAMPLE_INVALID;

            /* find max and min.
		     * need to check exceptions in this, since we are accessing an object
		     * from a seperate thread
		     */
            for (int j = 0; j < displayBuffer.Length; j++)
            {
                UpdateMax(displayBuffer[j]);
                UpdateMin(displayBuffer[j]);
            }


            /*
             * when there is valid data in the displayBuffer set the scales,
             * otherwise clear the labels
             */
            if (hasValidMax == TrendData.SAMPLE_VALID &&
                hasValidMin == TrendData.SAMPLE_VALID &&
                trendSamples >= 2)
            {
                displayMax = TrendData.GetMaxScale((int)valueMax, multiple);
                displayMin = TrendData.GetMinScale((int)valueMin, multiple);

                if (isCssiTrend)
                {
                    if (displayMax > 5)
                    {
                        displayMax = 5;
                    }

                    if (displayMin < 0)
                    {
                        displayMin = 0;
                    }
                }
                else
                {
                    // check for maximum scale
                    if (displayMax > 320)
                    {
                        displayMax = 320;
                    }

                    if (isPercentageBased)
                    {
                        if (displayMax > 100)
                        {
                            displayMax = 100;
                        }

                        if (displayMin < 0)
                        {
                            displayMin = 0;
                        }
                    }
                }

                upperLimitLabel.Text = string.Format("{0}", displayMax);
                lowerLimitlabel.Text = string.Format("{0}", displayMin);
            }
            else
            {
                upperLimitLabel.Text = "";
                lowerLimitlabel.Text = "";
            }
        }

        /* This function scales the max and min between the given individual data samples
	     * in display buffer.
	     * INPUTS: the trendSamples is the number of samples of the trend
         * For ex: trend sample varies from 4 (4h trend), 16 (Snapshot), 80(24h trend), etc;
	     */
        internal void CalculateScales(int trendSamples)
        {
            valueMax = int.MinValue;          // reset max to the lowest value
            valueMin = int.MaxValue;          // reset min to the highest value


            hasValidMax = TrendData.SAMPLE_INVALID;
            hasValidMin = TrendData.SAMPLE_INVALID;

            // find max and min
            for (int j = 0; j < displayBuffer.Length; j++)
            {
                UpdateMax(displayBuffer[j]);
                UpdateMin(displayBuffer[j]);
            }


            // no need of scaling
            if (hasValidMax == TrendData.SAMPLE_VALID &&
                hasValidMin == TrendData.SAMPLE_VALID &&
                trendSamples >= 2)
            {
                displayMax = TrendData.GetMaxScale((int)valueMax, multiple);
                displayMin = TrendData.GetMinScale((int)valueMin, multiple);

                // check for maximum scale
                if (displayMax > 320)
                {
                    displayMax = 320;
                }

                if (isPercentageBased)
                {
                    if (displayMax > 100)
                    {
                        displayMax = 100;
                    }

                    if (displayMin < 0)
                    {
                        displayMin = 0;
                    }
                }
            }
        }

        /*This function calculares the scales, as whole multiple of 10 to be
	     * displayed on the graph from scratch, given we are not accessing a finished data set.
	     * INPUTS: the upperLimit and lowerLimitLabel are the UI objects for the
	     * upper and lower limit labeling and the rate that came in to determine the max/min
	     */
        internal void CalculateScalesForPoint(Label upperLimitLabel, Label lowerLimitlabel, double pointIn)
        {
            TrendPoint trendPoint = new TrendPoint(pointIn, 0, TrendData.SAMPLE_INVALID, TrendData.SAMPLE_INVALID, TrendData.SAMPLE_INVALID, TrendData.SAMPLE_VALID);
            UpdateMax(trendPoint);
            UpdateMin(trendPoint);


            if (hasValidMax == TrendData.SAMPLE_VALID &&
                hasValidMin == TrendData.SAMPLE_VALID)
            {
                displayMax = TrendData.GetMaxScale((int)valueMax, multiple);
                displayMin = TrendData.GetMinScale((int)valueMin, multiple);

                // check for maximum scale
                if (displayMax > 320)
                {
                    displayMax = 320;
                }

                if (isPercentageBased)
                {
                    if (displayMax > 100)
                    {
                        displayMax = 100;
                    }

                    if (displayMin < 0)
                    {
                        displayMin = 0;
                    }
                }
                upperLimitLabel.Text = string.Format("{0}", displayMax);
                lowerLimitlabel.Text = string.Format("{0}", displayMin);

            }
        }

        /* This function is very important to scale the displayBuffer according the panel height
         * INPUTS: the panelHeight required to scale, trendSamples is the number of samples to scale,
         * the remaining samples are cleared when printing
         */
        internal void ScaleToMinMax(float panelHeight, int trendSamples)
        {

            // scale value for calcuation
            float scale = (displayMax - displayMin) / panelHeight;

            //check for zero denominator
            if (scale == 0)
            {
                scale = 1;
            }
            int arraySize = displayBuffer.Length;
            if (isBeingPrinted == true)
            {
                arraySize = trendSamples;
            }
            double[] paramFirstList = new double[trendSamples];
            double[] paramSecondList = new double[trendSamples];
            int parametersIterator = 0;

            //Gather the values into array from the object to perform the scale modification
            for (; parametersIterator < trendSamples; parametersIterator++)
            {
                paramFirstList[parametersIterator] = displayBuffer[parametersIterator].value;
                paramSecondList[parametersIterator] = displayBuffer[parametersIterator].secondValue;
            }

            parametersIterator = 0;
            for (; parametersIterator < trendSamples; parametersIterator++)
            {
                paramFirstList[parametersIterator] = (panelHeight - (paramFirstList[parametersIterator] - displayMin) / scale);
                paramSecondList[parametersIterator] = (panelHeight - (paramSecondList[parametersIterator] - displayMin) / scale);
            }

            //Convert back the array objects into object - this is to optimize the performance
            parametersIterator = 0;
            for (; parametersIterator < arraySize; parametersIterator++)
            {
                if (parametersIterator < trendSamples)
                {
                    // scale values, store in list
                    if (usesIntValues)
                    {
                        displayBuffer[parametersIterator].value = (int)paramFirstList[parametersIterator];
                        displayBuffer[parametersIterator].secondValue = (int)paramSecondList[parametersIterator];
                    }
                    else
                    {
                        displayBuffer[parametersIterator].value = (double)paramFirstList[parametersIterator];
                        displayBuffer[parametersIterator].secondValue = (double)paramSecondList[parametersIterator];
                    }
                }
                else
                {
                    displayBuffer[parametersIterator].value = (double)0;
                    displayBuffer[parametersIterator].secondValue = (double)0;
                    displayBuffer[parametersIterator].isValid = TrendData.SAMPLE_INVALID;
                }
            }
        }

        /* This function scales a single point according the panel height
         * INPUTS: the panelHeight required to scale and the pointValue to scale
         */
        internal float ScalePointToMinMax(float panelHeight, float pointValue)
        {
            float scale = (displayMax - displayMin) / panelHeight;

            //check for zero denominator
            if (scale == 0)
            {
                scale = 1;
            }

            float paramFirstValue = pointValue;
            paramFirstValue = (panelHeight - (paramFirstValue - displayMin) / scale);
            return paramFirstValue;
        }
    }
}
