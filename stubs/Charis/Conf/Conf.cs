// Stand-in for the Charis framework: configuration and logging.
using System.Reflection;

namespace de.ixvivia.Charis.Conf
{
    /// <summary>Which database to use; null is the model database.</summary>
    public class DatabaseSettings;

    public static class Product
    {
        public static string? Name { get; set; }
    }
}

namespace de.ixvivia.Charis.Conf.Tracing
{
    public enum LogLevel { Debug, Info, Error }

    /// <summary>Writes to the console's error stream.</summary>
    public static class Log
    {
        public static LogLevel Level { get; set; } = LogLevel.Info;

        public static void LogDuration(MethodBase? method, DateTime start, string? text, object? extra = null)
        {
            if (Level == LogLevel.Debug) Write(LogLevel.Debug, $"{method?.Fullname()} {text}: {(DateTime.Now - start).TotalMilliseconds:0} ms");
        }

        public static void Error(Exception ex, string message) => Write(LogLevel.Error, $"{message}: {ex}");

        public static void Debug(string message) => Write(LogLevel.Debug, message);

        private static void Write(LogLevel level, string message)
        {
            if (level >= Level) Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level}: {message}");
        }
    }

    public static class MethodBaseExtension
    {
        public static void LogDuration(this MethodBase method, DateTime start, string? text) => Log.LogDuration(method, start, text);

        public static string Fullname(this MethodBase method) => $"{method.DeclaringType?.FullName}.{method.Name}";
    }
}
