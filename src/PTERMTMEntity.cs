/*
 * Maps the single PTERM_CODE column of table PTERMTM to a string property that starts empty rather
 * than null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of PTERMTM.
	/// </summary>
	public class PTERMTMEntity : EntityObject
	{
		private String _PTERM_CODE = "";

		[AttributeMapping(TableName = "PTERMTM", ColumnName = "PTERM_CODE")]
		public String PTERM_CODE { get { return _PTERM_CODE; } set { _PTERM_CODE = value; } }
	}
}
