/*
 * Drives a door-access card controller from one window. Connecting runs a login loop, then
 * LoadData copies the controller's user list into the ControllerData dataset that both grids are
 * bound to. Grid edits are tracked by DataRowState until Save writes them back page by page and
 * reloads. The other handlers read events, import and export users, and send door, network,
 * password, supercard and clock settings, each through a Controller loadPage* call that returns
 * success plus an error message. serialNumberOfController records which device the loaded rows
 * came from. Connect and Save compare it with the connected device to decide between reloading and
 * copying.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data.OleDb;

namespace CardControler
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Maximum input length of the card-number column; ten digits are enough for any UInt32
        /// value.
        /// </summary>
        public const int CARD_ID_LENGTH = 10;
        /// <summary>
        /// Largest card number CellValidating accepts, one below UInt32.MaxValue; for example
        /// 4294967295 parses but is rejected.
        /// </summary>
        public const uint CARD_MAX_VALUE = 4294967294;
        public const long DUMP_LENGHT = 139264;
        /// <summary>
        /// Used as the window title and as the caption of every message box.
        /// </summary>
        public const string ACCO_NAME = "Accessor 1.7";

        /// <summary>
        /// The one Controller used for the form's whole life; every read and write goes through it.
        /// </summary>
        private Controller controller;
        /// <summary>
        /// Serial of the device whose users are in controllerData. LoadData sets it, disconnecting
        /// clears it, and tsbtnConnect_Click and Save compare it with controller.getSerialNumber to
        /// notice a different device.
        /// </summary>
        private string serialNumberOfController;
        /// <summary>
        /// Created in MainForm_Load and assigned to cells by reference in
        /// dataGridViewUsers_CellFormatting, which compares against these exact instances.
        /// </summary>
        private DataGridViewCellStyle cellStyleNew;
        private DataGridViewCellStyle cellStyleUpdate;

        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            // Must run first so timerRTC, the grids and the dataset exist before the handlers
            // below are attached.
            InitializeComponent();
            controller = new Controller();
            // Keeps the toolbar status in step with connect, disconnect and reconnect raised
            // inside Controller.
            controller.ConnectionChangedHandler += new EventHandler(controller_ConnectionChange);
            // The designer sets a 1000 ms interval, but the timer only starts after a successful
            // load in tsbtnConnect_Click.
            timerRTC.Tick += new EventHandler(RTCProcessor);
        }

        #region Events

        /// <summary>
        /// Enent handler method of load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = ACCO_NAME;

            // Starts disconnected: Save disabled, grid locked, and a door count of 1 hides all
            // four door columns.
            showConnectionStatus(false);
            enableDataGrids(false, 1);
            tslWork.Text = null;

            // Copies of the default style, so changing BackColor below does not recolour every
            // cell in the grid.
            cellStyleNew = new DataGridViewCellStyle(dataGridViewUsers.DefaultCellStyle);
            cellStyleUpdate = new DataGridViewCellStyle(dataGridViewUsers.DefaultCellStyle);

            cellStyleNew.BackColor = Color.LightSalmon;
            cellStyleUpdate.BackColor = Color.Aquamarine;

        }

        /// <summary>
        /// Show controller connection status
        /// </summary>
        /// <param name="status">true = controller is connected</param>
        private void showConnectionStatus(bool status)
        {
            // When connected the status box shows the serial number and is widened to fit it; when
            // not, it shrinks back.
            if (status == true)
            {
                tsttxtStatus.Text = Helper.getLocale("steConnectedNr") + controller.getSerialNumber;
                tsttxtStatus.Size = new Size(340, 25);
                tsbtnConnect.Text = Helper.getLocale("steDisconnect");
            }
            else
            {
                tsttxtStatus.Text = Helper.getLocale("steNotConnected");
                tsttxtStatus.Size = new Size(110, 25);
                tsbtnConnect.Text = Helper.getLocale("steConnect");
            }
            // Save is only clickable while connected.
            tsbtnSave.Enabled = status;

        }

        /// <summary>
        /// Lock/unlock dataGrids
        /// </summary>
        /// <param name="enable"></param>
        private void enableDataGrids(bool enable, int countOfDoors)
        {
            // Adding rows is tied to enable, so the grid's new-row line appears only while
            // connected.
            dataGridViewUsers.Enabled = enable;
            dataGridViewUsers.AllowUserToAddRows = enable;

            // A single door hides every checkbox column; 2 doors show Door1 and Door2, 3 adds
            // Door3, 4 shows all. For example, countOfDoors 2 gives true, true, false, false.
            dataGridViewUsers.Columns["colDoor1"].Visible = (countOfDoors > 1);
            dataGridViewUsers.Columns["colDoor2"].Visible = (countOfDoors > 1);
            dataGridViewUsers.Columns["colDoor3"].Visible = (countOfDoors > 2);
            dataGridViewUsers.Columns["colDoor4"].Visible = (countOfDoors > 3);
        }

        /// <summary>
        /// Handler for controller Change events
        /// Event is raised from the Controller class when the CardControleris is connect, disconnect, reconnect
        /// </summary>
        /// <param name="sender">calling object (in this case, the Controller class)</param>
        /// <param name="e"></param>
        public void controller_ConnectionChange(object sender, EventArgs e)
        {
            // Reads the state from the controller rather than from the event arguments.
            showConnectionStatus(controller.isConnected);
        }

        #region  pagination and Data source manipulating

        /// <summary>
        /// Event handler for main menu connect/disconnect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnConnect_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: when connected it disconnects, but only after canClose confirms
            // that pending edits may be lost.
            if (controller.isConnected)
            {
                if (canClose())
                {
                    // Stops the clock, drops all tables and forgets the serial, so the next
                    // connect counts as a new device and triggers a full reload.
                    timerRTC.Stop();
                    controllerData.Clear();
                    serialNumberOfController = null;
                    controller.disconnect();
                }
            }
            else if (connectController())
            {
                //reconnected to new card controler
                if (controller.isConnected && serialNumberOfController != controller.getSerialNumber)
                {
                    bool load;

                    // Reload only when the device differs from the one the rows came from. Unsaved
                    // edits need a Yes (default No) before they are discarded. Declining keeps the
                    // old rows and their edits, and a later Save then sees the serial mismatch and
                    // offers to copy them.
                    if (controllerData.HasChanges())
                        load = MessageBox.Show(this, Helper.getLocale("msgConnectionChanged"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    else
                        load = true;
                    if (load)
                    {
                        // Passing true also clears the event table, and LoadData records the new
                        // serial.
                        LoadData(true);
                        timerRTC.Start();
                    }
                }
            }
            // Runs whether the connect or disconnect succeeded or was cancelled, so the tab, menu
            // and grid always match the current connection state.
            tabControlMain.SelectTab(0);
            handleMenu(0);
            enableDataGrids(controller.isConnected, controller.getCountOfDoors);
        }

        /// <summary>
        /// Connect remote controller
        /// </summary>
        /// <returns></returns>
        private bool connectController()
        {
            // The loop ends either when the dialog is cancelled (connectDialogAppears false) or
            // when connect succeeds (true), so a true return means a live connection.
            bool reconnect;
            string message;
            bool connectDialogAppears = false;
            // One dialog instance is reused across retries, so the typed name, IP and port survive
            // a failed attempt.
            FrmLogin frmLogin = new FrmLogin();

            do                  // reconnect until try connect soccessfull
            {

                connectDialogAppears = false;
                reconnect = false;

                if (frmLogin.ShowDialog(this) == DialogResult.OK)
                {
                    connectDialogAppears = true;
                    controller.name = frmLogin.txtName.Text;
                    controller.password = frmLogin.txtPwd.Text;
                    controller.setIpAddr(frmLogin.txtIP.Text);
                    controller.setIpPort(frmLogin.txtPort.Text);

                    tslWork.Text = Helper.getLocale("msgConnecting");
                    // Forces a repaint so the "connecting" text is visible before the blocking
                    // connect call.
                    this.Update();

                    this.Cursor = Cursors.WaitCursor;
                    // connect blocks the UI thread. A failure sets reconnect, shows the message
                    // and reopens the login dialog.
                    reconnect = !controller.connect(out message);
                    tslWork.Text = null;
                    this.Cursor = Cursors.Default;

                    if (reconnect)
                        MessageBox.Show(this, message, ACCO_NAME);

                }
            } while (reconnect == true);

            frmLogin.Dispose();

            return connectDialogAppears;
        }

        /// <summary>
        /// Save main data grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Moving focus away and back commits the value of a cell still being edited into its
            // DataRow, so Save sees it as a change.
            if (dataGridViewUsers.ContainsFocus)  // save value from editing cell
            {
                tsttxtStatus.Focus();   // selecting other control
                dataGridViewUsers.Focus();
            }
            // Writes changes and reloads from the controller; deleteAll false means only changed
            // rows are sent.
            Save(true, false);
        }

        /// <summary>
        /// Save users to controller
        /// </summary>
        /// <returns></returns>
        private bool Save(bool reload, bool deleteAll)
        {
            // Sends every pending change in tblUser to the controller. Added rows become addUser
            // calls, Modified rows updateUser, and Deleted rows deleteUser. The return is false on
            // the first failure or when the user declines a copy. reload rereads the users
            // afterwards. deleteAll instead removes every stored user.
            string errorMessage = null;
            string lastPageAddress;
            bool allGood;
            bool doCopy = false;
            bool noSave = false;
            // Remembers which page is open on the controller (Added means the add-user page,
            // Modified the users page). A page is then loaded once per run of same-kind rows
            // instead of once per row.
            DataRowState lastPage = DataRowState.Unchanged;
            // Snapshot of the rows with their states, taken before the reload so door rights of
            // new rows can be reapplied afterwards.
            ControllerData.tblUserDataTable oldData = null;

            controller.loadPageUsers(out lastPageAddress, out errorMessage);

            // Refreshes the connected device's serial so it can be compared with the one recorded
            // when the rows were loaded.
            allGood = controller.loadSerialNumber(out errorMessage, false);

            // A different device is attached. Delete-all is refused because the row IDs belong to
            // the other device. Otherwise the user may copy every non-deleted row as new users.
            // Declining sets noSave so no error box follows.
            if (allGood && serialNumberOfController != controller.getSerialNumber)
            {
                if (deleteAll)
                {
                    allGood = false;
                    MessageBox.Show(this, Helper.getLocale("msgCannotDeleteData"), ACCO_NAME);
                }
                else
                {
                    allGood = MessageBox.Show(this, Helper.getLocale("msgCopyData"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    doCopy = allGood;
                    noSave = !allGood;
                }
            }

            if (allGood)
            {
                // Opens the users page before the delete loop.
                if (deleteAll)
                    controller.loadPageUsers(out lastPageAddress, out errorMessage);

                foreach (ControllerData.tblUserRow row in controllerData.tblUser)
                {
                    #region doCopy
                    // Delete-all removes every row already stored on the controller by its
                    // original ID (column 0). Original is used because a Deleted row's current
                    // values cannot be read. Added rows were never sent, so they are skipped.
                    if (deleteAll)
                    {
                        if (row.RowState != DataRowState.Added)
                            allGood = controller.deleteUser(out errorMessage, (UInt32)row[0, DataRowVersion.Original]);
                    }
                    else if (doCopy)
                    {
                        // Copy mode sends every row not marked deleted as a new user, by name and
                        // card number; the new device assigns its own IDs.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (lastPage != DataRowState.Added)
                            {
                                allGood = controller.loadPageAddUser(out lastPageAddress, out errorMessage);
                                lastPage = DataRowState.Added;
                            }
                            if (allGood)
                                allGood = controller.addUser(out errorMessage, row.colName, row.colCardNo);
                        }
                    }
                    #endregion doCopy
                    else
                        switch (row.RowState)
                        {
                            // Added rows open the add-user page the first time one appears after
                            // another kind of row, then send name and card number.
                            case DataRowState.Added:
                            #region CASE Added
                                if (lastPage != DataRowState.Added)
                                {
                                    allGood = controller.loadPageAddUser(out lastPageAddress, out errorMessage);
                                    lastPage = DataRowState.Added;
                                }
                                if (allGood)
                                    allGood = controller.addUser(out errorMessage, row.colName, row.colCardNo);
                                break;
                            #endregion CASE Added
                            // Deleted and Modified rows share the users page. lastPage starts as
                            // Unchanged, so the first such row always loads it.
                            case DataRowState.Deleted:
                            case DataRowState.Modified:
                            #region CASE Deleted|Modified
                                if (lastPage != DataRowState.Modified)
                                {
                                    allGood = controller.loadPageUsers(out lastPageAddress, out errorMessage);
                                }
                                if (allGood)
                                {
                                    lastPage = DataRowState.Modified;
                                    if (row.RowState == DataRowState.Deleted)
                                    {
                                        allGood = controller.deleteUser(out errorMessage, (UInt32)row[0, DataRowVersion.Original]);
                                    }
                                    else
                                    {
                                        // Only ID, name and the four door flags are sent. The card
                                        // number cannot change here, which matches CellBeginEdit
                                        // locking that cell on stored rows.
                                        allGood = controller.updateUser(out errorMessage, row.colID, row.colName, row.Door1, row.Door2, row.Door3, row.Door4);
                                    }
                                }
                                break;
                            #endregion CASE Deleted|Modified
                        }

                    // Stops at the first failure; errorMessage still holds the message from that
                    // call.
                    if (!allGood) break;
                }
            }
            // Snapshot taken only for multi-door controllers, and not for delete-all. addUser
            // takes no door flags, so new rows reach the device without their chosen rights until
            // the restore pass below.
            if (allGood == true && controller.getCountOfDoors > 1 && !deleteAll)
                oldData = (ControllerData.tblUserDataTable)controllerData.tblUser.Copy();

            // On failure a message is shown unless the user declined the copy. A null message gets
            // the generic unknown-error text.
            if (allGood == false)
            {
                if (noSave == false)
                {
                    if (errorMessage == null)
                        MessageBox.Show(this, Helper.getLocale("msgUnknownSaveError"), ACCO_NAME);
                    else
                        MessageBox.Show(this, errorMessage, ACCO_NAME);
                }
            }
            else if (controllerData.HasChanges() || deleteAll)
            {
                // Reached only when there were changes or a delete-all; unchanged data skips the
                // reload.
                if (reload)
                {
                    // Grid position is saved and restored around the reload, which recreates all
                    // rows.
                    int saveRow = bindingSourceUsers.Position;
                    // false keeps the event table and replaces tblUser with the controller's
                    // contents, accepting all changes.
                    LoadData(false);
                    bindingSourceUsers.Position = saveRow;
                    if (oldData != null) // copy
                    {
                        // Restore pass on the users page. Each row that was added, or every copied
                        // row, is matched to its reloaded row by card number and receives its door
                        // flags.
                        if (controller.loadPageUsers(out lastPageAddress, out errorMessage))
                        {
                            foreach (ControllerData.tblUserRow oldRow in oldData)
                            {
                                if (oldRow.RowState == DataRowState.Added || (doCopy && oldRow.RowState != DataRowState.Deleted))
                                {
                                    bool updatedNeeded;
                                    // Only rows with at least one door unchecked need an update.
                                    // Example: on a 2-door controller Door1 true and Door2 false
                                    // gives true. Door3 and Door4 count only when there are 4
                                    // doors.
                                    updatedNeeded = (!oldRow.Door1 || !oldRow.Door2);
                                    if (controller.getCountOfDoors == 4)
                                        updatedNeeded = updatedNeeded || (!oldRow.Door3 || !oldRow.Door4);

                                    if (updatedNeeded) // calling of updateUser with all TRUE settings fail on second controller
                                    {
                                        // Card numbers are kept unique by CellValidating, so
                                        // exactly one match is expected. Zero or several matches
                                        // skip the row.
                                        ControllerData.tblUserRow[] foundedRows = (ControllerData.tblUserRow[])controllerData.tblUser.Select("colCardNo = '" + oldRow.colCardNo + "'");

                                        if (foundedRows.Length == 1)
                                        {
                                            allGood = controller.updateUser(out errorMessage, foundedRows[0].colID, oldRow.colName, oldRow.Door1, oldRow.Door2, oldRow.Door3, oldRow.Door4);
                                            if (allGood == false)
                                            {
                                                // A failed update stops restoring the remaining rows
                                                // and makes Save return false.
                                                break;
                                            }
                                            else
                                            {
                                                // The reloaded row is updated locally and then
                                                // accepted, so the restored rights do not show as
                                                // pending changes.
                                                foundedRows[0].Door1 = oldRow.Door1;
                                                foundedRows[0].Door2 = oldRow.Door2;
                                                foundedRows[0].Door3 = oldRow.Door3;
                                                foundedRows[0].Door4 = oldRow.Door4;
                                                foundedRows[0].AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Nulled after disposing so the final check does not dispose it a second
                        // time.
                        oldData.Dispose();
                        oldData = null;
                    }

                }
            }

            // Covers the paths where a snapshot was taken but the restore pass did not run.
            if (oldData != null) oldData.Dispose();
            return allGood;
        }

        /// <summary>
        /// Pagination for data grid "Users" - read controller memory
        /// </summary>
        /// <param name="clearLog">clear all data in controllerData</param>
        /// <returns>function has finished good or not</returns>
        private bool LoadData(bool clearLog)
        {
            // Replaces the local users with the controller's list. clearLog true also empties the
            // event table. The return reports whether the read succeeded.
            string errorMessage;
            Boolean goodLoaded = true;

            this.Cursor = Cursors.WaitCursor;

            // The serial is recorded before reading, marking which device the rows that follow
            // belong to.
            serialNumberOfController = controller.getSerialNumber;

            if (clearLog)
                controllerData.Clear();
            else
                controllerData.tblUser.Clear();

            tslWork.Text = Helper.getLocale("steListOfUsersLoaded");
            // Repaints the toolbar so the progress text shows during the blocking read.
            toolStripMenuMain.Update();

            goodLoaded = controller.getData(out errorMessage, controllerData.tblUser, Helper.ControllerTable.Users);

            tslWork.Text = null;
            this.Cursor = Cursors.Default;

            if (goodLoaded)
            {
                // Marks every loaded row Unchanged, so only later edits count as changes, are
                // coloured and are sent by Save.
                controllerData.AcceptChanges();
            }
            else
            {
                // On failure any partly read rows are dropped, together with the events.
                controllerData.Clear();
                MessageBox.Show(this, errorMessage, ACCO_NAME);
            }

            return goodLoaded;
        }

        #endregion pagination and Data source manipulating

        /// <summary>
        /// Event handler for main menu Exit program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnEnd_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so the unsaved-changes check still applies.
            Close();
        }

        /// <summary>
        /// Event handler for closing main form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user refuses to discard pending changes.
            e.Cancel = !canClose();
        }

        /// <summary>
        /// Commits any cell still being edited, then asks before losing pending changes (default
        /// No). It returns true when nothing is pending.
        /// </summary>
        private bool canClose()
        {
            bool close = true;

            if (dataGridViewUsers.ContainsFocus)  // save value from editing cell
            {
                tsttxtStatus.Focus();   // selecting other control
                dataGridViewUsers.Focus();
            }
            if (controllerData.HasChanges())
                close = MessageBox.Show(this, Helper.getLocale("msgExitWithoutSave"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

            return close;
        }

        /// <summary>
        /// Event handler for cellFormatting for users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // New rows get salmon name and card cells; modified rows get an aquamarine name cell.
            // Comparing by reference avoids reassigning the style on every formatting pass.
            DataRowView row = dataGridViewUsers.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null)
            {
                DataRow dataRow = row.Row;
                if (dataRow != null)
                {
                    switch (dataRow.RowState)
                    {
                        case DataRowState.Added:
                            if (dataGridViewUsers.Rows[e.RowIndex].Cells[1].Style != cellStyleNew)
                            {
                                dataGridViewUsers.Rows[e.RowIndex].Cells[1].Style = cellStyleNew;
                                dataGridViewUsers.Rows[e.RowIndex].Cells[2].Style = cellStyleNew;
                            }
                            break;
                        case DataRowState.Modified:
                            if (dataGridViewUsers.Rows[e.RowIndex].Cells[1].Style != cellStyleUpdate)
                                dataGridViewUsers.Rows[e.RowIndex].Cells[1].Style = cellStyleUpdate;
                            break;
                    }
                }
            }
            else
            {
                // A row without a bound DataRowView, such as the grid's new-row line, is styled as
                // new.
                dataGridViewUsers.Rows[e.RowIndex].Cells[1].Style = cellStyleNew;
                dataGridViewUsers.Rows[e.RowIndex].Cells[2].Style = cellStyleNew;
            }
        }

        /// <summary>
        /// Event handler for main grid CellEndEdit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewUsers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error that CellValidating set once editing of the cell ends.
            dataGridViewUsers.Rows[e.RowIndex].ErrorText = String.Empty;
        }

        /// <summary>
        /// Event handler for main grid CellValidating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewUsers_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Default message; it is replaced below when the failure is a duplicate card.
            string msg = Helper.getLocale("msgInvalidCardNumber");

            // Column 2 is the card number. An empty value is accepted without checks.
            if (e.ColumnIndex == 2)   // if cell to validating is CardNo
            {
                string strValue = e.FormattedValue.ToString();
                if (!String.IsNullOrEmpty(strValue))
                {
                    char[] chars = strValue.ToCharArray();
                    foreach (char character in chars)
                    {
                        // char.IsDigit also accepts non-ASCII digits; those then fail TryParse
                        // below.
                        if (!char.IsDigit(character))
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                    if (!e.Cancel)      // is nummeric string
                    {
                        UInt32 number;
                        // Worked cases: "12a" fails the digit scan, "99999999999" fails TryParse,
                        // and "4294967295" parses but exceeds CARD_MAX_VALUE. Setting e.Cancel
                        // keeps the user in the cell.
                        e.Cancel = UInt32.TryParse(strValue, out number) == false;  // string contain nummericvalue > UInt32.MAX
                        if (!e.Cancel)
                        {
                            e.Cancel = number > CARD_MAX_VALUE;
                        }
                        if (!e.Cancel)
                        {
                            // Find returns the first row with the same card number. It is a
                            // duplicate only if that row is not the one being edited, and the
                            // message names the other row's ID (column 0).
                            int idxFoundedCard = bindingSourceUsers.Find("colCardNo", strValue);
                            if (idxFoundedCard >= 0 && idxFoundedCard != e.RowIndex)  // is number of card is in file?
                            {
                                e.Cancel = true;
                                DataRow foundedRow = (dataGridViewUsers.Rows[idxFoundedCard].DataBoundItem as DataRowView).Row;
                                msg = Helper.getLocale("msgCardWithSameNrOnLine") + foundedRow[0].ToString();
                            }
                        }
                    }
                    if (e.Cancel) dataGridViewUsers.Rows[e.RowIndex].ErrorText = msg;
                }
            }
        }

        /// <summary>
        /// lock editing cell in case edit cardID or cardNo in grid users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewUsers_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Card numbers can only be typed on rows not yet stored, Added or the Detached new
            // row, because updateUser sends no card number.
            if (e.ColumnIndex == 2)
            {
                DataRowView row = dataGridViewUsers.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (row != null)
                {
                    DataRow dataRow = row.Row;
                    if (dataRow.RowState != DataRowState.Added && dataRow.RowState != DataRowState.Detached)
                        e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Open door button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // Opens door 1 on the controller; only a failure is reported to the user.
            if (!controller.loadPageOpenDoor(out lastPageAddress, out errorMessage, 1))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
        }

        /// <summary>
        /// Open door button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen2_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            if (!controller.loadPageOpenDoor(out lastPageAddress, out errorMessage, 2))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
        }

        /// <summary>
        /// Set time delay for opening lock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelay_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // All four delays are sent together, even ones whose fields are hidden. Afterwards the
            // fields are refilled from the controller's getters.
            if (!controller.loadPageDelayDoor(out lastPageAddress, out errorMessage, textBoxDelay.Text, textBoxDelay2.Text, textBoxDelay3.Text, textBoxDelay4.Text))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
            else
                MessageBox.Show(this, Helper.getLocale("msgTimeOpenLockSet"), ACCO_NAME);
            showControllerSettings();
            tabSettings.Update();
        }

        /// <summary>
        /// Set the nam of the door
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDoorName_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // All four door names are sent together in the same way as the delays, then the fields
            // are refilled.
            if (!controller.loadPageDoorName(out lastPageAddress, out errorMessage, txtDoorName.Text, txtDoorName2.Text, txtDoorName3.Text, txtDoorName4.Text))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
            else
                MessageBox.Show(this, Helper.getLocale("msgNameOfDoorSet"), ACCO_NAME);
            showControllerSettings();
            tabSettings.Update();
        }

        /// <summary>
        /// Set Ip address to controller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIPAddress_Click(object sender, EventArgs e)
        {
            // Checks run in order: mask chosen, IP valid, router warning, gateway valid, gateway
            // in the same segment, port in range. The first failure shows a message and stops.
            string message;
            byte[] ip = new byte[4];
            byte[] gw = new byte[4];

            #region validate IP address
            if (cboMaskNetwork.SelectedIndex < 0)
            {
                MessageBox.Show(this, Helper.getLocale("msgSetNetworkMask"), ACCO_NAME);
                return;
            }
            if (!txtIPAddress.validate(out message, ip))
            {
                MessageBox.Show(this, message, ACCO_NAME);
                return;
            }

            // Reached through a router, a changed internal address needs the port mapping to
            // match, so the user may abort here.
            if (controller.getConnectOverRouter)
            {
                if (MessageBox.Show(this, Helper.getLocale("msgMapedNetworkPort"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }

            // Index 1 is the wide mask. It changes how many octets the gateway must share with the
            // IP.
            bool wideMask = (cboMaskNetwork.SelectedIndex == 1);

            if (!txtGateway.validate(out message, gw))
            {
                MessageBox.Show(this, "Gateway: " + message, ACCO_NAME);
                return;
            }
            if (!String.IsNullOrEmpty(txtGateway.Text))
            {
                bool sameSegment = (ip[0] == gw[0] && ip[1] == gw[1]);
                if (sameSegment && !wideMask) sameSegment = ip[2] == gw[2];
                if (!sameSegment)
                {
                    MessageBox.Show(this, Helper.getLocale("msgGwOnBadSegment"), ACCO_NAME);
                    return;
                }
            }
            // An empty or non-numeric port is checked as 0, so validate shows its message.
            int port;
            Int32.TryParse(txtPort.Text, out port);
            // The designer limits txtPort to 1 through 65534 and reports errors through
            // errorProviderPort.
            if (!txtPort.validate(out message, port))
            {
                MessageBox.Show(this, message, ACCO_NAME);
                return;
            }
            #endregion validate IP address

            if (MessageBox.Show(this, Helper.getLocale("msgSetNetworkParameters"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                string lastPage;
                // After the settings are sent, the UI thread sleeps ten seconds and then
                // reconnects with the connection settings the controller object already holds.
                if (controller.loadPageSetIp(out lastPage, out message, ip, wideMask, port, gw))
                {
                    Cursor.Current = Cursors.WaitCursor; // wait cursor timoutLong
                    System.Threading.Thread.Sleep(10000);
                    bool conn = controller.connect(out message);
                    Cursor.Current = Cursors.Default;   //restore cursor

                    // Called with null args to refill every field from the state after the change.
                    tabSettings_Enter(this, null);  // refresh settings

                    if (conn)
                    {
                        MessageBox.Show(this, Helper.getLocale("msgNetworkParamSet"), ACCO_NAME);
                    }
                    else
                    {
                        MessageBox.Show(this, Helper.getLocale("msgReconnectAfterChange"), ACCO_NAME);
                    }
                }
                else
                {
                    MessageBox.Show(this, message, ACCO_NAME);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set a new login name and pwd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNamePwd_Click(object sender, EventArgs e)
        {

            // Nothing is sent unless the user confirms and the name and password are non-empty and
            // the password matches its confirmation.
            if (MessageBox.Show(this, Helper.getLocale("msgChangeNamePwd"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (textBoxName.Text.Length == 0)
                {
                    MessageBox.Show(this, Helper.getLocale("msgNoName"), ACCO_NAME);
                    return;
                }
                if (textBoxPassword.Text.Length == 0)
                {
                    MessageBox.Show(this, Helper.getLocale("msgNoPwd"), ACCO_NAME);
                    return;
                }
                if (textBoxPassword.Text != textBoxConfirm.Text)
                {
                    MessageBox.Show(this, Helper.getLocale("msgPwdsDiffer"), ACCO_NAME);
                    return;
                }
                string lastPage;
                string message;
                if (controller.loadPageChangePwd(out lastPage, out message, textBoxName.Text, textBoxPassword.Text))
                {
                    MessageBox.Show(this, Helper.getLocale("msgNamePwdChanged"), ACCO_NAME);
                }
                else
                {
                    MessageBox.Show(this, message, ACCO_NAME);
                }
            }
        }

        private void tabPageUsers_Enter(object sender, EventArgs e)
        {
            handleMenu(0);
        }

        /// <summary>
        /// Read from controller all controller´s settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSettings_Enter(object sender, EventArgs e)
        {
            // Tab 2 hides both toolbar dropdowns.
            handleMenu(2);
            // Disconnected, the fields get fixed placeholder values and the controller defaults
            // for IP and port.
            if (controller.isConnected)
                showControllerSettings();
            else
            {
                textBoxDelay.Text = "0";
                txtDoorName.Text = string.Empty;

                textBoxDelay2.Text = "2";
                txtDoorName2.Text = string.Empty;

                textBoxDelay3.Text = "3";
                txtDoorName3.Text = string.Empty;

                textBoxDelay4.Text = "4";
                txtDoorName4.Text = string.Empty;

                txtIPAddress.Text = Controller.DEFAULT_IP;

                txtPort.Text = Controller.DEFAULT_PORT;

                txtGateway.Text = string.Empty;
                cboMaskNetwork.SelectedIndex = 0;
                txtMac.Text = string.Empty;
                txtSupercard1.Text = string.Empty;
                txtSupercard2.Text = string.Empty;
                txtDateTimeInControler.Text = string.Empty;
            }
            // 1 door shows only the first row of controls; exactly 4 shows all; any other count
            // above 1 shows doors 1 and 2. For example, 3 doors hides doors 3 and 4 here.
            if (controller.isConnected && controller.getCountOfDoors > 1)
            {
                textBoxDelay2.Visible = true;
                txtDoorName2.Visible = true;
                lblDoorName1.Visible = true;
                lblDoorName2.Visible = true;
                lblSecond.Text = Helper.getLocale("steNr1Sec");
                lblSecond2.Visible = true;
                btnOpen2.Visible = true;

                if (controller.getCountOfDoors == 4)
                {
                    textBoxDelay3.Visible = true;
                    textBoxDelay4.Visible = true;
                    txtDoorName3.Visible = true;
                    txtDoorName4.Visible = true;
                    lblDoorName3.Visible = true;
                    lblDoorName4.Visible = true;
                    lblSecond3.Visible = true;
                    lblSecond4.Visible = true;
                    btnOpen3.Visible = true;
                    btnOpen4.Visible = true;
                }
                else
                {
                    textBoxDelay3.Visible = false;
                    textBoxDelay4.Visible = false;
                    txtDoorName3.Visible = false;
                    txtDoorName4.Visible = false;
                    lblDoorName3.Visible = false;
                    lblDoorName4.Visible = false;
                    lblSecond3.Visible = false;
                    lblSecond4.Visible = false;
                    btnOpen3.Visible = false;
                    btnOpen4.Visible = false;
                }

            }
            else
            {
                textBoxDelay2.Visible = false;
                textBoxDelay3.Visible = false;
                textBoxDelay4.Visible = false;
                txtDoorName2.Visible = false;
                txtDoorName3.Visible = false;
                txtDoorName4.Visible = false;
                lblDoorName1.Visible = false;
                lblDoorName2.Visible = false;
                lblDoorName3.Visible = false;
                lblDoorName4.Visible = false;
                lblSecond.Text = Helper.getLocale("steSeconds");
                lblSecond2.Visible = false;
                lblSecond3.Visible = false;
                lblSecond4.Visible = false;
                btnOpen2.Visible = false;
                btnOpen3.Visible = false;
                btnOpen4.Visible = false;
            }

            // External address and port appear only via a router. They come from the connection
            // settings, while txtIPAddress shows the controller's internal address.
            if (controller.isConnected && controller.getConnectOverRouter)
            {
                txtExtAddr.Visible = true;
                txtExtPort.Visible = true;
                lblExtPort.Visible = true;
                lblExtAddr.Visible = true;
                txtExtAddr.Text = controller.getIpAddr();
                txtExtPort.Text = controller.getIpPort();
            }
            else
            {
                txtExtAddr.Visible = false;
                txtExtPort.Visible = false;
                lblExtPort.Visible = false;
                lblExtAddr.Visible = false;
            }

            // Set datetimepicker with seconds enough to copy them to update data in controller
            DateTime val = DateTime.Now;
            // Moves the picker to a whole minute at least 30 s ahead. Example: 10:00:20 adds 40 s
            // to 10:01:00, and 10:00:45 adds 75 s to 10:02:00.
            int sec = val.Second;
            if (sec < 30)
                sec = 60 - sec;
            else
                sec = 120 - sec;

            val = val.AddSeconds(sec);
            dateTimePicker.Value = val;

            // Login fields are blanked on each entry, so an old password is never shown again.
            textBoxName.Text = string.Empty;
            textBoxPassword.Text = string.Empty;
            textBoxConfirm.Text = string.Empty;

            // Clears validation marks left over from an earlier visit.
            errorProviderGw.SetError(txtGateway, null);
            errorProviderIPAddr.SetError(txtIPAddress, null);
            errorProviderPort.SetError(txtPort, null);
        }

        /// <summary>
        /// Copies the controller's getters into the fields; the mask combo gets index 1 for the
        /// wide mask and 0 otherwise.
        /// </summary>
        private void showControllerSettings()
        {
            textBoxDelay.Text = controller.getDoorDelay;
            txtDoorName.Text = controller.getDoorName;

            textBoxDelay2.Text = controller.getDoorDelay2;
            txtDoorName2.Text = controller.getDoorName2;

            textBoxDelay3.Text = controller.getDoorDelay3;
            txtDoorName3.Text = controller.getDoorName3;

            textBoxDelay4.Text = controller.getDoorDelay4;
            txtDoorName4.Text = controller.getDoorName4;

            txtIPAddress.Text = controller.getInternalIP;
            txtPort.Text = controller.getInternalPort;
            txtGateway.Text = controller.getGatewayOfController;
            cboMaskNetwork.SelectedIndex = controller.wideNetworkMask ? 1 : 0;
            txtMac.Text = controller.getMacAddressOfControler;
            txtSupercard1.Text = controller.getSuperCard1;
            txtSupercard2.Text = controller.getSuperCard2;
        }

        private void tabPageEvents_Enter(object sender, EventArgs e)
        {
            handleMenu(1);
            // The first visit with no events opens the read dialog. That handler does nothing
            // while disconnected.
            if (controllerData.tblEvent.Rows.Count == 0)
                tsMenuItmReadEvents_Click(null, null);
        }

        private void handleMenu(int tabIndex)
        {
            // Tab 0 shows the Cards and Users dropdowns and their separator, tab 1 shows Events,
            // and tab 2 shows none. Nothing shows while disconnected.
            toolStripDropDownButtonCards.Visible = (tabIndex == 0 && controller.isConnected);
            tsbtnUsers.Visible = toolStripDropDownButtonCards.Visible;
            tsSepExpUsers.Visible = toolStripDropDownButtonCards.Visible;
            tsbtnEvents.Visible = (tabIndex == 1 && controller.isConnected);
        }

        private void dataGridViewEvents_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                // Column 4 is colDateTime, shown in the same day.month.year 24-hour format as the
                // export and the clock field.
                case 4:
                    if (e.Value != null)
                    {
                        DateTime val = (DateTime)e.Value;
                        e.Value = val.ToString("dd.MM.yyyy HH:mm:ss");
                        e.FormattingApplied = true;
                    }
                    break;
            }
        }

        private void tsMenuItmReadEvents_Click(object sender, EventArgs e)
        {
            if (controller.isConnected)
            {
                string message;
                // The dialog's start date defaults to yesterday. The all-events box replaces it
                // with ten years ago.
                DateTime valueDT = DateTime.Today.AddDays(-1);
                FrmEventsFrom frmEventsFrom = new FrmEventsFrom();
                frmEventsFrom.dateTimePickerFrom.Value = valueDT;
                if (frmEventsFrom.ShowDialog(this) == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    valueDT = frmEventsFrom.chkAllEvents.Checked ? DateTime.Today.AddYears(-10) : frmEventsFrom.dateTimePickerFrom.Value;
                    // Cleared before the read so getEvents fills an empty table; on failure it is
                    // cleared again to drop partial rows.
                    controllerData.tblEvent.Clear();

                    if (controller.getEvents(out message, controllerData.tblEvent, valueDT))
                    {
                        controllerData.tblEvent.AcceptChanges();
                    }
                    else
                    {
                        controllerData.tblEvent.Clear();
                        MessageBox.Show(this, message, ACCO_NAME);
                    }
                    this.Cursor = Cursors.Default;
                }
                frmEventsFrom.Dispose();
            }

        }

        private void tsMenuItmExportEvents_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "csv|*.csv|Text|*.txt";
            saveDlg.Title = "Export";

            if (saveDlg.ShowDialog(this) == DialogResult.OK && saveDlg.FileName != "")
            {
                FileStream fileStream = null;
                StreamWriter writer = null;
                try
                {
                    fileStream = File.Open(saveDlg.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    // A default UTF8Encoding writes no byte-order mark.
                    UTF8Encoding encoding = new UTF8Encoding();
                    writer = new StreamWriter(fileStream, encoding);

                    // Header of the five column captions joined by ";". Each row writes the first
                    // four columns raw (DBNull as empty) and the fifth as a formatted date.
                    for (int i = 0; i < 5; ++i)
                    {
                        writer.Write(controllerData.tblEvent.Columns[i].Caption);
                        if (i < 4) writer.Write(";");
                    }
                    writer.Write(writer.NewLine);

                    foreach (ControllerData.tblEventRow row in controllerData.tblEvent.Rows)
                    {
                        for (int i = 0; i < 5; ++i)
                        {
                            if (i < 4)
                            {
                                if (!Convert.IsDBNull(row[i]))
                                    writer.Write(row[i].ToString());
                                writer.Write(";");
                            }
                            else
                            {
                                writer.Write(row.colDateTime.ToString("dd.MM.yyyy HH:mm:ss"));
                            }
                        }
                        writer.Write(writer.NewLine);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, Helper.getLocale("msgCannotOpenFile") + ex.Message, ACCO_NAME);
                }
                finally
                {
                    // Both writer and stream are closed only when the file was opened.
                    if (fileStream != null)
                    {
                        writer.Close();
                        fileStream.Close();
                    }
                }
            }
            saveDlg.Dispose();

        }

        /// <summary>
        /// Export tblUser to txt file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItmExportUsers_Click(object sender, EventArgs e)
        {
            // 3 columns (ID, name, card) by default, 5 with 2 doors, 7 with 4. These are the field
            // counts the import accepts.
            int countOfColumns = 3;

            // Commits the current edit. A No to the discard question cancels the export; a Yes
            // exports the rows including pending edits.
            if (!canClose()) return;
            switch (controller.getCountOfDoors)
            {

                case 2: countOfColumns = 5; break;
                case 4: countOfColumns = 7; break;
            }
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "csv|*.csv|Text|*.txt";
            saveDlg.Title = "Export";

            if (saveDlg.ShowDialog(this) == DialogResult.OK && saveDlg.FileName != "")
            {
                FileStream fileStream = null;
                StreamWriter writer = null;
                try
                {
                    fileStream = File.Open(saveDlg.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    UTF8Encoding encoding = new UTF8Encoding();
                    writer = new StreamWriter(fileStream, encoding);

                    for (int i = 0; i < countOfColumns; ++i)
                    {
                        writer.Write(controllerData.tblUser.Columns[i].Caption);
                        if (i < countOfColumns - 1) writer.Write(";");
                    }
                    writer.Write(writer.NewLine);

                    foreach (ControllerData.tblUserRow row in controllerData.tblUser.Rows)
                    {
                        // Deleted rows are skipped because their current values cannot be read.
                        if (row.RowState == DataRowState.Deleted) continue;
                        for (int i = 0; i < countOfColumns; ++i)
                        {
                            if (!Convert.IsDBNull(row[i]))
                                writer.Write(row[i].ToString());
                            if (i < countOfColumns - 1) writer.Write(";");
                        }
                        writer.Write(writer.NewLine);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, Helper.getLocale("msgCannotOpenFile") + ex.Message, ACCO_NAME);
                }
                finally
                {
                    if (fileStream != null)
                    {
                        writer.Close();
                        fileStream.Close();
                    }
                }
            }
            saveDlg.Dispose();
        }

        private void tsMenuItmClearUsers_Click(object sender, EventArgs e)
        {
            // Default No. Save with deleteAll removes every stored user, then reloads.
            if (MessageBox.Show(this, Helper.getLocale("msgDeleteAllUsers"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            Save(true, true);
        }

        private void tsMenuItmImportUsers_Click(object sender, EventArgs e)
        {
            int number;
            bool goodLoaded = true;
            char[] delimiterChars = { ';' };

            // When users are already listed, the import adds to them only after confirmation.
            if (controllerData.tblUser.Rows.Count > 0 && MessageBox.Show(this, Helper.getLocale("msgAddImportUsers"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "csv|*.csv|Text|*.txt";
            openDlg.Title = "Import";

            if (openDlg.ShowDialog(this) == DialogResult.OK && openDlg.FileName != "")
            {
                string[] lines = null;
                try
                {
                    lines = File.ReadAllLines(openDlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, (Helper.getLocale("msgCannotOpenFile") + ex.Message), ACCO_NAME);
                    goodLoaded = false;
                }
                if (goodLoaded)
                {
                    foreach (string line in lines)
                    {
                        string[] items = line.Split(delimiterChars);
                        // Only 3, 5 or 7 fields are accepted. Any other count, including a blank
                        // line, aborts the import and reloads, dropping this file's rows and any
                        // other pending user edits.
                        if (items.Length == 3 || items.Length == 5 || items.Length == 7)
                        {
                            // A first field that is not an integer, such as an exported header, is
                            // skipped silently.
                            if (int.TryParse(items[0], out number))
                            {
                                DataRow newRow = controllerData.tblUser.NewRow();
                                string[] doorItems = new string[7];
                                doorItems[0] = items[0];   // loid
                                doorItems[1] = items[1];   // meno
                                doorItems[2] = items[2];   // kod
                                // Door fields missing from the line default to "True". For
                                // example, a 3-field line gives all four doors access.
                                if (items.Length > 4)
                                {
                                    doorItems[3] = items[3];
                                    doorItems[4] = items[4];
                                }
                                else
                                {
                                    doorItems[3] = Boolean.TrueString; // default hodnoty pre dvere 1 a 2
                                    doorItems[4] = Boolean.TrueString;
                                }
                                if (items.Length > 6)
                                {
                                    doorItems[5] = items[5];
                                    doorItems[6] = items[6];
                                }
                                else
                                {
                                    doorItems[5] = Boolean.TrueString;  // default hodnoty pre dvere 3 a 4
                                    doorItems[6] = Boolean.TrueString;
                                }
                                newRow.ItemArray = doorItems;

                                controllerData.tblUser.Rows.Add(newRow);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, Helper.getLocale("msgBadImportFormat"), ACCO_NAME);
                            LoadData(false);
                            return;
                        }
                    }
                    // Imported rows are Added, so Save sends them by name and card number; the ID
                    // from the file is not used by addUser.
                    Save(true, false);  // save controllerData and refresh view
                }
            }
            openDlg.Dispose();
        }

        private void btnSupecard_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // Both supercard numbers are sent together, then the fields are refilled from the
            // controller.
            if (!controller.loadPageSupercards(out lastPageAddress, out errorMessage, txtSupercard1.Text, txtSupercard2.Text))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
            else
                MessageBox.Show(this, Helper.getLocale("msgSupercardSet"), ACCO_NAME);
            showControllerSettings();
            tabSettings.Update();
        }

        #endregion

        #region RTC

        /// <summary>
        /// Event handler for timer tick for read RTC from reomote controller
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        private void RTCProcessor(Object myObject, EventArgs myEventArgs)
        {
            if (controller.isConnected)
            {
                // Shows the PC clock plus the stored offset instead of asking the controller on
                // every tick.
                DateTime val = DateTime.Now.Add(controller.getTimeDiffToComputer);
                txtDateTimeInControler.Text = val.ToString("dd.MM.yyyy HH:mm:ss");
                txtDateTimeInControler.Update();
            }
        }

        /// <summary>
        /// Event handler for set date time in remote controller by tha same value as in computers RTC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetTimeByPc_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string message;
            // Sends the PC's current time.
            if (!controller.loadPageSetDateTime(out lastPageAddress, out message, DateTime.Now))
                MessageBox.Show(this, message, ACCO_NAME);
            else
                MessageBox.Show(this, Helper.getLocale("msgDateTimeSet"), ACCO_NAME);
        }

        /// <summary>
        /// Event handler for set date time of remote controller by value from timepicker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string message;
            // Sends the picker's value, which tabSettings_Enter set to a whole minute ahead.
            if (!controller.loadPageSetDateTime(out lastPageAddress, out message, dateTimePicker.Value))
                MessageBox.Show(this, message, ACCO_NAME);
            else
                MessageBox.Show(this, Helper.getLocale("msgDateTimeSet"), ACCO_NAME);
        }

        #endregion

        #region Card importing

        /// <summary>
        /// MessageBox asker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemSwipe_Click(object sender, EventArgs e)
        {
            bool allGood = true;
            int countCard = 0;

            if (MessageBox.Show(this, Helper.getLocale("msgStartCardSwiping"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Pending edits are saved first, without a reload; if that fails, swiping is not
                // started.
                if (controllerData.HasChanges()) allGood = Save(false, false);

                if (allGood)
                {
                    string lastPageOpenned;
                    string message;

                    if (controller.loadPageSwiping(out lastPageOpenned, out message))
                    {
                        MessageBox.Show(this, Helper.getLocale("msgCardSwipingActivated"), ACCO_NAME);
                        // A value of 0 or more is the number of swiped cards; a negative value is
                        // an error.
                        countCard = controller.exitAddSwipping();

                        if (countCard > -1)
                        {
                            MessageBox.Show(this, Helper.getLocale("steCountOfSwipedCards") + countCard.ToString(), ACCO_NAME);
                        }
                        else
                        {
                            MessageBox.Show(this, Helper.getLocale("msgErrorOnCardSwiping"), ACCO_NAME);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, message, ACCO_NAME);
                    }

                    // With no new cards the position is kept; otherwise it is set past the end so
                    // BindingSource clamps it to the last row. The reload runs even when swiping
                    // failed.
                    int rowIndex = (countCard == 0) ? bindingSourceUsers.Position : bindingSourceUsers.Count + 1;
                    LoadData(false);
                    bindingSourceUsers.Position = rowIndex;
                }
            }
        }

        private void toolStripMenuItemCode_Click(object sender, EventArgs e)
        {
            string cardName;
            string cardNo;
            bool[] enableDoors = new bool[4];
            int retIndex;

            FrmCardCode frmCardCode = new FrmCardCode();
            // The dialog receives the door count. The code typed there goes through
            // Helper.convert16RTo10 to get the stored card number.
            frmCardCode.countOfDoors = controller.getCountOfDoors;
            if (frmCardCode.ShowDialog(this) == DialogResult.OK)
            {
                cardName = frmCardCode.txtName.Text;
                Helper.convert16RTo10(frmCardCode.txtCode.Text, out cardNo);
                enableDoors[0] = frmCardCode.checkBoxDoor1.Checked;
                enableDoors[1] = frmCardCode.checkBoxDoor2.Checked;
                enableDoors[2] = frmCardCode.checkBoxDoor3.Checked;
                enableDoors[3] = frmCardCode.checkBoxDoor4.Checked;

                // The row is only added locally and needs Save to reach the controller. On failure
                // retIndex is shown in the message.
                if (Helper.AddRowToTbllUser(controllerData.tblUser, cardName, cardNo, enableDoors, out retIndex))
                    MessageBox.Show(this, Helper.getLocale("msgCardImportedAtEnd"), ACCO_NAME);
                else
                    MessageBox.Show(this, Helper.getLocale("msgCardNoImported") + retIndex.ToString() + " .", ACCO_NAME);
            }
            frmCardCode.Dispose();
        }

        #endregion Card importing

        #region Import Microsoft Acces
        private void tsMenuItemImportMdb_Click(object sender, EventArgs e)
        {
            int retVal;

            // As with the CSV import, existing users are kept and added to only after
            // confirmation.
            if (controllerData.tblUser.Rows.Count > 0 && MessageBox.Show(this, Helper.getLocale("msgAddImportUsers"), ACCO_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "DB MS Accsess|*.mdb";
            openDlg.Title = "Import";

            if (openDlg.ShowDialog(this) == DialogResult.OK && openDlg.FileName != "")
            {
                OleDbConnection MyConnection = null;
                // Opens the chosen .mdb through the JET OLE DB provider and reads two columns from
                // identifikatory.
                string MyConnectString = "Provider=Microsoft.JET.OlEDB.4.0;Data Source=" + openDlg.FileName;

                try
                {
                    MyConnection = new OleDbConnection(MyConnectString);
                    MyConnection.Open();

                    OleDbDataAdapter MyCommand = new OleDbDataAdapter("Select t1.identifikator, t1.suhrnny_popis from identifikatory t1", MyConnection);
                    DataSet ds = new DataSet();
                    MyCommand.Fill(ds);
                    DataTable dt = ds.Tables[0];
                    // Every imported card gets access to all four doors.
                    bool[] EnableDoor = new bool[4] { true, true, true, true };

                    // datatable import info MS Acces 97-2003 module
                    int countDoubleNumbers = 0;
                    int countMistakesConvert = 0;
                    int countDoorWasImported = 0;
                    foreach (DataRow row in dt.Rows)
                    {
                        string cardNo;

                        // Rows whose first column fails Helper.convert16RTo10 are counted as
                        // conversion mistakes; rows AddRowToTbllUser refuses are counted as
                        // non-unique.
                        if (Helper.convert16RTo10(row[0].ToString(), out cardNo))
                        {
                            string userName = row[1].ToString();

                            if (Helper.AddRowToTbllUser(controllerData.tblUser, userName, cardNo, EnableDoor, out retVal))
                                ++countDoorWasImported;
                            else
                                ++countDoubleNumbers;
                        }
                        else
                            ++countMistakesConvert;
                    }

                    // The summary gives the imported count, adds the non-unique and unconvertible
                    // counts when non-zero, and reminds the user to save.
                    string message = "Z databázy bolo importovaných " + countDoorWasImported.ToString() + " kariet.";
                    if (countDoubleNumbers > 0)
                        message += ("\n" + countDoubleNumbers.ToString() + " kariet nemalo jedinečné číslo.");
                    if (countMistakesConvert > 0)
                        message += ("\n" + countMistakesConvert.ToString() + " kariet nemalo platné číslo.");

                    message += "\n\nTlačítkom \"Uložiť\" zapíšte zmeny do kontroléra.";
                    MessageBox.Show(this, message, ACCO_NAME);

                    ds.Dispose();
                    MyCommand.Dispose();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ("Databázu sa nepodarilo otvoriť. Popis chyby: " + ex.Message), ACCO_NAME);
                }
                finally
                {
                    // If the OleDbConnection constructor throws, MyConnection is still null here.
                    if (MyConnection != null)
                        MyConnection.Close();
                }
            }
            openDlg.Dispose();
        }
        #endregion Import Microsoft Acces

        private void btnOpen3_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // Opens door 3, shown only on 4-door controllers.
            if (!controller.loadPageOpenDoor(out lastPageAddress, out errorMessage, 3))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
        }

        private void btnOpen4_Click(object sender, EventArgs e)
        {
            string lastPageAddress;
            string errorMessage;
            // Opens door 4, shown only on 4-door controllers.
            if (!controller.loadPageOpenDoor(out lastPageAddress, out errorMessage, 4))
                MessageBox.Show(this, errorMessage, ACCO_NAME);
        }

    }
}
