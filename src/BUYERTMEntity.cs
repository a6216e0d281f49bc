/*
 * Maps the single BUYER_CODE column of table BUYERTM to a string property that starts empty rather
 * than null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of BUYERTM.
	/// </summary>
	public class BUYERTMEntity : EntityObject
	{
		private String _BUYER_CODE = "";

		[AttributeMapping(TableName = "BUYERTM", ColumnName = "BUYER_CODE")]
		public String BUYER_CODE { get { return _BUYER_CODE; } set { _BUYER_CODE = value; } }
	}
}
