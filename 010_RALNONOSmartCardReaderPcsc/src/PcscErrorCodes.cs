/*
 * A lazily created single instance that registers PC/SC result codes with the ErrorCodes base.
 * Each code is paired with a key in this assembly's UIMessages resources. The constructor hands
 * the resource base name and the assembly to the base and then fills the table through
 * initializeList. The table holds 71 codes: the success code, the 0x8010 smart card errors and
 * warnings, and seven small system error codes.
 */
using System.Reflection;

namespace RALNONO.SmartCardReader.Pcsc
{
    /// <summary>
    /// Gives the PC/SC result codes their UIMessages texts.
    /// </summary>
    public class PcscErrorCodes : ErrorCodes
    {
        /// <summary>
        /// Stays null until the first getInstance call. After that every call returns this object,
        /// so the table is built only once.
        /// </summary>
        private static PcscErrorCodes _instance = null;

        /// <summary>
        /// Private, so getInstance is the only way to get an instance. The base constructor runs
        /// first with the resource base name and the executing assembly, which is the assembly
        /// holding this class.
        /// </summary>
        private PcscErrorCodes()
            : base("RALNONO.SmartCardReader.Pcsc.UIMessages", Assembly.GetExecutingAssembly())
        {
            // By language rules this runs after the base constructor has completed, so
            // addErrorCode can use whatever the base has set up.
            initializeList();
        }

        public static PcscErrorCodes getInstance()
        {
            if (_instance == null)
                _instance = new PcscErrorCodes();
            return _instance;
        }

        /// <summary>
        /// Each addErrorCode call pairs an int result code with a UIMessages key. The key is the
        /// message sentence with its spaces and punctuation removed.
        /// </summary>
        protected override void initializeList()
        {
            // Zero is the success result; it is listed so that a successful call also has a text.
            addErrorCode(0x00000000, "Theoperationcompletedsuccessfully");
            // Values from 0x80000000 up don't fit in a signed int, so each one is cast unchecked.
            // For example, 0x80100001 (2148532225) becomes -2146435071, which has the same 32 bits
            // as the native result.
            addErrorCode(unchecked((int)0x80100001), "Aninternalconsistencycheckfailed");
            addErrorCode(unchecked((int)0x80100002), "TheactionwascancelledbyanSCardCancelrequest");
            addErrorCode(unchecked((int)0x80100003), "Thesuppliedhandlewasinvalid");
            addErrorCode(unchecked((int)0x80100004), "Oneormoreofthesuppliedparameterscouldnotbeproperlyinterpreted");
            addErrorCode(unchecked((int)0x80100005), "Registrystartupinformationismissingorinvalid");
            addErrorCode(unchecked((int)0x80100006), "Notenoughmemoryavailabletocompletethiscommand");
            addErrorCode(unchecked((int)0x80100007), "Aninternalconsistencytimerhasexpired");
            addErrorCode(unchecked((int)0x80100008), "Thedatabuffertoreceivereturneddataistoosmallforthereturneddata");
            addErrorCode(unchecked((int)0x80100009), "Thespecifiedreadernameisnotrecognized");
            addErrorCode(unchecked((int)0x8010000A), "Theuserspecifiedtimeoutvaluehasexpired");
            addErrorCode(unchecked((int)0x8010000B), "Thesmartcardcannotbeaccessedbecauseofotherconnectionsoutstanding");
            addErrorCode(unchecked((int)0x8010000C), "Theoperationrequiresasmartcardbutnosmartcardiscurrentlyinthedevice");
            addErrorCode(unchecked((int)0x8010000D), "Thespecifiedsmartcardnameisnotrecognized");
            addErrorCode(unchecked((int)0x8010000E), "Thesystemcouldnotdisposeofthemediaintherequestedmanner");
            addErrorCode(unchecked((int)0x8010000F), "Therequestedprotocolsareincompatiblewiththeprotocolcurrentlyinusewiththesmartcard");
            addErrorCode(unchecked((int)0x80100010), "Thereaderorsmartcardisnotreadytoacceptcommands");
            addErrorCode(unchecked((int)0x80100011), "Oneormoreofthesuppliedparametersvaluescouldnotbeproperlyinterpreted");
            addErrorCode(unchecked((int)0x80100012), "Theactionwascancelledbythesystempresumablytologofforshutdown");
            addErrorCode(unchecked((int)0x80100013), "Aninternalcommunicationserrorhasbeendetected");
            addErrorCode(unchecked((int)0x80100014), "Aninternalerrorhasbeendetectedbutthesourceisunknown");
            addErrorCode(unchecked((int)0x80100015), "AnATRobtainedfromtheregistryisnotavalidATRstring");
            addErrorCode(unchecked((int)0x80100016), "Anattemptwasmadetoendanonexistenttransaction");
            addErrorCode(unchecked((int)0x80100017), "Thespecifiedreaderisnotcurrentlyavailableforuse");
            addErrorCode(unchecked((int)0x80100018), "Theoperationhasbeenabortedtoallowtheserverapplicationtoexit");
            addErrorCode(unchecked((int)0x80100019), "ThePCIReceivebufferwastoosmall");
            addErrorCode(unchecked((int)0x8010001A), "Thereaderdriverdoesnotmeetminimalrequirementsforsupport");
            addErrorCode(unchecked((int)0x8010001B), "Thereaderdriverdidnotproduceauniquereadername");
            addErrorCode(unchecked((int)0x8010001C), "Thesmartcarddoesnotmeetminimalrequirementsforsupport");
            addErrorCode(unchecked((int)0x8010001D), "TheSmartCardResourceManagerisnotrunning");
            addErrorCode(unchecked((int)0x8010001E), "TheSmartCardResourceManagerhasshutdown");
            addErrorCode(unchecked((int)0x8010001F), "Anunexpectedcarderrorhasoccurred");
            addErrorCode(unchecked((int)0x80100020), "Noprimaryprovidercanbefoundforthesmartcard");
            addErrorCode(unchecked((int)0x80100021), "Therequestedorderofobjectcreationisnotsupported");
            addErrorCode(unchecked((int)0x80100022), "Thissmartcarddoesnotsupporttherequestedfeature");
            addErrorCode(unchecked((int)0x80100023), "Theidentifieddirectorydoesnotexistinthesmartcard");
            addErrorCode(unchecked((int)0x80100024), "Theidentifiedfiledoesnotexistinthesmartcard");
            addErrorCode(unchecked((int)0x80100025), "Thesuppliedpathdoesnotrepresentasmartcarddirectory");
            addErrorCode(unchecked((int)0x80100026), "Thesuppliedpathdoesnotrepresentasmartcardfile");
            addErrorCode(unchecked((int)0x80100027), "Accessisdeniedtothisfile");
            addErrorCode(unchecked((int)0x80100028), "Thesmartcarddoesnothaveenoughmemorytostoretheinformation");
            addErrorCode(unchecked((int)0x80100029), "Therewasanerrortryingtosetthesmartcardfileobjectpointer");
            addErrorCode(unchecked((int)0x8010002A), "ThesuppliedPINisincorrect");
            addErrorCode(unchecked((int)0x8010002B), "Anunrecognizederrorcodewasreturnedfromalayeredcomponent");
            addErrorCode(unchecked((int)0x8010002C), "Therequestedcertificatedoesnotexist");
            addErrorCode(unchecked((int)0x8010002D), "Therequestedcertificatecouldnotbeobtained");
            addErrorCode(unchecked((int)0x8010002E), "Cannotfindasmartcardreader");
            addErrorCode(unchecked((int)0x8010002F), "AcommunicationserrorwiththesmartcardhasbeendetectedRetrytheoperation");
            addErrorCode(unchecked((int)0x80100030), "Therequestedkeycontainerdoesnotexistonthesmartcard");
            addErrorCode(unchecked((int)0x80100031), "TheSmartCardResourceManageristoobusytocompletethisoperation");
            // The codes jump from 0x80100031 to 0x80100065. In the PC/SC API, the block from
            // 0x80100065 holds warnings about card state, PINs and the cache rather than errors.
            // Values between the two blocks have no entry here.
            addErrorCode(unchecked((int)0x80100065), "ThereadercannotcommunicatewiththesmartcardduetoATRconfigurationconflicts");
            addErrorCode(unchecked((int)0x80100066), "Thesmartcardisnotrespondingtoareset");
            addErrorCode(unchecked((int)0x80100067), "Powerhasbeenremovedfromthesmartcardsothatfurthercommunicationisnotpossible");
            addErrorCode(unchecked((int)0x80100068), "Thesmartcardhasbeenresetsoanysharedstateinformationisinvalid");
            addErrorCode(unchecked((int)0x80100069), "Thesmartcardhasbeenremovedsothatfurthercommunicationisnotpossible");
            addErrorCode(unchecked((int)0x8010006A), "Accesswasdeniedbecauseofasecurityviolation");
            addErrorCode(unchecked((int)0x8010006B), "ThecardcannotbeaccessedbecausethewrongPINwaspresented");
            addErrorCode(unchecked((int)0x8010006C), "ThecardcannotbeaccessedbecausethemaximumnumberofPINentryattemptshasbeenreached");
            addErrorCode(unchecked((int)0x8010006D), "Theendofthesmartcardfilehasbeenreached");
            addErrorCode(unchecked((int)0x8010006E), "Theactionwascancelledbytheuser");
            addErrorCode(unchecked((int)0x8010006F), "NoPINwaspresentedtothesmartcard");
            addErrorCode(unchecked((int)0x80100070), "Therequesteditemcouldnotbefoundinthecache");
            addErrorCode(unchecked((int)0x80100071), "Therequestedcacheitemistoooldandwasdeletedfromthecache");
            addErrorCode(unchecked((int)0x80100072), "Thenewcacheitemexceedsthemaximumperitemsizedefinedforthecache");
            // The last seven are plain Win32 system error codes outside the 0x8010 range, so they
            // need no unchecked cast. The smart card API can return these as well.
            addErrorCode(0x00000006, "Thehandleisinvalid");
            addErrorCode(0x00000032, "Therequestisnotsupported");
            addErrorCode(0x0000001F, "Adeviceattachedtothesystemisnotfunctioning");
            addErrorCode(0x00000016, "Thedevicedoesnotrecognizethecommand");
            addErrorCode(0x0000007A, "Thedataareapassedtoasystemcallistoosmall");
            addErrorCode(0x000003ED, "ThediskmediaisnotrecognizedItmaynotbeformatted");
            // 0x3ED and 0x45D are 1005 and 1117 in decimal.
            addErrorCode(0x0000045D, "TherequestcouldnotbeperformedbecauseofanIOdeviceerror");
        }
    }
}
