using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace LANTATOR
{
    /// <summary>
    /// The twisted-pair wiremap. Record layout as LantekIIDataStructures.WIREMAP_DATA.Write: nine
    /// through-map words, nine near-end and nine far-end short words (one per pin, pins 1-8 and
    /// the shield as pin 9), two split-pair bytes, enhanced, reference length and pass words, then
    /// 162 pad bytes. A through-map word holds the far-end pin the pin arrives at (0 = open); a
    /// short word holds one bit per pin it is shorted to (bit 0 = pin 1).
    /// </summary>
    public class WIREMAP_DATA
    {
        private const int MAX_WIRES = Utilities.MAX_WIRES;
        private const int PAD_LEN = 162;
        // The other pin of each pin's pair (pins 1-2, 3-6, 4-5, 7-8); the shield has none.
        private static readonly int[] partner = new int[] { 2, 1, 6, 5, 4, 3, 8, 7, 0 };

        ushort[] thrumap = new ushort[MAX_WIRES];
        ushort[] neShorts = new ushort[MAX_WIRES];
        ushort[] feShorts = new ushort[MAX_WIRES];
        byte[] splitPairs = new byte[2];
        ushort enhanced;
        ushort refLength;
        ushort pass;

        public ushort testResult
        {
            get { return (ushort)(pass == 0 ? 0 : 1); }
        }

        public int parse(byte[] testData, int Index)
        {
            Index = readWords(thrumap, testData, Index);
            Index = readWords(neShorts, testData, Index);
            Index = readWords(feShorts, testData, Index);
            splitPairs[0] = testData[Index++];
            splitPairs[1] = testData[Index++];
            enhanced = readWord(testData, ref Index);
            refLength = readWord(testData, ref Index);
            pass = readWord(testData, ref Index);
            return Index + PAD_LEN;
        }

        private static ushort readWord(byte[] testData, ref int Index)
        {
            byte[] temp = new byte[2];
            Utilities.swapBytes(temp, testData, Index);
            Index += 2;
            return BitConverter.ToUInt16(temp, 0);
        }

        private static int readWords(ushort[] words, byte[] testData, int Index)
        {
            for (int i = 0; i < words.Length; i++)
                words[i] = readWord(testData, ref Index);
            return Index;
        }

        /// <summary>
        /// Columns as the Wiremap table: ID, ParentID, Thrumap1-9, NEShorts1-9, FEShorts1-9,
        /// SplitPair1-2, Enhanced, RefLength, Pass.
        /// </summary>
        public void FillRowData(ref DataRow row, int TestID)
        {
            int c = 1;
            row[c++] = TestID;
            foreach (ushort[] words in new ushort[][] { thrumap, neShorts, feShorts })
                for (int i = 0; i < MAX_WIRES; i++)
                    row[c++] = (short)words[i];
            row[c++] = splitPairs[0];
            row[c++] = splitPairs[1];
            row[c++] = (short)enhanced;
            row[c++] = (short)refLength;
            row[c++] = (short)pass;
        }

        public void ParseTestData(DataRow row)
        {
            int c = 2;
            foreach (ushort[] words in new ushort[][] { thrumap, neShorts, feShorts })
                for (int i = 0; i < MAX_WIRES; i++)
                    words[i] = (ushort)Convert.ToInt16(row[c++]);
            splitPairs[0] = Convert.ToByte(row[c++]);
            splitPairs[1] = Convert.ToByte(row[c++]);
            enhanced = (ushort)Convert.ToInt16(row[c++]);
            refLength = (ushort)Convert.ToInt16(row[c++]);
            pass = (ushort)Convert.ToInt16(row[c++]);
        }

        /// <summary>
        /// Name and result, the first two cells of a brief report row.
        /// </summary>
        public ArrayList BriefReport()
        {
            ArrayList ret = new ArrayList();
            ret.Add(Utilities.TS.Wiremap);
            ret.Add(pass == 0 ? Utilities.TS.sPass : Utilities.TS.sFail);
            return ret;
        }

        public string[] DoPinDetails(TestHeader header)
        {
            return DoPinDetails(header, false, null);
        }

        /// <summary>
        /// One token list per pin (index 8 = shield), each token followed by a space, as
        /// TPWiremapHelper draws them and words their faults: "p" good, "t" through but faulty,
        /// "o" open, "v" + pin reversed within its pair, "c" + pin crossed, "s" + pin + "d0"/"r0"
        /// + "l" shorted at the near (DH) or far (RH) end, "i" split pair, "e" not tested. The
        /// record holds no distances, so those after "o" and "l" are empty. Without raw, pins of
        /// pairs the header does not test are "e". cableName is not needed by this layout.
        /// </summary>
        public string[] DoPinDetails(TestHeader header, bool raw, string cableName)
        {
            string[] details = new string[MAX_WIRES];
            bool[] tested = testedPins(header, raw);
            for (int i = 0; i < MAX_WIRES; i++)
            {
                int pin = i + 1;
                if (!tested[i])
                {
                    details[i] = "e ";
                    continue;
                }
                List<string> tokens = new List<string>();
                int far = thrumap[i];
                if (far == pin) tokens.Add("t");
                else if (far == 0) tokens.Add("o");
                else if (far == partner[i]) tokens.Add("v" + far);
                else tokens.Add("c" + far);
                if (isSplit(pin) && far == pin) tokens.Add("i");
                for (int j = 0; j < MAX_WIRES; j++)
                {
                    if (j == i) continue;
                    if ((neShorts[i] & (1 << j)) != 0) tokens.Add("s" + (j + 1) + "d0l");
                    if ((feShorts[i] & (1 << j)) != 0) tokens.Add("s" + (j + 1) + "r0l");
                }
                details[i] = tokens.Count == 1 && far == pin ? "p " : string.Join(" ", tokens.ToArray()) + " ";
            }
            return details;
        }

        /// <summary>
        /// "pin = fault" lines for the printed report, one per faulty pin, as the grid's.
        /// </summary>
        public List<string> FaultList(TestHeader header)
        {
            return new TPWiremapHelper().FaultList(DoPinDetails(header, true, null), enhanced);
        }

        /// <summary>
        /// A split pair byte names a pair by its first pin (1, 3, 4 or 7); 0 = none.
        /// </summary>
        private bool isSplit(int pin)
        {
            foreach (byte b in splitPairs)
                if (b != 0 && (b == pin || partner[b - 1] == pin))
                    return true;
            return false;
        }

        /// <summary>
        /// Pins of the pairs labelled in header.Pairs (slots 0-3, e.g. "3,6"); the shield when
        /// bit 0 of the cable's pair word is set.
        /// </summary>
        private static bool[] testedPins(TestHeader header, bool raw)
        {
            bool[] tested = new bool[MAX_WIRES];
            if (raw || header == null || header.Pairs == null)
            {
                for (int i = 0; i < MAX_WIRES; i++)
                    tested[i] = true;
                return tested;
            }
            for (int p = 0; p < 4; p++)
            {
                if (header.Pairs[p] == null) continue;
                foreach (string pin in header.Pairs[p].Split(','))
                    tested[int.Parse(pin) - 1] = true;
            }
            tested[MAX_WIRES - 1] = (header.Cable.Pairs & 1) != 0;
            return tested;
        }
    }
}
