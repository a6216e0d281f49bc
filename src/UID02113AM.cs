/*
 * Maintains VENRTBM records keyed by VEN_CODE for the UID02113A screen: permission-gated grid
 * search, record navigation, add, update and delete, plus field validation and defaulting.
 * Initialize must run before anything else, because it is the only place the inherited Trans,
 * ZZLiveBlock and ZZLOGON_ID are handed to the private helper objects. Writes go through Verify,
 * which checks required fields and resolves reference codes against lookup tables, and then copy
 * the entity fields onto a VENRTBMEntity for Trans.SaveChanges. Validation and permission failures
 * are reported by appending LogisticException entries to _Entity.Exceptions and returning the same
 * entity, so callers inspect that list. The helpers and the query scratch fields are shared per
 * instance, and _DataPermission.TABLE_NAME keeps whatever table the last call set.
 */
using System;
using Ixlelin.Framework.Business;
using System.Collections.Generic;
using Ixlelin.Entity;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{

    /// <summary>
    /// Each public operation returns the entity it was given, changed in place. Success means an
    /// empty Exceptions list, and for Retrieves, AddNew and Update that find or write a row,
    /// DATA_STATUS_CODE set to "Verified".
    /// </summary>
    public class UID02113AM : BLogic
    {

        #region "Define class variable"

        /// <summary>
        /// Source name passed to ZZTrace.Debug in Retrieves.
        /// </summary>
        private const string ZFILE_NAME = "UID02113AM";

      private const string IXLELIN_EDITION = "MIN";

        /// <summary>
        /// Scratch query state shared by the methods below. Each lookup or query overwrites these
        /// fields, so any value left here belongs to the most recent query built.
        /// </summary>
        private CriteriaRetrieve objRetrieveEntity;
        private List<Dot.StreamObject.EntityObject> objEntityContainer;
        private Dot.StreamObject.Condition objCondition;
        /// <summary>
        /// Helpers created once per instance. They hold no transaction until Initialize wires them
        /// up.
        /// </summary>
        private ZZDefault objDefault = new ZZDefault();
        /// <summary>
        /// Row-level permission helper. Its TABLE_NAME is set before its condition and right calls,
        /// and that value persists between calls and between methods.
        /// </summary>
        private ZZDataPermission _DataPermission = new ZZDataPermission();
        /// <summary>
        /// Checked at the start of Search, Retrieves, AddNew, Update and Delete with an action name
        /// of ACCESS, ADDNEW, UPDATE or DELETE.
        /// </summary>
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Supplies the ZZOrderByAsc flag that sets the navigation direction in Retrieves.
        /// </summary>
        private ZZSetting _Setting = new ZZSetting();

        /// <summary>
        /// Turns audit DateTime values into the strings stored on the UZ* entity fields.
        /// </summary>
        private XConvert _Convert = new XConvert();
        #endregion

        #region "class constructor"

        public UID02113AM()
        {
            // Gives the default helper this screen code, so the getDefault calls in Default run
            // with UID02113A already set.
            objDefault.UID_CODE = "UID02113A";
        }

        #endregion

        #region "Initialize"

        public void Initialize()
        {
            // These assignments must happen before any other public method is called, since they
            // are the only place the private helpers receive the transaction, block and logon id.
            objDefault.ZZLiveBlock = ZZLiveBlock;
            objDefault.Trans = Trans;
            objDefault.ZZLOGON_ID = ZZLOGON_ID;

            _Convert.ZZLiveBlock = ZZLiveBlock;
            _Convert.Trans = Trans;

            _DataPermission.ZZLiveBlock = ZZLiveBlock;
            _DataPermission.Trans = Trans;
            // DataAccessRight runs here for VENRTBM. Verify later switches TABLE_NAME to each
            // lookup table, which is why AddNew and Update set it back before their own permission
            // calls.
            _DataPermission.TABLE_NAME ="VENRTBM";
            _DataPermission.ZZLOGON_ID = ZZLOGON_ID;
            _DataPermission.DataAccessRight();

            // _DocsPermission receives no logon id here; every AccessRight call passes ZZLOGON_ID
            // explicitly instead.
            _DocsPermission.ZZLiveBlock = ZZLiveBlock;
            _DocsPermission.Trans = Trans;

            _Setting.ZZLOGON_ID = ZZLOGON_ID;
            _Setting.Trans = Trans;

        }

        #endregion

        #region "Verify"

        /// <summary>
        /// Validates one entity in place and returns it. VEN_CODE is trimmed first, so it must not
        /// be null. VEN_CODE, ABBR_NAME and VEN_NAME01 are required. Each optional reference code
        /// that is filled in is looked up. Every problem is appended rather than stopping at the
        /// first, so one call can report several fields at once.
        /// </summary>
        public UID02113AE Verify(UID02113AE _Entity)
        {

            _Entity.VEN_CODE = _Entity.VEN_CODE.Trim();


            // Checked after trimming, so a code made only of spaces counts as missing.
            if (Util.IsNullOrEmpty(_Entity.VEN_CODE))
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.ABBR_NAME))
            {
                _Entity.Exceptions.Add(new LogisticException("ABBR_NAME", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.VEN_NAME01))
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_NAME01", "DataMiss", ""));
            }

            // Each lookup below follows one pattern. It fetches at most one row whose key equals
            // the entered code, restricted by the data-permission condition for that table. No
            // row, or an unverified row, adds DataNotFd carrying the entered code. Otherwise the
            // field is overwritten with the code as stored in the table.
            if (!Util.IsNullOrEmpty(_Entity.CTRY_CODE))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(CTRYTBMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("CTRY_CODE", _Entity.CTRY_CODE);
                // TABLE_NAME has to change before AccessCondition so the restriction matches the
                // table being queried. It stays at the last table used after Verify returns.
                _DataPermission.TABLE_NAME="CTRYTBM";
                _DataPermission.AccessCondition(objCondition);

                // The result list goes into the shared objEntityContainer, replacing the previous
                // lookup's rows.
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("CTRY_CODE", "DataNotFd", _Entity.CTRY_CODE));
                }
                else
                {
                    CTRYTBMEntity objEntity = (CTRYTBMEntity)objEntityContainer[0];
                    // A returned row must still report Verified before its code is accepted.
                    if (objEntity.Verified)
                    {
                        // Copying the stored code back means later saves use the table's value
                        // rather than the raw input.
                        _Entity.CTRY_CODE = objEntity.CTRY_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("CTRY_CODE", "DataNotFd", _Entity.CTRY_CODE));
                    }
                }
            }
            
            // VEN_VIA is matched against the SVIA_CODE column of SVIATBM, so the column name
            // differs from the entity field name.
            if (!Util.IsNullOrEmpty(_Entity.VEN_VIA))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(SVIATBMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("SVIA_CODE", _Entity.VEN_VIA);
                _DataPermission.TABLE_NAME="SVIATBM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_VIA", "DataNotFd", _Entity.VEN_VIA));
                }
                else
                {
                    SVIATBMEntity objEntity = (SVIATBMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.VEN_VIA = objEntity.SVIA_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("VEN_VIA", "DataNotFd", _Entity.VEN_VIA));
                    }
                }
            }
            
            // VEN_PTERM resolves against PTERM_CODE in PTERMTM.
            if (!Util.IsNullOrEmpty(_Entity.VEN_PTERM))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PTERMTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("PTERM_CODE", _Entity.VEN_PTERM);
                _DataPermission.TABLE_NAME="PTERMTM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_PTERM", "DataNotFd", _Entity.VEN_PTERM));
                }
                else
                {
                    PTERMTMEntity objEntity = (PTERMTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.VEN_PTERM = objEntity.PTERM_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("VEN_PTERM", "DataNotFd", _Entity.VEN_PTERM));
                    }
                }
            }
            
            // VEN_TERM resolves against PMT_CODE in PMTCDTM, a different table from the one
            // VEN_PTERM is checked in.
            if (!Util.IsNullOrEmpty(_Entity.VEN_TERM))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PMTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("PMT_CODE", _Entity.VEN_TERM);
                _DataPermission.TABLE_NAME="PMTCDTM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_TERM", "DataNotFd", _Entity.VEN_TERM));
                }
                else
                {
                    PMTCDTMEntity objEntity = (PMTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.VEN_TERM = objEntity.PMT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("VEN_TERM", "DataNotFd", _Entity.VEN_TERM));
                    }
                }
            }

            // VEN_CCY resolves against CCY_CODE in CCYRTBM. XCHG_RATE is not checked anywhere in
            // Verify.
            if (!Util.IsNullOrEmpty(_Entity.VEN_CCY))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(CCYRTBMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("CCY_CODE", _Entity.VEN_CCY);
                _DataPermission.TABLE_NAME="CCYRTBM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_CCY", "DataNotFd", _Entity.VEN_CCY));
                }
                else
                {
                    CCYRTBMEntity objEntity = (CCYRTBMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.VEN_CCY = objEntity.CCY_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("VEN_CCY", "DataNotFd", _Entity.VEN_CCY));
                    }
                }
            }
            
            // VENTP_CODE and BUYER_CODE keep the same field and column names in their lookup
            // tables.
            if (!Util.IsNullOrEmpty(_Entity.VENTP_CODE))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(VENTPTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("VENTP_CODE", _Entity.VENTP_CODE);
                _DataPermission.TABLE_NAME="VENTPTM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("VENTP_CODE", "DataNotFd", _Entity.VENTP_CODE));
                }
                else
                {
                    VENTPTMEntity objEntity = (VENTPTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.VENTP_CODE = objEntity.VENTP_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("VENTP_CODE", "DataNotFd", _Entity.VENTP_CODE));
                    }
                }
            }
            
            if (!Util.IsNullOrEmpty(_Entity.BUYER_CODE))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(BUYERTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("BUYER_CODE", _Entity.BUYER_CODE);
                _DataPermission.TABLE_NAME="BUYERTM";
                _DataPermission.AccessCondition(objCondition);

                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("BUYER_CODE", "DataNotFd", _Entity.BUYER_CODE));
                }
                else
                {
                    BUYERTMEntity objEntity = (BUYERTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.BUYER_CODE = objEntity.BUYER_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("BUYER_CODE", "DataNotFd", _Entity.BUYER_CODE));
                    }
                }
            }
            
            // Returns the same instance that was passed in. Callers decide from Exceptions.Count
            // whether to continue, as AddNew and Update do.
            return _Entity;

        }

        #endregion

        /// <summary>
        /// Verifies each entity in input order. The result holds the same instances, now updated,
        /// and an empty input yields an empty list.
        /// </summary>
        public List<UID02113AE> Verify(List<UID02113AE> _Entitys)
        {
            List<UID02113AE> rEntitys = new List<UID02113AE>();
            foreach (UID02113AE iEntity in _Entitys)
            {
                rEntitys.Add(Verify(iEntity));
            }
            return rEntitys;

        }

        #region "Default"

        /// <summary>
        /// Replaces every editable field with objDefault.getDefault(fieldName, currentValue) and
        /// returns the same instance. Audit and security fields are not touched. Verify is not run,
        /// so defaulted reference codes are not checked against the lookup tables until a later
        /// AddNew or Update.
        /// </summary>
        public UID02113AE Default(UID02113AE _Entity)
        {

            _Entity.VEN_CODE = objDefault.getDefault("VEN_CODE", _Entity.VEN_CODE);
            _Entity.ABBR_NAME = objDefault.getDefault("ABBR_NAME", _Entity.ABBR_NAME);
            _Entity.ALIAS_NAME = objDefault.getDefault("ALIAS_NAME", _Entity.ALIAS_NAME);
            _Entity.VEN_NAME01 = objDefault.getDefault("VEN_NAME01", _Entity.VEN_NAME01);
            _Entity.VEN_ADR01 = objDefault.getDefault("VEN_ADR01", _Entity.VEN_ADR01);
            _Entity.VEN_ADR02 = objDefault.getDefault("VEN_ADR02", _Entity.VEN_ADR02);
            _Entity.VEN_ADR03 = objDefault.getDefault("VEN_ADR03", _Entity.VEN_ADR03);
            _Entity.VEN_ADR04 = objDefault.getDefault("VEN_ADR04", _Entity.VEN_ADR04);
            _Entity.VEN_CONTS = objDefault.getDefault("VEN_CONTS", _Entity.VEN_CONTS);
            _Entity.VEN_TEL = objDefault.getDefault("VEN_TEL", _Entity.VEN_TEL);
            _Entity.VEN_FAX = objDefault.getDefault("VEN_FAX", _Entity.VEN_FAX);
            _Entity.CTRY_CODE = objDefault.getDefault("CTRY_CODE", _Entity.CTRY_CODE);
            _Entity.VEN_VIA = objDefault.getDefault("VEN_VIA", _Entity.VEN_VIA);
            _Entity.VEN_PTERM = objDefault.getDefault("VEN_PTERM", _Entity.VEN_PTERM);
            _Entity.VEN_TERM = objDefault.getDefault("VEN_TERM", _Entity.VEN_TERM);
            _Entity.VEN_CCY = objDefault.getDefault("VEN_CCY", _Entity.VEN_CCY);
            _Entity.XCHG_RATE = objDefault.getDefault("XCHG_RATE", _Entity.XCHG_RATE);
            _Entity.VENTP_CODE = objDefault.getDefault("VENTP_CODE", _Entity.VENTP_CODE);
            _Entity.BUYER_CODE = objDefault.getDefault("BUYER_CODE", _Entity.BUYER_CODE);
            _Entity.VEN_STATUS = objDefault.getDefault("VEN_STATUS", _Entity.VEN_STATUS);
            _Entity.VEN_RMKS = objDefault.getDefault("VEN_RMKS", _Entity.VEN_RMKS);
            

            return _Entity;

        }

        #endregion

        /// <summary>
        /// Applies Default to each entity in order. The list holds the same instances, and an empty
        /// input gives an empty output.
        /// </summary>
        public List<UID02113AE> Default(List<UID02113AE> _Entitys)
        {
            List<UID02113AE> rEntitys = new List<UID02113AE>();
            foreach (UID02113AE iEntity in _Entitys)
            {
                rEntitys.Add(Default(iEntity));
            }
            return rEntitys;

        }

        #region "Search"

        /// <summary>
        /// Builds a result grid for the screen. After the ACCESS check it processes the statement
        /// named QID02113A, adds up to three filters from the event data, runs the query, and
        /// stores the rows in a new Wxf on _Entity. Each row also gets a PK_DATA string built from
        /// its key columns.
        /// </summary>
        public UID02113AE Search(XEventArgs objEventArgs, UID02113AE _Entity)
        {


            // Without the ACCESS right the entity comes back with NotAccessRight, and no Wxf is
            // built.
            if (!_DocsPermission.AccessRight("UID02113A", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02113A", "NotAccessRight", ""));
                return _Entity;
            }


            ZZSQLStatement oZZSQLStatement = new ZZSQLStatement();
            oZZSQLStatement.Trans = Trans;
            oZZSQLStatement.UID_CODE = "UID02113A";
            oZZSQLStatement.ZZLiveBlock = ZZLiveBlock;
            // The limit is one more than the requested page size. For Top = 20 the query may
            // return 21 rows.
            oZZSQLStatement.Restrict = objEventArgs.Top+1;
            oZZSQLStatement.Process("QID02113A");
            ZZQLite oZZQLite = oZZSQLStatement.oZZQLite;
            // The three filters come from the T1/V1, T2/V2 and T3/V3 pairs in objEventArgs.Data.
            // They must be added before Make produces the SQL text.
            oZZQLite.AddXWhereClause("", objEventArgs.Data["T1"],objEventArgs.Data["V1"]);
			oZZQLite.AddXWhereClause("",objEventArgs.Data["T2"],objEventArgs.Data["V2"]);
			oZZQLite.AddXWhereClause("",objEventArgs.Data["T3"],objEventArgs.Data["V3"]);
            oZZQLite.Make();

            Dot.StreamObject.QueryRows objQueryRows = new Dot.StreamObject.QueryRows(Trans);
            objQueryRows.CommandText = oZZQLite.SQLStatement;
            // Top is taken from Restrict, so the reader's row cap matches the Top+1 limit given to
            // the statement builder.
            objQueryRows.Top = oZZSQLStatement.Restrict;
            objQueryRows.Open();
            Wxf _Wxf = new Wxf();
            // Columns are declared in AttributeMappings order between XDeclareStart and
            // XDeclareFinal. The row loop below relies on that same order.
            _Wxf.XDeclareStart();

            foreach (AttributeMapping objAttributeMapping in oZZQLite.AttributeMappings)
            {
                _Wxf.XDeclare(objAttributeMapping);
            }
            _Wxf.XDeclareFinal();

            ZZCOLUMN _ZZColumn = new ZZCOLUMN();
            _ZZColumn.Trans = Trans;
            string pk_data;
            // The increment step calls _Wxf.Update before MoveNext. Each row filled after AddNew
            // is therefore committed before the cursor advances, including the last row.
            for (; !objQueryRows.EOF; _Wxf.Update(), objQueryRows.MoveNext())
            {
                pk_data = "";
                _Wxf.AddNew();

                int i = 0;
                object item;
                foreach (AttributeMapping objAttributeMapping in oZZQLite.AttributeMappings)
                {
                    // Values are read by position, so column i of the query must line up with the
                    // i-th attribute mapping.
                    item = objQueryRows[i];
                    _Wxf[objAttributeMapping.Name] = item;
                    // PK_COLUMN_BIT is read right after getDefault for this mapping's table and
                    // column, so key detection happens per column for every row.
                    _ZZColumn.getDefault(objAttributeMapping.TableName, objAttributeMapping.ColumnName);
                    if (_ZZColumn.PK_COLUMN_BIT)
                    {
                        if (pk_data != "")
                        {
                            pk_data += "|";
                        }
                        // Each key column adds the Base64 of "COLUMN=value", with segments joined
                        // by "|". For example, a single key VEN_CODE with value V001 gives one
                        // segment, the Base64 of "VEN_CODE=V001". Two key columns give
                        // "seg1|seg2". A row with no key columns gets an empty PK_DATA.
                        pk_data += ZZGeneral.Base64Encoder(objAttributeMapping.ColumnName + "=" + item);
                    }
                    i++;
                }
                _Wxf.PK_DATA = pk_data;
            }
            // The reader is closed only after all rows have been copied into the Wxf.
            objQueryRows.Close();

            _Entity.Wxf = _Wxf;

            return _Entity;

        }

        #endregion

        #region "Retrieves"

        /// <summary>
        /// Copies one VENRTBM record into _Entity, chosen by objEventArgs.UDEF_CODE: FIRST, LAST,
        /// NEXT, PREV, CANCEL, LOOKUP, ACTIVETAB or anything else. Up to objEventArgs.Top rows are
        /// fetched, but only the first row of the ordered result is used. An empty result is
        /// reported differently per mode.
        /// </summary>
        public UID02113AE Retrieves(XEventArgs objEventArgs, UID02113AE _Entity)
        {

            if (!_DocsPermission.AccessRight("UID02113A", ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02113A", "NotAccessRight", ""));
                return _Entity;
            }

            // This local query object shadows the objRetrieveEntity field, while the condition
            // still goes into the shared objCondition field.
            CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
            objRetrieveEntity.Top = objEventArgs.Top;
            objCondition = objRetrieveEntity.NewCondition();

            // ZZOrderByAsc, read with "YES" as the second argument, decides which direction counts
            // as forward for every navigation mode.
            bool OrderByAscending = _Setting.getBoolean("ZZOrderByAsc", "YES");
            switch (objEventArgs.UDEF_CODE)
            {
                    case "FIRST":
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;

                    // Reversing the configured order puts the last record first, and only that
                    // first row is copied.
                    case "LAST":
                    objRetrieveEntity.OrderBy("VEN_CODE", !OrderByAscending);
                    break;

                    case "NEXT":
                    // When P_DATA is non-empty it replaces VEN_CODE as the starting key. For
                    // example, in ascending order with VEN_CODE V005 and an empty P_DATA, the
                    // filter is VEN_CODE > V005 sorted ascending, so V006 comes back.
                    if (_Entity.P_DATA == "")
                    {
                        if (OrderByAscending)
                        {
                            objCondition.GreaterThan("VEN_CODE", _Entity.VEN_CODE);
                        }
                        else
                        {
                            objCondition.LessThan("VEN_CODE", _Entity.VEN_CODE);
                        }
                    }
                    else
                    {
                        if (OrderByAscending)
                        {
                            objCondition.GreaterThan("VEN_CODE", _Entity.P_DATA);
                        }
                        else
                        {
                            objCondition.LessThan("VEN_CODE", _Entity.P_DATA);
                        }
                    }
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;

                    case "PREV":
                    // PREV filters the other side of the current key and sorts toward it, so the
                    // nearest neighbour comes first. In ascending order with V005, the filter is
                    // VEN_CODE < V005 sorted descending, which returns V004 before V003.
                    if (OrderByAscending)
                    {
                        objCondition.LessThan("VEN_CODE", _Entity.VEN_CODE);
                        objRetrieveEntity.OrderBy("VEN_CODE", false);
                    }
                    else
                    {
                        objCondition.GreaterThan("VEN_CODE", _Entity.VEN_CODE);
                        objRetrieveEntity.OrderBy("VEN_CODE", true);
                    }
                    break;

                    // CANCEL adds no filter, so it returns the first record in the configured
                    // order.
                    case "CANCEL":
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;

                    case "LOOKUP":
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
                    
                    // LOOKUP_COLUMN_NAME may hold several column names separated by ';', all
                    // matched against the same LOOKUP_DATA.
                    string fieldName = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    string lookupData = objEventArgs.Data["LOOKUP_DATA"];
                    
                    // A ';' is appended before splitting. For example, "VEN_CODE" becomes
                    // "VEN_CODE;" and splits into "VEN_CODE" and an empty string, and both entries
                    // pass through the loop below.
                    fieldName = fieldName + ";";
                    string[] fieldNames = fieldName.Split(';');          
                    for (int i = 0; i <= (fieldNames.Length - 1); i++)
                    {
                        string name = fieldNames[i];
                        // If Data holds more than one entry, each column's expression goes into
                        // its own nested condition from objCondition.NewCondition. Otherwise it is
                        // added to objCondition directly.
                        if (objEventArgs.Data.Count > 1)
                        {
                            Dot.StreamObject.Condition objConditions = objCondition.NewCondition();
                            objConditions.Expression(name, lookupData);
                        }
                        else
                        {
                            objCondition.Expression(name, lookupData);
                        }
                    }
                    
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;

                    case "ACTIVETAB":
                    // An empty VEN_CODE adds no filter, so the mode then returns the first record
                    // in the configured order.
                    if (_Entity.VEN_CODE != "")
                        objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;

                // Any UDEF_CODE not listed above, including null, behaves like ACTIVETAB.
                default:
                    if (_Entity.VEN_CODE != "")
                        objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
                    objRetrieveEntity.OrderBy("VEN_CODE", OrderByAscending);
                    break;
            }

            // The data-permission restriction is added after the mode filters, using whatever
            // TABLE_NAME _DataPermission holds at this point.
            _DataPermission.AccessCondition(objCondition);
            List<VENRTBMEntity> objRetrieveVendors = Trans.RetrieveEntitys<VENRTBMEntity>(objRetrieveEntity);

            Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...123456...[" + objRetrieveVendors.Count);

            // Empty results map to mode-specific codes: DataEOF for NEXT, DataBOF for PREV, and
            // DataBlank for FIRST or LAST. Each of these returns immediately.
            if (objRetrieveVendors.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataEOF", "DataEOF"));
                return _Entity;
            }
            if (objRetrieveVendors.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataBOF", "DataBOF"));
                return _Entity;
            }
            if (objRetrieveVendors.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataBlank", "DataBlank"));
                return _Entity;
            }

            // An empty LOOKUP or ACTIVETAB result falls through with no error and no change. An
            // empty CANCEL result only sets DATA_STATUS_CODE. Any other empty result also returns
            // the entity untouched.
            if (!(objRetrieveVendors.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP"))
            {
                if (!(objRetrieveVendors.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB"))
                {
                    if (objRetrieveVendors.Count == 0)
                    {
                        if (objEventArgs.UDEF_CODE == "CANCEL")
                        {
                            _Entity.DATA_STATUS_CODE = "Verified";
                        }
                    }
                    else
                    {

                        VENRTBMEntity objEntity = objRetrieveVendors[0];
                        // Sets a static ZZTrace flag to true, and nothing in this class sets it
                        // back.
                        Dot.StreamObject.ZZTrace.IXLELIN_DEBUG_LOG = true;
                        
                        _Entity.VEN_CODE = objEntity.VEN_CODE;
                        _Entity.ABBR_NAME = objEntity.ABBR_NAME;
                        _Entity.ALIAS_NAME = objEntity.ALIAS_NAME;
                        _Entity.VEN_NAME01 = objEntity.VEN_NAME01;
                        _Entity.VEN_ADR01 = objEntity.VEN_ADR01;
                        _Entity.VEN_ADR02 = objEntity.VEN_ADR02;
                        _Entity.VEN_ADR03 = objEntity.VEN_ADR03;
                        _Entity.VEN_ADR04 = objEntity.VEN_ADR04;
                        _Entity.VEN_CONTS = objEntity.VEN_CONTS;
                        _Entity.VEN_TEL = objEntity.VEN_TEL;
                        _Entity.VEN_FAX = objEntity.VEN_FAX;
                        _Entity.CTRY_CODE = objEntity.CTRY_CODE;
                        _Entity.VEN_VIA = objEntity.VEN_VIA;
                        _Entity.VEN_PTERM = objEntity.VEN_PTERM;
                        _Entity.VEN_TERM = objEntity.VEN_TERM;
                        _Entity.VEN_CCY = objEntity.VEN_CCY;
                        _Entity.XCHG_RATE = objEntity.XCHG_RATE;
                        _Entity.VENTP_CODE = objEntity.VENTP_CODE;
                        _Entity.BUYER_CODE = objEntity.BUYER_CODE;
                        _Entity.VEN_STATUS = objEntity.VEN_STATUS;
                        _Entity.VEN_RMKS = objEntity.VEN_RMKS;
                        
                        // Audit dates are stored as strings through _Convert, and the six security
                        // codes are echoed so the entity carries the stored row's values.
                        _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                        _Entity.UZADD_USER = objEntity.ZADD_USER;
                        _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                        _Entity.UZCHG_USER = objEntity.ZCHG_USER;
                        _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                        _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                        _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                        _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                        _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                        _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

                        _Entity.DATA_STATUS_CODE = "Verified";
                    }
                }
            }
            return _Entity;
        }

        #endregion

        #region "AddNew"

        /// <summary>
        /// Creates a new VENRTBM row after the ADDNEW right check, Verify, and a duplicate-key
        /// check. On success the entity gets the audit and security values that were stored, and
        /// DATA_STATUS_CODE Verified.
        /// </summary>
        public UID02113AE AddNew(UID02113AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID02113A", ZZLOGON_ID, "ADDNEW"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02113A", "NotAddnewRight", ""));
                return _Entity;
            }

            // ATVT_CODE is set before Verify runs, so Verify receives the entity already marked
            // with this action.
            _Entity.ATVT_CODE = "ADDNEW";
            _Entity = this.Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }

            VENRTBMEntity objEntity = new VENRTBMEntity();
            ZZHDKeyLib keyLib = new ZZHDKeyLib();
            keyLib.Trans = Trans;
            objEntity.VEN_CODE = _Entity.VEN_CODE;

            // RetrieveEntity loads by the key already set on objEntity. Verified true means a row
            // with this VEN_CODE exists, and that case is rejected with DataExist.
            Trans.RetrieveEntity(objEntity);
            if (objEntity.Verified)
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataExist", _Entity.VEN_CODE));
                return _Entity;
            }

            objEntity.ZADD_DATE = DateTime.Now;
            objEntity.ZADD_USER = ZZLOGON_ID;
            // Verify left TABLE_NAME at its last lookup table, so it is reset here and
            // DataAccessRight is re-run before ACCESS_AUTH is read.
            _DataPermission.TABLE_NAME="VENRTBM";
            _DataPermission.DataAccessRight();
            // The new row's six security codes and its SECURITY_RIGHT come from ACCESS_AUTH as
            // loaded by DataAccessRight, not from the incoming entity.
            objEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            objEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            objEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            objEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            objEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            objEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            objEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
            // Audit values are echoed to the entity before the save. The change date and user are
            // whatever the new object already holds, since nothing here sets them.
            _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
            _Entity.UZADD_USER = objEntity.ZADD_USER;
            _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
            _Entity.UZCHG_USER = objEntity.ZCHG_USER;
            _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

            // Editable fields are copied after Verify, so reference codes carry the stored forms
            // that Verify wrote back.
            objEntity.VEN_CODE = _Entity.VEN_CODE;
            objEntity.ABBR_NAME = _Entity.ABBR_NAME;
            objEntity.ALIAS_NAME = _Entity.ALIAS_NAME;
            objEntity.VEN_NAME01 = _Entity.VEN_NAME01;
            objEntity.VEN_ADR01 = _Entity.VEN_ADR01;
            objEntity.VEN_ADR02 = _Entity.VEN_ADR02;
            objEntity.VEN_ADR03 = _Entity.VEN_ADR03;
            objEntity.VEN_ADR04 = _Entity.VEN_ADR04;
            objEntity.VEN_CONTS = _Entity.VEN_CONTS;
            objEntity.VEN_TEL = _Entity.VEN_TEL;
            objEntity.VEN_FAX = _Entity.VEN_FAX;
            objEntity.CTRY_CODE = _Entity.CTRY_CODE;
            objEntity.VEN_VIA = _Entity.VEN_VIA;
            objEntity.VEN_PTERM = _Entity.VEN_PTERM;
            objEntity.VEN_TERM = _Entity.VEN_TERM;
            objEntity.VEN_CCY = _Entity.VEN_CCY;
            objEntity.XCHG_RATE = _Entity.XCHG_RATE;
            objEntity.VENTP_CODE = _Entity.VENTP_CODE;
            objEntity.BUYER_CODE = _Entity.BUYER_CODE;
            objEntity.VEN_STATUS = _Entity.VEN_STATUS;
            objEntity.VEN_RMKS = _Entity.VEN_RMKS;
            
            // SaveChanges is reached only after every check has passed; no earlier return writes
            // anything.
            Trans.SaveChanges(objEntity);
            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;
        }

        #endregion

        #region "Update"

        /// <summary>
        /// Updates the existing VENRTBM row found by VEN_CODE under the UPDATE right and the
        /// data-permission update condition. Verify must pass first, and the row must be found and
        /// Verified.
        /// </summary>
        public UID02113AE Update(UID02113AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID02113A", ZZLOGON_ID, "UPDATE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02113A", "NotUpdateRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "UPDATE";
            // The error is recorded, but the method continues into Verify so other field errors
            // are reported in the same call. The non-zero count then stops the method before any
            // query runs.
            if (_Entity.VEN_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataMiss", ""));
            }

            _Entity = this.Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }

            objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
            // TABLE_NAME is reset because Verify moved it to the last lookup table.
            // UpdateCondition then adds its VENRTBM restriction to the key condition.
            _DataPermission.TABLE_NAME="VENRTBM";
            _DataPermission.UpdateCondition(objCondition);
            Dot.StreamObject.EntityObject oEntity = Trans.RetrieveEntity(objRetrieveEntity);
            // A null result and an unverified result both give DataNotFd, so a row excluded by the
            // permission condition looks the same as a missing one.
            if (oEntity != null)
            {
                VENRTBMEntity objEntity = (VENRTBMEntity)oEntity;
                if (objEntity.Verified)
                {
                    // Only the change stamp is set. The add date, add user and security codes keep
                    // their stored values.
                    objEntity.ZCHG_DATE = DateTime.Now;
                    objEntity.ZCHG_USER = ZZLOGON_ID;

                    objEntity.VEN_CODE = _Entity.VEN_CODE;
                    objEntity.ABBR_NAME = _Entity.ABBR_NAME;
                    objEntity.ALIAS_NAME = _Entity.ALIAS_NAME;
                    objEntity.VEN_NAME01 = _Entity.VEN_NAME01;
                    objEntity.VEN_ADR01 = _Entity.VEN_ADR01;
                    objEntity.VEN_ADR02 = _Entity.VEN_ADR02;
                    objEntity.VEN_ADR03 = _Entity.VEN_ADR03;
                    objEntity.VEN_ADR04 = _Entity.VEN_ADR04;
                    objEntity.VEN_CONTS = _Entity.VEN_CONTS;
                    objEntity.VEN_TEL = _Entity.VEN_TEL;
                    objEntity.VEN_FAX = _Entity.VEN_FAX;
                    objEntity.CTRY_CODE = _Entity.CTRY_CODE;
                    objEntity.VEN_VIA = _Entity.VEN_VIA;
                    objEntity.VEN_PTERM = _Entity.VEN_PTERM;
                    objEntity.VEN_TERM = _Entity.VEN_TERM;
                    objEntity.VEN_CCY = _Entity.VEN_CCY;
                    objEntity.XCHG_RATE = _Entity.XCHG_RATE;
                    objEntity.VENTP_CODE = _Entity.VENTP_CODE;
                    objEntity.BUYER_CODE = _Entity.BUYER_CODE;
                    objEntity.VEN_STATUS = _Entity.VEN_STATUS;
                    objEntity.VEN_RMKS = _Entity.VEN_RMKS;
                    
                    Trans.SaveChanges(objEntity);

                    // Audit and security values are read back from the saved object, so the entity
                    // shows both the original add stamp and the new change stamp.
                    _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                    _Entity.UZADD_USER = objEntity.ZADD_USER;
                    _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER = objEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", ""));
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", ""));
            }

            return _Entity;
        }

        #endregion

        #region "Delete"

        /// <summary>
        /// Deletes the VENRTBM row with the given VEN_CODE under the DELETE right and the
        /// data-permission delete condition. Verify is not run. Success is signalled only by an
        /// empty Exceptions list, and DATA_STATUS_CODE is left as it was.
        /// </summary>
        public UID02113AE Delete(UID02113AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID02113A", ZZLOGON_ID, "DELETE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID02113A", "NotDeleteRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "DELETE";
            // Unlike Update, an empty VEN_CODE returns here at once, without going through Verify.
            if (_Entity.VEN_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataMiss", ""));
                return _Entity;
            }

            objRetrieveEntity = new CriteriaRetrieve(typeof(VENRTBMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("VEN_CODE", _Entity.VEN_CODE);
            // DeleteCondition is applied with whatever TABLE_NAME _DataPermission currently holds;
            // this method does not set it.
            _DataPermission.DeleteCondition(objCondition);
            Dot.StreamObject.EntityObject oEntity = Trans.RetrieveEntity(objRetrieveEntity);
            // Missing and unverified rows both produce DataNotFd, and nothing is deleted in either
            // case.
            if (oEntity != null)
            {
                if (oEntity.Verified)
                {
                    Trans.DeleteEntity(oEntity);
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", ""));
                    return _Entity;
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("VEN_CODE", "DataNotFd", ""));
            }

            return _Entity;
        }

        #endregion

        #region "UserDefine"

        /// <summary>
        /// Hook for screen-specific actions. It returns the entity unchanged and performs no
        /// permission check.
        /// </summary>
        public UID02113AE UserDefine(XEventArgs objEventArgs, UID02113AE _Entity)
        {
            return _Entity;
        }

        #endregion

    }
}
