using System.Collections.Generic;

namespace LANTATOR
{
    /// <summary>
    /// The curves of one sub-test read back from TPGraph: GraphData[end][pair][point] and the
    /// limit curve, in tenths of a dB.
    /// </summary>
    public class ChartData
    {
        private short[][][] graphData;
        private short[] limitData;

        public ChartData(int stopFreqIndex, int maxPairs, bool bothEnds)
        {
            graphData = new short[bothEnds ? 2 : 1][][];
            for (int i = 0; i < graphData.Length; i++)
            {
                graphData[i] = new short[maxPairs][];
                for (int j = 0; j < maxPairs; j++)
                    graphData[i][j] = new short[stopFreqIndex];
            }
            limitData = new short[stopFreqIndex];
        }

        public short[][][] GraphData
        {
            get { return graphData; }
        }

        public short[] LimitData
        {
            get { return limitData; }
        }

        /// <summary>
        /// True once any point of a curve or of the limit has been filled in.
        /// </summary>
        public bool Graphs
        {
            get
            {
                foreach (short s in limitData)
                    if (s != 0) return true;
                foreach (short[][] end in graphData)
                    foreach (short[] pair in end)
                        foreach (short s in pair)
                            if (s != 0) return true;
                return false;
            }
        }
    }

    public static class TestDataHelper
    {
        /// <summary>
        /// The labels of the four pair slots the Test row's Pairs and PairSpec1-4 describe, quoted
        /// for an SQL list: "'7,8','3,6','5,4','1,2'". With returnNullPairs a slot without a pair
        /// keeps its place as an empty item ("'7,8',,'5,4','1,2'"). The pair combinations of the
        /// crosstalk sub-tests follow, each way round ("'7,8-3,6'", "'3,6-7,8'", ...): the sub-test
        /// rows name their pairs so, and GetBasePairs drops them again where single pairs are wanted.
        /// </summary>
        public static string GetValidPairs(int pairs, int pairSpec1, int pairSpec2, int pairSpec3, int pairSpec4, bool returnNullPairs)
        {
            TestHeader header = new TestHeader();
            header.initializePairs(new byte[] { (byte)pairSpec1, (byte)pairSpec2, (byte)pairSpec3, (byte)pairSpec4 }, (ushort)pairs);
            List<string> items = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                if (header.Pairs[i] != null)
                    items.Add("'" + header.Pairs[i] + "'");
                else if (returnNullPairs)
                    items.Add(string.Empty);
            }
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (i != j && header.Pairs[i] != null && header.Pairs[j] != null)
                        items.Add("'" + header.Pairs[i] + "-" + header.Pairs[j] + "'");
            return string.Join(",", items.ToArray());
        }
    }
}
