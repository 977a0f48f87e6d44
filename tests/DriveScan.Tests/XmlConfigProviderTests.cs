/*
 * Round-trips a DataTable through XmlConfigProvider at a path under sharedLocalData, checking that
 * the reloaded table keeps its name, row order and column types. A file that does not exist loads
 * as null rather than as an empty table.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class XmlConfigProviderTests
    {
        [Fact]
        public void GridTableSavedAndLoadedBackUnderSharedLocalData()
        {
            // A unique name on each run, so a file left by an earlier run cannot satisfy the test.
            string name = "sharedLocalData\\XmlConfigProviderTests_" + Guid.NewGuid().ToString("N") + ".data";
            DataTable table = new DataTable("dtparameter");
            table.Columns.Add("Par", typeof(string));
            table.Columns.Add("GroupNo", typeof(int));
            table.Rows.Add("P01.02", 1);
            table.Rows.Add("P03.10", 3);

            new XmlConfigProvider<DataTable>(name).SetConfig(table);
            DataTable back = new XmlConfigProvider<DataTable>(name).GetConfig();

            Assert.NotNull(back);
            Assert.Equal("dtparameter", back.TableName);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("P03.10", back.Rows[1]["Par"]);
            // Compared as a boxed int, so GroupNo has to come back as int and not as text.
            Assert.Equal(3, back.Rows[1]["GroupNo"]);
        }

        [Fact]
        public void MissingFileGivesNull()
        {
            string name = "sharedLocalData\\missing_" + Guid.NewGuid().ToString("N") + ".data";
            Assert.Null(new XmlConfigProvider<DataTable>(name).GetConfig());
        }
    }
}
