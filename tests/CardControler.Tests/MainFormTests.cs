/*
 * Creates a MainForm, takes its private controller and controllerData by reflection, connects to a
 * two-door Device holding users U1 to U5 with cards 1 to 5, and loads them into the form's table
 * through the private LoadData. Tests then change rows or controls directly and run the private
 * Save or click handlers by reflection. They check what reaches the device or a written file.
 * Dialogs that the handlers show modally are answered by Answer's timer. Dispose closes the form
 * and stops the device after each test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ControllerStub;
using Xunit;

namespace CardControler.Tests
{
    // The users jobs and the port checks, run through MainForm's own handlers (needs a display: Xvfb).
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Flags for private instance members, used to find both the form's fields and its methods.
        /// </summary>
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// With two doors, the users carry Door1 and Door2 rights, which the export test expects as
        /// columns.
        /// </summary>
        private readonly Device device = new Device { Doors = 2 };
        private readonly MainForm form = new MainForm();
        private readonly Controller controller;
        private readonly ControllerData data;
        private string err;

        public MainFormTests()
        {
            device.Port = ControllerTests.FreePort();
            device.Start();

            controller = (Controller)typeof(MainForm).GetField("controller", PRIVATE).GetValue(form);
            data = (ControllerData)typeof(MainForm).GetField("controllerData", PRIVATE).GetValue(form);
            // The controller logs in with the device's own name and password, whatever their
            // defaults are.
            controller.name = device.Name;
            controller.password = device.Password;
            controller.setIpAddr("127.0.0.1");
            controller.setIpPort(device.Port.ToString());
            Assert.True(controller.connect(out err), err);
            Assert.True(controller.loadPageAddUser(out _, out err), err);
            foreach (string card in new[] { "1", "2", "3", "4", "5" })
                Assert.True(controller.addUser(out err, "U" + card, card), err);
            // Loads the five users into the form's table, so every test starts from the same five
            // rows.
            Assert.True(Call("LoadData", true));
        }

        public void Dispose()
        {
            form.Dispose();
            device.Stop();
        }

        private bool Call(string method, params object[] args)
        {
            // Casts the result to bool, so only a method that returns bool can be called this way.
            return (bool)typeof(MainForm).GetMethod(method, PRIVATE).Invoke(form, args);
        }

        private static void Click(Form target, string handler)
        {
            // Calls a private click handler with a null sender and empty arguments, as a click
            // would, without finding the button.
            target.GetType().GetMethod(handler, PRIVATE).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        // Runs action while a timer hands each modal dialog that it shows, once, to answer, and
        // returns how many dialogs were shown.
        private static int Answer(Action action, Action<Form> answer)
        {
            int shown = 0;
            Form last = null;
            // A Windows Forms Timer ticks through the message loop, which keeps running while a
            // dialog inside action is modal, so the tick can reach that dialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f != last)
                    {
                        last = f;
                        shown++;
                        answer(f);
                        return;
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer, so it cannot answer dialogs shown after this call.
                timer.Dispose();
            }
            return shown;
        }

        // Answers Yes to message boxes, and saves a file dialog under path.
        private static void YesOrSaveAs(Form f, string path)
        {
            foreach (Control c in f.Controls)
                if (c.GetType() == typeof(ComboBox) && c.Text == "")
                {
                    c.Text = path;
                    foreach (Control b in f.Controls)
                        if (b is Button && b.Text == "Save")
                            ((Button)b).PerformClick();
                    return;
                }
            f.DialogResult = DialogResult.Yes;
        }

        private ControllerData.tblUserRow Row(int i)
        {
            // Rows that are deleted but not yet saved still count in Rows, so the indices stay as
            // they were loaded.
            return (ControllerData.tblUserRow)data.tblUser.Rows[i];
        }

        [Fact]
        public void SaveSendsDeletedChangedAndAddedUsersByTheirKeptIDs()
        {
            int line;
            // Row 1 is ID 2. After Save, new card 99 has taken the freed ID 2 at index 1, and IDs
            // 1, 3, 4 and 5 keep their users, with ID 4 renamed and ID 5 without Door2.
            Row(1).Delete();
            Row(3).colName = "Kim";
            Row(4).Door2 = false;
            Assert.True(Helper.AddRowToTbllUser(data.tblUser, "New", "99", new[] { true, true, true, true }, out line));

            Assert.True(Call("Save", true, false));

            Assert.Equal("1 U1 True, 2 New True, 3 U3 True, 4 Kim True, 5 U5 False", string.Join(", ",
                Array.ConvertAll(data.tblUser.Select(), r => r["colID"] + " " + r["colName"] + " " + r["Door2"])));
            Assert.Equal("99", Row(1).colCardNo);
        }

        [Fact]
        public void DeleteAllRemovesEveryUser()
        {
            Assert.True(controller.loadPageAddUser(out _, out err), err);
            // Cards 6 to 12 make twelve users. They are reloaded before Save is passed true as its
            // second argument, which empties the form's table and the device.
            for (int card = 6; card <= 12; card++)
                Assert.True(controller.addUser(out err, "U" + card, card.ToString()), err);
            Assert.True(Call("LoadData", true));

            Assert.True(Call("Save", true, true));

            Assert.Empty(data.tblUser.Rows);
            ControllerData fresh = new ControllerData();
            Assert.True(controller.getData(out err, fresh.tblUser, Helper.ControllerTable.Users), err);
            Assert.Empty(fresh.tblUser.Rows);
        }

        [Fact]
        public void SaveCopiesUsersToAUnitWithAnotherSerialWithTheirDoorRights()
        {
            Device other = new Device { Doors = 4, Serial = "99999", Port = ControllerTests.FreePort() };
            other.Start();
            try
            {
                int line;
                Row(2).Door1 = false;
                Assert.True(Helper.AddRowToTbllUser(data.tblUser, "New", "99", new[] { true, false, true, false }, out line));
                // The controller moves to a unit with another serial and four doors while the
                // form's table still holds the first unit's users.
                controller.setIpPort(other.Port.ToString());
                Assert.True(controller.connect(out err), err);

                // Answers Yes to the copy question (msgCopyData) that Save asks.
                Assert.Equal(1, Answer(() => Assert.True(Call("Save", true, false)), f => f.DialogResult = DialogResult.Yes));
                ControllerData copied = new ControllerData();
                Assert.True(controller.getData(out err, copied.tblUser, Helper.ControllerTable.Users), err);
                // All six names reach the other unit in order, and card 3 (Door1 cleared) and card
                // 99 keep the same four door flags there and in the form's table.
                Assert.Equal("U1 U2 U3 U4 U5 New", string.Join(" ", Array.ConvertAll(copied.tblUser.Select(), r => (string)r["colName"])));
                foreach (ControllerData.tblUserDataTable t in new[] { copied.tblUser, data.tblUser })
                    foreach (string doors in new[] { "3 False True True True", "99 True False True False" })
                    {
                        ControllerData.tblUserRow row = (ControllerData.tblUserRow)t.Select("colCardNo = '" + doors.Split(' ')[0] + "'")[0];
                        Assert.Equal(doors, string.Join(" ", row.colCardNo, row.Door1, row.Door2, row.Door3, row.Door4));
                    }
            }
            finally
            {
                other.Stop();
            }
        }

        [Fact]
        public void AnEmptyPortIsRefusedWithAMessageAtLoginAndInTheNetworkSettings()
        {
            using (FrmLogin login = new FrmLogin())
            {
                login.Controls.Find("txtIP", true)[0].Text = "127.0.0.1";
                // An empty port makes the login show one message, answered OK. The login's
                // DialogResult stays None, so the login form stays open.
                login.Controls.Find("txtPort", true)[0].Text = "";
                Assert.Equal(1, Answer(() => Click(login, "btnOK_Click"), f => f.DialogResult = DialogResult.OK));
                Assert.Equal(DialogResult.None, login.DialogResult);
            }

            ((ComboBox)form.Controls.Find("cboMaskNetwork", true)[0]).SelectedIndex = 0;
            form.Controls.Find("txtIPAddress", true)[0].Text = "127.0.0.1";
            form.Controls.Find("txtGateway", true)[0].Text = "";
            form.Controls.Find("txtPort", true)[0].Text = "";
            // The network settings, with an empty port and gateway, also show exactly one message.
            Assert.Equal(1, Answer(() => Click(form, "btnIPAddress_Click"), f => f.DialogResult = DialogResult.No));
        }

        [Fact]
        public void ExportWritesTheUsersLeftAfterADelete()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Row(1).Delete();
            try
            {
                // Two dialogs are expected: a question answered Yes, then the save dialog, which
                // is given path.
                Assert.Equal(2, Answer(() => Click(form, "tsMenuItmExportUsers_Click"), f => YesOrSaveAs(f, path)));
                // The file has a header and one line for each user left, 1, 3, 4 and 5, with
                // fields split by ';' and only the two door columns of this unit. The lines are
                // joined by spaces to compare them.
                Assert.Equal("colID;colCardNo;colName;Door1;Door2 1;1;U1;True;True 3;3;U3;True;True 4;4;U4;True;True 5;5;U5;True;True",
                    string.Join(" ", System.IO.File.ReadAllLines(path)));
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
