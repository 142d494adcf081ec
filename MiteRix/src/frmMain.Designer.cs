using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix {
    public partial class frmMain : MELMEVIOForm {
        private const string _S_GarranixDBs = "OSCDB, OSTDB, STORELOGIX, WINWA";
        private const string _S_EMPTYFILTER = "Current filter: none";
        private const string _defIP = "127.0.0.1";

        private IContainer components;
        private ToolTip toolTip1;
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuFileExit;
        private ToolStripMenuItem mnuOST;
        private ToolStripMenuItem mnuOSC;
        private ToolStripMenuItem mnuWST;
        private ToolStripMenuItem mnuSLX;
        private ToolStripMenuItem mnuRem;
        private ToolStripMenuItem mnuHlp;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuEditRedo;
        private ToolStripMenuItem mnuHlpAbout;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuHlpWish;
        private GroupBox grpbxSql;
        private Button btnSqlDisconnect;
        private Button btnSqlConnect;
        private TextBox edtSqlPwd;
        private TextBox edtSqlUser;
        private ComboBox cbxIP;
        private Label lblSqlPwd;
        private Label lblSqlUser;
        private Label lblIp;
        private GroupBox grpbxWin;
        private Button btnWinDisconnect;
        private Button btnWinConnect;
        private TextBox edtWinPwd;
        private Label lblWinPwd;
        private TextBox edtWinUser;
        private Label lblWinUser;
        private GroupBox grpbxDatabase;
        private ComboBox cbxDatabase;
        private DataGridView grdOutput;
        private ToolStripMenuItem mnuOesi;
        private ToolStripMenuItem mnuOesiLog;
        private ToolStripMenuItem mnuOesiLogBr;
        private ToolStripMenuItem mnuOesiParam;
        private ToolStripMenuItem mnuOesiUpdFiles;
        private ToolStripMenuItem mnuOesiUpdFileslog;
        private StatusStrip statStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private PictureBox imgSqlConnected;
        private PictureBox imgWinConnected;
        private ImageList imageList1;
        private ToolStripMenuItem mnuRemSys;
        private ToolStripMenuItem mnuRemSysSysInfo;
        private ToolStripMenuItem mnuRemSysTasklist;
        private ToolStripMenuItem mnuRemSysPcname;
        private ToolStripMenuItem mnuRemSysIPNo;
        private ToolStripMenuItem mnuRemSysSQL;
        private ToolStripMenuItem mnuRemSrv;
        private ToolStripMenuItem mnuRemSrvStartPca;
        private ToolStripMenuItem mnuRemSrvStopPca;
        private ToolStripMenuItem mnuRemSrvRestartPca;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem startSQLServerToolStripMenuItem;
        private ToolStripMenuItem stopSQLServerToolStripMenuItem;
        private ToolStripMenuItem mnuRemSrvStartSqlA;
        private ToolStripMenuItem mnuRemSrvStopSqlA;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuRemSrvStartIis;
        private ToolStripMenuItem mnuRemSrvStopIis;
        private ToolStripMenuItem mnuRemReg;
        private ToolStripMenuItem mnuRemRegRSD;
        private ToolStripMenuItem mnuRemRegAppPaths;
        private ToolStripMenuItem mnuRemRegMSSIface;
        private ToolStripMenuItem mnuRemFldr;
        private ToolStripMenuItem mnuRemFldrDirc;
        private ToolStripMenuItem mnuRemFldrDir;
        private ToolStripMenuItem mnuRemFldrWindir;
        private ToolStripMenuItem mnuRemFldrSys32;
        private ToolStripMenuItem mnuRemFldrTemp;
        private ToolStripMenuItem mnuSCSales;
        private ToolStripMenuItem mnuSCSalesData;
        private ToolStripMenuItem mnuSCSalesOfDay;
        private ToolStripMenuItem mnuRemExplore;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuToolsShowStatements;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuToolsOptions;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnuToolsSuperuser;
        private ToolStripMenuItem mnuToolsThirdlevel;
        private ToolStripMenuItem mnuToolsDBAdmin;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem mnuSCData;
        private ToolStripMenuItem mnuSCDataPlu;
        private ToolStripMenuItem mnuSCDataClientNumber;
        private ToolStripMenuItem mnuSCDataPromotions;
        private ToolStripMenuItem mnuSCStore;
        private ToolStripMenuItem mnuSCDataImportSess;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem mnuSCStores;
        private ToolStripMenuItem mnuSCTerminals;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem mnuSCSCWeb;
        private ToolStripMenuItem mnuSCTrace;
        private ToolStripMenuItem mnuSCTraceHersteld;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem mnuSCDataChkMDSE;
        private ToolStripMenuItem mnuSCSalesResendExp;
        private ToolStripMenuItem mnuOSSystemId;
        private ToolStripMenuItem mnuOSTerminals;
        private ToolStripMenuItem mnuOSAllStores;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem mnuOSIPSC;
        private ToolStripMenuItem mnuOSChangeIPSC;
        private ToolStripMenuItem mnuSlxModules;
        private ToolStripMenuItem mnuSlxOptions;
        private ToolStripSeparator mnuSCSepSU;
        private ToolStripMenuItem mnuSCSlxModules;
        private ContextMenuStrip conmenuGrid;
        private ToolStripMenuItem conmenuGridRefresh;
        private Timer tmrPendingRefresh;
        private ToolStripMenuItem conmenuGridAutoRefresh;
        private ToolStripMenuItem mnuOSSales;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem mnuOSSalesData;
        private ToolStripMenuItem mnuOSSalesOfDay;
        private ToolStripMenuItem mnuOSData;
        private ToolStrip toolStrip1;
        private ToolStripLabel lblOesiVersion;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lblRemRegVersion;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel lblRemLastUpdated;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lblRemDcViaHd;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnRefresh;
        private ToolStripButton btnAutoRefresh;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnSave;
        private ToolStripButton btnPrint;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnu3rdLine;
        private ToolStripMenuItem mnuOSDataPlu;
        private ToolStripMenuItem mnuOSDataClient;
        private ToolStripMenuItem mnuOSChkOpenClose;
        private ToolStripMenuItem mnuOSChkActiveSuspend;
        private ToolStripMenuItem mnuOSGenMerchAncestor;
        private ToolStripSeparator mnuOSTSepSU;
        private ToolStripSeparator mnuSCSepTL;
        private ToolStripMenuItem mnuSCDataClientLastName;
        private ToolStripMenuItem mnuSCDataTouchSku;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem mnuSCIE;
        private ToolStripMenuItem mnuSCIEImportCommandFile;
        private ToolStripMenuItem mnuSCIEJobExport;
        private ToolStripSeparator mnuSCIESepSU;
        private ToolStripMenuItem mnuSCIEUnlockImp;
        private ToolStripMenuItem mnuSCIELockImp;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem mnuOSStartDCNow;
        private ToolStripMenuItem mnuOSStartDC5Mins;
        private ToolStripMenuItem mnuOSDCJobHistory;
        private ToolStripMenuItem mnuOSDCLogFile;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem mnuOSGenBulkStatus;
        private ToolStripMenuItem mnuOSStoreBulkInitStatus;
        private ToolStripMenuItem mnuOSStoreBulkStatus;
        private ToolStripSeparator mnuOSDCSepSU;
        private ToolStripMenuItem mnuOSDCDoInitialLoad;
        private ToolStripMenuItem mnuOSChangeMachinename;
        private ToolStripMenuItem mnuSCIEDisableImportCmdFile;
        private ToolStripMenuItem mnuSCIEEnableImportCmdFile;
        private ToolStripMenuItem mnuOSOSConfig;
        private ToolStripSeparator mnuSlxSepSU;
        private ToolStripMenuItem mnuSlxSlxConfig;
        private ToolStripMenuItem mnuPLUInfobyOS;
        private ToolStripMenuItem mnu3rdLevelSqlscript;
        private ToolStripMenuItem mnu3rdLevelQueryanalyzer;
        private ToolStripMenuItem mnuToolsMaintPlan;
        private ToolStripMenuItem mnuToolsSQLMemory;
        private ToolStripMenuItem cleanupOptimizeToolStripMenuItem;
        private ToolStripMenuItem clmnuToolsCleanUpRemoveObsoleteStuffTool;
        private ToolStripMenuItem mnuOSDataKopVoet;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem mnuRemSrvStartUVNC102;
        private ToolStripMenuItem mnuRemSrvStopUVNC102;
        private ToolStripMenuItem mnuRemUVNC;
        private ToolStripMenuItem mnuOSDataClientByOS;
        private ToolStripMenuItem clmnuToolsCleanupModel;
        private ToolStripMenuItem mnuOesiStoreDCRowVersion;
        private ToolStripMenuItem mnuSCAdmPwd;
        private ToolStripMenuItem mnuSCAdmPwdGet;
        private ToolStripMenuItem mnuSCAdmPwdSet;
        private ToolStripMenuItem mnuSCDataBrokenDiscMenu;
        private ToolStripMenuItem mnuOSGenBulk2BOStatus;
        private ToolStripMenuItem mnuOSStoreBulk2BOStatus;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem mnuToolsResetDlgPos;
        private ToolStripMenuItem mnuOesiLogImportExternalData;
        private ToolStripMenuItem mnuOSDataPluAll;
        private Button btnGrdNext;
        private Button btnGrdPrev;
        private ToolStripMenuItem mnu3rdLevelKillDC;
        private ToolStripMenuItem mnuOSDCEnableDCJob;
        private ToolStripMenuItem mnuOSDCDisableDCJob;
        private ToolStripMenuItem mnuSCSalesDCCheck;
        private ToolStripMenuItem mnuSCDataStatusRowCount;
        private ToolStripMenuItem mnuSCDataXids;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem conmenuPrint;
        private ToolStripMenuItem conmenuPrintPreview;
        private ToolStripMenuItem conmenuPageSetup;
        private ToolStripMenuItem mnuFilePageSetup;
        private ToolStripMenuItem mnuFilePrintPreview;
        private ToolStripMenuItem mnuFilePrint;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripMenuItem mnuFileSaveAs;
        private ToolStripSeparator toolStripMenuItem21;
        private SaveFileDialog dlgSaveFile;
        private ToolStripMenuItem mnuHlpRelNotes;
        private ToolStripMenuItem conmenuSaveAs;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripMenuItem mnu3rdLevelRunSQLStatementToolStripMenuItem;
        private ToolStripMenuItem mnuSlxDatacom;
        private ToolStripMenuItem mnuSlxDCDoInitialLoad;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem mnuOSStartDCNowAndFollow;
        private ToolStripMenuItem mnuOSSalesOSHistory;
        private ToolStripMenuItem mnuSCSalesReportOSHistory;
        private ToolStripMenuItem mnu3rdLevelDoInitialLoad;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripMenuItem mnuOesiXMLSessionIn;
        private ToolStripMenuItem mnuOesiXMLSessionOut;
        private ToolStripMenuItem mnuJobs;
        private ToolStripMenuItem mnuSlxResetHandTermSes;
        private ToolStripMenuItem mnuSCDataLoyaltyCampaigns;
        private ToolStripMenuItem mnuToolsPing;
        private ToolStripMenuItem mnuOSDataEmployee;
        private ToolStripMenuItem mnuSCDataPluInfoAll;
        private ToolStripSeparator mnuSCIESep3rd;
        private ToolStripMenuItem mnuSCIEDisableAutoExport;
        private ToolStripMenuItem mnuSCIEEnableAutoExport;
        private Label lblInstance;
        private ToolStripMenuItem mnuSCDataGroups;
        private ToolStripMenuItem mnuSCex2OscWaitKort;
        private ToolStripMenuItem mnuSCex2OscWait5Min;
        private ToolStripMenuItem mnuSlxData;
        private ToolStripMenuItem mnuSlxDataEmployee;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuSlxDataReceiptNotice;
        private ToolStripMenuItem mnuRemSrvStartUVNC108;
        private ToolStripMenuItem mnuRemSrvStopUVNC108;
        private ToolStripSeparator toolStripMenuItem25;
        private ToolStripMenuItem mnuWstData;
        private ToolStripMenuItem mnuWstDataPLU;
        private ToolStripMenuItem mnuWstOv;
        private ToolStripMenuItem mnuWstOvStatus;
        private ToolStripMenuItem mnuWstDataClient;
        private ToolStripMenuItem mnuWstOvDC2OSC;
        private ToolStripMenuItem conmenuFind;
        private ToolStripSeparator toolStripMenuItem26;
        private ToolStripLabel lblFilter;
        private ToolStripSeparator toolStripMenuItem27;
        private ToolStripMenuItem mnuEditFilter;
        private ToolStripMenuItem mnuEditClearFilter;
        private ToolStripMenuItem conmenuClearFind;
        private ToolStripButton btnFind;
        private ToolStripMenuItem mnuSlxDataArtikel;
        private ToolStripMenuItem mnuSlxDataReceipt;
        private ToolStripMenuItem mnuSlxDataShipment;
        private ToolStripMenuItem mnuSlxDataShipmentOrder;
        private ToolStripMenuItem mnuSlxDataReceiptByScan2BoID;
        private ToolStripMenuItem mnuSlxDataShipmentByScan2BoID;
        private ToolStripMenuItem mnuSlxDeleteScan2BoSession;
        private ToolStripButton btnClearFilter;
        private ToolStripMenuItem clmnuToolsSetSQL2008DBRecoveryModel;
        private ToolStripMenuItem mnuSCSCDC;
        private ToolStripMenuItem mnuSCiGarranix;
        private ToolStripMenuItem mnuSCWcfServiceQueryTest;
        private ToolStripMenuItem mnuOSDataPromotions;
        private ToolStripMenuItem mnuSCiGarranixSite;
        private ToolStripMenuItem mnuSCDataControleComponenten;
        private ToolStripMenuItem mnuSCIEXml2Mss;
        private ToolStripMenuItem mnuOSDataTenderOrder;
        private ToolStripMenuItem mnuWstDataArticleGroups;
        private ToolStripMenuItem mnuWstDataInventory;
        private ToolStripMenuItem mnuWstDataLoyaltyMeritPoints;
        private ToolStripMenuItem mnuWstDataLoyaltySystemsCampaigns;
        private ToolStripMenuItem mnuWstDataClientSales;
        private ToolStripMenuItem mnuWstOvUsers;
        private ToolStripMenuItem mnuSCStoreFinance;
        private ToolStripSeparator mnuWSTDataSepSU;
        private ToolStripMenuItem mnuWstDataEDICreds;
        private ToolStripMenuItem mnuWstDataTaxrates;
        private ToolStripMenuItem mnuSCDataTaxrates;
        private ToolStripMenuItem mnuOSDataTaxrates;
        private ToolStripMenuItem mnuRemFldrOSCEXDC;
        private ToolStripMenuItem clmnuToolsQuickOptimize;
        private ToolStripMenuItem mnuWstOvDBUsers;
        private ToolStripMenuItem salesToolStripMenuItem;
        private ToolStripMenuItem mnuWSTSalesTx31Days;
        private ToolStripMenuItem mnuRemACASW;
        private ToolStripMenuItem mnuOSDataEFTVersion;
        private Timer tmrJoke;

        private DataSet _ds;
        private frmSearch _frmSearch;
        private Garranix.Tools.ADO.ConnInfo ConnInfo;
        private bool bArgsSupplied;
        private MELMEVIOGlobals MELMEVIOGlobal;
        private int FirstMELMEVIOPos;
        private string[] arrDatabases;
        private int selectedDatabase;
        private string UVNCUsr;
        private string UVNCPwd;
        private PrintDocument pdGrid;
        private DataGridViewPrinter dgvPrinter;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.grpbxSql = new System.Windows.Forms.GroupBox();
            this.btnSqlDisconnect = new System.Windows.Forms.Button();
            this.btnSqlConnect = new System.Windows.Forms.Button();
            this.imgSqlConnected = new System.Windows.Forms.PictureBox();
            this.edtSqlPwd = new System.Windows.Forms.TextBox();
            this.edtSqlUser = new System.Windows.Forms.TextBox();
            this.cbxIP = new System.Windows.Forms.ComboBox();
            this.lblInstance = new System.Windows.Forms.Label();
            this.lblSqlPwd = new System.Windows.Forms.Label();
            this.lblSqlUser = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.grpbxWin = new System.Windows.Forms.GroupBox();
            this.btnWinDisconnect = new System.Windows.Forms.Button();
            this.btnWinConnect = new System.Windows.Forms.Button();
            this.imgWinConnected = new System.Windows.Forms.PictureBox();
            this.edtWinPwd = new System.Windows.Forms.TextBox();
            this.lblWinPwd = new System.Windows.Forms.Label();
            this.edtWinUser = new System.Windows.Forms.TextBox();
            this.lblWinUser = new System.Windows.Forms.Label();
            this.grpbxDatabase = new System.Windows.Forms.GroupBox();
            this.cbxDatabase = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.grdOutput = new System.Windows.Forms.DataGridView();
            this.conmenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnGrdPrev = new System.Windows.Forms.Button();
            this.btnGrdNext = new System.Windows.Forms.Button();
            this.statStrip = new System.Windows.Forms.StatusStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmrPendingRefresh = new System.Windows.Forms.Timer(this.components);
            this.tmrJoke = new System.Windows.Forms.Timer(this.components);
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditClearFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOST = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSSystemId = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSTerminals = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSAllStores = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSChkOpenClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSChkActiveSuspend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSSalesData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSSalesOfDay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSSalesOSHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataPlu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataPluAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPLUInfobyOS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataClient = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataClientByOS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataPromotions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataKopVoet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataTenderOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataTaxrates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDataEFTVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStartDCNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStartDCNowAndFollow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStartDC5Mins = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSDCJobHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDCLogFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSGenBulkStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStoreBulkInitStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStoreBulkStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSGenBulk2BOStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSStoreBulk2BOStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSDCDoInitialLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDCSepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSDCEnableDCJob = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDCDisableDCJob = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSIPSC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSTSepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOSChangeIPSC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSChangeMachinename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSGenMerchAncestor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSOSConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCStore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCStores = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCTerminals = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCStoreFinance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSalesData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSalesOfDay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSalesReportOSHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSalesDCCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCSalesResendExp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataPlu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataPluInfoAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataTouchSku = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataClientNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataClientLastName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataLoyaltyCampaigns = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataPromotions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataTaxrates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataControleComponenten = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataBrokenDiscMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCDataChkMDSE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataImportSess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCDataStatusRowCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCDataXids = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEImportCommandFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEJobExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEXml2Mss = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIESepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCIEUnlockImp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIELockImp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEDisableImportCmdFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEEnableImportCmdFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIESep3rd = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCIEDisableAutoExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCIEEnableAutoExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCSCWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSCDC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCiGarranix = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCiGarranixSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCWcfServiceQueryTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCTraceHersteld = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCAdmPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCAdmPwdGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCAdmPwdSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSlxModules = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCSepTL = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCex2OscWaitKort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCex2OscWait5Min = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWST = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataPLU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataClient = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataClientSales = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataArticleGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataLoyaltyMeritPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataLoyaltySystemsCampaigns = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstDataTaxrates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWSTDataSepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWstDataEDICreds = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstOv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstOvStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstOvDC2OSC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstOvUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWstOvDBUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWSTSalesTx31Days = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSLX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSlxDataArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataReceiptNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataReceiptByScan2BoID = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataShipmentOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDataShipmentByScan2BoID = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDatacom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDCDoInitialLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxModules = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxSepSU = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSlxResetHandTermSes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxDeleteScan2BoSession = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlxSlxConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesi = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiLogBr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiLogImportExternalData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiParam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiUpdFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiUpdFileslog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiStoreDCRowVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOesiXMLSessionIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOesiXMLSessionOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSys = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSysSysInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSysTasklist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSysPcname = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSysIPNo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSysSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStartPca = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStopPca = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvRestartPca = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.startSQLServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopSQLServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStartSqlA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStopSqlA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRemSrvStartIis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStopIis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRemSrvStartUVNC102 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStopUVNC102 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRemSrvStartUVNC108 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemSrvStopUVNC108 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemReg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemRegRSD = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemRegAppPaths = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemRegMSSIface = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrDirc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrDir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrWindir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrSys32 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemFldrOSCEXDC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemUVNC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemACASW = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRemExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsShowStatements = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToolsResetDlgPos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToolsSuperuser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsThirdlevel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsDBAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToolsPing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsMaintPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsSQLMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanupOptimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clmnuToolsCleanUpRemoveObsoleteStuffTool = new System.Windows.Forms.ToolStripMenuItem();
            this.clmnuToolsCleanupModel = new System.Windows.Forms.ToolStripMenuItem();
            this.clmnuToolsSetSQL2008DBRecoveryModel = new System.Windows.Forms.ToolStripMenuItem();
            this.clmnuToolsQuickOptimize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLevelSqlscript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLevelQueryanalyzer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLevelRunSQLStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLevelKillDC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3rdLevelDoInitialLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHlp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHlpRelNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHlpWish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHlpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.conmenuGridRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.conmenuGridAutoRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            this.conmenuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.conmenuClearFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.conmenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.conmenuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.conmenuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.conmenuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.lblOesiVersion = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblRemRegVersion = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblRemLastUpdated = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lblRemDcViaHd = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnAutoRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.btnClearFilter = new System.Windows.Forms.ToolStripButton();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuMain.SuspendLayout();
            this.grpbxSql.SuspendLayout();
            this.grpbxWin.SuspendLayout();
            this.grpbxDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSqlConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWinConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.conmenuGrid.SuspendLayout();
            this.statStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuOST,
            this.mnuOSC,
            this.mnuWST,
            this.mnuSLX,
            this.mnuOesi,
            this.mnuRem,
            this.mnuJobs,
            this.mnuTools,
            this.mnu3rdLine,
            this.mnuHlp});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1000, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuMain";
            this.menuMain.Click += new System.EventHandler(this.menuMain_Click);
            // 
            // grpbxSql
            // 
            this.grpbxSql.Controls.Add(this.imgSqlConnected);
            this.grpbxSql.Controls.Add(this.lblInstance);
            this.grpbxSql.Controls.Add(this.btnSqlDisconnect);
            this.grpbxSql.Controls.Add(this.btnSqlConnect);
            this.grpbxSql.Controls.Add(this.edtSqlPwd);
            this.grpbxSql.Controls.Add(this.edtSqlUser);
            this.grpbxSql.Controls.Add(this.cbxIP);
            this.grpbxSql.Controls.Add(this.lblSqlPwd);
            this.grpbxSql.Controls.Add(this.lblSqlUser);
            this.grpbxSql.Controls.Add(this.lblIp);
            this.grpbxSql.Location = new System.Drawing.Point(12, 27);
            this.grpbxSql.Name = "grpbxSql";
            this.grpbxSql.Size = new System.Drawing.Size(460, 78);
            this.grpbxSql.TabIndex = 1;
            this.grpbxSql.TabStop = false;
            this.grpbxSql.Text = "SQL Server";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(6, 22);
            this.lblIp.Name = "lblIp";
            this.lblIp.TabIndex = 0;
            this.lblIp.Text = "&Server";
            // 
            // cbxIP
            // 
            this.cbxIP.Location = new System.Drawing.Point(70, 19);
            this.cbxIP.Name = "cbxIP";
            this.cbxIP.Size = new System.Drawing.Size(150, 21);
            this.cbxIP.TabIndex = 1;
            this.cbxIP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKeyPressedForSql);
            // 
            // lblInstance
            // 
            this.lblInstance.AutoSize = true;
            this.lblInstance.Enabled = false;
            this.lblInstance.Location = new System.Drawing.Point(226, 22);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(0, 13);
            this.lblInstance.TabIndex = 2;
            this.lblInstance.Visible = false;
            // 
            // lblSqlUser
            // 
            this.lblSqlUser.AutoSize = true;
            this.lblSqlUser.Location = new System.Drawing.Point(6, 50);
            this.lblSqlUser.Name = "lblSqlUser";
            this.lblSqlUser.TabIndex = 3;
            this.lblSqlUser.Text = "&User";
            // 
            // edtSqlUser
            // 
            this.edtSqlUser.Location = new System.Drawing.Point(70, 47);
            this.edtSqlUser.Name = "edtSqlUser";
            this.edtSqlUser.Size = new System.Drawing.Size(100, 20);
            this.edtSqlUser.TabIndex = 4;
            this.edtSqlUser.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKeyPressedForSql);
            // 
            // lblSqlPwd
            // 
            this.lblSqlPwd.AutoSize = true;
            this.lblSqlPwd.Location = new System.Drawing.Point(176, 50);
            this.lblSqlPwd.Name = "lblSqlPwd";
            this.lblSqlPwd.TabIndex = 5;
            this.lblSqlPwd.Text = "&Password";
            // 
            // edtSqlPwd
            // 
            this.edtSqlPwd.Location = new System.Drawing.Point(240, 47);
            this.edtSqlPwd.Name = "edtSqlPwd";
            this.edtSqlPwd.PasswordChar = '*';
            this.edtSqlPwd.Size = new System.Drawing.Size(100, 20);
            this.edtSqlPwd.TabIndex = 6;
            this.edtSqlPwd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKeyPressedForSql);
            // 
            // btnSqlConnect
            // 
            this.btnSqlConnect.Location = new System.Drawing.Point(350, 17);
            this.btnSqlConnect.Name = "btnSqlConnect";
            this.btnSqlConnect.Size = new System.Drawing.Size(75, 23);
            this.btnSqlConnect.TabIndex = 7;
            this.btnSqlConnect.Text = "&Connect";
            this.btnSqlConnect.UseVisualStyleBackColor = true;
            this.btnSqlConnect.Click += new System.EventHandler(this.btnSqlConnect_Click);
            // 
            // btnSqlDisconnect
            // 
            this.btnSqlDisconnect.Location = new System.Drawing.Point(350, 46);
            this.btnSqlDisconnect.Name = "btnSqlDisconnect";
            this.btnSqlDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnSqlDisconnect.TabIndex = 8;
            this.btnSqlDisconnect.Text = "&Disconnect";
            this.btnSqlDisconnect.UseVisualStyleBackColor = true;
            this.btnSqlDisconnect.Click += new System.EventHandler(this.btnSqlDisconnect_Click);
            // 
            // imgSqlConnected
            // 
            this.imgSqlConnected.Image = global::MiteRix.Properties.Resources.ledgreen;
            this.imgSqlConnected.Location = new System.Drawing.Point(434, 21);
            this.imgSqlConnected.Name = "imgSqlConnected";
            this.imgSqlConnected.Size = new System.Drawing.Size(16, 16);
            this.imgSqlConnected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgSqlConnected.TabStop = false;
            this.imgSqlConnected.Visible = false;
            // 
            // grpbxWin
            // 
            this.grpbxWin.Controls.Add(this.imgWinConnected);
            this.grpbxWin.Controls.Add(this.btnWinDisconnect);
            this.grpbxWin.Controls.Add(this.btnWinConnect);
            this.grpbxWin.Controls.Add(this.edtWinPwd);
            this.grpbxWin.Controls.Add(this.lblWinPwd);
            this.grpbxWin.Controls.Add(this.edtWinUser);
            this.grpbxWin.Controls.Add(this.lblWinUser);
            this.grpbxWin.Location = new System.Drawing.Point(478, 27);
            this.grpbxWin.Name = "grpbxWin";
            this.grpbxWin.Size = new System.Drawing.Size(340, 78);
            this.grpbxWin.TabIndex = 2;
            this.grpbxWin.TabStop = false;
            this.grpbxWin.Text = "Windows";
            // 
            // lblWinUser
            // 
            this.lblWinUser.AutoSize = true;
            this.lblWinUser.Location = new System.Drawing.Point(6, 22);
            this.lblWinUser.Name = "lblWinUser";
            this.lblWinUser.TabIndex = 0;
            this.lblWinUser.Text = "U&ser";
            // 
            // edtWinUser
            // 
            this.edtWinUser.Location = new System.Drawing.Point(70, 19);
            this.edtWinUser.Name = "edtWinUser";
            this.edtWinUser.Size = new System.Drawing.Size(150, 20);
            this.edtWinUser.TabIndex = 1;
            // 
            // lblWinPwd
            // 
            this.lblWinPwd.AutoSize = true;
            this.lblWinPwd.Location = new System.Drawing.Point(6, 50);
            this.lblWinPwd.Name = "lblWinPwd";
            this.lblWinPwd.TabIndex = 2;
            this.lblWinPwd.Text = "Pass&word";
            // 
            // edtWinPwd
            // 
            this.edtWinPwd.Location = new System.Drawing.Point(70, 47);
            this.edtWinPwd.Name = "edtWinPwd";
            this.edtWinPwd.PasswordChar = '*';
            this.edtWinPwd.Size = new System.Drawing.Size(150, 20);
            this.edtWinPwd.TabIndex = 3;
            this.edtWinPwd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtWinPwd_KeyUp);
            // 
            // btnWinConnect
            // 
            this.btnWinConnect.Location = new System.Drawing.Point(230, 17);
            this.btnWinConnect.Name = "btnWinConnect";
            this.btnWinConnect.Size = new System.Drawing.Size(75, 23);
            this.btnWinConnect.TabIndex = 4;
            this.btnWinConnect.Text = "C&onnect";
            this.btnWinConnect.UseVisualStyleBackColor = true;
            this.btnWinConnect.Click += new System.EventHandler(this.btnWinConnect_Click);
            // 
            // btnWinDisconnect
            // 
            this.btnWinDisconnect.Location = new System.Drawing.Point(230, 46);
            this.btnWinDisconnect.Name = "btnWinDisconnect";
            this.btnWinDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnWinDisconnect.TabIndex = 5;
            this.btnWinDisconnect.Text = "Disco&nnect";
            this.btnWinDisconnect.UseVisualStyleBackColor = true;
            this.btnWinDisconnect.Click += new System.EventHandler(this.btnWinDisconnect_Click);
            // 
            // imgWinConnected
            // 
            this.imgWinConnected.Image = global::MiteRix.Properties.Resources.ledblue;
            this.imgWinConnected.Location = new System.Drawing.Point(314, 21);
            this.imgWinConnected.Name = "imgWinConnected";
            this.imgWinConnected.Size = new System.Drawing.Size(16, 16);
            this.imgWinConnected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgWinConnected.TabStop = false;
            this.imgWinConnected.Visible = false;
            // 
            // grpbxDatabase
            // 
            this.grpbxDatabase.Controls.Add(this.cbxDatabase);
            this.grpbxDatabase.Location = new System.Drawing.Point(824, 27);
            this.grpbxDatabase.Name = "grpbxDatabase";
            this.grpbxDatabase.Size = new System.Drawing.Size(164, 78);
            this.grpbxDatabase.TabIndex = 3;
            this.grpbxDatabase.TabStop = false;
            this.grpbxDatabase.Text = "Data&base";
            // 
            // cbxDatabase
            // 
            this.cbxDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDatabase.FormattingEnabled = true;
            this.cbxDatabase.Location = new System.Drawing.Point(6, 19);
            this.cbxDatabase.Name = "cbxDatabase";
            this.cbxDatabase.Size = new System.Drawing.Size(150, 21);
            this.cbxDatabase.TabIndex = 0;
            this.cbxDatabase.SelectedValueChanged += new System.EventHandler(this.cbxDatabase_SelectedValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOesiVersion,
            this.toolStripSeparator2,
            this.lblRemRegVersion,
            this.toolStripSeparator3,
            this.lblRemLastUpdated,
            this.toolStripSeparator4,
            this.lblRemDcViaHd,
            this.toolStripSeparator5,
            this.btnRefresh,
            this.btnAutoRefresh,
            this.toolStripSeparator6,
            this.btnSave,
            this.btnPrint,
            this.toolStripSeparator7,
            this.btnFind,
            this.btnClearFilter,
            this.lblFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 110);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // grdOutput
            // 
            this.grdOutput.AllowUserToAddRows = false;
            this.grdOutput.AllowUserToDeleteRows = false;
            this.grdOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOutput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOutput.ContextMenuStrip = this.conmenuGrid;
            this.grdOutput.Location = new System.Drawing.Point(12, 138);
            this.grdOutput.Name = "grdOutput";
            this.grdOutput.ReadOnly = true;
            this.grdOutput.Size = new System.Drawing.Size(976, 424);
            this.grdOutput.TabIndex = 5;
            this.grdOutput.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdOutput_DataError);
            // 
            // conmenuGrid
            // 
            this.conmenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conmenuGridRefresh,
            this.conmenuGridAutoRefresh,
            this.toolStripMenuItem26,
            this.conmenuFind,
            this.conmenuClearFind,
            this.toolStripMenuItem22,
            this.conmenuSaveAs,
            this.toolStripSeparator8,
            this.conmenuPrint,
            this.conmenuPrintPreview,
            this.conmenuPageSetup});
            this.conmenuGrid.Name = "conmenuGrid";
            this.conmenuGrid.Size = new System.Drawing.Size(170, 198);
            // 
            // btnGrdPrev
            // 
            this.btnGrdPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGrdPrev.Location = new System.Drawing.Point(12, 568);
            this.btnGrdPrev.Name = "btnGrdPrev";
            this.btnGrdPrev.Size = new System.Drawing.Size(75, 23);
            this.btnGrdPrev.TabIndex = 6;
            this.btnGrdPrev.Text = "< &Previous";
            this.btnGrdPrev.UseVisualStyleBackColor = true;
            this.btnGrdPrev.Visible = false;
            this.btnGrdPrev.Click += new System.EventHandler(this.btnGrdPrev_Click);
            // 
            // btnGrdNext
            // 
            this.btnGrdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGrdNext.Location = new System.Drawing.Point(93, 568);
            this.btnGrdNext.Name = "btnGrdNext";
            this.btnGrdNext.Size = new System.Drawing.Size(75, 23);
            this.btnGrdNext.TabIndex = 7;
            this.btnGrdNext.Text = "&Next >";
            this.btnGrdNext.UseVisualStyleBackColor = true;
            this.btnGrdNext.Visible = false;
            this.btnGrdNext.Click += new System.EventHandler(this.btnGrdNext_Click);
            // 
            // statStrip
            // 
            this.statStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statStrip.Location = new System.Drawing.Point(0, 598);
            this.statStrip.Name = "statStrip";
            this.statStrip.Size = new System.Drawing.Size(1000, 22);
            this.statStrip.TabIndex = 8;
            this.statStrip.Text = "statStrip";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmrPendingRefresh
            // 
            this.tmrPendingRefresh.Interval = 1000;
            this.tmrPendingRefresh.Tick += new System.EventHandler(this.tmrPendingRefresh_Tick);
            // 
            // tmrJoke
            // 
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.DefaultExt = "csv";
            this.dlgSaveFile.Filter = "CSV files|*.csv|Text files|*.txt|All files|*.*";
            this.dlgSaveFile.Title = "Save the grid as";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileSaveAs,
            this.toolStripMenuItem20,
            this.mnuFilePageSetup,
            this.mnuFilePrintPreview,
            this.mnuFilePrint,
            this.toolStripMenuItem21,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Text = "Save &as...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            // 
            // mnuFilePageSetup
            // 
            this.mnuFilePageSetup.Name = "mnuFilePageSetup";
            this.mnuFilePageSetup.Text = "Page set&up...";
            this.mnuFilePageSetup.Click += new System.EventHandler(this.mnuFilePageSetup_Click);
            // 
            // mnuFilePrintPreview
            // 
            this.mnuFilePrintPreview.Name = "mnuFilePrintPreview";
            this.mnuFilePrintPreview.Text = "Print pre&view...";
            this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
            // 
            // mnuFilePrint
            // 
            this.mnuFilePrint.Name = "mnuFilePrint";
            this.mnuFilePrint.Text = "&Print...";
            this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditRedo,
            this.toolStripMenuItem27,
            this.mnuEditFilter,
            this.mnuEditClearFilter});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuEditRedo
            // 
            this.mnuEditRedo.Name = "mnuEditRedo";
            this.mnuEditRedo.Text = "&Redo";
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            // 
            // mnuEditFilter
            // 
            this.mnuEditFilter.Name = "mnuEditFilter";
            this.mnuEditFilter.Text = "&Filter...";
            this.mnuEditFilter.Click += new System.EventHandler(this.mnuEditFilter_Click);
            // 
            // mnuEditClearFilter
            // 
            this.mnuEditClearFilter.Name = "mnuEditClearFilter";
            this.mnuEditClearFilter.Text = "&Clear filter";
            this.mnuEditClearFilter.Click += new System.EventHandler(this.mnuEditClearFilter_Click);
            // 
            // mnuOST
            // 
            this.mnuOST.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOSSystemId,
            this.mnuOSTerminals,
            this.mnuOSAllStores,
            this.toolStripMenuItem11,
            this.mnuOSChkOpenClose,
            this.mnuOSChkActiveSuspend,
            this.toolStripMenuItem13,
            this.mnuOSSales,
            this.mnuOSData,
            this.toolStripMenuItem16,
            this.toolStripMenuItem12,
            this.mnuOSIPSC,
            this.mnuOSTSepSU,
            this.mnuOSChangeIPSC,
            this.mnuOSChangeMachinename,
            this.mnuOSGenMerchAncestor,
            this.mnuOSOSConfig});
            this.mnuOST.Name = "mnuOST";
            this.mnuOST.Text = "&OpenStore";
            // 
            // mnuOSSystemId
            // 
            this.mnuOSSystemId.Name = "mnuOSSystemId";
            this.mnuOSSystemId.Text = "System ID";
            this.mnuOSSystemId.Click += new System.EventHandler(this.mnuOSSystemId_Click);
            // 
            // mnuOSTerminals
            // 
            this.mnuOSTerminals.Name = "mnuOSTerminals";
            this.mnuOSTerminals.Text = "Terminals";
            this.mnuOSTerminals.Click += new System.EventHandler(this.mnuOSTerminals_Click);
            // 
            // mnuOSAllStores
            // 
            this.mnuOSAllStores.Name = "mnuOSAllStores";
            this.mnuOSAllStores.Text = "All stores";
            this.mnuOSAllStores.Click += new System.EventHandler(this.mnuOSAllStores_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // 
            // mnuOSChkOpenClose
            // 
            this.mnuOSChkOpenClose.Name = "mnuOSChkOpenClose";
            this.mnuOSChkOpenClose.Text = "Check open/close of terminals...";
            this.mnuOSChkOpenClose.Click += new System.EventHandler(this.mnuOSChkOpenClose_Click);
            // 
            // mnuOSChkActiveSuspend
            // 
            this.mnuOSChkActiveSuspend.Name = "mnuOSChkActiveSuspend";
            this.mnuOSChkActiveSuspend.Text = "Check active/suspended terminals";
            this.mnuOSChkActiveSuspend.Click += new System.EventHandler(this.mnuOSChkActiveSuspend_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            // 
            // mnuOSSales
            // 
            this.mnuOSSales.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOSSalesData,
            this.mnuOSSalesOfDay,
            this.mnuOSSalesOSHistory});
            this.mnuOSSales.Name = "mnuOSSales";
            this.mnuOSSales.Text = "Sales";
            // 
            // mnuOSSalesData
            // 
            this.mnuOSSalesData.Name = "mnuOSSalesData";
            this.mnuOSSalesData.Text = "Sales data";
            this.mnuOSSalesData.Click += new System.EventHandler(this.mnuOSSalesData_Click);
            // 
            // mnuOSSalesOfDay
            // 
            this.mnuOSSalesOfDay.Name = "mnuOSSalesOfDay";
            this.mnuOSSalesOfDay.Text = "Sales of a day...";
            this.mnuOSSalesOfDay.Click += new System.EventHandler(this.mnuOSSalesOfDay_Click);
            // 
            // mnuOSSalesOSHistory
            // 
            this.mnuOSSalesOSHistory.Name = "mnuOSSalesOSHistory";
            this.mnuOSSalesOSHistory.Text = "Report OSHistory...";
            this.mnuOSSalesOSHistory.Click += new System.EventHandler(this.mnuOSSalesOSHistory_Click);
            // 
            // mnuOSData
            // 
            this.mnuOSData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOSDataPlu,
            this.mnuOSDataPluAll,
            this.mnuPLUInfobyOS,
            this.mnuOSDataClient,
            this.mnuOSDataClientByOS,
            this.mnuOSDataPromotions,
            this.mnuOSDataEmployee,
            this.mnuOSDataKopVoet,
            this.mnuOSDataTenderOrder,
            this.mnuOSDataTaxrates,
            this.mnuOSDataEFTVersion});
            this.mnuOSData.Name = "mnuOSData";
            this.mnuOSData.Text = "Data";
            // 
            // mnuOSDataPlu
            // 
            this.mnuOSDataPlu.Name = "mnuOSDataPlu";
            this.mnuOSDataPlu.Text = "PLU...";
            this.mnuOSDataPlu.Click += new System.EventHandler(this.mnuOSDataPlu_Click);
            // 
            // mnuOSDataPluAll
            // 
            this.mnuOSDataPluAll.Name = "mnuOSDataPluAll";
            this.mnuOSDataPluAll.Text = "PLU info (all)...";
            this.mnuOSDataPluAll.Click += new System.EventHandler(this.mnuOSDataPluAll_Click);
            // 
            // mnuPLUInfobyOS
            // 
            this.mnuPLUInfobyOS.Name = "mnuPLUInfobyOS";
            this.mnuPLUInfobyOS.Text = "PLU info by OpenStore...";
            this.mnuPLUInfobyOS.Click += new System.EventHandler(this.mnuOSPLUInfobyOS_Click);
            // 
            // mnuOSDataClient
            // 
            this.mnuOSDataClient.Name = "mnuOSDataClient";
            this.mnuOSDataClient.Text = "Client...";
            this.mnuOSDataClient.Click += new System.EventHandler(this.mnuOSDataClient_Click);
            // 
            // mnuOSDataClientByOS
            // 
            this.mnuOSDataClientByOS.Name = "mnuOSDataClientByOS";
            this.mnuOSDataClientByOS.Text = "Client by OpenStore...";
            this.mnuOSDataClientByOS.Click += new System.EventHandler(this.mnuOSDataClientByOS_Click);
            // 
            // mnuOSDataPromotions
            // 
            this.mnuOSDataPromotions.Name = "mnuOSDataPromotions";
            this.mnuOSDataPromotions.Text = "Promotions";
            this.mnuOSDataPromotions.Click += new System.EventHandler(this.mnuOSDataPromotions_Click);
            // 
            // mnuOSDataEmployee
            // 
            this.mnuOSDataEmployee.Name = "mnuOSDataEmployee";
            this.mnuOSDataEmployee.Text = "Employees";
            this.mnuOSDataEmployee.Click += new System.EventHandler(this.mnuOSDataEmployee_Click);
            // 
            // mnuOSDataKopVoet
            // 
            this.mnuOSDataKopVoet.Name = "mnuOSDataKopVoet";
            this.mnuOSDataKopVoet.Text = "Receipt header and footer";
            this.mnuOSDataKopVoet.Click += new System.EventHandler(this.mnuOSDataKopVoet_Click);
            // 
            // mnuOSDataTenderOrder
            // 
            this.mnuOSDataTenderOrder.Name = "mnuOSDataTenderOrder";
            this.mnuOSDataTenderOrder.Text = "Tender order";
            this.mnuOSDataTenderOrder.Click += new System.EventHandler(this.mnuOSDataTenderOrder_Click);
            // 
            // mnuOSDataTaxrates
            // 
            this.mnuOSDataTaxrates.Name = "mnuOSDataTaxrates";
            this.mnuOSDataTaxrates.Text = "Tax rates";
            this.mnuOSDataTaxrates.Click += new System.EventHandler(this.mnuOSDataTaxrates_Click);
            // 
            // mnuOSDataEFTVersion
            // 
            this.mnuOSDataEFTVersion.Name = "mnuOSDataEFTVersion";
            this.mnuOSDataEFTVersion.Text = "EFT version";
            this.mnuOSDataEFTVersion.Click += new System.EventHandler(this.mnuOSDataEFTVersion_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOSStartDCNow,
            this.mnuOSStartDCNowAndFollow,
            this.mnuOSStartDC5Mins,
            this.toolStripMenuItem17,
            this.mnuOSDCJobHistory,
            this.mnuOSDCLogFile,
            this.toolStripMenuItem18,
            this.mnuOSGenBulkStatus,
            this.mnuOSStoreBulkInitStatus,
            this.mnuOSStoreBulkStatus,
            this.mnuOSGenBulk2BOStatus,
            this.mnuOSStoreBulk2BOStatus,
            this.toolStripMenuItem23,
            this.mnuOSDCDoInitialLoad,
            this.mnuOSDCSepSU,
            this.mnuOSDCEnableDCJob,
            this.mnuOSDCDisableDCJob});
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "DataCom";
            // 
            // mnuOSStartDCNow
            // 
            this.mnuOSStartDCNow.Name = "mnuOSStartDCNow";
            this.mnuOSStartDCNow.Text = "Start DataCom now";
            this.mnuOSStartDCNow.Click += new System.EventHandler(this.mnuOSStartDCNow_Click);
            // 
            // mnuOSStartDCNowAndFollow
            // 
            this.mnuOSStartDCNowAndFollow.Name = "mnuOSStartDCNowAndFollow";
            this.mnuOSStartDCNowAndFollow.Text = "Start DataCom now and follow";
            this.mnuOSStartDCNowAndFollow.Click += new System.EventHandler(this.mnuOSStartDCNowAndFollow_Click);
            // 
            // mnuOSStartDC5Mins
            // 
            this.mnuOSStartDC5Mins.Name = "mnuOSStartDC5Mins";
            this.mnuOSStartDC5Mins.Text = "Start DataCom in 5 minutes";
            this.mnuOSStartDC5Mins.Click += new System.EventHandler(this.mnuOSStartDC5Mins_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            // 
            // mnuOSDCJobHistory
            // 
            this.mnuOSDCJobHistory.Name = "mnuOSDCJobHistory";
            this.mnuOSDCJobHistory.Text = "DataCom job history";
            this.mnuOSDCJobHistory.Click += new System.EventHandler(this.mnuOSDCJobHistory_Click);
            // 
            // mnuOSDCLogFile
            // 
            this.mnuOSDCLogFile.Name = "mnuOSDCLogFile";
            this.mnuOSDCLogFile.Text = "DataCom log file...";
            this.mnuOSDCLogFile.Click += new System.EventHandler(this.mnuOSDCLogFile_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            // 
            // mnuOSGenBulkStatus
            // 
            this.mnuOSGenBulkStatus.Name = "mnuOSGenBulkStatus";
            this.mnuOSGenBulkStatus.Text = "GenBulk2OST status";
            this.mnuOSGenBulkStatus.Click += new System.EventHandler(this.mnuOSGenBulkStatus_Click);
            // 
            // mnuOSStoreBulkInitStatus
            // 
            this.mnuOSStoreBulkInitStatus.Name = "mnuOSStoreBulkInitStatus";
            this.mnuOSStoreBulkInitStatus.Text = "StoreBulk init status";
            this.mnuOSStoreBulkInitStatus.Click += new System.EventHandler(this.mnuOSStoreBulkInitStatus_Click);
            // 
            // mnuOSStoreBulkStatus
            // 
            this.mnuOSStoreBulkStatus.Name = "mnuOSStoreBulkStatus";
            this.mnuOSStoreBulkStatus.Text = "StoreBulk2OST status";
            this.mnuOSStoreBulkStatus.Click += new System.EventHandler(this.mnuOSStoreBulkStatus_Click);
            // 
            // mnuOSGenBulk2BOStatus
            // 
            this.mnuOSGenBulk2BOStatus.Name = "mnuOSGenBulk2BOStatus";
            this.mnuOSGenBulk2BOStatus.Text = "GenBulk2BO status";
            this.mnuOSGenBulk2BOStatus.Click += new System.EventHandler(this.mnuOSGenBulk2BOStatus_Click);
            // 
            // mnuOSStoreBulk2BOStatus
            // 
            this.mnuOSStoreBulk2BOStatus.Name = "mnuOSStoreBulk2BOStatus";
            this.mnuOSStoreBulk2BOStatus.Text = "StoreBulk2BO status";
            this.mnuOSStoreBulk2BOStatus.Click += new System.EventHandler(this.mnuOSStoreBulk2BOStatus_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            // 
            // mnuOSDCDoInitialLoad
            // 
            this.mnuOSDCDoInitialLoad.Name = "mnuOSDCDoInitialLoad";
            this.mnuOSDCDoInitialLoad.Text = "DoInitialLoad...";
            this.mnuOSDCDoInitialLoad.Click += new System.EventHandler(this.mnuOSDCDoInitialLoad_Click);
            // 
            // mnuOSDCSepSU
            // 
            this.mnuOSDCSepSU.Name = "mnuOSDCSepSU";
            // 
            // mnuOSDCEnableDCJob
            // 
            this.mnuOSDCEnableDCJob.Name = "mnuOSDCEnableDCJob";
            this.mnuOSDCEnableDCJob.Text = "Enable DataCom job";
            this.mnuOSDCEnableDCJob.Click += new System.EventHandler(this.mnuOSDCEnableDCJob_Click);
            // 
            // mnuOSDCDisableDCJob
            // 
            this.mnuOSDCDisableDCJob.Name = "mnuOSDCDisableDCJob";
            this.mnuOSDCDisableDCJob.Text = "Disable DataCom job";
            this.mnuOSDCDisableDCJob.Click += new System.EventHandler(this.mnuOSDCDisableDCJob_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            // 
            // mnuOSIPSC
            // 
            this.mnuOSIPSC.Name = "mnuOSIPSC";
            this.mnuOSIPSC.Text = "IP number of StoreCenter";
            this.mnuOSIPSC.Click += new System.EventHandler(this.mnuOSIPSC_Click);
            // 
            // mnuOSTSepSU
            // 
            this.mnuOSTSepSU.Name = "mnuOSTSepSU";
            // 
            // mnuOSChangeIPSC
            // 
            this.mnuOSChangeIPSC.Name = "mnuOSChangeIPSC";
            this.mnuOSChangeIPSC.Text = "Change IP number of StoreCenter...";
            this.mnuOSChangeIPSC.Click += new System.EventHandler(this.mnuOSChangeIPSC_Click);
            // 
            // mnuOSChangeMachinename
            // 
            this.mnuOSChangeMachinename.Name = "mnuOSChangeMachinename";
            this.mnuOSChangeMachinename.Text = "Change machine name...";
            this.mnuOSChangeMachinename.Click += new System.EventHandler(this.mnuOSChangeMachinename_Click);
            // 
            // mnuOSGenMerchAncestor
            // 
            this.mnuOSGenMerchAncestor.Name = "mnuOSGenMerchAncestor";
            this.mnuOSGenMerchAncestor.Text = "GenMerchAncestor";
            this.mnuOSGenMerchAncestor.Click += new System.EventHandler(this.mnuOSGenMerchAncestor_Click);
            // 
            // mnuOSOSConfig
            // 
            this.mnuOSOSConfig.Name = "mnuOSOSConfig";
            this.mnuOSOSConfig.Text = "OpenStoreConfig...";
            this.mnuOSOSConfig.Click += new System.EventHandler(this.mnuOSOSConfig_Click);
            // 
            // mnuOSC
            // 
            this.mnuOSC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCStore,
            this.mnuSCSales,
            this.mnuSCData,
            this.mnuSCIE,
            this.toolStripMenuItem7,
            this.mnuSCSCWeb,
            this.mnuSCSCDC,
            this.mnuSCiGarranix,
            this.toolStripMenuItem8,
            this.mnuSCTrace,
            this.mnuSCSepSU,
            this.mnuSCAdmPwd,
            this.mnuSCSlxModules,
            this.mnuSCSepTL,
            this.mnuSCex2OscWaitKort,
            this.mnuSCex2OscWait5Min});
            this.mnuOSC.Name = "mnuOSC";
            this.mnuOSC.Text = "&StoreCenter";
            // 
            // mnuSCStore
            // 
            this.mnuSCStore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCStores,
            this.mnuSCTerminals,
            this.mnuSCStoreFinance});
            this.mnuSCStore.Name = "mnuSCStore";
            this.mnuSCStore.Text = "Store";
            // 
            // mnuSCStores
            // 
            this.mnuSCStores.Name = "mnuSCStores";
            this.mnuSCStores.Text = "Stores";
            // 
            // mnuSCTerminals
            // 
            this.mnuSCTerminals.Name = "mnuSCTerminals";
            this.mnuSCTerminals.Text = "Terminals";
            // 
            // mnuSCStoreFinance
            // 
            this.mnuSCStoreFinance.Name = "mnuSCStoreFinance";
            this.mnuSCStoreFinance.Text = "Store finance";
            // 
            // mnuSCSales
            // 
            this.mnuSCSales.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCSalesData,
            this.mnuSCSalesOfDay,
            this.mnuSCSalesReportOSHistory,
            this.mnuSCSalesDCCheck,
            this.toolStripMenuItem9,
            this.mnuSCSalesResendExp});
            this.mnuSCSales.Name = "mnuSCSales";
            this.mnuSCSales.Text = "Sales";
            // 
            // mnuSCSalesData
            // 
            this.mnuSCSalesData.Name = "mnuSCSalesData";
            this.mnuSCSalesData.Text = "Sales data";
            this.mnuSCSalesData.Click += new System.EventHandler(this.mnuSCSalesData_Click);
            // 
            // mnuSCSalesOfDay
            // 
            this.mnuSCSalesOfDay.Name = "mnuSCSalesOfDay";
            this.mnuSCSalesOfDay.Text = "Sales of a day...";
            this.mnuSCSalesOfDay.Click += new System.EventHandler(this.mnuSCSalesOfDay_Click);
            // 
            // mnuSCSalesReportOSHistory
            // 
            this.mnuSCSalesReportOSHistory.Name = "mnuSCSalesReportOSHistory";
            this.mnuSCSalesReportOSHistory.Text = "Report OSHistory...";
            this.mnuSCSalesReportOSHistory.Click += new System.EventHandler(this.mnuSCSalesReportOSHistory_Click);
            // 
            // mnuSCSalesDCCheck
            // 
            this.mnuSCSalesDCCheck.Name = "mnuSCSalesDCCheck";
            this.mnuSCSalesDCCheck.Text = "DataCom status OpenStore to StoreCenter";
            this.mnuSCSalesDCCheck.Click += new System.EventHandler(this.mnuSCSalesDCCheck_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // mnuSCSalesResendExp
            // 
            this.mnuSCSalesResendExp.Name = "mnuSCSalesResendExp";
            this.mnuSCSalesResendExp.Text = "Resend export...";
            this.mnuSCSalesResendExp.Click += new System.EventHandler(this.mnuSCSalesResendExp_Click);
            // 
            // mnuSCData
            // 
            this.mnuSCData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCDataPlu,
            this.mnuSCDataPluInfoAll,
            this.mnuSCDataTouchSku,
            this.mnuSCDataClientNumber,
            this.mnuSCDataClientLastName,
            this.mnuSCDataLoyaltyCampaigns,
            this.mnuSCDataPromotions,
            this.mnuSCDataGroups,
            this.mnuSCDataTaxrates,
            this.mnuSCDataControleComponenten,
            this.mnuSCDataBrokenDiscMenu,
            this.toolStripMenuItem10,
            this.mnuSCDataChkMDSE,
            this.mnuSCDataImportSess,
            this.toolStripMenuItem14,
            this.mnuSCDataStatusRowCount,
            this.mnuSCDataXids});
            this.mnuSCData.Name = "mnuSCData";
            this.mnuSCData.Text = "Data";
            // 
            // mnuSCDataPlu
            // 
            this.mnuSCDataPlu.Name = "mnuSCDataPlu";
            this.mnuSCDataPlu.Text = "PLU...";
            this.mnuSCDataPlu.Click += new System.EventHandler(this.mnuSCDataPlu_Click);
            // 
            // mnuSCDataPluInfoAll
            // 
            this.mnuSCDataPluInfoAll.Name = "mnuSCDataPluInfoAll";
            this.mnuSCDataPluInfoAll.Text = "PLU info (all)...";
            this.mnuSCDataPluInfoAll.Click += new System.EventHandler(this.mnuSCDataPluInfoAll_Click);
            // 
            // mnuSCDataTouchSku
            // 
            this.mnuSCDataTouchSku.Name = "mnuSCDataTouchSku";
            this.mnuSCDataTouchSku.Text = "Touch PLU...";
            this.mnuSCDataTouchSku.Click += new System.EventHandler(this.mnuSCDataTouchSku_Click);
            // 
            // mnuSCDataClientNumber
            // 
            this.mnuSCDataClientNumber.Name = "mnuSCDataClientNumber";
            this.mnuSCDataClientNumber.Text = "Client by number...";
            this.mnuSCDataClientNumber.Click += new System.EventHandler(this.mnuSCDataClientNumber_Click);
            // 
            // mnuSCDataClientLastName
            // 
            this.mnuSCDataClientLastName.Name = "mnuSCDataClientLastName";
            this.mnuSCDataClientLastName.Text = "Client by last name...";
            this.mnuSCDataClientLastName.Click += new System.EventHandler(this.mnuSCDataClientLastName_Click);
            // 
            // mnuSCDataLoyaltyCampaigns
            // 
            this.mnuSCDataLoyaltyCampaigns.Name = "mnuSCDataLoyaltyCampaigns";
            this.mnuSCDataLoyaltyCampaigns.Text = "Loyalty campaigns";
            this.mnuSCDataLoyaltyCampaigns.Click += new System.EventHandler(this.mnuSCDataLoyaltyCampaigns_Click);
            // 
            // mnuSCDataPromotions
            // 
            this.mnuSCDataPromotions.Name = "mnuSCDataPromotions";
            this.mnuSCDataPromotions.Text = "Promotions";
            this.mnuSCDataPromotions.Click += new System.EventHandler(this.mnuSCDataPromotions_Click);
            // 
            // mnuSCDataGroups
            // 
            this.mnuSCDataGroups.Name = "mnuSCDataGroups";
            this.mnuSCDataGroups.Text = "Groups";
            this.mnuSCDataGroups.Click += new System.EventHandler(this.mnuSCDataGroups_Click);
            // 
            // mnuSCDataTaxrates
            // 
            this.mnuSCDataTaxrates.Name = "mnuSCDataTaxrates";
            this.mnuSCDataTaxrates.Text = "Tax rates";
            this.mnuSCDataTaxrates.Click += new System.EventHandler(this.mnuSCDataTaxrates_Click);
            // 
            // mnuSCDataControleComponenten
            // 
            this.mnuSCDataControleComponenten.Name = "mnuSCDataControleComponenten";
            this.mnuSCDataControleComponenten.Text = "Check components";
            // 
            // mnuSCDataBrokenDiscMenu
            // 
            this.mnuSCDataBrokenDiscMenu.Name = "mnuSCDataBrokenDiscMenu";
            this.mnuSCDataBrokenDiscMenu.Text = "Broken discount menus";
            this.mnuSCDataBrokenDiscMenu.Click += new System.EventHandler(this.mnuSCDataBrokenDiscMenu_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // mnuSCDataChkMDSE
            // 
            this.mnuSCDataChkMDSE.Name = "mnuSCDataChkMDSE";
            this.mnuSCDataChkMDSE.Text = "Check merchandise";
            this.mnuSCDataChkMDSE.Click += new System.EventHandler(this.mnuSCDataChkMDSE_Click);
            // 
            // mnuSCDataImportSess
            // 
            this.mnuSCDataImportSess.Name = "mnuSCDataImportSess";
            this.mnuSCDataImportSess.Text = "Import sessions";
            this.mnuSCDataImportSess.Click += new System.EventHandler(this.mnuSCDataImportSess_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            // 
            // mnuSCDataStatusRowCount
            // 
            this.mnuSCDataStatusRowCount.Name = "mnuSCDataStatusRowCount";
            this.mnuSCDataStatusRowCount.Text = "Row counts by status";
            this.mnuSCDataStatusRowCount.Click += new System.EventHandler(this.mnuSCDataStatusRowCount_Click);
            // 
            // mnuSCDataXids
            // 
            this.mnuSCDataXids.Name = "mnuSCDataXids";
            this.mnuSCDataXids.Text = "XIDs";
            this.mnuSCDataXids.Click += new System.EventHandler(this.mnuSCDataXids_Click);
            // 
            // mnuSCIE
            // 
            this.mnuSCIE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCIEImportCommandFile,
            this.mnuSCIEJobExport,
            this.mnuSCIEXml2Mss,
            this.mnuSCIESepSU,
            this.mnuSCIEUnlockImp,
            this.mnuSCIELockImp,
            this.mnuSCIEDisableImportCmdFile,
            this.mnuSCIEEnableImportCmdFile,
            this.mnuSCIESep3rd,
            this.mnuSCIEDisableAutoExport,
            this.mnuSCIEEnableAutoExport});
            this.mnuSCIE.Name = "mnuSCIE";
            this.mnuSCIE.Text = "Import/Export";
            // 
            // mnuSCIEImportCommandFile
            // 
            this.mnuSCIEImportCommandFile.Name = "mnuSCIEImportCommandFile";
            this.mnuSCIEImportCommandFile.Text = "Import command file";
            // 
            // mnuSCIEJobExport
            // 
            this.mnuSCIEJobExport.Name = "mnuSCIEJobExport";
            this.mnuSCIEJobExport.Text = "Export job";
            // 
            // mnuSCIEXml2Mss
            // 
            this.mnuSCIEXml2Mss.Name = "mnuSCIEXml2Mss";
            this.mnuSCIEXml2Mss.Text = "XML to MSS";
            // 
            // mnuSCIESepSU
            // 
            this.mnuSCIESepSU.Name = "mnuSCIESepSU";
            // 
            // mnuSCIEUnlockImp
            // 
            this.mnuSCIEUnlockImp.Name = "mnuSCIEUnlockImp";
            this.mnuSCIEUnlockImp.Text = "Unlock import";
            // 
            // mnuSCIELockImp
            // 
            this.mnuSCIELockImp.Name = "mnuSCIELockImp";
            this.mnuSCIELockImp.Text = "Lock import";
            // 
            // mnuSCIEDisableImportCmdFile
            // 
            this.mnuSCIEDisableImportCmdFile.Name = "mnuSCIEDisableImportCmdFile";
            this.mnuSCIEDisableImportCmdFile.Text = "Disable import command file";
            // 
            // mnuSCIEEnableImportCmdFile
            // 
            this.mnuSCIEEnableImportCmdFile.Name = "mnuSCIEEnableImportCmdFile";
            this.mnuSCIEEnableImportCmdFile.Text = "Enable import command file";
            // 
            // mnuSCIESep3rd
            // 
            this.mnuSCIESep3rd.Name = "mnuSCIESep3rd";
            // 
            // mnuSCIEDisableAutoExport
            // 
            this.mnuSCIEDisableAutoExport.Name = "mnuSCIEDisableAutoExport";
            this.mnuSCIEDisableAutoExport.Text = "Disable auto export";
            // 
            // mnuSCIEEnableAutoExport
            // 
            this.mnuSCIEEnableAutoExport.Name = "mnuSCIEEnableAutoExport";
            this.mnuSCIEEnableAutoExport.Text = "Enable auto export";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // mnuSCSCWeb
            // 
            this.mnuSCSCWeb.Name = "mnuSCSCWeb";
            this.mnuSCSCWeb.Text = "StoreCenter Web";
            // 
            // mnuSCSCDC
            // 
            this.mnuSCSCDC.Name = "mnuSCSCDC";
            this.mnuSCSCDC.Text = "StoreCenter DataCom";
            // 
            // mnuSCiGarranix
            // 
            this.mnuSCiGarranix.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCiGarranixSite,
            this.mnuSCWcfServiceQueryTest});
            this.mnuSCiGarranix.Name = "mnuSCiGarranix";
            this.mnuSCiGarranix.Text = "iGarranix";
            // 
            // mnuSCiGarranixSite
            // 
            this.mnuSCiGarranixSite.Name = "mnuSCiGarranixSite";
            this.mnuSCiGarranixSite.Text = "iGarranix site";
            // 
            // mnuSCWcfServiceQueryTest
            // 
            this.mnuSCWcfServiceQueryTest.Name = "mnuSCWcfServiceQueryTest";
            this.mnuSCWcfServiceQueryTest.Text = "WCF service query test";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // mnuSCTrace
            // 
            this.mnuSCTrace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCTraceHersteld});
            this.mnuSCTrace.Name = "mnuSCTrace";
            this.mnuSCTrace.Text = "Trace";
            // 
            // mnuSCTraceHersteld
            // 
            this.mnuSCTraceHersteld.Name = "mnuSCTraceHersteld";
            this.mnuSCTraceHersteld.Text = "Trace restored";
            // 
            // mnuSCSepSU
            // 
            this.mnuSCSepSU.Name = "mnuSCSepSU";
            // 
            // mnuSCAdmPwd
            // 
            this.mnuSCAdmPwd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCAdmPwdGet,
            this.mnuSCAdmPwdSet});
            this.mnuSCAdmPwd.Name = "mnuSCAdmPwd";
            this.mnuSCAdmPwd.Text = "Admin password";
            // 
            // mnuSCAdmPwdGet
            // 
            this.mnuSCAdmPwdGet.Name = "mnuSCAdmPwdGet";
            this.mnuSCAdmPwdGet.Text = "Get";
            // 
            // mnuSCAdmPwdSet
            // 
            this.mnuSCAdmPwdSet.Name = "mnuSCAdmPwdSet";
            this.mnuSCAdmPwdSet.Text = "Set";
            // 
            // mnuSCSlxModules
            // 
            this.mnuSCSlxModules.Name = "mnuSCSlxModules";
            this.mnuSCSlxModules.Text = "StoreLogix modules";
            // 
            // mnuSCSepTL
            // 
            this.mnuSCSepTL.Name = "mnuSCSepTL";
            // 
            // mnuSCex2OscWaitKort
            // 
            this.mnuSCex2OscWaitKort.Name = "mnuSCex2OscWaitKort";
            this.mnuSCex2OscWaitKort.Text = "ex2osc wait short";
            // 
            // mnuSCex2OscWait5Min
            // 
            this.mnuSCex2OscWait5Min.Name = "mnuSCex2OscWait5Min";
            this.mnuSCex2OscWait5Min.Text = "ex2osc wait 5 minutes";
            // 
            // mnuWST
            // 
            this.mnuWST.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWstData,
            this.mnuWstOv,
            this.salesToolStripMenuItem});
            this.mnuWST.Name = "mnuWST";
            this.mnuWST.Text = "&WinStore";
            // 
            // mnuWstData
            // 
            this.mnuWstData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWstDataPLU,
            this.mnuWstDataClient,
            this.mnuWstDataClientSales,
            this.mnuWstDataArticleGroups,
            this.mnuWstDataInventory,
            this.mnuWstDataLoyaltyMeritPoints,
            this.mnuWstDataLoyaltySystemsCampaigns,
            this.mnuWstDataTaxrates,
            this.mnuWSTDataSepSU,
            this.mnuWstDataEDICreds});
            this.mnuWstData.Name = "mnuWstData";
            this.mnuWstData.Text = "Data";
            // 
            // mnuWstDataPLU
            // 
            this.mnuWstDataPLU.Name = "mnuWstDataPLU";
            this.mnuWstDataPLU.Text = "PLU";
            // 
            // mnuWstDataClient
            // 
            this.mnuWstDataClient.Name = "mnuWstDataClient";
            this.mnuWstDataClient.Text = "Client";
            // 
            // mnuWstDataClientSales
            // 
            this.mnuWstDataClientSales.Name = "mnuWstDataClientSales";
            this.mnuWstDataClientSales.Text = "Client sales";
            // 
            // mnuWstDataArticleGroups
            // 
            this.mnuWstDataArticleGroups.Name = "mnuWstDataArticleGroups";
            this.mnuWstDataArticleGroups.Text = "Article groups";
            // 
            // mnuWstDataInventory
            // 
            this.mnuWstDataInventory.Name = "mnuWstDataInventory";
            this.mnuWstDataInventory.Text = "Inventory";
            // 
            // mnuWstDataLoyaltyMeritPoints
            // 
            this.mnuWstDataLoyaltyMeritPoints.Name = "mnuWstDataLoyaltyMeritPoints";
            this.mnuWstDataLoyaltyMeritPoints.Text = "Loyalty merit points";
            // 
            // mnuWstDataLoyaltySystemsCampaigns
            // 
            this.mnuWstDataLoyaltySystemsCampaigns.Name = "mnuWstDataLoyaltySystemsCampaigns";
            this.mnuWstDataLoyaltySystemsCampaigns.Text = "Loyalty systems and campaigns";
            // 
            // mnuWstDataTaxrates
            // 
            this.mnuWstDataTaxrates.Name = "mnuWstDataTaxrates";
            this.mnuWstDataTaxrates.Text = "Tax rates";
            // 
            // mnuWSTDataSepSU
            // 
            this.mnuWSTDataSepSU.Name = "mnuWSTDataSepSU";
            // 
            // mnuWstDataEDICreds
            // 
            this.mnuWstDataEDICreds.Name = "mnuWstDataEDICreds";
            this.mnuWstDataEDICreds.Text = "EDI credentials";
            // 
            // mnuWstOv
            // 
            this.mnuWstOv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWstOvStatus,
            this.mnuWstOvDC2OSC,
            this.mnuWstOvUsers,
            this.mnuWstOvDBUsers});
            this.mnuWstOv.Name = "mnuWstOv";
            this.mnuWstOv.Text = "Overview";
            // 
            // mnuWstOvStatus
            // 
            this.mnuWstOvStatus.Name = "mnuWstOvStatus";
            this.mnuWstOvStatus.Text = "Status";
            // 
            // mnuWstOvDC2OSC
            // 
            this.mnuWstOvDC2OSC.Name = "mnuWstOvDC2OSC";
            this.mnuWstOvDC2OSC.Text = "DataCom to StoreCenter";
            // 
            // mnuWstOvUsers
            // 
            this.mnuWstOvUsers.Name = "mnuWstOvUsers";
            this.mnuWstOvUsers.Text = "Users";
            // 
            // mnuWstOvDBUsers
            // 
            this.mnuWstOvDBUsers.Name = "mnuWstOvDBUsers";
            this.mnuWstOvDBUsers.Text = "Database users";
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWSTSalesTx31Days});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Text = "Sales";
            // 
            // mnuWSTSalesTx31Days
            // 
            this.mnuWSTSalesTx31Days.Name = "mnuWSTSalesTx31Days";
            this.mnuWSTSalesTx31Days.Text = "Transactions of the last 31 days";
            // 
            // mnuSLX
            // 
            this.mnuSLX.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSlxData,
            this.mnuSlxDatacom,
            this.mnuSlxModules,
            this.mnuSlxOptions,
            this.mnuSlxSepSU,
            this.mnuSlxResetHandTermSes,
            this.mnuSlxDeleteScan2BoSession,
            this.mnuSlxSlxConfig});
            this.mnuSLX.Name = "mnuSLX";
            this.mnuSLX.Text = "Store&Logix";
            // 
            // mnuSlxData
            // 
            this.mnuSlxData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSlxDataEmployee,
            this.toolStripSeparator9,
            this.mnuSlxDataArtikel,
            this.mnuSlxDataReceiptNotice,
            this.mnuSlxDataReceipt,
            this.mnuSlxDataReceiptByScan2BoID,
            this.mnuSlxDataShipment,
            this.mnuSlxDataShipmentOrder,
            this.mnuSlxDataShipmentByScan2BoID});
            this.mnuSlxData.Name = "mnuSlxData";
            this.mnuSlxData.Text = "Data";
            // 
            // mnuSlxDataEmployee
            // 
            this.mnuSlxDataEmployee.Name = "mnuSlxDataEmployee";
            this.mnuSlxDataEmployee.Text = "Employees";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // mnuSlxDataArtikel
            // 
            this.mnuSlxDataArtikel.Name = "mnuSlxDataArtikel";
            this.mnuSlxDataArtikel.Text = "Article";
            // 
            // mnuSlxDataReceiptNotice
            // 
            this.mnuSlxDataReceiptNotice.Name = "mnuSlxDataReceiptNotice";
            this.mnuSlxDataReceiptNotice.Text = "Receipt notice";
            // 
            // mnuSlxDataReceipt
            // 
            this.mnuSlxDataReceipt.Name = "mnuSlxDataReceipt";
            this.mnuSlxDataReceipt.Text = "Receipt";
            // 
            // mnuSlxDataReceiptByScan2BoID
            // 
            this.mnuSlxDataReceiptByScan2BoID.Name = "mnuSlxDataReceiptByScan2BoID";
            this.mnuSlxDataReceiptByScan2BoID.Text = "Receipt by Scan2Bo ID";
            // 
            // mnuSlxDataShipment
            // 
            this.mnuSlxDataShipment.Name = "mnuSlxDataShipment";
            this.mnuSlxDataShipment.Text = "Shipment";
            // 
            // mnuSlxDataShipmentOrder
            // 
            this.mnuSlxDataShipmentOrder.Name = "mnuSlxDataShipmentOrder";
            this.mnuSlxDataShipmentOrder.Text = "Shipment order";
            // 
            // mnuSlxDataShipmentByScan2BoID
            // 
            this.mnuSlxDataShipmentByScan2BoID.Name = "mnuSlxDataShipmentByScan2BoID";
            this.mnuSlxDataShipmentByScan2BoID.Text = "Shipment by Scan2Bo ID";
            // 
            // mnuSlxDatacom
            // 
            this.mnuSlxDatacom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSlxDCDoInitialLoad});
            this.mnuSlxDatacom.Name = "mnuSlxDatacom";
            this.mnuSlxDatacom.Text = "DataCom";
            // 
            // mnuSlxDCDoInitialLoad
            // 
            this.mnuSlxDCDoInitialLoad.Name = "mnuSlxDCDoInitialLoad";
            this.mnuSlxDCDoInitialLoad.Text = "DoInitialLoad";
            // 
            // mnuSlxModules
            // 
            this.mnuSlxModules.Name = "mnuSlxModules";
            this.mnuSlxModules.Text = "Modules";
            // 
            // mnuSlxOptions
            // 
            this.mnuSlxOptions.Name = "mnuSlxOptions";
            this.mnuSlxOptions.Text = "Options";
            // 
            // mnuSlxSepSU
            // 
            this.mnuSlxSepSU.Name = "mnuSlxSepSU";
            // 
            // mnuSlxResetHandTermSes
            // 
            this.mnuSlxResetHandTermSes.Name = "mnuSlxResetHandTermSes";
            this.mnuSlxResetHandTermSes.Text = "Reset hand terminal sessions";
            // 
            // mnuSlxDeleteScan2BoSession
            // 
            this.mnuSlxDeleteScan2BoSession.Name = "mnuSlxDeleteScan2BoSession";
            this.mnuSlxDeleteScan2BoSession.Text = "Delete Scan2Bo session";
            // 
            // mnuSlxSlxConfig
            // 
            this.mnuSlxSlxConfig.Name = "mnuSlxSlxConfig";
            this.mnuSlxSlxConfig.Text = "StoreLogix config";
            // 
            // mnuOesi
            // 
            this.mnuOesi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOesiLog,
            this.mnuOesiParam,
            this.mnuOesiUpdFiles,
            this.mnuOesiStoreDCRowVersion,
            this.toolStripMenuItem24,
            this.mnuOesiXMLSessionIn,
            this.mnuOesiXMLSessionOut});
            this.mnuOesi.Name = "mnuOesi";
            this.mnuOesi.Text = "O&ESI";
            // 
            // mnuOesiLog
            // 
            this.mnuOesiLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOesiLogBr,
            this.mnuOesiLogImportExternalData});
            this.mnuOesiLog.Name = "mnuOesiLog";
            this.mnuOesiLog.Text = "Log";
            // 
            // mnuOesiLogBr
            // 
            this.mnuOesiLogBr.Name = "mnuOesiLogBr";
            this.mnuOesiLogBr.Text = "Browse";
            // 
            // mnuOesiLogImportExternalData
            // 
            this.mnuOesiLogImportExternalData.Name = "mnuOesiLogImportExternalData";
            this.mnuOesiLogImportExternalData.Text = "Import external data";
            // 
            // mnuOesiParam
            // 
            this.mnuOesiParam.Name = "mnuOesiParam";
            this.mnuOesiParam.Text = "Parameters";
            // 
            // mnuOesiUpdFiles
            // 
            this.mnuOesiUpdFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOesiUpdFileslog});
            this.mnuOesiUpdFiles.Name = "mnuOesiUpdFiles";
            this.mnuOesiUpdFiles.Text = "Update files";
            // 
            // mnuOesiUpdFileslog
            // 
            this.mnuOesiUpdFileslog.Name = "mnuOesiUpdFileslog";
            this.mnuOesiUpdFileslog.Text = "Log";
            // 
            // mnuOesiStoreDCRowVersion
            // 
            this.mnuOesiStoreDCRowVersion.Name = "mnuOesiStoreDCRowVersion";
            this.mnuOesiStoreDCRowVersion.Text = "Store DataCom row version";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            // 
            // mnuOesiXMLSessionIn
            // 
            this.mnuOesiXMLSessionIn.Name = "mnuOesiXMLSessionIn";
            this.mnuOesiXMLSessionIn.Text = "XML sessions in";
            // 
            // mnuOesiXMLSessionOut
            // 
            this.mnuOesiXMLSessionOut.Name = "mnuOesiXMLSessionOut";
            this.mnuOesiXMLSessionOut.Text = "XML sessions out";
            // 
            // mnuRem
            // 
            this.mnuRem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemSys,
            this.mnuRemSrv,
            this.mnuRemReg,
            this.mnuRemFldr,
            this.mnuRemUVNC,
            this.mnuRemACASW,
            this.toolStripMenuItem3,
            this.mnuRemExplore});
            this.mnuRem.Name = "mnuRem";
            this.mnuRem.Text = "&Remote";
            // 
            // mnuRemSys
            // 
            this.mnuRemSys.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemSysSysInfo,
            this.mnuRemSysTasklist,
            this.mnuRemSysPcname,
            this.mnuRemSysIPNo,
            this.mnuRemSysSQL});
            this.mnuRemSys.Name = "mnuRemSys";
            this.mnuRemSys.Text = "System";
            // 
            // mnuRemSysSysInfo
            // 
            this.mnuRemSysSysInfo.Name = "mnuRemSysSysInfo";
            this.mnuRemSysSysInfo.Text = "System info";
            // 
            // mnuRemSysTasklist
            // 
            this.mnuRemSysTasklist.Name = "mnuRemSysTasklist";
            this.mnuRemSysTasklist.Text = "Task list";
            // 
            // mnuRemSysPcname
            // 
            this.mnuRemSysPcname.Name = "mnuRemSysPcname";
            this.mnuRemSysPcname.Text = "PC name";
            // 
            // mnuRemSysIPNo
            // 
            this.mnuRemSysIPNo.Name = "mnuRemSysIPNo";
            this.mnuRemSysIPNo.Text = "IP number";
            // 
            // mnuRemSysSQL
            // 
            this.mnuRemSysSQL.Name = "mnuRemSysSQL";
            this.mnuRemSysSQL.Text = "SQL Server";
            // 
            // mnuRemSrv
            // 
            this.mnuRemSrv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemSrvStartPca,
            this.mnuRemSrvStopPca,
            this.mnuRemSrvRestartPca,
            this.toolStripMenuItem1,
            this.startSQLServerToolStripMenuItem,
            this.stopSQLServerToolStripMenuItem,
            this.mnuRemSrvStartSqlA,
            this.mnuRemSrvStopSqlA,
            this.toolStripMenuItem2,
            this.mnuRemSrvStartIis,
            this.mnuRemSrvStopIis,
            this.toolStripMenuItem15,
            this.mnuRemSrvStartUVNC102,
            this.mnuRemSrvStopUVNC102,
            this.toolStripMenuItem25,
            this.mnuRemSrvStartUVNC108,
            this.mnuRemSrvStopUVNC108});
            this.mnuRemSrv.Name = "mnuRemSrv";
            this.mnuRemSrv.Text = "Services";
            // 
            // mnuRemSrvStartPca
            // 
            this.mnuRemSrvStartPca.Name = "mnuRemSrvStartPca";
            this.mnuRemSrvStartPca.Text = "Start pcAnywhere";
            // 
            // mnuRemSrvStopPca
            // 
            this.mnuRemSrvStopPca.Name = "mnuRemSrvStopPca";
            this.mnuRemSrvStopPca.Text = "Stop pcAnywhere";
            // 
            // mnuRemSrvRestartPca
            // 
            this.mnuRemSrvRestartPca.Name = "mnuRemSrvRestartPca";
            this.mnuRemSrvRestartPca.Text = "Restart pcAnywhere";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // startSQLServerToolStripMenuItem
            // 
            this.startSQLServerToolStripMenuItem.Name = "startSQLServerToolStripMenuItem";
            this.startSQLServerToolStripMenuItem.Text = "Start SQL Server";
            // 
            // stopSQLServerToolStripMenuItem
            // 
            this.stopSQLServerToolStripMenuItem.Name = "stopSQLServerToolStripMenuItem";
            this.stopSQLServerToolStripMenuItem.Text = "Stop SQL Server";
            // 
            // mnuRemSrvStartSqlA
            // 
            this.mnuRemSrvStartSqlA.Name = "mnuRemSrvStartSqlA";
            this.mnuRemSrvStartSqlA.Text = "Start SQL Agent";
            // 
            // mnuRemSrvStopSqlA
            // 
            this.mnuRemSrvStopSqlA.Name = "mnuRemSrvStopSqlA";
            this.mnuRemSrvStopSqlA.Text = "Stop SQL Agent";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // mnuRemSrvStartIis
            // 
            this.mnuRemSrvStartIis.Name = "mnuRemSrvStartIis";
            this.mnuRemSrvStartIis.Text = "Start IIS";
            // 
            // mnuRemSrvStopIis
            // 
            this.mnuRemSrvStopIis.Name = "mnuRemSrvStopIis";
            this.mnuRemSrvStopIis.Text = "Stop IIS";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            // 
            // mnuRemSrvStartUVNC102
            // 
            this.mnuRemSrvStartUVNC102.Name = "mnuRemSrvStartUVNC102";
            this.mnuRemSrvStartUVNC102.Text = "Start UltraVNC 1.0.2";
            // 
            // mnuRemSrvStopUVNC102
            // 
            this.mnuRemSrvStopUVNC102.Name = "mnuRemSrvStopUVNC102";
            this.mnuRemSrvStopUVNC102.Text = "Stop UltraVNC 1.0.2";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            // 
            // mnuRemSrvStartUVNC108
            // 
            this.mnuRemSrvStartUVNC108.Name = "mnuRemSrvStartUVNC108";
            this.mnuRemSrvStartUVNC108.Text = "Start UltraVNC 1.0.8";
            // 
            // mnuRemSrvStopUVNC108
            // 
            this.mnuRemSrvStopUVNC108.Name = "mnuRemSrvStopUVNC108";
            this.mnuRemSrvStopUVNC108.Text = "Stop UltraVNC 1.0.8";
            // 
            // mnuRemReg
            // 
            this.mnuRemReg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemRegRSD,
            this.mnuRemRegAppPaths,
            this.mnuRemRegMSSIface});
            this.mnuRemReg.Name = "mnuRemReg";
            this.mnuRemReg.Text = "Registry";
            // 
            // mnuRemRegRSD
            // 
            this.mnuRemRegRSD.Name = "mnuRemRegRSD";
            this.mnuRemRegRSD.Text = "RSD";
            // 
            // mnuRemRegAppPaths
            // 
            this.mnuRemRegAppPaths.Name = "mnuRemRegAppPaths";
            this.mnuRemRegAppPaths.Text = "App paths";
            // 
            // mnuRemRegMSSIface
            // 
            this.mnuRemRegMSSIface.Name = "mnuRemRegMSSIface";
            this.mnuRemRegMSSIface.Text = "MSS Interface...";
            this.mnuRemRegMSSIface.Click += new System.EventHandler(this.mnuRemRegMSSIface_Click);
            // 
            // mnuRemFldr
            // 
            this.mnuRemFldr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemFldrDirc,
            this.mnuRemFldrDir,
            this.mnuRemFldrWindir,
            this.mnuRemFldrSys32,
            this.mnuRemFldrTemp,
            this.mnuRemFldrOSCEXDC});
            this.mnuRemFldr.Name = "mnuRemFldr";
            this.mnuRemFldr.Text = "Folders";
            // 
            // mnuRemFldrDirc
            // 
            this.mnuRemFldrDirc.Name = "mnuRemFldrDirc";
            this.mnuRemFldrDirc.Text = "C:\\";
            // 
            // mnuRemFldrDir
            // 
            this.mnuRemFldrDir.Name = "mnuRemFldrDir";
            this.mnuRemFldrDir.Text = "Folder...";
            // 
            // mnuRemFldrWindir
            // 
            this.mnuRemFldrWindir.Name = "mnuRemFldrWindir";
            this.mnuRemFldrWindir.Text = "Windows";
            // 
            // mnuRemFldrSys32
            // 
            this.mnuRemFldrSys32.Name = "mnuRemFldrSys32";
            this.mnuRemFldrSys32.Text = "System32";
            // 
            // mnuRemFldrTemp
            // 
            this.mnuRemFldrTemp.Name = "mnuRemFldrTemp";
            this.mnuRemFldrTemp.Text = "Temp";
            // 
            // mnuRemFldrOSCEXDC
            // 
            this.mnuRemFldrOSCEXDC.Name = "mnuRemFldrOSCEXDC";
            this.mnuRemFldrOSCEXDC.Text = "OSC EXDC";
            // 
            // mnuRemUVNC
            // 
            this.mnuRemUVNC.Name = "mnuRemUVNC";
            this.mnuRemUVNC.Text = "UltraVNC";
            // 
            // mnuRemACASW
            // 
            this.mnuRemACASW.Name = "mnuRemACASW";
            this.mnuRemACASW.Text = "ACA software";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // mnuRemExplore
            // 
            this.mnuRemExplore.Name = "mnuRemExplore";
            this.mnuRemExplore.Text = "Explore";
            // 
            // mnuJobs
            // 
            this.mnuJobs.Name = "mnuJobs";
            this.mnuJobs.Text = "&Jobs";
            this.mnuJobs.Click += new System.EventHandler(this.mnuJobs_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolsShowStatements,
            this.toolStripMenuItem4,
            this.mnuToolsOptions,
            this.toolStripMenuItem19,
            this.mnuToolsResetDlgPos,
            this.toolStripMenuItem5,
            this.mnuToolsSuperuser,
            this.mnuToolsThirdlevel,
            this.mnuToolsDBAdmin,
            this.toolStripMenuItem6,
            this.mnuToolsPing,
            this.mnuToolsMaintPlan,
            this.mnuToolsSQLMemory,
            this.cleanupOptimizeToolStripMenuItem});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "&Tools";
            // 
            // mnuToolsShowStatements
            // 
            this.mnuToolsShowStatements.Name = "mnuToolsShowStatements";
            this.mnuToolsShowStatements.Text = "Show statements";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // mnuToolsOptions
            // 
            this.mnuToolsOptions.Name = "mnuToolsOptions";
            this.mnuToolsOptions.Text = "&Options...";
            this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            // 
            // mnuToolsResetDlgPos
            // 
            this.mnuToolsResetDlgPos.Name = "mnuToolsResetDlgPos";
            this.mnuToolsResetDlgPos.Text = "&Reset dialog positions";
            this.mnuToolsResetDlgPos.Click += new System.EventHandler(this.mnuToolsResetDlgPos_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // mnuToolsSuperuser
            // 
            this.mnuToolsSuperuser.Name = "mnuToolsSuperuser";
            this.mnuToolsSuperuser.Text = "Superuser";
            // 
            // mnuToolsThirdlevel
            // 
            this.mnuToolsThirdlevel.Name = "mnuToolsThirdlevel";
            this.mnuToolsThirdlevel.Text = "Third level";
            // 
            // mnuToolsDBAdmin
            // 
            this.mnuToolsDBAdmin.Name = "mnuToolsDBAdmin";
            this.mnuToolsDBAdmin.Text = "DB admin";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // mnuToolsPing
            // 
            this.mnuToolsPing.Name = "mnuToolsPing";
            this.mnuToolsPing.Text = "Ping";
            // 
            // mnuToolsMaintPlan
            // 
            this.mnuToolsMaintPlan.Name = "mnuToolsMaintPlan";
            this.mnuToolsMaintPlan.Text = "Maintenance plans";
            // 
            // mnuToolsSQLMemory
            // 
            this.mnuToolsSQLMemory.Name = "mnuToolsSQLMemory";
            this.mnuToolsSQLMemory.Text = "SQL memory";
            // 
            // cleanupOptimizeToolStripMenuItem
            // 
            this.cleanupOptimizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clmnuToolsCleanUpRemoveObsoleteStuffTool,
            this.clmnuToolsCleanupModel,
            this.clmnuToolsSetSQL2008DBRecoveryModel,
            this.clmnuToolsQuickOptimize});
            this.cleanupOptimizeToolStripMenuItem.Name = "cleanupOptimizeToolStripMenuItem";
            this.cleanupOptimizeToolStripMenuItem.Text = "Cleanup/Optimize";
            // 
            // clmnuToolsCleanUpRemoveObsoleteStuffTool
            // 
            this.clmnuToolsCleanUpRemoveObsoleteStuffTool.Name = "clmnuToolsCleanUpRemoveObsoleteStuffTool";
            this.clmnuToolsCleanUpRemoveObsoleteStuffTool.Text = "Remove obsolete stuff";
            // 
            // clmnuToolsCleanupModel
            // 
            this.clmnuToolsCleanupModel.Name = "clmnuToolsCleanupModel";
            this.clmnuToolsCleanupModel.Text = "Clean up model";
            // 
            // clmnuToolsSetSQL2008DBRecoveryModel
            // 
            this.clmnuToolsSetSQL2008DBRecoveryModel.Name = "clmnuToolsSetSQL2008DBRecoveryModel";
            this.clmnuToolsSetSQL2008DBRecoveryModel.Text = "Set SQL 2008 recovery model";
            // 
            // clmnuToolsQuickOptimize
            // 
            this.clmnuToolsQuickOptimize.Name = "clmnuToolsQuickOptimize";
            this.clmnuToolsQuickOptimize.Text = "Quick optimize";
            // 
            // mnu3rdLine
            // 
            this.mnu3rdLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu3rdLevelSqlscript,
            this.mnu3rdLevelQueryanalyzer,
            this.mnu3rdLevelRunSQLStatementToolStripMenuItem,
            this.mnu3rdLevelKillDC,
            this.mnu3rdLevelDoInitialLoad});
            this.mnu3rdLine.Name = "mnu3rdLine";
            this.mnu3rdLine.Text = "3rd Li&ne";
            // 
            // mnu3rdLevelSqlscript
            // 
            this.mnu3rdLevelSqlscript.Name = "mnu3rdLevelSqlscript";
            this.mnu3rdLevelSqlscript.Text = "SQL script...";
            // 
            // mnu3rdLevelQueryanalyzer
            // 
            this.mnu3rdLevelQueryanalyzer.Name = "mnu3rdLevelQueryanalyzer";
            this.mnu3rdLevelQueryanalyzer.Text = "Query analyzer";
            // 
            // mnu3rdLevelRunSQLStatementToolStripMenuItem
            // 
            this.mnu3rdLevelRunSQLStatementToolStripMenuItem.Name = "mnu3rdLevelRunSQLStatementToolStripMenuItem";
            this.mnu3rdLevelRunSQLStatementToolStripMenuItem.Text = "Run SQL statement...";
            // 
            // mnu3rdLevelKillDC
            // 
            this.mnu3rdLevelKillDC.Name = "mnu3rdLevelKillDC";
            this.mnu3rdLevelKillDC.Text = "Kill DataCom";
            // 
            // mnu3rdLevelDoInitialLoad
            // 
            this.mnu3rdLevelDoInitialLoad.Name = "mnu3rdLevelDoInitialLoad";
            this.mnu3rdLevelDoInitialLoad.Text = "DoInitialLoad";
            // 
            // mnuHlp
            // 
            this.mnuHlp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHlpRelNotes,
            this.mnuHlpWish,
            this.toolStripSeparator1,
            this.mnuHlpAbout});
            this.mnuHlp.Name = "mnuHlp";
            this.mnuHlp.Text = "&Help";
            // 
            // mnuHlpRelNotes
            // 
            this.mnuHlpRelNotes.Name = "mnuHlpRelNotes";
            this.mnuHlpRelNotes.Text = "&Release notes";
            // 
            // mnuHlpWish
            // 
            this.mnuHlpWish.Name = "mnuHlpWish";
            this.mnuHlpWish.Text = "&Wish list";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuHlpAbout
            // 
            this.mnuHlpAbout.Name = "mnuHlpAbout";
            this.mnuHlpAbout.Text = "&About...";
            // 
            // conmenuGridRefresh
            // 
            this.conmenuGridRefresh.Name = "conmenuGridRefresh";
            this.conmenuGridRefresh.Text = "&Refresh";
            this.conmenuGridRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // conmenuGridAutoRefresh
            // 
            this.conmenuGridAutoRefresh.CheckOnClick = true;
            this.conmenuGridAutoRefresh.Name = "conmenuGridAutoRefresh";
            this.conmenuGridAutoRefresh.Text = "&Auto refresh";
            this.conmenuGridAutoRefresh.Click += new System.EventHandler(this.conmenuGridAutoRefresh_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            // 
            // conmenuFind
            // 
            this.conmenuFind.Name = "conmenuFind";
            this.conmenuFind.Text = "&Filter...";
            this.conmenuFind.Click += new System.EventHandler(this.mnuEditFilter_Click);
            // 
            // conmenuClearFind
            // 
            this.conmenuClearFind.Name = "conmenuClearFind";
            this.conmenuClearFind.Text = "&Clear filter";
            this.conmenuClearFind.Click += new System.EventHandler(this.mnuEditClearFilter_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            // 
            // conmenuSaveAs
            // 
            this.conmenuSaveAs.Name = "conmenuSaveAs";
            this.conmenuSaveAs.Text = "Save &as...";
            this.conmenuSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // conmenuPrint
            // 
            this.conmenuPrint.Name = "conmenuPrint";
            this.conmenuPrint.Text = "&Print...";
            this.conmenuPrint.Click += new System.EventHandler(this.conmenuPrint_Click);
            // 
            // conmenuPrintPreview
            // 
            this.conmenuPrintPreview.Name = "conmenuPrintPreview";
            this.conmenuPrintPreview.Text = "Print pre&view...";
            this.conmenuPrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
            // 
            // conmenuPageSetup
            // 
            this.conmenuPageSetup.Name = "conmenuPageSetup";
            this.conmenuPageSetup.Text = "Page set&up...";
            this.conmenuPageSetup.Click += new System.EventHandler(this.mnuFilePageSetup_Click);
            // 
            // lblOesiVersion
            // 
            this.lblOesiVersion.ToolTipText = "The OESI version of the selected database";
            this.lblOesiVersion.Name = "lblOesiVersion";
            this.lblOesiVersion.Text = "<Oesi Version>";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // lblRemRegVersion
            // 
            this.lblRemRegVersion.ToolTipText = "The installed version";
            this.lblRemRegVersion.Name = "lblRemRegVersion";
            this.lblRemRegVersion.Text = "<Installed Version>";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // lblRemLastUpdated
            // 
            this.lblRemLastUpdated.ToolTipText = "Last updated";
            this.lblRemLastUpdated.Name = "lblRemLastUpdated";
            this.lblRemLastUpdated.Text = "<Last Updated>";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // lblRemDcViaHd
            // 
            this.lblRemDcViaHd.ToolTipText = "The external system";
            this.lblRemDcViaHd.Name = "lblRemDcViaHd";
            this.lblRemDcViaHd.Text = "<XSystem>";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAutoRefresh
            // 
            this.btnAutoRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAutoRefresh.CheckOnClick = true;
            this.btnAutoRefresh.Name = "btnAutoRefresh";
            this.btnAutoRefresh.Text = "Auto refresh";
            this.btnAutoRefresh.Click += new System.EventHandler(this.btnAutoRefresh_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // btnFind
            // 
            this.btnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFind.Name = "btnFind";
            this.btnFind.Text = "Filter";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Text = "Clear filter";
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Current filter: none";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.btnGrdNext);
            this.Controls.Add(this.btnGrdPrev);
            this.Controls.Add(this.grdOutput);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.grpbxDatabase);
            this.Controls.Add(this.grpbxWin);
            this.Controls.Add(this.grpbxSql);
            this.Controls.Add(this.statStrip);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "frmMain";
            this.Text = "Garranix DB Tool";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.grpbxSql.ResumeLayout(false);
            this.grpbxSql.PerformLayout();
            this.grpbxWin.ResumeLayout(false);
            this.grpbxWin.PerformLayout();
            this.grpbxDatabase.ResumeLayout(false);
            this.grpbxDatabase.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSqlConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgWinConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).EndInit();
            this.conmenuGrid.ResumeLayout(false);
            this.statStrip.ResumeLayout(false);
            this.statStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
