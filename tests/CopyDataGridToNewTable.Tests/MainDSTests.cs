/*
 * Exercises the typed MainDS data set through xUnit facts. Its two tables, main and new, share one
 * four-column layout keyed on guid. The facts cover construction, typed add, find and remove, row
 * events, cloning, XML and binary round trips, removing a table, and the key and null rules.
 * Shared helpers build a filled set and compare tables row by row, so row order matters. Each fact
 * builds its own data set, so no state is shared and the facts can run in any order.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using CopyDataGridToNewTable;
using Xunit;

public class MainDSTests {
    /// <summary>
    /// Expected column order for both tables; AssertLayout compares it as a sequence, so a
    /// reordered column fails even when the names match.
    /// </summary>
    private static readonly string[] ColumnNames = { "fname", "guid", "lname", "state" };

    /// <summary>
    /// Standard fixture with two rows in main (a1, b2) and one in new (c3); later counts of 2 and 1
    /// rely on exactly these rows.
    /// </summary>
    private static MainDS Filled() {
        MainDS ds = new MainDS();
        ds.main.AddmainRow("Ann", "a1", "Lee", "WA");
        ds.main.AddmainRow("Bob", "b2", "Kim", "OR");
        ds._new.Add_newRow("Cy", "c3", "Ortiz", "CA");
        return ds;
    }

    private static void AssertLayout(DataTable table, string name) {
        Assert.Equal(name, table.TableName);
        Assert.Equal(ColumnNames, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        // The primary key must be exactly the guid column, which is what FindByguid searches on.
        Assert.Equal(new[] { table.Columns["guid"] }, table.PrimaryKey);
    }

    private static IEnumerable<object[]> Values(DataTable table) {
        // ItemArray gives a row's values in column order, so Assert.Equal compares the tables row
        // by row and value by value.
        return table.Rows.Cast<DataRow>().Select(r => r.ItemArray);
    }

    private static void AssertSameRows(MainDS expected, MainDS actual) {
        Assert.Equal(Values(expected.main), Values(actual.main));
        Assert.Equal(Values(expected._new), Values(actual._new));
        // Looking up "B2" when "b2" was stored checks that case-insensitive matching still holds
        // after the round trip.
        Assert.Equal("Kim", actual.main.FindByguid("B2").lname);
        Assert.Equal("Ortiz", actual._new.FindByguid("c3").lname);
    }

    [Fact]
    public void CreateHoldsBothTypedTables() {
        MainDS ds = new MainDS();
        Assert.Same(ds.Tables["main"], ds.main);
        Assert.Same(ds.Tables["new"], ds._new);
        AssertLayout(ds.main, "main");
        AssertLayout(ds._new, "new");
        Assert.Equal("MainDS", ds.DataSetName);
        Assert.Equal("en-US", ds.Locale.Name);
        // CaseSensitive being false is what lets guid lookups and the unique key ignore case, as
        // later facts check.
        Assert.False(ds.CaseSensitive);
        Assert.True(ds.EnforceConstraints);
    }

    [Fact]
    public void MainRowsAreAddedReadFoundAndRemoved() {
        MainDS ds = new MainDS();
        MainDS.mainRow ann = ds.main.AddmainRow("Ann", "a1", "Lee", "WA");
        // NewmainRow returns a detached row; it only joins the table through AddmainRow, so Count
        // reaches 2 after that call.
        MainDS.mainRow bob = ds.main.NewmainRow();
        bob.fname = "Bob";
        bob.guid = "b2";
        bob.lname = "Kim";
        bob.state = "OR";
        ds.main.AddmainRow(bob);

        Assert.Equal(2, ds.main.Count);
        Assert.Same(ann, ds.main[0]);
        Assert.Equal(new[] { "Ann", "a1", "Lee", "WA" }, new[] { ds.main[0].fname, ds.main[0].guid, ds.main[0].lname, ds.main[0].state });
        Assert.Equal(new[] { "a1", "b2" }, ds.main.Cast<MainDS.mainRow>().Select(r => r.guid));
        Assert.Same(bob, ds.main.FindByguid("b2"));

        ds.main.RemovemainRow(ann);
        Assert.Equal(1, ds.main.Count);
        Assert.Null(ds.main.FindByguid("a1"));
        Assert.Same(bob, ds.main[0]);
    }

    [Fact]
    public void NewRowsAreCopiedFromMainAndActOnNewAlone() {
        MainDS ds = new MainDS();
        ds.main.AddmainRow("Ann", "a1", "Lee", "WA");
        ds.main.AddmainRow("Bob", "b2", "Kim", "OR");
        // Copies each main row into new field by field; the two tables stay independent, so later
        // removals affect only one of them.
        foreach (MainDS.mainRow row in ds.main) {
            ds._new.Add_newRow(row.fname, row.guid, row.lname, row.state);
        }
        Assert.Equal(Values(ds.main), Values(ds._new));

        MainDS._newRow cy = ds._new.New_newRow();
        // lname and state are left unset and the row is still accepted, so only guid must be
        // filled here.
        cy.guid = "c3";
        cy.fname = "Cy";
        ds._new.Add_newRow(cy);
        Assert.Same(cy, ds._new.FindByguid("c3"));
        Assert.Null(ds.main.FindByguid("c3"));

        MainDS._newRow copy = ds._new.FindByguid("a1");
        Assert.Equal("Lee", copy.lname);
        ds._new.Remove_newRow(copy);
        Assert.Null(ds._new.FindByguid("a1"));
        Assert.NotNull(ds.main.FindByguid("a1"));
        Assert.Equal(2, ds.main.Count);
        // main keeps a1 and b2; new started with a1 and b2, gained c3 and lost a1, leaving 2 in
        // each.
        Assert.Equal(2, ds._new.Count);
    }

    [Fact]
    public void RowEventsCarryTheTypedRowAndAction() {
        MainDS ds = new MainDS();
        List<string> seen = new List<string>();
        List<MainDS.mainRow> rows = new List<MainDS.mainRow>();
        ds.main.mainRowChanging += (s, e) => { seen.Add("changing " + e.Action); rows.Add(e.Row); };
        ds.main.mainRowChanged += (s, e) => { seen.Add("changed " + e.Action); rows.Add(e.Row); };
        ds.main.mainRowDeleting += (s, e) => { seen.Add("deleting " + e.Action); rows.Add(e.Row); };
        ds.main.mainRowDeleted += (s, e) => { seen.Add("deleted " + e.Action); rows.Add(e.Row); };

        MainDS.mainRow ann = ds.main.AddmainRow("Ann", "a1", "Lee", "WA");
        ds.main.RemovemainRow(ann);
        // Add raises changing then changed, and Remove raises deleting then deleted, each carrying
        // the action and the same typed row.
        Assert.Equal(new[] { "changing Add", "changed Add", "deleting Delete", "deleted Delete" }, seen);
        Assert.All(rows, r => Assert.Same(ann, r));

        MainDS._newRow deleted = null;
        DataRowAction action = DataRowAction.Nothing;
        ds._new._newRowDeleted += (s, e) => { deleted = e.Row; action = e.Action; };
        MainDS._newRow cy = ds._new.Add_newRow("Cy", "c3", "Ortiz", "CA");
        // Adding raises no delete event, so deleted stays null until Remove_newRow.
        Assert.Null(deleted);
        ds._new.Remove_newRow(cy);
        Assert.Same(cy, deleted);
        Assert.Equal(DataRowAction.Delete, action);
    }

    [Fact]
    public void CloneIsAnEmptyMainDSWithItsOwnTables() {
        MainDS ds = Filled();
        MainDS cln = Assert.IsType<MainDS>(ds.Clone());
        Assert.Same(cln.Tables["main"], cln.main);
        Assert.Same(cln.Tables["new"], cln._new);
        // Intersect compares by reference, so an empty result shows the clone owns its own
        // DataColumn objects rather than sharing the original's.
        Assert.Empty(cln.main.Columns.Cast<DataColumn>().Intersect(ds.main.Columns.Cast<DataColumn>()));
        Assert.Empty(cln._new.Columns.Cast<DataColumn>().Intersect(ds._new.Columns.Cast<DataColumn>()));
        Assert.Equal(0, cln.main.Count);
        Assert.Equal(0, cln._new.Count);

        MainDS.mainRow added = cln.main.AddmainRow("Dee", "d4", "Ng", "NV");
        Assert.Equal("Ng", added.lname);
        Assert.Null(ds.main.FindByguid("d4"));
        Assert.Equal(2, ds.main.Count);

        // Cloning a single table must also return the typed class, so its typed add and find still
        // work.
        MainDS.mainDataTable table = Assert.IsType<MainDS.mainDataTable>(ds.main.Clone());
        Assert.Equal("Ng", table.AddmainRow("Dee", "d4", "Ng", "NV").lname);
        Assert.Same(table.Rows[0], table.FindByguid("d4"));
    }

    [Fact]
    public void XmlSerializerRoundTripKeepsBothTables() {
        MainDS ds = Filled();
        XmlSerializer serializer = new XmlSerializer(typeof(MainDS));
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, ds);
        // The written XML is read back through a fresh StringReader, and the result must be a
        // MainDS rather than a plain DataSet.
        MainDS back = Assert.IsType<MainDS>(serializer.Deserialize(new StringReader(writer.ToString())));
        AssertSameRows(ds, back);
    }

    [Fact]
    public void BinaryFormatterRoundTripKeepsBothTables() {
        MainDS ds = Filled();
        MemoryStream stream = new MemoryStream();
#pragma warning disable SYSLIB0011
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(stream, ds);
        // Rewinds the stream so Deserialize reads from the start of what was written.
        stream.Position = 0;
        MainDS back = Assert.IsType<MainDS>(formatter.Deserialize(stream));
#pragma warning restore SYSLIB0011
        AssertSameRows(ds, back);
    }

    [Fact]
    public void RemovingNewLeavesMainWorking() {
        MainDS ds = Filled();
        ds.Tables.Remove("new");
        // Once the table leaves the collection, the _new property returns null, while main keeps
        // its key and typed methods.
        Assert.Null(ds._new);
        Assert.Equal("Lee", ds.main.FindByguid("a1").lname);
        ds.main.AddmainRow("Dee", "d4", "Ng", "NV");
        Assert.Equal(3, ds.main.Count);
    }

    [Fact]
    public void GuidIsRequiredAndUniqueWithoutCase() {
        MainDS ds = Filled();
        // A1 collides with a1 because the key ignores case, and C3 collides with c3 in new; failed
        // adds leave the counts at 2 and 1.
        Assert.Throws<ConstraintException>(() => ds.main.AddmainRow("Al", "A1", "Poe", "ID"));
        Assert.Throws<ConstraintException>(() => ds._new.Add_newRow("Al", "C3", "Poe", "ID"));
        Assert.Throws<NoNullAllowedException>(() => ds.main.AddmainRow("Al", null, "Poe", "ID"));
        Assert.Equal(2, ds.main.Count);
        Assert.Equal(1, ds._new.Count);
        Assert.Equal("Ann", ds.main.FindByguid("A1").fname);
        Assert.Null(ds.main.FindByguid("zz"));
        // Keys are per table: a1 exists in main but not in new.
        Assert.Null(ds._new.FindByguid("a1"));
    }

    [Fact]
    public void NullFnameIsReportedAndRefusedOnRead() {
        MainDS ds = Filled();
        MainDS.mainRow ann = ds.main.FindByguid("a1");
        Assert.False(ann.IsfnameNull());
        // After SetfnameNull, reading fname throws StrongTypingException instead of returning
        // null, so callers should check IsfnameNull first; the other columns stay readable.
        ann.SetfnameNull();
        Assert.True(ann.IsfnameNull());
        Assert.Throws<StrongTypingException>(() => ann.fname);
        Assert.Equal("Lee", ann.lname);
    }
}
