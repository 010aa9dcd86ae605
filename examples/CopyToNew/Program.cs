using System;
using CopyDataGridToNewTable;

// Fills "main", copies each of its rows into "new" with Add_newRow, and prints "new".
MainDS ds = new MainDS();
ds.main.AddmainRow("Ann", "a1", "Lee", "WA");
ds.main.AddmainRow("Bob", "b2", "Kim", "OR");
ds.main.AddmainRow("Cy", "c3", "Ortiz", "CA");

foreach (MainDS.mainRow row in ds.main) {
    ds._new.Add_newRow(row.fname, row.guid, row.lname, row.state);
}

Console.WriteLine("Rows of \"new\": " + ds._new.Count);
foreach (MainDS._newRow row in ds._new) {
    Console.WriteLine(row.guid + "\t" + row.fname + " " + row.lname + "\t" + row.state);
}
