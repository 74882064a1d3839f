/*
 * Writes timestamped log lines to the console and to a .log file named after the running
 * executable beside it, and reads back the file's tail. The public level methods all go through
 * PrintLine, which builds one line and hands it to Append. Append holds a lock while it creates
 * the file if absent and appends to it. It then rotates the file to a single .~log backup once the
 * file passes 512000 bytes.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace MShared.Common
{
    public class Logger
    {
        #region 对外接口

        static readonly string path = new StringBuilder()
            .Append(Path.GetDirectoryName(Environment.ProcessPath))
            .Append("/")
            .Append(Path.GetFileNameWithoutExtension(Environment.ProcessPath))
            .Append(".log").ToString();

        public static void Error(object sender, string msg)
        {
            PrintLine(Level.Error, sender, msg);
        }

        public static void Error(object sender, Exception ex)
        {
            PrintLine(Level.Error, sender, ex.Message);
        }

        public static void Warning(object sender, string msg)
        {
            PrintLine(Level.Warning, sender, msg);
        }

        public static void Info(object sender, string msg)
        {
            PrintLine(Level.Info, sender, msg);
        }

        /// <summary>
        /// Opens with FileShare.ReadWrite and without the lock, so logging can go on while reading;
        /// File.Open throws if no log has been written yet.
        /// </summary>
        public static string Read(int limit = 200)
        {
            using FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using StreamReader sr = new StreamReader(fs);
            StringBuilder sb = new StringBuilder(1024 * 8);
            // Lines are split on '\n' and trimmed, so the empty piece after the last "\r\n"
            // ending stays in the count of the last limit lines.
            sr.ReadToEnd().Split('\n').ToList().TakeLast(limit).ToList().ForEach(s => sb.AppendLine(s.Trim()));
            sr.Close();
            fs.Close();
            return sb.ToString();
        }
        #endregion

        #region Inner private functions

        enum Level
        {
            None, Error, Warning, Info
        }

        //默认日志输出
        private static void PrintLine(Level level, object sender, string msg)
        {
            var timeStr = DateTime.Now.ToString("yyMMdd HH:mm:ss.fff");
            // Shortens each dotted namespace part to its first letter, so "MShared.Common.Logger"
            // becomes "M.C.Logger"; a null sender becomes an empty string through concatenation.
            var senderStr = new Regex(@"\b([_a-zA-Z])\w+\.").Replace(sender + "", "$1.");
            var pre = level switch
            {
                Level.Error => "E " + senderStr,
                Level.Warning => "W " + senderStr,
                Level.Info => "I " + senderStr,
                _ => " ",
            };
            // Only the console copy gets ANSI codes, bold red for errors and bold yellow for
            // warnings, reset to white before the message; the file copy uses the plain prefix.
            var msgFormat = level switch
            {
                Level.Error => $"\x1b[1;31m{pre}\x1b[37m",
                Level.Warning => $"\x1b[1;33m{pre}\x1b[37m",
                _ => pre,
            };
            Console.WriteLine($"{timeStr} {msgFormat}: {msg}\r\n");
            Append($"{timeStr} {pre}: {msg}\r\n");
        }

        static readonly object locker = new(); //线程锁对象
        // 文件输出
        private static void Append(string msg)
        {
            // The lock keeps the writes and rotations of concurrent callers in this process from
            // interleaving.
            lock (locker)
            {
                if (!File.Exists(path))
                {
                    using FileStream fs = File.Create(path);
                    fs.Close();
                }
                SafeWrite(msg);
                BackupAndDeleteWhenOversize(512000);
            }
        }

        private static void SafeWrite(string msg)
        {
            using FileStream fs = File.Open(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            using StreamWriter sw = new StreamWriter(fs);
            sw.Write(msg);
            sw.Close();
            fs.Close();
        }

        private static void BackupAndDeleteWhenOversize(int size)
        {
            FileInfo fileInfo = new FileInfo(path);
            if (fileInfo.Length > size)  // 如果过大，就备份文件
            {
                // File.Delete does nothing if no backup exists; any older backup is replaced, so
                // at most one backup is kept.
                string newFile = path.Replace(".log", ".~log");
                File.Delete(newFile);
                File.Move(path, newFile);
                using FileStream fs = File.Create(path);
                fs.Close();
            }
        }
        #endregion
    }
}
