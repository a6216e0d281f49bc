/*
 * Maps the single PMT_CODE column of table PMTCDTM to a string property that starts empty, never
 * null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of PMTCDTM.
	/// </summary>
	public class PMTCDTMEntity : EntityObject
	{
		private String _PMT_CODE = "";

		[AttributeMapping(TableName = "PMTCDTM", ColumnName = "PMT_CODE")]
		public String PMT_CODE { get { return _PMT_CODE; } set { _PMT_CODE = value; } }
	}
}
