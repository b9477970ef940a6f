/*
 * Plain field holders for database rows: charts with a visibility flag, types tied to a chart by
 * ChartId with a colour and a phrase list, and ranked phrases, which Toolbar and the tests read.
 */
using System.Drawing;

namespace StatisticsBar
{
    public class ChartType
    {
        public int Id;
        public string Chart;
        public bool Visible;
    }

    public class ItemType
    {
        public int Id;
        public int ChartId;
        public string Type;
        public Color crGroup;
        public DbPhrase[] words;

        /// <summary>
        /// Only Id, Type and crGroup are set here; ChartId stays 0 and words null unless assigned
        /// after construction.
        /// </summary>
        public ItemType(int id, string type, Color color, int x, int y)
        {
            Id = id;
            Type = type;
            crGroup = color;
        }
    }

    public class PhraseType
    {
        public int Id;
        public int ChartId;
        public int GroupId;
        public Color crGroup;
        public string Phrase;
        public int Rank;
    }

    public class DbPhrase
    {
        public int Id;
        public string Word;
    }
}
