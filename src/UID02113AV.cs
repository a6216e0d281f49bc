/*
 * Builds one page that edits a single VENRTBM record and lists matching records in a paged grid,
 * binding the form controls to a UID02113AE entity. OnInit runs first: it loads request status,
 * opens the shared StreamContext, loads captions, configures each field control and adds it to an
 * XForm, adds controls for CDF rows, adds the security and audit captions when the logon is
 * permitted, and hands form, lookup and grid to a Window. setValue copies control text into the
 * entity and getValue copies entity values back into the controls; both rely on the converter that
 * OnInit configures. Render builds the toolbars, writes the view codes back into the status store,
 * applies any quick-lookup filter to the grid and renders the Window.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;

using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.Framework;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Business;
namespace Ixlelin.UserPanel
{
    /// <summary>
    /// One instance serves one request. The controls are fields so that what OnInit configures is
    /// still there when the caller later runs setValue, getValue and Render on the same instance.
    /// </summary>
    public class UID02113AV
    {
        #region ViewScript Element
			/// <summary>
			/// Tag passed to ZZTrace for the debug message in OnInit and the lookup trace in
			/// Render.
			/// </summary>
			private const string ZFILE_NAME = "UID02113AV";
			/// <summary>
			/// Passed to the grid panel as its ZZMUKI_EDITION in OnInit.
			/// </summary>
			private const string IXLELIN_EDITION = "MIN";

        #endregion
        #region Layout Element
        #region Element

			/// <summary>
			/// The empty panels created here are replaced in OnInit by the panels dbTab builds, so
			/// anything stored in them before OnInit is lost. getValue and Render write keyed
			/// entries into the replacement.
			/// </summary>
			private WebPanels objWebPanels = new WebPanels();
			
			private XEventArgs objXEventArgs = new XEventArgs();
			/// <summary>
			/// Receives Trans in OnInit and then decides, through AccessRight, whether the security
			/// and audit captions are attached to the form.
			/// </summary>
			private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
			/// <summary>
			/// Stays null until OnInit creates it. Every field, CDF and auth control is attached to
			/// this form.
			/// </summary>
			private XForm oXForm;
			/// <summary>
			/// Stays null until OnInit opens it from DbName. The same instance is then handed to
			/// the converter, permission check, tab, settings, lookup, option, depend, CDF, toolbar
			/// and window objects.
			/// </summary>
			private StreamContext Trans;
            /// <summary>
            /// String-keyed status store filled by _STATUS_DATA.OnInit from the HTTP context.
            /// setValue reads IsPostBack from it, OnInit reads the event and view codes, and Render
            /// writes the view codes back before the Window receives it.
            /// </summary>
            private XStatus _STATUS_DATA = new XStatus();
            /// <summary>
            /// Holds the quick-search text, exposed as ZZLookup. Render filters the grid only when
            /// this text and the option text are both non-empty.
            /// </summary>
            private WebLookup _WebLookup = new WebLookup();
            /// <summary>
            /// Holds the quick-search column choice, exposed as ZZWebOption. OnInit fills its
            /// entries with the VENRTBM columns and, depending on a setting, an any-column entry.
            /// </summary>
            private WebOption _WebOption = new WebOption();
			private Window oWindow = new Window();
            private WebBTNS objWebBTNS = new WebBTNS();
			/// <summary>
			/// Paged grid named "Wxf" over query QID02113A. OnInit configures it, and Render sets
			/// its context, adds any lookup filter and processes it.
			/// </summary>
			private WebCellsPanel _WebCellsPanel = new WebCellsPanel();

        #endregion
        #region Compulsory Fields

			/// <summary>
			/// These captions only display values. getValue fills them from the entity, setValue
			/// never reads them back, and OnInit attaches them to the form only when the security
			/// access check passes.
			/// </summary>
			private WebCaption objVENRTBM_USECURITY_CODE1 = new WebCaption();
			private WebCaption objVENRTBM_USECURITY_CODE2 = new WebCaption();
			private WebCaption objVENRTBM_USECURITY_CODE3 = new WebCaption();
			private WebCaption objVENRTBM_USECURITY_CODE4 = new WebCaption();
			private WebCaption objVENRTBM_USECURITY_CODE5 = new WebCaption();
			private WebCaption objVENRTBM_USECURITY_CODE6 = new WebCaption();
			private WebCaption objVENRTBM_UZADD_DATE      = new WebCaption();
			private WebCaption objVENRTBM_UZADD_USER      = new WebCaption();
			private WebCaption objVENRTBM_UZCHG_DATE      = new WebCaption();
			private WebCaption objVENRTBM_UZCHG_USER      = new WebCaption();

			/// <summary>
			/// getValue fills USECURITY_RIGHT through ToString. Render fills USTAGE_CODE from
			/// ZZVIEW_STAGEU_CODE, not from the entity.
			/// </summary>
			private WebCaption objVENRTBM_USECURITY_RIGHT = new WebCaption();
			private WebCaption objVENRTBM_USTAGE_CODE     = new WebCaption();

        #endregion
        #region  Foreign Key Elemenet
        #endregion
        #region  Hidden Fields Element

				/// <summary>
				/// Added to the form with STATUS_CODE HIDDEN. This class gives it a name, caption
				/// and index but sets no Text on it.
				/// </summary>
				private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
			/// <summary>
			/// Its Text is fixed to "UID02113A" in OnInit, and it is attached whether or not the
			/// security check passes.
			/// </summary>
			private WebCaption objVENRTBM_XUID_CODE = new WebCaption();

        #endregion
        #region  CDF Elemenet
        // CDF List ...
			List<AComponent> _ZZCDFElect = new List<AComponent>();
        #endregion
        #region  UForms Elemenet
        #endregion
        #endregion
        #region Expectation eForm Exception
        #endregion
        #region  Handling Error Message eForm Errors
        /// <summary>
        /// Callers may add entries at any point before Render, which hands this list to the Window
        /// just before rendering.
        /// </summary>
        public List<LogisticException> Exceptions= new List<LogisticException>();   //  Accepting As Reference
        #endregion

        #region About Context Initialization eForm Version
			private string _ATVT_CODE            = "";
			/// <summary>
			/// Key that links captions, tab panels, options, dependencies, CDF rows, permissions
			/// and toolbars to this page. OnInit assigns the same value again.
			/// </summary>
			private string UID_CODE              = "UID02113A";

			/// <summary>
			/// Empty until OnInit sets it from ZZGeneral.DbName(). Trans, the captions, the lookup,
			/// the form, the grid and the Window all take this value.
			/// </summary>
			private string _DbName               = "";

			/// <summary>
			/// Only exposed through DATA_STATUS_CODE. The toolbars in Render read the entity's
			/// DATA_STATUS_CODE instead.
			/// </summary>
			private string _DATA_STATUS_CODE     = "NONE";

			/// <summary>
			/// Taken from the status store in OnInit. When that value is empty, the language stored
			/// in the live block is used instead.
			/// </summary>
			private string _LOGON_LANG    = "";
			/// <summary>
			/// Key into XLiveManagement for the logon's stored values. OnInit loads it from the
			/// status store before it reads the logon id.
			/// </summary>
			private string _ZZLiveBlock   = "";
			private string _ZZEventOpts   = "" ;

				/// <summary>
				/// Loaded from the status store in OnInit, open to change through their properties,
				/// and written back to the store, the Window and the grid in Render.
				/// </summary>
				private string _ZZVIEW_STATUS_CODE    = "";
				private string _ZZVIEW_STAGEU_CODE    = "" ;

				private string _ZZEventStatus = "";
				private string _ZZEventStage = "";
				/// <summary>
				/// Loaded in OnInit and passed to the grid in Render.
				/// </summary>
				private string _ZZEventArgs = "";

			/// <summary>
			/// Read from the live block in OnInit and used as the user in the SECURITY_CODE access
			/// check.
			/// </summary>
			private string _ZZLOGON_ID    = "";
			/// <summary>
			/// OnInit gives it ZZLiveBlock and Trans. setValue and getValue convert every editable
			/// field through it, so both must run after OnInit.
			/// </summary>
			private XConvert _Convert            = new XConvert();
			/// <summary>
			/// OnInit replaces this with a fresh instance bound to DbName and calls LoadCaption
			/// before any Caption lookup.
			/// </summary>
			private ZZCaptions _Captions          = new ZZCaptions();

          
        #endregion
        #region Built Business-Addr Entity Instance
			/// <summary>
			/// setValue fills it, getValue reads it, and Render reads its DATA_STATUS_CODE and
			/// PK_DATA. The Entity property can swap in a different instance.
			/// </summary>
			private UID02113AE _UID02113AEntity = new UID02113AE();

        #endregion
        #region Activate Field Object
			/// <summary>
			/// OnInit configures each input control and adds it to the form in this order. Six of
			/// the text boxes are paired below with a WebBrowser.
			/// </summary>
			private WebTextBox      objVENRTBM_VEN_CODE 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_ABBR_NAME 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_ALIAS_NAME 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_NAME01 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_ADR01 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_ADR02 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_ADR03 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_ADR04 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_CONTS 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_TEL 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_VEN_FAX 	 = new WebTextBox();
			private WebTextBox      objVENRTBM_CTRY_CODE 	 = new WebTextBox();
			/// <summary>
			/// Each browser carries a UGET_CODE and ACTIVE_FIELD, and its text box gets a
			/// RefreshData blur handler with the same code.
			/// </summary>
			private WebBrowser       objVENRTBM_CTRY_CODEBrw 	 = new WebBrowser();
			private WebTextBox      objVENRTBM_VEN_VIA 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_VEN_VIABrw 	 = new WebBrowser();
			private WebTextBox      objVENRTBM_VEN_PTERM 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_VEN_PTERMBrw 	 = new WebBrowser();
			private WebTextBox      objVENRTBM_VEN_TERM 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_VEN_TERMBrw 	 = new WebBrowser();
			private WebTextBox      objVENRTBM_VEN_CCY 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_VEN_CCYBrw 	 = new WebBrowser();
			/// <summary>
			/// The only numeric field: setValue converts its text with ToDecimal, and OnInit gives
			/// it 7 decimal places.
			/// </summary>
			private WebFloatBox      objVENRTBM_XCHG_RATE 	 = new WebFloatBox();
			private WebTextBox      objVENRTBM_VENTP_CODE 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_VENTP_CODEBrw 	 = new WebBrowser();
			private WebTextBox      objVENRTBM_BUYER_CODE 	 = new WebTextBox();
			private WebBrowser       objVENRTBM_BUYER_CODEBrw 	 = new WebBrowser();
			/// <summary>
			/// An option control whose choices OnInit loads from XOption code OPT_VEN_STATUS.
			/// setValue reads its Text like the text boxes.
			/// </summary>
			private WebOption       objVENRTBM_VEN_STATUS 	 = new WebOption();
			private WebMemoBox      objVENRTBM_VEN_RMKS 	 = new WebMemoBox();


        #endregion
        #region Exception Handling Element
        #endregion
        #region Source Data Help Class

        /// <summary>
        /// Copies every editable control into the entity. The security and audit fields are not
        /// written here, since they are display-only captions.
        /// </summary>
        public void setValue()
        {
                _UID02113AEntity.VEN_CODE = _Convert.ToString(objVENRTBM_VEN_CODE.Text);

                // On the first request the IsPostBack status is empty, and a non-empty
                // lnk_VENRTBM_VEN_CODE request value replaces the text box value. For example,
                // opening the page with lnk_VENRTBM_VEN_CODE=A01 makes VEN_CODE "A01". On a
                // postback the text box value stands.
                if (_STATUS_DATA["IsPostBack"] == "")
                {
	                // An empty request value leaves the VEN_CODE taken from the text box.
	                if (ZZGeneral.XRequest("lnk_VENRTBM_VEN_CODE") != "") // Special Control FirstCall Ref
	                {
		                _UID02113AEntity.VEN_CODE = ZZGeneral.XRequest("lnk_VENRTBM_VEN_CODE"); 
	                }
                }
                _UID02113AEntity.ABBR_NAME = _Convert.ToString(objVENRTBM_ABBR_NAME.Text);
                _UID02113AEntity.ALIAS_NAME = _Convert.ToString(objVENRTBM_ALIAS_NAME.Text);
                _UID02113AEntity.VEN_NAME01 = _Convert.ToString(objVENRTBM_VEN_NAME01.Text);
                _UID02113AEntity.VEN_ADR01 = _Convert.ToString(objVENRTBM_VEN_ADR01.Text);
                _UID02113AEntity.VEN_ADR02 = _Convert.ToString(objVENRTBM_VEN_ADR02.Text);
                _UID02113AEntity.VEN_ADR03 = _Convert.ToString(objVENRTBM_VEN_ADR03.Text);
                _UID02113AEntity.VEN_ADR04 = _Convert.ToString(objVENRTBM_VEN_ADR04.Text);
                _UID02113AEntity.VEN_CONTS = _Convert.ToString(objVENRTBM_VEN_CONTS.Text);
                _UID02113AEntity.VEN_TEL = _Convert.ToString(objVENRTBM_VEN_TEL.Text);
                _UID02113AEntity.VEN_FAX = _Convert.ToString(objVENRTBM_VEN_FAX.Text);
                _UID02113AEntity.CTRY_CODE = _Convert.ToString(objVENRTBM_CTRY_CODE.Text);
                _UID02113AEntity.VEN_VIA = _Convert.ToString(objVENRTBM_VEN_VIA.Text);
                _UID02113AEntity.VEN_PTERM = _Convert.ToString(objVENRTBM_VEN_PTERM.Text);
                _UID02113AEntity.VEN_TERM = _Convert.ToString(objVENRTBM_VEN_TERM.Text);
                _UID02113AEntity.VEN_CCY = _Convert.ToString(objVENRTBM_VEN_CCY.Text);
                // Unlike the other fields, this text is converted to a decimal, so the result
                // depends on how XConvert parses it.
                _UID02113AEntity.XCHG_RATE = _Convert.ToDecimal(objVENRTBM_XCHG_RATE.Text);
                _UID02113AEntity.VENTP_CODE = _Convert.ToString(objVENRTBM_VENTP_CODE.Text);
                _UID02113AEntity.BUYER_CODE = _Convert.ToString(objVENRTBM_BUYER_CODE.Text);
                _UID02113AEntity.VEN_STATUS = _Convert.ToString(objVENRTBM_VEN_STATUS.Text);
                _UID02113AEntity.VEN_RMKS = _Convert.ToString(objVENRTBM_VEN_RMKS.Text);
        }

        /// <summary>
        /// Reverse of setValue: pushes entity values into the controls, including the security and
        /// audit captions that setValue never reads back.
        /// </summary>
        public void  getValue()
        {  
                // Publishes the key into the panels under ("UID02113A", "XVEN_CODE"). These are
                // the panels dbTab built, so getValue must follow OnInit.
                objWebPanels["UID02113A", "XVEN_CODE"] = _Convert.ToString( _UID02113AEntity.VEN_CODE);
	            objVENRTBM_VEN_CODE.Text = _Convert.ToString(_UID02113AEntity.VEN_CODE);
	            objVENRTBM_ABBR_NAME.Text = _Convert.ToString(_UID02113AEntity.ABBR_NAME);
	            objVENRTBM_ALIAS_NAME.Text = _Convert.ToString(_UID02113AEntity.ALIAS_NAME);
	            objVENRTBM_VEN_NAME01.Text = _Convert.ToString(_UID02113AEntity.VEN_NAME01);
	            objVENRTBM_VEN_ADR01.Text = _Convert.ToString(_UID02113AEntity.VEN_ADR01);
	            objVENRTBM_VEN_ADR02.Text = _Convert.ToString(_UID02113AEntity.VEN_ADR02);
	            objVENRTBM_VEN_ADR03.Text = _Convert.ToString(_UID02113AEntity.VEN_ADR03);
	            objVENRTBM_VEN_ADR04.Text = _Convert.ToString(_UID02113AEntity.VEN_ADR04);
	            objVENRTBM_VEN_CONTS.Text = _Convert.ToString(_UID02113AEntity.VEN_CONTS);
	            objVENRTBM_VEN_TEL.Text = _Convert.ToString(_UID02113AEntity.VEN_TEL);
	            objVENRTBM_VEN_FAX.Text = _Convert.ToString(_UID02113AEntity.VEN_FAX);
	            objVENRTBM_CTRY_CODE.Text = _Convert.ToString(_UID02113AEntity.CTRY_CODE);
	            objVENRTBM_VEN_VIA.Text = _Convert.ToString(_UID02113AEntity.VEN_VIA);
	            objVENRTBM_VEN_PTERM.Text = _Convert.ToString(_UID02113AEntity.VEN_PTERM);
	            objVENRTBM_VEN_TERM.Text = _Convert.ToString(_UID02113AEntity.VEN_TERM);
	            objVENRTBM_VEN_CCY.Text = _Convert.ToString(_UID02113AEntity.VEN_CCY);
	            // The decimal goes back through _Convert.ToString, so the displayed format is
	            // whatever XConvert produces.
	            objVENRTBM_XCHG_RATE.Text = _Convert.ToString(_UID02113AEntity.XCHG_RATE);
	            objVENRTBM_VENTP_CODE.Text = _Convert.ToString(_UID02113AEntity.VENTP_CODE);
	            objVENRTBM_BUYER_CODE.Text = _Convert.ToString(_UID02113AEntity.BUYER_CODE);
	            objVENRTBM_VEN_STATUS.Text = _Convert.ToString(_UID02113AEntity.VEN_STATUS);
	            objVENRTBM_VEN_RMKS.Text = _Convert.ToString(_UID02113AEntity.VEN_RMKS);
                // The security and audit values are assigned as they are, without going through
                // _Convert.
                objVENRTBM_USECURITY_CODE1.Text = _UID02113AEntity.USECURITY_CODE1;
                objVENRTBM_USECURITY_CODE2.Text = _UID02113AEntity.USECURITY_CODE2;
                objVENRTBM_USECURITY_CODE3.Text = _UID02113AEntity.USECURITY_CODE3;
                objVENRTBM_USECURITY_CODE4.Text = _UID02113AEntity.USECURITY_CODE4;
                objVENRTBM_USECURITY_CODE5.Text = _UID02113AEntity.USECURITY_CODE5;
                objVENRTBM_USECURITY_CODE6.Text = _UID02113AEntity.USECURITY_CODE6;
                objVENRTBM_USECURITY_RIGHT.Text = _UID02113AEntity.USECURITY_RIGHT.ToString();
                objVENRTBM_UZADD_DATE.Text = _UID02113AEntity.UZADD_DATE;
                objVENRTBM_UZADD_USER.Text = _UID02113AEntity.UZADD_USER;
                objVENRTBM_UZCHG_DATE.Text = _UID02113AEntity.UZCHG_DATE;
                objVENRTBM_UZCHG_USER.Text = _UID02113AEntity.UZCHG_USER;
        }

        #endregion
        #region About Initialization Just Only ZZ Front Object
        /// <summary>
        /// Builds the whole page for one request. The order matters: DbName, then the status store,
        /// then Trans, then the live block and converter, then captions loaded before any Caption
        /// call, then the controls, and finally Window.OnInit once everything has been added.
        /// </summary>
        public void OnInit(HttpContext objHttpContext)
        {

			UID_CODE = "UID02113A";

            // DbName must be set before Trans, the captions and the live manager are given it.
            DbName = ZZGeneral.DbName();
            // Must run before the reads below, which would otherwise see the store before it is
            // loaded from the request.
            _STATUS_DATA.OnInit(objHttpContext);

				// These codes go into the same store that Render later gives to the Window. The
				// USQL code matches the grid panel's USQL_CODE.
				_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
				_STATUS_DATA["ZZUSQL_CODE"] = "QID02113A";

					// Caller state carried between requests is read here. The properties can
					// change these values before Render.
					ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
					ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
					LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
				
					ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
					ZZEventStage = _STATUS_DATA["ZZEventStage"];
					ZZEventArgs = _STATUS_DATA["ZZEventArgs"];

					ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
					ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];


            #region Development Environment(OnInitial)
				// A single StreamContext is opened for the request and shared by every helper that
				// follows.
				Trans = new StreamContext(DbName);
            #endregion
            #region Handle Error Message


            #endregion
            #region Liveblock DbInstance Initialization

			ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
			// The manager is given DbName before it is asked for values from the block keyed by
			// ZZLiveBlock.
			XLiveManagement objLiveManagement = XLiveManagement.getInstance();
			objLiveManagement.DbName = DbName;
			ZZLOGON_ID = objLiveManagement[ZZLiveBlock].getValue("LOGON_ID");
			
			// The status store's language wins. For example, a status LOGON_LANG of "" with a
			// block LOGON_LANG of "EN" gives "EN".
			if (LOGON_LANG == "") {
				LOGON_LANG = objLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");
			}
			
			// The converter gets the block key and Trans here, before setValue or getValue can use
			// it.
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			// The fresh captions object gets DbName now, but its captions are loaded only at
			// LoadCaption below.
			_Captions = new ZZCaptions();
			_Captions.DbName = DbName;
			
			// Trans must be in place before the AccessRight call further down.
			_DocsPermission.Trans = Trans;
			



            #endregion
            #region Initialize UID Title

            // dbTab builds the panels for UID_CODE. The result replaces the field's initial empty
            // panels and is added to the Window.
            dbTab objTab = new dbTab();
			objTab.UID_CODE = UID_CODE;
			objTab.Trans = Trans;
			objTab.Create();
			objWebPanels = objTab.Panels;
           
            oWindow.AddPanels(objWebPanels);


            // The Window receives its language at this point, so a later change to LOGON_LANG does
            // not reach it through this code.
            oWindow.Trans = Trans;
            oWindow.ZZLiveBlock = ZZLiveBlock;
            oWindow.LOGON_LANG = LOGON_LANG;
            #endregion

            //******************************************************************************
            ZZSetting objSetting = new ZZSetting();
            // The settings object needs Trans before getBoolean reads ZZLOOKUP_ANY_COLUMN.
            objSetting.Trans = Trans;
            // Must precede the first Caption call below, which comes from the quick-field option
            // entries.
            _Captions.LoadCaption();
            _WebOption.Name = "Txt_Quick_Field";
            // The quick-field control starts in VIEW. When the any-column setting is on, it gets
            // the any-column entry and its STATUS_CODE and VIEW_STAGEU_CODE become HIDDEN; when
            // the setting is off, it stays VIEW with only the per-column entries.
            _WebOption.STATUS_CODE = "VIEW";
            _WebOption.VIEW_STATUS_CODE = "VIEW";
            bool boolZZLOOKUP_ANY_COLUMN = objSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
            if (boolZZLOOKUP_ANY_COLUMN)
            {
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
				_WebOption.STATUS_CODE = "HIDDEN";
				_WebOption.VIEW_STAGEU_CODE = "HIDDEN";
            }

				// The keys are "VENRTBM.<column>" and match the column list Render builds for
				// any-column search, so adding a searchable column means updating both lists.
				_WebOption.Add("VENRTBM.VEN_CODE", _Captions.Caption(UID_CODE, "lbl_VEN_CODE"));
				_WebOption.Add("VENRTBM.ABBR_NAME", _Captions.Caption(UID_CODE, "lbl_ABBR_NAME"));
				_WebOption.Add("VENRTBM.ALIAS_NAME", _Captions.Caption(UID_CODE, "lbl_ALIAS_NAME"));
				_WebOption.Add("VENRTBM.VEN_NAME01", _Captions.Caption(UID_CODE, "lbl_VEN_NAME01"));
				_WebOption.Add("VENRTBM.VEN_ADR01", _Captions.Caption(UID_CODE, "lbl_VEN_ADR01"));
				_WebOption.Add("VENRTBM.VEN_ADR02", _Captions.Caption(UID_CODE, "lbl_VEN_ADR02"));
				_WebOption.Add("VENRTBM.VEN_ADR03", _Captions.Caption(UID_CODE, "lbl_VEN_ADR03"));
				_WebOption.Add("VENRTBM.VEN_ADR04", _Captions.Caption(UID_CODE, "lbl_VEN_ADR04"));
				_WebOption.Add("VENRTBM.VEN_CONTS", _Captions.Caption(UID_CODE, "lbl_VEN_CONTS"));
				_WebOption.Add("VENRTBM.VEN_TEL", _Captions.Caption(UID_CODE, "lbl_VEN_TEL"));
				_WebOption.Add("VENRTBM.VEN_FAX", _Captions.Caption(UID_CODE, "lbl_VEN_FAX"));
				_WebOption.Add("VENRTBM.CTRY_CODE", _Captions.Caption(UID_CODE, "lbl_CTRY_CODE"));
				_WebOption.Add("VENRTBM.VEN_VIA", _Captions.Caption(UID_CODE, "lbl_VEN_VIA"));
				_WebOption.Add("VENRTBM.VEN_PTERM", _Captions.Caption(UID_CODE, "lbl_VEN_PTERM"));
				_WebOption.Add("VENRTBM.VEN_TERM", _Captions.Caption(UID_CODE, "lbl_VEN_TERM"));
				_WebOption.Add("VENRTBM.VEN_CCY", _Captions.Caption(UID_CODE, "lbl_VEN_CCY"));
				_WebOption.Add("VENRTBM.VENTP_CODE", _Captions.Caption(UID_CODE, "lbl_VENTP_CODE"));
				_WebOption.Add("VENRTBM.BUYER_CODE", _Captions.Caption(UID_CODE, "lbl_BUYER_CODE"));
				_WebOption.Add("VENRTBM.VEN_STATUS", _Captions.Caption(UID_CODE, "lbl_VEN_STATUS"));
				_WebOption.Add("VENRTBM.VEN_RMKS", _Captions.Caption(UID_CODE, "lbl_VEN_RMKS"));

            // The lookup runs QDD02113A and uses the option control for its column choice. Both go
            // to the Window together.
            _WebLookup.UGET_CODE = "QDD02113A";
            _WebLookup.Trans = Trans;
            _WebLookup.DbName = DbName;

            _WebLookup.XWebOption = _WebOption;
            oWindow.AddLookUp(_WebLookup);

			// XOption, XDepend and ZZCDF share UID_CODE and Trans. XOption is processed for the
			// status options, ZZCDF for the extra fields, and XDepend last, after all controls
			// exist.
			XOption objXOption = new XOption();
			objXOption.UID_CODE = UID_CODE;
			objXOption.Trans = Trans;

			XDepend objXDepend = new XDepend();
			objXDepend.UID_CODE = UID_CODE;
			objXDepend.Trans = Trans;

		    ZZCDF objZZCDF = new ZZCDF();
			objZZCDF.UID_CODE = UID_CODE;
			objZZCDF.Trans = Trans;

			// A new form for each OnInit. Every AddObject and AuthObject call below attaches to
			// it, and it reaches the Window near the end of the method.
			oXForm = new XForm();


			oXForm.UID_CODE = UID_CODE;
            oXForm.DbName = DbName;

								// Each field block follows the same pattern: name
								// "Txt_VENRTBM_<column>", an empty blur handler, then the form
								// settings, then AddObject.
								objVENRTBM_VEN_CODE.Name = "Txt_VENRTBM_VEN_CODE";
								objVENRTBM_VEN_CODE.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_CODE.Length= 	 8;
				objVENRTBM_VEN_CODE.Height= 		 0;
				objVENRTBM_VEN_CODE.Decimal_Point= 	 0;
				// The key carries STATUS_CODE "ADDNEW" alone, while the other fields carry
				// "ADDNEW,UPDATE". Only VEN_CODE, ABBR_NAME and VEN_NAME01 are marked Compulsory.
				objVENRTBM_VEN_CODE.STATUS_CODE= 	"ADDNEW";
				objVENRTBM_VEN_CODE.Compulsory= 	 true;
				objVENRTBM_VEN_CODE.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_CODE");
				objVENRTBM_VEN_CODE.COLSPAN= 	 1;
				objVENRTBM_VEN_CODE.ROWSPAN= 	 1;
				// The Index values ascend in declaration order with gaps, for example 105000
				// followed by 109000.
				objVENRTBM_VEN_CODE.Index= 			102000;
				objVENRTBM_VEN_CODE.NEW_LINE= 		 true;
				objVENRTBM_VEN_CODE.NEW_CELL= 		 true;
				objVENRTBM_VEN_CODE.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_CODE);
		#endregion
        //************************************************************
								objVENRTBM_ABBR_NAME.Name = "Txt_VENRTBM_ABBR_NAME";
								objVENRTBM_ABBR_NAME.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_ABBR_NAME.Length= 	 12;
				objVENRTBM_ABBR_NAME.Height= 		 0;
				objVENRTBM_ABBR_NAME.Decimal_Point= 	 0;
				objVENRTBM_ABBR_NAME.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_ABBR_NAME.Compulsory= 	 true;
				objVENRTBM_ABBR_NAME.Caption= 	_Captions.Caption(UID_CODE, "lbl_ABBR_NAME");
				objVENRTBM_ABBR_NAME.COLSPAN= 	 1;
				objVENRTBM_ABBR_NAME.ROWSPAN= 	 1;
				objVENRTBM_ABBR_NAME.Index= 			103000;
				objVENRTBM_ABBR_NAME.NEW_LINE= 		 false;
				objVENRTBM_ABBR_NAME.NEW_CELL= 		 true;
				objVENRTBM_ABBR_NAME.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_ABBR_NAME);
		#endregion
        //************************************************************
								objVENRTBM_ALIAS_NAME.Name = "Txt_VENRTBM_ALIAS_NAME";
								objVENRTBM_ALIAS_NAME.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_ALIAS_NAME.Length= 	 20;
				objVENRTBM_ALIAS_NAME.Height= 		 0;
				objVENRTBM_ALIAS_NAME.Decimal_Point= 	 0;
				objVENRTBM_ALIAS_NAME.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_ALIAS_NAME.Compulsory= 	 false;
				objVENRTBM_ALIAS_NAME.Caption= 	_Captions.Caption(UID_CODE, "lbl_ALIAS_NAME");
				objVENRTBM_ALIAS_NAME.COLSPAN= 	 1;
				objVENRTBM_ALIAS_NAME.ROWSPAN= 	 1;
				objVENRTBM_ALIAS_NAME.Index= 			104000;
				objVENRTBM_ALIAS_NAME.NEW_LINE= 		 false;
				objVENRTBM_ALIAS_NAME.NEW_CELL= 		 true;
				objVENRTBM_ALIAS_NAME.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_ALIAS_NAME);
		#endregion
        //************************************************************
								objVENRTBM_VEN_NAME01.Name = "Txt_VENRTBM_VEN_NAME01";
								objVENRTBM_VEN_NAME01.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_NAME01.Length= 	 40;
				objVENRTBM_VEN_NAME01.Height= 		 0;
				objVENRTBM_VEN_NAME01.Decimal_Point= 	 0;
				objVENRTBM_VEN_NAME01.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_NAME01.Compulsory= 	 true;
				objVENRTBM_VEN_NAME01.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_NAME01");
				// VEN_NAME01, the four address lines and VEN_RMKS use COLSPAN 6. The other fields
				// use 1.
				objVENRTBM_VEN_NAME01.COLSPAN= 	 6;
				objVENRTBM_VEN_NAME01.ROWSPAN= 	 1;
				objVENRTBM_VEN_NAME01.Index= 			105000;
				objVENRTBM_VEN_NAME01.NEW_LINE= 		 true;
				objVENRTBM_VEN_NAME01.NEW_CELL= 		 true;
				objVENRTBM_VEN_NAME01.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_NAME01);
		#endregion
        //************************************************************
								objVENRTBM_VEN_ADR01.Name = "Txt_VENRTBM_VEN_ADR01";
								objVENRTBM_VEN_ADR01.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_ADR01.Length= 	 40;
				objVENRTBM_VEN_ADR01.Height= 		 0;
				objVENRTBM_VEN_ADR01.Decimal_Point= 	 0;
				objVENRTBM_VEN_ADR01.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_ADR01.Compulsory= 	 false;
				objVENRTBM_VEN_ADR01.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_ADR01");
				objVENRTBM_VEN_ADR01.COLSPAN= 	 6;
				objVENRTBM_VEN_ADR01.ROWSPAN= 	 1;
				objVENRTBM_VEN_ADR01.Index= 			109000;
				objVENRTBM_VEN_ADR01.NEW_LINE= 		 true;
				objVENRTBM_VEN_ADR01.NEW_CELL= 		 true;
				objVENRTBM_VEN_ADR01.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_ADR01);
		#endregion
        //************************************************************
								objVENRTBM_VEN_ADR02.Name = "Txt_VENRTBM_VEN_ADR02";
								objVENRTBM_VEN_ADR02.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_ADR02.Length= 	 40;
				objVENRTBM_VEN_ADR02.Height= 		 0;
				objVENRTBM_VEN_ADR02.Decimal_Point= 	 0;
				objVENRTBM_VEN_ADR02.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_ADR02.Compulsory= 	 false;
				objVENRTBM_VEN_ADR02.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_ADR02");
				objVENRTBM_VEN_ADR02.COLSPAN= 	 6;
				objVENRTBM_VEN_ADR02.ROWSPAN= 	 1;
				objVENRTBM_VEN_ADR02.Index= 			110000;
				objVENRTBM_VEN_ADR02.NEW_LINE= 		 true;
				objVENRTBM_VEN_ADR02.NEW_CELL= 		 true;
				objVENRTBM_VEN_ADR02.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_ADR02);
		#endregion
        //************************************************************
								objVENRTBM_VEN_ADR03.Name = "Txt_VENRTBM_VEN_ADR03";
								objVENRTBM_VEN_ADR03.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_ADR03.Length= 	 40;
				objVENRTBM_VEN_ADR03.Height= 		 0;
				objVENRTBM_VEN_ADR03.Decimal_Point= 	 0;
				objVENRTBM_VEN_ADR03.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_ADR03.Compulsory= 	 false;
				objVENRTBM_VEN_ADR03.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_ADR03");
				objVENRTBM_VEN_ADR03.COLSPAN= 	 6;
				objVENRTBM_VEN_ADR03.ROWSPAN= 	 1;
				objVENRTBM_VEN_ADR03.Index= 			111000;
				objVENRTBM_VEN_ADR03.NEW_LINE= 		 true;
				objVENRTBM_VEN_ADR03.NEW_CELL= 		 true;
				objVENRTBM_VEN_ADR03.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_ADR03);
		#endregion
        //************************************************************
								objVENRTBM_VEN_ADR04.Name = "Txt_VENRTBM_VEN_ADR04";
								objVENRTBM_VEN_ADR04.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_ADR04.Length= 	 40;
				objVENRTBM_VEN_ADR04.Height= 		 0;
				objVENRTBM_VEN_ADR04.Decimal_Point= 	 0;
				objVENRTBM_VEN_ADR04.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_ADR04.Compulsory= 	 false;
				objVENRTBM_VEN_ADR04.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_ADR04");
				objVENRTBM_VEN_ADR04.COLSPAN= 	 6;
				objVENRTBM_VEN_ADR04.ROWSPAN= 	 1;
				objVENRTBM_VEN_ADR04.Index= 			112000;
				objVENRTBM_VEN_ADR04.NEW_LINE= 		 true;
				objVENRTBM_VEN_ADR04.NEW_CELL= 		 true;
				objVENRTBM_VEN_ADR04.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_ADR04);
		#endregion
        //************************************************************
								objVENRTBM_VEN_CONTS.Name = "Txt_VENRTBM_VEN_CONTS";
								objVENRTBM_VEN_CONTS.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_CONTS.Length= 	 20;
				objVENRTBM_VEN_CONTS.Height= 		 0;
				objVENRTBM_VEN_CONTS.Decimal_Point= 	 0;
				objVENRTBM_VEN_CONTS.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_CONTS.Compulsory= 	 false;
				objVENRTBM_VEN_CONTS.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_CONTS");
				objVENRTBM_VEN_CONTS.COLSPAN= 	 1;
				objVENRTBM_VEN_CONTS.ROWSPAN= 	 1;
				objVENRTBM_VEN_CONTS.Index= 			117000;
				objVENRTBM_VEN_CONTS.NEW_LINE= 		 true;
				objVENRTBM_VEN_CONTS.NEW_CELL= 		 true;
				objVENRTBM_VEN_CONTS.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_CONTS);
		#endregion
        //************************************************************
								objVENRTBM_VEN_TEL.Name = "Txt_VENRTBM_VEN_TEL";
								objVENRTBM_VEN_TEL.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_TEL.Length= 	 20;
				objVENRTBM_VEN_TEL.Height= 		 0;
				objVENRTBM_VEN_TEL.Decimal_Point= 	 0;
				objVENRTBM_VEN_TEL.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_TEL.Compulsory= 	 false;
				objVENRTBM_VEN_TEL.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_TEL");
				objVENRTBM_VEN_TEL.COLSPAN= 	 1;
				objVENRTBM_VEN_TEL.ROWSPAN= 	 1;
				objVENRTBM_VEN_TEL.Index= 			118000;
				objVENRTBM_VEN_TEL.NEW_LINE= 		 false;
				objVENRTBM_VEN_TEL.NEW_CELL= 		 true;
				objVENRTBM_VEN_TEL.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_TEL);
		#endregion
        //************************************************************
								objVENRTBM_VEN_FAX.Name = "Txt_VENRTBM_VEN_FAX";
								objVENRTBM_VEN_FAX.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_FAX.Length= 	 20;
				objVENRTBM_VEN_FAX.Height= 		 0;
				objVENRTBM_VEN_FAX.Decimal_Point= 	 0;
				objVENRTBM_VEN_FAX.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_FAX.Compulsory= 	 false;
				objVENRTBM_VEN_FAX.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_FAX");
				objVENRTBM_VEN_FAX.COLSPAN= 	 1;
				objVENRTBM_VEN_FAX.ROWSPAN= 	 1;
				objVENRTBM_VEN_FAX.Index= 			119000;
				objVENRTBM_VEN_FAX.NEW_LINE= 		 false;
				objVENRTBM_VEN_FAX.NEW_CELL= 		 true;
				objVENRTBM_VEN_FAX.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_FAX);
		#endregion
        //************************************************************
								objVENRTBM_CTRY_CODE.Name = "Txt_VENRTBM_CTRY_CODE";
								objVENRTBM_CTRY_CODE.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_CTRY_CODE.Length= 	 8;
				objVENRTBM_CTRY_CODE.Height= 		 0;
				objVENRTBM_CTRY_CODE.Decimal_Point= 	 0;
				objVENRTBM_CTRY_CODE.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_CTRY_CODE.Compulsory= 	 false;
				objVENRTBM_CTRY_CODE.Caption= 	_Captions.Caption(UID_CODE, "lbl_CTRY_CODE");
				objVENRTBM_CTRY_CODE.COLSPAN= 	 1;
				objVENRTBM_CTRY_CODE.ROWSPAN= 	 1;
				objVENRTBM_CTRY_CODE.Index= 			120000;
				objVENRTBM_CTRY_CODE.NEW_LINE= 		 true;
				objVENRTBM_CTRY_CODE.NEW_CELL= 		 true;
				objVENRTBM_CTRY_CODE.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_CTRY_CODE);
		#endregion
        //*****************************
			objVENRTBM_CTRY_CODE.Browser= objVENRTBM_CTRY_CODEBrw;
				// The browser and the text box share UGET_CODE "CTRY_CODE", and ACTIVE_FIELD names
				// the column that the browser picks.
				objVENRTBM_CTRY_CODEBrw.UGET_CODE =		 "CTRY_CODE";
				objVENRTBM_CTRY_CODEBrw.Data_Viewer =		 "";
				objVENRTBM_CTRY_CODEBrw.ACTIVE_FIELD =		 "CTRYTBM.CTRY_CODE";
			// This replaces the empty handler set above. The third argument repeats the control's
			// Name, so renaming the control requires the same change here.
			objVENRTBM_CTRY_CODE.OnBlurEvents =		 "RefreshData('CTRY_CODE','XREF','Txt_VENRTBM_CTRY_CODE');";
			objVENRTBM_CTRY_CODE.UGET_CODE= 		"CTRY_CODE";
        //************************************************************
								objVENRTBM_VEN_VIA.Name = "Txt_VENRTBM_VEN_VIA";
								objVENRTBM_VEN_VIA.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_VIA.Length= 	 8;
				objVENRTBM_VEN_VIA.Height= 		 0;
				objVENRTBM_VEN_VIA.Decimal_Point= 	 0;
				objVENRTBM_VEN_VIA.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_VIA.Compulsory= 	 false;
				objVENRTBM_VEN_VIA.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_VIA");
				objVENRTBM_VEN_VIA.COLSPAN= 	 1;
				objVENRTBM_VEN_VIA.ROWSPAN= 	 1;
				objVENRTBM_VEN_VIA.Index= 			121000;
				objVENRTBM_VEN_VIA.NEW_LINE= 		 false;
				objVENRTBM_VEN_VIA.NEW_CELL= 		 true;
				objVENRTBM_VEN_VIA.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_VIA);
		#endregion
        //*****************************
			objVENRTBM_VEN_VIA.Browser= objVENRTBM_VEN_VIABrw;
				// A browser code need not match the field name: VEN_VIA uses SVIA_CODE.
				objVENRTBM_VEN_VIABrw.UGET_CODE =		 "SVIA_CODE";
				objVENRTBM_VEN_VIABrw.Data_Viewer =		 "";
				objVENRTBM_VEN_VIABrw.ACTIVE_FIELD =		 "SVIATBM.SVIA_CODE";
			objVENRTBM_VEN_VIA.OnBlurEvents =		 "RefreshData('SVIA_CODE','XREF','Txt_VENRTBM_VEN_VIA');";
			objVENRTBM_VEN_VIA.UGET_CODE= 		"SVIA_CODE";
        //************************************************************
								objVENRTBM_VEN_PTERM.Name = "Txt_VENRTBM_VEN_PTERM";
								objVENRTBM_VEN_PTERM.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_PTERM.Length= 	 8;
				objVENRTBM_VEN_PTERM.Height= 		 0;
				objVENRTBM_VEN_PTERM.Decimal_Point= 	 0;
				objVENRTBM_VEN_PTERM.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_PTERM.Compulsory= 	 false;
				objVENRTBM_VEN_PTERM.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_PTERM");
				objVENRTBM_VEN_PTERM.COLSPAN= 	 1;
				objVENRTBM_VEN_PTERM.ROWSPAN= 	 1;
				objVENRTBM_VEN_PTERM.Index= 			122000;
				objVENRTBM_VEN_PTERM.NEW_LINE= 		 false;
				objVENRTBM_VEN_PTERM.NEW_CELL= 		 true;
				objVENRTBM_VEN_PTERM.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_PTERM);
		#endregion
        //*****************************
			objVENRTBM_VEN_PTERM.Browser= objVENRTBM_VEN_PTERMBrw;
				objVENRTBM_VEN_PTERMBrw.UGET_CODE =		 "PTERM_CODE";
				objVENRTBM_VEN_PTERMBrw.Data_Viewer =		 "";
				objVENRTBM_VEN_PTERMBrw.ACTIVE_FIELD =		 "PTERMTM.PTERM_CODE";
			objVENRTBM_VEN_PTERM.OnBlurEvents =		 "RefreshData('PTERM_CODE','XREF','Txt_VENRTBM_VEN_PTERM');";
			objVENRTBM_VEN_PTERM.UGET_CODE= 		"PTERM_CODE";
        //************************************************************
								objVENRTBM_VEN_TERM.Name = "Txt_VENRTBM_VEN_TERM";
								objVENRTBM_VEN_TERM.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_TERM.Length= 	 8;
				objVENRTBM_VEN_TERM.Height= 		 0;
				objVENRTBM_VEN_TERM.Decimal_Point= 	 0;
				objVENRTBM_VEN_TERM.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_TERM.Compulsory= 	 false;
				objVENRTBM_VEN_TERM.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_TERM");
				objVENRTBM_VEN_TERM.COLSPAN= 	 1;
				objVENRTBM_VEN_TERM.ROWSPAN= 	 1;
				objVENRTBM_VEN_TERM.Index= 			123000;
				objVENRTBM_VEN_TERM.NEW_LINE= 		 true;
				objVENRTBM_VEN_TERM.NEW_CELL= 		 true;
				objVENRTBM_VEN_TERM.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_TERM);
		#endregion
        //*****************************
			objVENRTBM_VEN_TERM.Browser= objVENRTBM_VEN_TERMBrw;
				// VEN_TERM uses PAY_CODE, with PMTCDTM.PMT_CODE as the active field.
				objVENRTBM_VEN_TERMBrw.UGET_CODE =		 "PAY_CODE";
				objVENRTBM_VEN_TERMBrw.Data_Viewer =		 "";
				objVENRTBM_VEN_TERMBrw.ACTIVE_FIELD =		 "PMTCDTM.PMT_CODE";
			objVENRTBM_VEN_TERM.OnBlurEvents =		 "RefreshData('PAY_CODE','XREF','Txt_VENRTBM_VEN_TERM');";
			objVENRTBM_VEN_TERM.UGET_CODE= 		"PAY_CODE";
        //************************************************************
								objVENRTBM_VEN_CCY.Name = "Txt_VENRTBM_VEN_CCY";
								objVENRTBM_VEN_CCY.OnBlurEvents = "";
		#region XFormSetting
				// VEN_CCY is the shortest field, at 3 characters.
				objVENRTBM_VEN_CCY.Length= 	 3;
				objVENRTBM_VEN_CCY.Height= 		 0;
				objVENRTBM_VEN_CCY.Decimal_Point= 	 0;
				objVENRTBM_VEN_CCY.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_CCY.Compulsory= 	 false;
				objVENRTBM_VEN_CCY.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_CCY");
				objVENRTBM_VEN_CCY.COLSPAN= 	 1;
				objVENRTBM_VEN_CCY.ROWSPAN= 	 1;
				objVENRTBM_VEN_CCY.Index= 			124000;
				objVENRTBM_VEN_CCY.NEW_LINE= 		 false;
				objVENRTBM_VEN_CCY.NEW_CELL= 		 true;
				objVENRTBM_VEN_CCY.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_CCY);
		#endregion
        //*****************************
			objVENRTBM_VEN_CCY.Browser= objVENRTBM_VEN_CCYBrw;
				objVENRTBM_VEN_CCYBrw.UGET_CODE =		 "CCY_CODE";
				objVENRTBM_VEN_CCYBrw.Data_Viewer =		 "";
				objVENRTBM_VEN_CCYBrw.ACTIVE_FIELD =		 "CCYRTBM.CCY_CODE";
			objVENRTBM_VEN_CCY.OnBlurEvents =		 "RefreshData('CCY_CODE','XREF','Txt_VENRTBM_VEN_CCY');";
			objVENRTBM_VEN_CCY.UGET_CODE= 		"CCY_CODE";
        //************************************************************
								objVENRTBM_XCHG_RATE.Name = "Txt_VENRTBM_XCHG_RATE";
								objVENRTBM_XCHG_RATE.OnBlurEvents = "";
		#region XFormSetting
				// Length 15 with 7 decimal places on a WebFloatBox. This field has no browser.
				objVENRTBM_XCHG_RATE.Length= 	 15;
				objVENRTBM_XCHG_RATE.Height= 		 0;
				objVENRTBM_XCHG_RATE.Decimal_Point= 	 7;
				objVENRTBM_XCHG_RATE.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_XCHG_RATE.Compulsory= 	 false;
				objVENRTBM_XCHG_RATE.Caption= 	_Captions.Caption(UID_CODE, "lbl_XCHG_RATE");
				objVENRTBM_XCHG_RATE.COLSPAN= 	 1;
				objVENRTBM_XCHG_RATE.ROWSPAN= 	 1;
				objVENRTBM_XCHG_RATE.Index= 			125000;
				objVENRTBM_XCHG_RATE.NEW_LINE= 		 false;
				objVENRTBM_XCHG_RATE.NEW_CELL= 		 true;
				objVENRTBM_XCHG_RATE.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_XCHG_RATE);
		#endregion
        //************************************************************
								objVENRTBM_VENTP_CODE.Name = "Txt_VENRTBM_VENTP_CODE";
								objVENRTBM_VENTP_CODE.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VENTP_CODE.Length= 	 8;
				objVENRTBM_VENTP_CODE.Height= 		 0;
				objVENRTBM_VENTP_CODE.Decimal_Point= 	 0;
				objVENRTBM_VENTP_CODE.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VENTP_CODE.Compulsory= 	 false;
				objVENRTBM_VENTP_CODE.Caption= 	_Captions.Caption(UID_CODE, "lbl_VENTP_CODE");
				objVENRTBM_VENTP_CODE.COLSPAN= 	 1;
				objVENRTBM_VENTP_CODE.ROWSPAN= 	 1;
				objVENRTBM_VENTP_CODE.Index= 			126000;
				objVENRTBM_VENTP_CODE.NEW_LINE= 		 true;
				objVENRTBM_VENTP_CODE.NEW_CELL= 		 true;
				objVENRTBM_VENTP_CODE.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VENTP_CODE);
		#endregion
        //*****************************
			objVENRTBM_VENTP_CODE.Browser= objVENRTBM_VENTP_CODEBrw;
				objVENRTBM_VENTP_CODEBrw.UGET_CODE =		 "VENTP_CODE";
				objVENRTBM_VENTP_CODEBrw.Data_Viewer =		 "";
				objVENRTBM_VENTP_CODEBrw.ACTIVE_FIELD =		 "VENTPTM.VENTP_CODE";
			objVENRTBM_VENTP_CODE.OnBlurEvents =		 "RefreshData('VENTP_CODE','XREF','Txt_VENRTBM_VENTP_CODE');";
			objVENRTBM_VENTP_CODE.UGET_CODE= 		"VENTP_CODE";
        //************************************************************
								objVENRTBM_BUYER_CODE.Name = "Txt_VENRTBM_BUYER_CODE";
								objVENRTBM_BUYER_CODE.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_BUYER_CODE.Length= 	 8;
				objVENRTBM_BUYER_CODE.Height= 		 0;
				objVENRTBM_BUYER_CODE.Decimal_Point= 	 0;
				objVENRTBM_BUYER_CODE.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_BUYER_CODE.Compulsory= 	 false;
				objVENRTBM_BUYER_CODE.Caption= 	_Captions.Caption(UID_CODE, "lbl_BUYER_CODE");
				objVENRTBM_BUYER_CODE.COLSPAN= 	 1;
				objVENRTBM_BUYER_CODE.ROWSPAN= 	 1;
				objVENRTBM_BUYER_CODE.Index= 			127000;
				objVENRTBM_BUYER_CODE.NEW_LINE= 		 false;
				objVENRTBM_BUYER_CODE.NEW_CELL= 		 true;
				objVENRTBM_BUYER_CODE.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_BUYER_CODE);
		#endregion
        //*****************************
			objVENRTBM_BUYER_CODE.Browser= objVENRTBM_BUYER_CODEBrw;
				objVENRTBM_BUYER_CODEBrw.UGET_CODE =		 "BUYER_CODE";
				objVENRTBM_BUYER_CODEBrw.Data_Viewer =		 "";
				objVENRTBM_BUYER_CODEBrw.ACTIVE_FIELD =		 "BUYERTM.BUYER_CODE";
			objVENRTBM_BUYER_CODE.OnBlurEvents =		 "RefreshData('BUYER_CODE','XREF','Txt_VENRTBM_BUYER_CODE');";
			objVENRTBM_BUYER_CODE.UGET_CODE= 		"BUYER_CODE";
        //************************************************************
								objVENRTBM_VEN_STATUS.Name = "Txt_VENRTBM_VEN_STATUS";
								objVENRTBM_VEN_STATUS.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_STATUS.Length= 	 8;
				objVENRTBM_VEN_STATUS.Height= 		 0;
				objVENRTBM_VEN_STATUS.Decimal_Point= 	 0;
				objVENRTBM_VEN_STATUS.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_STATUS.Compulsory= 	 false;
				objVENRTBM_VEN_STATUS.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_STATUS");
				objVENRTBM_VEN_STATUS.COLSPAN= 	 1;
				objVENRTBM_VEN_STATUS.ROWSPAN= 	 1;
				objVENRTBM_VEN_STATUS.Index= 			128000;
				objVENRTBM_VEN_STATUS.NEW_LINE= 		 false;
				objVENRTBM_VEN_STATUS.NEW_CELL= 		 true;
				objVENRTBM_VEN_STATUS.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_STATUS);
		#endregion
			// OPT_CODE must be set and Process called before Option is read into the status
			// control.
			objXOption.OPT_CODE= 	 "OPT_VEN_STATUS";
			objXOption.Process();
			objVENRTBM_VEN_STATUS.Option= 	objXOption.Option;
        //************************************************************
								objVENRTBM_VEN_RMKS.Name = "Txt_VENRTBM_VEN_RMKS";
								objVENRTBM_VEN_RMKS.OnBlurEvents = "";
		#region XFormSetting
				objVENRTBM_VEN_RMKS.Length= 	 80;
				objVENRTBM_VEN_RMKS.Height= 		 0;
				objVENRTBM_VEN_RMKS.Decimal_Point= 	 0;
				objVENRTBM_VEN_RMKS.STATUS_CODE= 	"ADDNEW,UPDATE";
				objVENRTBM_VEN_RMKS.Compulsory= 	 false;
				objVENRTBM_VEN_RMKS.Caption= 	_Captions.Caption(UID_CODE, "lbl_VEN_RMKS");
				objVENRTBM_VEN_RMKS.COLSPAN= 	 6;
				objVENRTBM_VEN_RMKS.ROWSPAN= 	 1;
				objVENRTBM_VEN_RMKS.Index= 			129000;
				objVENRTBM_VEN_RMKS.NEW_LINE= 		 true;
				objVENRTBM_VEN_RMKS.NEW_CELL= 		 true;
				objVENRTBM_VEN_RMKS.LINE_REVEAL= 	 false;
			oXForm.AddObject(objVENRTBM_VEN_RMKS);
		#endregion


            #region CDF Related...
            // Process loads the CDF rows for UID_CODE, and each row becomes one control. The type
            // code D gives a date box, L a check box and N a float box; any other value, including
            // empty, gives a text box.
            objZZCDF.Process();
            foreach (VContexts objVContexts in objZZCDF.ZZCDFS)
            {
                if (objVContexts.getValue("CDF_TP_CODE") == "D")
                {
                    _ZZCDFElect.Add(new WebDateBox());
                }
                else if (objVContexts.getValue("CDF_TP_CODE") == "L")
                {
                    _ZZCDFElect.Add(new WebCheckBox());
                }
                else if (objVContexts.getValue("CDF_TP_CODE") == "N")
                {
                    _ZZCDFElect.Add(new WebFloatBox());
                }
                else
                {
                    _ZZCDFElect.Add(new WebTextBox());
                }

                // The control just added is always the last item in the list, so Count - 1
                // addresses it. For example, CDF_CODE "C1" produces the name "Txt_CDF_C1".
                _ZZCDFElect[_ZZCDFElect.Count - 1].Name = "Txt_CDF_" + objVContexts.getValue("CDF_CODE");
                _ZZCDFElect[_ZZCDFElect.Count - 1].Length = objVContexts.getInteger("CDF_LENGTH");
                // CDF controls get Height 1, where the fixed fields use 0.
                _ZZCDFElect[_ZZCDFElect.Count - 1].Height = 1;
                _ZZCDFElect[_ZZCDFElect.Count - 1].Decimal_Point = objVContexts.getInteger("DECIMAL_POINT");
                _ZZCDFElect[_ZZCDFElect.Count - 1].STATUS_CODE = objVContexts.getValue("STATUS_CODE");
                // A column that is not nullable becomes compulsory, and a nullable column becomes
                // optional.
                _ZZCDFElect[_ZZCDFElect.Count - 1].Compulsory = !objVContexts.getBoolean("COLUMN_NULLABLE");
                // A row with a LABEL_ID is captioned through the caption table. Otherwise it shows
                // CDF_NAME01 as it is.
                if (objVContexts.getValue("LABEL_ID") != "")
                {
                    _ZZCDFElect[_ZZCDFElect.Count - 1].Caption = _Captions.Caption(UID_CODE, objVContexts.getValue("LABEL_ID"));
                }
                else
                {
                    _ZZCDFElect[_ZZCDFElect.Count - 1].Caption = objVContexts.getValue("CDF_NAME01");
                }
                _ZZCDFElect[_ZZCDFElect.Count - 1].COLSPAN = 1;
                _ZZCDFElect[_ZZCDFElect.Count - 1].ROWSPAN = 1;
                // ORDINAL places the CDF control among the fixed fields' Index values.
                _ZZCDFElect[_ZZCDFElect.Count - 1].Index = objVContexts.getInteger("ORDINAL");
                _ZZCDFElect[_ZZCDFElect.Count - 1].NEW_LINE = true;
                _ZZCDFElect[_ZZCDFElect.Count - 1].NEW_CELL = true;
                _ZZCDFElect[_ZZCDFElect.Count - 1].LINE_REVEAL = false;

                // The controls go on the form and stay in _ZZCDFElect. setValue and getValue do
                // not read or write them.
                oXForm.AddObject(_ZZCDFElect[_ZZCDFElect.Count - 1]);

            }



            #endregion


            // The security codes, right, stage and audit captions are attached only when the logon
            // passes the SECURITY_CODE check. getValue still fills their Text either way.
            if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
            {
                // NEW_LINE is set on codes 1, 3 and 5, so the six codes come in pairs.
                objVENRTBM_USECURITY_CODE1.NEW_LINE= true;
                objVENRTBM_USECURITY_CODE1.Name = "Txt_VENRTBM_USECURITY_CODE1";
                objVENRTBM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE1);

                objVENRTBM_USECURITY_CODE2.Name = "Txt_VENRTBM_USECURITY_CODE2";
                objVENRTBM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE2);

                objVENRTBM_USECURITY_CODE3.NEW_LINE = true;
                objVENRTBM_USECURITY_CODE3.Name = "Txt_VENRTBM_USECURITY_CODE3";
                objVENRTBM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE3);

                objVENRTBM_USECURITY_CODE4.Name = "Txt_VENRTBM_USECURITY_CODE4";
                objVENRTBM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE4);

                objVENRTBM_USECURITY_CODE5.NEW_LINE = true;
                objVENRTBM_USECURITY_CODE5.Name = "Txt_VENRTBM_USECURITY_CODE5";
                objVENRTBM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE5);

                objVENRTBM_USECURITY_CODE6.Name = "Txt_VENRTBM_USECURITY_CODE6";
                objVENRTBM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
                oXForm.AuthObject(objVENRTBM_USECURITY_CODE6);

                objVENRTBM_USECURITY_RIGHT.NEW_LINE = true;
                objVENRTBM_USECURITY_RIGHT.Name = "Txt_VENRTBM_USECURITY_RIGHT";
                objVENRTBM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
                oXForm.AuthObject(objVENRTBM_USECURITY_RIGHT);

                    // NEW_LINE false keeps the stage caption next to the rights caption. Its Text
                    // is set in Render.
                    objVENRTBM_USTAGE_CODE.NEW_LINE= false;
                    objVENRTBM_USTAGE_CODE.Name = "Txt_VENRTBM_USTAGE_CODE";
                    objVENRTBM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
                    oXForm.AuthObject(objVENRTBM_USTAGE_CODE);


                // The add and change audit values are likewise set up in date and user pairs.
                objVENRTBM_UZADD_DATE.NEW_LINE = true;
                objVENRTBM_UZADD_DATE.Name = "Txt_VENRTBM_UZADD_DATE";
                objVENRTBM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
                oXForm.AuthObject(objVENRTBM_UZADD_DATE);

                objVENRTBM_UZADD_USER.Name = "Txt_VENRTBM_UZADD_USER";
                objVENRTBM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
                oXForm.AuthObject(objVENRTBM_UZADD_USER);

                objVENRTBM_UZCHG_DATE.NEW_LINE = true;
                objVENRTBM_UZCHG_DATE.Name = "Txt_VENRTBM_UZCHG_DATE";
                objVENRTBM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
                oXForm.AuthObject(objVENRTBM_UZCHG_DATE);

                objVENRTBM_UZCHG_USER.Name = "Txt_VENRTBM_UZCHG_USER";
                objVENRTBM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
                oXForm.AuthObject(objVENRTBM_UZCHG_USER);

            }


				    // Added whether or not the check passes. Its Index of 102002 lies numerically
				    // between VEN_CODE (102000) and ABBR_NAME (103000).
				    objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
				    objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
				    objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
				    objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
					objDATA_VFS_UXDIR_CODE.Index = 102002;
				    objDATA_VFS_UXDIR_CODE.STATUS_CODE= "HIDDEN";
				    oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
				objVENRTBM_XUID_CODE.NEW_LINE = true;
				objVENRTBM_XUID_CODE.Name = "Txt_VENRTBM_XUID_CODE";
				objVENRTBM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
				objVENRTBM_XUID_CODE.Text = "UID02113A";
				oXForm.AuthObject(objVENRTBM_XUID_CODE);
			_Captions.Caption(UID_CODE, "lbl_XUID_CODE");

            // Dependencies are processed only after every control has been added, then attached to
            // the form before the form goes to the Window.
            objXDepend.Process();
            oXForm.AddXDepend(objXDepend.Depends);
            oWindow.AddWebForm(oXForm);
            
            // The grid's properties are set before its OnInit. WxfLook_Up is set only after that
            // call.
            _WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
            _WebCellsPanel.Name="Wxf";
            _WebCellsPanel.UID_CODE = UID_CODE;
            _WebCellsPanel.USQL_CODE = "QID02113A";
            _WebCellsPanel.STATUS_CODE = "VIEW";
            _WebCellsPanel.IsRender = true;
            _WebCellsPanel.DbName = DbName;
            _WebCellsPanel.PageSize = 15;
            _WebCellsPanel.OnInit(objHttpContext);
            _WebCellsPanel.WxfLook_Up = true;
            // Only a grid with a query code is added to the Window.
            if (_WebCellsPanel.USQL_CODE != "") {
                oWindow.AddWxfPanel(_WebCellsPanel);
            }

	
           
            // The Window is initialised last, after its panels, lookup, form and grid have been
            // added.
            oWindow.DbName = DbName;
            oWindow.OnInit(objHttpContext);
        }
        #endregion

        #region Render
        /// <summary>
        /// Must follow OnInit, since it uses Trans, the Window and the grid configured there. It
        /// also reads the entity, so setValue or getValue and any Entity assignment come first.
        /// </summary>
        public void Render(HtmlTextWriter objTextWriter)
        {

	
    		// The grid's VIEW_STATUS and the current stage code are published into the panels
    		// before the toolbars are built.
    		objWebPanels.setValue("UID02113A", "view_status", _WebCellsPanel.VIEW_STATUS);
			objWebPanels["UID02113A", "stage"] = ZZVIEW_STAGEU_CODE;



            // Basic buttons depend on the entity's DATA_STATUS_CODE, not on this class's
            // DATA_STATUS_CODE property.
            dbToolbar objdbToolbar = new dbToolbar();
            objdbToolbar.BTNS_CODE = "BASIC;";
            objdbToolbar.UID_CODE = UID_CODE;
            objdbToolbar.Trans = Trans;
            objdbToolbar.DATA_STATUS_CODE = _UID02113AEntity.DATA_STATUS_CODE;
            objdbToolbar.Process();
            objWebBTNS = objdbToolbar.XWebBTNS;

            // Function buttons come from two codes separated by ";" in class FUNS.
            ZZBTNS objUserButton = new ZZBTNS();
            objUserButton.BTNS_CODE = "UID02113A_FUNS;Basic_VFS";
            objUserButton.UID_CODE = UID_CODE;
            objUserButton.BTN_CLASS_CODE = "FUNS";
            objUserButton.Trans = Trans;
            objUserButton.DATA_STATUS_CODE = _UID02113AEntity.DATA_STATUS_CODE;
            objUserButton.Process();

            // Print buttons also receive the view stage code.
            ZZBTNS objReportButton = new ZZBTNS();
            objReportButton.BTNS_CODE = "ADVANCE;UID02113A";
            objReportButton.UID_CODE = UID_CODE;
            objReportButton.BTN_CLASS_CODE = "PRINT";
            objReportButton.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
            objReportButton.Trans = Trans;
            objReportButton.DATA_STATUS_CODE = _UID02113AEntity.DATA_STATUS_CODE;

            objReportButton.Process();

            // The toolbars are added to the Window in this order: basic, function, print.
            oWindow.AddToolBar(objWebBTNS);
            oWindow.AddToolBar(objUserButton.XWebBTNS);
            oWindow.AddToolBar(objReportButton.XWebBTNS);

			//************************************************************

			objVENRTBM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;

            // Values changed through the properties after OnInit are saved back to the status
            // store, which the Window receives below.
            _STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
            _STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;

            oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
            oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;

			_WebCellsPanel.Trans = Trans;
			_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs = ZZEventArgs;
			// The grid gets the entity's PK_DATA as its pointer value.
			_WebCellsPanel.Pointer_Value = _UID02113AEntity.PK_DATA;  


		    if (_WebCellsPanel.USQL_CODE != "")
			{  
            	// The filter is added only when both a column choice and search text are present.
            	// Otherwise the grid is processed unfiltered.
            	if ((_WebOption.Text != "") && (_WebLookup.Text != ""))
            	{

						// Each column is prefixed with ";", so the list starts with
						// ";VENRTBM.VEN_CODE" and names 20 columns.
						string cColumn_Names = "";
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


						ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);

                        // There are three cases. Option text containing ";" is passed as the
                        // column list for an any-column search. The exact value
                        // ZZLOOKUP_ANY_COLUMN searches the 20 columns above. Anything else is one
                        // column: for example, "VENRTBM.VEN_TEL" with lookup "555" calls
                        // AddXWhereClause("", "VENRTBM.VEN_TEL", "555").
                        if (_WebOption.Text.IndexOf(";") >= 0) // ... When OnPostBack
                        {
                            _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
                        }

					    else if  (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
						    {
							    _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", cColumn_Names, _WebLookup.Text);
						    }
					    else
						    {
							    _WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
						    }



				    }
			}
			// Runs with or without a filter.
			_WebCellsPanel.Process();

            // The status store now carries the written-back view codes.
            oWindow.WindowsStatus = _STATUS_DATA;

            oWindow.UID_CODE = "UID02113A";
            oWindow.Template = "";

            oWindow.Trans = Trans;
            oWindow.Exceptions = Exceptions;

            // Writes the whole page to the given writer.
            oWindow.Render(objTextWriter);
        }
        #endregion

        #region Property eForm Special Proc

        /// <summary>
        /// Setting this swaps the object that setValue, getValue and Render use. Assign a loaded
        /// record before getValue to display it.
        /// </summary>
        public UID02113AE Entity
        {
            get { return _UID02113AEntity; }
            set { _UID02113AEntity = value; }
        }

        /// <summary>
        /// Search text for the grid filter in Render. It takes effect only together with a
        /// non-empty ZZWebOption.
        /// </summary>
        public string ZZLookup
        {
            set
            {
                _WebLookup.Text = value;
            }
            get { return _WebLookup.Text; }
        }

        /// <summary>
        /// A single column key, a ";"-separated list, or ZZLOOKUP_ANY_COLUMN. Render picks the
        /// filter form from this value.
        /// </summary>
        public string ZZWebOption
        {
            set
            {
                _WebOption.Text = value;
            }
            get { return _WebOption.Text; }
        }

        /// <summary>
        /// OnInit replaces this with dbTab's panels, so a value set before OnInit is discarded.
        /// </summary>
        public WebPanels ZZPanels
        {
            get { return this.objWebPanels; }
            set { this.objWebPanels = value; }
        }

        /// <summary>
        /// OnInit overwrites this from ZZGeneral.DbName(), so a caller value set earlier does not
        /// survive.
        /// </summary>
        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value; }
        }

        /// <summary>
        /// OnInit overwrites this from the status store before using it to read the live block.
        /// </summary>
        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value; }
        }

        /// <summary>
        /// OnInit overwrites this from the live block. A change made after OnInit does not affect
        /// the access check, which has already run.
        /// </summary>
        public string ZZLOGON_ID
        {
            get { return _ZZLOGON_ID; }
            set { _ZZLOGON_ID = value; }
        }

        public string ZZEventOpts
        {
            get { return _ZZEventOpts; }
            set { _ZZEventOpts = value; }
        }

		/// <summary>
		/// Render writes this back to the status store, the Window and the grid, so set it between
		/// OnInit and Render.
		/// </summary>
		public string ZZVIEW_STATUS_CODE
		{
			get { return _ZZVIEW_STATUS_CODE; }
			set { _ZZVIEW_STATUS_CODE = value; }
		}

		/// <summary>
		/// Besides the write-back, Render shows this as the stage caption text, publishes it in the
		/// panels and passes it to the print buttons.
		/// </summary>
		public string ZZVIEW_STAGEU_CODE
		{
			get { return _ZZVIEW_STAGEU_CODE; }
			set { _ZZVIEW_STAGEU_CODE = value; }
		}


        public string ZZEventStatus
        {
            get { return _ZZEventStatus; }
            set { _ZZEventStatus = value; }
        }

        public string ZZEventStage
        {
            get { return _ZZEventStage; }
            set { _ZZEventStage = value; }
        }

        /// <summary>
        /// Render passes this to the grid.
        /// </summary>
        public string ZZEventArgs
        {
            get { return _ZZEventArgs; }
            set { _ZZEventArgs = value; }
        }


        /// <summary>
        /// OnInit fills this from the status store, or else the live block. The Window receives it
        /// during OnInit.
        /// </summary>
        public string LOGON_LANG
        {
            get { return this._LOGON_LANG; }
            set { this._LOGON_LANG = value; }
        }

        public string ATVT_CODE
        {
            get { return this._ATVT_CODE; }
            set { this._ATVT_CODE = value; }
        }

        /// <summary>
        /// The toolbars read the entity's DATA_STATUS_CODE, not this value.
        /// </summary>
        public string DATA_STATUS_CODE
        {
            get { return this._DATA_STATUS_CODE; }
            set { this._DATA_STATUS_CODE = value; }
        }

        #endregion
    }
}
