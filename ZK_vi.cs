/*
 * Supplies Vietnamese text for the program's English interface strings through a gettext resource
 * set. On its first complete run, ReadResources fills the inherited Table under a lock: each key
 * is an English msgid and each value is the Vietnamese text for it. It sets TableInitialized only
 * after the last pair is added, so later calls skip the work. PluralForms gives the rule that
 * picks between two plural forms. GetMsgidPluralTable returns an empty table, so none of these
 * msgids is listed as needing a plural string.
 */
namespace OBMEVAN {
    using System;
    
    
    /// <summary>
    ///   Provides translations for language code vi.
    /// </summary>
    public class ZK_vi : global::GNU.Gettext.GettextResourceSet {
        
        /// <summary>
        ///   The constructor.
        /// </summary>
        public ZK_vi() {
        }
        
        /// <summary>
        ///   Gets the ordinal number of the number of plural forms, and an expression to compute the plural form.
        /// </summary>
        public override string PluralForms {
            // The getter keeps no state and builds nothing. It returns the same fixed rule text on
            // every call.
            get {
                // The rule declares two forms, indexed 0 and 1. For n = 0 and n = 1 the test n > 1
                // is false, so form 0 is chosen; for n = 2 or more, form 1 is chosen. The rule
                // only matters for msgids with plural forms, and GetMsgidPluralTable below lists
                // none.
                return "nplurals=2; plural=(n > 1);";
            }
        }
        
        /// <summary>
        /// Fills the inherited Table with every English-to-Vietnamese pair this class holds, then
        /// marks the table ready through TableInitialized. After the first complete run, later
        /// calls see the flag set and return without taking the lock or touching Table, so the fill
        /// runs once per instance.
        /// </summary>
        protected override void ReadResources() {
            // This first check is made without the lock. It can read true only after the last line
            // of the fill has run, and that line runs after every entry has been added.
            if (!TableInitialized) {
                // The lock is taken on the instance itself. Two threads filling the same object
                // wait for each other, while separate instances fill independently under their own
                // locks.
                lock (this) {
                    // The second check matters for a thread that waited on the lock. By the time
                    // it gets in, the first thread may have finished the fill, and running the Add
                    // calls again would throw on the first key that already exists.
                    if (!TableInitialized) {
                        // An existing Table is kept and added to rather than replaced. If it
                        // already holds any key added below, Add throws for that key. The flag
                        // then stays unset, the lock is released as the exception leaves, and
                        // every later call stops at that same key again.
                        if (Table == null) {
                            // The new Hashtable compares keys with the default string equality and
                            // hashing, which is why the lookups below are exact and
                            // case-sensitive.
                            Table = new System.Collections.Hashtable();
                        }
                        // Each key is the exact English msgid and each value is the Vietnamese
                        // text shown for it. Lookups are case-sensitive and match the whole
                        // string, so "Open" and "open", "Times" and "times", and "hold
                        // time(0.5s)" and "Hold time(0.5s)" are separate entries. Every key must
                        // stay unique, because Add throws on a duplicate and the fill would stop
                        // part way.
                        Table.Add("File", "Tập tin");
                        // Full phrases such as this one are keys of their own. Shorter forms
                        // further down, such as "Open" and "New", are separate keys with separate
                        // values, and a lookup of one never returns the other's text.
                        Table.Add("New program file", "Chương trình mới tập tin");
                        Table.Add("Open program file", "Chương trình mở tập tin");
                        Table.Add("Program file save as", "Chương trình lưu tập tin vào");
                        Table.Add("Edit", "Biên tập.");
                        Table.Add("General program", "Thêm chương trình");
                        Table.Add("Fonts zone", "Thêm khu.");
                        Table.Add("Dynamic zone", "Thêm khu vực năng động");
                        Table.Add("Delete zone", "Xoá vùng");
                        Table.Add("Setup", "Thiết lập");
                        Table.Add("Set screen parameters", "Thiết lập màn hình thống");
                        Table.Add("Reset screen parameters", "Đặt lại màn hình thống");
                        Table.Add("Monitor devices", "thiết bị đầu cuối");
                        Table.Add("Adjust Brightness", "Điều chỉnh độ sáng");
                        Table.Add("Correct Time", "Điều chỉnh thời gian.");
                        Table.Add("Format", "Định dạng");
                        Table.Add("Turn ON", "Bật.");
                        Table.Add("Turn OFF", "Tắt máy");
                        Table.Add("Timer for switch", "Thời gian chuyển đổi máy");
                        // The key "Firmware Maintrnance" further down differs from this one in
                        // spelling and case. Both keys therefore exist side by side, and each
                        // returns the same Vietnamese text.
                        Table.Add("Firmware maintenance", "Điều khiển chương trình bảo vệ thẻ");
                        Table.Add("Font configuration", "bảo trì");
                        Table.Add("Start LOGO configuration", "Cấu hình khởi động logo");
                        Table.Add("Delete all dynamic zone", "Gỡ bỏ tất cả các khu vực năng động");
                        Table.Add("Send mode", "Gửi mẫu");
                        Table.Add("Language", "Ngôn ngữ.");
                        Table.Add("Help", "Giúp đỡ.");
                        Table.Add("New", "& mới");
                        Table.Add("Open", "Mở");
                        Table.Add("SaveAs", "Lưu");
                        Table.Add("Program", "Chương trình");
                        Table.Add("Fonts", "Phông chữ");
                        Table.Add("Dynamic", "Dynamic");
                        // The hyphen and digit are part of this key, so "Dynamic-2" and "Dynamic"
                        // are two different entries with different values.
                        Table.Add("Dynamic-2", "Dynamic 2 lớp");
                        Table.Add("Delete", "Xoá");
                        // The four direction keys start with a lower-case "to". A lookup of "To
                        // left", or of "left" alone, finds none of them.
                        Table.Add("to left", "Bên trái!");
                        Table.Add("to right", "Bên phải.");
                        Table.Add("to up", "Đỉnh.");
                        Table.Add("to down", "Dưới");
                        Table.Add("Bright", "Chỉnh sáng.");
                        Table.Add("Times", "Điều chỉnh thời gian.");
                        // "SendF" and "SendD" are distinct keys written as single words ending in
                        // a capital letter. Each must be passed with that exact final letter to
                        // get its own value.
                        Table.Add("SendF", "Gửi");
                        Table.Add("SendD", "Cử động");
                        Table.Add("Quit", "Rút lui");
                        Table.Add("Name", "Tên");
                        Table.Add("Width", "Chiều rộng");
                        Table.Add("Height", "Cao độ.");
                        // The comma sits inside this key, so it is one msgid and not two. Looking
                        // up either half alone finds nothing.
                        Table.Add("Sing,multi-line", "- than, nhiều.");
                        Table.Add("Single line display", "Hiển thị một chiều");
                        Table.Add("Multiline display", "Nhiều dòng hiển thị");
                        Table.Add("Automatic NewLine", "LF.");
                        Table.Add("Manual line feed", "Lf bằng tay.");
                        Table.Add("Automatic line feed", "Ngắt từ");
                        Table.Add("Line spacing", "Khoảng cách dòng");
                        Table.Add("pixelx", "");
                        Table.Add("open", "Mở");
                        Table.Add("text", "Văn bản");
                        Table.Add("up", "Chuyển vào đây");
                        Table.Add("down", "Xuống");
                        Table.Add("delete", "Gỡ bỏ");
                        Table.Add("Display method", "Hiện người đóng thế.");
                        Table.Add("Static", "Yên hiện");
                        Table.Add("Fast play out", "Nhanh chóng tung");
                        Table.Add("Move left", "Bên trái");
                        Table.Add("Move right", "Chuyển bên phải");
                        Table.Add("Move upward", "Chuyển lên");
                        Table.Add("Move Downward", "Di chuyển xuống");
                        Table.Add("Run speed", "Chạy tốc độ.");
                        // The parenthesized unit in keys such as this one and "Time out(s)" is
                        // part of the key text. A lookup must include the unit, brackets and all,
                        // to match.
                        Table.Add("hold time(0.5s)", "Ở thời gian (0.5s)");
                        Table.Add("Run static", "Tình trạng chạy");
                        Table.Add("Time out(s)", "Thời hạn thời gian (s)");
                        Table.Add("Automatic loop display", "Chu kỳ tự động hiển thị");
                        Table.Add("Finally page stay in finished", "Sau khi hoàn thành ở trang cuối cùng.");
                        Table.Add("Overtime not updata delete", "Thời hạn chưa cập Nhật xóa");
                        Table.Add("Play voice", "Phát sóng radio.");
                        Table.Add("Voice type", "Kiểu giọng nói");
                        Table.Add("Speed", "");
                        Table.Add("Volume", "Âm lượng");
                        Table.Add("Play mode", "Chế độ phát");
                        Table.Add("Play area information", "Khu vực phát thông tin.");
                        Table.Add("Play the following", "Phát thông tin sau đây");
                        Table.Add("ProgramName", "Tên của chương trình");
                        Table.Add("Order play", "Trình tự phát");
                        // Single-letter keys such as "t" here and "s" below match only that one
                        // lower-case character. They do not match any longer text that starts with
                        // it.
                        Table.Add("t", "Lần.");
                        Table.Add("Time play", "Thời gian phát");
                        Table.Add("s", "Giây.");
                        Table.Add("Play aging", "Chơi lão hóa");
                        Table.Add("Play time", "Khoảng thời gian phát");
                        Table.Add("Play weekly", "Thuộc tính phát");
                        Table.Add("start", "Bắt đầu.");
                        Table.Add("end", "Kết thúc.");
                        // The seven weekday keys, Mon through Sun, use short English forms. "Tues"
                        // and "Thur" must be spelled with exactly those letters to be found.
                        Table.Add("Mon", "Thứ 2.");
                        Table.Add("Tues", "Thứ 3");
                        Table.Add("Wed", "Thứ 4");
                        Table.Add("Thur", "Thứ 5");
                        Table.Add("Fri", "Thứ 6");
                        Table.Add("Sat", "Thứ 7");
                        Table.Add("Sun", "Chủ nhật");
                        Table.Add("Lock program", "Chương trình khóa");
                        Table.Add("Unlock program", "Chương trình đã được mở.");
                        Table.Add("Screen list", "Danh sách các màn hình và");
                        // "ScreenName" and "ProgramName" are joined words, so "Screen Name" would
                        // not match. The same holds for other joined keys such as "SaveAs",
                        // "DataMode", "StoreFlag" and "LocalIP".
                        Table.Add("ScreenName", "Màn hình và tên");
                        Table.Add("Build Address", "Cài đặt địa chỉ.");
                        Table.Add("ID", "Màn hình.");
                        Table.Add("Controller", "Thành phần điều khiển.");
                        Table.Add("Communication Mode", "Chế độ liên lạc.");
                        Table.Add("Serial communication", "Cổng nối tiếp liên lạc.");
                        Table.Add("Gprs communication", "GPRS liên lạc.");
                        Table.Add("Network communication", "Mạng lưới liên lạc.");
                        Table.Add("WiFi communication", "Thông tin liên lạc WiFi");
                        // Keys in this area keep their own spelling, such as "Serial Porta", "Datd
                        // Polarity" and, later, "PzcKet interval" and "Dirtct link". Changing a
                        // key's spelling here without changing the lookup that passes it makes
                        // that lookup find nothing.
                        Table.Add("Serial Porta", "Cổng nối tiếp");
                        Table.Add("Baudrate", "");
                        Table.Add("Storage Volume", "Không gian lưu trữ");
                        Table.Add("Screen Color", "Loại màn hình.");
                        Table.Add("Single color", "Đơn sắc");
                        Table.Add("Two color", "Hai màu");
                        Table.Add("Three color", "Tricolor");
                        Table.Add("Datd Polarity", "Dữ liệu cực");
                        // "Negative", "Positive", "Low" and "High" are plain single words used as
                        // keys. Any lookup of the same word anywhere gets the value stored here,
                        // since one key has only one value.
                        Table.Add("Negative", "Cực âm tính");
                        Table.Add("Positive", "Cực dương tính");
                        Table.Add("OE Polarity", "OE cực");
                        Table.Add("Low", "Hiệu quả thấp");
                        Table.Add("High", "Cao hiệu quả.");
                        Table.Add("Pixels", "Lưới");
                        Table.Add("Scan Frequency", "Tần số quét.");
                        Table.Add("Default", "Mặc định");
                        Table.Add("Row Order", "Thứ tự dòng");
                        Table.Add("Normal", "Bình thường.");
                        Table.Add("Data Flow", "Data Flows");
                        Table.Add("Mirror", "Ngược.");
                        Table.Add("Line blanking time", "Thời gian làm nguôi ẩn");
                        // "Mode1" and "Mode2" have the digit joined to the word, so "Mode 1" with
                        // a space would not match either key.
                        Table.Add("Mode1", "Sự kéo dài");
                        Table.Add("Mode2", "Những cảnh");
                        Table.Add("Write Parameters", "Dendropanax tải màn hình");
                        Table.Add("Close", "Đóng cửa");
                        Table.Add("Screen parameters", "Màn hình và các tham số.");
                        Table.Add("Scan Configurations", "Quét cấu hình");
                        Table.Add("Parameters read-back", "Các thông số về đọc");
                        Table.Add("GPRS settings", "GPRS đặt");
                        Table.Add("NET settings", "Thiết lập mạng");
                        Table.Add("WIFI settings", "Thiết lập WIFI");
                        Table.Add("Wiring Diagram", "Sơ đồ nối liên lạc.");
                        Table.Add("Main Performance", "Các tính năng chính tham số");
                        Table.Add("Quiddy scan onfigurations", "Lối tắt quét cấu hình");
                        Table.Add("Display type", "Chế độ hiển thị");
                        Table.Add("GPRS Style", "GPRS kiểu");
                        Table.Add("SIM card number", "SIM số ra");
                        Table.Add("GPRS Number", "GPRS số");
                        Table.Add("Packet Size", "Kích cỡ gói dữ liệu");
                        Table.Add("PzcKet interval", "Gói dữ liệu khoảng");
                        Table.Add("GPRS Server setup", "GPRS thiết lập máy phục vụ");
                        Table.Add("Server IP", "Địa chỉ IP máy phục vụ");
                        Table.Add("Local IP", "Được cỗ máy IP");
                        Table.Add("Port", "Cổng");
                        Table.Add("Start Service", "Khởi động máy chủ");
                        Table.Add("Connection Mode", "Chế độ kết nối Internet");
                        Table.Add("Dirtct link", "Động cơ rời Direct");
                        Table.Add("Fixed IP mode", "Địa chỉ IP cố định chế độ");
                        Table.Add("IP Settings", "Cấu hình điều khiển IP");
                        Table.Add("IP Address", "Địa chỉ IP");
                        Table.Add("MAC Setup", "Thiết lập máy Mac");
                        Table.Add("IP Setup", "Thiết lập IP");
                        Table.Add("WiFi mode", "Chế độ WIFI");
                        Table.Add("Direct link mode(AP)", "Động cơ rời chế độ kết nối trực tiếp (AP)");
                        Table.Add("Fixed IP mode(STA)", "Địa chỉ IP cố định chế độ (STA)");
                        // This key writes "BX-WiFi" in mixed case, while the comma key for the
                        // direct link mode below writes "BX-WIFI". Since matching is
                        // case-sensitive, the two spellings are not interchangeable.
                        Table.Add("Network Name(BX-WiFi)", "Tên mạng");
                        Table.Add("BX-WiFi Setup Guide", "Thiết lập BX-WIFI Guide");
                        Table.Add("Subnet mask", "Mặt nạ mạng phụ");
                        Table.Add("Gateway", "Gateway");
                        // "Read_Back", with its underscore, is its own key. It returns the same
                        // text as "Parameters read-back" above, so both labels show alike.
                        Table.Add("Read_Back", "Các thông số về đọc");
                        Table.Add("Manual adjustment", "Tay chỉnh sáng.");
                        Table.Add("Timer adjustment", "Thời gian chỉnh sáng.");
                        // The brightness range ends are written into the keys as "(0)" and "(15)",
                        // and the values carry the same numbers. A label for any other range end
                        // would need a new key.
                        Table.Add("Dark(0)", "Am(0)");
                        Table.Add("Bright(15)", "Sáng(15)");
                        Table.Add("Firmware Maintrnance", "Điều khiển chương trình bảo vệ thẻ");
                        Table.Add("Restore the Factory setting", "Cài đặt lại");
                        Table.Add("Firmware Name", "Chương trình có tên");
                        Table.Add("Version", "Số phiên bản");
                        Table.Add("Modified Time", "Thay đổi thời gian.");
                        Table.Add("Check the Firmware", "Điều khiển chương trình kiểm tra thẻ");
                        Table.Add("Check", "Query");
                        Table.Add("Firmware Update", "Điều khiển chương trình nâng cấp thẻ");
                        Table.Add("Firmware File", "Tập tin chương trình");
                        Table.Add("Controller Type", "Loại thẻ kiểm soát");
                        Table.Add("Number of fonts", "Số");
                        // "Check" and "Check the Font" both return "Query". One value may serve
                        // several keys, but each key can appear only once in the table.
                        Table.Add("Check the Font", "Query");
                        Table.Add("Font File", "tập tin");
                        Table.Add("Font Name", "Tên");
                        Table.Add("Font Type", "Kiểu");
                        Table.Add("Encoding", "Mã hóa");
                        Table.Add("Font width", "Phông chữ & rộng:");
                        Table.Add("Font height", "Phông chữ cao.");
                        Table.Add("Download", "Đang nạp");
                        Table.Add("Server mode", "Chế độ phục vụ");
                        Table.Add("Screen IP Information", "Màn hình và tin IP");
                        Table.Add("Server IP Information", "Máy phục vụ thông tin IP");
                        Table.Add("Screen heartbeat information", "Nhịp tim thông tin máy chủ");
                        Table.Add("Screen IP Address", "Địa chỉ IP máy phục vụ");
                        Table.Add("Server port", "Cổng máy phục vụ");
                        // Byte counts inside the keys, "(8bytes)" here and "(12bytes)" below, are
                        // part of the text to match.
                        Table.Add("Server access password(8bytes)", "Mật mã truy cập máy phục vụ (8 bit)");
                        Table.Add("Heartbeat interval", "Nhịp tim khoảng (giây)");
                        Table.Add("Network ID(12bytes)", "Mạng lưới ID (12 người)");
                        Table.Add("Logo information", "Thông tin Logo");
                        Table.Add("Delete Logo", "Gỡ bỏ Logo");
                        Table.Add("Set timing on/off", "Thiết lập thời gian");
                        Table.Add("Cancel timing on/off", "Hủy bỏ thời gian");
                        Table.Add("Timing Set", "Thiết lập thời gian");
                        // The number of seconds is written inside the key. A message with any
                        // other count would need a key of its own.
                        Table.Add("Reboot after 15 seconds!", "Thẻ kiểm soát trong 15 giây nữa sẽ khởi động lại!");
                        Table.Add("Screen", "Màn hình.");
                        // Its trailing colon makes this key different from "Controller Type"
                        // above. The keys through "Play File:" likewise end in a colon that a
                        // lookup must include, and their values end in a colon too.
                        Table.Add("Controller Type:", "Bộ điều khiển mô hình:");
                        Table.Add("Display Specifications:", "Màn hình và các thông số kỹ thuật:");
                        Table.Add("Storage Volume/Effective Storage Volume:", "Không gian lưu trữ / hiệu quả không gian lưu trữ:");
                        Table.Add("Communication mode:", "Chế độ truyền thông:");
                        Table.Add("Play File:", "Chơi tập tin:");
                        // This key holds a comma but has no trailing comma, unlike the longer
                        // comma keys that follow. Adding or dropping a trailing comma in a lookup
                        // would miss it.
                        Table.Add("Network communication,Stand-alone direct", "Liên lạc qua mạng kết nối trực tiếp, động cơ rời");
                        // This key and the ones through "Network communication,IP Address:,..."
                        // are single strings that contain commas, not lists. A lookup must pass the
                        // whole text with the same commas, spaces and trailing comma, or it finds
                        // nothing.
                        Table.Add("Serial communication,Serial:,BaudRate:,Screen No:,", "Cổng nối tiếp liên lạc, nối tiếp:,BaudRate:, màn hình số:,");
                        Table.Add("Direct link mode(AP),Network Name(BX-WIFI):,IP Address:,Port:,", "Động cơ rời chế độ kết nối trực tiếp (AP), mạng lưới (BX-WIFI):, địa chỉ IP:, cổng:,");
                        // The key and the value each hold six commas. Split on commas, both give
                        // seven parts: six labels and an empty part after the trailing comma.
                        Table.Add("GPRS communication,GPRS module type:,Server IP Address:,Server Port:,GPRS Terminal Number:,SIM number:,", "GPRS radio liên lạc, GPRS mô - đun kiểu:, địa chỉ IP máy phục vụ:, cổng máy phục vụ:, GPRS ga số:, SIM số:,");
                        // Each value keeps the key's comma layout, so a caller that splits it on
                        // commas gets the labels in the key's order.
                        Table.Add("Fixed IP mode(STA),Network Name(Wireless router):,IP Address:,Port:,Subnet Mask:,Gateway:,", "Địa chỉ IP cố định chế độ (STA), mạng tên (mạng WiFi router):, địa chỉ IP:, cổng:, mặt nạ mạng con:, Gateway:,");
                        // The key and the value each hold five commas. Split on commas, both give
                        // six parts: five labels and an empty last part after the trailing comma.
                        Table.Add("Network communication,IP Address:,Port:,Subnet Mask:,Gateway:,", "Mạng lưới liên lạc, địa chỉ IP:, cổng:, mặt nạ mạng con:, Gateway:,");
                        Table.Add("Auto Refresh", "Tự động cập nhật");
                        Table.Add("Scanning Mode", "Quét đường");
                        // "Static(12)" and the earlier "Static" are separate keys, because the
                        // bracketed number is part of the key text.
                        Table.Add("Static(12)", "Tĩnh (12)");
                        Table.Add("Automatic detection", "Cấu hình tự động phát hiện");
                        Table.Add("Manual Setup", "Cấu hình thủ công");
                        Table.Add("Interval", "Khoảng thời gian");
                        // Values such as this one end in a space. The text is stored, and returned
                        // by a lookup, with that space included.
                        Table.Add("Set Scan", "Bật quét ");
                        // From here on, the keys are whole messages that include their final
                        // punctuation. "Set successfully!" and "Set successfully" would be two
                        // different keys.
                        Table.Add("Error in message file path!", "Tập tin trong đường dẫn thông tin sai lầm! ");
                        Table.Add("The program name must not be empty", "Chương trình không thể có tên là trống.");
                        Table.Add("The start time of the program can not be greater than the end time", "Chương trình kết thúc thời gian bắt đầu thời gian không thể lớn hơn.");
                        Table.Add("The playing time of the program can not be greater than the end time", "Chương trình kết thúc thời gian chơi thời gian không thể lớn hơn.");
                        Table.Add("Please select a file", "Hãy chọn một tập tin");
                        Table.Add("Screen name cannot be empty", "Màn hình không thể có tên là trống.");
                        Table.Add("Regional overlap", "Khu vực chồng chéo");
                        // Question keys keep their question mark and inner comma. A lookup must
                        // reproduce the full sentence exactly, punctuation included.
                        Table.Add("Display at least one program, whether to empty the program information?", "Hiện có ít nhất một chương trình thông tin chương trình, có sạch không? ");
                        Table.Add("Prompt", "Gợi ý.");
                        // These keys hold controller and communication error texts. Each message's
                        // exact wording and capitals, such as "CRC16 Checksum Error" or "File Not
                        // Exist", must be passed for a match.
                        Table.Add("Command Group Error", "Nhóm lệnh sai lầm");
                        Table.Add("Command Not Found", "Không tìm thấy lệnh");
                        Table.Add("The Controller is busy now", "Bộ điều khiển đang bận.");
                        Table.Add("Out of the Memory Volume", "Dung lượng bộ nhớ.");
                        Table.Add("CRC16 Checksum Error", "CRC16 kiểm tra và sai lầm.");
                        Table.Add("File Not Exist", "Tập tin không tồn tại.");
                        Table.Add("Flash Access Error", "Bộ nhớ flash lỗi truy cập");
                        Table.Add("File Download Error", "Tập tin tải về sai lầm.");
                        Table.Add("Filename Error", "Tên tập tin sai lầm.");
                        Table.Add("File type Error", "Sai kiểu tập tin");
                        Table.Add("File CRC16 Error", "Tập tin CRC16 sai lầm.");
                        Table.Add("Font Library Not Exist", "Thư viện không có phông chữ");
                        Table.Add("Firmware Type Error", "Kiểu lỗi phần mềm");
                        Table.Add("Date Time format error", "Định dạng ngày thời gian sai lầm");
                        Table.Add("File Exist for File overwrite", "Tập tin tài liệu về việc tồn tại");
                        Table.Add("File block number error", "Tập tin không sai lầm.");
                        Table.Add("Communication failure", "Liên lạc bị trục trặc.");
                        Table.Add("The protocol data is incorrect", "Dữ liệu không đúng quy định.");
                        Table.Add("Communication timeout", "Thời hạn thông tin liên lạc");
                        Table.Add("Communication disconnection", "Liên lạc bị gián đoạn.");
                        Table.Add("Invalid handle", "Xử lý không hợp lệ");
                        Table.Add("Parameter error", "Tham số sai");
                        Table.Add("need to repeat the last packet", "Cần nhắc lại một gói cuối cùng.");
                        Table.Add("Invalid file", "Tài liệu không hợp lệ");
                        Table.Add("unknown error", "Lỗi không rõ");
                        // Success and failure messages come in pairs with separate keys, so each
                        // outcome of an operation looks up its own text.
                        Table.Add("Failed to set screen reference information!", "Thiết lập màn hình tham khảo thông tin thất bại!");
                        Table.Add("Set screen reference successfully!", "Thiết lập thành công màn hình tham khảo.");
                        Table.Add("Set successfully!", "Thiết lập thành công!");
                        Table.Add("Setup failed!", "Cài đặt đã thất bại!");
                        Table.Add("Correction time successful!", "Điều chỉnh thời gian thành công!");
                        Table.Add("Correction time failed!", "Điều chỉnh thời gian thất bại!");
                        Table.Add("Forced boot success!", "Lệnh khởi động thành công!");
                        Table.Add("Forced boot failed!", "Lệnh khởi động thất bại!");
                        Table.Add("Forced shutdown successful!", "Ép buộc tắt thành công!");
                        Table.Add("Forced shutdown failed!", "Ép buộc tắt thất bại!");
                        Table.Add("Send brightness adjustment command successfully!", "Điều chỉnh độ sáng được gửi ra lệnh!");
                        Table.Add("Send brightness adjustment command failed!", "Điều chỉnh độ sáng gửi lệnh thất bại!");
                        Table.Add("Send the ping command successfully!", "Thành công Ping gửi lệnh!");
                        Table.Add("Send the ping command failed!", "Gửi Ping lệnh thất bại!");
                        Table.Add("Send format command successfully!", "Định dạng được gửi ra lệnh!");
                        Table.Add("Send format command failed!", "Định dạng truyền lệnh thất bại!");
                        Table.Add("The timing command is sent successfully!", "Thời gian gửi lệnh thành công!");
                        Table.Add("Cancel the timer light command successfully!", "Đồng hồ ánh sáng đã thành công trong việc hủy lệnh!");
                        Table.Add("The timing command is sent failed!", "Thời gian gửi lệnh thất bại!");
                        Table.Add("Cancel the timer light command failed!", "Hủy hẹn giờ bật ra lệnh cho thất bại!");
                        Table.Add("The program was successfully sent!", "Chương trình đã được gửi.");
                        Table.Add("Program delivery failed!", "Chương trình đã thất bại!");
                        Table.Add("Firmware mismatch", "Phần mềm không phù hợp.");
                        Table.Add("Controller firmware loading failed!", "Phần mềm điều khiển Nạp Thất bại!");
                        Table.Add("Controller firmware loading successfully!", "Bộ điều khiển phần mềm tải thành công!");
                        Table.Add("The controller program read back successfully!", "Điều khiển chương trình thành công trong việc đọc!");
                        Table.Add("The controller program read back failed!", "Điều khiển chương trình thất bại!");
                        Table.Add("Controller firmware activation successful!", "Bộ điều khiển phần mềm hoạt động thành công!");
                        Table.Add("Controller firmware activation failed!", "Bộ điều khiển phần mềm hoạt động thất bại!");
                        Table.Add("Dynamic zone send successfully!", "Khu vực được cử động!");
                        Table.Add("Dynamic zone send failed!", "Khu vực động gửi thất bại! ");
                        // The numbered keys here and the numbered language names below carry their
                        // number and punctuation inside the key, so "1.Maximun pixels(dots):" must
                        // be passed in that exact spelling.
                        Table.Add("1.Maximun pixels(dots):", "1: tối đa điểm ảnh (của hồi môn). ");
                        Table.Add("2.Display mode:", "2: chế độ hiển thị.");
                        Table.Add("3.Communication interface:", "Giao diện truyền thông: 3.");
                        Table.Add("4.Timer support", "4 giờ ủng hộ. ");
                        Table.Add("5.Support full-screen test", "5 hỗ trợ kiểm tra toàn màn hình. ");
                        Table.Add("Controller font loaded successfully!", "Thành công rồi, điều khiển các phông chữ ");
                        Table.Add("The controller font load failed!", "Điều khiển các phông chữ đã thất bại.");
                        Table.Add("Font information read back successfully!", "Phông chữ đọc thông tin thành công.");
                        Table.Add("Character library information read failed!", "Lỗi đọc thông tin thư viện ký tự");
                        Table.Add("Controller scan settings successfully!", "Bộ điều khiển thiết lập thành công quét ");
                        Table.Add("The controller scan settings failed!", "Bộ điều khiển quét lập thất bại. ");
                        Table.Add("Screen parameter read back successfully!", "Màn hình đã thành công trong việc đọc các thông số");
                        Table.Add("Screen parameter failed to read back!", "Không thể đọc được thông số màn hình ");
                        Table.Add("Close Service", "Tắt máy phục vụ ");
                        Table.Add("GPRS online list", "GPRS Online Danh sách ");
                        Table.Add("GPRS takes time to line up. Please check after the control card is on line", "GPRS xếp hàng cần thời gian.Sau khi đi kiểm tra kiểm soát thẻ Online");
                        Table.Add("Are you sure you want to turn off the application?", "Anh có chắc là anh muốn tắt ứng dụng không? ");
                        // This key ends with "for" and no punctuation. It matches only that exact
                        // text, not the text with anything joined after it.
                        Table.Add("Are you sure you want to create a new program for", "Anh có chắc anh muốn tạo một màn hình mới của dự án không?");
                        Table.Add("times", "Lần");
                        Table.Add("Hold time(0.5s)", "Giữ thời gian (0.5s) ");
                        // Language names are looked up by their English names. "SimplifiedChinese"
                        // and "TraditionalChinese" are written as single words and must be passed
                        // that way.
                        Table.Add("English", "Tiếng Anh. ");
                        Table.Add("SimplifiedChinese", "Tiếng Trung Hoa Phổ thông");
                        Table.Add("TraditionalChinese", "Truyền thống của Trung Quốc");
                        Table.Add("Korean", "Người Hàn Quốc. ");
                        Table.Add("Japanese", "Người Nhật. ");
                        Table.Add("French", "Tiếng Pháp");
                        Table.Add("Russian", "Tiếng Nga");
                        Table.Add("Thai", "Người Thái ");
                        Table.Add("Arabic", "- Ả Rập. ");
                        Table.Add("German", "Đức");
                        Table.Add("Spanish", "Ở Tây Ban Nha.");
                        Table.Add("Portuguese", "Tiếng Bồ Đào Nha.");
                        Table.Add("Vietnamese", "Việt Nam");
                        Table.Add("Kazakh", "Kazakhstan");
                        Table.Add("Croatian", "Croatia");
                        Table.Add("Turkish", "Thổ Nhĩ Kỳ. ");
                        Table.Add("About", "Về");
                        Table.Add("Connection controller failed!", "Bộ điều khiển kết nối thất bại! ");
                        Table.Add("Connection controller successful!", "Bộ điều khiển kết nối thành công!");
                        Table.Add("time ONOFF", "Thời gian chuyển đổi máy ");
                        Table.Add("Set MAC", "Thiết lập địa chỉ MAC");
                        Table.Add("Set Logo", "Thiết lập Logo");
                        Table.Add("Set IP", "Thiết lập IP");
                        Table.Add("Font Set", "Thiết lập ");
                        Table.Add("Set Bright", "Độ sáng lập");
                        Table.Add("Screen Set", "Thiết lập màn hình thống");
                        Table.Add("Firmware Set", "Cài đặt phần mềm ");
                        Table.Add("DataMode", "Kiểu dữ liệu");
                        Table.Add("Delay", "Khoảng thời gian");
                        Table.Add("StoreFlag", "Giữ vị trí");
                        Table.Add("Font", "Phông chữ");
                        Table.Add("FontL", "");
                        // The numbered names are separate from the plain ones above, so "1.French"
                        // and "French" each have their own value.
                        Table.Add("1.French", "1.Tiếng Pháp");
                        Table.Add("2.Hebrew", "2.Tiếng Hebrew");
                        Table.Add("3.Arabic", "3.Tiếng Ả Rập.");
                        Table.Add("4.Russian", "4.Tiếng Nga");
                        Table.Add("5.Japanese", "5.Người Nhật.");
                        Table.Add("6.Spanish", "6.Ở Tây Ban Nha.");
                        Table.Add("7.Korean", "7.Người Hàn Quốc.");
                        // Font family names such as "Arial" and "Microsoft YaHei" are keys too. A
                        // lookup of a font name returns the value stored here for it.
                        Table.Add("Arial", "Arari");
                        Table.Add("Italics", "Chữ in nghiêng");
                        Table.Add("Blackbody", "");
                        Table.Add("FontS", "");
                        Table.Add("Microsoft YaHei", "Microsoft");
                        Table.Add("Refresh", "Cập nhật");
                        Table.Add("Add", "Thêm");
                        Table.Add("Plus screen", "Với màn hình");
                        Table.Add("DHCP", "");
                        Table.Add("Client", "");
                        Table.Add("Already added", "Đã thêm");
                        Table.Add("Not added", "Không thêm");
                        Table.Add("Bar code", "Mã vạch");
                        Table.Add("IPMode", "Chế độ IP");
                        Table.Add("LocalIP", "Địa chỉ IP địa phương.");
                        // The digit after the space, "1" or "2", is part of each voice key.
                        // "Female voice" without a digit matches none of them.
                        Table.Add("Female voice 1", "Giọng nữ 1");
                        Table.Add("Female voice 2", "Giọng nữ 2");
                        Table.Add("Men's voice 1", "Giọng Nam 1");
                        Table.Add("Men's voice 2", "Giọng Nam 2");
                        Table.Add("Children's voice", "Giọng trẻ em");
                        Table.Add("Donald Duck", "");
                        Table.Add("Please add voice content", "Làm ơn thêm nội dung giọng nói");
                        Table.Add("Wait", "Chờ đợi.");
                        Table.Add("to restart", "Khởi động lại");
                        Table.Add("Independent speech", "Quyền độc lập");
                        Table.Add("Password dialog", "Hộp thoại mật khẩu");
                        Table.Add("Password error, please retype", "Mật khẩu sai, hãy gõ lại");
                        Table.Add("OK", "Được rồi");
                        Table.Add("Cancel", "Hủy bỏ");
                        Table.Add("Please input a password", "Hãy nhập mật mã");
                        TableInitialized = true;
                    }
                }
            }
        }

        /// <summary>
        ///   Returns a table of the MsgIds for which GetPluralString is needed.
        /// </summary>
        /// <remarks>
        ///   Returns a plain Hashtable instead of a 
        ///   Dictionary<string,string> so that callers don't need to know about 
        ///   the Dictionary class, which isn't available on .NET 1.0/1.1.
        /// </remarks>        
        public static System.Collections.Hashtable GetMsgidPluralTable() {
            // A new empty Hashtable is made on each call. A caller may change the returned table
            // without affecting later calls, and no msgid of this class appears in it.
            return new System.Collections.Hashtable();
        }
    }
}
