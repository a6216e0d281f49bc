/*
 * Maps the single CTRY_CODE column of table CTRYTBM to a string property that starts empty, never
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of CTRYTBM.
	/// </summary>
	public class CTRYTBMEntity : EntityObject
	{
		private String _CTRY_CODE = "";

		[AttributeMapping(TableName = "CTRYTBM", ColumnName = "CTRY_CODE")]
		public String CTRY_CODE { get { return _CTRY_CODE; } set { _CTRY_CODE = value; } }
	}
}
