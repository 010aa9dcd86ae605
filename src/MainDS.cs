/*
 * A typed DataSet holding two tables, "main" and "new", each with the same four string columns
 * (fname, guid, lname, state), where guid is a non-null, unique primary key. Each table class
 * wraps DataTable and caches its DataColumn objects in fields, and its row class reads and writes
 * cells through those cached columns, reached via the table reference taken when the row is built.
 * The set's InitClass builds the schema for a fresh instance, while the serialization constructor
 * and ReadXmlSerializable rebuild typed tables from a schema or from XML and then call InitVars to
 * re-bind the cached fields. InitVars has to run after anything that replaces table or column
 * objects, such as Clone or removing a table, or the cached fields keep pointing at objects the
 * set no longer holds.
 */
namespace CopyDataGridToNewTable
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.ComponentModel.ToolboxItem(true)]
    public class MainDS : DataSet {
        /// <summary>
        /// Cached typed reference to the "main" table, set by InitClass or InitVars; it becomes
        /// null after InitVars when the set has no table of that name.
        /// </summary>
        private mainDataTable tablemain;
        /// <summary>
        /// Cached typed reference to the "new" table, kept in step with the Tables collection the
        /// same way as tablemain.
        /// </summary>
        private _newDataTable table_new;
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [DebuggerStepThrough()]
        public class mainDataTable : DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// These four delegate fields back the typed row events; each holds the combined
            /// handler list and stays null until someone subscribes, which is why every OnRow
            /// override checks for null before raising.
            /// </summary>
            private mainRowChangeEventHandler mainRowDeletingEvent;
            private mainRowChangeEventHandler mainRowChangedEvent;
            private mainRowChangeEventHandler mainRowDeletedEvent;
            private mainRowChangeEventHandler mainRowChangingEvent;
            /// <summary>
            /// Column fields are set by InitClass on a new table and looked up again by name in
            /// InitVars after cloning; the row properties index through them, so they must belong
            /// to this table instance.
            /// </summary>
            private DataColumn columnfname;
            private DataColumn columnguid;
            private DataColumn columnlname;

            private DataColumn columnstate;

            public event mainRowChangeEventHandler mainRowChanging {
                // Synchronized accessors lock on the table instance during subscribe and
                // unsubscribe. Delegate.Combine and Remove return a new delegate rather than
                // changing the old one, so a raise already in progress keeps the handler list it
                // read.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mainRowChangingEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Combine(this.mainRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mainRowChangingEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Remove(this.mainRowChangingEvent, value)));
                }
            }
            public event mainRowChangeEventHandler mainRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mainRowChangedEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Combine(this.mainRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mainRowChangedEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Remove(this.mainRowChangedEvent, value)));
                }
            }
            public event mainRowChangeEventHandler mainRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mainRowDeletedEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Combine(this.mainRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mainRowDeletedEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Remove(this.mainRowDeletedEvent, value)));
                }
            }
            public event mainRowChangeEventHandler mainRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mainRowDeletingEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Combine(this.mainRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mainRowDeletingEvent = ((mainRowChangeEventHandler)(global::System.Delegate.Remove(this.mainRowDeletingEvent, value)));
                }
            }

            /// <summary>
            /// Used for a fresh schema and by CreateInstance; it names the table "main" and adds
            /// the columns and key through InitClass.
            /// </summary>
            internal mainDataTable() : 
                    base("main") {
                this.InitClass();
            }
            
            /// <summary>
            /// Rebuilds a typed table from a schema-only DataTable but copies only table-level
            /// settings, not columns; the columns arrive later through Merge and are bound by
            /// InitVars. table must belong to a DataSet, since table.DataSet is dereferenced.
            /// </summary>
            internal mainDataTable(DataTable table) : 
                    base(table.TableName) {
                // CaseSensitive is copied only when it differs from the source set's value, so a
                // table that followed its set's setting keeps following the new set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locale names are compared as strings with a binary StrCmp, and the locale is
                // copied only when they differ; for example "en-US" against "en-US" gives 0, and
                // the table keeps inheriting.
                if ((global::Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(table.Locale.ToString(), table.DataSet.Locale.ToString(), false) != 0)) {
                    this.Locale = table.Locale;
                }
                // The namespace is copied only when it differs from the source set's, for the same
                // reason as locale.
                if ((global::Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(table.Namespace, table.DataSet.Namespace, false) != 0)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            /// <summary>
            /// Row count straight from Rows, hidden from the property browser.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Internal column accessors that let mainRow reach the columns without looking them up
            /// by name on every access.
            /// </summary>
            internal DataColumn fnameColumn {
                get {
                    return this.columnfname;
                }
            }
            
            internal DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            internal DataColumn lnameColumn {
                get {
                    return this.columnlname;
                }
            }

            internal DataColumn stateColumn {
                get {
                    return this.columnstate;
                }
            }
            
            /// <summary>
            /// Casts the row at index to mainRow; an index outside 0..Count-1 throws from Rows.
            /// </summary>
            public mainRow this[int index] {
                get {
                    return ((mainRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row made by NewmainRow; a row already in a table, or one whose guid is null
            /// or duplicated, is rejected by Rows.Add.
            /// </summary>
            public void AddmainRow(mainRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The ItemArray values map by position to the columns created in InitClass (fname,
            /// guid, lname, state), so the argument order must match that column order. Adding a
            /// second row with guid "x" throws from the unique constraint, and the row that was
            /// built is then left out of the table.
            /// </summary>
            public mainRow AddmainRow(string fname, string guid, string lname, string state) {
                mainRow rowmainRow = ((mainRow)(this.NewRow()));
                rowmainRow.ItemArray = new object[] {
                        fname,
                        guid,
                        lname,
                        state};
                this.Rows.Add(rowmainRow);
                return rowmainRow;
            }
            
            /// <summary>
            /// Rows.Find searches the primary key set up in InitClass (guid) and returns null when
            /// no row matches.
            /// </summary>
            public mainRow FindByguid(string guid) {
                return ((mainRow)(this.Rows.Find(new object[] {
                            guid})));
            }
            
            /// <summary>
            /// Enumerates rows in Rows order; this is what lets the table be used directly in
            /// foreach.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The clone's cached column fields are re-bound by name through InitVars so they refer
            /// to the clone's own columns rather than to this table's.
            /// </summary>
            public override DataTable Clone() {
                mainDataTable cln = ((mainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed table here makes the base Clone produce a mainDataTable, which
            /// the cast in Clone depends on.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new mainDataTable();
            }
            
            /// <summary>
            /// Looks columns up by name; a missing name leaves its field null, and the row
            /// properties for that column then fail.
            /// </summary>
            internal void InitVars() {
                this.columnfname = base.Columns["fname"];
                this.columnguid = base.Columns["guid"];
                this.columnlname = base.Columns["lname"];
                this.columnstate = base.Columns["state"];
            }
            
            /// <summary>
            /// Column order here fixes the ItemArray order that AddmainRow relies on. Constraint1
            /// is created with isPrimaryKey true, so guid becomes the PrimaryKey that FindByguid
            /// searches.
            /// </summary>
            private void InitClass() {
                this.columnfname = new DataColumn("fname", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfname);
                this.columnguid = new DataColumn("guid", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnlname = new DataColumn("lname", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnlname);
                this.columnstate = new DataColumn("state", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnstate);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnguid}, true));
                // The guid column rejects DBNull and duplicate values, which is what keeps the
                // guid getter free of a DBNull check.
                this.columnguid.AllowDBNull = false;
                this.columnguid.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema; it joins the table only once it is
            /// passed to AddmainRow.
            /// </summary>
            public mainRow NewmainRow() {
                return ((mainRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Building mainRow here makes every NewRow call return the typed row, which every
            /// (mainRow) cast in this class depends on.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new mainRow(builder);
            }
            
            /// <summary>
            /// Reports mainRow as the row type so the base class creates row arrays of the typed
            /// class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(mainRow);
            }

            /// <summary>
            /// The base call raises the untyped RowChanged first, then the typed event runs with
            /// the row cast to mainRow, so untyped handlers always see the change before typed
            /// ones.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mainRowChangedEvent != null)) {
                    this.mainRowChangedEvent(this, new mainRowChangeEvent(((mainRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change takes effect; an exception thrown by a typed handler
            /// propagates out of the row operation that triggered it.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mainRowChangingEvent != null)) {
                    this.mainRowChangingEvent(this, new mainRowChangeEvent(((mainRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is deleted, once the untyped RowDeleted handlers have run.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mainRowDeletedEvent != null)) {
                    this.mainRowDeletedEvent(this, new mainRowChangeEvent(((mainRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, once the untyped RowDeleting handlers have run.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mainRowDeletingEvent != null)) {
                    this.mainRowDeletingEvent(this, new mainRowChangeEvent(((mainRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove drops the row entirely instead of marking it Deleted as row.Delete
            /// would, so no pending deletion is left behind for a later update.
            /// </summary>
            public void RemovemainRow(mainRow row) {
                this.Rows.Remove(row);
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class mainRow : DataRow {
            /// <summary>
            /// Owning table captured once at construction; every property reaches its column
            /// through it.
            /// </summary>
            private mainDataTable tablemain;
            
            internal mainRow(DataRowBuilder rb) : 
                    base(rb) {
                // Rows are created only by the table's NewRowFromBuilder, so Table is a
                // mainDataTable here and the cast holds.
                this.tablemain = ((mainDataTable)(this.Table));
            }
            
            public string fname {
                get {
                    // Conversions.ToString throws InvalidCastException for DBNull, and it is
                    // rethrown as StrongTypingException; call IsfnameNull first to avoid it.
                    try {
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.tablemain.fnameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    // Assigning through the DataRow indexer checks the column's constraints and,
                    // for a row in a table, raises the changing and changed events.
                    this[this.tablemain.fnameColumn] = value;
                }
            }
            
            public string guid {
                get {
                    // No DBNull wrapper here, since the column rejects nulls for any row that has
                    // been added to the table.
                    return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.tablemain.guidColumn]));
                }
                set {
                    this[this.tablemain.guidColumn] = value;
                }
            }
            
            public string lname {
                get {
                    try {
                        // Same DBNull-to-StrongTypingException conversion as fname; check
                        // IslnameNull before reading.
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.tablemain.lnameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemain.lnameColumn] = value;
                }
            }

            public string state {
                get {
                    try {
                        // Same DBNull-to-StrongTypingException conversion as fname; check
                        // IsstateNull before reading.
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.tablemain.stateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemain.stateColumn] = value;
                }
            }
            
            public bool IsfnameNull() {
                // Guard to call before reading fname, whose getter throws on DBNull.
                return this.IsNull(this.tablemain.fnameColumn);
            }
            
            public void SetfnameNull() {
                // Stores DBNull, after which the fname getter throws StrongTypingException until a
                // string is assigned again.
                this[this.tablemain.fnameColumn] = System.Convert.DBNull;
            }
            
            public bool IslnameNull() {
                return this.IsNull(this.tablemain.lnameColumn);
            }
            
            public void SetlnameNull() {
                // Stores DBNull in lname; the lname getter then throws until a value is set.
                this[this.tablemain.lnameColumn] = System.Convert.DBNull;
            }

            public bool IsstateNull() {
                return this.IsNull(this.tablemain.stateColumn);
            }
            
            public void SetstateNull() {
                // Stores DBNull in state; the state getter then throws until a value is set.
                this[this.tablemain.stateColumn] = System.Convert.DBNull;
            }
        }
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [DebuggerStepThrough()]
        public class _newDataTable : DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Handler lists for the typed events of the "new" table, null until someone
            /// subscribes, in the same pattern as mainDataTable.
            /// </summary>
            private _newRowChangeEventHandler _newRowDeletingEvent;
            private _newRowChangeEventHandler _newRowDeletedEvent;
            private _newRowChangeEventHandler _newRowChangedEvent;
            private _newRowChangeEventHandler _newRowChangingEvent;
            /// <summary>
            /// Column fields bound by InitClass and re-bound by name in InitVars after cloning;
            /// _newRow indexes through them.
            /// </summary>
            private DataColumn columnfname;
            private DataColumn columnguid;
            private DataColumn columnlname;

            private DataColumn columnstate;

            public event _newRowChangeEventHandler _newRowChanging {
                // Synchronized accessors lock on this table while the handler list is replaced
                // with a new combined delegate.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this._newRowChangingEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Combine(this._newRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this._newRowChangingEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Remove(this._newRowChangingEvent, value)));
                }
            }
            public event _newRowChangeEventHandler _newRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this._newRowDeletingEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Combine(this._newRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this._newRowDeletingEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Remove(this._newRowDeletingEvent, value)));
                }
            }
            public event _newRowChangeEventHandler _newRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this._newRowChangedEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Combine(this._newRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this._newRowChangedEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Remove(this._newRowChangedEvent, value)));
                }
            }
            public event _newRowChangeEventHandler _newRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this._newRowDeletedEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Combine(this._newRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this._newRowDeletedEvent = ((_newRowChangeEventHandler)(global::System.Delegate.Remove(this._newRowDeletedEvent, value)));
                }
            }

            /// <summary>
            /// Names the table "new" and builds the same four columns and guid key as "main".
            /// </summary>
            internal _newDataTable() : 
                    base("new") {
                this.InitClass();
            }
            
            /// <summary>
            /// Copies only table-level settings from a schema-only table; columns come later
            /// through Merge and InitVars. table.DataSet must not be null.
            /// </summary>
            internal _newDataTable(DataTable table) : 
                    base(table.TableName) {
                // CaseSensitive, locale and namespace are copied only when they differ from the
                // source set's values, so inherited settings stay inherited.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(table.Locale.ToString(), table.DataSet.Locale.ToString(), false) != 0)) {
                    this.Locale = table.Locale;
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(table.Namespace, table.DataSet.Namespace, false) != 0)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal DataColumn fnameColumn {
                get {
                    return this.columnfname;
                }
            }
            
            internal DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            internal DataColumn lnameColumn {
                get {
                    return this.columnlname;
                }
            }

            internal DataColumn stateColumn {
                get {
                    return this.columnstate;
                }
            }
            
            /// <summary>
            /// Typed indexer; an index outside 0..Count-1 throws from Rows.
            /// </summary>
            public _newRow this[int index] {
                get {
                    return ((_newRow)(this.Rows[index]));
                }
            }

            public void Add_newRow(_newRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Argument order must match the column order of InitClass; a null or repeated guid
            /// makes Rows.Add throw, and the new row is left out.
            /// </summary>
            public _newRow Add_newRow(string fname, string guid, string lname, string state) {
                _newRow row_newRow = ((_newRow)(this.NewRow()));
                row_newRow.ItemArray = new object[] {
                        fname,
                        guid,
                        lname,
                        state};
                this.Rows.Add(row_newRow);
                return row_newRow;
            }
            
            /// <summary>
            /// Searches the guid primary key and returns null when no row has that value.
            /// </summary>
            public _newRow FindByguid(string guid) {
                return ((_newRow)(this.Rows.Find(new object[] {
                            guid})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds the clone's column fields to its own columns by name.
            /// </summary>
            public override DataTable Clone() {
                _newDataTable cln = ((_newDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base Clone create a _newDataTable so the cast in Clone succeeds.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new _newDataTable();
            }

            /// <summary>
            /// A column missing by name leaves its field null, and _newRow access to that column
            /// then fails.
            /// </summary>
            internal void InitVars() {
                this.columnfname = base.Columns["fname"];
                this.columnguid = base.Columns["guid"];
                this.columnlname = base.Columns["lname"];
                this.columnstate = base.Columns["state"];
            }
            
            /// <summary>
            /// Constraint1 makes guid the primary key, and AllowDBNull false plus Unique true
            /// reject null and duplicate guids.
            /// </summary>
            private void InitClass() {
                this.columnfname = new DataColumn("fname", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfname);
                this.columnguid = new DataColumn("guid", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnlname = new DataColumn("lname", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnlname);
                this.columnstate = new DataColumn("state", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnstate);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnguid}, true));
                this.columnguid.AllowDBNull = false;
                this.columnguid.Unique = true;
            }
            
            public _newRow New_newRow() {
                return ((_newRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes NewRow yield _newRow, which the casts in this class require.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new _newRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(_newRow);
            }

            /// <summary>
            /// Untyped RowChanged handlers run in the base call before the typed _newRowChanged
            /// handlers.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this._newRowChangedEvent != null)) {
                    this._newRowChangedEvent(this, new _newRowChangeEvent(((_newRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// An exception from a typed changing handler propagates out of the row operation that
            /// caused it.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this._newRowChangingEvent != null)) {
                    this._newRowChangingEvent(this, new _newRowChangeEvent(((_newRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this._newRowDeletedEvent != null)) {
                    this._newRowDeletedEvent(this, new _newRowChangeEvent(((_newRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this._newRowDeletingEvent != null)) {
                    this._newRowDeletingEvent(this, new _newRowChangeEvent(((_newRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row outright rather than marking it Deleted.
            /// </summary>
            public void Remove_newRow(_newRow row) {
                this.Rows.Remove(row);
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class _newRow : DataRow {
            private _newDataTable table_new;
            
            internal _newRow(DataRowBuilder rb) : 
                    base(rb) {
                // Table is a _newDataTable because only NewRowFromBuilder builds these rows.
                this.table_new = ((_newDataTable)(this.Table));
            }
            
            public string fname {
                get {
                    try {
                        // DBNull makes Conversions.ToString throw InvalidCastException, which is
                        // rethrown as StrongTypingException; check IsfnameNull first.
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.table_new.fnameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.table_new.fnameColumn] = value;
                }
            }
            
            public string guid {
                get {
                    // Read without a DBNull wrapper, since the guid column rejects nulls for added
                    // rows.
                    return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.table_new.guidColumn]));
                }
                set {
                    this[this.table_new.guidColumn] = value;
                }
            }

            public string lname {
                get {
                    try {
                        // Same DBNull handling as fname; use IslnameNull before reading.
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.table_new.lnameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.table_new.lnameColumn] = value;
                }
            }

            public string state {
                get {
                    try {
                        // Same DBNull handling as fname; use IsstateNull before reading.
                        return (global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this[this.table_new.stateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.table_new.stateColumn] = value;
                }
            }
            
            public bool IsfnameNull() {
                return this.IsNull(this.table_new.fnameColumn);
            }
            
            public void SetfnameNull() {
                // After this the fname getter throws until a string is assigned again.
                this[this.table_new.fnameColumn] = System.Convert.DBNull;
            }

            public bool IslnameNull() {
                return this.IsNull(this.table_new.lnameColumn);
            }
            
            public void SetlnameNull() {
                this[this.table_new.lnameColumn] = System.Convert.DBNull;
            }
            
            public bool IsstateNull() {
                return this.IsNull(this.table_new.stateColumn);
            }
            
            public void SetstateNull() {
                this[this.table_new.stateColumn] = System.Convert.DBNull;
            }
        }
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class mainRowChangeEvent : EventArgs {
            /// <summary>
            /// Carries the typed row and the DataRowAction to handlers; both are fixed at
            /// construction and only readable afterwards.
            /// </summary>
            private mainRow eventRow;
            private DataRowAction eventAction;
            public mainRowChangeEvent(mainRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public mainRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        /// <summary>
        ///Row event argument class
        ///</summary>
        [DebuggerStepThrough()]
        public class _newRowChangeEvent : EventArgs {
            /// <summary>
            /// Event arguments for the "new" table, holding the typed row and the action that was
            /// taken.
            /// </summary>
            private _newRow eventRow;
            private DataRowAction eventAction;
            public _newRowChangeEvent(_newRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public _newRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Signature of the typed row events on _newDataTable; sender is the table raising them.
        /// </summary>
        public delegate void _newRowChangeEventHandler(object sender, _newRowChangeEvent e);

        /// <summary>
        /// Signature of the typed row events on mainDataTable; sender is the table raising them.
        /// </summary>
        public delegate void mainRowChangeEventHandler(object sender, mainRowChangeEvent e);
        
        /// <summary>
        /// Builds the schema, then hooks SchemaChanged on both Tables and Relations so that
        /// removing a table re-binds the cached fields.
        /// </summary>
        public MainDS() {
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Rebuilds the set from serialized state. When an "XmlSchema" entry is present, the schema
        /// is read into a scratch DataSet with XmlResolver null, so no external references in the
        /// schema are fetched.
        /// </summary>
        protected MainDS(SerializationInfo info, StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                DataSet ds = new DataSet();
                XmlTextReader schemaReader = new XmlTextReader(new System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                // The typed tables are added before Merge so that Merge fills them instead of
                // creating plain DataTables; a table absent from the schema is simply left out,
                // and its property stays null.
                if ((ds.Tables["main"] != null)) {
                    this.Tables.Add(new mainDataTable(ds.Tables["main"]));
                }
                if ((ds.Tables["new"] != null)) {
                    this.Tables.Add(new _newDataTable(ds.Tables["new"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add brings in the columns, constraints and any
                // extra tables, and InitVars can bind the column fields only after that.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // With no schema entry, the default schema from InitClass is used instead.
                this.InitClass();
            }
            // Loads the row data into the tables built above, so the schema has to be in place
            // before this call.
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        ///Gets the strongly named DataTable class.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mainDataTable main {
            // Returns the cached field, which is null when the set has no "main" table.
            get {
                return this.tablemain;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public _newDataTable _new {
            get {
                // Returns the cached field, which is null when the set has no "new" table.
                return this.table_new;
            }
        }

        /// <summary>
        ///Clones this schema, including all DataTables and Relations.
        ///</summary>
        public override DataSet Clone() {
            // InitVars points the clone's cached fields at its own tables and columns instead of
            // leaving them on this set's objects.
            MainDS cln = ((MainDS)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the Tables collection, and
        /// ShouldSerializeRelations does the same for Relations.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        protected override void ReadXmlSerializable(XmlReader reader) {
            // Reset clears the current contents; the set is then rebuilt from the XML using the
            // same typed-table, Merge and InitVars sequence as the serialization constructor.
            this.Reset();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["main"] != null)) {
                this.Tables.Add(new mainDataTable(ds.Tables["main"]));
            }
            if ((ds.Tables["new"] != null)) {
                this.Tables.Add(new _newDataTable(ds.Tables["new"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The schema is written into memory, and the stream is rewound to position 0 so that
            // XmlSchema.Read parses from the start rather than from the end of what was written.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        internal void InitVars() {
            // A table named "main" that is not a mainDataTable makes this cast throw
            // InvalidCastException; a missing table leaves the field null, and its InitVars call
            // is skipped.
            this.tablemain = ((mainDataTable)(base.Tables["main"]));
            if ((this.tablemain != null)) {
                this.tablemain.InitVars();
            }
            this.table_new = ((_newDataTable)(base.Tables["new"]));
            if ((this.table_new != null)) {
                this.table_new.InitVars();
            }
        }
        
        /// <summary>
        /// CaseSensitive false carries over to both tables, so their guid keys ignore case: "ab"
        /// and "AB" collide as duplicates. EnforceConstraints true makes those keys checked on
        /// every add.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "MainDS";
            this.Prefix = "";
            this.Namespace = "http://www.tempuri.org/MainDS.xsd";
            this.Locale = new System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tablemain = new mainDataTable();
            base.Tables.Add(this.tablemain);
            this.table_new = new _newDataTable();
            base.Tables.Add(this.table_new);
        }
        
        /// <summary>
        /// These return false so designer serialization does not persist the main and _new
        /// properties.
        /// </summary>
        private bool ShouldSerializemain() {
            return false;
        }
        
        private bool ShouldSerialize_new() {
            return false;
        }
        
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals re-bind the fields, so after a table is removed its property returns
            // null. Adding a table back does not re-bind until InitVars runs again.
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
    }
}
