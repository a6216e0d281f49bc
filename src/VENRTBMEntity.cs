/*
 * Holds one VENRTBM row as 32 properties, each a plain get and set over a private field, with no
 * checks or conversion. Every property carries an AttributeMapping that names table VENRTBM and a
 * column spelled exactly like the property. Twenty-eight properties are strings that start as
 * empty strings, so a new entity never returns null from them. XCHG_RATE is Decimal,
 * ZSECURITY_RIGHT is Int32, and ZADD_DATE and ZCHG_DATE are DateTime, so none of these can be null
 * either.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of VENRTBM.
	/// </summary>
	public class VENRTBMEntity : EntityObject
	{
		/// <summary>
		/// Nothing in this class marks VEN_CODE or any other column as a key; every field is set
		/// the same way.
		/// </summary>
		private String _VEN_CODE = "";
		private String _ABBR_NAME = "";
		private String _ALIAS_NAME = "";
		private String _VEN_NAME01 = "";
		/// <summary>
		/// Four separate address columns, VEN_ADR01 to VEN_ADR04, each of which starts empty on its
		/// own.
		/// </summary>
		private String _VEN_ADR01 = "";
		private String _VEN_ADR02 = "";
		private String _VEN_ADR03 = "";
		private String _VEN_ADR04 = "";
		private String _VEN_CONTS = "";
		private String _VEN_TEL = "";
		private String _VEN_FAX = "";
		/// <summary>
		/// Shares its column name with CTRYTBMEntity.CTRY_CODE; nothing here checks that the value
		/// exists in that table.
		/// </summary>
		private String _CTRY_CODE = "";
		private String _VEN_VIA = "";
		private String _VEN_PTERM = "";
		private String _VEN_TERM = "";
		private String _VEN_CCY = "";
		/// <summary>
		/// A Decimal cannot be null, so a rate never loaded reads as 0, just like a rate stored as
		/// 0.
		/// </summary>
		private Decimal _XCHG_RATE = 0;
		/// <summary>
		/// VENTP_CODE and BUYER_CODE share their column names with VENTPTMEntity and BUYERTMEntity;
		/// as with CTRY_CODE, no link is checked here.
		/// </summary>
		private String _VENTP_CODE = "";
		private String _BUYER_CODE = "";
		private String _VEN_STATUS = "";
		private String _VEN_RMKS = "";
		/// <summary>
		/// DateTime cannot be null, so a date never loaded keeps DateTime.MinValue, and code
		/// reading it must compare against MinValue rather than null.
		/// </summary>
		private DateTime _ZADD_DATE = DateTime.MinValue;
		private String _ZADD_USER = "";
		/// <summary>
		/// ZCHG_DATE starts at MinValue in the same way as ZADD_DATE.
		/// </summary>
		private DateTime _ZCHG_DATE = DateTime.MinValue;
		private String _ZCHG_USER = "";
		/// <summary>
		/// ZSECURITY_CODE1 to ZSECURITY_CODE6 are six independent strings; this class gives them no
		/// relation to each other or to ZSECURITY_RIGHT.
		/// </summary>
		private String _ZSECURITY_CODE1 = "";
		private String _ZSECURITY_CODE2 = "";
		private String _ZSECURITY_CODE3 = "";
		private String _ZSECURITY_CODE4 = "";
		private String _ZSECURITY_CODE5 = "";
		private String _ZSECURITY_CODE6 = "";
		/// <summary>
		/// As with XCHG_RATE, an unloaded value reads 0 and cannot be told apart from a stored 0.
		/// </summary>
		private Int32 _ZSECURITY_RIGHT = 0;

		/// <summary>
		/// Each mapping repeats TableName VENRTBM. Adding a column takes a field, a property and an
		/// attribute whose ColumnName matches the real column, following the pattern here.
		/// </summary>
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

		/// <summary>
		/// Because the type is Decimal, a rate such as 7.8 is held exactly, where a double would
		/// store a nearby binary value.
		/// </summary>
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

		/// <summary>
		/// Both dates map as DateTime, so ZADD_DATE and ZCHG_DATE each carry a date and a time
		/// together.
		/// </summary>
		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE { get { return _ZADD_DATE; } set { _ZADD_DATE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZADD_USER")]
		public String ZADD_USER { get { return _ZADD_USER; } set { _ZADD_USER = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE { get { return _ZCHG_DATE; } set { _ZCHG_DATE = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZCHG_USER")]
		public String ZCHG_USER { get { return _ZCHG_USER; } set { _ZCHG_USER = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE1")]
		public String ZSECURITY_CODE1 { get { return _ZSECURITY_CODE1; } set { _ZSECURITY_CODE1 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE2")]
		public String ZSECURITY_CODE2 { get { return _ZSECURITY_CODE2; } set { _ZSECURITY_CODE2 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE3")]
		public String ZSECURITY_CODE3 { get { return _ZSECURITY_CODE3; } set { _ZSECURITY_CODE3 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE4")]
		public String ZSECURITY_CODE4 { get { return _ZSECURITY_CODE4; } set { _ZSECURITY_CODE4 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE5")]
		public String ZSECURITY_CODE5 { get { return _ZSECURITY_CODE5; } set { _ZSECURITY_CODE5 = value; } }

		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_CODE6")]
		public String ZSECURITY_CODE6 { get { return _ZSECURITY_CODE6; } set { _ZSECURITY_CODE6 = value; } }

		/// <summary>
		/// This is the last mapping and the only Int32 one.
		/// </summary>
		[AttributeMapping(TableName = "VENRTBM", ColumnName = "ZSECURITY_RIGHT")]
		public Int32 ZSECURITY_RIGHT { get { return _ZSECURITY_RIGHT; } set { _ZSECURITY_RIGHT = value; } }
	}
}
