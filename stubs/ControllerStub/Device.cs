// A stand-in for the card controller device, not the device. It keeps the controller's state in
// memory and answers the requests that CardControler's Controller class sends with pages built
// from that state, holding the markers that Controller.cs and Helper.cs cut them apart by.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace ControllerStub
{
    public class Device
    {
        public int Port = 8080;
        public int Doors = 2;
        public string Name = "abc";
        public string Password = "123";
        public string Serial = "12345";
        public string Ip = "127.0.0.1";
        public bool Dhcp;

        private const int PageSize = 10;
        private const string Mac = "00-1A-2B-3C-4D-5E";
        private const string TableHead = "<table border=1 align=center><tr><th>Item</th><th>Value</th><th>Operation</th></tr>";
        private static readonly string[,] Menu = { { "s7", "Home" }, { "s1", "AddCard" }, { "s2", "Users" }, { "s4", "Swipe" }, { "s5", "Configure" }, { "s6", "Exit" } };

        private class User { public int Id; public string Card, Name; public bool[] Doors = { true, true, true, true }; }
        private class Event { public string Card, Name, Status; public DateTime Time; }

        private readonly List<User> users = new List<User>();
        private readonly List<Event> events = new List<Event>();
        private readonly string[] doorNames = { "", "", "", "" };
        private readonly string[] doorDelays = { "3", "3", "3", "3" };
        private string mask = "255.255.255.0", gateway = "", super1 = "", super2 = "";
        private TimeSpan clock;
        private bool loggedIn, autoAdd;
        private int added, logId, doorToOpen;
        private TcpListener listener;

        public void Start()
        {
            TcpListener l = new TcpListener(IPAddress.Parse(Ip), Port);
            l.Start();
            listener = l;
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null)
                listener.Stop();
        }

        /// <summary>A card at the reader of door (1 to Doors).</summary>
        public void Swipe(string card, int door)
        {
            lock (this)
            {
                if (door < 1 || door > Doors)
                {
                    Console.WriteLine("There is no door " + door);
                    return;
                }
                User user = users.Find(u => u.Card == card);
                if (autoAdd && user == null)
                {
                    added++;
                    Console.WriteLine("Card " + card + " added as user " + Add(card, "").Id);
                    return;
                }
                bool allowed = user != null && user.Doors[door - 1];
                string at = Doors > 1 ? " #" + door : "";
                Record(card, user == null ? "" : user.Name, (allowed ? "Allow IN" : "Denied") + at);
                if (allowed)
                    Console.WriteLine("Door " + door + " opened for card " + card);
            }
        }

        private void Record(string card, string name, string status)
        {
            events.Add(new Event { Card = card, Name = name, Status = status, Time = Now() });
        }

        private DateTime Now()
        {
            return DateTime.Now + clock;
        }

        private void Accept(TcpListener l)
        {
            try
            {
                while (true)
                {
                    TcpClient client = l.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }
            catch (Exception) { }   // the listener was stopped
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    string[] head = ReadHead(s).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] request = head[0].Split(' ');
                    int length = 0;
                    foreach (string h in head)
                    {
                        int i = h.IndexOf(':');
                        string key = i < 0 ? "" : h.Substring(0, i).Trim().ToLowerInvariant();
                        if (key == "content-length")
                            length = int.Parse(h.Substring(i + 1).Trim());
                        else if (key == "expect")
                            Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] body = new byte[length];
                    for (int n = 0, r = 1; n < length && r > 0; n += r)
                        r = s.Read(body, n, length - n);
                    NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8);
                    string page;
                    bool reboot;
                    lock (this)
                        page = Answer(request[0], request.Length > 1 ? request[1] : "/", form, out reboot);
                    if (reboot)
                    {
                        // The network settings take effect: listen at the address just set.
                        Stop();
                        Start();
                        Console.WriteLine("Rebooted, now at http://" + Ip + ":" + Port + "/");
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(page);
                    Write(s, "HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    s.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Request failed: " + e.Message);
            }
        }

        private static string ReadHead(NetworkStream s)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                    break;
            }
            return head.ToString();
        }

        private static void Write(NetworkStream s, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
        }

        private string Answer(string method, string path, NameValueCollection f, out bool reboot)
        {
            reboot = false;
            string act = path.TrimStart('/');
            if (method == "POST" && act == "ACT_ID_1")
            {
                loggedIn = f["username"] == Name && f["password"] == Password;
                return loggedIn ? AddCardPage("") : LoginPage("<p align=center>Wrong name or password</p>");
            }
            if (method != "POST" || !loggedIn)
                return LoginPage("");
            switch (act)
            {
                case "ACT_ID_21":
                    if (f["s1"] != null) return AddCardPage("");
                    if (f["s2"] != null) return UsersPage(1);
                    if (f["s4"] != null) return EventsPage(1);
                    if (f["s5"] != null) return SettingsPage("");
                    if (f["s6"] != null)
                    {
                        loggedIn = false;
                        return LoginPage("");
                    }
                    return HomePage("");
                case "ACT_ID_312":
                    AddUser(f["AD21"], f["AD22"]);
                    return AddCardPage("");
                case "ACT_ID_314":
                    return AutoAdd(f);
                case "ACT_ID_324":
                    return EditUser(f);
                case "ACT_ID_325":
                    return UsersPage(f["PN"] == null ? 1 : Number(f["PC"]) / PageSize + 2);
                case "ACT_ID_345":
                    return EventsPage(f["PN"] == null ? 1 : (events.Count - 1 - Number(f["PC"])) / PageSize + 2);
                case "ACT_ID_355":
                    return Configure(f, out reboot);
                case "ACT_ID_701":
                    for (int d = 1; d <= Doors; d++)
                        if (f["UNCLOSE" + d] != null)
                        {
                            doorToOpen = d;
                            return Page("s7", "<form method=post action=ACT_ID_702><p align=center>Please Confirm again<br><input type=submit name=Y1 value='Remote Open #" + d + " Door " + doorNames[d - 1] + "'></p></form>");
                        }
                    return HomePage("");
                case "ACT_ID_702":
                    if (f["Y1"] != null && doorToOpen > 0)
                    {
                        int d = doorToOpen;
                        doorToOpen = 0;
                        Console.WriteLine("Door " + d + " opened remotely");
                        Record("", "", Doors > 1 ? "Remote Open #" + d : "Remote Open");
                        return HomePage("<p align=center>Remote Open #" + d + " Door successfully!</p>");
                    }
                    return HomePage("");
            }
            return HomePage("");
        }

        private static int Number(string s)
        {
            int n;
            int.TryParse(s, out n);
            return n;
        }

        private static string Cell(string s)
        {
            return string.IsNullOrEmpty(s) ? "&nbsp;" : s;
        }

        private static string Row(string item, string value, string operation)
        {
            return "<tr align=center><td>" + item + "</td><td>" + value + "</td><td>" + operation + "</td></tr>";
        }

        private static string Message(string text)
        {
            return "<p align=Center>" + text + "</p>";
        }

        private static string Page(string current, string body)
        {
            StringBuilder sb = new StringBuilder("<html><head><title>Access Controller</title></head><body><form method=post action=ACT_ID_21>");
            for (int i = 0; i < Menu.GetLength(0); i++)
                sb.Append(Menu[i, 0] == current ? "<b>" + Menu[i, 1] + "</b>" : "<input type=submit name=" + Menu[i, 0] + " value=" + Menu[i, 1] + ">");
            return sb.Append("</form>").Append(body).Append("</body></html>").ToString();
        }

        private string LoginPage(string message)
        {
            return "<html><head><title>Access Controller</title></head><body>" + message
                + "<form method=post action=ACT_ID_1><table align=center><tr><td>User Name</td><td><input type=text name=username></td></tr>"
                + "<tr><td>Password</td><td><input type=password name=password></td></tr></table>"
                + "<input type=hidden name=logId value='" + (++logId) + "'><p align=center><input type=submit value=Login></p></form></body></html>";
        }

        private string HomePage(string message)
        {
            StringBuilder sb = new StringBuilder(message + "<form method=post action=ACT_ID_701><table border=1 align=center><tr><th>Door</th><th>Operation</th></tr>");
            for (int d = 1; d <= Doors; d++)
                sb.Append("<tr align=center><td>#" + d + " Door " + Cell(doorNames[d - 1]) + "</td><td><input type=submit name=UNCLOSE" + d + " value='Remote Open #" + d + " Door " + doorNames[d - 1] + "'></td></tr>");
            return Page("s7", sb.Append("</table></form>").ToString());
        }

        private string AddCardPage(string message)
        {
            return Page("s1", "<form method=post action=ACT_ID_312>" + TableHead
                + Row("Card NO", "<input type=text name=AD21 maxlength=10>", "&nbsp;")
                + Row("Name", "<input type=text name=AD22 maxlength=16>", "<input type=submit name=25 value=Add>")
                + "</table></form><form method=post action=ACT_ID_314><table align=center><tr><td><div><span><input type=submit name=A1 value='Auto Add by Swiping'>"
                + "</span></div></td></tr></table></form><div class=gbh style=left:0></div><div class=gbh style=right:0></div>" + message);
        }

        private void AddUser(string card, string name)
        {
            if (!string.IsNullOrEmpty(card) && users.Find(u => u.Card == card) == null)
                Add(card, name ?? "");
        }

        // A user keeps its ID for good; a new one takes the first ID that is free. users stays in ID order.
        private User Add(string card, string name)
        {
            int i = 0;
            while (i < users.Count && users[i].Id == i + 1)
                i++;
            User user = new User { Id = i + 1, Card = card, Name = name };
            users.Insert(i, user);
            return user;
        }

        private string AutoAdd(NameValueCollection f)
        {
            if (f["A1"] != null)
                return Page("s1", "<form method=post action=ACT_ID_314><p align=center>Add cards by swiping them at the reader?</p>"
                    + "<p align=center><input type=submit name=Y1 value='Confirm Auto AddCard By Swiping'><input type=submit name=Q1 value=Exit></p></form>");
            if (f["Y1"] != null)
            {
                autoAdd = true;
                added = 0;
                return Page("s1", "<form method=post action=ACT_ID_314><p align=center>Now you can add card by swiping. Please swipe...</p>"
                    + "<p align=center><input type=submit name=Q1 value=Exit></p></form>");
            }
            int count = autoAdd ? added : 0;
            autoAdd = false;
            return AddCardPage("<p align=center>Auto add " + count + " cards</p>");
        }

        private string UsersPage(int page)
        {
            int pages = Math.Max(1, (users.Count + PageSize - 1) / PageSize);
            page = Math.Min(Math.Max(page, 1), pages);
            int start = (page - 1) * PageSize, end = Math.Min(users.Count, start + PageSize);
            StringBuilder sb = new StringBuilder("<form method=post action=ACT_ID_325><input type=hidden name=PC value='" + start + "'>"
                + "<input type=hidden name=PE value='" + Math.Max(start, end - 1) + "'><input type=submit name=PN value='Next'>"
                + "<input type=submit name=PE value='Last'> Total Users: " + users.Count + "</form>"
                + "<form method=post action=ACT_ID_324><table border=1 align=center><tr><th>ID</th><th>Card NO</th><th>Name</th><th>Operation</th></tr>");
            for (int i = start; i < end; i++)
                sb.Append("<tr align=center><td>" + users[i].Id + "</td><td>" + Cell(users[i].Card) + "</td><td>" + Cell(users[i].Name)
                    + "</td><td><input type=submit name=E" + (users[i].Id - 1) + " value=Edit><input type=submit name=D" + (users[i].Id - 1) + " value=Delete></td></tr>");
            return Page("s2", sb.Append("</table></form>").ToString());
        }

        // E<n>=Edit, USX<n>=name&24..27=0|1&S<n>=Save, D<n>=Delete, X<n>=OK; n is the user's ID - 1.
        private string EditUser(NameValueCollection f)
        {
            foreach (string key in f.AllKeys)
            {
                int n;
                if (key == null || key.Length < 2 || "ESDX".IndexOf(key[0]) < 0 || !int.TryParse(key.Substring(1), out n))
                    continue;
                int at = users.FindIndex(u => u.Id == n + 1);
                if (at < 0)
                    break;
                User user = users[at];
                switch (key[0])
                {
                    case 'E':
                        StringBuilder doors = new StringBuilder();
                        for (int d = 0; d < Doors; d++)
                            doors.Append((d == 0 ? "" : "<br>") + "#" + (d + 1) + " Door <select name=" + (24 + d) + "><option value='0'" + (user.Doors[d] ? "" : " selected")
                                + ">No</option><option value='1'" + (user.Doors[d] ? " selected" : "") + ">Yes</option></select>");
                        return Page("s2", "<form method=post action=ACT_ID_324><table border=1 align=center><tr><th>ID</th><th>Card NO</th><th>Name</th><th>Doors</th><th>Operation</th></tr>"
                            + "<tr align=center><td>" + (n + 1) + "</td><td>" + Cell(user.Card) + "</td><td><input type=text name=USX" + n + " value='" + user.Name + "' maxlength=16></td>"
                            + "<td>" + doors + "</td><td><input type=submit name=S" + n + " value=Save></td></tr></table></form>");
                    case 'S':
                        user.Name = f["USX" + n] ?? user.Name;
                        for (int d = 0; d < Doors; d++)
                            if (f[(24 + d).ToString()] != null)
                                user.Doors[d] = f[(24 + d).ToString()] != "0";
                        return UsersPage(at / PageSize + 1);
                    case 'D':
                        return Page("s2", "<form method=post action=ACT_ID_324><p align=center>Delete user " + (n + 1) + ", card " + user.Card + "?</p>"
                            + "<p align=center><input type=submit name=X" + n + " value=OK></p></form>");
                    default:
                        users.RemoveAt(at);
                        return UsersPage(at / PageSize + 1);
                }
            }
            return UsersPage(1);
        }

        private string EventsPage(int page)
        {
            int count = events.Count, pages = (count + PageSize - 1) / PageSize;
            page = count == 0 ? 0 : Math.Min(Math.Max(page, 1), pages);
            int first = count - 1 - Math.Max(page - 1, 0) * PageSize, last = Math.Max(0, first - PageSize + 1);
            StringBuilder sb = new StringBuilder("<form method=post action=ACT_ID_345><input type=hidden name=PC value='" + Math.Max(first, 0) + "'>"
                + "<input type=hidden name=PE value='" + last + "'><input type=submit name=PF value='Refresh'>&nbsp;Page&nbsp;" + page + "&nbsp;Of&nbsp;" + pages
                + "&nbsp;<input type=submit name=PN value='Next'></form>"
                + "<table border=1 align=center><tr><th>ID</th><th>Card NO</th><th>Name</th><th>Status</th><th>DateTime</th></tr>");
            for (int i = first; i >= last; i--)
                sb.Append("<tr align=center><td>" + (i + 1) + "</td><td>" + Cell(events[i].Card) + "</td><td>" + Cell(events[i].Name) + "</td><td>" + events[i].Status
                    + "</td><td>" + events[i].Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</td></tr>");
            return Page("s4", sb.Append("</table>").ToString());
        }

        private string SettingsPage(string message)
        {
            StringBuilder sb = new StringBuilder(message + "<form method=post action=ACT_ID_355>" + TableHead
                + Row("Reboot", "&nbsp;", "<input type=submit name=E16 value='Reboot'>")
                + Row("Device NO", Serial, "&nbsp;")
                + Row("Realtime Clock", Now().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "<input type=submit name=E23 value='Adjust Time'>"));
            for (int d = 0; d < Doors; d++)
                sb.Append(Row("#" + (d + 1) + " Door&nbsp;Name", Cell(doorNames[d]), "<input type=submit name=E3" + d + " value=Edit>"));
            for (int d = 0; d < Doors; d++)
                sb.Append(Row("#" + (d + 1) + " Door&nbsp;Open Door Delay(second)", Cell(doorDelays[d]), "<input type=submit name=E4" + d + " value=Edit>"));
            sb.Append(Row("Super Card[AutoAdd Card]", " " + super1 + "," + super2 + "&nbsp;", "<input type=submit name=E25 value=Edit>"));
            sb.Append(Row("Login Name and Password", "&nbsp;", "<input type=submit name=E13 value=Edit>"));
            sb.Append(Row(Dhcp ? "Obtain an IP address automatically" : "Use the following IP address", "&nbsp;", "<input type=submit name=E12 value=Edit>"));
            sb.Append(Row("IP", Ip, "&nbsp;") + Row("Subnet mask", mask, "&nbsp;") + Row("Gateway", Cell(gateway), "&nbsp;"));
            return Page("s5", sb.Append("</table></form>").ToString());
        }

        private static string EditPage(string rows)
        {
            return Page("s5", "<form method=post action=ACT_ID_355>" + TableHead + rows + "</table></form>");
        }

        private static string Inputs(string prefix, int first, string address)
        {
            string[] parts = address.Split('.');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 4; i++)
                sb.Append((i == 0 ? "" : ".") + "<input type=text name=" + prefix + (first + i) + " value='" + (parts.Length == 4 ? parts[i] : "") + "' size=3>");
            return sb.ToString();
        }

        private static string Select(string name, int from, int to, int value)
        {
            StringBuilder sb = new StringBuilder("<select name=" + name + ">");
            for (int i = from; i <= to; i++)
                sb.Append("<option value=" + i + (i == value ? " selected" : "") + ">" + i + "</option>");
            return sb.Append("</select>").ToString();
        }

        private string Configure(NameValueCollection f, out bool reboot)
        {
            reboot = f["Reboot"] != null;
            if (reboot)
            {
                loggedIn = false;
                autoAdd = false;
                return Page("s5", "<p align=center>Rebooting...</p>");
            }
            for (int d = 0; d < Doors; d++)
            {
                string door = "#" + (d + 1) + " Door&nbsp;";
                if (f["E3" + d] != null)
                    return EditPage(Row(door + "Name", "<input type=text name=COXDOOR21 value='" + doorNames[d] + "' maxlength=16>", "<input type=submit name=S3" + d + " value=Save>"));
                if (f["E4" + d] != null)
                    return EditPage(Row(door + "Open Door Delay(second)", "<input type=text name=COXDELAY21 value='" + doorDelays[d] + "' maxlength=3>", "<input type=submit name=S4" + d + " value=Save>"));
                if (f["S3" + d] != null && f["COXDOOR21"] != null)
                {
                    doorNames[d] = f["COXDOOR21"];
                    return SettingsPage(Message("Successfully."));
                }
                if (f["S4" + d] != null)
                {
                    doorDelays[d] = f["COXDELAY21"] ?? "";
                    return SettingsPage(Message("Successfully."));
                }
            }
            if (f["E12"] != null)
                return EditPage(Row("MAC Address", Mac, "&nbsp;")
                    + Row("Address", "<input type=radio name=20 value=1" + (Dhcp ? " checked" : "") + ">Obtain an IP address automatically<br>"
                        + "<input type=radio name=20 value=2" + (Dhcp ? "" : " checked") + ">Use the following IP address", "&nbsp;")
                    + Row("IP", Inputs("COXIP2", 1, Ip), "&nbsp;")
                    + Row("Subnet mask", "<select name=25><option value=0" + (mask == "255.255.0.0" ? "" : " selected") + ">255.255.255.0</option>"
                        + "<option value=1" + (mask == "255.255.0.0" ? " selected" : "") + ">255.255.0.0</option></select>", "&nbsp;")
                    + Row("Gateway", Inputs("COXIP2", 6, gateway), "&nbsp;")
                    + Row("HTTP Port", "<input type=text name=COXHTTPPORT value='" + Port + "' size=5>", "<input type=submit name=S12 value=Save>"));
            if (f["S12"] != null)
            {
                // Dhcp is only stored and shown on the pages. After a reboot the stub still
                // listens at the typed Ip, whereas a device set to obtain its address
                // automatically would take one from a DHCP server.
                Dhcp = f["20"] == "1";
                Ip = f["COXIP21"] + "." + f["COXIP22"] + "." + f["COXIP23"] + "." + f["COXIP24"];
                mask = f["25"] == "1" ? "255.255.0.0" : "255.255.255.0";
                gateway = string.IsNullOrEmpty(f["COXIP26"]) ? "" : f["COXIP26"] + "." + f["COXIP27"] + "." + f["COXIP28"] + "." + f["COXIP29"];
                Port = Number(f["COXHTTPPORT"]);
                return Page("s5", "<p align=center>Successfully. Please Reboot the device</p>"
                    + "<form method=post action=ACT_ID_355><p align=center><input type=submit name=Reboot value=Reboot></p></form>");
            }
            if (f["E13"] != null)
                return EditPage(Row("Old Name", "<input type=text name=COXOP21 maxlength=16 size=10>", "&nbsp;")
                    + Row("Old Password", "<input type=password name=COXOP22 maxlength=16 size=10>", "&nbsp;")
                    + Row("New Name", "<input type=text name=COXOP23 maxlength=16 size=10>", "&nbsp;")
                    + Row("New Password", "<input type=password name=COXOP24 maxlength=16 size=10>", "&nbsp;")
                    + Row("Confirm Password", "<input type=password name=COXOP25 maxlength=16 size=10>", "<input type=submit name=S13 value=Save>"));
            if (f["S13"] != null)
            {
                bool ok = f["COXOP21"] == Name && f["COXOP22"] == Password && f["COXOP24"] == f["COXOP25"];
                if (ok)
                {
                    Name = f["COXOP23"];
                    Password = f["COXOP24"];
                }
                return SettingsPage(Message(ok ? "Successfully." : "Wrong name or password."));
            }
            if (f["E25"] != null)
                return EditPage(SuperCardRow(1, super1) + SuperCardRow(2, super2));
            if (f["S33"] != null || f["S34"] != null)
            {
                int i = f["S33"] != null ? 1 : 2;
                if (i == 1)
                    super1 = f["PWD1"] ?? "";
                else
                    super2 = f["PWD2"] ?? "";
                return SettingsPage(Message("Super Card" + i + " Successfully"));
            }
            if (f["E23"] != null)
            {
                DateTime now = Now();
                return EditPage(Row("Year", Select("21", 2000, 2099, now.Year), "&nbsp;") + Row("Month", Select("22", 1, 12, now.Month), "&nbsp;")
                    + Row("Day", Select("23", 1, 31, now.Day), "&nbsp;") + Row("Hour", Select("24", 0, 23, now.Hour), "&nbsp;")
                    + Row("Minute", Select("25", 0, 59, now.Minute), "&nbsp;") + Row("Second", Select("26", 0, 59, now.Second), "<input type=submit name=S23 value=Save>"));
            }
            if (f["S23"] != null)
            {
                DateTime time = new DateTime(Number(f["21"]), Number(f["22"]), Number(f["23"]), Number(f["24"]), Number(f["25"]), 0).AddSeconds(Number(f["26"]));
                clock = time - DateTime.Now;
                return SettingsPage(Message("Adjust Time Successfully"));
            }
            return SettingsPage("");
        }

        private static string SuperCardRow(int i, string card)
        {
            return "<tr align=center><td>Super Card" + i + "</td><input type=hidden name=DESC" + i + " maxlength=4><td><input type='text' name=PWD" + i
                + " value='" + card + "' maxlength=10></td><td><input type=submit name=S3" + (2 + i) + " value=Save></td></tr>";
        }
    }
}
