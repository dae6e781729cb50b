/*
 * Exception whose fixed message says that CommitChanges must be called first.
 */
using System;

namespace ApplicationController
{
	public class ChangesNotCommittedException : Exception
	{
		public ChangesNotCommittedException() : base("CommitChanges must be called prior to this")
		{
		}
	}
}
