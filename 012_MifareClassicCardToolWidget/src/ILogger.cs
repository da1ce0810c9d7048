/*
 * Defines the logging contract: plain text entries tagged with a LOG_MESSAGE_TYPE, APDUs with or
 * without a description, return codes with an error table, blank lines and clearing. The
 * accumulated text is exposed through logs. The enum values are pinned to 0 through 3.
 */
using System;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.Utilities;

namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// This defines a simple logging mechanism
    /// </summary>
    public interface ILogger
    {
        void write(String logEntry, LOG_MESSAGE_TYPE logMessageType);
        void write(Apdu apdu);
        void write(Apdu apdu, String description);
        void write(int rc, ErrorCodes returnCodes);
        void writeLine();
        void writeLine(String logEntry, LOG_MESSAGE_TYPE logMessageType);
        void clear();
        String logs { get; }
    }

    public enum LOG_MESSAGE_TYPE
    {
        Information = 0,
        Error = 1,
        Command = 2,
        Data = 3
    }
}
