using System;
using Microsoft.Extensions.Logging;


namespace selteVan
{
    /// <summary>
    /// Library log: messages with the place they come from, written through Logger.
    /// </summary>
    public static class LOG
    {
        public static ILoggerFactory LoggerFactory { get; set; } = new LoggerFactory();
        private static ILogger Logger => LoggerFactory.CreateLogger("selteVan");

        public static void WARN(string msg_, string srcFile_ = null, int srcLine_ = 0)
        {
            Logger.LogWarning("{Message}{Place}", msg_, Place(srcFile_, srcLine_));
        }

        public static void INFO(string msg_, string srcFile_ = null, int srcLine_ = 0)
        {
            Logger.LogInformation("{Message}{Place}", msg_, Place(srcFile_, srcLine_));
        }

        private static string Place(string srcFile_, int srcLine_)
        {
            return string.IsNullOrEmpty(srcFile_) ? "" : $" ({srcFile_}:{srcLine_})";
        }
    }
}
