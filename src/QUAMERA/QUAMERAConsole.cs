/*
 * Keeps one process-wide log. CreateAppend opens the file for appending and sets the handler. Each
 * WriteLine then writes a line stamped with the time and level, and passes only the bare message
 * to that handler. Until CreateAppend is called, WriteLine writes nothing and notifies nobody.
 */
using System;
using System.IO;

namespace QUAMERA
{
    public class MsgEventArgs : EventArgs
    {
        public string msg;

        public MsgEventArgs(string msg)
        {
            this.msg = msg;
        }
    }

    /// <summary>
    /// The process's log: each line is appended to the log file and handed to the handler.
    /// </summary>
    public static class QUAMERAConsole
    {
        public enum LogLevel { Info, Warning }

        static readonly object _lock = new object();
        static StreamWriter _writer;
        static EventHandler<MsgEventArgs> _handler;

        public static void CreateAppend(string fileName, EventHandler<MsgEventArgs> handler)
        {
            lock (_lock)
            {
                // Calling CreateAppend again closes the previous file first, so only one writer is
                // open at a time.
                _writer?.Dispose();
                _writer = new StreamWriter(fileName, true) { AutoFlush = true };
                _handler = handler;
            }
        }

        public static void WriteLine(string msg)
        {
            WriteLine(msg, LogLevel.Info);
        }

        public static void WriteLine(string msg, LogLevel level)
        {
            EventHandler<MsgEventArgs> handler;
            lock (_lock)
            {
                _writer?.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + msg);
                handler = _handler;
            }
            // The handler is called after the lock is released, so a slow handler does not hold up
            // other threads' writes. The sender it receives is null.
            handler?.Invoke(null, new MsgEventArgs(msg));
        }

        public static void Flush()
        {
            lock (_lock)
                _writer?.Flush();
        }
    }
}
