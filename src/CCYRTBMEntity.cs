/*
 * Maps the single CCY_CODE column of table CCYRTBM to a string property that starts empty, never
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of CCYRTBM.
	/// </summary>
	public class CCYRTBMEntity : EntityObject
	{
		private String _CCY_CODE = "";

		[AttributeMapping(TableName = "CCYRTBM", ColumnName = "CCY_CODE")]
		public String CCY_CODE { get { return _CCY_CODE; } set { _CCY_CODE = value; } }
	}
}
