/*
 * Supplies a fixed message catalog to the GNU.Gettext resource machinery: a resource set whose
 * table maps English UI strings, used as message ids, to values, and every value here is an empty
 * string. ReadResources fills the table lazily on its first run. A double-checked lock on the
 * instance and the base class's TableInitialized flag make concurrent first calls fill it once.
 * PluralForms reports the plural rule as a gettext header expression. The static
 * GetMsgidPluralTable hands back a fresh empty table, so no message id carries plural variants.
 */
namespace OBMEVAN {
    
    
    /// <summary>
    /// Inherits Table, TableInitialized and the lookup logic from GettextResourceSet. This class
    /// supplies only the entries, the plural rule and the plural-id table, so a caller's message
    /// ids must match the keys added below.
    /// </summary>
    public class ZK_kk : global::GNU.Gettext.GettextResourceSet {
        
        /// <summary>
        /// Does no work, and the catalog stays empty until ReadResources runs. Constructing an
        /// instance is therefore cheap, and creating instances fills no table.
        /// </summary>
        public ZK_kk() {
        }
        
        /// <summary>
        /// Returns the rule as a constant string in the gettext Plural-Forms header syntax, the
        /// same value for every instance and every call.
        /// </summary>
        public override string PluralForms {
            get {
                // nplurals=2 declares two forms, and plural=(n > 1) picks the form index. For n =
                // 0, 0 > 1 is false, so the index is 0. For n = 1 the index is also 0. For n = 2
                // the test is true, so the index is 1, and any larger n also gives 1. Zero and one
                // therefore share the first form.
                return "nplurals=2; plural=(n > 1);";
            }
        }
        
        /// <summary>
        /// Fills Table with the catalog entries at most once per instance. TableInitialized becomes
        /// true only after all entries are in. A call that finds the flag already true returns
        /// without touching the table.
        /// </summary>
        protected override void ReadResources() {
            // Local alias for the shared table. It is declared outside the lock but assigned only
            // inside it, so it is never read before it points at this.Table.
            System.Collections.Hashtable table;
            // Fast path: once the flag is true, later calls skip the lock entirely, so calls after
            // the first fill pay no locking cost.
            if ((this.TableInitialized == false)) {
                // Locking on the instance serializes every thread that reaches here for the same
                // object. Any other code that locks this same instance will also wait on, or hold
                // up, the fill.
                lock (this) {
                    // Second check inside the lock: two threads can both pass the outer check
                    // before either takes the lock. Without this check, the thread that enters
                    // second would add every key again, and Hashtable.Add throws ArgumentException
                    // when a key already exists.
                    if ((this.TableInitialized == false)) {
                        // A table already assigned to Table is kept and filled in place rather
                        // than replaced. A new empty Hashtable is made only when none exists.
                        if ((this.Table == null)) {
                            // A Hashtable built with the default constructor compares keys with
                            // each key's own Equals and GetHashCode. For strings, that comparison
                            // is ordinal and case-sensitive, which the keys below rely on.
                            this.Table = new System.Collections.Hashtable();
                        }
                        // Every Add goes through this alias to the same object this.Table refers
                        // to, so each entry is visible through the property as soon as its Add
                        // returns.
                        table = this.Table;
                        // Each key is the exact English message id, so a caller's id must match
                        // character for character, including spaces, punctuation and case.
                        // Hashtable.Add throws ArgumentException on a repeated key, so every key
                        // in this list must be distinct. The order of the Adds does not affect
                        // lookups.
                        table.Add("File", "");
                        table.Add("New program file", "");
                        table.Add("Open program file", "");
                        table.Add("Program file save as", "");
                        table.Add("Edit", "");
                        table.Add("General program", "");
                        table.Add("Fonts zone", "");
                        table.Add("Dynamic zone", "");
                        table.Add("Delete zone", "");
                        table.Add("Setup", "");
                        table.Add("Set screen parameters", "");
                        table.Add("Reset screen parameters", "");
                        table.Add("Monitor devices", "");
                        table.Add("Adjust Brightness", "");
                        table.Add("Correct Time", "");
                        table.Add("Format", "");
                        table.Add("Turn ON", "");
                        table.Add("Turn OFF", "");
                        table.Add("Timer for switch", "");
                        table.Add("Firmware maintenance", "");
                        table.Add("Font configuration", "");
                        table.Add("Start LOGO configuration", "");
                        table.Add("Delete all dynamic zone", "");
                        table.Add("Send mode", "");
                        table.Add("Language", "");
                        table.Add("Help", "");
                        // Short ids such as "New" and "Open" are separate keys from the longer ids
                        // above, so "Open" and "Open program file" are two entries. A caller
                        // reaches one or the other only by passing that exact text.
                        table.Add("New", "");
                        table.Add("Open", "");
                        table.Add("SaveAs", "");
                        table.Add("Program", "");
                        table.Add("Fonts", "");
                        table.Add("Dynamic", "");
                        // The suffix is part of the key, so "Dynamic" and "Dynamic-2" are distinct
                        // entries.
                        table.Add("Dynamic-2", "");
                        table.Add("Delete", "");
                        table.Add("to left", "");
                        table.Add("to right", "");
                        table.Add("to up", "");
                        table.Add("to down", "");
                        table.Add("Bright", "");
                        table.Add("Times", "");
                        table.Add("SendF", "");
                        table.Add("SendD", "");
                        table.Add("Quit", "");
                        table.Add("Name", "");
                        table.Add("Width", "");
                        table.Add("Height", "");
                        table.Add("Sing,multi-line", "");
                        table.Add("Single line display", "");
                        table.Add("Multiline display", "");
                        table.Add("Automatic NewLine", "");
                        table.Add("Manual line feed", "");
                        table.Add("Automatic line feed", "");
                        table.Add("Line spacing", "");
                        table.Add("pixelx", "");
                        // "open" here and "Open" above are different keys because comparison is
                        // case-sensitive, so adding both does not throw. The same holds for
                        // "delete" and "Delete".
                        table.Add("open", "");
                        table.Add("text", "");
                        table.Add("up", "");
                        table.Add("down", "");
                        table.Add("delete", "");
                        table.Add("Display method", "");
                        table.Add("Static", "");
                        table.Add("Fast play out", "");
                        table.Add("Move left", "");
                        table.Add("Move right", "");
                        table.Add("Move upward", "");
                        table.Add("Move Downward", "");
                        table.Add("Run speed", "");
                        // This key and "Hold time(0.5s)" further down differ only in the first
                        // letter. Both can be added, and a caller must use the exact casing to
                        // reach either one.
                        table.Add("hold time(0.5s)", "");
                        table.Add("Run static", "");
                        table.Add("Time out(s)", "");
                        table.Add("Automatic loop display", "");
                        table.Add("Finally page stay in finished", "");
                        table.Add("Overtime not updata delete", "");
                        table.Add("Play voice", "");
                        table.Add("Voice type", "");
                        table.Add("Speed", "");
                        table.Add("Volume", "");
                        table.Add("Play mode", "");
                        table.Add("Play area information", "");
                        table.Add("Play the following", "");
                        table.Add("ProgramName", "");
                        table.Add("Order play", "");
                        // One-letter ids, like this one and "s" below, are full keys in their own
                        // right. A lookup for longer text that merely starts with the same letter
                        // does not match them.
                        table.Add("t", "");
                        table.Add("Time play", "");
                        table.Add("s", "");
                        table.Add("Play aging", "");
                        table.Add("Play time", "");
                        table.Add("Play weekly", "");
                        table.Add("start", "");
                        table.Add("end", "");
                        // Day names are stored in the abbreviated forms shown, so a caller passing
                        // any other form of a day name finds no entry.
                        table.Add("Mon", "");
                        table.Add("Tues", "");
                        table.Add("Wed", "");
                        table.Add("Thur", "");
                        table.Add("Fri", "");
                        table.Add("Sat", "");
                        table.Add("Sun", "");
                        table.Add("Lock program", "");
                        table.Add("Unlock program", "");
                        table.Add("Screen list", "");
                        table.Add("ScreenName", "");
                        table.Add("Build Address", "");
                        // "ID" is stored in upper case, so an id of "Id" or "id" is a different
                        // key.
                        table.Add("ID", "");
                        table.Add("Controller", "");
                        table.Add("Communication Mode", "");
                        table.Add("Serial communication", "");
                        table.Add("Gprs communication", "");
                        table.Add("Network communication", "");
                        table.Add("WiFi communication", "");
                        // Keys are stored exactly as written in this list, and a caller's id must
                        // use the same letters in the same order to reach the entry.
                        table.Add("Serial Porta", "");
                        table.Add("Baudrate", "");
                        table.Add("Storage Volume", "");
                        table.Add("Screen Color", "");
                        table.Add("Single color", "");
                        table.Add("Two color", "");
                        table.Add("Three color", "");
                        table.Add("Datd Polarity", "");
                        table.Add("Negative", "");
                        table.Add("Positive", "");
                        table.Add("OE Polarity", "");
                        table.Add("Low", "");
                        table.Add("High", "");
                        table.Add("Pixels", "");
                        table.Add("Scan Frequency", "");
                        table.Add("Default", "");
                        table.Add("Row Order", "");
                        table.Add("Normal", "");
                        table.Add("Data Flow", "");
                        table.Add("Mirror", "");
                        table.Add("Line blanking time", "");
                        table.Add("Mode1", "");
                        table.Add("Mode2", "");
                        table.Add("Write Parameters", "");
                        table.Add("Close", "");
                        table.Add("Screen parameters", "");
                        table.Add("Scan Configurations", "");
                        table.Add("Parameters read-back", "");
                        table.Add("GPRS settings", "");
                        table.Add("NET settings", "");
                        table.Add("WIFI settings", "");
                        table.Add("Wiring Diagram", "");
                        table.Add("Main Performance", "");
                        table.Add("Quiddy scan onfigurations", "");
                        table.Add("Display type", "");
                        table.Add("GPRS Style", "");
                        table.Add("SIM card number", "");
                        table.Add("GPRS Number", "");
                        table.Add("Packet Size", "");
                        table.Add("PzcKet interval", "");
                        table.Add("GPRS Server setup", "");
                        table.Add("Server IP", "");
                        table.Add("Local IP", "");
                        table.Add("Port", "");
                        table.Add("Start Service", "");
                        table.Add("Connection Mode", "");
                        table.Add("Dirtct link", "");
                        table.Add("Fixed IP mode", "");
                        table.Add("IP Settings", "");
                        table.Add("IP Address", "");
                        table.Add("MAC Setup", "");
                        table.Add("IP Setup", "");
                        table.Add("WiFi mode", "");
                        table.Add("Direct link mode(AP)", "");
                        table.Add("Fixed IP mode(STA)", "");
                        table.Add("Network Name(BX-WiFi)", "");
                        table.Add("BX-WiFi Setup Guide", "");
                        table.Add("Subnet mask", "");
                        table.Add("Gateway", "");
                        table.Add("Read_Back", "");
                        table.Add("Manual adjustment", "");
                        table.Add("Timer adjustment", "");
                        // The parenthesized parts "(0)" and "(15)" belong to the key, so "Dark"
                        // alone would not match this entry.
                        table.Add("Dark(0)", "");
                        table.Add("Bright(15)", "");
                        table.Add("Firmware Maintrnance", "");
                        table.Add("Restore the Factory setting", "");
                        table.Add("Firmware Name", "");
                        table.Add("Version", "");
                        table.Add("Modified Time", "");
                        table.Add("Check the Firmware", "");
                        table.Add("Check", "");
                        table.Add("Firmware Update", "");
                        table.Add("Firmware File", "");
                        table.Add("Controller Type", "");
                        table.Add("Number of fonts", "");
                        table.Add("Check the Font", "");
                        table.Add("Font File", "");
                        table.Add("Font Name", "");
                        table.Add("Font Type", "");
                        table.Add("Encoding", "");
                        table.Add("Font width", "");
                        table.Add("Font height", "");
                        table.Add("Download", "");
                        table.Add("Server mode", "");
                        table.Add("Screen IP Information", "");
                        table.Add("Server IP Information", "");
                        table.Add("Screen heartbeat information", "");
                        table.Add("Screen IP Address", "");
                        table.Add("Server port", "");
                        table.Add("Server access password(8bytes)", "");
                        table.Add("Heartbeat interval", "");
                        table.Add("Network ID(12bytes)", "");
                        table.Add("Logo information", "");
                        table.Add("Delete Logo", "");
                        table.Add("Set timing on/off", "");
                        table.Add("Cancel timing on/off", "");
                        table.Add("Timing Set", "");
                        // The digits are literal text of the id, and nothing here formats or
                        // parses the number.
                        table.Add("Reboot after 15 seconds!", "");
                        table.Add("Screen", "");
                        table.Add("Controller Type:", "");
                        table.Add("Display Specifications:", "");
                        table.Add("Storage Volume/Effective Storage Volume:", "");
                        table.Add("Communication mode:", "");
                        table.Add("Play File:", "");
                        // A comma-separated id is still a single key, because the table does not
                        // split it. A lookup must pass the whole string, commas included.
                        table.Add("Network communication,Stand-alone direct", "");
                        table.Add("Serial communication,Serial:,BaudRate:,Screen No:,", "");
                        table.Add("Direct link mode(AP),Network Name(BX-WIFI):,IP Address:,Port:,", "");
                        // The two literals joined with + are constants, so the compiler folds them
                        // into one string. The key is the full joined text, and the line break in
                        // the source adds no characters.
                        table.Add("GPRS communication,GPRS module type:,Server IP Address:,Server Port:,GPRS Terminal" +
                                " Number:,SIM number:,", "");
                        // Here the split falls inside the word "Mask". The halves are joined with
                        // nothing between them, so the key still contains "Subnet Mask:".
                        table.Add("Fixed IP mode(STA),Network Name(Wireless router):,IP Address:,Port:,Subnet Mas" +
                                "k:,Gateway:,", "");
                        table.Add("Network communication,IP Address:,Port:,Subnet Mask:,Gateway:,", "");
                        table.Add("Auto Refresh", "");
                        table.Add("Scanning Mode", "");
                        table.Add("Static(12)", "");
                        table.Add("Automatic detection", "");
                        table.Add("Manual Setup", "");
                        table.Add("Interval", "");
                        table.Add("Set Scan", "");
                        // From here on, the ids are prompt, error and status texts. A trailing "!"
                        // or "?" is part of the key, so "Set successfully!" without the mark would
                        // not be found.
                        table.Add("Error in message file path!", "");
                        table.Add("The program name must not be empty", "");
                        table.Add("The start time of the program can not be greater than the end time", "");
                        table.Add("The playing time of the program can not be greater than the end time", "");
                        table.Add("Please select a file", "");
                        table.Add("Screen name cannot be empty", "");
                        table.Add("Regional overlap", "");
                        table.Add("Display at least one program, whether to empty the program information?", "");
                        table.Add("Prompt", "");
                        table.Add("Command Group Error", "");
                        table.Add("Command Not Found", "");
                        table.Add("The Controller is busy now", "");
                        table.Add("Out of the Memory Volume", "");
                        table.Add("CRC16 Checksum Error", "");
                        table.Add("File Not Exist", "");
                        table.Add("Flash Access Error", "");
                        table.Add("File Download Error", "");
                        table.Add("Filename Error", "");
                        table.Add("File type Error", "");
                        table.Add("File CRC16 Error", "");
                        table.Add("Font Library Not Exist", "");
                        table.Add("Firmware Type Error", "");
                        table.Add("Date Time format error", "");
                        table.Add("File Exist for File overwrite", "");
                        table.Add("File block number error", "");
                        table.Add("Communication failure", "");
                        table.Add("The protocol data is incorrect", "");
                        table.Add("Communication timeout", "");
                        table.Add("Communication disconnection", "");
                        table.Add("Invalid handle", "");
                        table.Add("Parameter error", "");
                        table.Add("need to repeat the last packet", "");
                        table.Add("Invalid file", "");
                        table.Add("unknown error", "");
                        table.Add("Failed to set screen reference information!", "");
                        table.Add("Set screen reference successfully!", "");
                        table.Add("Set successfully!", "");
                        table.Add("Setup failed!", "");
                        table.Add("Correction time successful!", "");
                        table.Add("Correction time failed!", "");
                        table.Add("Forced boot success!", "");
                        table.Add("Forced boot failed!", "");
                        table.Add("Forced shutdown successful!", "");
                        table.Add("Forced shutdown failed!", "");
                        table.Add("Send brightness adjustment command successfully!", "");
                        table.Add("Send brightness adjustment command failed!", "");
                        table.Add("Send the ping command successfully!", "");
                        table.Add("Send the ping command failed!", "");
                        table.Add("Send format command successfully!", "");
                        table.Add("Send format command failed!", "");
                        table.Add("The timing command is sent successfully!", "");
                        table.Add("Cancel the timer light command successfully!", "");
                        table.Add("The timing command is sent failed!", "");
                        table.Add("Cancel the timer light command failed!", "");
                        table.Add("The program was successfully sent!", "");
                        table.Add("Program delivery failed!", "");
                        table.Add("Firmware mismatch", "");
                        table.Add("Controller firmware loading failed!", "");
                        table.Add("Controller firmware loading successfully!", "");
                        table.Add("The controller program read back successfully!", "");
                        table.Add("The controller program read back failed!", "");
                        table.Add("Controller firmware activation successful!", "");
                        table.Add("Controller firmware activation failed!", "");
                        table.Add("Dynamic zone send successfully!", "");
                        table.Add("Dynamic zone send failed!", "");
                        // In this group, the leading number and dot, as in "1.", are part of each
                        // key, as is the trailing colon where present.
                        table.Add("1.Maximun pixels(dots):", "");
                        table.Add("2.Display mode:", "");
                        table.Add("3.Communication interface:", "");
                        table.Add("4.Timer support", "");
                        table.Add("5.Support full-screen test", "");
                        table.Add("Controller font loaded successfully!", "");
                        table.Add("The controller font load failed!", "");
                        table.Add("Font information read back successfully!", "");
                        table.Add("Character library information read failed!", "");
                        table.Add("Controller scan settings successfully!", "");
                        table.Add("The controller scan settings failed!", "");
                        table.Add("Screen parameter read back successfully!", "");
                        table.Add("Screen parameter failed to read back!", "");
                        table.Add("Close Service", "");
                        table.Add("GPRS online list", "");
                        table.Add("GPRS takes time to line up. Please check after the control card is on line", "");
                        table.Add("Are you sure you want to turn off the application?", "");
                        table.Add("Are you sure you want to create a new program for", "");
                        // "times" here and "Times" earlier are two keys, and Add accepts both
                        // because their case differs.
                        table.Add("times", "");
                        table.Add("Hold time(0.5s)", "");
                        // Language names are keys like any other. "SimplifiedChinese" and
                        // "TraditionalChinese" are each one word, so an id with a space between
                        // the words would not match.
                        table.Add("English", "");
                        table.Add("SimplifiedChinese", "");
                        table.Add("TraditionalChinese", "");
                        table.Add("Korean", "");
                        table.Add("Japanese", "");
                        table.Add("French", "");
                        table.Add("Russian", "");
                        table.Add("Thai", "");
                        table.Add("Arabic", "");
                        table.Add("German", "");
                        table.Add("Spanish", "");
                        table.Add("Portuguese", "");
                        table.Add("Vietnamese", "");
                        table.Add("Kazakh", "");
                        table.Add("Croatian", "");
                        table.Add("Turkish", "");
                        table.Add("About", "");
                        table.Add("Connection controller failed!", "");
                        table.Add("Connection controller successful!", "");
                        table.Add("time ONOFF", "");
                        table.Add("Set MAC", "");
                        table.Add("Set Logo", "");
                        table.Add("Set IP", "");
                        table.Add("Font Set", "");
                        table.Add("Set Bright", "");
                        table.Add("Screen Set", "");
                        table.Add("Firmware Set", "");
                        table.Add("DataMode", "");
                        table.Add("Delay", "");
                        table.Add("StoreFlag", "");
                        table.Add("Font", "");
                        table.Add("FontL", "");
                        // "1.French" and "French" above are separate keys, so the numbered form
                        // does not collide with the plain one.
                        table.Add("1.French", "");
                        table.Add("2.Hebrew", "");
                        table.Add("3.Arabic", "");
                        table.Add("4.Russian", "");
                        table.Add("5.Japanese", "");
                        table.Add("6.Spanish", "");
                        table.Add("7.Korean", "");
                        table.Add("Arial", "");
                        table.Add("Italics", "");
                        table.Add("Blackbody", "");
                        table.Add("FontS", "");
                        table.Add("Microsoft YaHei", "");
                        table.Add("Refresh", "");
                        table.Add("Add", "");
                        table.Add("Plus screen", "");
                        table.Add("DHCP", "");
                        table.Add("Client", "");
                        table.Add("Already added", "");
                        table.Add("Not added", "");
                        table.Add("Bar code", "");
                        table.Add("IPMode", "");
                        table.Add("LocalIP", "");
                        table.Add("Female voice 1", "");
                        table.Add("Female voice 2", "");
                        // In a C# regular string literal, \' is just an apostrophe, so the stored
                        // key is Men's voice 1 with a plain apostrophe.
                        table.Add("Men\'s voice 1", "");
                        table.Add("Men\'s voice 2", "");
                        table.Add("Children\'s voice", "");
                        table.Add("Donald Duck", "");
                        table.Add("Please add voice content", "");
                        table.Add("Wait", "");
                        table.Add("to restart", "");
                        table.Add("Independent speech", "");
                        table.Add("Password dialog", "");
                        table.Add("Password error, please retype", "");
                        // "OK" and "Cancel" are added once here. A second Add of either anywhere
                        // in this list would throw and stop the fill partway, leaving the entries
                        // before it in the table.
                        table.Add("OK", "");
                        table.Add("Cancel", "");
                        // This is the last Add, and the table is marked as filled only after it
                        // returns.
                        table.Add("Please input a password", "");
                        // The flag is set only after every Add has succeeded. If any Add throws,
                        // the flag stays false, so the next call runs the fill again and reuses
                        // the table already there.
                        this.TableInitialized = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Being static, it needs no instance and touches no instance's Table. Each call builds a
        /// new empty Hashtable, so the caller gets no plural entries, and changes made to the
        /// result are not seen by later calls.
        /// </summary>
        public static System.Collections.Hashtable GetMsgidPluralTable() {
            return new System.Collections.Hashtable();
        }
    }
}
