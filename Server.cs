using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace OBMEVAN
{
    /// <summary>
    /// State of the GPRS/4G server: the cards online, by handle and by ID. The SDK reports cards
    /// through callBack and callBackLedClose; SetServer starts and stops the server.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// True while the server runs.
        /// </summary>
        public static bool running = false;
        /// <summary>
        /// IDs of the cards online, kept in step with cards.
        /// </summary>
        public static List<string> ID_list = new List<string>();
        /// <summary>
        /// The ID_list count Form1 last drew the tree for.
        /// </summary>
        public static int list_num = 0;
        /// <summary>
        /// The cards online: handle to ID. Locked while read or changed.
        /// </summary>
        public static Dictionary<uint, string> cards = new Dictionary<uint, string>();
        public static string ServerIP = Read("ServerIP");
        public static uint ServerPort = uint.Parse(Read("ServerPort"));
        /// <summary>
        /// Kept in static fields so the delegates live as long as the SDK may call them.
        /// </summary>
        public static Led5kSDK.CallBackLedOnline callBack = new Led5kSDK.CallBackLedOnline(OnLine);
        public static Led5kSDK.CallBackLedClose callBackLedClose = new Led5kSDK.CallBackLedClose(OnClose);
        static Thread thread;

        static string Read(string name)
        {
            XDocument xml = XDocument.Load(Application.StartupPath + "\\settings\\Srever.xml");
            return xml.Descendants(name).First().Value;
        }

        static void OnLine(uint dwHand, string pid)
        {
            lock (cards)
            {
                cards[dwHand] = pid;
                ID_list.Add(pid);
            }
        }

        static void OnClose(uint dwHand, string pid)
        {
            lock (cards)
            {
                cards.Remove(dwHand);
                ID_list.Remove(pid);
            }
        }

        /// <summary>
        /// The handle of the card with that ID, or 0 when it is not online.
        /// </summary>
        public static uint ref_hand(string id)
        {
            lock (cards)
            {
                foreach (KeyValuePair<uint, string> card in cards)
                {
                    if (card.Value == id)
                        return card.Key;
                }
            }
            return 0;
        }

        /// <summary>
        /// While running is true, a background thread makes ID_list hold the IDs in cards (which
        /// SetServer clears without touching ID_list).
        /// </summary>
        public static void Run()
        {
            thread = new Thread(() =>
            {
                while (running)
                {
                    lock (cards)
                    {
                        if (!ID_list.SequenceEqual(cards.Values))
                        {
                            ID_list.Clear();
                            ID_list.AddRange(cards.Values);
                        }
                    }
                    Thread.Sleep(100);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Called after running is set false: waits for the Run thread to end and empties ID_list.
        /// </summary>
        public static void Stop()
        {
            if (thread != null)
                thread.Join();
            lock (cards)
            {
                ID_list.Clear();
            }
        }
    }
}
