/*
 * Stand-in for the maker's ELKLogger library, the log shipper to an ELK stack, which no registry
 * serves. The builders join their fields into one log entry; Info, Warn and Error write that entry
 * with its level and the time to standard error.
 */
using System;

namespace ELKLogger.Interfaces
{
    public interface IService
    {
        void Info(string Content);
        void Warn(string Content);
        void Error(string Content);
        string HttpLogContentBuilder(string ClassName, string MethodName, string StatusDescription, string ReqLog, string ResLog);
        string LogContentBuilder(string ClassName, string MethodName, string ExMessage, string ExStackTrace);
    }
}

namespace ELKLogger
{
    public class Service : Interfaces.IService
    {
        public void Info(string Content) => Write("INFO", Content);

        public void Warn(string Content) => Write("WARN", Content);

        public void Error(string Content) => Write("ERROR", Content);

        public string HttpLogContentBuilder(string ClassName, string MethodName, string StatusDescription, string ReqLog, string ResLog) => $"{ClassName}.{MethodName}: {StatusDescription}; request: {ReqLog}; response: {ResLog}";

        public string LogContentBuilder(string ClassName, string MethodName, string ExMessage, string ExStackTrace) => $"{ClassName}.{MethodName}: {ExMessage}{Environment.NewLine}{ExStackTrace}";

        private static void Write(string Level, string Content) => Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {Level} {Content}");
    }
}
