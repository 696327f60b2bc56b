/* Stands in for LedXSer_ZK.dll, the card vendor's native editing module: only the three calls GobalData.OnInitXml makes, keeping what they are given. */

/* The seven callbacks arrive as function pointers (GobalData's static delegates). */
typedef void (*callback)(void);

static void *app;
static callback create_client, close_client, send_passthrough, send_data, send_data_and_rev, send_info, get_screen_info;
static int language;

void SyncApp(void *App)
{
    app = App;
}

void InitResource(callback CreateClient_TW, callback CloseClient_TW, callback SendXSerPassThrough,
                  callback SendData_TW, callback SendDataAndRev_TW, callback SendInfo_TW,
                  callback GetScreenInfo_TW)
{
    create_client = CreateClient_TW;
    close_client = CloseClient_TW;
    send_passthrough = SendXSerPassThrough;
    send_data = SendData_TW;
    send_data_and_rev = SendDataAndRev_TW;
    send_info = SendInfo_TW;
    get_screen_info = GetScreenInfo_TW;
}

void RefreshLanguage(int nLanguageID)
{
    language = nLanguageID;
}
