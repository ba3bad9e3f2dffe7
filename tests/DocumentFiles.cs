using System.IO;
using System.Linq;

namespace RCAddInSelectLayerGroupCS.Tests
{
    /// <summary>Documents in the stand-in host's text format ("|" stands for a tab here).</summary>
    public static class DocumentFiles
    {
        public static string Write(string fileName, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), fileName);
            File.WriteAllLines(path, lines.Select(l => l.Replace('|', '\t')));
            return path;
        }

        /// <summary>One group on two papers.</summary>
        public static readonly string[] TwoPapers =
        {
            "layer|2|0|True|Group 0|Editable|False|True|",
            "layer|3|2|False|0|Editable|False|True|",
            "drawing|4|paper|Paper A|Editable|True",
            "drawing|5|paper|Paper B|Editable|True",
            "layout|6|4|4|Paper A|1|1|False|0",
            "layout|7|5|5|Paper B|1|1|False|0",
            "current|3",
        };

        /// <summary>
        /// Groups "A" and "B" and editable part drawings of the same names on one paper, with the
        /// current layer "b1" in group B and part A's tab view open behind the paper's.
        /// </summary>
        public static readonly string[] Linkable =
        {
            "layer|2|0|True|A|Editable|False|True|",
            "layer|3|2|False|a0|Editable|False|True|",
            "layer|4|2|False|a1|Editable|False|True|",
            "layer|5|0|True|B|Editable|False|True|note",
            "layer|6|5|False|b0|Editable|False|True|",
            "layer|7|5|False|b1|Editable|False|True|",
            "drawing|8|paper|Paper|Editable|True",
            "drawing|9|part|A|Editable|True",
            "drawing|10|part|B|Editable|True",
            "layout|11|8|8|Paper|1|1|False|0",
            "layout|12|8|9|Layout A|1|1|False|0",
            "layout|13|8|10|Layout B|1|50|False|0",
            "shape|9|3",
            "shape|10|7",
            "view|8|True",
            "view|9|False",
            "current|7",
        };
    }
}
