/*
 * Opens the Tsikot.com window on the session saved in tsikot.com.json. When that file is absent,
 * it starts a new session with default settings. Run returns when the window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            const string file = "tsikot.com.json";
            var session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession("tsikot.com", "Tsikot.com", new AppSettings());
            Application.EnableVisualStyles();
            Application.Run(new FrmTsikotCom(session));
        }
    }
}
