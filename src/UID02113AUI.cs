/*
 * Drives one page request for the vendor record through a fixed sequence. OnInit loads settings
 * from the view object into the base action and the model. Process opens a writable StreamContext,
 * gives it to the model and runs base.Process inside a try block, so any exception from the
 * handlers is logged, rolled back and turned into a view exception. Each handler passes the view's
 * entity to the model and inspects the returned entity. Update, AddNew, Default and Delete commit
 * only when its Exceptions list is empty. Retrieve adopts the result only when it is "Verified",
 * and UserDefine adopts it when it has no exceptions. Render pulls values back out of the view and
 * writes the HTML.
 */
using System;
using Ixlelin.Framework.Business;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.UI;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
    public class UID02113AUI : BaseAction
    {
        /// <summary>
        /// Shared by OnRetrieve and OnUserDef, which fill its codes and Data entries before handing
        /// it to the model.
        /// </summary>
        private XEventArgs _XEventArgs = new XEventArgs();
        /// <summary>
        /// Receives the transaction, the live block and the logon id from this class before any
        /// handler calls it.
        /// </summary>
        private UID02113AM _UID02113AM = new UID02113AM();
        private WebLookup objWebLookup = new WebLookup();
        private WebOption objWebOption = new WebOption();
        /// <summary>
        /// In the shown code only ACTIVETAB touches this panel, restoring its VIEW_STATUS from the
        /// saved panel contexts.
        /// </summary>
        private WebCellsPanel oWebWxfPanel = new WebCellsPanel();
        private ZZCaptions _Captions = new ZZCaptions();
        private UID02113AV _UID02113AV = new UID02113AV();

        /// <summary>
        /// Tag passed to every ZZTrace call so log lines from this action can be grouped.
        /// </summary>
        private const String ZFILE_NAME = "UID02113AC";
        private const String IXLELIN_EDITION = "MIN";

        public UID02113AUI()
        {
        }

        /// <summary>
        /// The LOOKUP, PICKUP and ACTIVETAB codes each prepare search input. Any other code, such
        /// as "NEXT" from OnDelete, only sets UDEF_CODE and passes the view's entity unchanged to
        /// Retrieves.
        /// </summary>
        public override void OnRetrieve(String cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            UID02113AE oEntity_ = _UID02113AV.Entity;

            if (cDefined_Code == "LOOKUP")
            {
                // An empty web option falls to the else branch, which searches VEN_CODE alone.
                if (_UID02113AV.ZZWebOption != "")
                {
                    // A single named column is passed straight through as the column to search.
                    if(_UID02113AV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
                    {
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02113AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02113AV.ZZWebOption;

                        // The lookup text and column are saved in the panel slots so a later
                        // ACTIVETAB request can restore them.
                        _UID02113AV.ZZPanels["UID02113A", "lookup"] = _UID02113AV.ZZLookup;
                        _UID02113AV.ZZPanels["UID02113A", "column"] = _UID02113AV.ZZWebOption;
                    }
                    else
                    {
                        // Builds a ';'-prefixed list of 20 columns, giving
                        // ";VENRTBM.VEN_CODE;VENRTBM.ABBR_NAME;…". It covers every mapped column
                        // except XCHG_RATE.
                        String cColumn_Names = "";

                        cColumn_Names += ";VENRTBM.VEN_CODE";
                        cColumn_Names += ";VENRTBM.ABBR_NAME";
                        cColumn_Names += ";VENRTBM.ALIAS_NAME";
                        cColumn_Names += ";VENRTBM.VEN_NAME01";
                        cColumn_Names += ";VENRTBM.VEN_ADR01";
                        cColumn_Names += ";VENRTBM.VEN_ADR02";
                        cColumn_Names += ";VENRTBM.VEN_ADR03";
                        cColumn_Names += ";VENRTBM.VEN_ADR04";
                        cColumn_Names += ";VENRTBM.VEN_CONTS";
                        cColumn_Names += ";VENRTBM.VEN_TEL";
                        cColumn_Names += ";VENRTBM.VEN_FAX";
                        cColumn_Names += ";VENRTBM.CTRY_CODE";
                        cColumn_Names += ";VENRTBM.VEN_VIA";
                        cColumn_Names += ";VENRTBM.VEN_PTERM";
                        cColumn_Names += ";VENRTBM.VEN_TERM";
                        cColumn_Names += ";VENRTBM.VEN_CCY";
                        cColumn_Names += ";VENRTBM.VENTP_CODE";
                        cColumn_Names += ";VENRTBM.BUYER_CODE";
                        cColumn_Names += ";VENRTBM.VEN_STATUS";
                        cColumn_Names += ";VENRTBM.VEN_RMKS";

                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02113AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = cColumn_Names;

                        _UID02113AV.ZZPanels["UID02113A", "lookup"] = _UID02113AV.ZZLookup;
                        // The panel keeps the marker, not the expanded list, so ACTIVETAB restores
                        // the ZZLOOKUP_ANY_COLUMN option and the next lookup rebuilds the list.
                        _UID02113AV.ZZPanels["UID02113A", "column"] = "ZZLOOKUP_ANY_COLUMN";
                    }
                }
                else
                {
                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02113AV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "VEN_CODE";

                    _UID02113AV.ZZPanels["UID02113A", "lookup"] = _UID02113AV.ZZLookup;
                    // The column slot receives "VEN_CODE", the column this lookup searched, so
                    // ACTIVETAB restores it as the web option.
                    _UID02113AV.ZZPanels["UID02113A", "column"] = "VEN_CODE";
                }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // The event options are read as '|'-separated pairs split on '=' with Base64
                // decoding, the same key shape PK_DATA produces. Only the VEN_CODE entry is used.
                Spliter oSpliter = new Spliter(_UID02113AV.ZZEventOpts);

                oSpliter.Separator = '|';
                oSpliter.Separatorb = '=';
                oSpliter.DecodeBase64 = true;

                oSpliter.Split();

                oEntity_.VEN_CODE = oSpliter["VEN_CODE"];
            }
            else if (cDefined_Code == "ACTIVETAB")
            {
                // Restores the lookup text, column, stage, view status and vendor code from the
                // panel slots. The LOOKUP branch writes only the first two of these.
                _UID02113AV.ZZLookup = _UID02113AV.ZZPanels["UID02113A", "lookup"];
                _UID02113AV.ZZWebOption = _UID02113AV.ZZPanels["UID02113A", "column"];
                _UID02113AV.ZZEventStage = _UID02113AV.ZZPanels["UID02113A", "stage"];

                oWebWxfPanel.VIEW_STATUS = _UID02113AV.ZZPanels.getVContexts("UID02113A", "view_status");
                oEntity_.VEN_CODE = _UID02113AV.ZZPanels["UID02113A", "XVEN_CODE"];
            }

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
            // The LOOKUP, PICKUP and ACTIVETAB branches above must finish before this call,
            // because they fill the event args and entity it reads.
            UID02113AE oUID02113AE_ = _UID02113AM.Retrieves(_XEventArgs, oEntity_);

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oUID02113AE_.DATA_STATUS_CODE);
            foreach (LogisticException oException_ in oUID02113AE_.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oException_.Name + " - " + oException_.Logistic + " - " + oException_.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oUID02113AE_.Exceptions.Count);
            ZZTrace.Debug(ZFILE_NAME, oUID02113AE_.VEN_CODE);

            // Both branches apply the same rule. The result replaces the view entity only when
            // marked "Verified"; otherwise the view keeps its previous entity and event status.
            // Retrieval never commits.
            if (cDefined_Code == "LOOKUP")
            {
                if (oUID02113AE_.DATA_STATUS_CODE == "Verified")
                {
                    _UID02113AV.Entity = oUID02113AE_;
                    _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                    _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
                }
            }
            else
            {
                if (oUID02113AE_.DATA_STATUS_CODE == "Verified")
                {
                    _UID02113AV.Entity = oUID02113AE_;
                    _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                    _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
                }
            }

            // Exceptions reach the view even when the result was not adopted, so a failed lookup
            // can still show its messages.
            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }
        /// <summary>
        /// Commits only when no exceptions came back. Otherwise the transaction stays uncommitted,
        /// and Process's finally block closes it.
        /// </summary>
        public override void OnDefault()
        {
            UID02113AE oUID02113AE_ = _UID02113AM.Default(_UID02113AV.Entity);

            if (oUID02113AE_.Exceptions.Count == 0)
            {
                Trans.Commit();

                _UID02113AV.Entity = oUID02113AE_;
                _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
            }

            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }
        public override void OnUpdate()
        {
            // The returned entity, not the one sent, is what the view shows after a successful
            // update.
            UID02113AE oUID02113AE_ = _UID02113AM.Update(_UID02113AV.Entity);

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oUID02113AE_.DATA_STATUS_CODE);
            foreach (LogisticException oException_ in oUID02113AE_.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oException_.Name + " - " + oException_.Logistic + " - " + oException_.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oUID02113AE_.Exceptions.Count);

            if (oUID02113AE_.Exceptions.Count == 0)
            {
                Trans.Commit();

                _UID02113AV.Entity = oUID02113AE_;
                _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
            }

            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }
        public override void OnAddNew()
        {
            // Follows the same commit-then-adopt pattern as OnUpdate, with the model's AddNew
            // call.
            UID02113AE oUID02113AE_ = _UID02113AM.AddNew(_UID02113AV.Entity);

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oUID02113AE_.DATA_STATUS_CODE);
            foreach (LogisticException oException_ in oUID02113AE_.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oException_.Name + " - " + oException_.Logistic + " - " + oException_.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oUID02113AE_.Exceptions.Count);

            if (oUID02113AE_.Exceptions.Count == 0)
            {
                Trans.Commit();

                _UID02113AV.Entity = oUID02113AE_;
                _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
            }

            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }
        public override void OnDelete()
        {
            UID02113AE oUID02113AE_ = _UID02113AM.Delete(_UID02113AV.Entity);

            if (oUID02113AE_.Exceptions.Count == 0)
            {
                Trans.Commit();
                OnRetrieve("NEXT");

                _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;
            }

            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }
        /// <summary>
        /// Unlike the data-changing handlers, this never commits. It passes the action, code,
        /// current view status and sender id to the model and adopts the result when the list is
        /// empty.
        /// </summary>
        public override void OnUserDef(String cAction_Code, String cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;
            _XEventArgs.STATUS_CODE = _UID02113AV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02113A";

            UID02113AE oUID02113AE_ = _UID02113AM.UserDefine(_XEventArgs, _UID02113AV.Entity);

            if (oUID02113AE_.Exceptions.Count == 0)
            {
                _UID02113AV.Entity = oUID02113AE_;
                _UID02113AV.ZZVIEW_STATUS_CODE = _UID02113AV.ZZEventStatus;
                _UID02113AV.ZZVIEW_STAGEU_CODE = _UID02113AV.ZZEventStage;

                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }

            _UID02113AV.Exceptions = oUID02113AE_.Exceptions;
        }

        /// <summary>
        /// The order matters: the transaction must be writable and handed to the model, and the
        /// model initialised, before base.Process runs the handlers. A LogisticException reaches
        /// the view as is, while any other exception becomes a generic SystemError so its detail
        /// goes only to the trace. Each rollback has its own try so a rollback failure is logged
        /// instead of replacing the first error, and finally closes the transaction on every path.
        /// </summary>
        public override void Process()
        {
            try
            {
                Trans = new StreamContext(DbName);
                Trans.Writeable = true;

                _UID02113AM.Trans = Trans;
                _UID02113AM.ZZLiveBlock = _UID02113AV.ZZLiveBlock;
                _UID02113AM.Initialize();

                base.Process();
                ZZTrace.Debug(ZFILE_NAME, "Process");
            }
            catch (LogisticException ex)
            {
                _UID02113AV.Exceptions.Add(ex);
                ZZTrace.Error(ZFILE_NAME, ex);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception ex_)
                {
                    ZZTrace.Error(ZFILE_NAME, ex_);
                }
            }
            catch (Exception ex)
            {
                _UID02113AV.Exceptions.Add(new LogisticException("UID02113A", "SystemError", ""));
                ZZTrace.Error(ZFILE_NAME, ex);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception ex_)
                {
                    ZZTrace.Error(ZFILE_NAME, ex_);
                }
            }
            finally
            {
                Trans.Close();
                ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
        }
        /// <summary>
        /// The view's OnInit runs first because DbName, event args, status and logon id are all
        /// read from it. Process depends on DbName being set here. setValue runs last, after those
        /// copies.
        /// </summary>
        public override void OnInit(HttpContext objHttpContext)
        {
            _UID02113AV.OnInit(objHttpContext);

            base.DbName = _UID02113AV.DbName;
            base.ZZEventArgs = _UID02113AV.ZZEventArgs;
            base.ZZVIEW_STATUS_CODE = _UID02113AV.ZZVIEW_STATUS_CODE;

            _UID02113AM.ZZLOGON_ID = _UID02113AV.ZZLOGON_ID;

            _UID02113AV.setValue();
        }
        /// <summary>
        /// getValue runs before the view renders, which is the reverse of setValue at the end of
        /// OnInit.
        /// </summary>
        public override void Render(HtmlTextWriter objTextWriter)
        {
            _UID02113AV.getValue();
            _UID02113AV.Render(objTextWriter);
        }

    }
}
