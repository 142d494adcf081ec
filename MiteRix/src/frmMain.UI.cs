/*
 * Keeps the main window in step with its connection state and carries out the actions behind its
 * buttons, menus and timers. The connect, disconnect and database-change handlers set the SQL and
 * Windows flags held in MELMEVIOGlobal and then call CheckUI. CheckUI recomputes which controls
 * are enabled or visible from those flags, the selected database, the version label and the user
 * level. Results in grdOutput can be filtered through a DataView row filter, refreshed on demand
 * or by a countdown timer, saved as comma-separated text or printed. Server names are kept in an
 * RSDDBTRegSection between runs, and install details are read from a remote machine's registry
 * while the Windows connection is up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Data.OleDb;
using Garranix.Tools.Network;

#pragma warning disable 618

namespace Garranix.Tools.MiteRix
{
    public partial class frmMain : MELMEVIOForm
    {
        /// <summary>
        /// Recomputes the enabled, visible and checked state of the connection controls, labels,
        /// toolbar buttons and menus. It works from the global connection flags, the SuperUser and
        /// ThirdLine levels, the selected database, the text of lblOesiVersion and the SQL Server
        /// version flags. Apart from normalising _FilterText and resetting the grid counters it
        /// keeps no state, so repeated calls give the same result.
        /// </summary>
        private void CheckUI()
        {
            // Each database flag is true only while SQL is connected and the selected database
            // name equals one fixed name, ignoring case. At most one of the four can be true, and
            // all are false when disconnected.
            bool OST = MELMEVIOGlobal.SQLConnected && "OSTDB".Equals(SelectedDatabase, StringComparison.OrdinalIgnoreCase);
            bool OSC = MELMEVIOGlobal.SQLConnected && "OSCDB".Equals(SelectedDatabase, StringComparison.OrdinalIgnoreCase);
            bool WST = MELMEVIOGlobal.SQLConnected && "WINWA".Equals(SelectedDatabase, StringComparison.OrdinalIgnoreCase);
            bool SLX = MELMEVIOGlobal.SQLConnected && "STORELOGIX".Equals(SelectedDatabase, StringComparison.OrdinalIgnoreCase);
            // DBA is simply the ThirdLine level and gates the third-line menus below.
            bool DBA = MELMEVIOGlobal.ThirdLine;

            // A membership test on the version label. The set includes 2004E, which is also the
            // only label that makes oesi2004 true, so 2004E counts as both.
            bool oesi2002 = lblOesiVersion.Text.Equals("2002b", StringComparison.OrdinalIgnoreCase) || lblOesiVersion.Text.Equals("2002b+", StringComparison.OrdinalIgnoreCase)
                || lblOesiVersion.Text.Equals("2003C", StringComparison.OrdinalIgnoreCase) || lblOesiVersion.Text.Equals("2003D", StringComparison.OrdinalIgnoreCase) || lblOesiVersion.Text.Equals("2003D+", StringComparison.OrdinalIgnoreCase) || lblOesiVersion.Text.Equals("2004E", StringComparison.OrdinalIgnoreCase);
            bool oesi2004 = lblOesiVersion.Text.Equals("2004E", StringComparison.OrdinalIgnoreCase);
            bool oesiExml = lblOesiVersion.Text.Equals("EXML", StringComparison.OrdinalIgnoreCase) || lblOesiVersion.Text.Equals("EXMLSG", StringComparison.OrdinalIgnoreCase);

            // The single-letter labels F and G are compared exactly, ignoring case, and only they
            // enable the XML-to-MSS import item below.
            bool oesiFirework = lblOesiVersion.Text.Equals("F", StringComparison.OrdinalIgnoreCase);
            bool oesiGothenburg = lblOesiVersion.Text.Equals("G", StringComparison.OrdinalIgnoreCase);

            // Of these, the 2000, 2008 and 2008 R2 flags gate version-specific tools further down.
            bool vSql2000 = ConnInfo.IsSql2000;
            bool vSql2005 = ConnInfo.IsSql2005;
            bool vSql2008 = ConnInfo.IsSql2008;
            bool vSql2008R2 = ConnInfo.IsSql2008R2;

            IndicateInstance();

            // The server box, credentials and Connect button are enabled only while disconnected,
            // so they cannot change under an open session. Disconnect and the database list follow
            // the reverse rule.
            btnSqlConnect.Enabled = (!MELMEVIOGlobal.SQLConnected);
            cbxIP.Enabled = (!MELMEVIOGlobal.SQLConnected);
            edtSqlUser.Enabled = (!MELMEVIOGlobal.SQLConnected);
            edtSqlPwd.Enabled = (!MELMEVIOGlobal.SQLConnected);
            btnSqlDisconnect.Enabled = (MELMEVIOGlobal.SQLConnected);
            cbxDatabase.Enabled = (MELMEVIOGlobal.SQLConnected);

            // Same pattern for the Windows connection, which is tracked independently of SQL.
            btnWinConnect.Enabled = (!MELMEVIOGlobal.WinConnected);
            edtWinUser.Enabled = (!MELMEVIOGlobal.WinConnected);
            edtWinPwd.Enabled = (!MELMEVIOGlobal.WinConnected);
            btnWinDisconnect.Enabled = (MELMEVIOGlobal.WinConnected);

            imgSqlConnected.Visible = (MELMEVIOGlobal.SQLConnected);
            imgWinConnected.Visible = (MELMEVIOGlobal.WinConnected);

            // Refreshing needs both a connection and at least one result table. The auto-refresh
            // button and the two grid context menu items copy this value rather than recompute it.
            btnRefresh.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            btnAutoRefresh.Enabled = btnRefresh.Enabled;

            lblOesiVersion.Enabled = MELMEVIOGlobal.SQLConnected;
            // While disconnected the version label is dimmed and shows a placeholder in angle
            // brackets.
            if (!MELMEVIOGlobal.SQLConnected)
            {
                lblOesiVersion.Text = "<Oesi Version>";
            };

            // The installed-version and last-updated values come from the remote registry, so the
            // labels need Windows as well as SQL. They fall back to placeholders whenever Windows
            // is disconnected, whatever the SQL state.
            lblRemRegVersion.Enabled = MELMEVIOGlobal.SQLConnected && MELMEVIOGlobal.WinConnected;
            if (!MELMEVIOGlobal.WinConnected)
            {
                lblRemRegVersion.Text = "<Installed Version>";
            };

            lblRemLastUpdated.Enabled = MELMEVIOGlobal.SQLConnected && MELMEVIOGlobal.WinConnected;
            if (!MELMEVIOGlobal.WinConnected)
            {
                lblRemLastUpdated.Text = "<Last Updated>";
            };

            // The XSystem label depends only on the SQL connection.
            lblRemDcViaHd.Enabled = MELMEVIOGlobal.SQLConnected;
            if (!MELMEVIOGlobal.SQLConnected)
            {
                lblRemDcViaHd.Text = "<XSystem>";
            };

            // An empty filter is replaced by the _S_EMPTYFILTER placeholder so the filter label is
            // never blank. The clear-filter checks below treat both the placeholder and the empty
            // string as no filter.
            if (_FilterText.Equals(String.Empty))
            {
                _FilterText = _S_EMPTYFILTER;
            };
            lblFilter.Text = _FilterText;

            // Grid is not filled, init values !!!!
            if (grdOutput.DataSource == null)
            {
                // With no data source bound, both counters are forced to 0. This hides the
                // previous/next buttons and disables every control below that needs NoOfGridTables
                // > 0.
                MELMEVIOGlobal.CurrentGridTableIndex = 0;
                MELMEVIOGlobal.NoOfGridTables = 0;
            };
            // The previous/next buttons appear only when a query returned two or more tables, and
            // each is enabled only if a table lies in its direction. Example: with 3 tables, index
            // 0 gives Next on and Prev off, index 1 both on, and index 2 Next off and Prev on.
            if (MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 1))
            {
                btnGrdPrev.Visible = true;
                btnGrdNext.Visible = true;
                if (MELMEVIOGlobal.CurrentGridTableIndex < (MELMEVIOGlobal.NoOfGridTables - 1))
                {
                    btnGrdNext.Enabled = true;
                }
                else
                {
                    btnGrdNext.Enabled = false;
                };
                if (MELMEVIOGlobal.CurrentGridTableIndex > 0)
                {
                    btnGrdPrev.Enabled = true;
                }
                else
                {
                    btnGrdPrev.Enabled = false;
                };
            }
            else
            {
                btnGrdPrev.Visible=false;
                btnGrdNext.Visible=false;
            };

            // Menu items
            mnuFileSaveAs.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            // Save, print and filter entries follow the same rule as Refresh: SQL connected and at
            // least one table loaded.
            mnuFilePrintPreview.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            mnuFilePrint.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);

            mnuEditFilter.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            // Clearing the filter is offered whenever a real filter is set, whatever the
            // connection state.
            mnuEditClearFilter.Enabled = !_FilterText.Equals(_S_EMPTYFILTER) && !_FilterText.Equals(String.Empty);

            // Each database's top menu is enabled only for that database. Inside it, items are
            // switched by the version label or by SuperUser, and the SuperUser separators are
            // hidden along with their items.
            mnuOST.Enabled = OST;
            mnuOSDataPluAll.Enabled = !oesi2002;
            mnuOSDataPluAll.Visible = !oesi2002;
            mnuOSTSepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSOSConfig.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSOSConfig.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSChangeIPSC.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSChangeIPSC.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSChangeMachinename.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSChangeMachinename.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSGenMerchAncestor.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSGenMerchAncestor.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSDCSepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSDCEnableDCJob.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSDCEnableDCJob.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSDCDisableDCJob.Enabled = MELMEVIOGlobal.SuperUser;
            mnuOSDCDisableDCJob.Visible = MELMEVIOGlobal.SuperUser;
            mnuOSC.Enabled = OSC;
            // Enabled for 2004E and for any label outside the 2002b–2004E set, the placeholder
            // included. Disabled for 2002b, 2002b+, 2003C, 2003D and 2003D+.
            mnuSCSalesDCCheck.Enabled = !oesi2002 || oesi2004;
            // Resending exports needs SuperUser and a label inside the set, 2004E included. The
            // two trace items below need only the set membership.
            mnuSCSalesResendExp.Enabled = MELMEVIOGlobal.SuperUser && oesi2002;
            mnuSCTrace.Enabled = oesi2002;
            mnuSCTraceHersteld.Enabled = oesi2002;
            mnuSCSepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuSCDataPluInfoAll.Enabled = !oesi2002;
            mnuSCDataLoyaltyCampaigns.Visible = !oesi2002 || oesi2004;
            mnuSCDataBrokenDiscMenu.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCDataBrokenDiscMenu.Visible = MELMEVIOGlobal.SuperUser;

            mnuSCDataGroups.Enabled = !oesi2002;
            mnuSCDataGroups.Visible = !oesi2002;

            mnuSCDataTouchSku.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCDataTouchSku.Visible = MELMEVIOGlobal.SuperUser;

            mnuSCDataControleComponenten.Enabled = !oesi2002;
            mnuSCDataControleComponenten.Visible = !oesi2002;

            // Shown and enabled only for the F and G labels.
            mnuSCIEXml2Mss.Visible = oesiFirework || oesiGothenburg;
            mnuSCIEXml2Mss.Enabled = oesiFirework || oesiGothenburg;
            mnuSCIESepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuSCIELockImp.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCIELockImp.Visible = MELMEVIOGlobal.SuperUser;
            mnuSCIEUnlockImp.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCIEUnlockImp.Visible = MELMEVIOGlobal.SuperUser;
            mnuSCIEDisableImportCmdFile.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCIEDisableImportCmdFile.Visible = MELMEVIOGlobal.SuperUser;
            mnuSCIEEnableImportCmdFile.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCIEEnableImportCmdFile.Visible = MELMEVIOGlobal.SuperUser;
            // For non-third-line users these three items are only hidden; this method leaves their
            // Enabled state unchanged.
            mnuSCIESep3rd.Visible = MELMEVIOGlobal.ThirdLine;
            mnuSCIEDisableAutoExport.Visible = MELMEVIOGlobal.ThirdLine;
            mnuSCIEEnableAutoExport.Visible = MELMEVIOGlobal.ThirdLine;
            // Requires a SQL Server 2008 or 2008 R2 connection.
            mnuSCWcfServiceQueryTest.Enabled = vSql2008 || vSql2008R2;

            // These items need SuperUser and a label outside the 2002b–2004E set. Unlike the
            // loyalty and sales-check items above, 2004E is excluded here.
            mnuSCAdmPwd.Enabled = !oesi2002 && MELMEVIOGlobal.SuperUser;
            mnuSCAdmPwd.Visible = !oesi2002 && MELMEVIOGlobal.SuperUser;
            mnuSCSlxModules.Enabled = !oesi2002 && MELMEVIOGlobal.SuperUser;
            mnuSCSlxModules.Visible = !oesi2002 && MELMEVIOGlobal.SuperUser;
            mnuSCAdmPwdGet.Enabled = MELMEVIOGlobal.SuperUser;
            mnuSCAdmPwdGet.Visible = MELMEVIOGlobal.SuperUser;

            // The wait-time items need the third-line level and a label outside the set.
            mnuSCSepTL.Visible = !oesi2002 && DBA;
            mnuSCex2OscWaitKort.Enabled = !oesi2002 && DBA;
            mnuSCex2OscWaitKort.Visible = !oesi2002 && DBA;
            mnuSCex2OscWait5Min.Enabled = !oesi2002 && DBA;
            mnuSCex2OscWait5Min.Visible = !oesi2002 && DBA;

            mnuWST.Enabled = WST;
            mnuWSTDataSepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuWstDataEDICreds.Enabled = MELMEVIOGlobal.SuperUser;
            mnuWstDataEDICreds.Visible = MELMEVIOGlobal.SuperUser;

            // Here the module and option items follow ThirdLine rather than SuperUser. The session
            // reset, scan-session delete and config items are hidden for non-SuperUsers but not
            // disabled.
            mnuSLX.Enabled = SLX;
            mnuSlxModules.Enabled = MELMEVIOGlobal.ThirdLine;
            mnuSlxOptions.Enabled = MELMEVIOGlobal.ThirdLine;
            mnuOSTSepSU.Visible = MELMEVIOGlobal.SuperUser;
            mnuSlxResetHandTermSes.Visible = MELMEVIOGlobal.SuperUser;
            mnuSlxDeleteScan2BoSession.Visible = MELMEVIOGlobal.SuperUser;
            mnuSlxSlxConfig.Visible = MELMEVIOGlobal.SuperUser;

            mnuJobs.Enabled = MELMEVIOGlobal.SQLConnected;

            // This shared menu is on for three of the four databases and off for the fourth.
            mnuOesi.Enabled = OST || OSC || SLX;
            mnuOesiLogImportExternalData.Enabled = !oesi2002;
            mnuOesiLogImportExternalData.Visible = !oesi2002;
            mnuOesiStoreDCRowVersion.Enabled = OSC;

            mnuRem.Enabled = MELMEVIOGlobal.SQLConnected;
            mnuRemExplore.Enabled = MELMEVIOGlobal.WinConnected;
            mnuRemReg.Enabled = MELMEVIOGlobal.WinConnected;
            // These two registry items are disabled in every state.
            mnuRemRegRSD.Enabled = false;
            mnuRemRegAppPaths.Enabled = false;
            // Needs both the Windows connection and the OSC flag; the folder item below needs only
            // the database flag.
            mnuRemRegMSSIface.Enabled = MELMEVIOGlobal.WinConnected && OSC;
            mnuRemFldrOSCEXDC.Enabled = OSC;

            // Below the third-line level the whole menu is hidden, though its items' visibility is
            // still set from their own conditions.
            mnu3rdLine.Visible = DBA;

            mnu3rdLevelKillDC.Visible = OST && DBA;
            mnu3rdLevelDoInitialLoad.Visible = OST || SLX;
            mnu3rdLevelRunSQLStatementToolStripMenuItem.Visible = MELMEVIOGlobal.SQLConnected;
            mnu3rdLevelQueryanalyzer.Enabled = MELMEVIOGlobal.SQLConnected && MELMEVIOGlobal.ThirdLine;

            mnuToolsShowStatements.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            mnuToolsPing.Enabled = MELMEVIOGlobal.SQLConnected;
            mnuToolsMaintPlan.Enabled = MELMEVIOGlobal.SQLConnected && vSql2000;  // dbo view voor sql2000 not in sql2005
            mnuToolsSQLMemory.Enabled = MELMEVIOGlobal.SQLConnected && vSql2000; // dbo view voor sql2000 not in sql2005
            cleanupOptimizeToolStripMenuItem.Enabled = MELMEVIOGlobal.SQLConnected;
            clmnuToolsCleanUpRemoveObsoleteStuffTool.Enabled = MELMEVIOGlobal.SQLConnected;
            clmnuToolsCleanupModel.Visible = MELMEVIOGlobal.SQLConnected;
            // Changing the recovery model is limited to 2008 and 2008 R2 servers.
            clmnuToolsSetSQL2008DBRecoveryModel.Enabled = MELMEVIOGlobal.SQLConnected && (vSql2008 || vSql2008R2);

            // The Tools menu check marks mirror the current user-level flags.
            mnuToolsSuperuser.Checked = MELMEVIOGlobal.SuperUser;
            mnuToolsThirdlevel.Checked = MELMEVIOGlobal.ThirdLine;

            // The grid context menu items mirror their toolbar and main-menu counterparts.
            conmenuFind.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            conmenuClearFind.Enabled = !_FilterText.Equals(_S_EMPTYFILTER) && !_FilterText.Equals(String.Empty);
            conmenuSaveAs.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            conmenuGridRefresh.Enabled = btnRefresh.Enabled;
            conmenuGridAutoRefresh.Enabled = btnRefresh.Enabled;
            conmenuPrintPreview.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            conmenuPrint.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);

            btnSave.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            btnPrint.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            btnFind.Enabled = MELMEVIOGlobal.SQLConnected && (MELMEVIOGlobal.NoOfGridTables > 0);
            btnClearFilter.Enabled = !_FilterText.Equals(_S_EMPTYFILTER) && !_FilterText.Equals(String.Empty);

            // Processes pending window messages so the new states are painted before control
            // returns to the caller.
            Application.DoEvents();
        }

        #region ShowWin32Error

        /// <summary>
        /// Shows the exception message in a plain message box under a Win32 Error line; the native
        /// error code is not included.
        /// </summary>
        private void ShowWin32Error(Win32Exception w)
        {
            StringBuilder stbMess = new StringBuilder();
            stbMess.Append("Win32 Error\n");
            stbMess.Append(String.Format("Message : {0}", w.Message));
            System.Windows.Forms.MessageBox.Show(stbMess.ToString());
        }
        #endregion
        #region OSBeforeXP
        /// <summary>
        /// Returns true for Windows versions older than XP: any major version below 5, or exactly
        /// 5.0. Example: 5.0 returns true, while 5.1 (XP) and any 6.x return false.
        /// </summary>
        private bool OSBeforeXP()
        {
            bool bResult = true;
            OperatingSystem osInfo = System.Environment.OSVersion;

            if ((osInfo.Version.Major == 5) && (osInfo.Version.Minor > 0))
            {
                bResult = false;
            };
            if (osInfo.Version.Major > 5)
            {
                bResult = false;
            };

            return bResult;
        }
        #endregion

        #region GetRemRegLabels
        /// <summary>
        /// Reads the installed version and update details for the product matching the selected
        /// database from the remote machine's registry into lblRemRegVersion and lblRemLastUpdated.
        /// Unless the Windows connection is up it does nothing and returns false. The Wow6432Node
        /// branch, used for 32-bit software on 64-bit Windows, is tried first; otherwise the path
        /// is taken under plain Software. It returns true whenever no exception is thrown, even
        /// when no matching key is found and the labels stay unchanged. Any exception is shown in a
        /// message box and gives false.
        /// </summary>
        private bool GetRemRegLabels(string machineName, string database)
        {
            bool result = false;

            if (MELMEVIOGlobal.WinConnected)
            {
                // Stays empty when the database matches none of the three products, or when the
                // Wow6432Node branch exists but SQL is not connected.
                string szKey = "";
                try
                {
                    // Check if the registry key exists at the remote PC.
                    RegistryKey lmKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName);
                    if (lmKey != null)
                    {
                        // Opened only to test whether the branch exists, and closed right after
                        // the path is chosen.
                        RegistryKey w6432Key = lmKey.OpenSubKey(@"Software\Wow6432Node\LORROLIO", false);
                        if (w6432Key != null)
                        {
                            if (MELMEVIOGlobal.SQLConnected)
                            {
                                if (database.ToUpper().Equals("OSCDB"))
                                {
                                    szKey = @"Software\Wow6432Node\LORROLIO\InstallInfo\StoreCenter";
                                };
                                if (database.ToUpper().Equals("OSTDB"))
                                {
                                    szKey = @"Software\Wow6432Node\LORROLIO\InstallInfo\OpenStore";
                                };
                                if (database.ToUpper().Equals("STORELOGIX"))
                                {
                                    szKey = @"Software\Wow6432Node\LORROLIO\InstallInfo\StoreLogix";
                                };
                            };

                            w6432Key.Close();
                        }
                        else
                        {
                            if (database.ToUpper().Equals("OSCDB"))
                            {
                                szKey = @"Software\LORROLIO\InstallInfo\StoreCenter";
                            };
                            if (database.ToUpper().Equals("OSTDB"))
                            {
                                szKey = @"Software\LORROLIO\InstallInfo\OpenStore";
                            };
                            if (database.ToUpper().Equals("STORELOGIX"))
                            {
                                szKey = @"Software\LORROLIO\InstallInfo\StoreLogix";
                            };
                        };

                        RegistryKey lorrolioKey = lmKey.OpenSubKey(szKey, false);
                        if (lorrolioKey != null)
                        {

                            // lorrolioKey is read only, so read only !!
                            bool bGothenburg = lblOesiVersion.Text.Equals("G", StringComparison.OrdinalIgnoreCase);
                            Object objVersion = lorrolioKey.GetValue("Version", "<Key not found>");
                            lblRemRegVersion.Text = objVersion.ToString();
                            if (!bGothenburg)
                            {
                                objVersion = lorrolioKey.GetValue("Update", "<Key not found>");
                                lblRemLastUpdated.Text = objVersion.ToString();
                            }
                            else
                            {
                                objVersion = lorrolioKey.GetValue("InstallDate", "<Key not found>");
                                String sInstallDate = "InstallDate = " + objVersion.ToString();
                                objVersion = lorrolioKey.GetValue("Update", "<Key not found>");
                                sInstallDate += "   UpdateDate = " + objVersion.ToString();

                                lblRemLastUpdated.Text = sInstallDate;
                            }
                            lorrolioKey.Close();
                        };
                        lmKey.Close();
                    };
                    // Reached even when the remote base key or the product key was null.
                    result = true;
                }
                catch (IOException e)
                {
                    MessageBox.Show(e.Message, "Registry access failed");
                }
                catch (System.Security.SecurityException e)
                {
                    MessageBox.Show(e.Message, "Registry access failed");
                }
                catch (UnauthorizedAccessException e)
                {
                    MessageBox.Show(e.Message, "Registry access failed");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Registry access failed");
                };
            };

            return result;
        }
        #endregion
        #region DisableAutoRefresh
        /// <summary>
        /// Unchecks the auto-refresh button and runs its click handler, which stops the countdown
        /// timer and clears the status text. Setting Checked alone does not raise Click, so the
        /// explicit call is needed.
        /// </summary>
        private void DisableAutoRefresh()
        {
            btnAutoRefresh.Checked = false;
            btnAutoRefresh_Click(this, new EventArgs());
        }
        #endregion
        #region UpdateIpList
        /// <summary>
        /// Adds the current server instance name to the server list if it is not already there.
        /// IndexOf uses exact string equality, so a name that differs only in letter case is added
        /// as a new entry.
        /// </summary>
        private void UpdateIpList()
        {
            // Add new server name
            string ip = ConnInfo.ServerInstanceName;
            int i = cbxIP.Items.IndexOf(ip);
            if (i < 0)
            {
                cbxIP.Items.Add(ip);
            };
        }
        #endregion
        #region SaveIPs
        /// <summary>
        /// Writes each server entry as a value named by its index (0, 1, 2 and so on), then the
        /// total as Count. Example: two entries give values 0 and 1 and Count = 2. Values left from
        /// an earlier, longer list are not removed, but ReadIPs stops at Count and never loads
        /// them.
        /// </summary>
        private void SaveIPs()
        {
            RSDDBTRegSection regSection = new RSDDBTRegSection("MiteRix", "MRIP");
            for (int i = 0; i < cbxIP.Items.Count; i++)
            {
                regSection.SetValue(i.ToString(), cbxIP.Items[i].ToString());
            };
            regSection.SetValue("Count", cbxIP.Items.Count);
        }
        #endregion
        #region ReadIPs
        /// <summary>
        /// Restores the list saved by SaveIPs: it reads Count, then values 0 to Count - 1 in order,
        /// and appends them to any items already in the box. If Count comes back null,
        /// Convert.ToInt32 gives 0 and nothing is added.
        /// </summary>
        private void ReadIPs()
        {
            int count;
            RSDDBTRegSection regSection = new RSDDBTRegSection("MiteRix", "MRIP");

            count = Convert.ToInt32(regSection.GetValue("Count"));
            for (int i = 0; i < count; i++)
            {
                cbxIP.Items.Add(regSection.GetValue(i.ToString()));
            };
        }
        #endregion

        #region Some Print procedures
        #region SetupThePrinting
        /// <summary>
        /// Passing an empty message selects the path where the user is asked for a title.
        /// </summary>
        private bool SetupThePrinting()
        {
            return SetupThePrinting("");
        }

        /// <summary>
        /// With an empty message the user is asked for a title, which is prefilled with "PC -
        /// database - ", and printing proceeds only on OK. With a non-empty message the title is
        /// "PC - database - " plus the message, and printing proceeds without asking.
        /// </summary>
        private bool SetupThePrinting(string sMessage)
        {
            bool result = false;
            // Default title: the machine name and the database, each followed by a dash separator.
            string specs = GetPCName() + " - " + cbxDatabase.Text + " - ";
            if (sMessage == string.Empty)
            {
                frmInput frmSpec = new frmInput("Report Title",
                                                                      "Enter a title for the report",
                                                                      "Title",
                                                                      specs);
                // Only OK sets result. Cancel or closing the dialog returns false and creates no
                // new printer object.
                frmSpec.ShowDialog(this);
                if (frmSpec.DialogResult == DialogResult.OK)
                {
                    specs = frmSpec.Input;
                    result = true;
                };
                frmSpec.Dispose();
            }
            else
            {
                specs += sMessage;
                result = true;
            };
            if (result)
            {
                //Datagridview
                pdGrid.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
                // A new DataGridViewPrinter is built for every job from the current grid and the
                // chosen title, and pd_PrintPage draws pages from it, so this setup must run
                // before printing starts. The margins set just above are in hundredths of an inch,
                // so 40 is 0.4 inch on each side.
                dgvPrinter = new DataGridViewPrinter(grdOutput, pdGrid,
                                                     false, true, specs, new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);

            };
            return result;
        }
        #endregion

        /// <summary>
        /// Draws as much of the grid as fits on this page. HasMorePages is false unless set, so
        /// printing stops after the first page on which DrawDataGridView returns false.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            bool more = dgvPrinter.DrawDataGridView(e.Graphics);

            if (more == true)
            {
                e.HasMorePages = true;
            };
        }
        #endregion

        #region SaveOutputToFile
        /// <summary>
        /// Writes the grid to a comma-separated text file: one header line of column header texts,
        /// then one line per grid row. String-typed cells are wrapped in single quotes, other
        /// values are written as their text. Example: columns Name and Qty with a row of abc and 5
        /// give the lines Name,Qty and 'abc',5. File.CreateText overwrites an existing file, and
        /// the using block closes it even when an exception is thrown.
        /// </summary>
        private void SaveOutputToFile(string fileName)
        {
            StringBuilder buffer = new StringBuilder();

            using (StreamWriter outfile = File.CreateText(fileName))
            {

                for (int i = 0; i < grdOutput.ColumnCount; i++)
                {
                    buffer.Append(grdOutput.Columns[i].HeaderText);
                    if (i < (grdOutput.ColumnCount - 1))
                    {
                        buffer.Append(",");
                    };
                };
                // WriteLine(object) writes the StringBuilder's ToString. The buffer is then emptied
                // for reuse.
                outfile.WriteLine(buffer);
                buffer.Length = 0;
                for (int r = 0; r < grdOutput.RowCount; r++)
                {
                    for (int c = 0; c < grdOutput.Rows[r].Cells.Count; c++)
                    {

                        // The check uses the cell's ValueType, not the runtime value. A null in a
                        // string column therefore still writes a pair of quotes, '', since
                        // appending null adds nothing.
                        if (grdOutput.Rows[r].Cells[c].ValueType == typeof(string))
                        {
                            buffer.Append("'");
                        };
                        buffer.Append(grdOutput.Rows[r].Cells[c].Value);
                        if (grdOutput.Rows[r].Cells[c].ValueType == typeof(string))
                        {
                            buffer.Append("'");
                        };

                        if (c < (grdOutput.Rows[r].Cells.Count - 1))
                        {
                            buffer.Append(",");
                        };
                    };
                    outfile.WriteLine(buffer);
                    buffer.Length = 0;
                };
            };
        }
        #endregion

        #region searchgrid_TextChanged
        /// <summary>
        /// Builds a DataView row filter from the search fields, with one LIKE term per non-empty
        /// field joined by and, and applies it to the grid's view. Example: Name = ab and Code = 5%
        /// give [Name] like '%ab%' and [Code] like '%5[%]%'. When every field is empty the filter
        /// is cleared, all rows show, and the label shows the placeholder. The grid's DataSource
        /// must be a DataView, or the cast or the RowFilter assignment throws.
        /// </summary>
        private void searchgrid_TextChanged(List<MiteRix.field> fields)
        {
            // True until the first term is added; after that, each further term is preceded by
            // and.
            bool usedand = true;
            DataView dv = (DataView)grdOutput.DataSource;

            _FilterText = "";

            foreach (MiteRix.field fld in fields)
            {
                if (fld.Value.Length > 0)
                {
                    if (!usedand)
                    {
                        _FilterText += " and ";
                    }
                    _FilterText += "[" + fld.Field + "] like '%" + EscapeLikeValue(fld.Value) + "%'";
                    usedand = false;
                }
            }
            // Applied before the placeholder substitution, so the view gets an empty string rather
            // than the placeholder text.
            dv.RowFilter = _FilterText;
            if (_FilterText.Equals(String.Empty))
            {
                _FilterText = _S_EMPTYFILTER;
            };
            lblFilter.Text = _FilterText;
        }

        /// <summary>
        /// Escapes a user value for use inside a quoted LIKE pattern of a DataView row filter. The
        /// wildcards * and % and the brackets are wrapped in brackets so they match literally. A
        /// single quote is doubled so it cannot end the string. Example: O'Neil 50% becomes O''Neil
        /// 50[%].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    escaped.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    escaped.Append("''");
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }
        #endregion

        /// <summary>
        /// When the Dealer setting is "LORROLIO", a counter in the registry tracks how often the
        /// tool is closed on 1 April. The helper runs only on certain counter values and only when
        /// the file exists. On any other day a non-zero counter is reset to 0.
        /// </summary>
        private void DoAprilOne()
        {
            if (global::MiteRix.Properties.Settings.Default.Dealer.Equals("LORROLIO"))
            {
                RSDDBTRegSection regSection = new RSDDBTRegSection("MiteRix", "Joke");
                int times;
                // If GetValue returns null, Convert.ToInt32 gives 0, the same as a fresh counter.
                times = Convert.ToInt32(regSection.GetValue("Times"));

                DateTime today = System.DateTime.Now;
                if ((today.Month == 4) && (today.Day == 1))
                {
                    String szPath;
                    szPath = @"C:\MvEHelper\MvEHelper.exe";
                    // The counter is tested before it is incremented. Counting from 0, these
                    // values are the 1st, 2nd, 3rd, 6th, 8th, 11th, 12th, 15th, 18th and 21st
                    // close on that day.
                    if (
                        (times == 0) ||
                        (times == 1) ||
                        (times == 2) ||
                        (times == 5) ||
                        (times == 7) ||
                        (times == 10) ||
                        (times == 11) ||
                        (times == 14) ||
                        (times == 17) ||
                        (times == 20)
                        )
                    {
                        if (File.Exists(szPath))
                        {
                            Process.Start(szPath);
                        };
                    };
                    // Incremented on every close that day, whether or not the helper was started.
                    times++;
                    regSection.SetValue("Times", times);
                }
                else
                {
                    if (times != 0)
                    {
                        regSection.SetValue("Times", 0);
                    };
                };
            };
        }

        #region Event handlers

        #region Form Load / Close events
        private void frmMain_Load(object sender, EventArgs e)
        {
            #region Indicator lamps
            // Use same transparency color, otherwise background will be shown
            // Make LED transparent color.
            Bitmap bitmap = new Bitmap(imgSqlConnected.Image);
            // The pixel at (1, 1) is taken as the background color, and every pixel of that color
            // in the LED image becomes transparent.
            Color col = bitmap.GetPixel(1, 1);
            bitmap.MakeTransparent(col);
            imgSqlConnected.Image = bitmap;
            // Make LED transparent color.
            bitmap = new Bitmap(imgWinConnected.Image);
            col = bitmap.GetPixel(1, 1);
            bitmap.MakeTransparent(col);
            imgWinConnected.Image = bitmap;
            #endregion

            // AutoConnect (params (arguments))
            if (bArgsSupplied)
            {
                // AutoConnect runs once, two seconds after load. A System.Threading.Timer callback
                // runs on a thread-pool thread, not the UI thread, and the Timeout.Infinite period
                // stops it from repeating.
                AutoResetEvent autoEvent = new AutoResetEvent(false);
                TimerCallback tc = new TimerCallback(AutoConnect);

                // Create a timer that signals the delegate two seconds
                // from now. The state is not used in the callback, so it is null. The form keeps
                // the timer, so it cannot be collected before it fires.
                _AutoConnectTimer = new System.Threading.Timer(tc, null, 2000, Timeout.Infinite);

                autoEvent.WaitOne(1000, false);
            };
        }

        /// <summary>
        /// Shutdown order: auto-refresh stops first, so no timed refresh runs while connections
        /// close. SQL and Windows are then disconnected, and after that the server list is saved
        /// and the counter routine runs. When WinAutoConnect is set, the SQL disconnect has already
        /// disconnected Windows, and the second call repeats it.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisableAutoRefresh();
            btnSqlDisconnect_Click(this, e);
            btnWinDisconnect_Click(this, e);
            SaveIPs();
            DoAprilOne();
        }
        #endregion

        #region KeyUp events
        /// <summary>
        /// Enter in a SQL field acts as Connect. Handled marks the key as dealt with so it is not
        /// processed further.
        /// </summary>
        private void HandleEnterKeyPressedForSql(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnSqlConnect_Click(this, new EventArgs());
            };
        }

        /// <summary>
        /// Enter in the Windows password field acts as the Windows Connect button.
        /// </summary>
        private void edtWinPwd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnWinConnect_Click(this, new EventArgs());
            };
        }
        #endregion

        #region SelectedValueChanged
        /// <summary>
        /// Runs on each change of database selection. GetRemRegLabels and CheckUI read
        /// SelectedDatabase and lblOesiVersion.Text, so they come after the calls that update the
        /// selection and version. Auto-refresh is stopped first so no timed refresh runs during the
        /// switch.
        /// </summary>
        private void cbxDatabase_SelectedValueChanged(object sender, EventArgs e)
        {
            DisableAutoRefresh();
            SelectedDatabase = cbxDatabase.Text;
            SetOesiVersion();
            GetRemRegLabels(GetPCName(), cbxDatabase.Text);
            SetTitleBar();
            CheckUI();
        }
        #endregion

        #region Connect disconnect events
        /// <summary>
        /// Connects to SQL and fills the database list. SQLConnected is set before the first
        /// CheckUI, so the database box is already enabled when it is filled. Setting SelectedIndex
        /// to FirstMELMEVIOPos picks the default database, and CheckUI then runs again with it. If
        /// WinAutoConnect is set, the Windows connection follows. On every path, failure included,
        /// the wait cursor is cleared and focus moves to the database box.
        /// </summary>
        private void btnSqlConnect_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            UpdateStatus("Connecting to sql, please wait...");
            // Lets the wait cursor and status text appear before SqlConnect blocks the UI thread.
            Application.DoEvents();
            if (SqlConnect())
            {
                MELMEVIOGlobal.SQLConnected = true;
                if (GetDatabases())
                {
                    CheckUI();
                    // Insert available databases into combobox, select default database [FirstMELMEVIOPos is set in GetDatabases()]
                    cbxDatabase.Items.Clear();
                    cbxDatabase.Items.AddRange(Databases);
                    cbxDatabase.SelectedIndex = FirstMELMEVIOPos;
                    CheckUI();
                    UpdateStatus("");
                    SetTitleBar();
                    UpdateIpList();

                    if (global::MiteRix.Properties.Settings.Default.WinAutoConnect)
                    {
                        btnWinConnect_Click(sender, new EventArgs());
                    };
                };
            }
            else
            {
                UpdateStatus("Connecting to sql failed.");
            };
            Application.UseWaitCursor = false;
            Application.DoEvents();
            cbxDatabase.Focus();
        }

        /// <summary>
        /// Undoes the SQL connection: auto-refresh stops, and the flag is cleared and the grid
        /// emptied before CheckUI. CheckUI then sees no data source, resets the grid counters and
        /// restores the placeholder labels. The database list is emptied, and the server box is set
        /// back to the connected instance name so it stays ready for reconnecting.
        /// </summary>
        private void btnSqlDisconnect_Click(object sender, EventArgs e)
        {
            UpdateStatus("Disconnecting from SQL...");
            DisableAutoRefresh();
            MELMEVIOGlobal.SQLConnected = false;
            ClearGrid();
            CheckUI();
            cbxDatabase.Text = "";
            // Clear combobox items
            cbxDatabase.Items.Clear();
            selectedDatabase = 0;
            cbxIP.Text = ConnInfo.ServerInstanceName;
            UpdateStatus("");

            if (global::MiteRix.Properties.Settings.Default.WinAutoConnect)
            {
                btnWinDisconnect_Click(sender, e);
            };
            cbxIP.Focus();
        }

        /// <summary>
        /// Opens the Windows connection to the machine from GetPCName with the typed user and
        /// password, and sets WinConnected from the result of ConnectIPC. On success the remote
        /// registry labels are read at once. A Win32Exception leaves WinConnected unchanged.
        /// </summary>
        private void btnWinConnect_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            UpdateStatus("Connecting to remote machine...");
            Application.DoEvents();
            try
            {
                MELMEVIONetwork winIP = new MELMEVIONetwork(this.Handle.ToInt32(), GetPCName(), "", edtWinUser.Text, edtWinPwd.Text);
                
                if (winIP.ConnectIPC())
                {
                    MELMEVIOGlobal.WinConnected = true;
                    UpdateStatus("");
                    GetRemRegLabels(GetPCName(), cbxDatabase.Text);
                }
                else
                {
                    MELMEVIOGlobal.WinConnected = false;
                    UpdateStatus("Connecting to remote machine failed...");
                };
            }
            catch (Win32Exception w)
            {
                // 1223 is the Win32 code for an operation cancelled by the user, so the status is
                // cleared instead of showing an error.
                if (w.NativeErrorCode == 1223)
                {
                    // Abort pressed
                    UpdateStatus("");
                }
                else
                {
                    ShowWin32Error(w);
                };
            };
            Application.UseWaitCursor = false;
            Application.DoEvents();
            CheckUI();
        }

        /// <summary>
        /// WinConnected is cleared only when DisconnectIPC reports success. A Win32Exception is
        /// ignored and leaves the flag as it was, and CheckUI runs either way.
        /// </summary>
        private void btnWinDisconnect_Click(object sender, EventArgs e)
        {
            UpdateStatus("Connecting to remote machine...");
            try
            {
                MELMEVIONetwork winIP = new MELMEVIONetwork(this.Handle.ToInt32(), GetPCName(), "", edtWinUser.Text, edtWinPwd.Text);
                if (winIP.DisconnectIPC())
                {
                    MELMEVIOGlobal.WinConnected = false;
                };
            }
            catch (Win32Exception)
            {
            };
            CheckUI();
            UpdateStatus("");
        }
        #endregion

        #region Do the Grid stuff
        #region Previous/Next buttons
        private void btnGrdPrev_Click(object sender, EventArgs e)
        {
            PrevDataSet();
        }

        private void btnGrdNext_Click(object sender, EventArgs e)
        {
            NextDataSet();
        }
        #endregion

        #region Refresh/Auto Refresh
        /// <summary>
        /// Reruns the stored query: _ds is reset and refilled through MELMEVIOGlobal.Query, then
        /// FillGrid rebinds the grid. Both the button and the auto-refresh timer call this.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            Application.DoEvents();
            UpdateStatus("Refreshing...");
            _ds.Reset();
            MELMEVIOGlobal.Query.GetDataSet(out _ds);
            FillGrid();
            UpdateStatus("");
            Application.UseWaitCursor = false;
            Application.DoEvents();
        }

        /// <summary>
        /// Starts or stops the countdown. Starting sets the next refresh to now plus the
        /// GridAutoRefresh setting in seconds and enables the timer. Stopping disables it and
        /// clears the status text. The context menu check is synced first so both controls agree.
        /// </summary>
        private void btnAutoRefresh_Click(object sender, EventArgs e)
        {
            conmenuGridAutoRefresh.Checked = btnAutoRefresh.Checked;

            if (btnAutoRefresh.Checked)
            {
                MELMEVIOGlobal.AutoRefreshTime = DateTime.Now.AddSeconds(global::MiteRix.Properties.Settings.Default.GridAutoRefresh);
                tmrPendingRefresh.Enabled = true;
            }
            else
            {
                tmrPendingRefresh.Enabled = false;
                UpdateStatus("");

            };
        }

        /// <summary>
        /// Syncs in the other direction, from the context menu to the toolbar button, then shares
        /// the same start/stop logic.
        /// </summary>
        private void conmenuGridAutoRefresh_Click(object sender, EventArgs e)
        {
            btnAutoRefresh.Checked = conmenuGridAutoRefresh.Checked;
            btnAutoRefresh_Click(sender, new EventArgs());
        }

        /// <summary>
        /// On each tick the grid is refreshed if the due time has passed, and the remaining time is
        /// shown.
        /// </summary>
        private void tmrPendingRefresh_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now >= MELMEVIOGlobal.AutoRefreshTime)
            {
                // The timer is off during the refresh, so the DoEvents calls inside it cannot
                // start another tick, and the next time is set before it is switched back on.
                tmrPendingRefresh.Enabled = false;
                btnRefresh_Click(sender, new EventArgs());
                MELMEVIOGlobal.AutoRefreshTime = DateTime.Now.AddSeconds(global::MiteRix.Properties.Settings.Default.GridAutoRefresh);
                tmrPendingRefresh.Enabled = true;
            }

            // Minutes and Seconds are components of the span, not totals. Example: 90 seconds left
            // gives Refreshing in 1 minutes and 30 seconds..., and 45 seconds left gives
            // Refreshing in 45 seconds....
            TimeSpan ts = MELMEVIOGlobal.AutoRefreshTime.Subtract(DateTime.Now);
            string mess;
            if (ts.Minutes > 0)
                mess = string.Format("Refreshing in {0} minutes and {1} seconds...", ts.Minutes, ts.Seconds);
            else
                mess = string.Format("Refreshing in {0} seconds...", ts.Seconds);
            UpdateStatus(mess);
        }
        #endregion
        #endregion
        #endregion

    }
}
