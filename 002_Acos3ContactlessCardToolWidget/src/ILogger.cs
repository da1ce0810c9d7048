/*
 * Defines the logging contract. A category enum tags entries, and the interface writes plain text,
 * APDUs with or without a description, and return codes checked against ErrorCodes. It also writes
 * line breaks, clears the log and exposes the log text.
 */
using System;
using RALNONO;
using RALNONO.SmartCard;

namespace Acos3ContactlessCardToolWidget
{
    public enum LOG_MESSAGE_TYPE
    {
        Information = 0,
        Error = 1,
        Command = 2,
        Data = 3,
    };

    public interface ILogger
    {
        void write(String logEntry, LOG_MESSAGE_TYPE logMessageType);
        void write(RALNONO.SmartCard.Apdu apdu);
        void write(RALNONO.SmartCard.Apdu apdu, String description);
        void write(int rc, ErrorCodes returnCodes);
        void writeLine();
        void writeLine(String logEntry, LOG_MESSAGE_TYPE logMessageType);
        void clear();
        String logs { get; }
    };
}//namespace
