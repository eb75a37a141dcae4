/*
 * Each test starts the Device on a free loopback port and connects a Controller to it with the
 * login the device field sets. It then drives Controller's page methods and checks the results,
 * either through Controller's getters or by reading users and events back into a fresh
 * ControllerData table. xUnit builds a new instance of the class for every test, so every test
 * gets its own device, and Dispose stops it afterwards. In every test, loadPageAddUser comes
 * before addUser, and loadPageUsers comes before updateUser or deleteUser.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ControllerStub;
using Xunit;

namespace CardControler.Tests
{
    // The controller jobs, run through Controller as MainForm runs them, against the stand-in.
    public class ControllerTests : IDisposable
    {
        /// <summary>
        /// Connect logs in with this name and password, and the first test expects the serial 4711
        /// back from the controller.
        /// </summary>
        private readonly Device device = new Device { Name = "admin", Password = "1234", Serial = "4711" };
        /// <summary>
        /// Holds the error text of the last controller call, which each Assert.True passes as its
        /// message, so a failing step shows the controller's own text.
        /// </summary>
        private string err;

        public void Dispose()
        {
            // Runs after every test, even one whose assertion failed, so the device's port is
            // given back.
            device.Stop();
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port, and the listener is
        /// stopped at once so the device or a controller can bind it.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Leaves the Controller unconnected, so a test can call connect itself and expect it to
        /// fail as well as succeed.
        /// </summary>
        private static Controller NewController(int port, string name, string password)
        {
            Controller c = new Controller();
            c.name = name;
            c.password = password;
            c.setIpAddr("127.0.0.1");
            c.setIpPort(port.ToString());
            return c;
        }

        private Controller Connect(int doors)
        {
            // Doors and the new port are set before Start, and the same port is then handed to the
            // controller.
            device.Doors = doors;
            device.Port = FreePort();
            device.Start();
            Controller c = NewController(device.Port, "admin", "1234");
            Assert.True(c.connect(out err), err);
            return c;
        }

        private void AddUsers(Controller c, params string[] cards)
        {
            // Opens the add-user page once before the adds; each card becomes a user named "U"
            // plus the card, so card "7" gives "U7".
            Assert.True(c.loadPageAddUser(out _, out err), err);
            foreach (string card in cards)
                Assert.True(c.addUser(out err, "U" + card, card), err);
        }

        private ControllerData.tblUserDataTable Users(Controller c)
        {
            // A new ControllerData each time keeps rows from an earlier read out of the result.
            ControllerData data = new ControllerData();
            Assert.True(c.getData(out err, data.tblUser, Helper.ControllerTable.Users), err);
            return data.tblUser;
        }

        private ControllerData.tblEventDataTable Events(Controller c, DateTime from)
        {
            ControllerData data = new ControllerData();
            Assert.True(c.getEvents(out err, data.tblEvent, from), err);
            return data.tblEvent;
        }

        private static ControllerData.tblUserRow User(ControllerData.tblUserDataTable t, int i)
        {
            return (ControllerData.tblUserRow)t.Rows[i];
        }

        private static ControllerData.tblEventRow Event(ControllerData.tblEventDataTable t, int i)
        {
            return (ControllerData.tblEventRow)t.Rows[i];
        }

        [Fact]
        public void ConnectReadsTheSettingsAndFailsOnAWrongPasswordNoDeviceOrALostDevice()
        {
            // Dhcp is set before Connect so that connect reads it along with the serial, door
            // count, IP and MAC.
            device.Dhcp = true;
            Controller c = Connect(4);
            Assert.True(c.isConnected);
            Assert.True(c.getIsDHCPAddr);
            Assert.Equal("4711", c.getSerialNumber);
            Assert.Equal(4, c.getCountOfDoors);
            Assert.Equal("127.0.0.1", c.getInternalIP);
            Assert.Equal("00-1A-2B-3C-4D-5E", c.getMacAddressOfControler);

            Controller wrong = NewController(device.Port, "admin", "bad");
            Assert.False(wrong.connect(out err));
            Assert.Equal(Helper.getLocale("msgBadNameOrPwd"), err);

            // A fresh FreePort has nothing listening on it, so connect fails with the
            // cannot-connect text and more after it.
            Controller none = NewController(FreePort(), "admin", "1234");
            Assert.False(none.connect(out err));
            Assert.StartsWith(Helper.getLocale("msgCannotConnect"), err);

            // Stops the device while c still counts itself connected; the next page load fails and
            // clears isConnected.
            device.Stop();
            Assert.False(c.loadPageUsers(out _, out err));
            Assert.False(c.isConnected);
        }

        [Fact]
        public void UsersAreReadOverPagesWithDoorRights()
        {
            Controller c = Connect(2);
            AddUsers(c, "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12");
            Assert.True(c.loadPageUsers(out _, out err), err);
            // 11 is the user ID of card "11", so this changes the row at index 10; the row at
            // index 11 is ID 12, showing rows in ID order from zero. The booleans give Door1 true
            // and Door2 false, while user 10 keeps Door2.
            Assert.True(c.updateUser(out err, 11, "Kim", true, false, true, true), err);

            ControllerData.tblUserDataTable users = Users(c);
            Assert.Equal(12, users.Rows.Count);
            Assert.Equal(12u, User(users, 11).colID);
            Assert.Equal("Kim", User(users, 10).colName);
            Assert.True(User(users, 10).Door1);
            Assert.False(User(users, 10).Door2);
            Assert.True(User(users, 9).Door2);
        }

        [Fact]
        public void AddUpdateAndDeleteAUserByItsKeptID()
        {
            Controller c = Connect(2);
            AddUsers(c, "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12");
            Assert.True(c.loadPageUsers(out _, out err), err);
            // After ID 1 is deleted, row 0 is ID 2 with card 2 and row 10 is still ID 12, so the
            // other users keep their IDs. Card "99", added later, takes the freed ID 1 and sorts
            // first.
            Assert.True(c.deleteUser(out err, 1), err);
            Assert.True(c.updateUser(out err, 2, "Bob", false, true, true, true), err);

            ControllerData.tblUserDataTable users = Users(c);
            Assert.Equal(11, users.Rows.Count);
            Assert.Equal("2 2 Bob False", string.Join(" ", User(users, 0).colID, User(users, 0).colCardNo, User(users, 0).colName, User(users, 0).Door1));
            Assert.Equal(12u, User(users, 10).colID);

            AddUsers(c, "99");
            users = Users(c);
            Assert.Equal("1 99", User(users, 0).colID + " " + User(users, 0).colCardNo);
        }

        [Fact]
        public void AddBySwiping()
        {
            Controller c = Connect(1);
            AddUsers(c, "100");
            // Three cards are swiped in swipe mode and card 100 is already a user, so
            // exitAddSwipping gives 2. The new cards follow, with 556 last.
            Assert.True(c.loadPageSwiping(out _, out err), err);
            device.Swipe("555", 1);
            device.Swipe("100", 1);
            device.Swipe("556", 1);
            Assert.Equal(2, c.exitAddSwipping());

            ControllerData.tblUserDataTable users = Users(c);
            Assert.Equal(3, users.Rows.Count);
            Assert.Equal("556", User(users, 2).colCardNo);
        }

        [Fact]
        public void EventsAreReadOverPagesNewestFirstFromADate()
        {
            Controller c = Connect(2);
            AddUsers(c, "100");
            Assert.True(c.loadPageUsers(out _, out err), err);
            Assert.True(c.updateUser(out err, 1, "Ann", true, false, true, true), err);
            // Setting the clock back to 2020 dates these first 15 swipes in 2020. The clock is
            // then reset to now for 15 more, the last of them at door 2.
            Assert.True(c.loadPageSetDateTime(out _, out err, new DateTime(2020, 1, 1, 12, 0, 0)), err);
            for (int i = 0; i < 15; i++)
                device.Swipe("100", 1);
            Assert.True(c.loadPageSetDateTime(out _, out err, DateTime.Now), err);
            for (int i = 0; i < 15; i++)
                device.Swipe("100", i == 14 ? 2 : 1);

            // Reading from yesterday gives 20 rows. Row 0 is ID 30, the door-2 swipe, whose status
            // lacks "IN" because Ann's Door2 is false. Row 1 is a door-1 swipe labelled "IN #1".
            ControllerData.tblEventDataTable recent = Events(c, DateTime.Today.AddDays(-1));
            Assert.Equal(20, recent.Rows.Count);
            Assert.Equal(30u, Event(recent, 0).colID);
            Assert.Equal("100", (string)Event(recent, 0)["colCardNo"]);
            Assert.DoesNotContain("IN", (string)Event(recent, 0)["colStatus"]);
            Assert.Equal("IN #1", (string)Event(recent, 1)["colStatus"]);
            Assert.Equal("Ann", (string)Event(recent, 1)["colName"]);

            // Ten years back reaches all 30 events, and the last row is the oldest: ID 1, dated
            // 2020.
            ControllerData.tblEventDataTable all = Events(c, DateTime.Today.AddYears(-10));
            Assert.Equal(30, all.Rows.Count);
            Assert.Equal(1u, Event(all, 29).colID);
            Assert.Equal(2020, Event(all, 29).colDateTime.Year);
        }

        [Fact]
        public void OpenADoor()
        {
            Controller c = Connect(2);
            // Opening door 2 writes a single event whose status names door #2.
            Assert.True(c.loadPageOpenDoor(out _, out err, 2), err);
            ControllerData.tblEventDataTable events = Events(c, DateTime.Today.AddDays(-1));
            Assert.Equal(1, events.Rows.Count);
            Assert.Contains("#2", (string)Event(events, 0)["colStatus"]);
        }

        [Fact]
        public void SetDoorDelays()
        {
            Controller c = Connect(2);
            // The unit has two doors, so the delays for doors 3 and 4 are left empty.
            Assert.True(c.loadPageDelayDoor(out _, out err, "5", "7", "", ""), err);
            Assert.Equal("5", c.getDoorDelay);
            Assert.Equal("7", c.getDoorDelay2);
        }

        [Fact]
        public void SetDoorNames()
        {
            Controller c = Connect(4);
            Assert.True(c.loadPageDoorName(out _, out err, "Front", "Back", "Side gate", ""), err);
            // loadSerialNumber re-reads the settings, so the getters show the names just set, and
            // the empty fourth name reads back as "".
            Assert.True(c.loadSerialNumber(out err, false), err);
            Assert.Equal(4, c.getCountOfDoors);
            Assert.Equal("Front", c.getDoorName);
            Assert.Equal("Side gate", c.getDoorName3);
            Assert.Equal("", c.getDoorName4);
        }

        [Fact]
        public void SetNetworkParametersRebootAndReconnect()
        {
            Controller c = Connect(1);
            int port = FreePort();
            // The arguments are the IP, the flag that reads back as wideNetworkMask, the new port
            // and the gateway. The controller then reports the new port and can connect on it.
            Assert.True(c.loadPageSetIp(out _, out err, new byte[] { 127, 0, 0, 1 }, true, port, new byte[] { 127, 0, 0, 254 }), err);
            Assert.Equal(port.ToString(), c.getIpPort());
            Assert.True(c.connect(out err), err);
            Assert.True(c.wideNetworkMask);
            Assert.Equal("127.0.0.254", c.getGatewayOfController);
        }

        [Fact]
        public void ChangeLoginNameAndPassword()
        {
            Controller c = Connect(1);
            Assert.True(c.loadPageChangePwd(out _, out err, "boss", "9999"), err);
            // The old login is refused after the change, and the new one is accepted.
            Assert.False(NewController(device.Port, "admin", "1234").connect(out err));
            Assert.True(NewController(device.Port, "boss", "9999").connect(out err), err);
            c.password = "wrong";
            // c still holds the old name, and its password is now wrong, so it cannot make another
            // change.
            Assert.False(c.loadPageChangePwd(out _, out err, "x", "y"));
        }

        [Fact]
        public void SetSuperCards()
        {
            Controller c = Connect(4);
            Assert.True(c.loadPageSupercards(out _, out err, "111", "222"), err);
            Assert.Equal("111", c.getSuperCard1);
            Assert.Equal("222", c.getSuperCard2);
        }

        [Fact]
        public void SetDateAndTime()
        {
            Controller c = Connect(1);
            Assert.True(c.loadPageSetDateTime(out _, out err, new DateTime(2020, 5, 6, 7, 8, 9)), err);
            // Adding getTimeDiffToComputer to the PC clock should give the set time plus about one
            // second. Three seconds are allowed for the time the calls take.
            TimeSpan off = DateTime.Now.Add(c.getTimeDiffToComputer) - new DateTime(2020, 5, 6, 7, 8, 10);
            Assert.True(Math.Abs(off.TotalSeconds) < 3, off.ToString());
        }
    }
}
