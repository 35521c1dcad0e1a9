/*
 * Turns one comma-separated line of raw instrument readings and a list of calibration settings
 * into calculated values, with two correction-factor methods, an oxygen-and-temperature method and
 * a pH method. Each method splits the line and reads chosen fields as decimal or hexadecimal
 * integers, depending on a flag in its settings list. It then applies polynomial corrections built
 * from fixed coefficients and finishes with offsets and scaling taken from the settings. The
 * methods only read the coefficient fields and never write them, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;

namespace Calculation
{
    public class calculate
    {

        //Fill the variables below with the data in de dat files
        private const double FAFacKwad = -7.8102; //(Formules Fa)
        private const double FAFacLin = 30.823;
        private const double FAFacInt = -25.368;
        private const double FBFacKwad = -7.8814; // (Formules Fb)
        private const double FBFacLin = 31.244;
        private const double FBFacInt = -25.441;
        /// <summary>
        /// Coefficients for the pressure correction in calcOxy_Temp: A, B and C are each a
        /// quadratic in the calculated temperature, and together they form a quadratic in the ratio
        /// r31.
        /// </summary>
        private const double Akwad = 0.006484426; //(Formules Molecule absorptie factoren)
        private const double Alin = -1.033440705;
        private const double Aint = 68.23008513;
        private const double Bkwad = -0.009084428;
        private const double Blin = 1.187579325;
        private const double Bint = -70.07715115;
        private const double Ckwad = 0.00265483;
        private const double Clin = -0.204843615;
        private const double Cint = 4.964720942;
        private const double Dkwad = -0.003; //(Formules Makard factoren)
        private const double Dlin = 0.6429;
        private const double Dint = -27.9363;
        private const double Ekwad = -0.0022;
        private const double Elin = -0.9574;
        private const double Eint = 62.7996;
        private const double CorrAFacLin = -0.0113; //(formule correctie temp. ratiofactor)
        private const double CorrAFacint = 1.194;
        private const double CorrBFacKwad = -0.000102; //(formule correctie temp. corr factor)
        private const double CorrBFacLin = -0.000114;
        private const double CorrBFacint = 1.033549;

        private double CorrTempAbsFacKwad1 = 3.799706; //(Formules corr voor temp. en abs. pressure)
        private double CorrTempAbsFacLin1 = -7.88356;
        private double CorrTempAbsFacInt1 = 4.087632;
        private double CorrTempAbsFacKwad21 = 284.0151;
        private double CorrTempAbsFacLin21 = -273.368;
        /// <summary>
        /// Coefficients of the seventh-degree polynomial in calc_PH, from Amo as the constant term
        /// up to Hmo for the seventh power.
        /// </summary>
        private double Amo = 5.49365858; //(Formules Mo factoren) (Ook voor Co2)
        private double Bmo = 1.328980314;
        private double Cmo = 0.280123752;
        private double Dmo = 0.223700986;
        private double Emo = 0.951217373;
        private double Fmo = 1.28396967;
        private double Gmo = 0.644834866;
        private double Hmo = 0.117311372;


        /// <summary>
        /// Settings used: [0] gain, [1] offset, [2] and [3] summed into a whole-number count, [4]
        /// mode (1 or 2), [8] number-format flag.
        /// </summary>
        public Tuple<double, double> calcCFseed(List<double> settings, string output)
        {
            double d1 = 0;
            double d2 = 0;


            string[] output1;
            output1 = output.Split(',');
            // Field 17 is always parsed as decimal, so the line needs at least 18 fields or an
            // IndexOutOfRangeException is thrown.
            double temp1 = Convert.ToDouble(output1[17]);




            // The value 68 selects decimal parsing of fields 4 and 5, and any other value reads
            // them as hexadecimal integers.
            if (settings[8] == 68)
            {
                d1 = Convert.ToDouble(output1[4]);
                d2 = Convert.ToDouble(output1[5]);
            }
    
            else
            {
                d1 = (long.Parse(output1[4], System.Globalization.NumberStyles.HexNumber));
                d2 = (long.Parse(output1[5], System.Globalization.NumberStyles.HexNumber));
            }

            
            double sDac = 0;
            // Quadratic temperature factor; for temp1 = 20 it gives 1.073372 - 0.032888 -
            // 0.0532866 ≈ 0.98720.
            double corrd1 = -0.00008222 * temp1 * temp1 - 0.00266433 * temp1 + 1.073372;
            // Convert.ToInt32 rounds a fractional sum to the nearest integer, with halves going to
            // the even neighbour.
            int cl1 = Convert.ToInt32(settings[3] + settings[2]);
            // Removes the scaled count from the raw difference d2 - d1 before the mode-specific
            // scaling.
            double corrata = d2 - d1 - (cl1 * corrd1);


            // Mode 1 multiplies by corrd1, while mode 2 divides by corrd1 (left-to-right
            // evaluation makes it corrata / corrd1) and then by a fixed divisor. Any other mode
            // leaves sDac at 0, so the result is just settings[1] * settings[0].
            if (settings[4] == 1)
            {
                sDac = corrd1 * corrata;
            }
            else if (settings[4] == 2)
            {
                sDac = (1 / corrd1 * corrata) / 448;
            }

            // The offset is added before the gain is applied. The tuple returns the final value
            // first and the uncorrected sDac second.
            double Seed = (sDac + settings[1]) * settings[0];
            return new Tuple<double, double>(Seed, sDac);
        }

        /// <summary>
        /// Same path and settings layout as calcCFseed; only the mode-2 divisor differs.
        /// </summary>
        public Tuple<double, double> calcCF(List<double> settings, string output)
        {
            double d1 = 0;
            double d2 = 0;


            string[] output1;
            output1 = output.Split(',');
            double temp1 = Convert.ToDouble(output1[17]);




            if (settings[8] == 68)
            {
                d1 = Convert.ToDouble(output1[4]);
                d2 = Convert.ToDouble(output1[5]);
            }

            else
            {
                d1 = (long.Parse(output1[4], System.Globalization.NumberStyles.HexNumber));
                d2 = (long.Parse(output1[5], System.Globalization.NumberStyles.HexNumber));
            }



            double sDac = 0;
            double corrd1 = -0.00008222 * temp1 * temp1 - 0.00266433 * temp1 + 1.073372;
            int cl1 = Convert.ToInt32(settings[3] + settings[2]);
            double corrata = d2 - d1 - (cl1 * corrd1);


            if (settings[4] == 1)
            {
                sDac = corrd1 * corrata;
            }
            else if (settings[4] == 2)
            {
                sDac = (1 / corrd1 * corrata) / 9672;
            }

            double sampleCF = (sDac + settings[1]) * settings[0] ;
            return new Tuple<double, double>(sampleCF, sDac);
        }

        /// <summary>
        /// Settings used: [0] gain and [1] offset for oxygen, [2] gain and [3] offset for
        /// temperature, [4] and [5] base compensation factors, [6] CF25, [7] reference for field
        /// 15, [8] output unit mode, [9] enables the field-15 scaling, [11] number-format flag.
        /// </summary>
        public Tuple<double, double, double, double, double, double, double> calcOxy_Temp(List<double> settings, string output)
        {
            double d1 = 0;
            double d2 = 0;
            double d3 = 0;
            double d4 = 0;
            double e3 = 0;
            double f3 = 0;
            double g3 = 0;


            //splitting the output
            string[] output1;
            output1 = output.Split(',');

            // In this layout the temperature is field 16, and field 15 is h3, so the line needs at
            // least 17 fields.
            double temp1 = Convert.ToDouble(output1[16]);
 

            if (settings[11] == 68)
            {
                d1 = Convert.ToDouble(output1[4]);
                d2 = Convert.ToDouble(output1[5]);
                d3 = Convert.ToDouble(output1[6]);
                d4 = Convert.ToDouble(output1[7]);
                e3 = Convert.ToDouble(output1[1]);
                f3 = Convert.ToDouble(output1[2]);
                g3 = Convert.ToDouble(output1[3]);
            }
            else
            {
                d1 = (long.Parse(output1[4], System.Globalization.NumberStyles.HexNumber));
                d2 = (long.Parse(output1[5], System.Globalization.NumberStyles.HexNumber));
                d3 = (long.Parse(output1[6], System.Globalization.NumberStyles.HexNumber));
                d4 = (long.Parse(output1[7], System.Globalization.NumberStyles.HexNumber));
                e3 = (long.Parse(output1[1], System.Globalization.NumberStyles.HexNumber));
                f3 = (long.Parse(output1[2], System.Globalization.NumberStyles.HexNumber));
                g3 = (long.Parse(output1[3], System.Globalization.NumberStyles.HexNumber));
            }
            // Trim removes any '+', 'm' and 'B' characters from both ends before the decimal
            // parse.
            double h3 = Convert.ToDouble(output1[15].Trim(new char[] { '+', 'm', 'B' }));

            

            double aPO2 = 0;
            double parabol = 0;
            double Temp = 0;
            double Oxy = 0;
            double ao220 = 0;
            double pressurecorrect = 0;


            double bfactortempcompensatie;
            double FAfactoruit;

            // Below 14 the compensation factors are used unchanged. From 14 upward they are scaled
            // by a linear factor and a quadratic factor of temp1.
            if (temp1 < 14)
            {
                bfactortempcompensatie = settings[4];
                FAfactoruit = settings[5];
            }

            else
            {
                bfactortempcompensatie = settings[4] * (CorrAFacLin * temp1 + CorrAFacint);
                FAfactoruit = settings[5] * (CorrBFacKwad * (temp1 * temp1) + CorrBFacLin * temp1 + CorrBFacint);
            }

            // Baseline subtracted from d2 - d1 in r21; it falls linearly as that difference grows.
            double PDb = -0.000403 * (d2 - d1) + 6.077513;



            double PODensity20FF = 4.69444394471485;
            double PODensity20AF = 5.17016251111533;
            // Both common-slope values extrapolate from d4 along e3 - d4, each with its own
            // density factor, giving the two baselines for the r31 ratio.
            double dCommonSlopeFF = (e3 - d4) * PODensity20FF + d4;
            double dCommonSlopeAF = (e3 - d4) * PODensity20AF + d4;
            double r31 = ((f3 - dCommonSlopeFF - bfactortempcompensatie) / (g3 - dCommonSlopeAF - FAfactoruit));
            ao220 = r31;
            // aPO2 stores this ratio before the r31-dependent correction, so the returned value is
            // the uncorrected one.
            double r21 = (d2 - d1 - PDb) / (d3 - d1);
            aPO2 = r21;

            double CF25 = settings[6];
            if (r31 <= 1.11)
            {
                // Only for r31 at or below 1.11, r21 is divided by (poly(r31) - 1) / CF25 + 1. A
                // CF25 of 0 makes the divisor infinite or NaN.
                r21 /= (18474.036758 * Math.Pow(r31, 6) - 117559.681567 * Math.Pow(r31, 5) + 311558.789073 * Math.Pow(r31, 4) - 440165.9768 * Math.Pow(r31, 3) + 349632.4219 * Math.Pow(r31, 2) - 148047.9118 * r31 + 26109.323 - 1) / CF25 + 1;


            }
            parabol = -454.1085 * (r21 * r21) + 2135.0103 * r21 + -2396.9767;



            // Temp must be computed before pressurecorrect and the unit conversions below, because
            // all of them use it.
            Temp = (parabol + settings[3]) * settings[2];






            pressurecorrect = (Akwad * Math.Pow(Temp, 2) + Alin * Temp + Aint) * Math.Pow(r31, 2) + (Bkwad * Math.Pow(Temp, 2) + Blin * Temp + Bint) * r31 + (Ckwad * Math.Pow(Temp, 2) + Clin * Temp + Cint);


            Oxy = (pressurecorrect + settings[1]) * settings[0];

            // Scaling by settings[7] / h3 happens only when enabled and the reference is positive.
            // An h3 of 0 would divide by zero.
            if (settings[9] == 1 && settings[7] > 0)
            {
                Oxy = Oxy * settings[7] / h3;
            }


            // Mode 2 divides by 20.95 reduced by a temperature-dependent exponential term. Mode 3
            // does the same and then scales by a quartic in Temp. Any other mode keeps Oxy as
            // calculated.
            if (settings[8] == 2)
            {
                double x = 6.11 * Math.Exp((17.25 * Temp) / (237.34 + Temp));
                Oxy = 100 * Oxy / (20.95 - ((x / 1000) * 20.95));
            }
            else if (settings[8] == 3)
            {

                double x = 6.11 * Math.Exp((17.25 * Temp) / (237.34 + Temp));
                double y = (100 * Oxy / (20.95 - ((x / 1000) * 20.95)));
                Oxy = (0.00000079 * Math.Pow(Temp, 4) - 0.00012632 * Math.Pow(Temp, 3) + 0.00893042 * Math.Pow(Temp, 2) - 0.41082323 * Temp + 14.6193) * y / 100;
            }


            // Tuple order: Oxy, Temp, h3, pressurecorrect, parabol, aPO2 (uncorrected r21), ao220
            // (r31).
            return new Tuple<double, double, double, double, double, double, double>(Oxy, Temp, h3, pressurecorrect, parabol, aPO2, ao220);

        }


        /// <summary>
        /// Settings used: [0] number-format flag, [3] and [4] offsets subtracted after temperature
        /// compensation. Reads fields 1, 2, 4, 5 and 14, so the line needs at least 15 fields.
        /// </summary>
        public Tuple<double, bool> calc_PH(List<double> settings, string output)
        {
            //splitting the string in parts by the decimal ','
            double d1 = 0;
            double d2 = 0;
            double d3 = 0;
            double d4 = 0;

            string[] k3;
            k3 = output.Split(',');


            if (settings[0] == 68)
            {
                d1 = Convert.ToDouble(k3[1]);
                d2 = Convert.ToDouble(k3[2]);
                d3 = Convert.ToDouble(k3[4]);
                d4 = Convert.ToDouble(k3[5]);
            }

            else
            {
                d1 = (long.Parse(k3[1], System.Globalization.NumberStyles.HexNumber));
                d2 = (long.Parse(k3[2], System.Globalization.NumberStyles.HexNumber));
                d3 = (long.Parse(k3[4], System.Globalization.NumberStyles.HexNumber));
                d4 = (long.Parse(k3[5], System.Globalization.NumberStyles.HexNumber));
            }


            // Dots become commas before parsing, and the comma is read as the decimal separator
            // under any culture.
            k3[14] = k3[14].Replace('.', ',');
            // A leading minus sign is trimmed along with '+' and 'c', so the parsed value is never
            // negative.
            double h3 = Convert.ToDouble(k3[14].Trim(new char[] { '+', 'c', '-'}),
                new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." });
            double PyroPOffset = d2 - d1;
            double PyroNOffset = d4 - d3;
            double tempdif = h3 - 20;
            // Each difference is compensated to 20 degrees, then its offset is removed. For h3 =
            // 30 the positive divisor is 1 + 10 * 0.014 = 1.14 and the negative one is 1.047.
            PyroPOffset = PyroPOffset / ((tempdif * 0.014) + 1) - settings[3];
            PyroNOffset = PyroNOffset / ((tempdif * 0.0047) + 1) - settings[4];
            // If the ratio is 0 the log is negative infinity, so LNvalue becomes positive
            // infinity. A negative ratio gives NaN, which passes through the polynomial unchanged.
            double LNvalue = -Math.Log(PyroPOffset / PyroNOffset);
            double a33 = (Hmo * Math.Pow(LNvalue, 7) + Gmo * Math.Pow(LNvalue, 6) + Fmo * Math.Pow(LNvalue, 5) + Emo * Math.Pow(LNvalue, 4) + Dmo * Math.Pow(LNvalue, 3) + Cmo * Math.Pow(LNvalue, 2) + Bmo * LNvalue + Amo);

            bool error;

            // The flag depends only on the corrected positive difference falling below 1000. A NaN
            // value compares false and does not set it.
            if (PyroPOffset < 1000)
            {
                error = true;
            }
            else
            {
                error = false;
            }

            return new Tuple<double, bool>(a33, error);
        }

    }

}
