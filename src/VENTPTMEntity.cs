/*
 * Maps the single VENTP_CODE column of table VENTPTM to a string property that starts empty, never
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of VENTPTM.
	/// </summary>
	public class VENTPTMEntity : EntityObject
	{
		private String _VENTP_CODE = "";

		[AttributeMapping(TableName = "VENTPTM", ColumnName = "VENTP_CODE")]
		public String VENTP_CODE { get { return _VENTP_CODE; } set { _VENTP_CODE = value; } }
	}
}
