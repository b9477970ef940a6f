/*
 * Runs Data against a local MySQL database named statistics_test, one test at a time, because
 * every test rewrites the same rows and registry values. Fill resets the tables to known rows; the
 * tests then check plain statements, what queryData loads and orders, and how registry values
 * override chart visibility.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using StatisticsBar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
    // Empties the test database and fills it with two charts, a type on each and their phrases.
    internal static Data Fill()
    {
        Data data = new Data("localhost", "statistics_test", "statistics", "");
        // Phrases point at Types by TypeID and Types at Charts by ChartID, so children are deleted
        // before their parents.
        data.query("DELETE FROM Phrases");
        data.query("DELETE FROM Types");
        data.query("DELETE FROM Charts");
        data.query("INSERT INTO Charts (ID, Chart) VALUES (1, 'Sales'), (2, 'Costs')");
        data.query("INSERT INTO Types (ID, Type, Color, ChartID) VALUES (1, 'Products', 'FF8000', 1), (2, 'Rent', '0000FF', 2)");
        data.query("INSERT INTO Phrases (ID, Phrase, TypeID) VALUES (1, 'tea', 1), (2, 'green tea', 1), (3, 'office', 2), (4, 'office in town', 2), (5, 'old shop', 2)");
        return data;
    }

    [Fact]
    public void QueryRunsStatementsOnlyOnAnOpenConnection()
    {
        Data data = Fill();
        data.query("DELETE FROM Charts WHERE ID = 2");
        data.queryData();
        Assert.Equal("Sales", Assert.Single(data.chartList).Chart);
        // A Data built without arguments has no open connection, and the test expects query to
        // throw.
        Assert.Throws<InvalidOperationException>(() => new Data().query("DELETE FROM Charts"));
    }

    [Fact]
    public void QueryDataLoadsTypesWithPhrasesRankedLongestFirst()
    {
        Data data = Fill();
        ItemType[] types = data.queryData();
        Assert.Equal(new object[] { "Rent", 2, Color.FromArgb(255, 0, 0, 255) }, new object[] { types[1].Type, types[1].ChartId, types[1].crGroup });
        Assert.Equal(new[] { "office", "office in town", "old shop" }, Array.ConvertAll(types[1].words, w => w.Word));
        // Phrases across all types come ordered by word count, most first, ties by ID: three
        // words, then "green tea" (ID 2) before "old shop" (ID 5), then "tea" (ID 1) before
        // "office" (ID 3).
        Assert.Equal(new[] { "office in town", "green tea", "old shop", "tea", "office" }, Array.ConvertAll(data.phrases, p => p.Phrase));
        PhraseType first = data.phrases[0];
        // Phrase 4 belongs to Rent on chart 2, has three words as its rank and takes Rent's
        // colour.
        Assert.Equal(new object[] { 4, 2, 2, 3, types[1].crGroup }, new object[] { first.Id, first.ChartId, first.GroupId, first.Rank, first.crGroup });
    }

    [Fact]
    public void RegistryValuesOverrideChartVisibility()
    {
        Data data = Fill();
        data.queryData();
        // With no registry values, Sales shows and Costs is hidden.
        Assert.Equal(new[] { true, false }, data.chartList.ConvertAll(c => c.Visible));
        // Value names are chart IDs; 0 hides a chart and 1 shows it, reversing the defaults here.
        RegistryKey key = Registry.CurrentUser.CreateSubKey("StatisticsBar\\Charts");
        try
        {
            key.SetValue("1", 0);
            key.SetValue("2", 1);
            data.queryData();
            Assert.Equal(new[] { false, true }, data.chartList.ConvertAll(c => c.Visible));
        }
        finally
        {
            key.DeleteValue("1");
            key.DeleteValue("2");
            key.Close();
        }
    }
}
