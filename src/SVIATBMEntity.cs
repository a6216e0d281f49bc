/*
 * Maps the single SVIA_CODE column of table SVIATBM to a string property that starts empty, never
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of SVIATBM.
	/// </summary>
	public class SVIATBMEntity : EntityObject
	{
		private String _SVIA_CODE = "";

		[AttributeMapping(TableName = "SVIATBM", ColumnName = "SVIA_CODE")]
		public String SVIA_CODE { get { return _SVIA_CODE; } set { _SVIA_CODE = value; } }
	}
}
