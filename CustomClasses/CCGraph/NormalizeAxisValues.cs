/*
 * Picks a rounded tick step for a numeric axis from its range, a resolution and a division limit,
 * then widens the range to whole steps. The constructor precomputes the raw step per division,
 * counted in resolutions. CalculateNormals uses that count to choose between a small-step and a
 * large-step rule, and returns the step together with the padded min and max.
 */
using System;

namespace CustomClasses.CCGraph
{
    public class NormalizeAxisValues
    {
        private double RESOLUTION;
        private double RESOLUTION_Y_MULTIPLY_5;
        private double trueResolution;
        private double maxNumberOfDivisions;
        private double axisSpan;
        private double axisMin;
        private double axisMax;
        private double axisStep;
        private double quotient;
        private double wholeQuotient;
        private double MS_MULTIPLIER = 1000;
        /// <summary>
        /// One result object is shared by every CalculateNormals call, so each call overwrites and
        /// returns the same instance.
        /// </summary>
        private NormalizedAxisValues normalizedAxisValues = new NormalizedAxisValues();

        public class NormalizedAxisValues
        {
            public double axisMinNormalized;
            public double axisMaxNormalized;

            public double axisStepNormalized = 0;
        }

        public NormalizeAxisValues(double axisMin, double axisMax, double resolution, double maxNumberOfDivisions)
        {
            this.axisMin = axisMin;
            this.axisMax = axisMax;
            this.axisSpan = axisMax - axisMin;
            this.maxNumberOfDivisions = maxNumberOfDivisions;

            // With resolution 0.001 this is 1000, so axisStep counts resolutions per division.
            // RESOLUTION comes out at about 1, RESOLUTION_Y_MULTIPLY_5 at about 5, and
            // trueResolution is back to resolution.
            MS_MULTIPLIER = 1 / resolution;

            this.axisStep = axisSpan / maxNumberOfDivisions * MS_MULTIPLIER;
            RESOLUTION = resolution * MS_MULTIPLIER;
            RESOLUTION_Y_MULTIPLY_5 = RESOLUTION * 5;
            trueResolution = RESOLUTION / MS_MULTIPLIER;
        }

        public NormalizedAxisValues CalculateNormals()
        {
            // Below five resolutions per division, the step is searched among 1 to 5 resolutions,
            // taking the first whose division count lies between 1 and maxNumberOfDivisions; if
            // none fits, it stays at one resolution. E.g. resolution 0.001, span 0.015, 10
            // divisions: 0.001 gives 15 divisions, 0.002 gives 7.5, so the step is 0.002.
            if (this.axisStep < 5)
            {
               double numberOfDivisions = 0;
               double normalTest = trueResolution;
               normalizedAxisValues.axisStepNormalized = trueResolution;

               for (int x = 0; x < 5; x++){
                   numberOfDivisions = axisSpan / normalTest;

                   if(numberOfDivisions >= 1 && numberOfDivisions <= maxNumberOfDivisions){
                       normalizedAxisValues.axisStepNormalized = normalTest;
                       break;
                   }
                   else{
                       normalTest += trueResolution;
                   }
               }
            }
            else     // Normalize if step size is greater than 5ms resolution
            {
                // E.g. resolution 0.001, span 12.34567, 10 divisions: axisStep 1234.567, 1234.567/5
                // truncates to 246, times 5 times 0.001 gives a step of 1.23.
                quotient = this.axisStep / RESOLUTION_Y_MULTIPLY_5;
                // Since axisStep is at least 5 here, the truncated quotient is at least 1, so the
                // step never drops below five resolutions.
                wholeQuotient = Math.Truncate(quotient);
                normalizedAxisValues.axisStepNormalized = wholeQuotient * RESOLUTION_Y_MULTIPLY_5;
                normalizedAxisValues.axisStepNormalized = normalizedAxisValues.axisStepNormalized / MS_MULTIPLIER;
            }

            // The minimum is floored and the maximum truncated to whole steps, then two resolutions
            // of padding are added. E.g. min -0.3, max 10.3, step 1, resolution 0.001 gives -1.002
            // and 10.002.
            quotient = axisMin / normalizedAxisValues.axisStepNormalized;
            wholeQuotient = Math.Floor(quotient);
            normalizedAxisValues.axisMinNormalized = (wholeQuotient * normalizedAxisValues.axisStepNormalized) - (2*trueResolution);

            quotient = axisMax / normalizedAxisValues.axisStepNormalized;
            wholeQuotient = Math.Truncate(quotient);
            normalizedAxisValues.axisMaxNormalized = (wholeQuotient * normalizedAxisValues.axisStepNormalized) + (2*trueResolution);

            return normalizedAxisValues;
        }
    }
}
