/*
 * Static helpers for a Windows Forms data-entry program, working mostly on ADO.NET DataSets.
 * Before a save, they stamp ids, user, location, serial-number, T and timestamp columns onto a
 * one-row master table and its sibling tables; they also mark entries deleted or cancelled and
 * copy columns from one DataSet into another. The row stamping reads static Settings members
 * (active PHID, location, user id and name), so those must be filled before any call. FillLink
 * collects a logmast row's id before linking, so logdet rows can point to it whatever the table
 * order. The rest formats dates as fixed text, does calendar and interval arithmetic, rounds
 * amounts by a configured unit, checks input text, and creates, clears or prints files in the temp
 * folder. Several helpers report problems through message boxes instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;
using System.Web;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// Holds no fields; every member except the empty constructor is static, so an instance carries
    /// nothing and calls go through the type name.
    /// </summary>
    public class Utility
    {


        #region Constructor

        public Utility()
        {

        }

        #endregion

        #region StaticMethods

        /// <summary>
        /// Builds an id from a prefix of the table name, then the active PHID with '#' turned into
        /// '~', then a hyphen and the hex digits of a new GUID. The prefix keeps 5 minus the PHID
        /// length characters, never fewer than zero. Table "Voucher" with PHID "AB" gives "Vou" +
        /// "AB" + "-" + hex, while a PHID of five or more characters leaves no table-name prefix.
        /// The table name must have at least as many characters as the prefix needs, or Substring
        /// throws.
        /// </summary>
        public static string GenerateId(string tableName)
        {
            tableName = tableName.Substring(0, 5 - (Settings.companyInfo.ActivePHID.Length < 5 ? Settings.companyInfo.ActivePHID.Length : 5)) + Settings.companyInfo.ActivePHID.Replace('#', '~');
            // Guid.ToString() gives the hyphenated 36-character form, and stripping the hyphens
            // leaves 32 hex digits. With a PHID shorter than five characters every id is therefore
            // 5 + 1 + 32 = 38 characters long.
            tableName += "-" + Guid.NewGuid().ToString().Replace("-", "");
            return tableName;
        }

        /// <summary>
        /// Stamps the Settings user id as the BID value.
        /// </summary>
        public static void FillDeleteFlag(DataSet ds, string factTableName, string factTableFieldName, DateTime entryDateTime)
        {
            FillDeleteFlag(ds, factTableName, factTableFieldName, entryDateTime, Settings.userInfo.userId);
        }

        /// <summary>
        /// Marks a whole entry as deleted in memory. Added rows are dropped, and every other live
        /// row gets R = 2, the given EDT and, where the column exists, BID. The fact table's first
        /// row drives it: that row must exist, its facttableid must be DBNull, and its
        /// factTableFieldName value is the id every linked row must carry. A mismatch throws
        /// partway through, so tables visited before the failing row keep their new values.
        /// </summary>
        public static void FillDeleteFlag(DataSet ds, string factTableName, string factTableFieldName, DateTime entryDateTime,string strUserID)
        {
            DataColumnCollection columnCollection;

            columnCollection = ds.Tables[factTableName].Columns;
            // DataColumnCollection.Contains and the row indexers match column names ignoring case,
            // so "facttableid" here and "FactTableId" below name the same column.
            if (columnCollection.Contains("facttableid"))
            {
                if (ds.Tables[factTableName].Rows[0]["facttableid"] != System.DBNull.Value)
                {
                    // The delete is refused before any row is touched when the fact row's own
                    // facttableid holds a value.
                    throw new ApplicationException("Can't Delete. Entry is not created from this screen ");
                }
            }

            string strMasterid;
            strMasterid = ds.Tables[factTableName].Rows[0][factTableFieldName].ToString();
            bool fcolExists;
            DataColumnCollection columns;

            foreach (DataTable table in ds.Tables)
            {
                fcolExists = false;
                columns = table.Columns;
                if (columns.Contains("facttableid"))
                {
                    fcolExists = true;
                }

                // Added rows are gathered with Select and deleted afterwards. Delete on an Added
                // row removes it from the Rows collection, which would break the foreach below if
                // done inside it.
                DataRow[] rows = table.Select("1=1", string.Empty, DataViewRowState.Added);

                for (int i = 1; i <= rows.Length; i++)
                {
                    rows[i - 1].Delete();
                }

                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {

                        // Rows of logmast are exempt from the id check. In other tables with a
                        // facttableid column, DBNull reads as empty text and passes; any other
                        // value must equal the master id.
                        if (table.TableName.ToLower() != "logmast")
                        {
                            if (fcolExists)
                            {
                                if (row["FactTableId"] != null)
                                {
                                    if (row["FactTableId"].ToString() != strMasterid && row["FactTableId"].ToString() != string.Empty)
                                    {
                                        throw new ApplicationException("Not deleting Fact Table Id is Missmatch");
                                    }
                                }
                            }
                        }

                        // R and EDT are written without a column check, so every table needs them;
                        // BID is optional.
                        row.BeginEdit();
                            row["R"] = 2;
                            row["EDT"] = entryDateTime;

                            if (row.Table.Columns.Contains("BID"))
                            {
                                row["BID"] = strUserID;
                            }
                        row.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same guard and added-row removal as FillDeleteFlag. Instead of setting R, it
        /// copies the fact row's T value into T of every remaining live row in every table and
        /// stamps EDT; the fact row gets its own value back. Every table therefore needs T and EDT
        /// columns.
        /// </summary>
        public static void FillCancelFlag(DataSet ds, string factTableName, DateTime entryDateTime)
        {
            DataColumnCollection columnCollection;

            columnCollection = ds.Tables[factTableName].Columns;
            if (columnCollection.Contains("facttableid"))
            {
                if (ds.Tables[factTableName].Rows[0]["facttableid"] != System.DBNull.Value)
                {
                    throw new ApplicationException("Can't Delete. Entry is not created from this screen ");
                }
            }

            Object irstate;
            irstate = ds.Tables[factTableName].Rows[0]["T"];
            foreach (DataTable table in ds.Tables)
            {
                DataRow[] rows = table.Select("1=1", string.Empty, DataViewRowState.Added);
                for (int i = 1; i <= rows.Length; i++)
                {
                    rows[i - 1].Delete();
                }

                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                            row["T"] = irstate;
                            row["EDT"] = entryDateTime;
                    }
                }
            }
        }

        /// <summary>
        /// Links every child table, with no tables excluded.
        /// </summary>
        public static void FillLink(DataSet ds, string masterTableName, string MasterPrimaryFieldName, DateTime entryDateTime)
        {

            FillLink(ds, masterTableName, MasterPrimaryFieldName, entryDateTime, null);
        }

        /// <summary>
        /// Clears the row error text and column errors on every row of every table, so error marks
        /// set earlier stop showing.
        /// </summary>
        public static void clearError(DataSet ds)
        {
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    row.ClearErrors();
                }
            }
        }
        /// <summary>
        /// Links one child row to a master row by hand. The child's link column gets
        /// factTableIdValue, LOCID and EDT are copied from the master, phid comes from the Settings
        /// PHID, and SlNo comes from the caller. Unlike the DataSet overload, it leaves T and the
        /// user columns alone.
        /// </summary>
        public static void FillLink(DataRow myTranRow, DataRow myMasterRow, string masterPrimaryFieldNameInChild, string factTableIdValue,Int32 slno)
        {
            myTranRow[masterPrimaryFieldNameInChild] = factTableIdValue;
            myTranRow["LOCID"] = myMasterRow["LOCID"];
            myTranRow["phid"] = Settings.companyInfo.ActivePHID; 
            myTranRow["SlNo"] = slno;
            myTranRow["EDT"] = myMasterRow["EDT"];
        }

        /// <summary>
        /// Uses the Settings user id and name as the stamping user.
        /// </summary>
        public static void FillLink(DataSet ds, string masterTableName, string masterPrimaryFieldName, DateTime entryDateTime, string[] childexcludetablelist)
        {

            FillLink(ds, masterTableName, masterPrimaryFieldName, entryDateTime, childexcludetablelist, Settings.userInfo.userId, Settings.userInfo.userName);

        }

        /// <summary>
        /// Prepares a one-row master table and its sibling tables for saving, editing rows in
        /// place. It stamps audit columns on the master, then walks every other table except
        /// histmast, histdet and any name in childexcludetablelist. Live rows there get the master
        /// id, location, PHID, serial number and a normalized T. logmast and logdet rows get their
        /// own column sets instead of the master id column.
        /// </summary>
        public static void FillLink(DataSet ds, string masterTableName, string masterPrimaryFieldName, DateTime entryDateTime, string[] childexcludetablelist, string userId, string userName)
        {

            // blAuth follows a DP extended property on the DataSet. blOtherUserAuth is set when
            // the master's AID names a different user and no EPV property exists. UC and UCID are
            // stamped only when both are true.
            bool blAuth = false, blOtherUserAuth = false;

            #region DataPortal
            if (ds.ExtendedProperties.ContainsKey("DP"))
            {
                blAuth = true;
            }
            #endregion

            #region Save

            #region Get veriables
            int dtCount = ds.Tables[masterTableName].Rows.Count;

            // Any row count other than one, including zero, only shows a message box and returns,
            // leaving the DataSet unchanged.
            if (dtCount != 1)
            {
                ShowMessage(masterTableName + " CONTAINS MORE THE one RECORD");
                return;
            }

            DataRow MasterRow = ds.Tables[masterTableName].Rows[0];

            int slno = 0;

            string tablename;

            string strLogMast = null;
            #endregion



            // AID is read here without a column check, so the master table must have an AID column
            // even though later code tests for it. Convert.ToString turns DBNull into an empty
            // string, so an unset AID never counts as another user.
            if (Convert.ToString(MasterRow["AID"]) != string.Empty && !MasterRow["AID"].Equals(userId) && !ds.ExtendedProperties.ContainsKey("EPV"))
            {
                blOtherUserAuth = true;

            }

            // This pass runs before the child loop, so strLogMast holds the LogMastId of the first
            // logmast row whatever the table order is. The logdet rows filled later depend on it.
            // It stays null when no logmast table has rows.
            foreach (DataTable table in ds.Tables)
            {
                if (table.Rows.Count != 0)
                {

                    if (!(table.TableName.ToLower() == "histmast") && !(table.TableName.ToLower() == "histdet"))
                    {
                        if (table.TableName.ToLower() == "logmast")
                        {
                            strLogMast = table.Rows[0]["LogMastId"].ToString();
                        }

                    }
                }

            }


            #region Master Node

            // AID and AP keep their first value, because they are filled only when empty; an
            // author set earlier, for example by fillEntryModeFlag, survives later saves. UId and
            // UN are overwritten with the saving user each time.
            if (MasterRow.Table.Columns.Contains("aid"))
            {
                if (Convert.ToString(MasterRow["AID"]) == string.Empty)
                {
                    MasterRow["AId"] = userId;
                }
            }
            if (MasterRow.Table.Columns.Contains("ap"))
            {
                if (Convert.ToString(MasterRow["AP"]) == string.Empty)
                {
                    MasterRow["AP"] = userName;
                }
            }

            if (MasterRow.Table.Columns.Contains("uid"))
            {

                MasterRow["UId"] = userId;
            }

            // UN is written without a column check, so the master table must have it.
            MasterRow["UN"] = userName;

            // This stamping tests T for -1 before the block below resets -1 to 0, so the two steps
            // must stay in this order.
            if (MasterRow["T"] != null)
            {
                if (MasterRow["T"].ToString() == "-1")
                {
                    if (blAuth)
                    {
                        if (blOtherUserAuth)
                        {
                            if (MasterRow.Table.Columns.Contains("ucid"))
                            {

                                MasterRow["UCId"] = userId;
                            }
                            if (MasterRow.Table.Columns.Contains("uc"))
                            {
                                MasterRow["Uc"] = userName;
                            }
                        }
                    }

                }
            }

            MasterRow["SlNo"] = 1;

            if (MasterRow.Table.Columns.Contains("oid"))
            {
                MasterRow["OId"] = userId;
            }

            // T is normalized: DBNull and -1 both become 0, and other values stay. The same rule
            // is repeated below for logmast, logdet and ordinary child rows.
            if (MasterRow.IsNull("T"))
            {
                MasterRow["T"] = 0;
            }
            else if (MasterRow["T"] != null)
            {
                if (MasterRow["T"].ToString() == "-1")
                {
                    MasterRow["T"] = 0;
                }
            }

            MasterRow["Edt"] = entryDateTime;

            // Scratch values for the host-address scan in the logmast branch.
            string hostName, strIP;
            int addrCount;
            int iTemp = 0;
            int dotCount = 0;

                    string LocationMasterID;
                    string masterTableID;
                    string masterID;

                    // These master values are copied into linked child rows, so the master table
                    // must have LOCID, mid and the primary field.
                    LocationMasterID = MasterRow["LOCID"].ToString();
                    masterTableID = MasterRow["mid"].ToString();
                    masterID = MasterRow[masterPrimaryFieldName].ToString();


                    #endregion

                    foreach (DataTable child in ds.Tables)
                    {
                        // slno restarts for each table and counts only live rows. In a table of
                        // three rows where the second is deleted, the other two get SlNo 1 and 2;
                        // the master's own SlNo is fixed at 1.
                        slno = 0;
                        tablename = child.TableName;
                        if (tablename.ToLower() == "histmast" || tablename.ToLower() == "histdet")
                        {
                            continue;
                        }
                        // Exclusion compares names ignoring case, and an excluded table keeps its
                        // rows untouched.
                        if (childexcludetablelist != null)
                        {
                            bool excluderecord;

                            excluderecord = false;

                            foreach (string excludetablename in childexcludetablelist)
                            {
                                if (child.TableName.ToLower() == excludetablename.ToLower())
                                {
                                    excluderecord = true;
                                }
                            }

                            if (excluderecord)
                            {
                                continue;
                            }
                        }

                        // The master table is matched here by exact, case-sensitive name, unlike
                        // the lower-cased checks around it.
                        if(tablename != masterTableName)
                        {
                            foreach (DataRow myrow in child.Rows)
                            {
                                if (myrow.RowState != DataRowState.Deleted)
                                {
                                    slno++;

                                    // logmast and logdet rows are not linked through
                                    // masterPrimaryFieldName; they get facttableid instead. SlNo
                                    // is not written for them, although slno still counts them.
                                    if (tablename.ToLower() == "logmast" || tablename.ToLower() == "logdet")
                                    {
                                        switch (tablename.ToLower())
                                        {
                                            case "logmast":

                                                myrow.BeginEdit();
                                                // The log header records its entry: facttableid gets
                                                // the master id and facttblName the master table
                                                // name in upper case.
                                                myrow["facttableid"] = masterID;
                                                myrow["facttblName"] = masterTableName.ToUpper();

                                                hostName = System.Net.Dns.GetHostName();
                                                strIP = "";

                                                // Takes the first host address that has at most 20
                                                // characters, starts and ends with a digit and
                                                // contains exactly three dots. If none qualifies,
                                                // strIP ends as the last address tried, and it stays
                                                // empty when the host has no addresses. The host
                                                // entry is looked up again on each pass.
                                                for (addrCount = System.Net.Dns.GetHostEntry(hostName).AddressList.GetLength(0), iTemp = 0; iTemp <= addrCount - 1; iTemp++)
                                                {
                                                    strIP = System.Net.Dns.GetHostEntry(hostName).AddressList[iTemp].ToString();

                                                    dotCount = 0;
                                                    if (strIP.Length <= 20)
                                                    {
                                                        foreach (char strdot in strIP)
                                                        {
                                                            if (strdot.ToString() == ".")
                                                            {
                                                                dotCount++;
                                                            }
                                                        }

                                                        if (isNumber(strIP.Substring(0, 1)) && isNumber(strIP.Substring(strIP.Length - 1, 1)) && dotCount == 3)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }

                                                // systemid keeps at most 20 characters, so a longer
                                                // address text is cut to its first 20.
                                                if (strIP.Length > 20)
                                                {
                                                    myrow["systemid"] = strIP.Substring(0, 20);
                                                }
                                                else
                                                {
                                                    myrow["systemid"] = strIP;
                                                }

                                                myrow["systemName"] = hostName;

                                                // AppVer, UN, LOCID, EDT, mid and phID must exist on
                                                // logmast. Only OId, UId, UCID and UC are checked
                                                // for existence first.
                                                myrow["AppVer"] = Settings.companyInfo.versionDt;
                                                if (myrow.Table.Columns.Contains("oid"))
                                                {
                                                    myrow["OId"] = userId;
                                                }
                                                myrow["UN"] = userName;
                                                myrow["LOCID"] = LocationMasterID;
                                                myrow["EDT"] = entryDateTime;
                                                myrow["mid"] = masterTableID;
                                                myrow["phID"] = Settings.companyInfo.ActivePHID;
                                                if (myrow.IsNull("T"))
                                                {
                                                    myrow["T"] = 0;
                                                }
                                                else if (myrow["T"] != null)
                                                {
                                                    if (myrow["T"].ToString() == "-1")
                                                    {
                                                        myrow["T"] = 0;

                                                    }
                                                }

                                                if (myrow.Table.Columns.Contains("uid"))
                                                {
                                                    myrow["UId"] = userId;

                                                }

                                                // UCID and UC on logmast follow the same DP and
                                                // other-user condition as the master, but without
                                                // the master's T = -1 requirement.
                                                if (blAuth)
                                                {
                                                  
                                                    if (blOtherUserAuth)
                                                    {
                                                        if (myrow.Table.Columns.Contains("ucid"))
                                                        {
                                                            myrow["UCID"] = userId;
                                                        }
                                                        if (myrow.Table.Columns.Contains("uc"))
                                                        {
                                                            myrow["UC"] = userName;
                                                        }
                                                    }
                                                }

                                                myrow.EndEdit();

                                                break;

                                            case "logdet":
                                                myrow.BeginEdit();
                                                myrow["facttableid"] = masterID;
                                                // LogMastId receives the value found by the earlier
                                                // scan, so it depends on that scan having found a
                                                // logmast row.
                                                myrow["LogMastId"] = strLogMast;
                                                myrow["LOCID"] = LocationMasterID;
                                                myrow["phid"] = Settings.companyInfo.ActivePHID;
                                                myrow["EDT"] = entryDateTime;

                                                if (myrow.IsNull("T"))
                                                {
                                                    myrow["T"] = 0;
                                                }
                                                else if (myrow["T"] != null)
                                                {
                                                    if (myrow["T"].ToString() == "-1")
                                                    {
                                                        myrow["T"] = 0;

                                                    }
                                                }

                                                myrow.EndEdit();

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Ordinary child rows are tied to the master through the
                                        // same column name the master uses for its key, so each
                                        // such table needs a column named masterPrimaryFieldName.
                                        myrow.BeginEdit();
                                        myrow[masterPrimaryFieldName] = masterID;

                                        // With isCoreBank set, voucher and vomast rows keep a
                                        // location they already have and take the master's LOCID
                                        // only when theirs is null; every other table's location
                                        // is overwritten. Without isCoreBank, every child row's
                                        // location is overwritten.
                                        if (Settings.companyInfo.isCoreBank)
                                        {
                                            if (tablename.ToLower() == "voucher" || tablename.ToLower() == "vomast")
                                            {
                                            	if (myrow.IsNull("LocId"))
                                            	{
                                            		myrow["LocId"] = LocationMasterID;
                                            	}
                                            }
                                            else
                                            {
                                            	myrow["LocId"] = LocationMasterID;
                                            }
                                        }
                                        else
                                        {
                                        	myrow["LOCID"] = LocationMasterID;
                                        }

                                        myrow["phid"] = Settings.companyInfo.ActivePHID;
                                        myrow["SlNo"] = slno;
                                        if (myrow.IsNull("T"))
                                        {
                                            myrow["T"] = 0;
                                        }
                                        else if (myrow["T"] != null)
                                        {
                                            if (myrow["T"].ToString() == "-1")
                                            {
                                                myrow["T"] = 0;

                                            }
                                        }

                                        // UId and UN are optional on child tables, unlike the
                                        // master, where UN is required.
                                        if (myrow.Table.Columns.Contains("uid"))
                                        {
                                            myrow["UId"] = userId;

                                        }
                                        if (myrow.Table.Columns.Contains("un"))
                                        {
                                            myrow["UN"] = userName;
                                        }

                                        myrow.EndEdit();

                                    }

                                }

                            }
                        }

                    }

            #endregion

        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL or DataTable filter
        /// literal: it's becomes it''s. A null input makes Regex.Replace throw.
        /// </summary>
        public static string CleanString(string inputString)
        {
            return Regex.Replace(inputString, "'", "''");
        }

        /// <summary>
        /// Parses the text with the culture named by the AppCulture app setting and writes it back
        /// as day/month/year without zero padding, so day 5 of month 3 starts with "5/3/". A
        /// missing setting or unparsable text throws.
        /// </summary>
        public static string setDMYdtFormat(string inputString)
        {
            string strDate;

            IFormatProvider format = new System.Globalization.CultureInfo(ConfigurationManager.AppSettings["AppCulture"].ToString());
            DateTime dt = DateTime.Parse(inputString, format);

            strDate = dt.Day.ToString() + "/";
            strDate = strDate + dt.Month.ToString() + "/";
            strDate = strDate + dt.Year.ToString();
            return strDate.Trim();
        }

        /// <summary>
        /// Uses the same parse as setDMYdtFormat and appends hours, minutes and seconds, also
        /// unpadded: 9:05:07 comes out as "9:5:7".
        /// </summary>
        public static string setDMYdttimeFormat(string inputString)
        {
            string strDate;

            IFormatProvider format = new System.Globalization.CultureInfo(ConfigurationManager.AppSettings["AppCulture"].ToString());
            DateTime dt = DateTime.Parse(inputString, format);
            
            strDate = dt.Day.ToString() + "/";
            strDate = strDate + dt.Month.ToString() + "/";
            strDate = strDate + dt.Year.ToString();

            strDate = strDate + " " + dt.Hour.ToString();
            strDate = strDate + ":" + dt.Minute.ToString();
            strDate = strDate + ":" + dt.Second.ToString();

            return strDate.Trim();
        }


        /// <summary>
        /// Returns year/month/day without zero padding, so month 3 and day 5 end the text with
        /// "/3/5"; the text is parsed with the current culture. Empty or null input returns an
        /// empty string. Unparsable text shows the exception in a message box and also returns an
        /// empty string, because strDate is filled only after a successful parse.
        /// </summary>
        public static string CleanDate(string inputString)
        {
            string strDate = string.Empty;

            try
            {

                if (string.IsNullOrEmpty(inputString))
                {
                    return "";
                }
                

               DateTime dt = DateTime.Parse(inputString);

                strDate = dt.Year.ToString() + "/";
                strDate = strDate + dt.Month.ToString() + "/";
                // The trailing space added here is removed by Trim before returning.
                strDate = strDate + dt.Day.ToString() + " ";

                return strDate.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return strDate.Trim();
            }
        }

        /// <summary>
        /// A null value makes .Value throw InvalidOperationException, which is caught, so null
        /// quietly yields an empty string.
        /// </summary>
        public static string CleanDate(Nullable<DateTime> inputDateNullable)
        {
            string strDate = string.Empty;

            try
            {
                strDate = inputDateNullable.Value.Date.Year.ToString() + "/";
                strDate = strDate + inputDateNullable.Value.Date.Month.ToString() + "/";
                strDate = strDate + inputDateNullable.Value.Date.Day.ToString() + " ";
                return strDate.Trim();
            }
            catch (Exception)
            {
                return strDate.Trim();
            }
        }

        /// <summary>
        /// Gives the same year/month/day text for a non-nullable date; the time of day is ignored.
        /// </summary>
        public static string CleanDate(DateTime inputDate)
        {
            string strDate = string.Empty;

            try
            {
                strDate = inputDate.Year.ToString() + "/";
                strDate = strDate + inputDate.Month.ToString() + "/";
                strDate = strDate + inputDate.Day.ToString() + " ";
                return strDate.Trim();
            }
            catch (Exception)
            {
                return strDate.Trim();
            }
        }

        /// <summary>
        /// Appends hour, minute, second and millisecond, unpadded, to the CleanDate text, so
        /// 14:05:07.045 adds " 14:5:7.45". CleanDate catches its own parse errors but this
        /// DateTime.Parse does not. Invalid text therefore shows a message box and then throws
        /// FormatException, and null throws ArgumentNullException.
        /// </summary>
        public static string CleanDateTime(string inputString)
        {
            string strDate = CleanDate(inputString);
            DateTime dt = DateTime.Parse(inputString);
            strDate = strDate + " " + dt.Hour.ToString() + ":";
            strDate = strDate + dt.Minute.ToString() + ":";
            strDate = strDate + dt.Second.ToString() + ".";
            strDate += dt.Millisecond.ToString(); 

            return strDate.Trim();

        }

        /// <summary>
        /// Shows the text in a message box and returns true whatever the user does.
        /// </summary>
        public static bool ShowMessage(string messageString)
        {
            MessageBox.Show(messageString);
            return true;
        }

        /// <summary>
        /// Adds one blank row to every table through the DataTable overload, so each table needs
        /// LOCID and PhID columns.
        /// </summary>
        public static void CreateBlank(DataSet ds)
        {
            foreach (DataTable table in ds.Tables)
            {
                CreateBlank(table);
            }
        }

        /// <summary>
        /// After adding blank rows, it writes the transaction number and builds the fact row's id.
        /// It edits Rows[0], which is the new blank row only if the fact table was empty before.
        /// The id is the table name's first two characters, then aiscustomerID, "~", the active
        /// PHID, and TNo with the zeros after its first hyphen trimmed; TNo "INV-00042" gives
        /// prefix "INV-" and postfix "42".
        /// </summary>
        private static void CreateBlank(DataSet ds, string factTableName,string TNo)
        {
            foreach (DataTable table in ds.Tables)
            {
                CreateBlank(table);
            }
            ds.Tables[factTableName].Rows[0].BeginEdit();
                ds.Tables[factTableName].Rows[0]["tno"] = TNo;
                // Without a hyphen, IndexOf returns -1, so Prefix is empty and Postfix is the
                // whole TNo with its leading zeros trimmed. A postfix made only of zeros trims to
                // nothing.
                string Prefix = TNo.Substring(0,TNo.IndexOf('-')+1);
                string Postfix = TNo.Substring(TNo.IndexOf('-')+1);

                // The id column is found by appending "id" to the table name, and Substring needs
                // a table name of at least two characters.
                ds.Tables[factTableName].Rows[0][factTableName + "id"] = factTableName.Substring(0, 2).PadRight(2, '~') + Settings.companyInfo.aiscustomerID + "~" + Settings.companyInfo.ActivePHID + Prefix + Postfix.TrimStart('0');
            ds.Tables[factTableName].Rows[0].EndEdit();
        }

        /// <summary>
        /// Relaxes AllowDBNull on every column before adding, so a row with most columns unset can
        /// be added without a null-constraint error. The change is to the table schema and stays
        /// after the call. LOCID and PhID come from Settings.
        /// </summary>
        public static void CreateBlank(DataTable dt)
        {
            DataRow newRow;
            
            newRow = dt.NewRow();

            for (int iLoop = 0; iLoop < newRow.Table.Columns.Count; iLoop++)
            {
                newRow.Table.Columns[iLoop].AllowDBNull = true;
            }

            newRow["LOCID"] = Settings.locationInfo.locationID;
            newRow["PhID"] = Settings.companyInfo.ActivePHID;

            dt.Rows.Add(newRow);
        }

        /// <summary>
        /// Only relaxes the null constraints of the row's table; the row itself is neither changed
        /// nor added.
        /// </summary>
        public static void CreateBlank(DataRow dr)
        {
            for (int iLoop = 0; iLoop < dr.Table.Columns.Count; iLoop++)
            {
                dr.Table.Columns[iLoop].AllowDBNull = true;
            }
        }

        /// <summary>
        /// Fills an existing row with location, PHID and transaction number after relaxing nulls,
        /// without adding it to its table.
        /// </summary>
        public static void setBlankRow(DataRow dr, string TNO)
        {
                Utility.CreateBlank(dr);
                dr["LOCID"] = Settings.locationInfo.locationID;
                dr["PhID"] = Settings.companyInfo.ActivePHID;
                dr["TNO"] = TNO;
        }

        /// <summary>
        /// Sets each table's first primary-key column default to a fresh GenerateId value. A
        /// DataColumn default is one fixed value, so rows created afterwards share it until the
        /// default is replaced; Utility_RowChanging replaces it when attached to RowChanging. A
        /// table with no primary key makes PrimaryKey[0] throw. The error is shown in a message box
        /// and the loop goes on with the next table.
        /// </summary>
        public static void SetPrimaryId(DataSet ds)
        {
            foreach (DataTable table in ds.Tables)
            {
                try
                {
                    table.PrimaryKey[0].DefaultValue = GenerateId(table.TableName);
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        /// <summary>
        /// Merges values from the first table of FromDs into the first table of ds. Each join
        /// string has the form "targetColumn|sourceColumn", and for each source row they build a
        /// filter such as ACCID = 'A1', with further clauses joined by and. A matching target row
        /// gets each Addfieldname from the Fromfield at the same index. With no match, a new row is
        /// added that copies every same-named column as text, then the add fields. Nothing happens
        /// when the target table is empty.
        /// </summary>
        private static void addColumnFromDS(DataSet ds, string[] Addfieldname, DataSet FromDs, string[] primaryfieldname, string[] Fromfield)
        {
            if (ds.Tables[0].Rows.Count != 0)
            {
                string filterRow=string.Empty;
                string[] joinFields;
                DataRow[] drFromRows = FromDs.Tables[0].Select();
                for (int iLoop = 0; iLoop < drFromRows.Length; iLoop++)
                {
                    for (int i = 0; i < primaryfieldname.Length; i++)
                    {
                        joinFields = primaryfieldname[i].Split('|');

                        // The first clause starts the filter over, and later clauses are appended
                        // with and. Source values pass through CleanString, so a quote inside a
                        // value stays inside its literal.
                        if (i == 0)
                        {
                            if (joinFields.Length > 1)
                            {
                                filterRow = joinFields[0] + " = '" + CleanString(drFromRows[iLoop][joinFields[1]].ToString()) + "'";
                            }
                        }
                        else
                        {
                            filterRow = filterRow + " and " + joinFields[0] + " = '" + CleanString(drFromRows[iLoop][joinFields[1]].ToString()) + "'";
                        }
                    }

                    DataRow[] dr = ds.Tables[0].Select(filterRow);
                    if (dr.Length == 0)
                    {
                        DataRow drblank = ds.Tables[0].NewRow();
                        for (int i = 0; i < FromDs.Tables[0].Columns.Count; i++)
                        {
                            if(ds.Tables[0].Columns.Contains(FromDs.Tables[0].Columns[i].ColumnName))
                                drblank[FromDs.Tables[0].Columns[i].ColumnName] = drFromRows[iLoop][FromDs.Tables[0].Columns[i].ColumnName].ToString();
                        }
                        for (int i = 0; i < Addfieldname.Length; i++)
                        {
                            drblank[Addfieldname[i]] = drFromRows[iLoop][Fromfield[i]];
                        }
                        ds.Tables[0].Rows.Add(drblank);
                    }
                    else
                    {
                        // Only the first matching row is updated, even when several match.
                        dr[0].BeginEdit();
                        for (int i = 0; i < Addfieldname.Length; i++)
                        {
                            dr[0][Addfieldname[i]] = drFromRows[iLoop][Fromfield[i]];
                        }
                        dr[0].EndEdit();
                    }


                }
            }
        }

        /// <summary>
        /// Does the same join and copy as addColumnFromDS, with two differences. A source row with
        /// no match is inserted only when InsertToDS is true. On a match, only the first
        /// Addfieldnames/Fromfields pair is copied, but into every matching row rather than just
        /// the first. Nothing happens when the target table is empty.
        /// </summary>
        public static void FillColumnFromDS(DataSet ds, DataSet FromDs, string[] strJoinStrings, string[] Addfieldnames, string[] Fromfields, bool InsertToDS)
        {
            if (ds.Tables[0].Rows.Count != 0)
            {
                string filterRow = string.Empty;
                string[] joinFields;
                DataRow[] drFromRows = FromDs.Tables[0].Select();
                for (int iLoop = 0; iLoop < drFromRows.Length; iLoop++)
                {
                    for (int i = 0; i < strJoinStrings.Length; i++)
                    {
                        joinFields = strJoinStrings[i].Split('|');

                        if (i == 0)
                        {
                            if (joinFields.Length > 1)
                            {
                                filterRow = joinFields[0] + " = '" + CleanString(drFromRows[iLoop][joinFields[1]].ToString()) + "'";
                            }
                        }
                        else
                        {
                            filterRow = filterRow + " and " + joinFields[0] + " = '" + CleanString(drFromRows[iLoop][joinFields[1]].ToString()) + "'";
                        }
                    }

                    DataRow[] dr = ds.Tables[0].Select(filterRow);
                    if (dr.Length == 0)
                    {
                        if (InsertToDS)
                        {
                            DataRow drblank = ds.Tables[0].NewRow();
                            for (int i = 0; i < FromDs.Tables[0].Columns.Count; i++)
                            {
                                if (ds.Tables[0].Columns.Contains(FromDs.Tables[0].Columns[i].ColumnName))
                                    drblank[FromDs.Tables[0].Columns[i].ColumnName] = drFromRows[iLoop][FromDs.Tables[0].Columns[i].ColumnName].ToString();
                            }
                            for (int i = 0; i < Addfieldnames.Length; i++)
                            {
                                drblank[Addfieldnames[i]] = drFromRows[iLoop][Fromfields[i]];
                            }
                            ds.Tables[0].Rows.Add(drblank);
                        }
                    }
                    else
                    {
                        dr[0].BeginEdit();
                        for (int i = 0; i < dr.Length; i++)
                        {
                            dr[i][Addfieldnames[0]] = drFromRows[iLoop][Fromfields[0]];
                        }
                        dr[0].EndEdit();
                    }

                }
            }
        }

        /// <summary>
        /// RowChanging handler that gives the table's first primary-key column a new GenerateId
        /// default, so the next new row gets an id different from the one just changed. The table
        /// must have a primary key.
        /// </summary>
        public static void Utility_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            string PrimaryKey = e.Row.Table.PrimaryKey[0].ColumnName;
            DataTable myTable= e.Row.Table;

            myTable.Columns[PrimaryKey].DefaultValue = GenerateId(myTable.TableName);
        }


        /// <summary>
        /// Reports whether any row's searchField text equals searchValue exactly; values are
        /// compared as ToString forms, so a numeric 5 matches "5". An empty searchValue returns
        /// false without scanning, and the scan does not stop at the first hit.
        /// </summary>
        public static bool searchValue(DataTable tablename, string searchField, string searchValue)
        {
            int iLoop;
            bool tempExist=false;
            if((searchValue.ToString()==string.Empty) || (searchValue.ToString()==null))
            {
                tempExist=false;
            }
            else
            {
                for (iLoop = 0; iLoop < tablename.Rows.Count; iLoop++)
                {
                    if (tablename.Rows[iLoop][searchField.ToString()].ToString() == searchValue.ToString())
                    {
                        tempExist=true;
                    }
                }
            }

            return tempExist;
        }

        /// <summary>
        /// Counts characters equal to searchString. Each character is compared as a one-character
        /// string, so a longer searchString never matches and gives 0.
        /// </summary>
        public static int countChar(string myString, string searchString)
        {
            int iVal=0;
            foreach (char myChar in myString)
            {
                if (myChar.ToString() == searchString)
                {
                    iVal++;
                }
            }
            return iVal;
        }

        /// <summary>
        /// Returns true when the lower-cased text contains any of the six keywords anywhere,
        /// including inside other words, so "Updated" or "salter" also return true. Null returns
        /// false.
        /// </summary>
        public static bool sqlIntruderCheck(string inputString)
        {
            if (inputString == null)
            {
                return false;
            }
            else
            {
                inputString = inputString.ToLower();
                Regex select = new Regex("select");
                Regex delete = new Regex("delete");
                Regex update = new Regex("update");
                Regex insert = new Regex("insert");
                Regex truncate = new Regex("truncate");
                Regex alter = new Regex("alter");

                if (select.IsMatch(inputString) || delete.IsMatch(inputString) || update.IsMatch(inputString) || insert.IsMatch(inputString) || truncate.IsMatch(inputString) || alter.IsMatch(inputString))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Trims, then matches a pattern: a local part of letters, digits, underscore, hyphen and
        /// dot; '@'; either dotted labels or a bracketed run of three numeric groups; and an ending
        /// of 2 to 4 letters or 1 to 3 digits, optionally followed by ']'. A name, '@', one or more
        /// dotted labels and a three-letter ending passes, while text containing a space fails.
        /// Null returns false.
        /// </summary>
        public static bool isEmail(string inputEmail)
        {
            if(inputEmail==null)
            {
                return false;
            }
            else
            {
                inputEmail = inputEmail.Trim();
                string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" + @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" + @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
                Regex re=new Regex(strRegex);
                if (re.IsMatch(inputEmail))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only digits (codes 48 to 57), '-' (45), '+' (43) and space (32), stopping at the
        /// first other character. An empty string returns true because nothing is checked, and null
        /// returns false.
        /// </summary>
        public static bool isPhoneCode(string inputPhoneCode)
        {
            if (inputPhoneCode == null)
            {
                return false;
            }
            else
            {
                char charCode;
                int myPhoneLength = inputPhoneCode.Length;
                int charseq;
                bool myFlag = true;

                for (int i = 0; i < myPhoneLength; i++)
                {
                    charCode = char.Parse(inputPhoneCode.Substring(i, 1));
                    charseq = (int)charCode;

                    if ((charseq >= 48 && charseq <= 57) || (charseq == 45) || (charseq == 43) || (charseq == 32))
                    {
                        myFlag = myFlag;
                    }
                    else
                    {
                        myFlag = false;
                        break;
                    }
                }
                return myFlag;
            }
        }

        /// <summary>
        /// Works like isPhoneCode, but only digits and spaces pass, so "+12" fails on the '+'.
        /// Empty text returns true.
        /// </summary>
        public static bool isPhoneNo(string inputPhoneNo)
        {
            if (inputPhoneNo == null)
            {
                return false;
            }
            else
            {
                char charCode;
                int myPhoneLength = inputPhoneNo.Length;
                int charseq;
                bool myFlag = true;

                for (int i = 0; i < myPhoneLength; i++)
                {
                    charCode = char.Parse(inputPhoneNo.Substring(i, 1));
                    charseq = (int)charCode;

                    if ((charseq >= 48 && charseq <= 57) || (charseq == 32))
                    {
                        myFlag = myFlag;
                    }
                    else
                    {
                        myFlag = false;
                        break;
                    }
                }
                return myFlag;
            }
        }

        /// <summary>
        /// True when every character is an ASCII digit 0 to 9; signs, decimal points and spaces
        /// fail, and an empty string returns true. FillLink and getSysFullIPAddress use it on the
        /// first and last characters of an address.
        /// </summary>
        public static bool isNumber(string inputNumber)
        {
            if (inputNumber == null)
            {
                return false;
            }
            else
            {
                char charCode;
                int myNumberLength = inputNumber.Length;
                int charseq;
                bool myFlag = true;

                for (int i = 0; i < myNumberLength; i++)
                {
                    charCode = char.Parse(inputNumber.Substring(i, 1));
                    charseq = (int)charCode;

                    if (charseq >= 48 && charseq <= 57)
                    {
                        myFlag = myFlag;
                    }
                    else
                    {
                        myFlag = false;
                        break;
                    }
                }
                return myFlag;
            }
        }

        public static void swapIT(ref decimal fVal, ref decimal sVal)
        {
            decimal temp = fVal;
            fVal = sVal;
            sVal = temp;
        }


        /// <summary>
        /// Returns the last iLen characters, so right("ABCDE", 2) is "DE". Zero or a negative iLen
        /// returns the whole string, and an iLen longer than the string makes Substring throw.
        /// </summary>
        public static string right(string strParam, int iLen)
        {
            if (iLen > 0)
            {
                return strParam.Substring(strParam.Length - iLen, iLen);
            }
            else
            {
                return strParam;
            }
        }

        /// <summary>
        /// Chooses a rule by the text of decPaisa, in the current culture's format, so scale
        /// matters: 0.1, 0.10 and 0.100 share a case, while 0.25 falls to the two-place default.
        /// The 0.1 and 0.001 cases use decimal.Round, which sends halves to the even digit, so 2.45
        /// at one place gives 2.4.
        /// </summary>
        public static decimal roundByPaisa(decimal decAmount, decimal decPaisa)
        {
            // supporting roundoff units are Paaisa with 2 decimal
            // supporting roundoff values are 0.100, 1.000

            decimal decResult=0;
            switch (decPaisa.ToString().Trim())
            {
                case ("0.100"):
                case ("0.10"):
                case ("0.1"):
                    {
                        decResult = decimal.Round(decAmount,1);
                        break;
                    }
                case ("1.000"):
                case ("1.00"):
                case ("1"):
                    {
                        // For whole-unit rounding, an amount ending exactly in .5 is raised by 0.1
                        // before Math.Round, whose default sends halves to even. So 2.5 becomes
                        // 2.6 and rounds to 3 rather than 2. Other fractions round as usual, 2.4
                        // to 2 and 2.6 to 3. Amounts outside the Int32 range make the int cast
                        // throw OverflowException.
                        int iIntVal=(int)decimal.Parse(decAmount.ToString());
                        decimal dcDecimalVal = decAmount - iIntVal;
                        if (double.Parse(dcDecimalVal.ToString()) == 0.5)
                        {
                            double doAmt = double.Parse(decAmount.ToString());
                            doAmt = doAmt + 0.1;
                            decAmount = decimal.Parse(doAmt.ToString());
                        }
                        decResult = System.Math.Round(decAmount, 0);
                        break;
                    }
                case ("0.001"):
                    {
                        decResult = decimal.Round(decAmount,3);
                        break;
                    }
                // Rounds a positive amount up to the next half unit. The amount is formatted to
                // exactly two decimals; cents from 1 to 50 then become .5, and 51 to 99 become a
                // whole unit. So 12.34 gives 12.5, 12.51 gives 13, and 12.00 stays 12.
                case ("0.5"):
                case ("0.50"):
                    {
                        //Used to get 1 or 0.5 rupee roundoff
                        string strResVal = decAmount.ToString("0.00", CultureInfo.InvariantCulture);

                        string[] valResVal = strResVal.Split('.');

                        int val1 = int.Parse(valResVal[0]);
                        int i2DecResVal = int.Parse(valResVal[1]);
                        double val2 = 0;
                        if (i2DecResVal > 0)
                        {
                            if (i2DecResVal <= 50)
                                val2 = 0.5;
                            else
                                val2 = 1;
                        }
                        decResult = (decimal)val1 + (decimal)val2;
                        break;
                    }
                // Any other unit, 0.01 included, rounds to two places with halves to even.
                default:
                    {
                        decResult = decimal.Round(decAmount,2);
                        break;
                    }
            }

            return decResult;
        }

        /// <summary>
        /// Unlike the default of decimal.Round, halves go away from zero: 2.345 at two places gives
        /// 2.35, and -2.345 gives -2.35.
        /// </summary>
        public static decimal roundToNearest(decimal decAmount, int intDeciPlace)
        {
            return decimal.Round(decAmount, intDeciPlace, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Ceiling moves up to the next whole number: 10.01 gives 11, 10.00 stays 10, and -10.5
        /// gives -10.
        /// </summary>
        public static decimal roundToNearestNextRupee(decimal decAmount)
        {
            return System.Math.Ceiling(decAmount);
        }

        /// <summary>
        /// Dispatches on the configured round-off type. Type 2 rounds to two places with halves
        /// away from zero; 1, 0.1 and 0.5 go to roundByPaisa; -12 takes the ceiling. Any other
        /// value returns the amount unchanged.
        /// </summary>
        public static decimal roundByRoundOffType(decimal decAmount, decimal roundofftype)
        {
            if (roundofftype == 2)
            {
                decAmount = roundToNearest(decAmount, 2);
            }
            else if (roundofftype == 1 || roundofftype == 0.1m || (double)roundofftype == 0.1
                || roundofftype == 0.5m || (double)roundofftype == 0.5) // ROund to nearest 0.1 or 1 or 0.5
            {
                decAmount = roundByPaisa(decAmount, roundofftype);
            }
            
            else if (roundofftype == -12)
            {
                decAmount = roundToNearestNextRupee(decAmount);
            }
          
            return decAmount;
        }

        /// <summary>
        /// Takes the table name from Tables[0], so the flag filter and the values both come from
        /// the first table.
        /// </summary>
        public static string inQueryString(DataSet ds, string fieldName, string sFlagName)
        {
            return inQueryString(ds, fieldName, ds.Tables[0].TableName, sFlagName);
        }

        /// <summary>
        /// Builds a comma-separated list of quoted values for a SQL IN clause; the values A1 and
        /// B'C give 'A1','B''C'. When sFlagName is set and exists as a column, only rows whose flag
        /// equals 1 are used; with no flag, all rows are used. The filter is written to the table's
        /// DefaultView, so it stays in force for anything else using that view. No rows gives an
        /// empty string.
        /// </summary>
        public static string inQueryString(DataSet ds, string fieldName, string tableName, string sFlagName)
        {
            string strMyValues = string.Empty;
            // This unfiltered view of Tables[0] is the one used when a flag name is given but no
            // such column exists.
            DataView dv = new DataView(ds.Tables[0]);

            if (sFlagName != string.Empty && sFlagName != null)
            {
                if (ds.Tables[tableName].Columns.Contains(sFlagName))
                {
                    ds.Tables[tableName].DefaultView.RowFilter = sFlagName + "=1";
                    dv = ds.Tables[tableName].DefaultView;
                }
            }

            else
            {
                ds.Tables[tableName].DefaultView.RowFilter = "1=1";
                dv = ds.Tables[tableName].DefaultView;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if (i == 0)
                {
                    strMyValues = strMyValues + "'" + CleanString(dv[i][fieldName].ToString()) + "'";
                }
                else
                {
                    strMyValues = strMyValues + "," + "'" + CleanString(dv[i][fieldName].ToString()) + "'";
                }
            }
            return strMyValues;
        }

        /// <summary>
        /// Appends copies of rows between tables whose names match ignoring case, copying only the
        /// columns both tables have; columns found only in the destination keep their defaults.
        /// Rows go in through Rows.Add and enter as Added rows, without being matched to existing
        /// ones, so a repeated primary key can throw ConstraintException.
        /// </summary>
        public static void dumpDSToDS(DataSet sourceDS, DataSet destDS, bool setAsAdded)
        {
            foreach (DataTable sourcedt in sourceDS.Tables)
            {
                foreach (DataTable destdt in destDS.Tables)
                {
                    if (sourcedt.TableName.ToLower() == destdt.TableName.ToLower())
                    {
                        foreach (DataRow sourcedr in sourcedt.Rows)
                        {
                            DataRow destdr = destdt.NewRow();

                            foreach (DataColumn dc in sourcedt.Columns)
                            {
                                if (destdt.Columns[dc.ColumnName] != null)
                                {
                                    destdr[dc.ColumnName] = sourcedr[dc.ColumnName];
                                }
                            }

                            if (setAsAdded && destdr.RowState == DataRowState.Unchanged)
                            {
                                destdr.SetAdded();
                            }
                            destDS.Tables[destdt.TableName].Rows.Add(destdr);
                        }
                    }
                }
            }
        }

        public static void dumpDSToDS(DataSet sourceDS, DataSet destDS)
        {
            dumpDSToDS(sourceDS, destDS, false);
        }

        /// <summary>
        /// Subtracting DayOfYear lands on the last day of the previous year, and adding one gives
        /// the first day of dt's year. DayOfYear 40, for example, steps back 40 days and then
        /// forward one. The time of day is kept.
        /// </summary>
        public static DateTime getClYrStartDt(DateTime dt)
        {
            int i = dt.DayOfYear * -1;
            DateTime datet = dt.AddDays(i);
            datet = datet.AddDays(1);

            return datet;
        }

        /// <summary>
        /// Uses the same step with Day, giving the first day of dt's month with the time of day
        /// kept.
        /// </summary>
        public static DateTime getMonthStartDt(DateTime dt)
        {
            int i = dt.Day * -1;
            DateTime datet = dt.AddDays(i);
            datet = datet.AddDays(1);

            return datet;

        }

        /// <summary>
        /// Moving a month forward and then back by that date's day number gives the last day of
        /// dt's month. AddMonths clamps to the shorter month, so day 31 of month 1 becomes day 28
        /// or 29 of month 2; subtracting that many days lands on day 31 of month 1. The time of day
        /// is kept.
        /// </summary>
        public static DateTime getMonthEndDt(DateTime dt)
        {
            dt = dt.AddMonths(1);
            dt = dt.AddDays(dt.Day * -1);

            return dt;

        }

        /// <summary>
        /// Numbers outside 1 to 12 give an empty string.
        /// </summary>
        public static string getMonthFullName(int monthNumber)
        {
            string strMonthName = string.Empty;
            switch (monthNumber)
            {
                case 1:
                    strMonthName = "January";
                    break;
                case 2:
                    strMonthName = "February";
                    break;
                case 3:
                    strMonthName = "March";
                    break;
                case 4:
                    strMonthName = "April";
                    break;
                case 5:
                    strMonthName = "May";
                    break;
                case 6:
                    strMonthName = "June";
                    break;
                case 7:
                    strMonthName = "July";
                    break;
                case 8:
                    strMonthName = "August";
                    break;
                case 9:
                    strMonthName = "September";
                    break;
                case 10:
                    strMonthName = "October";
                    break;
                case 11:
                    strMonthName = "November";
                    break;
                case 12:
                    strMonthName = "December";
                    break;

            }

            return strMonthName;
        }

        /// <summary>
        /// Maps month numbers to a second set of fixed name strings; numbers outside 1 to 12 also
        /// give an empty string.
        /// </summary>
        public static string getMonthFullNameK(int monthNumber)
        {
            string strMonthName = string.Empty;
            switch (monthNumber)
            {
                case 1:
                    strMonthName = "d£ÀªÀj";
                    break;
                case 2:
                    strMonthName = "¥sÉ§æªÀj";
                    break;
                case 3:
                    strMonthName = "ªÀiÁZïð";
                    break;
                case 4:
                    strMonthName = "J¦æ¯ï";
                    break;
                case 5:
                    strMonthName = "ªÉÄÃ";
                    break;
                case 6:
                    strMonthName = "dÆ£ï";
                    break;
                case 7:
                    strMonthName = "dÄ¯Á¬Ä";
                    break;
                case 8:
                    strMonthName = "CUÉÆÃ¸ÀÄÛ";
                    break;
                case 9:
                    strMonthName = "¸À¥ÀÖA§gÀ";
                    break;
                case 10:
                    strMonthName = "MPÉÆÖÃ§gÀ";
                    break;
                case 11:
                    strMonthName = "£ÀªÀA§gÀ";
                    break;
                case 12:
                    strMonthName = "zÀ±ÀA§gÀ";
                    break;

            }

            return strMonthName;
        }


        /// <summary>
        /// Turns each ASCII byte into decimal text after adding an offset that starts at 10 and
        /// grows by one per character, with no separators. "AB" gives 65+10 and 66+11, so "7577".
        /// ASCIIEncoding replaces non-ASCII characters with '?' first, and the output length
        /// depends on how many digits each sum has.
        /// </summary>
        public static string encrypt(string strPassword)
        {
            string strEncryptPassword = string.Empty;
            int j = 10;
            ASCIIEncoding asciis = new ASCIIEncoding();
            byte[] bytesenc = asciis.GetBytes(strPassword);

            foreach (byte bytee in bytesenc)
            {
                strEncryptPassword = strEncryptPassword + (bytee + j);
                j++;
            }

            return strEncryptPassword;
        }

        /// <summary>
        /// Rewrites a SQL-style condition: whole-word and/or become AND/OR, and every field
        /// reference starting with tableName and a dot is wrapped in braces. With tableName "inv",
        /// "Inv.Amt &gt; 5 and Inv.Type = 'X'" becomes "{inv.amt} &gt; 5 AND {inv.type} = 'x'". The
        /// whole text is lower-cased first, literals included, and any &amp; or | already in the
        /// text also turns into AND or OR.
        /// </summary>
        public static string convertToCrystal(string strQueryCondi, string tableName)
        {
            strQueryCondi = strQueryCondi.ToLower();
            // and/or become single-character markers so the Split below can cut on them like the
            // comparison operators and parentheses.
            strQueryCondi = Regex.Replace(strQueryCondi, @"\band\b", "&");
            strQueryCondi = Regex.Replace(strQueryCondi, @"\bor\b", "|");

            string[] strQueryCondiArr = strQueryCondi.Split('<','>','=','&','|','(',')');
            string strBracedField = string.Empty;
            int j;

            foreach (string st in strQueryCondiArr)
            {
                strBracedField = "{" + st.Trim() + "}";

                if (st.Trim().StartsWith(tableName.ToLower() + "."))
                {
                    if (st != strBracedField)
                    {
                        // The lookarounds replace the token only where it is not part of a longer
                        // word, so "inv.amt" is not braced inside "inv.amount". Updating
                        // strQueryCondiArr as well means a repeated reference, now braced, no
                        // longer starts with the table prefix and is not wrapped twice.
                        strQueryCondi = Regex.Replace(strQueryCondi, @"(?<!\w)" + Regex.Escape(st.Trim()) + @"(?!\w)", strBracedField);
                        for (j = 0; j < strQueryCondiArr.Length; j++)
                        {
                            if (strQueryCondiArr[j].Trim() == st.Trim())
                            {
                                strQueryCondiArr[j] = strBracedField;
                            }
                        }
                    }
                }

            }

            strQueryCondi = strQueryCondi.Replace("&", "AND");
            strQueryCondi = strQueryCondi.Replace("|", "OR");

            return strQueryCondi;
        }

        /// <summary>
        /// Returns a text-file path in the temp folder, starting at P1.TXT and counting up through
        /// P2.TXT, P3.TXT and so on. A name that does not exist yet is created empty and returned.
        /// An existing file is returned as it is, contents intact, unless its attribute text has
        /// the piece "33", readonly or hidden, in which case the next number is tried.
        /// </summary>
        public static string getTempTxtFileName()
        {
            int icnt = 1;
            bool iIncl = false;
            string strTempPath = System.IO.Path.GetTempPath();
            string strRealFileName = @"\P1.TXT";
            System.IO.FileStream fs;
            System.IO.FileInfo fInfo;

            while (true)
            {
                fInfo = new System.IO.FileInfo(strTempPath + strRealFileName);
                if (!fInfo.Exists)
                {
                    fs = fInfo.Create();
                    fs.Close();
                    break;
                }
                else
                {
                    string fileAttr = fInfo.Attributes.ToString().ToLower();
                    string[] strAttrArr = fileAttr.Split(',');
                    iIncl = false;

                    if (strAttrArr.Length > 0)
                    {
                        foreach (string strAttr in strAttrArr)
                        {
                            if (strAttr == "33" || strAttr == FileAttributes.ReadOnly.ToString().ToLower()
                                || strAttr == FileAttributes.Hidden.ToString().ToLower())
                            {
                                iIncl = true;
                            }
                        }
                    }

                    if (!iIncl)
                    {
                        break;
                    }
                }

                icnt++;
                strRealFileName = "P" + icnt + ".TXT";
            }

            return fInfo.FullName;
        }

        /// <summary>
        /// Returns the temp-folder path fileName.extension once nothing is there. An existing file
        /// is deleted, and if the delete fails a counter is added to the name, so "rpt" goes on to
        /// rpt2, rpt3 and so on. The loop ends only when the file was absent or has been deleted.
        /// </summary>
        public static string getTempFileName(string fileName, string extension)
        {
            int icnt = 1;
            bool iIncl = false;
            string strTempPath = System.IO.Path.GetTempPath();
            string strFileName = fileName;
            string strFileWithPath = string.Empty;

            iIncl = true;
            while (iIncl)
            {
                strFileWithPath = strTempPath + strFileName;
                System.IO.FileInfo fInfo = new System.IO.FileInfo(strFileWithPath + "." + extension);
                if (!fInfo.Exists)
                {
                    iIncl = false;
                    break;
                }
                else
                {
                    iIncl = false;
                    try
                    { 
                        fInfo.Delete();
                    }
                    catch
                    {
                        icnt++;
                        iIncl = true;
                        strFileName = fileName + icnt;
                    }
                }
            }

            return strFileWithPath + "." + extension;
        }
        /// <summary>
        /// Prints a text file by writing PRINT.BAT into the temp folder with one command, type
        /// "file" &gt;prn, which sends the text to the PRN device. It then runs the batch file and
        /// waits for it. A missing text file only shows a message. An existing PRINT.BAT is
        /// overwritten, after its read-only or hidden attributes are cleared so it can be written.
        /// </summary>
        public static void printTxtFile(string strFileName) // To Prinet Text File
        {
            string strTempPath = System.IO.Path.GetTempPath();
            System.IO.FileInfo fInfo = new System.IO.FileInfo(strTempPath + @"\PRINT.BAT");

            System.IO.FileInfo fInfoTxt = new System.IO.FileInfo(strFileName);

            if (!fInfoTxt.Exists)
            {
                MessageBox.Show("Text File is not Created or Exists");
                return;
            }

            if (fInfo.Exists)
            {
                string fileAttr = fInfo.Attributes.ToString().ToLower();
                string[] strAttrArr = fileAttr.Split(',');

                if (strAttrArr.Length > 0)
                {
                    foreach (string strAttr in strAttrArr)
                    {
                        if (strAttr == "33" || strAttr == FileAttributes.ReadOnly.ToString().ToLower()
                            || strAttr == FileAttributes.Hidden.ToString().ToLower())
                        {
                            fInfo.Attributes = FileAttributes.Normal;
                        }
                    }
                }
                using (StreamWriter srw = new StreamWriter(fInfo.FullName))
                {
                    srw.Write("type \"" + strFileName + "\" >prn");
                    srw.Flush();
                    srw.Close();
                }
            }
            else
            {
                using (StreamWriter srw = System.IO.File.CreateText(strTempPath + @"\PRINT.BAT"))
                {
                    srw.Write("type \"" + strFileName + "\" >prn");
                    srw.Flush();
                    srw.Close();

                    fInfo = new System.IO.FileInfo(strTempPath + @"\PRINT.BAT");
                }
            }
            {
                try
                {
                    // Start and WaitForExit run the batch file and block the calling thread until
                    // it exits. Any failure is shown in a message box instead of being thrown.
                    Process myproc = new Process();
                    myproc.StartInfo.FileName = fInfo.FullName;
                    myproc.Start();
                    myproc.WaitForExit();
                }

                catch (Exception e)
                {
                    MessageBox.Show("Error:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Removes the named column, matched ignoring case, from every table that has it. Tables
        /// where CanRemove says no are skipped, such as when the column is part of a constraint or
        /// is used by an expression column.
        /// </summary>
        public static void deleteColumn(DataSet ds, string colName)
        {
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (ds.Tables[i].Columns.Contains(colName))
                {
                    if (ds.Tables[i].Columns.CanRemove(ds.Tables[i].Columns[colName]))
                    {
                        ds.Tables[i].Columns.Remove(colName);
                    }
                }
            }
        }

        /// <summary>
        /// Stamps EDT on every live row of the given DataSet, so every table in it needs an EDT
        /// column.
        /// </summary>
        private static void fillEdt(DataSet ds, DateTime eDt)
        {
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                            row["EDT"] = eDt;
                    }
                }
            }
        }

        /// <summary>
        /// For each row that ds holds as Deleted, builds a new row in a schema clone with the row's
        /// original values, except R = 5 and EDT = edt. The clone is then merged back into ds
        /// without preserving changes. Original values are read because the current version of a
        /// deleted row cannot be accessed. GetChanges returns null when nothing is deleted, and
        /// then ds is left alone.
        /// </summary>
        private static void fillRstateForDeleted(DataSet ds, DateTime edt)
        {
            DataSet dsclone2ch = null;

            DataSet dschange = ds.GetChanges(DataRowState.Deleted);
            if (dschange != null)
            {
                dsclone2ch = dschange.Clone();

                DataRow tempDR;
                foreach (DataTable dsTable in dschange.Tables)
                {
                    foreach (DataRow dsRow in dsTable.Rows)
                    {
                        tempDR = dsclone2ch.Tables[dsTable.TableName].NewRow();
                        foreach (DataColumn dsCol in dsTable.Columns)
                        {
                            if (dsCol.ColumnName.ToLower() != "r" && dsCol.ColumnName.ToLower() != "edt")
                            {
                                tempDR[dsCol.ColumnName] = dsRow[dsCol.ColumnName, DataRowVersion.Original];
                            }
                            else
                            {
                                if (dsCol.ColumnName.ToLower() == "r")
                                {
                                    tempDR[dsCol.ColumnName] = 5;
                                }
                                else if (dsCol.ColumnName.ToLower() == "edt")
                                {
                                    tempDR[dsCol.ColumnName] = edt;
                                }
                            }
                        }

                        dsclone2ch.Tables[dsTable.TableName].Rows.Add(tempDR);
                    }
                }
            }
            if (dsclone2ch != null)
            {
                ds.Merge(dsclone2ch, false);
            }
        }

        /// <summary>
        /// Marks the DataSet with a PrepareDSForUpdation extended property, added only once, then
        /// stamps EDT on changed rows and builds the R = 5 rows for deleted ones.
        /// </summary>
        private static void prepareDsForUpdation(DataSet ds, DateTime eDt)
        {
            if (!ds.ExtendedProperties.Contains("PrepareDSForUpdation"))
            {
                ds.ExtendedProperties.Add("PrepareDSForUpdation", true);
            }

            fillEdt(ds.GetChanges(), eDt);

            fillRstateForDeleted(ds, eDt);
        }

        /// <summary>
        /// Prepares deleted rows the same way, taking the stamp time from EDt of the fact table's
        /// first row. That value must be a DateTime, since a DBNull makes the cast throw.
        /// </summary>
        private static void prepareDsForUpdation(DataSet ds, string factTableName)
        {

            if (!ds.ExtendedProperties.Contains("PrepareDSForUpdation"))
            {
                ds.ExtendedProperties.Add("PrepareDSForUpdation", true);
            }

            if (ds != null)
            {
                object dtEDt = ds.Tables[factTableName].Rows[0]["EDt"];

                if (factTableName != null && factTableName != string.Empty)
                {
                    DataRow factDR = ds.Tables[factTableName].Rows[0];
                    if (factDR.RowState != DataRowState.Deleted)
                    {
                        dtEDt = factDR["EDt"];
                    }
                }

                fillRstateForDeleted(ds, (DateTime)dtEDt);
            }
        }

        /// <summary>
        /// Returns midnight on the last day of the quarter that holds date; a quarter's own last
        /// day rolls on to the next quarter's end. The quarter is the month divided by 3, rounded
        /// up. Month 5 gives 1 with remainder 2, so quarter 2, ending in month 6. Day 30 of month 6
        /// first moves to month 7, which is quarter 3, ending in month 9.
        /// </summary>
        public static DateTime getNextCalendarQuarter(DateTime date)
        {
            int iMonth = date.Month;
            int iDay = date.Day;

            if ((iMonth == 3 && iDay == 31) || (iMonth == 6 && iDay == 30) || (iMonth == 9 && iDay == 30) || (iMonth == 12 && iDay == 31))
            {
                date = date.AddDays(1);
            }

            int inQuarter = date.Month / 3;
            if (date.Month % 3 != 0)
            {
                inQuarter = inQuarter + 1;
            }


            int putSameYear = date.Year;
            int putSameYearDay;

            if (inQuarter == 1)
            {
                putSameYearDay = DateTime.DaysInMonth(putSameYear, 3);
                // Formatting through CleanDate and parsing again drops the 23:59:59.999 time, so
                // the result is at midnight. Both steps use the current culture.
                return DateTime.Parse(CleanDate(new DateTime(putSameYear, 3, putSameYearDay, 23, 59, 59, 999).ToString()));
            }
            else if (inQuarter == 2)
            {
                putSameYearDay = DateTime.DaysInMonth(putSameYear, 6);
                return DateTime.Parse(CleanDate(new DateTime(putSameYear, 6, putSameYearDay, 23, 59, 59, 999).ToString()));
            }
            else if (inQuarter == 3)
            {
                putSameYearDay = DateTime.DaysInMonth(putSameYear, 9);
                return DateTime.Parse(CleanDate(new DateTime(putSameYear, 9, putSameYearDay, 23, 59, 59, 999).ToString()));
            }
            else
            {
                putSameYearDay = DateTime.DaysInMonth(putSameYear, 12);
                return DateTime.Parse(CleanDate(new DateTime(putSameYear, 12, putSameYearDay, 23, 59, 59, 999).ToString()));
            }
        }


        /// <summary>
        /// interwalPrdType 0 adds years, 1 adds months and 2 adds days; any other type returns dt
        /// unchanged. A negative interwal moves the date back.
        /// </summary>
        public static DateTime getNextInterwalDate(DateTime dt,int interwal, int interwalPrdType)
        {
            switch(interwalPrdType)
            {
                case 0:
                    {
                        dt = dt.AddYears(interwal);
                        break;
                    }
                case 1:
                    {
                        dt = dt.AddMonths(interwal);
                        break;
                    }
                case 2:
                    {
                        dt = dt.AddDays(interwal);
                        break;
                    }
            }

            return dt;
        }


        /// <summary>
        /// Steps back to the first day of dt's quarter, then one day earlier, giving the previous
        /// quarter's last day at midnight. Month 5 gives 5 - (4 % 3) = 4, day 1, minus a day, so
        /// the last day of month 3. A date in month 1 gives the last day of the previous year.
        /// </summary>
        public static DateTime getLastCalendarQuarter(DateTime date)
        {
            return new DateTime(date.Year, date.Month - (date.Month - 1) % 3,1).AddDays(-1); 
        }

        /// <summary>
        /// Counts whole calendar months from fromDate to toDate. A month has at least 28 days, so
        /// Days/28 is an upper bound; the loop tries that many months and steps down until fromDate
        /// plus those months is not past toDate. 95 days, for example, starts the search at 3.
        /// Fewer than 28 days, or a toDate before fromDate, gives 0.
        /// </summary>
        public static int monthDifference(DateTime fromDate, DateTime toDate)
        {
            int monthDiff = 0;
            int privMonth = 0;

            TimeSpan spanDiff = toDate.Subtract(fromDate);

            if (spanDiff.Days != 0)
            {
                monthDiff = spanDiff.Days / 28;

                if (monthDiff > 0)
                {
                    for (; monthDiff > 0; monthDiff--)
                    {


                        if (fromDate.AddMonths(monthDiff) <= toDate)
                        {
                            privMonth = monthDiff;
                            // Setting monthDiff to 0 ends the loop after its decrement, keeping
                            // the count just found.
                            monthDiff = 0;
                        }
                    }
                }
            }

            return privMonth;
        }

        /// <summary>
        /// Rounds partial months up. After the whole months from monthDifference, any leftover
        /// whole day adds one, so one month and three days gives 2. A leftover of less than one day
        /// does not count.
        /// </summary>
        public static int monthDifferenceDayRoundToMonth(DateTime fromDate, DateTime toDate)
        {
            int monthDiff = monthDifference(fromDate, toDate);
            fromDate = fromDate.AddMonths(monthDiff);
            TimeSpan timeDiff = toDate.Subtract(fromDate);
            if (timeDiff.Days != 0)
            {
                monthDiff++;
            }
            return monthDiff;
        }

        /// <summary>
        /// Counts days between the two dates with their times dropped, stepping a month at a time
        /// and adding each month's length, then the days that remain. The total equals the plain
        /// day difference. A toDate before fromDate skips the loop and returns a negative count.
        /// </summary>
        public static int dayDifference(DateTime fromDate, DateTime toDate)
        {
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);

            int iTempDays = 0;
            DateTime tempFromDate = fromDate;
            while (fromDate < toDate)
            {
                if (fromDate.AddMonths(1) > toDate)
                {
                    break;
                }
                fromDate = fromDate.AddMonths(1);
                iTempDays = iTempDays + monthDayDifference(tempFromDate, fromDate);
                tempFromDate = fromDate;
            }
            TimeSpan spDiff = toDate.Subtract(fromDate);
            iTempDays = iTempDays + spDiff.Days;

            return iTempDays;
        }

        private static int monthDayDifference(DateTime fromDate, DateTime toDate)
        {
            TimeSpan spDiff = toDate.Subtract(fromDate);

            return spDiff.Days;
        }

        /// <summary>
        /// Whole years, as complete months divided by 12 and rounded down, so 23 months gives 1.
        /// </summary>
        public static int yearDifference(DateTime fromDate, DateTime toDate)
        {
            int monthDiff = monthDifference(fromDate, toDate);
            int yearDiff = monthDiff / 12;
            if (yearDiff < 1)
            {
                return 0;
            }
            else
            {
                return yearDiff;
            }
        }

        /// <summary>
        /// Advances fromDate in steps of interwal years (type 0), months (type 1) or days (any
        /// other type). It returns the last step not later than toDate, or fromDate itself when
        /// that is already at or past toDate. interwal must be positive, or the loop never moves
        /// forward.
        /// </summary>
        public static DateTime getMaxDate(DateTime fromDate, DateTime toDate, int interwalType, int interwal)
        {
            while (fromDate < toDate)
            {
                if ((interwalType == 0 && fromDate.AddYears(interwal) > toDate) ||
                    (interwalType == 1 && fromDate.AddMonths(interwal) > toDate) ||
                    (fromDate.AddDays(interwal) > toDate))
                {
                    break;
                }

                if (interwalType == 0)
                {
                    fromDate = fromDate.AddYears(interwal);
                }
                else if (interwalType == 1)
                {
                    fromDate = fromDate.AddMonths(interwal);
                }
                else 
                {
                    fromDate = fromDate.AddDays(interwal);
                }


            }

            return fromDate;
        }

        /// <summary>
        /// Inclusive at both ends, and the time of day counts too, so a checkDate later on the same
        /// day as toDate falls outside.
        /// </summary>
        public static bool validateDtBelongsFromToDate(DateTime fromDt, DateTime toDt, DateTime checkDate)
        {
            if(checkDate>=fromDt && checkDate<=toDt)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when the next day is the first of a month, so the last day of any month counts,
        /// whatever its length.
        /// </summary>
        public static bool isMonthEndDate(DateTime paraDate)
        {
            paraDate = paraDate.AddDays(1);
            if (paraDate.Day == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Picks an address the same way as FillLink's logmast branch but returns it untruncated.
        /// The result is the first dotted four-part address of at most 20 characters; otherwise the
        /// last address tried; or an empty string when the host has none.
        /// </summary>
        public static string getSysFullIPAddress()
        {
            string strHostName = System.Net.Dns.GetHostName();
            string strIP = "";

            for (int addrCount = System.Net.Dns.GetHostEntry(strHostName).AddressList.GetLength(0), iTemp = 0; iTemp <= addrCount - 1; iTemp++)
            {
                strIP = System.Net.Dns.GetHostEntry(strHostName).AddressList[iTemp].ToString();

                int dotCount = 0;
                if (strIP.Length <= 20)
                {
                    foreach (char strdot in strIP)
                    {
                        if (strdot.ToString() == ".")
                        {
                            dotCount++;
                        }
                    }

                    if (isNumber(strIP.Substring(0, 1)) && isNumber(strIP.Substring(strIP.Length - 1, 1)) && dotCount == 3)
                    {
                        break;
                    }
                }
            }

            return strIP;
        }

        /// <summary>
        /// KeyPress helper. Non-digit keys other than Backspace are swallowed, and a digit key is
        /// swallowed too if strText, the current text, already holds a non-digit. char.IsNumber
        /// also accepts non-ASCII numeric characters.
        /// </summary>
        public static void allowNumber(string strText, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar))
            {
                if (Regex.IsMatch(strText, @"\D+"))//For Only Number
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = (e.KeyChar != (char)Keys.Back);
            }
        }


        /// <summary>
        /// Stamps the Settings user as the entering user.
        /// </summary>
        public static void fillEntryModeFlag(DataSet entryModeDS, int entrySecurity)
        {
            fillEntryModeFlag(entryModeDS, entrySecurity, Settings.userInfo.userId, Settings.userInfo.userName);
        }

        /// <summary>
        /// Stamps every live row of every table for entry mode. Security 1, 4 and 5 set T to -1,
        /// security 3 sets it to -2, and other values leave T alone. The entering user becomes AID
        /// and AP, and UID and UN are cleared. FillLink later keeps that AID, since it fills only
        /// an empty one, and turns a T of -1 back to 0 when saving.
        /// </summary>
        public static void fillEntryModeFlag(DataSet entryModeDS, int entrySecurity, string userID, string userName)
        {
            foreach (DataTable table in entryModeDS.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row.BeginEdit();
                        switch (entrySecurity)
                        {
                            case 1:
                            case 4:
                            case 5:
                                row["T"] = -1;
                                break;

                            case 3:
                                row["T"] = -2;
                                break;
                        }

                        if (row.Table.Columns.Contains("aid"))
                        {
                            row["AID"] = userID;
                        }
                        if (row.Table.Columns.Contains("ap"))
                        {
                            row["AP"] = userName;
                        }
                        if (row.Table.Columns.Contains("uid"))
                        {
                            row["UID"] = null;
                        }
                        if (row.Table.Columns.Contains("un"))
                        {
                            row["UN"] = string.Empty;
                        }

                        row.EndEdit();
                    }
                }

            }

        }

        /// <summary>
        /// Stamps the Settings user on every live row.
        /// </summary>
        public static void fillSingleWindowFlag(DataSet singleWindowDS)
        {
            fillSingleWindowFlag(singleWindowDS, Settings.userInfo.userId, Settings.userInfo.userName);
        }

        /// <summary>
        /// Sets T to 0 on every live row of every table, so each table needs a T column. Where the
        /// columns exist, the given user id goes to AID, UID and UCID, and the name to UC and UN.
        /// </summary>
        public static void fillSingleWindowFlag(DataSet singleWindowDS, string userID, string userName)
        {
            foreach (DataTable table in singleWindowDS.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row.BeginEdit();

                        row["T"] = 0;

                        if (row.Table.Columns.Contains("aid"))
                        {
                            row["AID"] = userID;
                        }
                        if (row.Table.Columns.Contains("uid"))
                        {
                            row["UID"] = userID;
                        }
                        if (row.Table.Columns.Contains("ucid"))
                        {
                            row["UCID"] = userID;
                        }
                        if (row.Table.Columns.Contains("uc"))
                        {
                            row["UC"] = userName;
                        }
                        if (row.Table.Columns.Contains("un"))
                        {
                            row["UN"] = userName;
                        }

                        row.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the start of a year that runs from month 4 through month 3, as the text
        /// "yyyy/04/01" (day 1 of month 4). A month of 4 or later uses the same year; months 1 to 3
        /// use the year before.
        /// </summary>
        public static string getFinancialStartDt(string strDt)
        {
            string finStrtDt = string.Empty;

            DateTime dt = DateTime.Parse(strDt.ToString());

            if (dt.Month >= 4)
            {
                finStrtDt = dt.Year.ToString() + "/04/01";
            }
            else
            {
                finStrtDt = dt.AddYears(-1).Year.ToString() + "/04/01";
            }

            return finStrtDt;
        }

        public static string getFinancialEndDt(string strDt)
        {
            DateTime dt;
            // Parses the start text with the current culture, adds a year and steps back one day.
            // That gives day 31 of month 3, formatted through CleanDate as year/3/31.
            DateTime dtMyDate = DateTime.Parse(getFinancialStartDt(strDt));

            dt = dtMyDate.AddYears(1);
            dt = dt.AddDays(-1);

            return CleanDate(dt.ToString());
        }


        #endregion
    }
}
