/*
 * Holds the application's shared runtime settings. The static Settings class keeps one General,
 * CompanyInfo and SoftwareInfo object for the whole application domain. User, location and
 * per-user entry data come from the SmartUser object held in the web session under "SmartUser"
 * when a session exists, and from static fallbacks otherwise. The holder classes start with preset
 * defaults, so many values can be read before anything is loaded. DBConnectionInfo keeps one
 * shared connection description and parses its user id, password and provider out of the
 * connection string once, when it is built.
 */
using System;
using System.Data;
using System.Web;



namespace Common
{
    /// <summary>
    /// Every member is static, so each value here is shared by all threads and, in a web host, by
    /// all requests and users. Only the session-aware getters keep one user's data apart from
    /// another's.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// These initializers run during Settings' type initialization, at or before the first use
        /// of any Settings member. Each setter below swaps the whole object for every later reader
        /// in the application domain.
        /// </summary>
        static General _generalSetting = new General();
        static UserInfo _userInfo = new UserInfo();
        static CompanyInfo _companyInfo = new CompanyInfo();
        static LocationInfo _locationInfo = new LocationInfo();
        /// <summary>
        /// Creating SoftwareInfo here reads the mstrSoftwareId app setting, so that configuration
        /// lookup happens when Settings is initialized, not when softwareInfo is first read.
        /// </summary>
        static SoftwareInfo _SoftwareInfo = new SoftwareInfo();
        /// <summary>
        /// A public static string, so any caller can reassign it, and the change reaches every
        /// later reader in the application domain.
        /// </summary>
        public static string dbFuncPfix = "dbo.";
        /// <summary>
        /// Starts with a space so it can be appended straight after a table name: "acmast" plus
        /// this gives "acmast WITH (NOLOCK)".
        /// </summary>
        public static string dbNoLockString = " WITH (NOLOCK)";
        /// <summary>
        /// Static fallbacks for the three nomask tables. The getters return them only when there is
        /// no HttpContext or no session.
        /// </summary>
        static DataTable _nomaskConfigTBl = new DataTable();
        static DataTable _partyNomaskConfigTBl = new DataTable();
        static DataTable _OrgMastNomaskConfigTBl = new DataTable();
        /// <summary>
        /// Fallback DataSets, returned only when there is no HttpContext or no session; inside a
        /// session the SmartUser's own DataSets are used.
        /// </summary>
        static DataSet _entryLocationsByUserDs = new DataSet();
        static DataSet _entrySectionsByUserDs = new DataSet();

        /// <summary>
        /// An instance holds no state of its own; all members are static and reachable without
        /// constructing Settings.
        /// </summary>
        public Settings()
        {
            
        }

        public static General generalSetting
        {
            get
            {
                return Settings._generalSetting;
            }
            set
            {
                Settings._generalSetting = value;
            }
        }

        public static UserInfo userInfo
        {
            get
            {
                // Inside a web request with session state, the user comes from the SmartUser
                // stored under "SmartUser"; otherwise the static _userInfo is returned. The
                // session must already hold a SmartUser. A missing entry casts to null and the
                // next line then throws NullReferenceException; an object of another type throws
                // InvalidCastException.
                if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
                {
                    SmartUser smartUser = (SmartUser)System.Web.HttpContext.Current.Session["SmartUser"];
                    return smartUser.userInfo;
                }
                return Settings._userInfo;
            }
            set
            {
                // Writes only the static fallback. Inside a session a later get still returns the
                // session SmartUser's UserInfo, so session data changes only through that
                // SmartUser object.
                Settings._userInfo = value;
            }
        }

        public static CompanyInfo companyInfo
        {
            get
            {
                return Settings._companyInfo;
            }
            set
            {
                Settings._companyInfo = value;
            }
        }

        public static LocationInfo locationInfo
        {
            get
            {
                // Same split as userInfo: the session's SmartUser.LocationInfo when a session
                // exists, with the same requirement that "SmartUser" is present, and the static
                // _locationInfo otherwise.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    SmartUser smartUser = (SmartUser)System.Web.HttpContext.Current.Session["SmartUser"];
                    return smartUser.LocationInfo;
                }

                return Settings._locationInfo;
            }
            set
            {
                // Like the userInfo setter, this writes only the static fallback, which the getter
                // returns only outside a session.
                Settings._locationInfo = value;
            }
        }

        public static SoftwareInfo softwareInfo
        {
            get
            {
                return Settings._SoftwareInfo;
            }
            set
            {
                Settings._SoftwareInfo = value;
            }
        }


        public static DataTable nomaskConfigTBl
        {
            get
            {
                // With a session present, every call builds a new empty DataTable with no columns
                // and no rows. Rows a caller adds to it are not kept anywhere, and the table given
                // to the setter is reachable only when there is no HttpContext or no session.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    return new DataTable();
                }

                return Settings._nomaskConfigTBl;
            }
            set
            {
                Settings._nomaskConfigTBl = value;
            }
        }

        public static DataTable partyNomaskConfigTBl
        {
            get
            {
                // Same split as nomaskConfigTBl: a fresh empty table inside a session, the static
                // table outside one.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    return new DataTable();
                }

                return Settings._partyNomaskConfigTBl;
            }
            set
            {
                Settings._partyNomaskConfigTBl = value;
            }
        }

        public static DataTable OrgMastNomaskConfigTBl
        {
            get
            {
                // Same split as nomaskConfigTBl: a fresh empty table inside a session, the static
                // table outside one.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    return new DataTable();
                }

                return Settings._OrgMastNomaskConfigTBl;
            }
            set
            {
                Settings._OrgMastNomaskConfigTBl = value;
            }
        }

        public static DataSet entryLocationsByUserDs
        {
            get
            {
                // Inside a session this returns the SmartUser's DataSet, which its constructor
                // creates empty. The session must hold a SmartUser under "SmartUser"; outside a
                // session the static DataSet is returned.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    SmartUser smartUser = (SmartUser)System.Web.HttpContext.Current.Session["SmartUser"];
                    return smartUser.entryLocationsByUserDs;
                }

                return Settings._entryLocationsByUserDs;
            }
            set
            {
                // Only the static fallback is replaced; a session's SmartUser keeps its own
                // DataSet.
                Settings._entryLocationsByUserDs = value;
            }
        }

        public static DataSet entrySectionsByUserDs
        {
            get
            {
                // Same session lookup and precondition as entryLocationsByUserDs.
                if (HttpContext.Current != null && HttpContext.Current.Session != null)
                {
                    SmartUser smartUser = (SmartUser)System.Web.HttpContext.Current.Session["SmartUser"];
                    return smartUser.entrySectionsByUserDs;
                }

                return Settings._entrySectionsByUserDs;
            }
            set
            {
                Settings._entrySectionsByUserDs = value;
            }
        }

    }



    /// <summary>
    /// Application-wide display formats, default identifiers, last-used master ids and feature
    /// switches; Settings keeps one shared instance. The constructor is internal, so only code in
    /// this assembly can create one.
    /// </summary>
    public class General
    {
        /// <summary>
        /// A .NET custom numeric format: the commas turn on grouping by the culture's group size,
        /// and ".00" forces two decimals. With comma grouping, 1234567.5 gives "1,234,567.50", and
        /// because no '0' stands before the point, 0.5 gives ".50".
        /// </summary>
        string _NumericFormat = "##,###,####.00";
        /// <summary>
        /// CashId has no setter, so this value is the same for every General instance.
        /// </summary>
        string _cashId = "#C";
        string _DefaultVctype = "#1";
        /// <summary>
        /// With '#' after the point, decimals appear only when nonzero: 12.5 gives "12.5" and 12
        /// gives "12".
        /// </summary>
        string _SummaryFormat = "##,###,####.##";
        string _LastAcParentId;
        string _LastAcmastID;
        string _LastItMastID;
        string _NumericDRCRFormat = "###0.00;-###0.00;" + '"' + '"' + ";_(@_)";
        /// <summary>
        /// The negative section carries no minus sign, so -12.5 and 12.5 both give "12.50"; the
        /// sign must be shown some other way.
        /// </summary>
        string _NumericBALFormat = "###0.00;###0.00;";
        /// <summary>
        /// An int flag that starts at 0 until dayEndProcessYN sets it.
        /// </summary>
        int _DayEndProcessYN;
        string _Lang = "KN";
        bool _AuthorisedPC;
        /// <summary>
        /// Public fields sit beside the properties. GenSmallerNewIdForTesting has no property. The
        /// three underscore fields below and _TranRestrictDate can be written directly or through
        /// their properties, with the same effect.
        /// </summary>
        public bool GenSmallerNewIdForTesting = false;
        /// <summary>
        /// Kept as a string and null until set, so its date format is whatever the caller stores.
        /// </summary>
        public string _TranRestrictDate;
        public bool _IsServiceTaxEnabled = false;
        public bool _IsTDSEnabled = false;
        public bool _IsGSTInputEnabled = false;
        string _AuthAppPath;
        bool _IsRemoteLog = false;


        //constructor
        internal General()
        {

        }

        public string numericFormat
        {
            get { return _NumericFormat; }
            set { _NumericFormat = value; }
        }

        public string CashId
        {
            get { return _cashId; }
        }

        public string defaultVctype
        {
            get { return _DefaultVctype; }
            set { _DefaultVctype = value; }
        }

        public string summaryFormat
        {
            get { return _SummaryFormat; }
            set { _SummaryFormat = value; }
        }
        public int dayEndProcessYN
        {
            get { return _DayEndProcessYN; }
            set { _DayEndProcessYN = value; }
        }

        public string lang
        {
            get { return _Lang; }
            set { _Lang = value; }
        }

        public string numericDRCRFormat
        {
            get { return _NumericDRCRFormat; }
            set { _NumericDRCRFormat = value; }
        }

        public string numericBALFormat
        {
            get { return _NumericBALFormat; }
            set { _NumericBALFormat = value; }
        }

        public string lastAcParentID
        {
            get { return _LastAcParentId; }
            set { _LastAcParentId = value; }
        }
        public string lastAcMastID
        {
            get { return _LastAcmastID; }
            set { _LastAcmastID = value; }
        }
        public string lastItMastID
        {
            get { return _LastItMastID; }
            set { _LastItMastID = value; }
        }
        public bool authorisedPC
        {
            get { return _AuthorisedPC; }
            set { _AuthorisedPC = value; }
        }
        public string tranRestrictDate
        {
            get { return _TranRestrictDate; }
            set { _TranRestrictDate = value; }
        }
        public bool isServiceTaxEnabled
        {
            get { return _IsServiceTaxEnabled; }
            set { _IsServiceTaxEnabled = value; }
        }
        public bool isGSTInputEnabled
        {
            get { return _IsGSTInputEnabled; }
            set { _IsGSTInputEnabled = value; }
        }
        public bool isTDSEnabled
        {
            get { return _IsTDSEnabled; }
            set { _IsTDSEnabled = value; }
        }
        public string authAppPath
        {
            get { return _AuthAppPath; }
            set { _AuthAppPath = value; }
        }
        public bool isRemoteLog
        {
            get { return _IsRemoteLog; }
            set { _IsRemoteLog = value; }
        }



    }

    /// <summary>
    /// Per-user login state. Each SmartUser owns one, and Settings keeps a static one for use
    /// outside a session. Dates such as today and lastLogDt are strings in whatever format the
    /// caller stored.
    /// </summary>
    public class UserInfo
    {
        public UserInfo()
        {
        }

        /// <summary>
        /// A new UserInfo starts with these preset name, id and rule set values rather than null.
        /// The other strings start null and the ints start at 0.
        /// </summary>
        string _UserName = "AdminDefault";
        string _UserId = "#ADMIN";
        string _Today;
        string _RuleSetId = "#EVERYBODY";
        string _HomeLocId;
        string _HomeSecId;
        string _LastLogDt;
        int _IsOnlyView;
        int _Shift;
        string _ActiveLocId;
        string _ActiveSecId;
        string _CloudLocID;

        public string userName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string userId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public string today
        {
            get { return _Today; }
            set { _Today = value; }
        }

        public string ruleSetId
        {
            get { return _RuleSetId; }
            set { _RuleSetId = value; }
        }

        public string homeLocId
        {
            get { return _HomeLocId; }
            set { _HomeLocId = value; }
        }

        public string homeSecId
        {
            get { return _HomeSecId; }
            set { _HomeSecId = value; }
        }

        public string activeLocId
        {
            get { return _ActiveLocId; }
            set { _ActiveLocId = value; }
        }
        public string activeSecId
        {
            get { return _ActiveSecId; }
            set { _ActiveSecId = value; }
        }

        public string lastLogDt
        {
            get { return _LastLogDt; }
            set { _LastLogDt = value; }
        }
        public int shift
        {
            get { return _Shift; }
            set { _Shift = value; }
        }
        public int isOnlyView
        {
            get { return _IsOnlyView; }
            set { _IsOnlyView = value; }
        }
        public string cloudLocID
        {
            get { return _CloudLocID; }
            set { _CloudLocID = value; }
        }

    }

    /// <summary>
    /// Company-wide configuration: lock dates, FTP transfer settings, AMC and VPN switches,
    /// security levels and API access. Only code in this assembly can construct it; Settings
    /// creates the shared instance.
    /// </summary>
    public class CompanyInfo
    {

        #region Constructor
        internal CompanyInfo()
        {

        }
        #endregion

        string _CompanyName;
        /// <summary>
        /// Lock and log dates are strings, null until set, so comparing them as dates needs parsing
        /// by the caller.
        /// </summary>
        string _AddLockDt;
        string _EditLockDt;
        string _LastLogDt;
        string _aiscustomerID;
        string _photoPath;
        /// <summary>
        /// _ActivePhID and the FTP connection fields have preset values that hold until a setter
        /// replaces them. The port is a string, so a caller needing a number must parse it.
        /// </summary>
        string _ActivePhID = "#H";
        string _FtpIp = "203.0.113.10";
        string _FtpUserName = @"host\ftpuser";
        string _FtpPassWord = "<FTP_PASSWORD>";
        string _FtpPort = "21";
        string _FtpDataFolder;
        string _FtpImpExpFolder;
        string _FtpDataPFolder;
        string _FtpImpExpPFolder;
        string _FtpFileTransferFolder;
        /// <summary>
        /// The AMC lock switch is a bool, with its due date kept as a string beside it.
        /// </summary>
        bool _isAmcLockApplicable;
        string _strAmcDueDt;
        /// <summary>
        /// The int fields start at 0 until set.
        /// </summary>
        int _CompanyType;
        string _HoLocID;
        int _EntrySecurity;
        int _MastSecurity;
        /// <summary>
        /// The only date held as a DateTime; unset it is DateTime.MinValue, not null.
        /// </summary>
        DateTime _MastSecurityFdt;
        string _FtpTRTransferFolder;

        bool _isVPNUpdate;
        string _VPN_URL;
        bool _isVPNNotify;
        bool _isRegVPNClient;
        bool _IsCoreBank;
        string _VersionDt;
        bool _IsCloudHost;
        string _prevCutDt;
        /// <summary>
        /// Ints rather than bools, starting at 0.
        /// </summary>
        int _IsUnlockTrack;
        int _IsDefUnlock;
        /// <summary>
        /// API address and token stay null until set.
        /// </summary>
        string _ApiUrl;
        string _ApiToken;

        public string companyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }
        public string addLockDt
        {
            get { return _AddLockDt; }
            set { _AddLockDt = value; }
        }
        public string editLockDt
        {
            get { return _EditLockDt; }
            set { _EditLockDt = value; }
        }
        public string lastLogDt
        {
            get { return _LastLogDt; }
            set { _LastLogDt = value; }
        }
        public string versionDt
        {
            get { return _VersionDt; }
            set { _VersionDt = value; }
        }
        public string aiscustomerID
        {
            get { return _aiscustomerID; }
            set { _aiscustomerID = value; }
        }
        public string prevCutDt
        {
            get { return _prevCutDt; }
            set { _prevCutDt = value; }
        }
        public string ActivePHID
        {
            get { return _ActivePhID; }
            set { _ActivePhID = value; }
        }
        public string photoPath
        {
            get { return _photoPath; }
            set
            {
                _photoPath = value;
            }
        }
        public string ftpIp
        {
            get { return _FtpIp; }
            set { _FtpIp = value; }
        }
        public string ftpUserName
        {
            get { return _FtpUserName; }
            set { _FtpUserName = value; }
        }
        public string ftpPassWord
        {
            get { return _FtpPassWord; }
            set { _FtpPassWord = value; }
        }
        public string ftpPort
        {
            get { return _FtpPort; }
            set { _FtpPort = value; }
        }
        public string ftpDataFolder
        {
            get { return _FtpDataFolder; }
            set { _FtpDataFolder = value; }
        }
        public string ftpDataPFolder
        {
            get { return _FtpDataPFolder; }
            set { _FtpDataPFolder = value; }
        }
        public string ftpImpExpFolder
        {
            get { return _FtpImpExpFolder; }
            set { _FtpImpExpFolder = value; }
        }
        public string ftpImpExpPFolder
        {
            get { return _FtpImpExpPFolder; }
            set { _FtpImpExpPFolder = value; }
        }

        public string ftpFileTransferFolder
        {
            get { return _FtpFileTransferFolder; }
            set { _FtpFileTransferFolder = value; }
        }
        public string ftpTRTransferFolder
        {
            get { return _FtpTRTransferFolder; }
            set { _FtpTRTransferFolder = value; }
        }
        public bool isAmcLockApplicable
        {
            get { return _isAmcLockApplicable; }
            set { _isAmcLockApplicable = value; }
        }
        public string strAmcDueDt
        {
            get { return _strAmcDueDt; }
            set { _strAmcDueDt = value; }
        }

        public bool IsVPNUpdate
        {
            get { return _isVPNUpdate; }
            set { _isVPNUpdate = value; }
        }
        public bool IsVPNNotify
        {
            get { return _isVPNNotify; }
            set { _isVPNNotify = value; }
        }
        public bool IsRegVPNClient
        {
            get { return _isRegVPNClient; }
            set { _isRegVPNClient = value; }
        }
        public string VPN_URL
        {
            get { return _VPN_URL; }
            set { _VPN_URL = value; }
        }
        public int companyType
        {
            get { return _CompanyType; }
            set { _CompanyType = value; }
        }
        public string hoLocID
        {
            get { return _HoLocID; }
            set { _HoLocID = value; }
        }
        public int entrySecurity
        {
            get { return _EntrySecurity; }
            set { _EntrySecurity = value; }
        }
        public int mastSecurity
        {
            get { return _MastSecurity; }
            set { _MastSecurity = value; }
        }
        public DateTime mastSecurityFdt
        {
            get { return _MastSecurityFdt; }
            set { _MastSecurityFdt = value; }
        }
        public bool isCoreBank
        {
            get { return _IsCoreBank; }
            set { _IsCoreBank = value; }
        }
        public bool isCloudHost
        {
            get { return _IsCloudHost; }
            set { _IsCloudHost = value; }
        }
        public int isUnlockTrack
        {
            get { return _IsUnlockTrack; }
            set { _IsUnlockTrack = value; }
        }
        public int isDefUnlock
        {
            get { return _IsDefUnlock; }
            set { _IsDefUnlock = value; }
        }
        public string APIURL
        {
            get { return _ApiUrl; }
            set { _ApiUrl = value; }
        }
        public string APIToken
        {
            get { return _ApiToken; }
            set { _ApiToken = value; }
        }


    }

    /// <summary>
    /// Per-location details: financial year and day dates, address and contact data, report footer
    /// captions and online and core flags. Each SmartUser holds one, and Settings keeps a static
    /// one for use outside a session.
    /// </summary>
    public class LocationInfo
    {

        public LocationInfo()
        {

        }

        /// <summary>
        /// All dates here are strings, null until set.
        /// </summary>
        string _LocationID;
        string _YearStartDt;
        string _YearEndDt;
        string _BookBeginDT;
        string _DayEndDt;
        string _DayBeginDt;
        string _LocAcActID;
        string _StateCode;
        string _StateID;
        /// <summary>
        /// SecID and _SecBrPfix start empty, and name, mailName, brPfix and the six report footers
        /// start with preset captions. Every other string starts null, so calling a string method
        /// on an unset address or contact field throws NullReferenceException.
        /// </summary>
        string _SecID = string.Empty;
        string _Name = "HO";
        string _MailName = "DEMO ORGANISATION";
        string _BrPfix = "H";
        string _SecBrPfix = string.Empty;
        string _Add1;
        string _Add2;
        string _Add3;
        string _Post;
        string _Pincode;
        string _DoorNo;
        string _PhoneNo;
        string _PhoneCode;
        string _MobileNo;
        string _Email;
        string _WorkingHrs;
        string _RptFoot1 = "GENARAL MANAGER";
        string _RptFoot2 = "MANAGER";
        string _RptFoot3 = "ACCOUNTANT";
        string _RptFoot4 = "CASHIER";
        string _RptFoot5 = "CLERK";
        string _RptFoot6 = "CLERK1";
        /// <summary>
        /// Ints starting at 0 until set.
        /// </summary>
        int _IsOnline;
        int _IsCore;
        string _ItemProductRef;

        public string locationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public string locAcActID
        {
            get { return _LocAcActID; }
            set { _LocAcActID = value; }
        }

        public string SecID
        {
            get { return _SecID; }
            set { _SecID = value; }
        }

        public string secBrPfix
        {
            get { return _SecBrPfix; }
            set { _SecBrPfix = value; }
        }

        public string statecode
        {
            get { return _StateCode; }
            set { _StateCode = value; }
        }

        public string stateid
        {
            get { return _StateID; }
            set { _StateID = value; }
        }

        public string yearStartDt
        {
            get { return _YearStartDt; }
            set
            {
                _YearStartDt = value;
            }
        }

        public string yearEndDt
        {
            get { return _YearEndDt; }
            set
            {
                _YearEndDt = value;
            }
        }
        public string bookBeginDT
        {
            get { return _BookBeginDT; }
            set
            {
                _BookBeginDT = value;

            }
        }

        public string dayEndDT
        {
            get { return _DayEndDt; }
            set
            {
                _DayEndDt = value;
            }
        }

        public string dayBeginDT
        {
            get { return _DayBeginDt; }
            set
            {
                _DayBeginDt = value;

            }
        }
        public string name
        {
            get { return _Name; }
            set
            {
                _Name = value;
            }
        }
        public string mailName
        {
            get { return _MailName; }
            set
            {
                _MailName = value;
            }
        }

        public string brPfix
        {
            get { return _BrPfix; }
            set { _BrPfix = value; }
        }

        public string add1
        {
            get { return _Add1; }
            set { _Add1 = value; }
        }
        public string add2
        {
            get { return _Add2; }
            set { _Add2 = value; }
        }
        public string add3
        {
            get { return _Add3; }
            set { _Add3 = value; }
        }
        public string post
        {
            get { return _Post; }
            set { _Post = value; }
        }
        public string pincode
        {
            get { return _Pincode; }
            set { _Pincode = value; }
        }
        public string doorNo
        {
            get { return _DoorNo; }
            set { _DoorNo = value; }
        }
        public string phoneNo
        {
            get { return _PhoneNo; }
            set { _PhoneNo = value; }
        }
        public string phoneCode
        {
            get { return _PhoneCode; }
            set { _PhoneCode = value; }
        }
        public string mobileNo
        {
            get { return _MobileNo; }
            set { _MobileNo = value; }
        }
        public string email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string workingHrs
        {
            get { return _WorkingHrs; }
            set { _WorkingHrs = value; }
        }
        public string rptFoot1
        {
            get { return _RptFoot1; }
            set { _RptFoot1 = value; }
        }
        public string rptFoot2
        {
            get { return _RptFoot2; }
            set { _RptFoot2 = value; }
        }
        public string rptFoot3
        {
            get { return _RptFoot3; }
            set { _RptFoot3 = value; }
        }
        public string rptFoot4
        {
            get { return _RptFoot4; }
            set { _RptFoot4 = value; }
        }
        public string rptFoot5
        {
            get { return _RptFoot5; }
            set { _RptFoot5 = value; }
        }
        public string rptFoot6
        {
            get { return _RptFoot6; }
            set { _RptFoot6 = value; }
        }
        public int isOnline
        {
            get { return _IsOnline; }
            set { _IsOnline = value; }
        }
        public int isCore
        {
            get { return _IsCore; }
            set { _IsCore = value; }
        }
        public string itemProductRef
        {
            get { return _ItemProductRef; }
            set { _ItemProductRef = value; }
        }

    }


    /// <summary>
    /// Software-level values. The id comes from application configuration, and the other members
    /// are switches set at run time.
    /// </summary>
    public class SoftwareInfo
    {
        public int IsLoadFromOutside
        {
            get { return _isLoadFromOutside; }
            set { _isLoadFromOutside = value; }
        }
        public int IsPDataInSameDB
        {
            get { return _isPDataInSameDB; }
            set { _isPDataInSameDB = value; }
        }
        /// <summary>
        /// ConfigurationManager.AppSettings gives null for a missing key, so softwareId is null
        /// when mstrSoftwareId is absent from configuration. This field initializer runs before the
        /// constructor body.
        /// </summary>
        string _softwareId = System.Configuration.ConfigurationManager.AppSettings["mstrSoftwareId"];
        bool _isCalmetecSystem;
        /// <summary>
        /// Ints starting at 0 until set through IsLoadFromOutside and IsPDataInSameDB.
        /// </summary>
        int _isLoadFromOutside;
        int _isPDataInSameDB;
        //constructor
        internal SoftwareInfo()
        {

        }

        public string softwareId
        {
            get
            {
                return _softwareId;
            }
            set
            {
                _softwareId = value;
            }
        }

        public bool isCalmetecSystem
        {
            get
            {
                return _isCalmetecSystem;
            }
            set
            {
                _isCalmetecSystem = value;
            }
        }
    }


    /// <summary>
    /// Holds one static DBConnectionInfo for the application domain, built from a key, a connection
    /// string, a data source and a database name. The user id, password and provider are parsed
    /// from the connection string once, in the constructor, and exposed read-only.
    /// </summary>
    public class DBConnectionInfo
    {
        private static DBConnectionInfo _instance = null;

        string _DataSourceName;
        string _DataBaseName;
        string _UID;
        string _PWD;
        string _KeyName;
        string _ConnectionString;
        string _IntegrateProviderName = string.Empty;


        public static DBConnectionInfo Instance
        {
            get
            {
                

                // If Instance is read before setDBConnectionInfoInstance is called, it builds a
                // placeholder from empty strings. Every parsed value is then empty and only
                // KeyName is set, to "DefaultDB".
                if (_instance == null)
                {
                    _instance = new DBConnectionInfo(string.Empty, string.Empty, string.Empty, string.Empty);
                    _instance._KeyName = "DefaultDB";
                }

                return _instance;
            }
        }
        /// <summary>
        /// Replaces the shared instance. Code that read Instance earlier keeps its reference to the
        /// old object. connectionString must not be null, because the constructor splits it.
        /// </summary>
        public static void setDBConnectionInfoInstance(string connectionKey,string connectionString, string strDataSourceName, string strDataBaseName )
        {
            _instance = new DBConnectionInfo(connectionKey, connectionString, strDataSourceName, strDataBaseName);
        }

        internal DBConnectionInfo(string connectionKey, string connectionString, string strDataSourceName, string strDataBaseName)
        {
            // Fields are assigned before parsing because getIntegrateProviderName reads
            // _ConnectionString from the field, not a parameter. Calling it first would split a
            // null string. getUID and getPWD take the string as an argument.
            _KeyName = connectionKey;
            _DataSourceName = strDataSourceName;
            _DataBaseName = strDataBaseName;
            _ConnectionString = connectionString;
            _IntegrateProviderName = getIntegrateProviderName();
            _UID = getUID(_ConnectionString);
            _PWD = getPWD(_ConnectionString);
        }

        public string KeyName
        {
            get
            {
                return _KeyName;
            }
        }

        public string dataSourceName
        {
            get
            {
                return _DataSourceName;
            }
        }
        public string dataBaseName
        {
            get
            {
                return _DataBaseName;
            }
        }
        public string userID
        {
            get
            {
                return _UID;
            }

        }
        public string password
        {
            get
            {
                return _PWD;
            }
        }

        public string IntegrateProviderName
        {
            get
            {
                return _IntegrateProviderName;
            }
        }


        /// <summary>
        /// Splits the connection string on ';' and takes, from each segment beginning with
        /// "provider" in any case, the text between the first and second '='. A later match
        /// overwrites an earlier one. Example: "Provider=P1;Data Source=s" gives "P1".
        /// </summary>
        private String getIntegrateProviderName()
        {
            string fnResult = string.Empty;
            

            string[] strAry = _ConnectionString.Split(';');
            foreach (string s in strAry)
            {
                // The segment is not trimmed here, so " Provider=P1" with a leading space does not
                // match. Line breaks are not removed either, unlike in getUID.
                if (s.ToLower().StartsWith("provider"))
                {
                    if (s.Split('=') != null && s.Split('=').Length > 0)
                    {
                        fnResult = s.Split('=')[1];
                    }
                }
            }


            return fnResult;
        }

        /// <summary>
        /// Removes CRLF pairs, splits on ';', and for each segment whose trimmed, lowercased text
        /// starts with "userid", "uid" or "user id", takes the text after the first '='. The last
        /// match wins. Example: "Data Source=s;User Id=u;Password=p" gives "u".
        /// </summary>
        private String getUID(string strConn)
        {
            // Removing CRLF lets a connection string written over several lines still split into
            // one segment per key.
            strConn = strConn.Replace("\r\n", "");
            string fnResult = string.Empty;
            string[] strAry = strConn.Split(';');
            foreach (string s in strAry)

                if (s.ToLower().Trim().StartsWith("userid") || s.ToLower().Trim().StartsWith("uid") || s.ToLower().Trim().StartsWith("user id"))
                {
                    if (s.Split('=') != null && s.Split('=').Length > 0)
                    {
                        // The value is neither trimmed nor taken past a second '=': "User Id = u"
                        // gives " u", and "uid=a=b" gives "a".
                        fnResult = s.Split('=')[1];
                    }


                }

            return fnResult;
        }

        /// <summary>
        /// Same parsing as getUID, for segments starting with "password" or "pwd", except that the
        /// value runs to the end of the segment, so a password may hold '='. The getUID
        /// example string gives "p".
        /// </summary>
        private String getPWD(string strConn)
        {
            strConn = strConn.Replace("\r\n", "");
            string fnResult = string.Empty;
            string[] strAry = strConn.Split(';');
            foreach (string s in strAry)

                if (s.ToLower().Trim().StartsWith("password") || s.ToLower().Trim().StartsWith("pwd"))
                {
                    if (s.Split('=') != null && s.Split('=').Length > 0)
                    {
                        fnResult = s.Split(new char[] { '=' }, 2)[1];
                    }


                }

            return fnResult;
        }



    }

    /// <summary>
    /// Groups one tenant's SoftwareInfo, CompanyInfo and the three nomask tables. No constructor
    /// sets them, so every member is null until assigned.
    /// </summary>
    public class SmartTenent
    {
        private SoftwareInfo _SoftwareInfo;
        private CompanyInfo _CompanyInfo;
        private DataTable _nomaskConfigTBl;
        private DataTable _partyNomaskConfigTBl;
        private DataTable _OrgMastNomaskConfigTBl;

        public SoftwareInfo SoftwareInfo
        {
            get { return _SoftwareInfo; }
            set { _SoftwareInfo = value; }
        }
        public CompanyInfo CompanyInfo
        {
            get { return _CompanyInfo; }
            set { _CompanyInfo = value; }
        }

        public  DataTable nomaskConfigTBl
        {
           
                get
                {
                    return _nomaskConfigTBl;
                }
                set
                {
                    _nomaskConfigTBl = value;
                }
           

            
        }

        public DataTable partyNomaskConfigTBl
        {
           
                get
                {
                    return _partyNomaskConfigTBl;
                }
                set
                {
                    _partyNomaskConfigTBl = value;
                }
           

           
        }

        public DataTable OrgMastNomaskConfigTBl
        {

            get
            {
                return _OrgMastNomaskConfigTBl;
            }
            set
            {
                _OrgMastNomaskConfigTBl = value;
            }
        }
    }
    /// <summary>
    /// The per-user object that Settings reads from the session under "SmartUser". The constructor
    /// fills userInfo, LocationInfo and both DataSets with fresh instances, so the session-aware
    /// Settings getters return non-null values for a new user. TenantId and FullName stay null
    /// until set.
    /// </summary>
    public class SmartUser
    {
        private string _FullName;
        private UserInfo _userInfo;
        private string _TenantId;
        private LocationInfo _LocationInfo;
        private DataSet _entryLocationsByUserDs;
        private DataSet _entrySectionsByUserDs;

        public SmartUser()
        {
            _userInfo = new UserInfo();
            _LocationInfo = new LocationInfo();
            _entryLocationsByUserDs = new DataSet();
            _entrySectionsByUserDs = new DataSet();
        }
        public UserInfo userInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        public string TenantId
        {
            get { return _TenantId; }
            set { _TenantId = value; }
        }
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        public LocationInfo LocationInfo
        {
            get { return _LocationInfo; }
            set { _LocationInfo = value; }
        }
        public DataSet entryLocationsByUserDs
        {
            get { return _entryLocationsByUserDs; }
            set { _entryLocationsByUserDs = value; }
        }
        public DataSet entrySectionsByUserDs
        {
            get { return _entrySectionsByUserDs; }
            set { _entrySectionsByUserDs = value; }
        }

    }
}
