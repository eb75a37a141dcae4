/*
 * Holds the controller's users and event log as two typed tables in one DataSet, which the
 * constructor creates and registers in Tables. Each table overrides GetRowType and
 * NewRowFromBuilder, so its NewRow() returns the matching row class. That class's properties read
 * and write cells by column name and cast the boxed value. Every user column has a default except
 * colID; event columns have none.
 */
using System;
using System.Collections;
using System.Data;

namespace CardControler
{
    /// <summary>
    /// Typed DataSet of the controller's users and events, bound to the grids of MainForm.
    /// </summary>
    public class ControllerData : DataSet
    {
        private tblUserDataTable tableUser;
        private tblEventDataTable tableEvent;

        public ControllerData()
        {
            tableUser = new tblUserDataTable();
            tableEvent = new tblEventDataTable();
            // Tables.Add throws on a duplicate table name, so the names given to the two base
            // constructors must stay distinct.
            Tables.Add(tableUser);
            Tables.Add(tableEvent);
        }

        public tblUserDataTable tblUser
        {
            get { return tableUser; }
        }

        public tblEventDataTable tblEvent
        {
            get { return tableEvent; }
        }

        /// <summary>
        /// Users: the column order is the one Helper.parseTable and the CSV import and export use.
        /// </summary>
        public class tblUserDataTable : DataTable, IEnumerable
        {
            public tblUserDataTable()
                : base("tblUser")
            {
                // colID has no default, so a row from NewRow() holds DBNull there until it is
                // assigned, and reading the typed colID before that throws on the cast.
                Columns.Add("colID", typeof(UInt32));
                // The empty-string defaults let the typed string getters read a fresh row without
                // meeting DBNull.
                Columns.Add("colCardNo", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("colName", typeof(string)).DefaultValue = string.Empty;
                // The controller's default grants every door.
                Columns.Add("Door1", typeof(bool)).DefaultValue = true;
                Columns.Add("Door2", typeof(bool)).DefaultValue = true;
                Columns.Add("Door3", typeof(bool)).DefaultValue = true;
                Columns.Add("Door4", typeof(bool)).DefaultValue = true;
            }

            public void AddtblUserRow(tblUserRow row)
            {
                // Rows.Add throws if the row already belongs to a table or came from another
                // table's NewRow().
                Rows.Add(row);
            }

            /// <summary>
            /// Lets foreach run over the table itself; items come out as object and the caller
            /// casts each one.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(tblUserRow);
            }

            /// <summary>
            /// NewRow() calls this, which is why rows made by this table can be cast to tblUserRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblUserRow(builder);
            }
        }

        public class tblUserRow : DataRow
        {
            internal tblUserRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public uint colID
            {
                // Unboxing needs the cell to hold exactly a uint, which the UInt32 column
                // guarantees once a value is set.
                get { return (uint)this["colID"]; }
                set { this["colID"] = value; }
            }

            public string colCardNo
            {
                get { return (string)this["colCardNo"]; }
                set { this["colCardNo"] = value; }
            }

            public string colName
            {
                get { return (string)this["colName"]; }
                set { this["colName"] = value; }
            }

            public bool Door1
            {
                get { return (bool)this["Door1"]; }
                set { this["Door1"] = value; }
            }

            public bool Door2
            {
                get { return (bool)this["Door2"]; }
                set { this["Door2"] = value; }
            }

            public bool Door3
            {
                get { return (bool)this["Door3"]; }
                set { this["Door3"] = value; }
            }

            public bool Door4
            {
                get { return (bool)this["Door4"]; }
                set { this["Door4"] = value; }
            }
        }

        /// <summary>
        /// Events: the column order is the one Helper.parseTable reads an event row in.
        /// </summary>
        public class tblEventDataTable : DataTable
        {
            public tblEventDataTable()
                : base("tblEvent")
            {
                // No defaults here, so every cell of a new event row is DBNull until filled, and
                // the typed getters below throw on an unfilled cell.
                Columns.Add("colID", typeof(UInt32));
                Columns.Add("colCardNo", typeof(string));
                Columns.Add("colName", typeof(string));
                Columns.Add("colStatus", typeof(string));
                Columns.Add("colDateTime", typeof(DateTime));
            }

            protected override Type GetRowType()
            {
                return typeof(tblEventRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblEventRow(builder);
            }
        }

        public class tblEventRow : DataRow
        {
            internal tblEventRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Read-only; event cells are written through the table's column names.
            /// </summary>
            public uint colID
            {
                get { return (uint)this["colID"]; }
            }

            public DateTime colDateTime
            {
                get { return (DateTime)this["colDateTime"]; }
            }
        }
    }
}
