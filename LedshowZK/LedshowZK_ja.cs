/*
 * Supplies a Japanese message catalog for the GNU.Gettext resource framework, mapping exact
 * English UI and status strings to Japanese text. ReadResources fills the inherited Table once, on
 * the first call that finds TableInitialized false. It guards that fill with an unlocked check, a
 * monitor lock on the instance and a second check, so concurrent callers do not add the same
 * entries twice. PluralForms and GetMsgidPluralTable report a two-form plural rule and an empty
 * plural table. The catalog therefore contributes only single-form translations.
 */
namespace LedshowZK {
/// <summary>
/// Derives from GettextResourceSet and overrides only the plural rule and the table-filling step.
/// Table and TableInitialized are not declared here, so they come from the base class, and this
/// class reads and writes them directly.
/// </summary>
public class LedshowZK_ja : GNU.Gettext.GettextResourceSet {

/// <summary>
/// Does no work of its own. The translation table stays unfilled until ReadResources runs and sets
/// TableInitialized.
/// </summary>
public LedshowZK_ja() {
}

/// <summary>
/// Returns a gettext plural expression with two forms, where form index 1 is chosen only when n
/// &gt; 1. For n = 0 the expression gives 0, for n = 1 it gives 0, and for n = 2 it gives 1. Zero
/// and one therefore share the first form.
/// </summary>
public override string 
PluralForms { get{return "nplurals=2; plural=(n > 1);";}}

/// <summary>
/// Uses double-checked locking so the many Add calls below run at most once per instance while the
/// flag is true. Every exit path, including the early returns and any exception from Add, passes
/// through the finally block. That block releases the lock only if it was actually taken.
/// </summary>
protected override void ReadResources() { 
    // Local alias assigned from Table once the lock is held. Every Add below writes into that same
    // inherited Hashtable object.
    System.Collections.Hashtable table;
    // Starts false and is set to true by Monitor.Enter only once the lock is acquired. The finally
    // block relies on it to know whether Exit is owed. An early return before Enter therefore
    // leaves the lock untouched.
    bool tableLocked = false;
    try {
        // Fast path with no lock. Once the table is complete, later calls return here cheaply, and
        // the finally block skips Exit because tableLocked is still false.
        if (TableInitialized)
            return;  
        
        // Locks on this instance and blocks until the monitor is free. Any other code that locks
        // the same object will wait on, or be waited on by, this fill.
        System.Threading.Monitor.Enter (this, ref tableLocked);
        
        // Second check under the lock. Another thread may have finished the fill while this one
        // waited in Enter. Without this check the waiting thread would repeat every Add, and
        // Hashtable.Add throws ArgumentException on a key that already exists.
        if (TableInitialized)
            return;
        
        // Creates the table only when the base class has not already supplied one. An existing
        // table is kept and extended. If it already holds any key below, the matching Add throws.
        if (Table == null)
            Table = new System.Collections.Hashtable ();
        // Cached in a local so the long run of Add calls works on one reference rather than
        // re-reading the Table property each time.
        table = Table;

// Each key must be distinct because Hashtable.Add rejects duplicates. With the default comparer,
// keys are compared case-sensitively and exactly. So "Open" here and "open" further down are two
// separate entries, as are "Times" and "times".
table.Add ("File","ファイル");
table.Add ("New program file","新しい番組を新しくする");
table.Add ("Open program file","番組のファイルを開いて");
table.Add ("Program file save as","番組ファイル別に貯金して");
table.Add ("Edit","編集");
table.Add ("General program","番組の追加番組を追加して");
table.Add ("Fonts zone","フォントを追加");
table.Add ("Dynamic zone","添加区を追加");
table.Add ("Delete zone","エリアを削除する");
table.Add ("Setup","設置");
table.Add ("Set screen parameters","銀幕を設定する");
table.Add ("Reset screen parameters","画面をリセットする");
table.Add ("Monitor devices","侦听端末");
table.Add ("Adjust Brightness","輝度調整");
table.Add ("Correct Time","校正時間");
table.Add ("Format","フォーマット");
table.Add ("Turn ON","ブート");
table.Add ("Turn OFF","シャットダウン");
table.Add ("Timer for switch","定時スイッチ機");
table.Add ("Firmware maintenance","制御カードプログラム保守");
table.Add ("Font configuration","フォントのメンテナンス");
table.Add ("Start LOGO configuration","LOGO配置");
table.Add ("Delete all dynamic zone","あらゆるダイナミックエリアを削除する");
table.Add ("Send mode","送信モード");
table.Add ("Language","言語");
table.Add ("Help","助ける");
table.Add ("New","新築");
table.Add ("Open","開く");
// The key is the English text exactly as the caller passes it, with no spaces or normalisation
// applied. "SaveAs" and "Program file save as" are separate entries with separate Japanese values.
table.Add ("SaveAs","保存");
table.Add ("Program","番組");
table.Add ("Fonts","フォント");
table.Add ("Dynamic","ダイナミック");
table.Add ("Dynamic-2","動的2種類");
table.Add ("Delete","削除");
table.Add ("to left","左側");
table.Add ("to right","右側");
table.Add ("to up","先端");
table.Add ("to down","底");
table.Add ("Bright","調亮");
table.Add ("Times","校正時間");
table.Add ("SendF","送信");
table.Add ("SendD","送信動的");
table.Add ("Quit","名目");
table.Add ("Name","名称");
table.Add ("Width","幅");
table.Add ("Height","高さ");
table.Add ("Sing,multi-line","1、多行");
table.Add ("Single line display","単行表示");
table.Add ("Multiline display","多行表示");
table.Add ("Automatic NewLine","改行方式");
table.Add ("Manual line feed","手動換行改行");
table.Add ("Automatic line feed","自動改行");
table.Add ("Line spacing","行ピッチ");
table.Add ("pixelx","時");
table.Add ("open","開く");
table.Add ("text","テキスト");
table.Add ("up","内容にアクセスでき");
table.Add ("down","陥沒症");
table.Add ("delete","取り除く");
table.Add ("Display method","特技を表示");
table.Add ("Static","静止表示");
table.Add ("Fast play out","急速に打ち出す");
table.Add ("Move left","左移動");
table.Add ("Move right","右へ移動する");
table.Add ("Move upward","上へ移動する");
table.Add ("Move Downward","ダウン移動");
table.Add ("Run speed","運行速度");
// This key differs from the later "Hold time(0.5s)" only in the case of its first letter. The two
// are stored as separate entries with different Japanese values.
table.Add ("hold time(0.5s)","滯在時間(0.5s)");
table.Add ("Run static","運転状態");
table.Add ("Time out(s)","タイムアウトタイム(s)");
table.Add ("Automatic loop display","自動サイクル表示");
table.Add ("Finally page stay in finished","完成後は最終ページに留まっていた");
table.Add ("Overtime not updata delete","タイムアウトの更新削除");
table.Add ("Play voice","音声を再生");
table.Add ("Voice type","音声タイプ");
table.Add ("Speed","スピード");
table.Add ("Volume","音量");
table.Add ("Play mode","再生モード");
table.Add ("Play area information","放送エリア情報");
table.Add ("Play the following","下記の情報を再生");
table.Add ("ProgramName","番組名");
table.Add ("Order play","順序放送");
table.Add ("t","度");
table.Add ("Time play","放送時間");
table.Add ("s","秒");
table.Add ("Play aging","再生時効");
table.Add ("Play time","放送時間");
table.Add ("Play weekly","再生属性");
table.Add ("start","始め");
table.Add ("end","終瞭");
table.Add ("Mon","月曜日");
table.Add ("Tues","火曜日");
table.Add ("Wed","水曜日");
table.Add ("Thur","木曜日");
table.Add ("Fri","金曜日");
table.Add ("Sat","土曜日");
table.Add ("Sun","日曜日");
table.Add ("Lock program","ロック番組");
table.Add ("Unlock program","アンロック番組");
table.Add ("Screen list","ディスプレイリスト");
table.Add ("ScreenName","ディスプレイの名称");
table.Add ("Build Address","取り付け先アドレス");
table.Add ("ID","モニター号");
table.Add ("Controller","制御ユニット");
table.Add ("Communication Mode","通信モード");
table.Add ("Serial communication","シリアル通信");
table.Add ("Gprs communication","テキスト通信");
table.Add ("Network communication","ネットワーク通信");
table.Add ("WiFi communication","WiFi通信");
table.Add ("Serial Porta","シリアル");
table.Add ("Baudrate","ボーレート");
table.Add ("Storage Volume","記憶空間");
table.Add ("Screen Color","屏風型");
table.Add ("Single color","単色");
table.Add ("Two color","二色");
table.Add ("Three color","三色");
table.Add ("Datd Polarity","データ極性");
table.Add ("Negative","負極性");
table.Add ("Positive","正極性");
table.Add ("OE Polarity","OE極性");
table.Add ("Low","低効果");
table.Add ("High","高有効である");
table.Add ("Pixels","格子");
table.Add ("Scan Frequency","走査点");
table.Add ("Default","デフォルト");
table.Add ("Row Order","行順序");
table.Add ("Normal","正常");
table.Add ("Data Flow","データ流れ");
table.Add ("Mirror","ミラー");
table.Add ("Line blanking time","帰線消去時間");
table.Add ("Mode1","加長");
table.Add ("Mode2","ロング");
table.Add ("Write Parameters","ロード銀幕");
table.Add ("Close","閉鎖");
table.Add ("Screen parameters","ディスプレイパラメータ");
table.Add ("Scan Configurations","走査配置");
table.Add ("Parameters read-back","パラメータ回読む");
table.Add ("GPRS settings","テキストの設置");
table.Add ("NET settings","ネットワーク設定");
table.Add ("WIFI settings","WIFI設置");
table.Add ("Wiring Diagram","通信接続図");
table.Add ("Main Performance","主要パフォーマンスパラメータ");
table.Add ("Quiddy scan onfigurations","すばやい走査配置");
table.Add ("Display type","表示モード");
table.Add ("GPRS Style","テキストタイプ");
table.Add ("SIM card number","SIMカード");
table.Add ("GPRS Number","テキスト番号");
table.Add ("Packet Size","データパケット");
table.Add ("PzcKet interval","データの間隔");
table.Add ("GPRS Server setup","テキストサーバーの設定");
table.Add ("Server IP","サーバーのIP");
table.Add ("Local IP","本機のIPを取得する");
table.Add ("Port","ポート");
table.Add ("Start Service","起動サーバー");
table.Add ("Connection Mode","ネットワーク接続モード");
table.Add ("Dirtct link","単機直結");
table.Add ("Fixed IP mode","固定IPモード");
table.Add ("IP Settings","コントローラのIP配置");
table.Add ("IP Address","IPアドレス");
table.Add ("MAC Setup","MAC設定");
table.Add ("IP Setup","IP設定");
table.Add ("WiFi mode","WIFIモード");
table.Add ("Direct link mode(AP)","単機直結モード(AP)");
table.Add ("Fixed IP mode(STA)","固定IPモード(STA)");
table.Add ("Network Name(BX-WiFi)","ネットワーク名");
table.Add ("BX-WiFi Setup Guide","BX-WIFI設置マニュアル");
table.Add ("Subnet mask","子網マスク");
table.Add ("Gateway","ゲートウェイ");
// "Read_Back" and "Parameters read-back" are different keys that map to the same Japanese text. A
// value may repeat across entries even though keys may not.
table.Add ("Read_Back","パラメータ回読む");
table.Add ("Manual adjustment","ハンドメイド");
table.Add ("Timer adjustment","タイミング調整");
table.Add ("Dark(0)","暗(0)");
table.Add ("Bright(15)","亮(15)");
table.Add ("Firmware Maintrnance","制御カードプログラム保守");
table.Add ("Restore the Factory setting","出荷出荷設定");
table.Add ("Firmware Name","プログラム名");
table.Add ("Version","バージョン番号");
table.Add ("Modified Time","修正時間");
table.Add ("Check the Firmware","照会制御カードプログラム");
table.Add ("Check","調査");
table.Add ("Firmware Update","アップグレード制御カードプログラム");
table.Add ("Firmware File","プログラムファイル");
table.Add ("Controller Type","制御カードタイプ");
table.Add ("Number of fonts","フォント数");
table.Add ("Check the Font","検索フォント");
table.Add ("Font File","フォントファイル");
table.Add ("Font Name","フォント名");
table.Add ("Font Type","フォントタイプ");
table.Add ("Encoding","コード");
table.Add ("Font width","フォント幅");
table.Add ("Font height","フォントの高さ");
table.Add ("Download","ロード");
table.Add ("Server mode","サーバモデル");
table.Add ("Screen IP Information","ディスプレイIP情報");
table.Add ("Server IP Information","サーバーIP情報");
table.Add ("Screen heartbeat information","サーバー鼓動情報");
table.Add ("Screen IP Address","サーバーIPアドレス");
table.Add ("Server port","サーバーポート");
table.Add ("Server access password(8bytes)","アクセスサーバーのパスワード(8bytes)を訪問");
table.Add ("Heartbeat interval","ときめきの間隔");
table.Add ("Network ID(12bytes)","ネットワークID(12bytes)");
table.Add ("Logo information","ロゴの情報");
table.Add ("Delete Logo","削除のロゴ");
table.Add ("Set timing on/off","設定タイミング");
table.Add ("Cancel timing on/off","タイミングを取り消す");
table.Add ("Timing Set","タイミング設定");
table.Add ("Reboot after 15 seconds!","コントロールカードは15秒後に再起動する！");
table.Add ("Screen","スクリーン");
table.Add ("Controller Type:","コントローラの型番:");
table.Add ("Display Specifications:","ディスプレイ規格:");
table.Add ("Storage Volume/Effective Storage Volume:","記憶領域空間/有効記憶空間:");
table.Add ("Communication mode:","通信モード:");
table.Add ("Play File:","再生ファイル:");
table.Add ("Network communication,Stand-alone direct","ネットワーク通信、パーソナル直結");
// The whole comma-joined string is one key. A lookup matches only if the caller passes the
// identical sequence, including the trailing comma. The value is likewise a single string, and any
// splitting on commas is left to the caller.
table.Add ("Serial communication,Serial:,BaudRate:,Screen No:,","シリアル通信、シリアル:,ボーレート:,ついたて号:,");
table.Add ("Direct link mode(AP),Network Name(BX-WIFI):,IP Address:,Port:,","単機直結モード(AP),インターネット名称(BX-WIFI):,IPアドレス:,ポート:,");
table.Add ("GPRS communication,GPRS module type:,Server IP Address:,Server Port:,GPRS Terminal Number:,SIM number:,","テキスト無線通信、テキストモジュールタイプ:,サーバーのIPアドレス:,サーバーポート:,テキスト端子番号:,SIM番号:,");
table.Add ("Fixed IP mode(STA),Network Name(Wireless router):,IP Address:,Port:,Subnet Mask:,Gateway:,","固定IPモード(STA),インターネット名称（無線のルータ）:,IPアドレス:,ポート:,サブネットマスク:,ゲートウェイ:,");
table.Add ("Network communication,IP Address:,Port:,Subnet Mask:,Gateway:,","インターネット通信、IPアドレス:,ポート:,サブネットマスク:,ゲートウェイ:,");
table.Add ("Auto Refresh","自動更新");
table.Add ("Scanning Mode","走査方式");
table.Add ("Static(12)","スタティック(12)");
table.Add ("Automatic detection","自動検出配置");
table.Add ("Manual Setup","マニュアル配置");
table.Add ("Interval","検出間隔");
table.Add ("Set Scan","ロード走査");
table.Add ("Error in message file path!","メッセージファイルのパスにおけるエラー！");
table.Add ("The program name must not be empty","番組名は空にできません");
table.Add ("The start time of the program can not be greater than the end time","プログラムの開始時刻、終了時刻よりも大きくすることができない");
table.Add ("The playing time of the program can not be greater than the end time","プログラムの演奏時間、終了時間よりも大きくなることができない");
table.Add ("Please select a file","ファイルを選択してください");
table.Add ("Screen name cannot be empty","スクリーン名は空にできません");
table.Add ("Regional overlap","地域の重複");
table.Add ("Display at least one program, whether to empty the program information?","表示は、少なくとも1つのプログラムは、プログラム情報を空にするかどうか？");
table.Add ("Prompt","プロンプト");
table.Add ("Command Group Error","コマンドエラー");
table.Add ("Command Not Found","コマンドが見つかりません");
table.Add ("The Controller is busy now","コントローラは今忙しい");
table.Add ("Out of the Memory Volume","メモリ容量のアウト");
table.Add ("CRC16 Checksum Error","crc 16のチェックサムエラー");
table.Add ("File Not Exist","ファイルが存在しない");
table.Add ("Flash Access Error","フラッシュ・アクセス・エラー");
table.Add ("File Download Error","ファイルのダウンロードエラー");
table.Add ("Filename Error","ファイル名エラー");
table.Add ("File type Error","ファイルの種類のエラー");
table.Add ("File CRC16 Error","crc 16ファイルエラー");
table.Add ("Font Library Not Exist","フォントライブラリが存在しない");
table.Add ("Firmware Type Error","ファームウェアのタイプのエラー");
table.Add ("Date Time format error","日付時刻のフォーマットエラー");
table.Add ("File Exist for File overwrite","ファイルの上書きのために存在するファイル");
table.Add ("File block number error","ファイルブロック番号エラー");
table.Add ("Communication failure","通信故障");
table.Add ("The protocol data is incorrect","プロトコルのデータが誤っている");
table.Add ("Communication timeout","通信タイムアウト");
table.Add ("Communication disconnection","通信切断");
table.Add ("Invalid handle","ハンドルが無効です");
table.Add ("Parameter error","パラメータ誤差");
table.Add ("need to repeat the last packet","最後のパケットを繰り返す必要がある");
table.Add ("Invalid file","無効なファイル");
table.Add ("unknown error","不明なエラー");
table.Add ("Failed to set screen reference information!","画面の参照情報の設定に失敗しました！");
table.Add ("Set screen reference successfully!","画面上の標準設定で成功した！");
table.Add ("Set successfully!","の設定に成功！");
table.Add ("Setup failed!","セットアップに失敗しました！");
table.Add ("Correction time successful!","補正時間成功！");
table.Add ("Correction time failed!","補正時間に失敗しました！");
table.Add ("Forced boot success!","強制起動成功！");
table.Add ("Forced boot failed!","強制起動に失敗しました！");
table.Add ("Forced shutdown successful!","強制シャットダウンに成功！");
table.Add ("Forced shutdown failed!","強制シャットダウンに失敗しました！");
table.Add ("Send brightness adjustment command successfully!","うまく明るさ調整指令を送ってください！");
table.Add ("Send brightness adjustment command failed!","明るさ調整コマンド送信に失敗しました！");
table.Add ("Send the ping command successfully!","正常にpingコマンドを送ってください！");
table.Add ("Send the ping command failed!","pingコマンド送信に失敗しました！");
table.Add ("Send format command successfully!","うまくフォーマットコマンドを送ってください！");
table.Add ("Send format command failed!","フォーマット失敗したコマンドを送ってください！");
table.Add ("The timing command is sent successfully!","タイミング指令を送信に成功！");
table.Add ("Cancel the timer light command successfully!","うまくタイマライトコマンドをキャンセルします！");
table.Add ("The timing command is sent failed!","タイミング指令を送信に失敗しました！");
table.Add ("Cancel the timer light command failed!","タイマライトコマンドをキャンセルするに失敗しました！");
table.Add ("The program was successfully sent!","プログラムの送信に成功しました！");
table.Add ("Program delivery failed!","プログラムの配送に失敗しました！");
table.Add ("Firmware mismatch","ファームウェアのミスマッチ");
table.Add ("Controller firmware loading failed!","失敗したコントローラのファームウェアを搭載！");
table.Add ("Controller firmware loading successfully!","荷重をうまく制御ファームウェア！");
table.Add ("The controller program read back successfully!","うまくリードコントローラプログラム！");
table.Add ("The controller program read back failed!","制御プログラムをリードバックに失敗しました！");
table.Add ("Controller firmware activation successful!","コントローラのファームウェアの成功した活性化！");
table.Add ("Controller firmware activation failed!","コントローラのファームウェアの活性化に失敗しました！");
table.Add ("Dynamic zone send successfully!","うまくダイナミックゾーンを送ってください！");
table.Add ("Dynamic zone send failed!","動的ゾーンを送信に失敗しました！");
// Keys and values are stored verbatim, including punctuation and any trailing whitespace in the
// Japanese text. Callers receive the value exactly as written here.
table.Add ("1.Maximun pixels(dots):","1：最大画素 ");
table.Add ("2.Display mode:","2：表示モード");
table.Add ("3.Communication interface:","3通信インタフェース");
table.Add ("4.Timer support","4タイマをサポート");
table.Add ("5.Support full-screen test","5はフルスクリーンテストをサポート");
table.Add ("Controller font loaded successfully!","コントローラは、フォントの読み込みに成功した");
table.Add ("The controller font load failed!","コントローラのフォントの読み込みに失敗しました");
table.Add ("Font information read back successfully!","フォント情報をうまくリード!");
table.Add ("Character library information read failed!","文字の図書館情報を読み取ることができません!");
table.Add ("Controller scan settings successfully!","スキャン制御装置の設定に成功した!");
table.Add ("The controller scan settings failed!","コントローラは、スキャンの設定に失敗した!");
table.Add ("Screen parameter read back successfully!","正常に再生画面のパラメータ!");
table.Add ("Screen parameter failed to read back!","スクリーン・パラメータのリードバックに失敗しました!");
table.Add ("Close Service","近くのサーバー!");
table.Add ("GPRS online list","gprsのオンライン・リスト!");
table.Add ("GPRS takes time to line up. Please check after the control card is on line","gprsのラインアップに時間がかかります。制御カードをチェックしてください線についての後!");
table.Add ("Are you sure you want to turn off the application?","あなたがあなたのアプリケーションをオフにしたいと確信しますか？");
table.Add ("Are you sure you want to create a new program for","あなたがあなたのスクリーンのために新しいプログラムを作成したいと確信しますか？");
table.Add ("times","タイムズ");
table.Add ("Hold time(0.5s)","ホールド時間（0.5秒）");
table.Add ("English","英語");
table.Add ("SimplifiedChinese","簡體中文");
table.Add ("TraditionalChinese","繁體中文");
table.Add ("Korean","韓語");
table.Add ("Japanese","日本語");
table.Add ("French","フランス語");
table.Add ("Russian","ロシア語");
table.Add ("Thai","タイ語");
table.Add ("Arabic","アラビア語");
table.Add ("German","ドイツ語");
table.Add ("Spanish","スペイン語");
table.Add ("Portuguese","ポルトガル語");
table.Add ("Vietnamese","ベトナム語");
table.Add ("Kazakh","カザフ語");
table.Add ("Croatian","クロアチア語");
table.Add ("Turkish","トルコ語");
table.Add ("About","について");
table.Add ("Connection controller failed!","失敗した接続制御装置！");
table.Add ("Connection controller successful!","接続制御に成功した!");
table.Add ("time ONOFF","定時スイッチ機");
table.Add ("Set MAC","MACアドレス設定");
table.Add ("Set Logo","ロゴの設置");
table.Add ("Set IP","IPを設置する");
table.Add ("Font Set","フォント設定");
table.Add ("Set Bright","輝度設定");
table.Add ("Screen Set","銀幕設定");
table.Add ("Firmware Set","ファームウェア設定");
table.Add ("DataMode","データ型");
table.Add ("Delay","間隔時間");
table.Add ("StoreFlag","保存位置");
table.Add ("Font","フォント");
table.Add ("FontL","");
table.Add ("1.French","1.フランス");
table.Add ("2.Hebrew","2.ヘブライ語");
table.Add ("3.Arabic","3.アラビア語");
table.Add ("4.Russian","4.ロシア");
table.Add ("5.Japanese","5.日本語");
table.Add ("6.Spanish","6.スペイン語");
table.Add ("7.Korean","7.韓国");
table.Add ("Arial","arial");
table.Add ("Italics","イタリック");
table.Add ("Blackbody","黒体");
table.Add ("FontS","仿宋");
table.Add ("Microsoft YaHei","マイクロソフト");
table.Add ("Refresh","リフレッシュ");
table.Add ("Add","追加");
table.Add ("Plus screen","プラス・スクリーン");
table.Add ("DHCP","");
table.Add ("Client","クライアント");
table.Add ("Already added","すでに追加");
table.Add ("Not added","付加されない");
table.Add ("Bar code","バー・コード");
table.Add ("IPMode","ipモード");
table.Add ("LocalIP","ローカルip");
table.Add ("Female voice 1","女性の声が1");
table.Add ("Female voice 2","女性の声が2");
table.Add ("Men's voice 1","男性の声の1");
table.Add ("Men's voice 2","男性の声の2");
table.Add ("Children's voice","子供たちの声");
table.Add ("Donald Duck","ドナルドダック");
table.Add ("Please add voice content","音声内容を加えてください");
table.Add ("Wait","待ち");
table.Add ("to restart","を再起動する");
table.Add ("Independent speech","独立したスピーチ");
table.Add ("Password dialog","パスワードのダイアログ");
table.Add ("Password error, please retype","パスワードエラー、再入力してください");
table.Add ("OK","ok");
table.Add ("Cancel","キャンセル");
table.Add ("Please input a password","パスワードを入力してください");
table.Add ("Chinese","中文");
table.Add ("Selection","選択");
table.Add ("Select the right USB device to save the font library","フォントライブラリを保存するには、右のUSBデバイスを選択します");
// The backslash escapes put literal double quotes into both key and value. A lookup must include
// those quote characters to match.
table.Add ("Selected \"Font Name\" can not be repeated, for example: Chinese font: O000,O001.., English font: E000,E001...","選択された“フォント名”を繰り返すことはできません：例えば、中国語フォント：O000、O001 ..英語フォント：E000、E001");
table.Add ("+ Add Font","+フォントを追加する");
table.Add ("Save USB","保存するUSB");
// The value equals the key, so a lookup of this entry yields the same text the caller supplied.
table.Add ("FontSaveUSB","FontSaveUSB");
table.Add ("Save successful","保存成功");
table.Add ("Please select usb!","USBを選択してください！");
table.Add ("4G communication,Server IP Address:,Server Port:,4G_DTU Terminal Number:,","4G通信,サーバのIPアドレス:,サーバポート:,4G_DTU端末番号:,");
table.Add ("4G_DTU Number","4Gdtu数");
table.Add ("Server setup","サーバセットアップ");
table.Add ("Advanced setting","高設定");
    
// Set only after every Add has completed, and while the lock is still held. If any Add throws,
// this line is skipped and the flag stays false. The finally block still releases the lock, and
// the table keeps whatever entries were added before the failure.
TableInitialized = true;
    } finally {
        // Exit is called only when Enter succeeded. Calling Monitor.Exit without owning the lock
        // throws SynchronizationLockException, which would hide any exception already leaving the
        // try block.
        if (tableLocked)
            System.Threading.Monitor.Exit (this);
    }
}

/// <summary>
/// Returns a new, empty Hashtable on every call, so no msgid in this catalog has plural variants.
/// Each caller gets its own object, and changes made to it are not seen by later calls.
/// </summary>
public static System.Collections.Hashtable 
GetMsgidPluralTable() { 
    return new System.Collections.Hashtable ();
}

} }
