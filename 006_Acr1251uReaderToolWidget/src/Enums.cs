/*
 * Shared enumerations for user replies, NDEF message and record fields, TLV tags, URI prefixes,
 * vCard field kinds, connection and card states, and the device settings tabs.
 */
namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Cancel is 0, so it is the default value of this enum; None, at 99, sits apart from the four
    /// replies (0 to 3).
    /// </summary>
    public enum USER_RESPONSE
    {
        Cancel = 0,
        Accept = 1,
        Yes = 2,
        No = 3,
        None = 99,        
    }

    public enum NDEF_MESSAGE_TYPE
    {
        UNKNOWN,
        SMART_POSTER,
        URL_RECORD,
        TEXT,
        VCARD
    }

    public enum TYPE_NAME_FORMAT 
    {
        EMPTY = 0x00,
        NFC_FORM_WELL_KNOWN_TYPE = 0x01,
        MEDIA_TYPE = 0x02,
        ABSOLUTE_URI = 0x03,
        NFC_FORM_EXTERNAL_TYPE = 0x04,
        UNKNOWN = 0x05
    }

    /// <summary>
    /// Values are TLV tag bytes; a byte read from tag memory is cast to this enum to compare.
    /// </summary>
    public enum TAGS
    {
        NULL_TLV = 0x00,
        NDEF_MESSAGE_TLV = 0x03,
        PROPRIETARY_TLV = 0xFD,
        TERMINATOR_TLV = 0xFE,
    }

    /// <summary>
    /// NFC Forum URI identifier codes: the first payload byte of a URI record.
    /// </summary>
    public enum URI_IDENTIFIER_CODE
    {
        NONE = 0x00,
        HTTP_WWW = 0x01,
        HTTPS_WWW = 0x02,
        HTTP = 0x03,
        HTTPS = 0x04,
        TEL = 0x05,
        MAIL_TO = 0x06
    }

    public enum ACTION_RECORD
    {
        DO_THE_ACTION = 0x00,
        SAVE_FOR_LATER = 0x01,
        OPEN_FOR_EDITING = 0x02
    }

    /// <summary>
    /// Each value is a single bit (0x01 to 0x40), so several address kinds can be OR-ed into one
    /// value.
    /// </summary>
    public enum AddressType
    {
        domestic = 0x01,
        international = 0x02,
        postal = 0x04,
        parcel = 0x08,
        home = 0x10,
        work = 0x20,
        preferred = 0x40
    }

    /// <summary>
    /// Each value is a single bit, so an email kind can carry preferred (0x04) alongside internet
    /// or x400.
    /// </summary>
    public enum EmailType
    {
        internet = 0x01,
        x400 = 0x02,
        preferred = 0x04
    }
    /// <summary>
    /// These are plain codes, not bits: work (0x03) equals home | msg (0x01 | 0x02), so one value
    /// names exactly one kind.
    /// </summary>
    public enum TelephoneNumberType
    {
        home = 0x01,
        msg = 0x02,
        work = 0x03,
        preferred = 0x04,
        voice = 0x05,
        fax = 0x06,
        cell = 0x07,
        video = 0x08,
        pager = 0x09,
        bbs = 0x10,
        modem = 0x11,
        car = 0x12,
        isdn = 0x13,
        pcs = 0x14
    }

    /// <summary>
    /// Disconnected is 0, so an unset field of this type reads as Disconnected.
    /// </summary>
    public enum CONNECTION_STATE
    {
        Connected=1,
        Disconnected=0,
    }

    /// <summary>
    /// UNKNOWN is 0 and is the default before any card check.
    /// </summary>
    public enum CARD_STATUS
    {
        UNKNOWN = 0,
        CARD_FOUND = 1,
        CARD_NOT_FOUND = 2,
        ERROR = 3,    
    }

    /// <summary>
    /// The first four members take 0 to 3 implicitly; 4 and 6 to 10 have no name.
    /// </summary>
    public enum DEVICE_SETTINGS_TABS
    {
        Information,
        GeneralSettings,
        LedSettings,
        BuzzerSettings,
        
        AutomaticPollingSetting=5,
        PiccOperatingParameters=11
    }
}
