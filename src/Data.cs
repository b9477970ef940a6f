/*
 * Loads chart, type and phrase definitions from a MySQL database over one connection opened in the
 * constructor. queryData reads Charts first and applies each chart's visibility stored under
 * HKCU\StatisticsBar\Charts. It then reads Types, and then the Phrases of each type. It flattens
 * the phrases into the phrases array, each carrying its type's id, chart id and color, sorted so
 * phrases with more words come first. It returns the types with their words attached and leaves
 * chartList and phrases on the object for callers. query runs a statement that returns no rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySQLDriverCS;
using Microsoft.Win32;

namespace StatisticsBar
{
    public class Data
    {
        /// <summary>
        /// Shared by every command from getCommand; only the four-argument constructor opens it.
        /// </summary>
        MySQLConnection connection;
        public List<ChartType> chartList;
        /// <summary>
        /// Set by queryData with one entry per phrase across all types, ordered by descending Rank.
        /// </summary>
        public PhraseType[] phrases;

        public Data()
        {
        }

        public Data(string host,string db,string userId,string password)
        {
            MySQLConnectionString connectionstring = new MySQLConnectionString(host, db, userId, password);
            connection = new MySQLConnection(connectionstring.AsString);
            connection.Open();
        }

        public MySQLCommand getCommand(string sqlString)
        {
            return new MySQLCommand(sqlString, connection);
        }

        public void query(string sql)
        {
            MySQLCommand command = getCommand(sql);
            command.ExecuteNonQuery();
        }

        public ItemType[] queryData()
        {
            chartList = new List<ChartType>();
            MySQLCommand command0 = getCommand("SELECT ID, Chart FROM Charts");
            MySQLDataReader resultSet0 = command0.ExecuteReaderEx();
            int counter = 0;
            while (resultSet0.Read())
            {
                ChartType chart = new ChartType();
                chart.Id = resultSet0.GetInt32(0);
                chart.Chart = resultSet0.GetString(1);
                chart.Visible = false;
                // The first chart read is visible by default; a stored registry value for its id
                // overrides this either way.
                if (counter == 0)
                {
                    chart.Visible = true; 
                }
                RegistryKey pKey = Registry.CurrentUser.OpenSubKey("StatisticsBar\\Charts");
                if (pKey != null)
                {
                    // Charts with no value under their id keep the default; a value of 1 shows the
                    // chart and any other value hides it.
                    if (pKey.GetValue(chart.Id.ToString()) != null)
                    {
                        if ((int)pKey.GetValue(chart.Id.ToString()) == 1)
                        {
                            chart.Visible = true;
                        }
                        else
                        {
                            chart.Visible = false;
                        }
                    }
                    pKey.Close();
                }
                counter++;
                chartList.Add(chart);
            }
            // Each reader is closed before the next command runs, so only one reader is open on
            // the connection at a time.
            resultSet0.Close();

            MySQLCommand command = getCommand("SELECT ID, Type, Color, ChartID FROM Types");
            MySQLDataReader resultSet = command.ExecuteReaderEx();
            List<ItemType> items = new List<ItemType>();
            while (resultSet.Read())
            {
                ItemType item = new ItemType(resultSet.GetInt32(0), resultSet.GetString(1), Toolbar.HexStringToColor(resultSet.GetString(2)), 0, 0);
                item.ChartId = resultSet.GetInt32(3);
                items.Add(item);
            }
            resultSet.Close();
            
            ItemType[] list = items.ToArray();
            int count = 0;
            for (int i = 0; i < list.Length; i++ )
            {
                List<DbPhrase> words = new List<DbPhrase>();
                MySQLCommand command2 = getCommand("SELECT ID,Phrase FROM Phrases WHERE TypeID='" + list[i].Id + "'");
                MySQLDataReader resultSet2 = command2.ExecuteReaderEx();
                while (resultSet2.Read())
                {
                    DbPhrase dphrase = new DbPhrase();
                    dphrase.Id = resultSet2.GetInt32(0);
                    dphrase.Word = resultSet2.GetString(1);
                    words.Add(dphrase);
                    // count totals phrases over all types so the flat array below can be sized
                    // exactly.
                    count++;
                }
                resultSet2.Close();
                list[i].words = words.ToArray();
            }

            this.phrases = new PhraseType[count];
            int k = 0;

            for (int j = 0; j < list.Length; j++)
            {
                for (int l = 0; l < list[j].words.Length; l++)
                {
                    PhraseType phrase = new PhraseType();
                    phrase.Id = list[j].words[l].Id;
                    phrase.ChartId = list[j].ChartId;
                    phrase.GroupId = list[j].Id;
                    phrase.crGroup = list[j].crGroup;
                    phrase.Phrase = list[j].words[l].Word;
                    // Rank is the number of space-separated parts, e.g. "new york city" gives 3; a
                    // double space adds an empty part and raises it.
                    phrase.Rank = list[j].words[l].Word.Split(' ').Length;
                    phrases[k] = phrase;
                    k++;
                }
            }
            // Bubble sort by descending Rank; the strict comparison never swaps equal ranks, so
            // equal-rank phrases keep their type-then-word order.
            for (int a = 0; a < phrases.Length - 1; a++)
            {
                for (int b = 0; b < phrases.Length - 1; b++)
                {
                    if (phrases[b].Rank < phrases[b + 1].Rank)
                    {
                        PhraseType tmp0 = phrases[b + 1];
                        phrases[b + 1] = phrases[b];
                        phrases[b] = tmp0;
                    }
                }
            }
            // Only the types are returned; chartList and phrases are results kept on the object.
            return list;
        }
    }
}
