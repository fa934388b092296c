/*
 * Data model for one fit test. FitTest holds product, size and filter choices for each ear, plus
 * user notes, a status and index keys, and owns one FilteredResults and one OB_Data object.
 * FilteredResults holds per-ear and combined summary values, SPL readings and validation counters.
 * OB_Data holds raw per-frequency values for left, right and both ears. The constructor creates
 * both child objects, so they are non-null until replaced. The nested comparer orders tests newest
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EARfit5.Models
{
	/// <summary>
	/// Selects which single FitTest field an update targets.
	/// </summary>
	public enum FitTestFieldToUpdate
	{
		IsAssigned,
		IsBaseline,
		ResultStatus,
		Notes,
		LeftSelectedResultsFilterID,
		RightSelectedResultsFilterID,
		IsWearingOtherPPE
	}
	/// <summary>
	/// Summary results for left (L), right (R) and both (B). The RMS SPL floats are grouped by Z, A
	/// and C suffixes.
	/// </summary>
	public class FilteredResults
	{
		public FilteredResults()
		{
			// 00 is just the literal zero. Every assignment in this constructor matches the value
			// the property would get by default.
			F_PAR_L = 00;
			U_F_PAR_L = 00;
			OUTCOME_L = 00;

			SEAL_L = 00;

			F_PAR_R = 00;
			U_F_PAR_R = 00;
			OUTCOME_R = 00;
			SEAL_R = 00;

			F_PAR_B = 00;
			U_F_PAR_B = 00;
			OUTCOME_B = 00;
			U_F_PAR_LAB_B = 00;

			L_RMS_SPLX_Z = 0;
			L_RMS_SPLY_Z = 0;
			R_RMS_SPLX_Z = 0;
			R_RMS_SPLY_Z = 0;
			L_RMS_SPLX_A = 0;
			L_RMS_SPLY_A = 0;
			R_RMS_SPLX_A = 0;
			R_RMS_SPLY_A = 0;
			L_RMS_SPLX_C = 0;
			L_RMS_SPLY_C = 0;
			R_RMS_SPLX_C = 0;
			R_RMS_SPLY_C = 0;

			SPLValidationResults = 0;
			CoherenceValidationResults = 0;
			MinimumSPLToForceError = 00;
			MinimumSPLToForceRetryFitTest = 00;
		}
		public double F_PAR_L { get; set; }
		public double U_F_PAR_L { get; set; }
		public double OUTCOME_L { get; set; }

		public double SEAL_L { get; set; }

		public double F_PAR_R { get; set; }
		public double U_F_PAR_R { get; set; }
		public double OUTCOME_R { get; set; }

		public double SEAL_R { get; set; }

		public double F_PAR_B { get; set; }
		public double U_F_PAR_B { get; set; }
		public double OUTCOME_B { get; set; }
		public double U_F_PAR_LAB_B { get; set; }

		public float L_RMS_SPLX_Z { get; set; }
		public float L_RMS_SPLY_Z { get; set; }
		public float R_RMS_SPLX_Z { get; set; }
		public float R_RMS_SPLY_Z { get; set; }

		public float L_RMS_SPLX_A { get; set; }
		public float L_RMS_SPLY_A { get; set; }
		public float R_RMS_SPLX_A { get; set; }
		public float R_RMS_SPLY_A { get; set; }

		public float L_RMS_SPLX_C { get; set; }
		public float L_RMS_SPLY_C { get; set; }
		public float R_RMS_SPLX_C { get; set; }
		public float R_RMS_SPLY_C { get; set; }

		public int SPLValidationResults { get; set; }
		public int CoherenceValidationResults { get; set; }
		public double MinimumSPLToForceError { get; set; }
		public double MinimumSPLToForceRetryFitTest { get; set; }

		/// <summary>
		/// The u_ values are not set in the constructor and keep their default of 0.
		/// </summary>
		public double u_fit { get; set; }
		public double u_measurement { get; set; }
		public double u_spectrum_L { get; set; }
		public double u_spectrum_R { get; set; }
		public double u_spectrum_B { get; set; }
	}

	/// <summary>
	/// Raw per-frequency values at seven points from 125 to 8000, given for L, R and, where
	/// present, B. B has only PAR and UNC columns, and there is no B variant of SPL, H3 or COH.
	/// </summary>
	public class OB_Data
	{
		public OB_Data()
		{
		}
		public double L_SPL_MEAS_125 { get; set; }
		public double L_SPL_MEAS_250 { get; set; }
		public double L_SPL_MEAS_500 { get; set; }
		public double L_SPL_MEAS_1000 { get; set; }
		public double L_SPL_MEAS_2000 { get; set; }
		public double L_SPL_MEAS_4000 { get; set; }
		public double L_SPL_MEAS_8000 { get; set; }
		public double L_SPL_REF_125 { get; set; }
		public double L_SPL_REF_250 { get; set; }
		public double L_SPL_REF_500 { get; set; }
		public double L_SPL_REF_1000 { get; set; }
		public double L_SPL_REF_2000 { get; set; }
		public double L_SPL_REF_4000 { get; set; }
		public double L_SPL_REF_8000 { get; set; }
		public double L_PAR_125 { get; set; }
		public double L_PAR_250 { get; set; }
		public double L_PAR_500 { get; set; }
		public double L_PAR_1000 { get; set; }
		public double L_PAR_2000 { get; set; }
		public double L_PAR_4000 { get; set; }
		public double L_PAR_8000 { get; set; }
		public double L_UNC_125 { get; set; }
		public double L_UNC_250 { get; set; }
		public double L_UNC_500 { get; set; }
		public double L_UNC_1000 { get; set; }
		public double L_UNC_2000 { get; set; }
		public double L_UNC_4000 { get; set; }
		public double L_UNC_8000 { get; set; }
		public double L_H3_125 { get; set; }
		public double L_H3_250 { get; set; }
		public double L_H3_500 { get; set; }
		public double L_H3_1000 { get; set; }
		public double L_H3_2000 { get; set; }
		public double L_H3_4000 { get; set; }
		public double L_H3_8000 { get; set; }
		public double R_SPL_MEAS_125 { get; set; }
		public double R_SPL_MEAS_250 { get; set; }
		public double R_SPL_MEAS_500 { get; set; }
		public double R_SPL_MEAS_1000 { get; set; }
		public double R_SPL_MEAS_2000 { get; set; }
		public double R_SPL_MEAS_4000 { get; set; }
		public double R_SPL_MEAS_8000 { get; set; }
		public double R_SPL_REF_125 { get; set; }
		public double R_SPL_REF_250 { get; set; }
		public double R_SPL_REF_500 { get; set; }
		public double R_SPL_REF_1000 { get; set; }
		public double R_SPL_REF_2000 { get; set; }
		public double R_SPL_REF_4000 { get; set; }
		public double R_SPL_REF_8000 { get; set; }
		public double R_PAR_125 { get; set; }
		public double R_PAR_250 { get; set; }
		public double R_PAR_500 { get; set; }
		public double R_PAR_1000 { get; set; }
		public double R_PAR_2000 { get; set; }
		public double R_PAR_4000 { get; set; }
		public double R_PAR_8000 { get; set; }
		public double R_UNC_125 { get; set; }
		public double R_UNC_250 { get; set; }
		public double R_UNC_500 { get; set; }
		public double R_UNC_1000 { get; set; }
		public double R_UNC_2000 { get; set; }
		public double R_UNC_4000 { get; set; }
		public double R_UNC_8000 { get; set; }
		public double R_H3_125 { get; set; }
		public double R_H3_250 { get; set; }
		public double R_H3_500 { get; set; }
		public double R_H3_1000 { get; set; }
		public double R_H3_2000 { get; set; }
		public double R_H3_4000 { get; set; }
		public double R_H3_8000 { get; set; }
		public double B_PAR_125 { get; set; }
		public double B_PAR_250 { get; set; }
		public double B_PAR_500 { get; set; }
		public double B_PAR_1000 { get; set; }
		public double B_PAR_2000 { get; set; }
		public double B_PAR_4000 { get; set; }
		public double B_PAR_8000 { get; set; }
		public double B_UNC_125 { get; set; }
		public double B_UNC_250 { get; set; }
		public double B_UNC_500 { get; set; }
		public double B_UNC_1000 { get; set; }
		public double B_UNC_2000 { get; set; }
		public double B_UNC_4000 { get; set; }
		public double B_UNC_8000 { get; set; }
		public double L_COH_125 { get; set; }
		public double L_COH_250 { get; set; }
		public double L_COH_500 { get; set; }
		public double L_COH_1000 { get; set; }
		public double L_COH_2000 { get; set; }
		public double L_COH_4000 { get; set; }
		public double L_COH_8000 { get; set; }
		public double R_COH_125 { get; set; }
		public double R_COH_250 { get; set; }
		public double R_COH_500 { get; set; }
		public double R_COH_1000 { get; set; }
		public double R_COH_2000 { get; set; }
		public double R_COH_4000 { get; set; }
		public double R_COH_8000 { get; set; }
	}

	public class FitTest : BaseTypedModel<Guid>
	{
		/// <summary>
		/// IndexedBy slot numbers are defined per type: Employee uses 7 for CompanyGuid, while here
		/// 7 is SessionID and CompanyGuid moves to 8.
		/// </summary>
		public const int SessionIDIndex = 7;
		public const int CompanyGuidIndex = 8;
		public const int EmployeeIdIndex = 9;

		public FilteredResults FilteredResults { get; set; }
		public OB_Data OB_Data { get; set; }

		public DateTime VisitDate { get; set; }

		[IndexedBy(SessionIDIndex)]
		public Guid SessionID { get; set; }

		public double Exposure { get; set; }
		public double MaxAttenuatedExposure { get; set; }
		public double MinAttenuatedExposure { get; set; }

		// if this is set to false, it will allow us to ignore the results of the test if the operator did not listen
		// to the entire OB test and caused the test to have improper distortion
		// we still will count it towards the fit test goal, but we will ignore it when doing the run til fail for the residuals
		// for ergonomics of the class, put the ignore test tag in the residual fit field
		public bool ShouldBeUsedInAdequacyCalculation { get; set; }


		// based on defaults
		public long LeftProductID { get; set; }
		/// <summary>
		/// The left and right fields are independent, so each ear can carry a different product,
		/// SKU, size and filter.
		/// </summary>
		public long RightProductID { get; set; }

		public string LeftProductSKU { get; set; }
		public string RightProductSKU { get; set; }

		public long SizeLeftID { get; set; }
		public long SizeRightID { get; set; }

		public long RecommendedFilterLeftID { get; set; }
		public long SelectedFilterLeftID { get; set; }
		public long RecommendedFilterRightID { get; set; }
		public long SelectedFilterRightID { get; set; }


		// filled in by user
		public string VisitNotes { get; set; }
		public FitTestStatus ResultStatus { get; set; }

		/// <summary>
		/// Stored as a byte, so the value is limited to 0 to 255.
		/// </summary>
		public byte VolumeSpeaker { get; set; }

		public bool WearingOtherPPE { get; set; }

		//bool must be set to ensure that not every fittest is used in baseline calculation
		public bool IsAssigned { get; set; }
		/// <summary>
		/// IsAssigned and IsBaseline are plain flags and start false unless a caller sets them.
		/// </summary>
		public bool IsBaseline { get; set; }

		[IndexedBy(CompanyGuidIndex)]
		public Guid CompanyGuid { get; set; }

		[IndexedBy(EmployeeIdIndex)]
		public Guid EmployeeId { get; set; }

		public bool Ansi_S12_71 { get; set; }

		public FitTest()
		{
			// Creating the child objects here lets callers write results without null checks,
			// unless they replace these properties with null.
			Id = Guid.NewGuid();

			FilteredResults = new FilteredResults();

			OB_Data = new OB_Data();
			// Unlike Employee and Operator, fit tests default to allowing add from cloud.
			AllowAddFromCloud = true;
		}

		// list sorters for fit tests
		public class SortByDescendingFitTestDate : IComparer<FitTest>
		{
			public int Compare(FitTest x, FitTest y)
			{
				// The sign is negated for newest-first order: if x is later, DateTime.Compare
				// returns a positive value, the negation makes it negative, and x sorts first.
				return -DateTime.Compare(x.VisitDate, y.VisitDate);
			}
		}
	}
}
