/*
 * Defines in-memory DataTable layouts. Each public method of Schema builds and returns a new,
 * empty table with named, typed columns, nullability rules, defaults and one string primary key,
 * and adds no rows. itMast, holiDayMast, holiDayDet and rPayDet spell out every column by hand,
 * and the last three also cap string lengths with MaxLength. Every other public method, logmast
 * included, goes through the private entryTable. That method starts from a key column and an
 * optional master-link column, then adds fifteen columns whose types, nullability and defaults it
 * reads from a fresh itMast table on each call. Nothing is shared between calls, so callers may
 * change a returned table without affecting any other.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace Common
{
    /// <summary>
    /// Holds no fields, so its methods can be called on any instance in any order. Each one creates
    /// a new DataTable with `new`, so two calls never return the same object.
    /// </summary>
    public class Schema
    {
        /// <summary>
        /// Builds the widest layout here: 62 columns keyed by ItMastID. It is also the source of
        /// column metadata for entryTable, so renaming, retyping or removing any of R, T, BID,
        /// SlNo, TNO, UCID, UID, UN, AP, UC, AID, EDT, mid, Locid or PhId changes or breaks every
        /// entry layout too. Six columns are required with no default: ItMastID, BasicUnitId, EDT,
        /// mid, Locid and PhId. A row from NewRow holds DBNull in each of them, and Rows.Add throws
        /// NoNullAllowedException until all six are set.
        /// </summary>
        public DataTable itMast()
        {
            DataTable dt = new DataTable("ItMast");
            DataColumn dcItMastId = new DataColumn("ItMastID");
            // Type.GetType with the bare name "System.String" resolves to typeof(string), because
            // core types are found without an assembly-qualified name. Every column block in this
            // file uses the same pattern for String, Int16, Int32, Decimal and DateTime.
            dcItMastId.DataType = System.Type.GetType("System.String");
            // AllowDBNull false with no DefaultValue means the key must be filled before the row
            // is added. Setting PrimaryKey at the end would force non-null on it anyway.
            dcItMastId.AllowDBNull = false;
            dt.Columns.Add(dcItMastId);

            DataColumn dcItName = new DataColumn("ItName");
            dcItName.DataType = System.Type.GetType("System.String");
            dcItName.AllowDBNull = false;
            // The empty-string default lets a new row pass the AllowDBNull check without the
            // caller touching this column. Most required string columns below use the same
            // pairing.
            dcItName.DefaultValue = string.Empty;
            dt.Columns.Add(dcItName);

            DataColumn dcItAliasName = new DataColumn("ItAliasName");
            dcItAliasName.DataType = System.Type.GetType("System.String");
            dcItAliasName.AllowDBNull = false;
            dcItAliasName.DefaultValue = string.Empty;
            dt.Columns.Add(dcItAliasName);

            DataColumn dcItParentId = new DataColumn("ItParentId");
            dcItParentId.DataType = System.Type.GetType("System.String");
            // Nullable with no default, so a new row leaves it DBNull and nothing forces a value.
            dcItParentId.AllowDBNull = true;
            dt.Columns.Add(dcItParentId);

            DataColumn dcType = new DataColumn("Type");
            // DataType is assigned before DefaultValue in every block. The boxed int 0 is
            // converted to the column's type when it is assigned, which is how the same literal 0
            // also serves the Decimal and Int16 columns below.
            dcType.DataType = System.Type.GetType("System.Int32");
            dcType.AllowDBNull = false;
            dcType.DefaultValue = 0;
            dt.Columns.Add(dcType);

            DataColumn dcCitCode = new DataColumn("CitCode");
            dcCitCode.DataType = System.Type.GetType("System.String");
            dcCitCode.AllowDBNull = false;
            dcCitCode.DefaultValue = string.Empty;
            dt.Columns.Add(dcCitCode);

            // Required like UnitId below, but without a default. A row is therefore rejected by
            // Rows.Add until BasicUnitId is set, while UnitId silently starts as an empty string.
            DataColumn dcBasicUnitId = new DataColumn("BasicUnitId");
            dcBasicUnitId.DataType = System.Type.GetType("System.String");
            dcBasicUnitId.AllowDBNull = false;
            dt.Columns.Add(dcBasicUnitId);

            DataColumn dcHasMultiUnit = new DataColumn("HasMultiUnit");
            dcHasMultiUnit.DataType = System.Type.GetType("System.Int32");
            dcHasMultiUnit.AllowDBNull = false;
            dcHasMultiUnit.DefaultValue = 0;
            dt.Columns.Add(dcHasMultiUnit);

            DataColumn dchasItSub = new DataColumn("hasItSub");
            dchasItSub.DataType = System.Type.GetType("System.Int32");
            dchasItSub.AllowDBNull = false;
            dchasItSub.DefaultValue = 0;
            dt.Columns.Add(dchasItSub);

            DataColumn dcUnitid = new DataColumn("UnitId");
            dcUnitid.DataType = System.Type.GetType("System.String");
            dcUnitid.AllowDBNull = false;
            dcUnitid.DefaultValue = string.Empty;
            dt.Columns.Add(dcUnitid);

            DataColumn dcConvQty = new DataColumn("ConvQty");
            dcConvQty.DataType = System.Type.GetType("System.Decimal");
            dcConvQty.AllowDBNull = false;
            // A fresh row reads ConvQty back as 0m rather than DBNull, so reading it never needs a
            // DBNull test.
            dcConvQty.DefaultValue = 0;
            dt.Columns.Add(dcConvQty);

            DataColumn dcMakeMastId = new DataColumn("MakeMastId");
            dcMakeMastId.DataType = System.Type.GetType("System.String");
            dcMakeMastId.AllowDBNull = false;
            // Defaults to the literal text "#NA" rather than an empty string, so a row that never
            // sets MakeMastId stores that text. The four pipe identifier columns, TUnitId and
            // BasicTUnitId below use the same default.
            dcMakeMastId.DefaultValue = "#NA";
            dt.Columns.Add(dcMakeMastId);

            // This column and the following eleven, from sAcsubid through pRtnAcsubid, are all
            // nullable strings with no default. They stay DBNull until set, and code reading them
            // must test for DBNull before casting to string.
            DataColumn dcsAcmastid = new DataColumn("sAcmastid");
            dcsAcmastid.DataType = System.Type.GetType("System.String");
            dcsAcmastid.AllowDBNull = true;
            dt.Columns.Add(dcsAcmastid);

            DataColumn dcsAcsubid = new DataColumn("sAcsubid");
            dcsAcsubid.DataType = System.Type.GetType("System.String");
            dcsAcsubid.AllowDBNull = true;
            dt.Columns.Add(dcsAcsubid);

            DataColumn dcpAcmastid = new DataColumn("pAcmastid");
            dcpAcmastid.DataType = System.Type.GetType("System.String");
            dcpAcmastid.AllowDBNull = true;
            dt.Columns.Add(dcpAcmastid);

            DataColumn dcpAcsubid = new DataColumn("pAcsubid");
            dcpAcsubid.DataType = System.Type.GetType("System.String");
            dcpAcsubid.AllowDBNull = true;
            dt.Columns.Add(dcpAcsubid);

            DataColumn dctpAcmastid = new DataColumn("tpAcmastid");
            dctpAcmastid.DataType = System.Type.GetType("System.String");
            dctpAcmastid.AllowDBNull = true;
            dt.Columns.Add(dctpAcmastid);

            DataColumn dctpAcsubid = new DataColumn("tpAcsubid");
            dctpAcsubid.DataType = System.Type.GetType("System.String");
            dctpAcsubid.AllowDBNull = true;
            dt.Columns.Add(dctpAcsubid);

            DataColumn dctsAcmastid = new DataColumn("tsAcmastid");
            dctsAcmastid.DataType = System.Type.GetType("System.String");
            dctsAcmastid.AllowDBNull = true;
            dt.Columns.Add(dctsAcmastid);

            DataColumn dctsAcsubid = new DataColumn("tsAcsubid");
            dctsAcsubid.DataType = System.Type.GetType("System.String");
            dctsAcsubid.AllowDBNull = true;
            dt.Columns.Add(dctsAcsubid);

            DataColumn dcsRtnAcmastId = new DataColumn("sRtnAcmastId");
            dcsRtnAcmastId.DataType = System.Type.GetType("System.String");
            dcsRtnAcmastId.AllowDBNull = true;
            dt.Columns.Add(dcsRtnAcmastId);

            DataColumn dcsRtnAcsubid = new DataColumn("sRtnAcsubid");
            dcsRtnAcsubid.DataType = System.Type.GetType("System.String");
            dcsRtnAcsubid.AllowDBNull = true;
            dt.Columns.Add(dcsRtnAcsubid);

            DataColumn dcpRtnAcmastid = new DataColumn("pRtnAcmastid");
            dcpRtnAcmastid.DataType = System.Type.GetType("System.String");
            dcpRtnAcmastid.AllowDBNull = true;
            dt.Columns.Add(dcpRtnAcmastid);

            DataColumn dcpRtnAcsubid = new DataColumn("pRtnAcsubid");
            dcpRtnAcsubid.DataType = System.Type.GetType("System.String");
            dcpRtnAcsubid.AllowDBNull = true;
            dt.Columns.Add(dcpRtnAcsubid);

            DataColumn dcpipeProductId = new DataColumn("pipeProductId");
            dcpipeProductId.DataType = System.Type.GetType("System.String");
            dcpipeProductId.AllowDBNull = false;
            // Required, but the "#NA" default means an unset pipeProductId never trips the null
            // check.
            dcpipeProductId.DefaultValue = "#NA";
            dt.Columns.Add(dcpipeProductId);

            DataColumn dcpipegaugeid = new DataColumn("pipegaugeid");
            dcpipegaugeid.DataType = System.Type.GetType("System.String");
            dcpipegaugeid.AllowDBNull = false;
            dcpipegaugeid.DefaultValue = "#NA";
            dt.Columns.Add(dcpipegaugeid);

            DataColumn dcpipesizeid = new DataColumn("pipesizeid");
            dcpipesizeid.DataType = System.Type.GetType("System.String");
            dcpipesizeid.AllowDBNull = false;
            dcpipesizeid.DefaultValue = "#NA";
            dt.Columns.Add(dcpipesizeid);

            DataColumn dcpipeDimId = new DataColumn("pipeDimId");
            dcpipeDimId.DataType = System.Type.GetType("System.String");
            dcpipeDimId.AllowDBNull = false;
            dcpipeDimId.DefaultValue = "#NA";
            dt.Columns.Add(dcpipeDimId);

            // The five Decimal columns from pipemtr through pipekgpermtr each default to 0 and are
            // set independently. No Expression column ties any of them to the others.
            DataColumn dcpipemtr = new DataColumn("pipemtr");
            dcpipemtr.DataType = System.Type.GetType("System.Decimal");
            dcpipemtr.AllowDBNull = false;
            dcpipemtr.DefaultValue = 0;
            dt.Columns.Add(dcpipemtr);

            DataColumn dcpipeton = new DataColumn("pipeton");
            dcpipeton.DataType = System.Type.GetType("System.Decimal");
            dcpipeton.AllowDBNull = false;
            dcpipeton.DefaultValue = 0;
            dt.Columns.Add(dcpipeton);

            DataColumn dcPipeKg = new DataColumn("PipeKg");
            dcPipeKg.DataType = System.Type.GetType("System.Decimal");
            dcPipeKg.AllowDBNull = false;
            dcPipeKg.DefaultValue = 0;
            dt.Columns.Add(dcPipeKg);

            DataColumn dcpipetonpermtr = new DataColumn("pipetonpermtr");
            dcpipetonpermtr.DataType = System.Type.GetType("System.Decimal");
            dcpipetonpermtr.AllowDBNull = false;
            dcpipetonpermtr.DefaultValue = 0;
            dt.Columns.Add(dcpipetonpermtr);

            DataColumn dcpipekgpermtr = new DataColumn("pipekgpermtr");
            dcpipekgpermtr.DataType = System.Type.GetType("System.Decimal");
            dcpipekgpermtr.AllowDBNull = false;
            dcpipekgpermtr.DefaultValue = 0;
            dt.Columns.Add(dcpipekgpermtr);

            // R, T, BID, SlNo, TNO, UCID, UID, UN, AP, UC, AID, EDT, mid and Locid, plus PhId
            // further down, are the fifteen columns entryTable copies. Their names must keep
            // matching the array in entryTable.
            DataColumn dcR = new DataColumn("R");
            // R and T are Int16, so row["R"] returns a boxed short, and unboxing it directly as
            // int throws InvalidCastException.
            dcR.DataType = System.Type.GetType("System.Int16");
            dcR.AllowDBNull = false;
            dcR.DefaultValue = 0;
            dt.Columns.Add(dcR);

            DataColumn dcT = new DataColumn("T");
            dcT.DataType = System.Type.GetType("System.Int16");
            dcT.AllowDBNull = false;
            dcT.DefaultValue = 0;
            dt.Columns.Add(dcT);

            DataColumn dcBID = new DataColumn("BID");
            dcBID.DataType = System.Type.GetType("System.String");
            dcBID.AllowDBNull = true;
            dt.Columns.Add(dcBID);

            DataColumn dcSlNo = new DataColumn("SlNo");
            dcSlNo.DataType = System.Type.GetType("System.Int32");
            dcSlNo.AllowDBNull = false;
            dcSlNo.DefaultValue = 0;
            dt.Columns.Add(dcSlNo);

            DataColumn dcTNO = new DataColumn("TNO");
            dcTNO.DataType = System.Type.GetType("System.String");
            dcTNO.AllowDBNull = false;
            dcTNO.DefaultValue = string.Empty;
            dt.Columns.Add(dcTNO);

            DataColumn dcUCID = new DataColumn("UCID");
            dcUCID.DataType = System.Type.GetType("System.String");
            dcUCID.AllowDBNull = true;
            dt.Columns.Add(dcUCID);

            DataColumn dcUID = new DataColumn("UID");
            dcUID.DataType = System.Type.GetType("System.String");
            dcUID.AllowDBNull = true;
            dt.Columns.Add(dcUID);

            DataColumn dcUN = new DataColumn("UN");
            dcUN.DataType = System.Type.GetType("System.String");
            dcUN.AllowDBNull = false;
            dcUN.DefaultValue = string.Empty;
            dt.Columns.Add(dcUN);

            DataColumn dcAP = new DataColumn("AP");
            dcAP.DataType = System.Type.GetType("System.String");
            dcAP.AllowDBNull = false;
            dcAP.DefaultValue = string.Empty;
            dt.Columns.Add(dcAP);

            DataColumn dcUC = new DataColumn("UC");
            dcUC.DataType = System.Type.GetType("System.String");
            dcUC.AllowDBNull = false;
            dcUC.DefaultValue = string.Empty;
            dt.Columns.Add(dcUC);

            DataColumn dcAID = new DataColumn("AID");
            dcAID.DataType = System.Type.GetType("System.String");
            dcAID.AllowDBNull = true;
            dt.Columns.Add(dcAID);

            // EDT is a required DateTime with no default. Every row, here and in each entry layout
            // that copies EDT, must be given a date explicitly.
            DataColumn dcEDT = new DataColumn("EDT");
            dcEDT.DataType = System.Type.GetType("System.DateTime");
            dcEDT.AllowDBNull = false;
            dt.Columns.Add(dcEDT);

            DataColumn dcmid = new DataColumn("mid");
            dcmid.DataType = System.Type.GetType("System.String");
            dcmid.AllowDBNull = false;
            dt.Columns.Add(dcmid);

            DataColumn dcLocid = new DataColumn("Locid");
            dcLocid.DataType = System.Type.GetType("System.String");
            dcLocid.AllowDBNull = false;
            dt.Columns.Add(dcLocid);

            DataColumn dcItVatGrpId = new DataColumn("ItVatGrpId");
            dcItVatGrpId.DataType = System.Type.GetType("System.String");
            dcItVatGrpId.AllowDBNull = true;
            dt.Columns.Add(dcItVatGrpId);

            // PhId sits apart from the other shared columns but is still one of the fifteen that
            // entryTable copies, and it too is required with no default.
            DataColumn dcPHID = new DataColumn("PhId");
            dcPHID.DataType = System.Type.GetType("System.String");
            dcPHID.AllowDBNull = false;
            dt.Columns.Add(dcPHID);

            DataColumn dcrackid = new DataColumn("rackid");
            dcrackid.DataType = System.Type.GetType("System.String");
            dcrackid.AllowDBNull = true;
            dt.Columns.Add(dcrackid);

            // IsBatch is Int16, while the HasMultiUnit and hasItSub flags above are Int32. Callers
            // unboxing these values must use the matching type for each.
            DataColumn dcIsBatch = new DataColumn("IsBatch");
            dcIsBatch.DataType = System.Type.GetType("System.Int16");
            dcIsBatch.AllowDBNull = false;
            dcIsBatch.DefaultValue = 0;
            dt.Columns.Add(dcIsBatch);

            DataColumn dcSubName = new DataColumn("subName");
            dcSubName.DataType = System.Type.GetType("System.String");
            dcSubName.AllowDBNull = true;
            dt.Columns.Add(dcSubName);

            // TUnitId and BasicTUnitId are required like UnitId and BasicUnitId, but both default
            // to "#NA" instead.
            DataColumn dcTUnitId = new DataColumn("TUnitId");
            dcTUnitId.DataType = System.Type.GetType("System.String");
            dcTUnitId.AllowDBNull = false;
            dcTUnitId.DefaultValue = "#NA";
            dt.Columns.Add(dcTUnitId);

            DataColumn dcBasicTUnitId = new DataColumn("BasicTUnitId");
            dcBasicTUnitId.DataType = System.Type.GetType("System.String");
            dcBasicTUnitId.AllowDBNull = false;
            dcBasicTUnitId.DefaultValue = "#NA";
            dt.Columns.Add(dcBasicTUnitId);

            DataColumn dcHasMultiTUnit = new DataColumn("HasMultiTUnit");
            dcHasMultiTUnit.DataType = System.Type.GetType("System.Int16");
            dcHasMultiTUnit.AllowDBNull = false;
            dcHasMultiTUnit.DefaultValue = 0;
            dt.Columns.Add(dcHasMultiTUnit);

            DataColumn dcItNameK = new DataColumn("ItNameK");
            dcItNameK.DataType = System.Type.GetType("System.String");
            dcItNameK.AllowDBNull = false;
            dcItNameK.DefaultValue = string.Empty;
            dt.Columns.Add(dcItNameK);

            DataColumn dcSaleRate = new DataColumn("SaleRate");
            dcSaleRate.DataType = System.Type.GetType("System.Decimal");
            dcSaleRate.AllowDBNull = false;
            dcSaleRate.DefaultValue = 0;
            dt.Columns.Add(dcSaleRate);

            DataColumn dcPurchRate = new DataColumn("PurchRate");
            dcPurchRate.DataType = System.Type.GetType("System.Decimal");
            dcPurchRate.AllowDBNull = false;
            dcPurchRate.DefaultValue = 0;
            dt.Columns.Add(dcPurchRate);

            DataColumn dcExtCode= new DataColumn("ExtCode");
            dcExtCode.DataType = System.Type.GetType("System.String");
            dcExtCode.AllowDBNull = false;
            dcExtCode.DefaultValue = string.Empty;
            dt.Columns.Add(dcExtCode);

            // PricelistId and TaxActId below are the only nullable columns after PhId, apart from
            // rackid and subName; the others in this tail all carry defaults.
            DataColumn dcPricelistId = new DataColumn("PricelistId");
            dcPricelistId.DataType = System.Type.GetType("System.String");
            dcPricelistId.AllowDBNull = true;
            dt.Columns.Add(dcPricelistId);

            DataColumn dcBarCode = new DataColumn("BarCode");
            dcBarCode.DataType = System.Type.GetType("System.String");
            dcBarCode.AllowDBNull = false;
            dcBarCode.DefaultValue = string.Empty;
            dt.Columns.Add(dcBarCode);

            DataColumn dcTaxActId = new DataColumn("TaxActId");
            dcTaxActId.DataType = System.Type.GetType("System.String");
            dcTaxActId.AllowDBNull = true;
            dt.Columns.Add(dcTaxActId);
            
            // Setting PrimaryKey marks ItMastID unique and non-null. Rows.Find can then look rows
            // up by it, and adding a second row with the same ItMastID throws ConstraintException.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = dt.Columns["ItMastID"];
            dt.PrimaryKey = PrimaryKeyColumns;
            return dt;
        }

        /// <summary>
        /// Unlike itMast, this layout caps string lengths with MaxLength. Its shared columns also
        /// differ in case from itMast's: LocID, EDt, PhID, MID and TNo. Eight columns are required
        /// without a default: HoliDayMastID, LocID, EDt, PhID, MID, RefNo, FromDt and ToDt.
        /// </summary>
        public DataTable holiDayMast()
        {
            DataTable dt = new DataTable("HoliDayMast");
            DataColumn dcHoliDayMastID = new DataColumn("HoliDayMastID");
            dcHoliDayMastID.DataType = System.Type.GetType("System.String");
            dcHoliDayMastID.AllowDBNull = false;
            // MaxLength 40 rejects longer strings, so assigning a 41-character value throws
            // ArgumentException. itMast's columns set no MaxLength and accept any length.
            dcHoliDayMastID.MaxLength = 40;
            dt.Columns.Add(dcHoliDayMastID);

            DataColumn dcR = new DataColumn("R");
            dcR.DataType = System.Type.GetType("System.Int16");
            dcR.AllowDBNull = false;
            dcR.DefaultValue = 0;
            dt.Columns.Add(dcR);

            DataColumn dcT = new DataColumn("T");
            dcT.DataType = System.Type.GetType("System.Int16");
            dcT.AllowDBNull = false;
            dcT.DefaultValue = 0;
            dt.Columns.Add(dcT);

            DataColumn dcSlNo = new DataColumn("SlNo");
            dcSlNo.DataType = System.Type.GetType("System.Int32");
            dcSlNo.AllowDBNull = false;
            dcSlNo.DefaultValue = 0;
            dt.Columns.Add(dcSlNo);

            DataColumn dcLocID = new DataColumn("LocID");
            dcLocID.DataType = System.Type.GetType("System.String");
            dcLocID.AllowDBNull = false;
            dcLocID.MaxLength = 40;
            dt.Columns.Add(dcLocID);

            // EDt is required with no default, just like EDT in itMast, but the name is cased
            // differently. Code that copies values between the two tables by column name must use
            // each table's own spelling.
            DataColumn dcEDt = new DataColumn("EDt");
            dcEDt.DataType = System.Type.GetType("System.DateTime");
            dcEDt.AllowDBNull = false;
            dt.Columns.Add(dcEDt);

            DataColumn dcPhID = new DataColumn("PhID");
            dcPhID.DataType = System.Type.GetType("System.String");
            dcPhID.AllowDBNull = false;
            dcPhID.MaxLength = 40;
            dt.Columns.Add(dcPhID);

            DataColumn dcMID = new DataColumn("MID");
            dcMID.DataType = System.Type.GetType("System.String");
            dcMID.AllowDBNull = false;
            dcMID.MaxLength = 40;
            dt.Columns.Add(dcMID);

            DataColumn dcUID = new DataColumn("UID");
            dcUID.DataType = System.Type.GetType("System.String");
            // UID, UCID, AID, SecID and OID in this table are nullable but still capped at 40
            // characters when given a value.
            dcUID.AllowDBNull = true;
            dcUID.MaxLength = 40;
            dt.Columns.Add(dcUID);

            DataColumn dcUN = new DataColumn("UN");
            dcUN.DataType = System.Type.GetType("System.String");
            dcUN.AllowDBNull = false;
            // UN is capped at 20 characters here. A 25-character value that itMast would accept is
            // refused in this table with ArgumentException.
            dcUN.MaxLength = 20;
            dcUN.DefaultValue = string.Empty;
            dt.Columns.Add(dcUN);

            DataColumn dcUCID = new DataColumn("UCID");
            dcUCID.DataType = System.Type.GetType("System.String");
            dcUCID.AllowDBNull = true;
            dcUCID.MaxLength = 40;
            dt.Columns.Add(dcUCID);

            DataColumn dcUC = new DataColumn("UC");
            dcUC.DataType = System.Type.GetType("System.String");
            dcUC.AllowDBNull = false;
            dcUC.MaxLength = 20;
            dcUC.DefaultValue = string.Empty;
            dt.Columns.Add(dcUC);

            DataColumn dcAID = new DataColumn("AID");
            dcAID.DataType = System.Type.GetType("System.String");
            dcAID.AllowDBNull = true;
            dcAID.MaxLength = 40;
            dt.Columns.Add(dcAID);

            DataColumn dcAP = new DataColumn("AP");
            dcAP.DataType = System.Type.GetType("System.String");
            dcAP.AllowDBNull = false;
            dcAP.MaxLength = 20;
            dcAP.DefaultValue = string.Empty;
            dt.Columns.Add(dcAP);

            DataColumn dcSecID = new DataColumn("SecID");
            dcSecID.DataType = System.Type.GetType("System.String");
            dcSecID.AllowDBNull = true;
            dcSecID.MaxLength = 40;
            dt.Columns.Add(dcSecID);

            DataColumn dcTNo = new DataColumn("TNo");
            dcTNo.DataType = System.Type.GetType("System.String");
            dcTNo.AllowDBNull = false;
            // TNo allows 30 characters and defaults to an empty string, so it can be left unset.
            dcTNo.MaxLength = 30;
            dcTNo.DefaultValue = string.Empty;
            dt.Columns.Add(dcTNo);

            DataColumn dcRefNo = new DataColumn("RefNo");
            dcRefNo.DataType = System.Type.GetType("System.String");
            // RefNo is required and, unlike TNo just above, has no DefaultValue, so callers must
            // set it before adding a row.
            dcRefNo.AllowDBNull = false;
            dcRefNo.MaxLength = 20;
            dt.Columns.Add(dcRefNo);

            // FromDt and ToDt are both required, but the table holds no constraint relating them,
            // so any pair of dates is stored as given.
            DataColumn dcFromDt = new DataColumn("FromDt");
            dcFromDt.DataType = System.Type.GetType("System.DateTime");
            dcFromDt.AllowDBNull = false;
            dt.Columns.Add(dcFromDt);

            DataColumn dcToDt = new DataColumn("ToDt");
            dcToDt.DataType = System.Type.GetType("System.DateTime");
            dcToDt.AllowDBNull = false;
            dt.Columns.Add(dcToDt);

            DataColumn dcOID = new DataColumn("OID");
            dcOID.DataType = System.Type.GetType("System.String");
            dcOID.AllowDBNull = true;
            dcOID.MaxLength = 40;
            dt.Columns.Add(dcOID);

            // No DataRelation or ForeignKeyConstraint is created, so the HoliDayMastId column in
            // holiDayDet is not checked against this key.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = dt.Columns["HoliDayMastID"];
            dt.PrimaryKey = PrimaryKeyColumns;
            return dt;
        }

        /// <summary>
        /// Five columns are required without defaults: HoliDayDetID, LocID, EDt, PhID and Dt. It
        /// uses the same casing and MaxLength caps as holiDayMast.
        /// </summary>
        public DataTable holiDayDet()
        {
            DataTable dt = new DataTable("HoliDayDet");
            DataColumn dcHoliDayDetID = new DataColumn("HoliDayDetID");
            dcHoliDayDetID.DataType = System.Type.GetType("System.String");
            dcHoliDayDetID.AllowDBNull = false;
            dcHoliDayDetID.MaxLength = 40;
            dt.Columns.Add(dcHoliDayDetID);

            DataColumn dcR = new DataColumn("R");
            dcR.DataType = System.Type.GetType("System.Int16");
            dcR.AllowDBNull = false;
            dcR.DefaultValue = 0;
            dt.Columns.Add(dcR);

            DataColumn dcT = new DataColumn("T");
            dcT.DataType = System.Type.GetType("System.Int16");
            dcT.AllowDBNull = false;
            dcT.DefaultValue = 0;
            dt.Columns.Add(dcT);

            DataColumn dcSlNo = new DataColumn("SlNo");
            dcSlNo.DataType = System.Type.GetType("System.Int32");
            dcSlNo.AllowDBNull = false;
            dcSlNo.DefaultValue = 0;
            dt.Columns.Add(dcSlNo);

            DataColumn dcLocID = new DataColumn("LocID");
            dcLocID.DataType = System.Type.GetType("System.String");
            dcLocID.AllowDBNull = false;
            dcLocID.MaxLength = 40;
            dt.Columns.Add(dcLocID);

            DataColumn dcEDt = new DataColumn("EDt");
            dcEDt.DataType = System.Type.GetType("System.DateTime");
            dcEDt.AllowDBNull = false;
            dt.Columns.Add(dcEDt);

            DataColumn dcPhID = new DataColumn("PhID");
            dcPhID.DataType = System.Type.GetType("System.String");
            dcPhID.AllowDBNull = false;
            dcPhID.MaxLength = 40;
            dt.Columns.Add(dcPhID);

            DataColumn dcTNo = new DataColumn("TNo");
            dcTNo.DataType = System.Type.GetType("System.String");
            dcTNo.AllowDBNull = false;
            dcTNo.MaxLength = 30;
            dcTNo.DefaultValue = string.Empty;
            dt.Columns.Add(dcTNo);

            // Dt is required with no default, so each detail row must be given its own date.
            DataColumn dcDt = new DataColumn("Dt");
            dcDt.DataType = System.Type.GetType("System.DateTime");
            dcDt.AllowDBNull = false;
            dt.Columns.Add(dcDt);

            DataColumn dcRemark = new DataColumn("Remark");
            dcRemark.DataType = System.Type.GetType("System.String");
            dcRemark.AllowDBNull = false;
            // Remark allows up to 100 characters and defaults to an empty string, so a row may
            // omit it but a 101-character value throws ArgumentException.
            dcRemark.MaxLength = 100;
            dcRemark.DefaultValue = string.Empty;
            dt.Columns.Add(dcRemark);

            DataColumn dcHoliDayMastId = new DataColumn("HoliDayMastId");
            dcHoliDayMastId.DataType = System.Type.GetType("System.String");
            // HoliDayMastId is nullable, so a detail row can be added with no master value at all.
            dcHoliDayMastId.AllowDBNull = true;
            dcHoliDayMastId.MaxLength = 40;
            dt.Columns.Add(dcHoliDayMastId);

            DataColumn dcIsGeneralHoliday = new DataColumn("IsGeneralHoliday");
            // IsGeneralHoliday is an Int32 flag defaulting to 0. Reading it back yields a boxed
            // int, not a bool.
            dcIsGeneralHoliday.DataType = System.Type.GetType("System.Int32");
            dcIsGeneralHoliday.AllowDBNull = false;
            dcIsGeneralHoliday.DefaultValue = 0;
            dt.Columns.Add(dcIsGeneralHoliday);

            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = dt.Columns["HoliDayDetID"];
            dt.PrimaryKey = PrimaryKeyColumns;
            return dt;
        }

        /// <summary>
        /// Five columns are required without defaults: RPayDetID, AcmastId, LocId, EDT and PhId.
        /// The other dates, Dt, FromDt and PreviousDt, are nullable, so code reading them must test
        /// for DBNull before casting to DateTime.
        /// </summary>
        public DataTable rPayDet()
        {
            DataTable dt = new DataTable("RPayDet");
            DataColumn dcRPayDetID = new DataColumn("RPayDetID");
            dcRPayDetID.DataType = System.Type.GetType("System.String");
            dcRPayDetID.AllowDBNull = false;
            dcRPayDetID.MaxLength = 40;
            dt.Columns.Add(dcRPayDetID);

            DataColumn dcRPayMastId = new DataColumn("RPayMastId");
            dcRPayMastId.DataType = System.Type.GetType("System.String");
            // RPayMastId is nullable, so a row can exist with no master value.
            dcRPayMastId.AllowDBNull = true;
            dcRPayMastId.MaxLength = 40;
            dt.Columns.Add(dcRPayMastId);

            DataColumn dcAcmastId = new DataColumn("AcmastId");
            dcAcmastId.DataType = System.Type.GetType("System.String");
            // AcmastId is required and capped at 40 characters; leaving it unset makes Rows.Add
            // throw NoNullAllowedException.
            dcAcmastId.AllowDBNull = false;
            dcAcmastId.MaxLength = 40;
            dt.Columns.Add(dcAcmastId);

            DataColumn dcDt = new DataColumn("Dt");
            dcDt.DataType = System.Type.GetType("System.DateTime");
            dcDt.AllowDBNull = true;
            dt.Columns.Add(dcDt);

            // Amount, like EmiAmt and IntAmt below, reads 0m on a fresh row. No column expression
            // relates the three.
            DataColumn dcAmount = new DataColumn("Amount");
            dcAmount.DataType = System.Type.GetType("System.Decimal");
            dcAmount.AllowDBNull = false;
            dcAmount.DefaultValue = 0;
            dt.Columns.Add(dcAmount);

            DataColumn dcR = new DataColumn("R");
            dcR.DataType = System.Type.GetType("System.Int16");
            dcR.AllowDBNull = false;
            dcR.DefaultValue = 0;
            dt.Columns.Add(dcR);

            DataColumn dcT = new DataColumn("T");
            dcT.DataType = System.Type.GetType("System.Int16");
            dcT.AllowDBNull = false;
            dcT.DefaultValue = 0;
            dt.Columns.Add(dcT);
            
            DataColumn dcBID = new DataColumn("BID");
            dcBID.DataType = System.Type.GetType("System.String");
            dcBID.AllowDBNull = true;
            dcBID.MaxLength = 40;
            dt.Columns.Add(dcBID);

            // This table's serial column is named SLNo, while the other layouts spell it SlNo.
            DataColumn dcSlNo = new DataColumn("SLNo");
            dcSlNo.DataType = System.Type.GetType("System.Int32");
            dcSlNo.AllowDBNull = false;
            dcSlNo.DefaultValue = 0;
            dt.Columns.Add(dcSlNo);

            DataColumn dcLocId = new DataColumn("LocId");
            dcLocId.DataType = System.Type.GetType("System.String");
            dcLocId.AllowDBNull = false;
            dcLocId.MaxLength = 40;
            dt.Columns.Add(dcLocId);

            DataColumn dcEDT = new DataColumn("EDT");
            dcEDT.DataType = System.Type.GetType("System.DateTime");
            dcEDT.AllowDBNull = false;
            dt.Columns.Add(dcEDT);

            DataColumn dcPhId = new DataColumn("PhId");
            dcPhId.DataType = System.Type.GetType("System.String");
            dcPhId.AllowDBNull = false;
            dcPhId.MaxLength = 40;
            dt.Columns.Add(dcPhId);

            DataColumn dcEmiAmt = new DataColumn("EmiAmt");
            dcEmiAmt.DataType = System.Type.GetType("System.Decimal");
            dcEmiAmt.AllowDBNull = false;
            dcEmiAmt.DefaultValue = 0;
            dt.Columns.Add(dcEmiAmt);

            DataColumn dcIntAmt = new DataColumn("IntAmt");
            dcIntAmt.DataType = System.Type.GetType("System.Decimal");
            dcIntAmt.AllowDBNull = false;
            dcIntAmt.DefaultValue = 0;
            dt.Columns.Add(dcIntAmt);

            // FactAcmastId, LnAddsancMId, BillMastId and VomastId are all nullable strings capped
            // at 40 characters.
            DataColumn dcFactAcmastId = new DataColumn("FactAcmastId");
            dcFactAcmastId.DataType = System.Type.GetType("System.String");
            dcFactAcmastId.AllowDBNull = true;
            dcFactAcmastId.MaxLength = 40;
            dt.Columns.Add(dcFactAcmastId);

            DataColumn dcTno = new DataColumn("Tno");
            dcTno.DataType = System.Type.GetType("System.String");
            dcTno.AllowDBNull = false;
            dcTno.MaxLength = 30;
            dcTno.DefaultValue = string.Empty;
            dt.Columns.Add(dcTno);

            DataColumn dcFromDt = new DataColumn("FromDt");
            dcFromDt.DataType = System.Type.GetType("System.DateTime");
            dcFromDt.AllowDBNull = true;
            dt.Columns.Add(dcFromDt);

            DataColumn dcIsReShedule = new DataColumn("IsReShedule");
            // IsReShedule is an Int16 flag defaulting to 0, so row["IsReShedule"] returns a boxed
            // short.
            dcIsReShedule.DataType = System.Type.GetType("System.Int16");
            dcIsReShedule.AllowDBNull = false;
            dcIsReShedule.DefaultValue = 0;
            dt.Columns.Add(dcIsReShedule);

            DataColumn dcLnAddsancMId = new DataColumn("LnAddsancMId");
            dcLnAddsancMId.DataType = System.Type.GetType("System.String");
            dcLnAddsancMId.AllowDBNull = true;
            dcLnAddsancMId.MaxLength = 40;
            dt.Columns.Add(dcLnAddsancMId);

            DataColumn dcPreviousDt = new DataColumn("PreviousDt");
            dcPreviousDt.DataType = System.Type.GetType("System.DateTime");
            dcPreviousDt.AllowDBNull = true;
            dt.Columns.Add(dcPreviousDt);

            DataColumn dcBillMastId = new DataColumn("BillMastId");
            dcBillMastId.DataType = System.Type.GetType("System.String");
            dcBillMastId.AllowDBNull = true;
            dcBillMastId.MaxLength = 40;
            dt.Columns.Add(dcBillMastId);

            DataColumn dcVomastId = new DataColumn("VomastId");
            dcVomastId.DataType = System.Type.GetType("System.String");
            dcVomastId.AllowDBNull = true;
            dcVomastId.MaxLength = 40;
            dt.Columns.Add(dcVomastId);

            // RPayDetID becomes the unique, non-null key, and a duplicate value makes Rows.Add
            // throw ConstraintException.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = dt.Columns["RPayDetID"];
            dt.PrimaryKey = PrimaryKeyColumns;
            return dt;
        }

        /// <summary>
        /// Builds the Acpermission entry layout, keyed by AcpermissionID.
        /// </summary>
        public DataTable acpermission()
        {
            // Passing null as masterIdName leaves out the link column. That gives 16 columns:
            // AcpermissionID plus the fifteen shared ones.
            return entryTable("Acpermission", null);
        }

        /// <summary>
        /// Builds the save log layout. FillLink writes the saved entry's key and table name, this
        /// machine's address and name, and the version into each log row.
        /// </summary>
        public DataTable logmast()
        {
            // Starts from the 16-column base with no master link, then appends six nullable,
            // default-free columns. A log row therefore needs only the base's required values to
            // be added: LogmastID, EDT, mid, Locid and PhId.
            DataTable dt = entryTable("Logmast", null);

            DataColumn dcFactTableId = new DataColumn("FactTableId");
            dcFactTableId.DataType = System.Type.GetType("System.String");
            dcFactTableId.AllowDBNull = true;
            dt.Columns.Add(dcFactTableId);

            DataColumn dcFactTblName = new DataColumn("FactTblName");
            dcFactTblName.DataType = System.Type.GetType("System.String");
            dcFactTblName.AllowDBNull = true;
            dt.Columns.Add(dcFactTblName);

            DataColumn dcSystemId = new DataColumn("SystemId");
            dcSystemId.DataType = System.Type.GetType("System.String");
            dcSystemId.AllowDBNull = true;
            dt.Columns.Add(dcSystemId);

            DataColumn dcSystemName = new DataColumn("SystemName");
            dcSystemName.DataType = System.Type.GetType("System.String");
            dcSystemName.AllowDBNull = true;
            dt.Columns.Add(dcSystemName);

            DataColumn dcAppVer = new DataColumn("AppVer");
            dcAppVer.DataType = System.Type.GetType("System.String");
            dcAppVer.AllowDBNull = true;
            dt.Columns.Add(dcAppVer);

            // OID is added here rather than in entryTable, so among the entryTable layouts only
            // this one has it. The name does not clash with any of the fifteen shared columns.
            DataColumn dcOID = new DataColumn("OID");
            dcOID.DataType = System.Type.GetType("System.String");
            dcOID.AllowDBNull = true;
            dt.Columns.Add(dcOID);

            // The PrimaryKey that entryTable set on LogmastID still holds, since adding columns
            // afterwards does not change it.
            return dt;
        }

        /// <summary>
        /// Builds the Acunicode entry layout, keyed by AcunicodeID.
        /// </summary>
        public DataTable acunicode()
        {
            return entryTable("Acunicode", null);
        }

        /// <summary>
        /// Builds the Acmast entry layout, keyed by AcmastID.
        /// </summary>
        public DataTable acmast()
        {
            return entryTable("Acmast", null);
        }

        /// <summary>
        /// Builds the AcNoSec entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acNoSec()
        {
            // With a master name, the table gains a nullable AcmastID column right after
            // AcNoSecID, 17 columns in all. No DataRelation to the Acmast layout is created, so
            // the link is not checked.
            return entryTable("AcNoSec", "AcmastID");
        }

        /// <summary>
        /// Builds the AcLinkHasSub entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acLinkHasSub()
        {
            return entryTable("AcLinkHasSub", "AcmastID");
        }

        /// <summary>
        /// Builds the AcHdExtra entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acHdExtra()
        {
            return entryTable("AcHdExtra", "AcmastID");
        }

        /// <summary>
        /// Builds the AcOp entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acOp()
        {
            return entryTable("AcOp", "AcmastID");
        }

        /// <summary>
        /// Builds the P20AcHdExtra entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable p20AcHdExtra()
        {
            return entryTable("P20AcHdExtra", "AcmastID");
        }

        /// <summary>
        /// Builds the AcList entry layout, keyed by AcListID.
        /// </summary>
        public DataTable acList()
        {
            return entryTable("AcList", null);
        }

        /// <summary>
        /// Builds the AllList entry layout, keyed by AllListID.
        /// </summary>
        public DataTable allList()
        {
            return entryTable("AllList", null);
        }

        /// <summary>
        /// Builds the AllMast entry layout, keyed by AllMastID.
        /// </summary>
        public DataTable allMast()
        {
            return entryTable("AllMast", null);
        }

        /// <summary>
        /// Builds the BillTypeSet entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable billTypeSet()
        {
            // The key becomes BillTypeSetID and the link AllMastID. The link column exists only by
            // name and is not checked against any AllMast table.
            return entryTable("BillTypeSet", "AllMastID");
        }

        /// <summary>
        /// Builds the BillRight entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable billRight()
        {
            return entryTable("BillRight", "AllMastID");
        }

        /// <summary>
        /// Builds the BillRepXLayout entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable billRepXLayout()
        {
            return entryTable("BillRepXLayout", "AllMastID");
        }

        /// <summary>
        /// Builds the BillMeta entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable billMeta()
        {
            return entryTable("BillMeta", "AllMastID");
        }

        /// <summary>
        /// Builds the TradeConfig entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable tradeConfig()
        {
            return entryTable("TradeConfig", "AllMastID");
        }

        /// <summary>
        /// Builds the TermMast entry layout, linked to its AllMast master row by AllMastID.
        /// </summary>
        public DataTable termMast()
        {
            return entryTable("TermMast", "AllMastID");
        }

        /// <summary>
        /// Builds the CalcTmpM entry layout, keyed by CalcTmpMID.
        /// </summary>
        public DataTable calcTmpM()
        {
            return entryTable("CalcTmpM", null);
        }

        /// <summary>
        /// Builds the CalcTmpD entry layout, linked to its CalcTmpM master row by CalcTmpMID.
        /// </summary>
        public DataTable calcTmpD()
        {
            // The key becomes CalcTmpDID and the link CalcTmpMID. These names differ in one
            // letter, so code addressing the columns by name must take care to pick the right one.
            return entryTable("CalcTmpD", "CalcTmpMID");
        }

        /// <summary>
        /// Builds the CommentMast entry layout, keyed by CommentMastID.
        /// </summary>
        public DataTable commentMast()
        {
            return entryTable("CommentMast", null);
        }

        /// <summary>
        /// Builds the Company entry layout, keyed by CompanyID.
        /// </summary>
        public DataTable company()
        {
            return entryTable("Company", null);
        }

        /// <summary>
        /// Builds the ConfigCategory entry layout, keyed by ConfigCategoryID.
        /// </summary>
        public DataTable configCategory()
        {
            return entryTable("ConfigCategory", null);
        }

        /// <summary>
        /// Builds the ConfigMast entry layout, keyed by ConfigMastID.
        /// </summary>
        public DataTable configMast()
        {
            return entryTable("ConfigMast", null);
        }

        /// <summary>
        /// Builds the ConfigSub entry layout, linked to its ConfigMast master row by ConfigMastID.
        /// </summary>
        public DataTable configSub()
        {
            return entryTable("ConfigSub", "ConfigMastID");
        }

        /// <summary>
        /// Builds the UserConfig entry layout, linked to its ConfigMast master row by ConfigMastID.
        /// </summary>
        public DataTable userConfig()
        {
            return entryTable("UserConfig", "ConfigMastID");
        }

        /// <summary>
        /// Builds the InstallerNote entry layout, keyed by InstallerNoteID.
        /// </summary>
        public DataTable installerNote()
        {
            return entryTable("InstallerNote", null);
        }

        /// <summary>
        /// Builds the Stocktrmast entry layout, keyed by StocktrmastID.
        /// </summary>
        public DataTable stocktrmast()
        {
            return entryTable("Stocktrmast", null);
        }

        /// <summary>
        /// Builds the Stocktrdet entry layout, linked to its Stocktrmast master row by StocktrmastID.
        /// </summary>
        public DataTable stocktrdet()
        {
            // The key becomes StocktrdetID and the link StocktrmastID, giving 17 columns.
            return entryTable("Stocktrdet", "StocktrmastID");
        }

        /// <summary>
        /// Builds the AcmastK entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acmastK()
        {
            return entryTable("AcmastK", "AcmastID");
        }

        /// <summary>
        /// Builds the AcExtra entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acExtra()
        {
            return entryTable("AcExtra", "AcmastID");
        }

        /// <summary>
        /// Builds the AcNote entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable acNote()
        {
            return entryTable("AcNote", "AcmastID");
        }

        /// <summary>
        /// Builds the PledgeSalary entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable pledgeSalary()
        {
            return entryTable("PledgeSalary", "AcmastID");
        }

        /// <summary>
        /// Builds the Nominee entry layout, linked to its Acmast master row by AcmastID.
        /// </summary>
        public DataTable nominee()
        {
            return entryTable("Nominee", "AcmastID");
        }

        /// <summary>
        /// Builds the Supportlog entry layout, keyed by SupportlogID.
        /// </summary>
        public DataTable supportlog()
        {
            return entryTable("Supportlog", null);
        }

        /// <summary>
        /// Builds the TaxAct entry layout, keyed by TaxActID.
        /// </summary>
        public DataTable taxAct()
        {
            // Each of these wrappers builds a fresh itMast table inside entryTable, so building
            // many layouts in a row repeats that work every time.
            return entryTable("TaxAct", null);
        }

        /// <summary>
        /// Builds a table named tableName with its required key column tableName + "ID" as the
        /// PrimaryKey, the master's key column when masterIdName is given, and the entry columns
        /// that itMast() carries, copied with their types, nullability and defaults.
        /// </summary>
        private DataTable entryTable(string tableName, string masterIdName)
        {
            DataTable dt = new DataTable(tableName);
            // The key name is plain concatenation, so "TaxAct" gives "TaxActID". If the result
            // equals masterIdName or one of the fifteen copied names, a later Columns.Add throws
            // DuplicateNameException. For example, a table named "A" would get key "AID" and clash
            // with the copied AID column.
            DataColumn dcId = new DataColumn(tableName + "ID");
            dcId.DataType = System.Type.GetType("System.String");
            // The key is set non-null here, before PrimaryKey is assigned at the end, which would
            // also make it unique.
            dcId.AllowDBNull = false;
            dt.Columns.Add(dcId);

            // A null masterIdName skips the link column entirely, so the copied columns start
            // right after the key.
            if (masterIdName != null)
            {
                DataColumn dcMasterId = new DataColumn(masterIdName);
                dcMasterId.DataType = System.Type.GetType("System.String");
                // The link column is nullable and carries no constraint, so rows may leave it
                // DBNull or hold a value that matches no master row.
                dcMasterId.AllowDBNull = true;
                dt.Columns.Add(dcMasterId);
            }

            // Builds a complete 62-column itMast table on every call, yet only its column
            // definitions are read. The table is dropped when the method returns.
            DataTable dtItMast = itMast();
            // The order in this array is the column order of the result, after the key and the
            // optional link. Each name must name an itMast column; otherwise Columns[name] returns
            // null and reading DataType on the next line throws NullReferenceException.
            foreach (string columnName in new string[] { "R", "T", "BID", "SlNo", "TNO", "UCID", "UID", "UN", "AP", "UC", "AID", "EDT", "mid", "Locid", "PhId" })
            {
                DataColumn dcItMast = dtItMast.Columns[columnName];
                // A new DataColumn is built rather than reusing dcItMast, because a column that
                // already belongs to itMast's table cannot be added to another table; Columns.Add
                // would throw ArgumentException.
                DataColumn dcEntry = new DataColumn(columnName, dcItMast.DataType);
                dcEntry.AllowDBNull = dcItMast.AllowDBNull;
                // Only nullability and the default are carried over. For EDT, mid, Locid and PhId
                // the copied DefaultValue is DBNull, so those stay required with nothing to fill
                // them. R, T and SlNo still start at 0, and TNO, UN, AP and UC start as empty
                // strings.
                dcEntry.DefaultValue = dcItMast.DefaultValue;
                dt.Columns.Add(dcEntry);
            }

            // The key is set last, after all columns exist. PrimaryKey makes dcId unique and
            // non-null, so Rows.Find(id) works and a duplicate id throws ConstraintException on
            // Rows.Add.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = dcId;
            dt.PrimaryKey = PrimaryKeyColumns;
            return dt;
        }
    }
}
