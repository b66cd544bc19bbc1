using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace MqHRITActionExec
{
	public partial class VNAssetMgr
	{
		#region "   Declarations    "
		// The projects this manager opened, by id, until CloseProject.
		private readonly Dictionary<int, MqCenX20.CMqProject> m_colOpenProjects = new Dictionary<int, MqCenX20.CMqProject>();
		#endregion

		#region "   Projects    "
		/// <summary>
		/// Makes a project the application's current project and returns it.
		/// </summary>
		private MqCenX20.CMqProject OpenProject(int iProjectID, MqCenX20.IMqCenApp objCenApp)
		{
			object vProjectID = iProjectID;
			bool bReadOnly = false;
			if (!objCenApp.OpenProject(ref vProjectID, ref bReadOnly))
			{
				throw new ApplicationException("Unable to open project " + iProjectID + ".");
			}
			m_colOpenProjects[iProjectID] = objCenApp.CurrentProject;
			return objCenApp.CurrentProject;
		}

		/// <summary>
		/// Closes a project opened by OpenProject.
		/// </summary>
		private void CloseProject(int iProjectID, MqCenX20.IMqCenApp objCenApp)
		{
			MqCenX20.CMqProject oProject;
			if (m_colOpenProjects.TryGetValue(iProjectID, out oProject))
			{
				m_colOpenProjects.Remove(iProjectID);
				oProject.Close();
			}
		}

		private static VNDBUtils.VNDataStore GetCurrentData(MqCenX20.CMqProject oProject)
		{
			return new VNDBUtils.VNDataStore(MqCenUtilsNET.MqCenUtils.GetDataStore(oProject.GetAllDataStores(), MqDBTools404.cenDataStoreType.cenCurrentData));
		}
		#endregion

		#region "   Fulfilment    "
		/// <summary>
		/// Copies the request's details onto the asset; false when either record is missing.
		/// </summary>
		private bool CopyTo(int iAssetRequestID, int iAssetID, MqCenX20.CMqProject oResourceProject)
		{
			try
			{
				VNDBUtils.VNDataStore dsAssetsDat = GetCurrentData(oResourceProject);
				DataTable dtRequest = dsAssetsDat.ExecuteQuery("SELECT [" + string.Join("], [", Constants.FLDS_ASSETS_REQUEST_DETAILS) + "] FROM [tblDts] WHERE [" + Constants.FLD_ID + "]=@p0", iAssetRequestID).Tables[0];
				DataTable dtAsset = dsAssetsDat.ExecuteQuery("SELECT [" + Constants.FLD_ID + "] FROM [tblDts] WHERE [" + Constants.FLD_ID + "]=@p0", iAssetID).Tables[0];
				if (dtRequest.Rows.Count == 0 || dtAsset.Rows.Count == 0)
				{
					return false;
				}
				string sSet = string.Join(", ", Constants.FLDS_ASSETS_REQUEST_DETAILS.Select((sField, i) => "[" + sField + "]=@p" + (i + 1)));
				dsAssetsDat.ExecuteQuery("UPDATE [tblDts] SET " + sSet + " WHERE [" + Constants.FLD_ID + "]=@p0", new object[] { iAssetID }.Concat(dtRequest.Rows[0].ItemArray).ToArray());
				return true;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return false;
			}
		}

		/// <summary>
		/// Records "n of m" fulfilled on the request action, and its final status once all are.
		/// </summary>
		private void UpdateRequestAction(int iRequestActionID, int iNumFulfilled, int iNumRequested, MqCenX20.CMqProject oActionsProject, MqCenX20.CMqProject oResourceProject)
		{
			try
			{
				VNDBUtils.VNDataStore dsActionsDat = GetCurrentData(oActionsProject);
				dsActionsDat.ExecuteQuery("UPDATE [tblDts] SET [" + Constants.FLD_ACTIONS_FULFILLED + "]=@p1 WHERE [" + Constants.FLD_ID + "]=@p0", iRequestActionID, iNumFulfilled + " of " + iNumRequested);
				if (iNumFulfilled >= iNumRequested)
				{
					dsActionsDat.ExecuteQuery("UPDATE [tblDts] SET [" + Constants.FLD_ACTIONS_REQ_PROGRESS + "]=@p1 WHERE [" + Constants.FLD_ID + "]=@p0", iRequestActionID, Constants.ACTION_STATUS_FULFILLED);
				}
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
			}
		}

		/// <summary>
		/// Replaces each macro, a field name in brackets such as [Owner], by that field's value on
		/// the record.
		/// </summary>
		private string ResolveMCMacros(string sValue, MqCenX20.CMqProject oProject, int iRecID)
		{
			return Regex.Replace(sValue, @"\[([^\]]+)\]", oMatch => IfNull((object)GetValueOfField(oProject, iRecID, oMatch.Groups[1].Value)));
		}
		#endregion
	}
}
