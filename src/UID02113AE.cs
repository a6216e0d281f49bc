/*
 * Holds one VENRTBM row plus some page state as plain in-memory values. Each column property
 * carries an AttributeMapping naming its table and column. Every string field starts as "", so a
 * new instance returns no nulls until a setter stores one. The UI action passes an instance to
 * each model call. It then reads Exceptions and DATA_STATUS_CODE from the returned instance to
 * decide whether to commit and show the result. The properties declared after VEN_RMKS carry no
 * mapping attribute.
 */
using System;
using Dot.StreamObject;
using System.Collections.Generic;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	public class UID02113AE : EntityObject
	{
		/// <summary>
		/// Backing fields for the mapped columns. Setters store whatever they are given, including
		/// null, so the "" default holds only until the first assignment.
		/// </summary>
		private String _VEN_CODE = "";
		private String _ABBR_NAME = "";
		private String _ALIAS_NAME = "";
		private String _VEN_NAME01 = "";
		private String _VEN_ADR01 = "";
		private String _VEN_ADR02 = "";
		private String _VEN_ADR03 = "";
		private String _VEN_ADR04 = "";
		private String _VEN_CONTS = "";
		private String _VEN_TEL = "";
		private String _VEN_FAX = "";
		private String _CTRY_CODE = "";
		private String _VEN_VIA = "";
		private String _VEN_PTERM = "";
		private String _VEN_TERM = "";
		private String _VEN_CCY = "";
		/// <summary>
		/// The only numeric mapped column, defaulting to 0. It is also the only mapped column left
		/// out of the any-column lookup list the UI builds.
		/// </summary>
		private Decimal _XCHG_RATE = 0;
		private String _VENTP_CODE = "";
		private String _BUYER_CODE = "";
		private String _VEN_STATUS = "";
		private String _VEN_RMKS = "";

		/// <summary>
		/// A public field, not a property. The UI treats an empty list as success and commits only
		/// then, but hands the list to the view in every case.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CODE")]
		public String VEN_CODE { get { return _VEN_CODE; } set { _VEN_CODE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ABBR_NAME")]
		public String ABBR_NAME { get { return _ABBR_NAME; } set { _ABBR_NAME = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ALIAS_NAME")]
		public String ALIAS_NAME { get { return _ALIAS_NAME; } set { _ALIAS_NAME = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_NAME01")]
		public String VEN_NAME01 { get { return _VEN_NAME01; } set { _VEN_NAME01 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_ADR01")]
		public String VEN_ADR01 { get { return _VEN_ADR01; } set { _VEN_ADR01 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_ADR02")]
		public String VEN_ADR02 { get { return _VEN_ADR02; } set { _VEN_ADR02 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_ADR03")]
		public String VEN_ADR03 { get { return _VEN_ADR03; } set { _VEN_ADR03 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_ADR04")]
		public String VEN_ADR04 { get { return _VEN_ADR04; } set { _VEN_ADR04 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CONTS")]
		public String VEN_CONTS { get { return _VEN_CONTS; } set { _VEN_CONTS = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_TEL")]
		public String VEN_TEL { get { return _VEN_TEL; } set { _VEN_TEL = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_FAX")]
		public String VEN_FAX { get { return _VEN_FAX; } set { _VEN_FAX = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "CTRY_CODE")]
		public String CTRY_CODE { get { return _CTRY_CODE; } set { _CTRY_CODE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_VIA")]
		public String VEN_VIA { get { return _VEN_VIA; } set { _VEN_VIA = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_PTERM")]
		public String VEN_PTERM { get { return _VEN_PTERM; } set { _VEN_PTERM = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_TERM")]
		public String VEN_TERM { get { return _VEN_TERM; } set { _VEN_TERM = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_CCY")]
		public String VEN_CCY { get { return _VEN_CCY; } set { _VEN_CCY = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "XCHG_RATE")]
		public Decimal XCHG_RATE { get { return _XCHG_RATE; } set { _XCHG_RATE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VENTP_CODE")]
		public String VENTP_CODE { get { return _VENTP_CODE; } set { _VENTP_CODE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "BUYER_CODE")]
		public String BUYER_CODE { get { return _BUYER_CODE; } set { _BUYER_CODE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_STATUS")]
		public String VEN_STATUS { get { return _VEN_STATUS; } set { _VEN_STATUS = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "VEN_RMKS")]
		public String VEN_RMKS { get { return _VEN_RMKS; } set { _VEN_RMKS = value; } }

		private String _DATA_ATVT_CODE = "";
		/// <summary>
		/// Starts as "Unproven". The UI adopts a retrieved instance only when this reads
		/// "Verified", so a result the model never marks is not shown.
		/// </summary>
		private String _DATA_STATUS_CODE = "Unproven";

		public String DATA_STATUS_CODE { get { return _DATA_STATUS_CODE; } set { _DATA_STATUS_CODE = value; } }
		public String DATA_ATVT_CODE { get { return _DATA_ATVT_CODE; } set { _DATA_ATVT_CODE = value; } }


		private String _ATVT_CODE = "";
		private String _P_DATA = "";

		/// <summary>
		/// Each instance creates its own Wxf, and the setter can replace it with another one.
		/// </summary>
		private Wxf _Wxf = new Wxf();

		public String ATVT_CODE { get { return _ATVT_CODE; } set { _ATVT_CODE = value; } }
		public String P_DATA { get { return _P_DATA; } set { _P_DATA = value; } }
		public Wxf Wxf { get { return _Wxf; } set { _Wxf = value; } }

		/// <summary>
		/// Computed on every read and never stored. For VEN_CODE "A1" it Base64-encodes the text
		/// "VEN_CODE=A1". An empty code still yields the encoding of "VEN_CODE=". The key name
		/// matches the one the UI's PICKUP branch reads after splitting on '=' with Base64
		/// decoding.
		/// </summary>
		public String PK_DATA
		{
			get
			{
				return ZZGeneral.Base64Encoder("VEN_CODE=" + VEN_CODE);
			}
		}

		private String _USECURITY_CODE1 = "";
		private String _USECURITY_CODE2 = "";
		private String _USECURITY_CODE3 = "";
		private String _USECURITY_CODE4 = "";
		private String _USECURITY_CODE5 = "";
		private String _USECURITY_CODE6 = "";
		/// <summary>
		/// Defaults to 50, while every other field in this group starts as an empty string.
		/// </summary>
		private Int32 _USECURITY_RIGHT = 50;
		/// <summary>
		/// Dates are kept as strings, so no parsing or format check happens in this class.
		/// </summary>
		private String _UZADD_DATE = "";
		private String _UZADD_USER = "";
		private String _UZCHG_DATE = "";
		private String _UZCHG_USER = "";

		public String USECURITY_CODE1 { get { return _USECURITY_CODE1; } set { _USECURITY_CODE1 = value; } }
		public String USECURITY_CODE2 { get { return _USECURITY_CODE2; } set { _USECURITY_CODE2 = value; } }
		public String USECURITY_CODE3 { get { return _USECURITY_CODE3; } set { _USECURITY_CODE3 = value; } }
		public String USECURITY_CODE4 { get { return _USECURITY_CODE4; } set { _USECURITY_CODE4 = value; } }
		public String USECURITY_CODE5 { get { return _USECURITY_CODE5; } set { _USECURITY_CODE5 = value; } }
		public String USECURITY_CODE6 { get { return _USECURITY_CODE6; } set { _USECURITY_CODE6 = value; } }
		public Int32 USECURITY_RIGHT { get { return _USECURITY_RIGHT; } set { _USECURITY_RIGHT = value; } }
		public String UZADD_DATE { get { return _UZADD_DATE; } set { _UZADD_DATE = value; } }
		public String UZADD_USER { get { return _UZADD_USER; } set { _UZADD_USER = value; } }
		public String UZCHG_DATE { get { return _UZCHG_DATE; } set { _UZCHG_DATE = value; } }
		public String UZCHG_USER { get { return _UZCHG_USER; } set { _UZCHG_USER = value; } }
	}
}
