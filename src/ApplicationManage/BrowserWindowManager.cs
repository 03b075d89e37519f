/*
 * Keeps one shared static list of browser-window entities, one per page setting. Windows are added
 * (and shown on request), brought to the front together, told in parallel that the machine has
 * resumed from sleep, and removed by page id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriveTor.App.WebPageClipper.Define;

namespace PriveTor.App.WebPageClipper.ApplicationManage
{
    public static class BrowserWindowManager
    {
        public static List<BrowserWindowEntity> BrowserWindowList { get; private set; }

        static BrowserWindowManager()
        {
            BrowserWindowList = new List<BrowserWindowEntity>();
        }

        public static void AddNewFormState(PageSetting pageSetting, bool show)
        {
            var newEntity = new BrowserWindowEntity();
            newEntity.PageSetting = pageSetting;

            BrowserWindowList.Add(newEntity);

            if (show) {
                newEntity.ShowNewWindow();
            }
        }

        public static void BringToFrontAllForms()
        {
            foreach (var entity in BrowserWindowList) {
                entity.BringToFront();
            }
        }

        public static void NotifyResumeFromSleep()
        {
            // 電源復帰直後だと、タイムアウトする問題が発生するので、時間をズラして実行する
            Thread.Sleep(600); // 600ミリ秒だけ待ち、その間に電源のほうを復帰させる
            var rnd = new Random();
            // Parallel.ForEach blocks the caller until every window has been notified, so this
            // call takes at least 600 ms plus the longest random wait.
            Parallel.ForEach(BrowserWindowList, (browserWindow) => {
                int wait;
                // Next(4) returns 0 to 3, so each window waits 3, 4, 5 or 6 seconds, which spreads
                // their resume calls over time.
                lock (rnd) { wait = rnd.Next(4); } // Random is not thread-safe
                Thread.Sleep(3000 + (wait * 1000)); // 3.x秒だけ待たせると、その間に電源のほうを復帰させる
                browserWindow.NotifyResumeFromSleep();
            });
        }

        public static void RemoveWindow(int pageId)
        {
            // Exactly one window must carry this page id: Single throws if none or several match,
            // and then nothing is removed.
            BrowserWindowList.Remove(BrowserWindowList.Where(w => w.PageSetting.Id == pageId).Single());
        }
    }
}
