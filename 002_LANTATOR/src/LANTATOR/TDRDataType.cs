/*
 * Holds a TDR trace as double arrays of impedance and length for charting. The short/int
 * constructor scales the raw samples, while the double constructor stores the given arrays without
 * copying or scaling.
 */
using System;

namespace LANTATOR
{  
    public struct TDRDataType    
    {
        private double[] _impedanceData;
        private double[] _lengthData;

        /// <summary>
        /// Impedance is divided by 10 and length by 100, so raw 505 gives 50.5 and raw 250 gives
        /// 2.5.
        /// </summary>
        public TDRDataType(short[] impData, int[] lenData)
        {
            _impedanceData = new double[impData.Length];
            _lengthData = new double[lenData.Length];

            int index = 0;
            foreach (short i in impData) { _impedanceData[index++] = (System.Convert.ToDouble(i)) / 10; }
            index = 0;
            foreach (int i in lenData) { _lengthData[index++] = (System.Convert.ToDouble(i)) / 100;  }

        }
        public TDRDataType(double[] impData, double[] lenData)
        {
            _impedanceData = impData;
            _lengthData = lenData;

            
        }

        public double[] ImpedanceData { get { return _impedanceData; } }
        public double[] LengthData { get { return _lengthData; }  }
    }

}
