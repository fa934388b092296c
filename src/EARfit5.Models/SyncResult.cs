/*
 * Carries the outcome of a sync. Each per-item result holds a document id, model id, status, etag
 * and error text, and the typed subclass adds the model itself. SyncResult totals four counters
 * and keeps one result list per model type.
 */
using System;
using System.Collections.Generic;

namespace EARfit5.Models
{
	/// <summary>
	/// The purpose of this class is to allow all errors (and successes) to progress from the
	/// services back to the application without using exceptions.
	/// </summary>
	public abstract class SyncMultiStatusResultBase<TId>
	{
		public string DocumentId { get; set; }
		public TId Id { get; set; }
		public SyncStatus Status { get; set; }
		public string Etag { get; set; }
		public string Error { get; set; }
	}
	/// <summary>
	/// The constraint ties TId to the model's own key type, so a result for a Guid-keyed model must
	/// use Guid.
	/// </summary>
	public sealed class SyncMultiStatusResult<TModel, TId> : SyncMultiStatusResultBase<TId> where TModel : BaseTypedModel<TId>
	{
		public TModel Model { get; set; }
	}

	public sealed class SyncResult
	{
		public int SucceededCount { get; set; }
		public int ConflictedCount { get; set; }
		public int ErrorsCount { get; set; }
		public int ExternalCount { get; set; }

		/// <summary>
		/// Derived, not stored: 3 succeeded, 1 conflicted, 2 errors and 0 external give 6.
		/// </summary>
		public int TotalCount { get { return SucceededCount + ConflictedCount + ErrorsCount + ExternalCount; } }

		/// <summary>
		/// None of these lists is created here; they stay null until a caller assigns them.
		/// </summary>
		public List<SyncMultiStatusResult<Company, Guid>> CompanyResults { get; set; }
		public List<SyncMultiStatusResult<Employee, Guid>> EmployeeResults { get; set; }
		public List<SyncMultiStatusResult<Operator, Guid>> OperatorResults { get; set; }
		public List<SyncMultiStatusResult<FitTest, Guid>> FitTestResults { get; set; }
		public List<SyncMultiStatusResult<Session, Guid>> SessionResults { get; set; }
		public List<SyncMultiStatusResult<Speaker, Guid>> SpeakerResults { get; set; }
		public List<SyncMultiStatusResult<Microphone, Guid>> MicrophoneResults { get; set; }
	}
}
