/*
 * Drives a door access controller through its built-in web pages. Every operation is an HTTP GET
 * or form POST to an ACT_ID page, and each result is read by searching the returned HTML for fixed
 * marker strings. connect must succeed first: it fetches a login token, logs in, and loads the
 * configuration (serial number, doors, super cards, clock offset, network) into fields that the
 * other methods and properties read. sendRequest is the raw transport, and loadPage adds a
 * connected check plus one reconnect-and-retry. Most setters open the settings page, post an Edit
 * button, post new values with a Save button and check for a success text.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.IO;
using System.Data;
using System.Web;

namespace CardControler
{
    /// <summary>
    /// Holds one controller session. The base URL, the login name and password, and the settings
    /// cached by loadSerialNumber are shared by every request, so changing the address or
    /// credentials through this class also changes where and how later reconnects log in.
    /// </summary>
    class Controller
    {
        /// <summary>
        /// Used only to build the initial URL in the constructor; setIpAddr and setIpPort replace
        /// it.
        /// </summary>
        public const string DEFAULT_IP="192.168.168.123";
        public const string DEFAULT_PORT = "80";
        /// <summary>
        /// Placeholder host value: when ipOfController equals it, readSettings replaces the address
        /// with the internal IP read from the settings page.
        /// </summary>
        public const string DHCP_NAME = "mjac";

        /// <summary>
        /// ACT_ID page names are the form actions the device uses; the *_POST strings are button
        /// name=value pairs, and the *_ID strings are HTML fragments whose presence proves the
        /// expected page came back.
        /// </summary>
        private const string PAGE_MAIN = "ACT_ID_21";
        private const string PAGE_LOGIN = "ACT_ID_1";
        /// <summary>
        /// The login token is the text between this fragment and the next single quote on the start
        /// page.
        /// </summary>
        private const string PAGE_LOGIN_ID = "<input type=hidden name=logId value='";
        private const string PAGE_ADDCARD = "ACT_ID_312";
        private const string PAGE_ADDCARD_POST = "s1=AddCard";
        /// <summary>
        /// Its presence after the login POST is the only test that the name and password were
        /// accepted; exitAddSwipping also looks for it.
        /// </summary>
        private const string PAGE_ADDCARD_ID = "</span></div></td></tr></table></form><div class=gbh style=left:0></div><div class=gbh style=right:0></div>";
        private const string PAGE_USERS = "ACT_ID_325";
        private const string PAGE_USERS_ID = "<input type=submit name=PE value='Last'> Total Users: ";
        private const string PAGE_USERS_POST = "s2=Users";
        private const string PAGE_HOME_POST = "s7=Home";
        private const string PAGE_UPDATE_USER = "ACT_ID_324";
        private const string PAGE_ADDBYSWIP = "ACT_ID_314";
        private const string PAGE_ADDBYSWIP_POST1="A1=Auto+Add+by+Swiping";
        private const string PAGE_ADDBYSWIP_POST2 = "Y1=Confirm+Auto+AddCard+By+Swiping";
        private const string PAGE_ADDBYSWIP_ID="Now you can add card by swiping. Please swipe...";
        private const string PAGE_ADDBYSWIP_EXIT = "Q1=Exit";
        private const string PAGE_CONFIG_POST = "s5=Configure";
        /// <summary>
        /// Marks the settings page; offsets into that page (serial number, RTC, doors) are counted
        /// from just past this fragment.
        /// </summary>
        private const string PAGE_CONFIG_ID = "</td><td>&nbsp;</td><td><input type=submit name=E16 value='Reboot'>";
        private const string PAGE_BACKUP = "ACT_ID_355";
        private const string PAGE_BACKUP_POST = "E15=Enter";
        private const string PAGE_BACKUP_ID = "<td>Now run the command. The data will be backup to";
        private const string PAGE_OPENDOOR = "ACT_ID_701";
        private const string PAGE_EVENTS_POST = "s4=Swipe";
        private const string PAGE_EVENTS = "ACT_ID_345";
        private const string PAGE_EVENTS_ID = "value=Users><b>Swipe</b><input type=submit name=s5 value=Configure>";
        /// <summary>
        /// Confirms that the network edit form opened before new addresses are posted.
        /// </summary>
        private const string PAGE_SETIP_ID = "Item</th><th>Value</th><th>Operation</th></tr><tr align=center><td>MAC Address</td>";
        private const string DOOR_NAME_ID = " Door&nbsp;Name</td><td>";
        private const string DOOR_DELAY_ID = " Door&nbsp;Open Door Delay(second)</td><td>";
        private const string WARN_LONG_DOOR_OPEN_ID = "<td>How Long Door Open Before Warn (Second)</td><td>";
        private const string WARN_FORCED_DOOR_OPEN_ID = "<td>Forced-Open Warn Time (Second)</td><td>";
        private const string WARN_FAILED_10TIMES_ID = "<td>Failed-10-Times Warn Time (Second)</td><td>";

        /// <summary>
        /// Changed only through setConnectStatus, so every change raises ConnectionChangedHandler.
        /// </summary>
        private bool connected = false;
        private bool isDHCPAddr = false;
        /// <summary>
        /// Set by readSettings to 1, 2 or 4, never 3; it decides how many door names, delays and
        /// user door flags are read and written.
        /// </summary>
        private int countOfDoors = 1;
        /// <summary>
        /// Null when not connected or when the settings page lacks a device number; connect treats
        /// null as failure.
        /// </summary>
        private string serialNumber = null;
        private string urlOfController;
        private string ipOfController;
        private string portOfController;
        private string gatewayOfController;
        private string macAddressOfControler;
        /// <summary>
        /// Address the controller reports for itself; when it differs from ipOfController the
        /// controller is reached through a router (see getConnectOverRouter).
        /// </summary>
        private string internalIP;
        private string internalPort;

        UTF8Encoding encodingUTF8 = new UTF8Encoding();

        private string superCard1, superCard2;
        private string doorName, doorDelay;
        private string doorName2, doorDelay2;
        private string doorName3, doorDelay3;
        private string doorName4, doorDelay4;

        /// <summary>
        /// Controller clock minus local clock; positive when the controller is ahead.
        /// </summary>
        private TimeSpan timeDiffToComputer;

        public string name { get; set; }
        public string password { get; set; }

        public bool wideNetworkMask { get; set; }
        //constructor
        public Controller()
        {
            // Starts from the default address and port so connect can be tried without any setup.
            urlOfController = "http://" + DEFAULT_IP + ":" + DEFAULT_PORT + "/";
            ipOfController = DEFAULT_IP;
            portOfController = DEFAULT_PORT;
        }
        public TimeSpan getTimeDiffToComputer
        {
            get
            {
                return timeDiffToComputer;
            }
        }
        //public properties
        public bool isConnected
        {
            get { return connected; }
        }
        public string getSerialNumber
        {
            get
            {
                return serialNumber;
            }
        }
        public string getDoorName
        {
            get
            {
                return doorName;
            }
        }
        public string getDoorDelay
        {
            get
            {
                return doorDelay;
            }
        }
        public string getDoorName2
        {
            get
            {
                return doorName2;
            }
        }
        public string getDoorDelay2
        {
            get
            {
                return doorDelay2;
            }
        }
        public string getDoorName3
        {
            get
            {
                return doorName3;
            }
        }
        public string getDoorDelay3
        {
            get
            {
                return doorDelay3;
            }
        }
        public string getDoorName4
        {
            get
            {
                return doorName4;
            }
        }
        public string getDoorDelay4
        {
            get
            {
                return doorDelay4;
            }
        }
        public void setIpAddr(string ipAddr)
        {
            ipOfController = ipAddr;
            urlOfController = "http://" + ipAddr + ":" + portOfController + "/";
        }
        public string getIpAddr()
        {
            return ipOfController;
        }
        public void setIpPort(string ipPort)
        {
            portOfController = ipPort;
            // Counterpart of setIpAddr; either call alone keeps the URL complete, because each
            // uses the other field's current value.
            urlOfController = "http://" + ipOfController + ":" + portOfController + "/";
        }
        public string getIpPort()
        {
            return portOfController;
        }
        public string getGatewayOfController
        {
            get
            {
                return gatewayOfController;
            }
        }
        public string getMacAddressOfControler
        {
            get
            {
                return macAddressOfControler;
            }
        }
        public string getInternalIP
        {
            get
            {
                return internalIP;
            }
        }
        public string getInternalPort
        {
            get
            {
                return internalPort;
            }
        }
        public bool getIsDHCPAddr
        {
            get
            {
                return isDHCPAddr;
            }
        }
        /// <summary>
        /// True when the address used to reach the device differs from the address it reports,
        /// taken as connecting through a router; loadSerialNumber then clears internalPort and
        /// loadPageSetIp does not switch the URL to the new address.
        /// </summary>
        public bool getConnectOverRouter
        {
            get
            {
                return internalIP != ipOfController;
            }
        }
        public string getSuperCard1
        {
            get
            {
                return superCard1;
            }
        }

        public string getSuperCard2
        {
            get
            {
                return superCard2;
            }
        }
        public int getCountOfDoors
        {
            get
            {
                return countOfDoors;
            }
        }

        /// <summary>
        /// Raised by setConnectStatus only when the connected flag actually changes, not on every
        /// connect attempt.
        /// </summary>
        public event EventHandler ConnectionChangedHandler;
        protected virtual void OnConnectionChanged()
        {
            // A null check, since the event has no subscribers until one is attached.
            if (ConnectionChangedHandler != null)
                ConnectionChangedHandler(this, new System.EventArgs());
        }

        //public methods
        public bool connect(out string errMsg)
        {
            string data;
            string logId=null;
            string post;
            bool ok;

            // Plain GET with no form data; transport errors are prefixed with a localized "cannot
            // connect" text.
            ok = sendRequest(out data, out errMsg, urlOfController,null);
            if (!ok)
                errMsg = Helper.getLocale("msgCannotConnect")+errMsg;
            else
            {
                logId = Helper.subString(data, PAGE_LOGIN_ID, "'", 0);
                // A page with this exact title gets three extra POSTs before the settings are
                // read; the encoded form values are sent as they stand.
                bool testMikrovisor = data.Contains("<title>门禁专家</title>");
                // No logId on the start page means whatever answered at this address is not
                // serving the expected login form.
                if (logId == null)
                {
                    ok = false;
                    errMsg = Helper.getLocale("msgIpAddreessUsed");
                }
                else
                {
                    // All three values are URL-encoded, so spaces or '&' in a password cannot
                    // split the form body.
                    post = "username=" + HttpUtility.UrlEncode(this.name) + "&password=" + HttpUtility.UrlEncode(this.password) + "&logId=" + HttpUtility.UrlEncode(logId);
                    ok = sendRequest(out data, out errMsg, urlOfController + PAGE_LOGIN, post);
                    if (ok)
                    {
                        ok = data.Contains(PAGE_ADDCARD_ID);
                        if (ok)
                        {
                            if (testMikrovisor)
                            {
                                ok = sendRequest(out data, out errMsg, urlOfController + PAGE_MAIN, "s5=%C5%E4%26nbsp%3B%D6%C3");
                                if (ok)
                                    ok = sendRequest(out data, out errMsg, urlOfController + PAGE_BACKUP, "E17=%D1%A1%D4%F1%D3%EF%D1%D4");
                                if (ok)
                                    ok = sendRequest(out data, out errMsg, urlOfController + PAGE_BACKUP, "20=2&S17=%B1%A3%B4%E6");
                            }
                            if (ok)
                                ok = loadSerialNumber(out errMsg,true);

                            if (ok)
                            {
                                // Reading the settings can succeed without finding a device
                                // number, which is reported as an unknown version rather than as
                                // success.
                                ok = serialNumber != null;
                                if (!ok)
                                    errMsg = Helper.getLocale("msgUnknownVersion");
                            }
                        }
                        else
                            errMsg = Helper.getLocale("msgBadNameOrPwd");
                    }
                }
            }
            // Runs for success and failure alike, so a failed reconnect from loadPage also marks
            // the session disconnected and clears the serial number.
            setConnectStatus(ok);
            return ok;
        }

        public void disconnect()
        {
            if (connected)
            {
                // Sends the Exit button without waiting for a reply, then drops the local state
                // even if the device did not answer.
                requestNoAntwort(urlOfController + PAGE_MAIN, "s6=Exit");
                setConnectStatus(false);
            }
        }
        /// <summary>
        /// Fire-and-forget POST with a one-second timeout; every exception is swallowed. It is used
        /// for Exit and Reboot, where the device may not reply, and does nothing when not
        /// connected.
        /// </summary>
        private void requestNoAntwort(string url, string post)
        {
            if (connected)
            {
                HttpWebRequest request;
                HttpWebResponse response=null;

                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 1000;
                byte[] bytes = encodingUTF8.GetBytes(post);
                request.ContentLength = bytes.Length;
                try
                {
                    Stream os = request.GetRequestStream();
                    os.Write(bytes, 0, bytes.Length);
                    os.Close();

                    // Reading the response is what actually sends the request; the result is only
                    // closed.
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (Exception) { }
                if (response != null)
                    response.Close();
            }
        }
        /// <summary>
        /// Raises the event before clearing serialNumber, so handlers of a disconnect still see the
        /// old serial number.
        /// </summary>
        private void setConnectStatus(bool connectOk)
        {
            if (connected != connectOk)
            {
                connected = connectOk;
                OnConnectionChanged();
                if (!connectOk)
                    serialNumber = null;
            }
        }

        /// <summary>
        /// Reads the settings page, then the network edit page for the MAC address, and finally
        /// reloads the settings page; that last call's result is the return value. It returns false
        /// when any page fails or the MAC row is missing.
        /// </summary>
        public bool loadSerialNumber(out string errMsg, bool notConnected)
        {
            string data;
            int index;

            // Cleared first, so any failure below leaves it null and connect reports an unknown
            // version.
            serialNumber = null;
            if (loadPageSettings(out data,out index, out errMsg,notConnected))
            {
                // Searches from just past the settings marker so that an earlier "Device NO" text
                // cannot match.
                serialNumber = Helper.subString(data, "Device NO</td><td>", "<", index + PAGE_CONFIG_ID.Length);
                readSettings(data, index + PAGE_CONFIG_ID.Length);

                // Opening the network edit form (E12) is the only place the MAC address appears;
                // it is fetched with sendRequest, without reconnecting.
                if (sendRequest(out data, out errMsg, urlOfController + PAGE_BACKUP, "E12=Edit"))
                    index = data.IndexOf("<td>MAC Address</td><td>");
                else
                    index = -1;
                // A result of 0 is treated like not found; the MAC row is never at the very start
                // of a page.
                if (index > 0)
                {
                    macAddressOfControler = Helper.subStringNbsp(data, "<td>MAC Address</td><td>", "<", ref index);
                    // Over a router the port reached from outside says nothing about the device's
                    // own port, so internalPort is left empty.
                    if (getConnectOverRouter)
                        internalPort = string.Empty;
                    else
                        internalPort = portOfController;
                    // Goes back to the settings page, presumably so the device's form state is
                    // left on the settings page, and reuses its success flag as the overall
                    // result.
                    return loadPageSettings(out data, out index, out errMsg, notConnected);
                }
            }
            return false;
        }
        /// <summary>
        /// Parses the settings page in page order from index. Each subStringNbsp call takes index
        /// by ref, so the order of the lookups must follow the order of the rows on the page.
        /// </summary>
        private void readSettings(string htmlResponse, int index)
        {   
            readRTC(htmlResponse, ref index);
            doorName = Helper.subStringNbsp(htmlResponse, "<td>#1 Door&nbsp;Name</td><td>", "<", ref index);
            // The door count is probed with limited windows: a "#2" name within 200 characters
            // means at least 2 doors, and a "#3" name within 400 characters means 4. A controller
            // never ends up with 3.
            int doorNameIndex=htmlResponse.IndexOf("<td>#2 Door&nbsp;Name</td><td>", index,200);
            countOfDoors=doorNameIndex>-1?2:1;
            if (countOfDoors>1)
            {
                doorNameIndex=htmlResponse.IndexOf("<td>#3 Door&nbsp;Name</td><td>", index,400);
                if (doorNameIndex>-1)
                    countOfDoors= 4;
            }
            if (countOfDoors>1)
                doorName2 = Helper.subStringNbsp(htmlResponse, "<td>#2 Door&nbsp;Name</td><td>", "<", ref index);
            if (countOfDoors>2)
            {
                doorName3 = Helper.subStringNbsp(htmlResponse, "<td>#3 Door&nbsp;Name</td><td>", "<", ref index);
                doorName4 = Helper.subStringNbsp(htmlResponse, "<td>#4 Door&nbsp;Name</td><td>", "<", ref index);
            }

            // Delay rows come after all name rows, so they are read only after every name,
            // continuing from the same index.
            doorDelay = Helper.subStringNbsp(htmlResponse, "<td>#1 Door&nbsp;Open Door Delay(second)</td><td>", "<", ref index);
            if (countOfDoors > 1)
                doorDelay2 = Helper.subStringNbsp(htmlResponse, "<td>#2 Door&nbsp;Open Door Delay(second)</td><td>", "<", ref index);
            if (countOfDoors > 2)
            {
                doorDelay3 = Helper.subStringNbsp(htmlResponse, "<td>#3 Door&nbsp;Open Door Delay(second)</td><td>", "<", ref index);
                doorDelay4 = Helper.subStringNbsp(htmlResponse, "<td>#4 Door&nbsp;Open Door Delay(second)</td><td>", "<", ref index);
            }
            // readSupercards gets index by value, so the IP search below starts from the position
            // after the delays, not after the super card row.
            readSupercards(htmlResponse, index);
            int searchFrom = index;
            index = htmlResponse.IndexOf("following IP address</td>", index);
            // No "following IP address" row means the device is set to obtain its address
            // automatically, so the search restarts from the saved position at that row instead.
            if (index == -1)
            {
                index = searchFrom;
                isDHCPAddr = true;
                index = htmlResponse.IndexOf("Obtain an IP address automatically</td>", index);
            }
            else
                isDHCPAddr = false;

            internalIP = Helper.subStringNbsp(htmlResponse, "<td>IP</td><td>", "<", ref index);
            // Once the device is reached by the placeholder name, the URL switches to the numeric
            // address the device reports.
            if (ipOfController == DHCP_NAME)
                setIpAddr(internalIP);
            string mask = Helper.subStringNbsp(htmlResponse, "Subnet mask</td><td>", "<", ref index);
            wideNetworkMask = mask == "255.255.0.0";
            gatewayOfController = Helper.subStringNbsp(htmlResponse, "<td>Gateway</td><td>", "<", ref index);
        }

        /// <summary>
        /// Splits the super card cell at its first comma and trims both parts, e.g. "123 , 456"
        /// gives "123" and "456". Without a comma both cards become empty and the result is false.
        /// </summary>
        private bool readSupercards(string htmlResponse, int index)
        {
            string supers = Helper.subStringNbsp(htmlResponse, "<td>Super Card[AutoAdd Card]</td><td> ", "&nbsp;", ref index);
            index = supers.IndexOf(",", 0);
            if (index > -1)
            {
                this.superCard1 = supers.Substring(0, index).Trim();
                this.superCard2 = supers.Substring(index + 1).Trim();
                return true;
            }
            else
            {
                this.superCard1 = string.Empty;
                this.superCard2 = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Reads the "Realtime Clock" cell and stores its offset from the local clock. If the cell
        /// is missing the offset is zero and the result is false.
        /// </summary>
        private bool readRTC(string htmlResponse, ref int startFrom)
        {
            string rtc= Helper.subStringNbsp(htmlResponse, "<td>Realtime Clock</td><td>", "<", ref startFrom);
            if (rtc!=null)
            {
                // The cell must match yyyy-MM-dd HH:mm:ss exactly; any other text makes ParseExact
                // throw FormatException, which is not caught here.
                DateTime parsedDate=DateTime.ParseExact(rtc,"yyyy-MM-dd HH:mm:ss",CultureInfo.InvariantCulture);
                // Example: a controller showing 12:00:10 while the PC shows 12:00:00 gives +10
                // seconds.
                timeDiffToComputer =parsedDate.Subtract(DateTime.Now);
                return true;
            }
            else
            {
                timeDiffToComputer = new TimeSpan(0);
                return false;
            }
        }

        /// <summary>
        /// Single HTTP round trip: a GET when parameters is null, otherwise a form POST of the
        /// UTF-8 encoded parameters. It returns true only when the status description is "OK", and
        /// then the whole body is in htmlResponse. On failure errMsg holds the status text or the
        /// exception message and htmlResponse stays null.
        /// </summary>
        private bool sendRequest(out string htmlResponse, out string errMsg, string url, string parameters)
        {
            HttpWebRequest request;
            HttpWebResponse response=null;
            Stream os, stream;
            StreamReader sr;
            bool ok = false;

            errMsg = null;
            htmlResponse = null;
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                try
                {
                    if (parameters != null)
                    {
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        byte[] bytes = encodingUTF8.GetBytes(parameters);
                        request.ContentLength = bytes.Length;
                        os = request.GetRequestStream();
                        os.Write(bytes, 0, bytes.Length);
                        os.Close();
                    }
                    response = (HttpWebResponse)request.GetResponse();
                    // The status description text is compared, not the numeric status code.
                    ok = response.StatusDescription == "OK";
                    if (ok)
                    {
                        stream = response.GetResponseStream();
                        sr = new StreamReader(stream);
                        htmlResponse = sr.ReadToEnd();
                        sr.Close();
                        stream.Close();
                    }
                    else errMsg = response.StatusDescription;
                }
                catch (Exception e)
                {
                    errMsg = e.Message;
                }
                // Closed in every outcome, including after an exception thrown after GetResponse.
                if (response != null)
                    response.Close();
            }
            return ok;
        }

        /// <summary>
        /// sendRequest with a connected check and one retry. After a failure it runs a full
        /// connect, which reloads the settings and may move the URL through the placeholder-name
        /// path, and then repeats the same request once. When not connected it sends nothing.
        /// </summary>
        private bool loadPage(out string htmlResponse, out string errMsg, string url, string parameters)
        {
            bool ok = false;

            errMsg = null;
            htmlResponse = null;
            if (connected)
            {
                ok = sendRequest(out htmlResponse, out errMsg, url, parameters);
                if (!ok)
                {
                    //if we have connected via DHCP and IP address was changed and now we try to connect never old cashed IP address
                    ok = connect(out errMsg);
                    // connect never calls loadPage, so this retry cannot recurse.
                    if (ok)
                        ok = sendRequest(out htmlResponse, out errMsg, url, parameters);
                }
            }
            else
                errMsg = Helper.getLocale("msgControlerNotConnected");
            return ok;
           
        }
        
        /// <summary>
        /// Fills tblData page by page from the controller's paged user list. Only the Users table
        /// is supported; any other tableID throws ArgumentException. With more than one door it
        /// then adds per-door access flags.
        /// </summary>
        public bool getData(out string errMsg, DataTable tblData, Helper.ControllerTable tableID)
        {
            errMsg = null;
            bool ok = false;
            string data;
            string strEntries;

            int entriesCnt = 0;
            int parsedRows = 0;
            int rows = 0;
            string postToPage;
            string PC = null, PE = null;
            int contentStartIndex = 0;

            string tableUrlPost;
            string tableIdString;

            switch (tableID)
            {
                case Helper.ControllerTable.Users:
                    tableUrlPost = PAGE_USERS;
                    tableIdString = PAGE_USERS_ID;
                    break;
                default:
                    throw new ArgumentException("Neplatné číslo tabuľky.", "tableID");
            }

            do
            {
                // The first page is reached through the main menu button; later pages post the
                // paging tokens PC and PE from the previous page with the Next button.
                if (rows == 0)
                    ok = loadPageUsers(out data, out errMsg);
                else
                {
                    postToPage = "PC=" + PC + "&PE=" + PE + "&PN=Next";
                    ok = loadPage(out data, out errMsg, urlOfController + tableUrlPost, postToPage);
                }
                if (ok)
                {
                    // getPcPe also yields the offset where the table content starts, which is used
                    // both for the total count and for parsing.
                    ok = Helper.getPcPe(out PC, out PE, out contentStartIndex, data);
                    if (ok)
                    {
                        strEntries = Helper.subString(data, tableIdString, "<", contentStartIndex);
                        // The total after "Total Users: " is parsed with int.Parse, so non-numeric
                        // text throws FormatException rather than returning false.
                        if (strEntries != null)
                            entriesCnt = int.Parse(strEntries);
                        else
                            ok = false;
                    }
                    if (!ok)
                        errMsg = Helper.getLocale("msgErrorLoadTable") + tableID.ToString(); 
                }
                // With a total of 0 nothing is parsed and the loop ends with ok still true,
                // leaving the table unchanged.
                if (ok && rows < entriesCnt)
                {
                    ok = (Helper.parseTable(out parsedRows, data, tblData, tableID, contentStartIndex, getCountOfDoors));
                    if (ok)
                        rows += parsedRows;
                    else
                        errMsg = Helper.getLocale("msgErrorParseTable") + tableID.ToString(); 
                }
            } while (ok && rows < entriesCnt);
            // Door flags are read only for multi-door controllers, because the user edit form
            // shows per-door selects only then.
            if (ok && getCountOfDoors > 1 && tableID==Helper.ControllerTable.Users)
                ok = loadDoorsPolicy((ControllerData.tblUserDataTable)tblData, out errMsg);
            return ok;
        }

        /// <summary>
        /// Opens the edit form of each user row and sets Door1..Door4 from the door select lists.
        /// It stops at the first row that fails, returning false with a localized message.
        /// </summary>
        private bool loadDoorsPolicy(ControllerData.tblUserDataTable table,out string errMsg)
        {
            errMsg = null;
            string data,user,post;
            int index;
            string res;
            bool ok;

            foreach (ControllerData.tblUserRow rw in table)
            {
                // The form addresses users by zero-based position, so ID 5 is posted as index 4
                // (formatted by uintToString).
                user = Helper.uintToString(rw.colID-1);
                post = "E" + user + "=Edit";
                // Reset per user because each row's search starts in a freshly loaded page.
                index = 1;
                ok = sendRequest(out data, out errMsg, urlOfController + PAGE_UPDATE_USER, post);
                if (ok)
                {
                    // The flag is true when nothing stands between the value-0 option and its
                    // closing bracket: "<option value='0'>" gives "" and true, while "<option
                    // value='0' selected>" gives " selected" and false.
                    res = Helper.subStringNbsp(data, "<td>#1 Door <select name=24><option value='0'", ">", ref index);
                    if (res == null)
                        ok = false;
                    else
                        rw.Door1 = res.Length == 0;
                }
                if (ok)
                {
                    res = Helper.subStringNbsp(data, "<br>#2 Door <select name=25><option value='0'", ">", ref index);
                    if (res == null)
                        ok = false;
                    else
                        rw.Door2 = res.Length == 0;
                }
                // Doors 3 and 4 exist only on 4-door controllers; for others those columns keep
                // whatever parseTable put in them.
                if (ok && getCountOfDoors>2)
                {
                    res = Helper.subStringNbsp(data, "<br>#3 Door <select name=26><option value='0'", ">", ref index);
                    if (res == null)
                        ok = false;
                    else
                        rw.Door3 = res.Length == 0;
                }
                if (ok && getCountOfDoors >2)
                {
                    res = Helper.subStringNbsp(data, "<br>#4 Door <select name=27><option value='0'", ">", ref index);
                    if (res == null)
                        ok = false;
                    else
                        rw.Door4 = res.Length == 0;
                }

                if (!ok)
                {
                    errMsg = Helper.getLocale("msgErrorDoorCred");
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Collects swipe events page by page into tblEvent, removing rows that overlap with the
        /// previous page, until the page count is reached, a page brings no new rows, or the rows
        /// get older than fromDate. A controller reporting zero entries returns true at once.
        /// </summary>
        public bool getEvents(out string errMsg, ControllerData.tblEventDataTable tblEvent, DateTime fromDate)
        {
            errMsg = null;
            bool ok = false;
            string data;
            string pageSizeString = null;
            string totalEntriesString = null;
            int totalEntries = 0;
            int prevPage = 0;
            string post;
            string lastRecID = null;
            int contentStartIndex = 0;
            int rows;
            int parsedToIndex = 0;

            do
            {
                // prevPage is 0 only before the first page; afterwards it holds the page number
                // read from the page.
                if (prevPage == 0)
                    ok = loadPage(out data, out errMsg, urlOfController + PAGE_MAIN, PAGE_EVENTS_POST);
                else
                {
                    // Continuation is keyed by the record just before the first row of the
                    // previous page, not by page number.
                    post = "PC=" + lastRecID + "&PE=0&PN=Next";
                    ok = loadPage(out data, out errMsg, urlOfController + PAGE_EVENTS, post);
                }
                if (ok)
                {
                    if (ok)
                        ok = (contentStartIndex = data.IndexOf(PAGE_EVENTS_ID)) > 0;
                    if (ok)
                        ok = (contentStartIndex = data.IndexOf("<input type=submit name=PF value='Refresh'>&nbsp;Page&nbsp;", contentStartIndex)) > 0;
                    if (ok)
                    {
                        totalEntries = 0;
                        pageSizeString = Helper.subString(data, "<input type=submit name=PF value='Refresh'>&nbsp;Page&nbsp;", "&nbsp;", contentStartIndex);
                        // An unreadable page number or total leaves totalEntries at 0, which also
                        // ends the method with true.
                        if (pageSizeString != null && int.TryParse(pageSizeString.Trim(), out prevPage))
                        {
                            totalEntriesString = Helper.subString(data, ";Of&nbsp;", "&nbsp", contentStartIndex + 58);
                            if (totalEntriesString != null)
                                int.TryParse(totalEntriesString.Trim(), out totalEntries);
                        }
                        if (totalEntries == 0)
                            return true;
                    }
                }
                if (ok)
                {
                    ok = (Helper.parseTable(out rows, data, tblEvent, Helper.ControllerTable.Events, contentStartIndex, getCountOfDoors));
                    if (ok)
                    {
                        // Rows are appended after those already kept. New rows whose ID is not
                        // below the last kept row are deleted, stopping at the first row with a
                        // smaller ID.
                        if (parsedToIndex != 0)
                        {
                            uint lstRec = ((ControllerData.tblEventRow)tblEvent.Rows[parsedToIndex - 1]).colID;
                            // The step decrements both i and rows and then increments i, so i
                            // stays at parsedToIndex while the bound shrinks. Each pass tests the
                            // row now at that position, and rows ends up as the count of rows not
                            // removed.
                            for (int i = parsedToIndex; i < parsedToIndex + rows; i--, rows--, i++)
                            {
                                if (((ControllerData.tblEventRow)tblEvent.Rows[i]).colID < lstRec)
                                    break;
                                tblEvent.Rows[i].Delete();
                            }
                        }

                        // A page that added nothing new forces the loop to end.
                        if (rows == 0)
                            prevPage = totalEntries;
                        else
                        {
                            // The ID one below the first new row of this page becomes the PC value
                            // for the next request.
                            lastRecID = Helper.uintToString(((ControllerData.tblEventRow)tblEvent.Rows[parsedToIndex]).colID - 1);
                            parsedToIndex = parsedToIndex + rows;
                            DateTime  dt=((ControllerData.tblEventRow)tblEvent.Rows[parsedToIndex-1]).colDateTime;
                            // When fromDate is later than the date of the last row added, older
                            // pages are not needed and the loop ends.
                            if (fromDate.CompareTo(dt) > 0)
                                prevPage = totalEntries;
                        }
                    }
                }
            } while (ok && prevPage < totalEntries);
            if (!ok)
                errMsg = "Neznáma chyba pri ládovaní tabuľky udalostí.";
            return ok; 
        }

        /// <summary>
        /// Two steps on the user page: open user (userID - 1) with its Edit button, then post the
        /// name, all four door flags and that user's Save button. It returns false if either
        /// request fails.
        /// </summary>
        public bool updateUser(out string errMsg, uint userID, string userName, bool door1, bool door2, bool door3, bool door4)
        {
            string user, values;
            bool ok;

            user = Helper.uintToString(userID - 1);
            string data,post;
            post="E"+user+"=Edit";
            ok = sendRequest(out data, out errMsg, urlOfController + PAGE_UPDATE_USER, post);
            if (ok)
            {       
                //upravim uzivatelovi
                string uName = HttpUtility.UrlEncode(userName);
                // All four flags are always sent as 1 or 0, even on controllers with fewer doors.
                if (door1)
                    values = "&24=1";
                else values = "&24=0";
                if (door2)
                    values = values + "&25=1";
                else values = values + "&25=0";
                if (door3)
                    values = values + "&26=1";
                else values = values + "&26=0";
                if (door4)
                    values = values + "&27=1";
                else values = values + "&27=0";
                post = "USX" + user + "=" + uName + values + "&S" + user + "=Save";
                ok = sendRequest(out data, out errMsg, urlOfController + PAGE_UPDATE_USER, post);
            }
            return ok;
        }

        /// <summary>
        /// Delete needs a confirmation: the Delete button of user (userID - 1) is posted first,
        /// then the matching OK button. The confirmation is skipped if the first request fails.
        /// </summary>
        public bool deleteUser(out string errMsg, uint userID)
        {
            string data;
            bool ok;
            string user = Helper.uintToString(userID - 1);
            string post = "D" + user + "=Delete";
            ok = sendRequest(out data, out errMsg, urlOfController + PAGE_UPDATE_USER, post);
            if (ok)
            {
                post = "X" + user + "=OK";
                ok = sendRequest(out data, out errMsg, urlOfController + PAGE_UPDATE_USER, post);
            }
            return ok;
        }

        /// <summary>
        /// Posts card number and name to the add-card page. The result is true whenever the page
        /// answered "OK", because the response body is not checked.
        /// </summary>
        public bool addUser(out string errMsg, string userName, string cardNr)
        {
            string data;
            bool ok;
            string uName=HttpUtility.UrlEncode(userName);
            string post = "AD21=" + HttpUtility.UrlEncode(cardNr) + "&AD22=" + uName + "&25=Add";
            ok = sendRequest(out data, out errMsg, urlOfController + PAGE_ADDCARD, post);
            return ok;
        }

        public bool loadPageUsers(out string htmlResponse, out string errMsg)
        {
            return loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_MAIN, PAGE_USERS_POST);
        }

        public bool loadPageAddUser(out string htmlResponse,out string errMsg)
        {
            return loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_MAIN, PAGE_ADDCARD_POST);
        }

        /// <summary>
        /// Order matters: the add-card page must be open before the auto-add button, which is
        /// followed by the confirm button. The last response must show the swipe prompt, otherwise
        /// the result is false with a fixed message.
        /// </summary>
        public bool loadPageSwiping(out string htmlResponse, out string errMsg)
        {
            bool ok=loadPageAddUser(out htmlResponse,out errMsg);
            if (ok)
                ok = sendRequest(out htmlResponse, out errMsg, urlOfController+PAGE_ADDBYSWIP, PAGE_ADDBYSWIP_POST1);
            if (ok)
                ok = sendRequest(out htmlResponse, out errMsg, urlOfController+PAGE_ADDBYSWIP, PAGE_ADDBYSWIP_POST2);
            if (ok && htmlResponse.IndexOf(PAGE_ADDBYSWIP_ID) < 0)
            {
                ok = false;
                errMsg = "Neznáma chyba pri aktivácii načítavania.";
            }
            return ok;
        }

        /// <summary>
        /// Leaves swipe mode and returns the number of cards the device says it auto-added, or -1
        /// when the request fails, the add-card marker is missing or the count is not a number.
        /// </summary>
        public int exitAddSwipping()
        {
            bool ok;
            string data, errMsg;
            int result=-1;
            ok = sendRequest(out data, out errMsg, urlOfController + PAGE_ADDBYSWIP, PAGE_ADDBYSWIP_EXIT);
            if (ok)
            {
                int start = data.IndexOf(PAGE_ADDCARD_ID);
                if (start > 0)
                {
                    string loadedCards = Helper.subString(data, "<p align=center>Auto add ", " cards</p>", start);
                    if (loadedCards!=null && int.TryParse(loadedCards, out start))
                        result = start;
                }
            }
            return result;
            
        }

        /// <summary>
        /// notConnected selects a plain sendRequest (used during connect, before connected is true)
        /// instead of loadPage with its reconnect. indexOfID is the position of the settings marker
        /// and stays -1 on failure.
        /// </summary>
        public bool loadPageSettings(out string htmlResponse, out int indexOfID, out string errMsg, bool notConnected)
        {
            bool ok;
            indexOfID = -1;
            if (notConnected)
                ok = sendRequest(out htmlResponse, out errMsg, urlOfController + PAGE_MAIN, PAGE_CONFIG_POST);
            else
                ok = loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_MAIN, PAGE_CONFIG_POST);
            if (ok)
            {
                {
                    // A marker at position 0 is treated as missing as well.
                    ok = (indexOfID = htmlResponse.IndexOf(PAGE_CONFIG_ID)) > 0;
                    if (!ok)
                        errMsg = "Neznáma chyba pri aktivácii stránky nastavení.";
                }
            }
            return ok;
        }

        /// <summary>
        /// Leaves the edit state of the settings pages; the outcome is ignored.
        /// </summary>
        public void exitBackup()
        {
            string htmlResponse,errMsg;
            sendRequest(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "C1=Exit");
        }

        /// <summary>
        /// Opens a door remotely. It first goes to the home page, then posts the door's button,
        /// whose value must repeat the door number and its cached name. If the device asks for
        /// confirmation, the same value is posted to the confirm page; otherwise the page must say
        /// "successfully!".
        /// </summary>
        public bool loadPageOpenDoor(out string htmlResponse, out string errMsg, short doorNr)
        {
            string doorVar=null;
            string doorName = this.doorName;
            // Any doorNr outside 1..4 keeps door 1's cached name.
            if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_MAIN, PAGE_HOME_POST))
            {

                switch (doorNr)
                {
                    case 1: doorName = this.doorName; break;
                    case 2: doorName = this.doorName2; break;
                    case 3: doorName = this.doorName3; break;
                    case 4: doorName = this.doorName4; break;
                }

                // An empty cached name is replaced with a fixed encoded value, since the button
                // text cannot end with an empty name.
                if (doorName == string.Empty)
                    doorVar = "%C2%A0";
                else
                    doorVar = HttpUtility.UrlEncode(doorName);

                string door = Helper.intToString(doorNr);
                string post = "UNCLOSE" + door + "=Remote+Open+%23" + door + "+Door+" + doorVar;
                if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_OPENDOOR, post))
                {
                    if (htmlResponse.Contains(">Please Confirm again<br>"))
                    {
                        post = "Y1=Remote+Open+%23" + door + "+Door+" + doorVar;
                        // Here the result is just the HTTP outcome of the confirmation; the page
                        // text is not checked.
                        return sendRequest(out htmlResponse, out errMsg, urlOfController + "ACT_ID_702", post);
                    }
                    else
                    {
                        if (htmlResponse.Contains("successfully!</p>"))
                            return true;
                        else
                            errMsg = "Neznáma chyba pri otvorení dverí.";
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets each door's open delay in turn on the settings pages: the Edit button
        /// E4&lt;n-1&gt;, the field COXDELAY21 and the Save button S4&lt;n-1&gt;. The value the
        /// device shows afterwards is stored in doorDelay..doorDelay4. It stops at the first
        /// failing door, and any failure leaves a fixed error message.
        /// </summary>
        public bool loadPageDelayDoor(out string htmlResponse, out string errMsg, string delay1, string delay2, string delay3, string delay4)
        {
            int contentIndex, index;
            string post;
            bool ok = false;
            string doorNr,door;
            // The switch below has no case 1, so door 1 relies on this initial value.
            string delay=delay1;
            if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg,false))
            {
                index=contentIndex;
                for (int ix = 1; ix <= getCountOfDoors; ix++)
                {
                    ok = false;
                    switch(ix)
                    {
                        // delay is reset before every later door because the previous iteration
                        // overwrote it with the value read back.
                        case 2: delay =delay2; break;
                        case 3: delay =delay3; break;
                        case 4: 
                            delay =delay4; 
                            break;
                    }

                    // Every door starts its read-back search from the marker offset of the first
                    // settings page, applied to the new response.
                    contentIndex = index;
                    doorNr = Helper.intToString(ix - 1);
                    door = Helper.intToString(ix);
                    // The edit form must show this door's delay field; otherwise the POST is
                    // skipped and the loop stops.
                    if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E4" + doorNr + "=Edit") && htmlResponse.Contains("<td>#" + door + " Door&nbsp;Open Door Delay(second)</td><td><input type=text name=COXDELAY21"))
                    {
                        post = "COXDELAY21=" + HttpUtility.UrlEncode(delay) + "&S4" + doorNr + "=Save";
                        if (sendRequest(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post) && htmlResponse.Contains(PAGE_CONFIG_ID))
                        {
                            contentIndex = htmlResponse.IndexOf("<td>#" + door + DOOR_NAME_ID, contentIndex + PAGE_CONFIG_ID.Length);
                            delay= Helper.subStringNbsp(htmlResponse, "<td>#" + door + DOOR_DELAY_ID, "<", ref contentIndex);
                            switch (ix)
                            {
                                case 1: doorDelay = delay; break;
                                case 2: doorDelay2 = delay; break;
                                case 3: doorDelay3 = delay; break;
                                case 4: doorDelay4 = delay; break;
                            }
                            ok = true;
                        }
                    }
                    if (!ok)
                        break;
                }
            }
            if (!ok)
                    errMsg = "Neznáma chyba pri nastavení oneskorenia dverí.";
            return ok;
        }

        /// <summary>
        /// Same edit, save and read-back sequence as loadPageDelayDoor, using the name buttons
        /// E3&lt;n-1&gt; and S3&lt;n-1&gt; and the field COXDOOR21, and storing the names the
        /// device shows.
        /// </summary>
        public bool loadPageDoorName(out string htmlResponse, out string errMsg, string doorName1, string doorName2, string doorName3, string doorName4)
        {
            int contentIndex,index;
            string post;
            bool ok = false;
            string doorNr,door;
            // The local doorName shadows the field and is reused for the read-back value, which is
            // why the switch below re-encodes the argument for every door after the first.
            string doorName = HttpUtility.UrlEncode(doorName1);

            if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg,false))
            {                
                index=contentIndex;
                for (int ix = 1; ix <= getCountOfDoors; ix++)
                {
                    ok = false;
                    contentIndex = index;
                    doorNr = Helper.intToString(ix - 1);
                    door = Helper.intToString(ix);
                    if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E3" + doorNr + "=Edit") && htmlResponse.Contains("<td>#" + door + " Door&nbsp;Name</td><td><input type=text name=COXDOOR21"))
                    {
                        switch(ix)
                        {
                            case 2: doorName =HttpUtility.UrlEncode(doorName2); break;
                            case 3: doorName =HttpUtility.UrlEncode(doorName3); break;
                            case 4: doorName =HttpUtility.UrlEncode(doorName4); break;
                        }
                        post = "COXDOOR21=" + doorName + "&S3" + doorNr + "=Save";
                        if (sendRequest(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post) && htmlResponse.Contains(PAGE_CONFIG_ID))
                        {
                            contentIndex = htmlResponse.IndexOf("<td>#" + door + DOOR_NAME_ID, contentIndex + PAGE_CONFIG_ID.Length);
                            doorName = Helper.subStringNbsp(htmlResponse, "<td>#" + door + DOOR_NAME_ID, "<", ref contentIndex);
                            switch (ix)
                            {
                                case 1: this.doorName = doorName;break;
                                case 2: this.doorName2 = doorName; break;
                                case 3: this.doorName3 = doorName; break;
                                case 4: this.doorName4 = doorName; break;
                            }
                            ok = true;
                        }
                    }
                    if (!ok)
                        break;
                }
            }
            if (!ok)
                errMsg = "Neznáma chyba pri nastavení názvu dverí.";
            return ok;
        }

        /// <summary>
        /// Changes the login. The form takes the current name and password, the new name, and the
        /// new password twice. Only after the device reports success are the stored credentials
        /// replaced, so later reconnects in loadPage log in with the new ones.
        /// </summary>
        public bool loadPageChangePwd(out string htmlResponse, out string errMsg, string newName, string newPwd)
        {
            int contentIndex;
            string post;

                if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg,false))
                {
                    // The settings page must be open before the credentials button E13 works; the
                    // first response is not otherwise used.
                    if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP,"E13=Edit"))
                    {
                        if (htmlResponse.Contains("<td>New Password</td><td><input type=password name=COXOP24 maxlength=16 size=10>"))
                        {
                            post = "COXOP21=" + HttpUtility.UrlEncode(name) + "&COXOP22=" + HttpUtility.UrlEncode(password) + "&COXOP23=" + HttpUtility.UrlEncode(newName) + "&COXOP24=" + HttpUtility.UrlEncode(newPwd) + "&COXOP25=" + HttpUtility.UrlEncode(newPwd) + "&S13=Save";

                            if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post))                            
                                if (htmlResponse.Contains(PAGE_CONFIG_ID) && htmlResponse.Contains("<p align=Center>Successfully.</p><form method=post action=ACT_ID_355>"))
                                {
                                    name = newName;
                                    password = newPwd;
                                    return true;
                                }
                        }
                        errMsg = "Neznáma chyba pri nastavení mena a hesla";
                    }
                }
            return false;
        }

        /// <summary>
        /// Writes address octets, mask choice, gateway and HTTP port, and saves. On success it
        /// triggers a reboot without waiting and updates the cached network fields. A gw[0] of 0
        /// sends empty gateway fields and clears gatewayOfController.
        /// </summary>
        public bool loadPageSetIp(out string htmlResponse, out string errMsg, byte[] iP, bool wideSubnetMask, int port, byte[] gw)
        {
            int contentIndex;
            string post;
            if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg,false))
            {
                if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E12=Edit"))
                {
                    if (htmlResponse.Contains(PAGE_SETIP_ID))
                    {
                                // The form takes the mask as a choice: 1 for the wide mask, 0
                                // otherwise.
                                string subnetMask = wideSubnetMask? "1":"0";
                                bool connectOverRouter;
                                post = "20=2&COXIP21=" + iP [0] + "&COXIP22=" + iP [1] + "&COXIP23=" + iP[2] +
                                "&COXIP24=" + iP[3] + "&25=" + subnetMask;
                                if (gw[0] > 0)
                                    post=post+"&COXIP26=" + gw[0] + "&COXIP27=" + gw[1] + 
                                                  "&COXIP28=" + gw[2] + "&COXIP29=" + gw[3]+"&COXHTTPPORT=" + port +  "&S12=Save";
                                else post=post+"&COXIP26=&COXIP27=&COXIP28=&COXIP29=&COXHTTPPORT=" + port +  "&S12=Save";
                                    
                        if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post))
                         if ( htmlResponse.Contains("Successfully. Please Reboot the device"))
                            {
                                requestNoAntwort(urlOfController + PAGE_BACKUP, "Reboot=Reboot");
                                wideNetworkMask = wideSubnetMask;
                                // Evaluated before internalIP is overwritten, so it compares the
                                // old reported address with the one being used.
                                connectOverRouter = getConnectOverRouter;
                                internalIP = iP[0] + "." + iP[1] + "." + iP[2] + "." + iP[3];
                                internalPort = port.ToString();
                                // A direct connection is switched to the new address and port for
                                // later requests; through a router the external address is kept.
                                if (!connectOverRouter)
                                {
                                    setIpPort(internalPort);
                                    setIpAddr(internalIP);
                                }

                                if (gw[0] > 0)
                                    gatewayOfController = gw[0] + "." + gw[1] + "." + gw[2] + "." + gw[3];
                                else
                                    gatewayOfController = string.Empty;

                                return true;
                            }
                    }
                    errMsg = "Neznáma chyba pri nastavení siete.";
                }
            }
            return false;
        }

        /// <summary>
        /// Two super cards are saved through separate submissions: edit, save card 1, reopen the
        /// edit form, save card 2. Each step checks its own success text, and the cached cards are
        /// then re-read from the last response.
        /// </summary>
        public bool loadPageSupercards(out string htmlResponse, out string errMsg, string card1, string card2)
        {
            int contentIndex;
            string post;
            if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg,false))
            {
                if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E25=Edit"))
                {
                    if (htmlResponse.Contains("<td>Super Card1</td><input type=hidden name=DESC1 maxlength=4><td><input type='text' name=PWD1"))
                    {
                        post = "DESC1=&PWD1=" + HttpUtility.UrlEncode(card1) + "&S33=Save";
                        if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post))
                            if (htmlResponse.Contains(">Super Card1 Successfully<"))
                                if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E25=Edit"))
                                    if (htmlResponse.Contains("<td>Super Card1</td><input type=hidden name=DESC1 maxlength=4><td><input type='text' name=PWD1"))
                                    {
                                        post = "DESC2=&PWD2=" + HttpUtility.UrlEncode(card2) + "&S34=Save";
                                        if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post))
                                            if (htmlResponse.Contains(">Super Card2 Successfully<"))
                                                return readSupercards(htmlResponse, 1);
                                    }
                    }
                    errMsg = "Neznáma chyba pri nastavení čísel superkariet.";
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the controller clock through the Adjust Time form, then refreshes
        /// timeDiffToComputer from the clock shown in the success page.
        /// </summary>
        public bool loadPageSetDateTime(out string htmlResponse, out string errMsg, DateTime newDateTime)
        {
            int contentIndex;
            string post,sec;
            string year, month, day, hour, minute;
            if (loadPageSettings(out htmlResponse, out contentIndex, out errMsg, false))
            {
                if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, "E23=Adjust+Time"))
                {
                    if (htmlResponse.Contains("Operation</th></tr><tr align=center><td>Year</td><td><select name=21><option"))
                    {
                        // One second is added for the time the request takes.
                        newDateTime = newDateTime.AddSeconds(1);
                        year = Helper.intToString(newDateTime.Year);
                        month = Helper.intToString(newDateTime.Month);
                        day = Helper.intToString(newDateTime.Day);
                        hour = Helper.intToString(newDateTime.Hour);
                        minute = Helper.intToString(newDateTime.Minute);
                        // Only seconds get a leading zero, e.g. 7 becomes "07"; the other fields
                        // are sent as intToString returns them.
                        if (newDateTime.Second < 10)
                            sec="0" + Helper.intToString(newDateTime.Second);
                        else
                            sec = Helper.intToString(newDateTime.Second);
                        post = "21=" + year + "&22=" + month + "&23=" + day + "&24=" + hour + "&25=" + minute + "&26=" + sec + "&S23=Save";
                        if (loadPage(out htmlResponse, out errMsg, urlOfController + PAGE_BACKUP, post))
                            if (htmlResponse.Contains(">Adjust Time Successfully<"))
                            {
                                // The search for the clock row starts at position 1 of the new
                                // response.
                                int x=1;
                                readRTC(htmlResponse, ref x);
                                return true;
                            }
                    }
                    errMsg = "Neznáma chyba pri nastavení dátumu a času.";
                }
            }
            return false;
        }
    }
    
}
