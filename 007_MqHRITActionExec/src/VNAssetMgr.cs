/*
 * Fulfils asset requests and builds encoded field/value strings for request action records, as
 * part of a partial asset manager class. Fulfill opens the resource and actions projects and
 * counts the request action's rows in the fulfillment table against the number requested. If fewer
 * have been fulfilled, it copies the request details onto the asset, assigns the asset to the
 * request's owner and records the fulfillment, then closes both projects and reopens the project
 * that was current on entry. The two GetMapped methods read one [tblDts] row and append
 * field/value pairs, each led by REC_MGR_FLD_DELIM. Every method catches exceptions, logs them and
 * returns false, 0 or an empty string.
 */
using System;
using System.Data;
using System.Linq;

namespace MqHRITActionExec
{
	 public partial class VNAssetMgr : IVNAssetMgr
	 {
		   /// <summary>
		   /// Only the result of Assign sets the return value. When the request record has no
		   /// positive owner, the fulfillment row is still added and the count updated, yet the
		   /// method returns false with sMsg empty.
		   /// </summary>
		   public bool Fulfill(int iAssetID, int iRequestActionID, MqCenX20.IMqCenApp objCenApp, ref string sMsg)
			 { 
			   try
			   {
				   sMsg = "";
				   bool bRet = false;
				   // Saved so the project that was current on entry can be reopened once the
				   // resource and actions projects have been opened and closed.
				   object iOldProjectID = objCenApp.CurrentProject.ProjectID;

				   MqCenX20.CMqProject oResourceProject = OpenProject(Constants.RESOURCE_PROJECT_ID, objCenApp);
				   MqCenX20.CMqProject oActionsProject = OpenProject(Constants.ACTIONS_PROJECT_ID, objCenApp);
				   // The current-data store of the actions project, which holds the fulfillment
				   // table used by GetNumFulfilled and AddFulfillmentRec.
				   VNDBUtils.VNDataStore dsActionsDat = new VNDBUtils.VNDataStore(MqCenUtilsNET.MqCenUtils.GetDataStore(oActionsProject.GetAllDataStores(), MqDBTools404.cenDataStoreType.cenCurrentData));

                    // The request action record points to the asset request record in the resource
                    // project, and that record holds the number of assets requested.
                    int iAssetRequestID = MqCenUtilsNET.MqCenUtils.IfNullL(GetValueOfField(oActionsProject, iRequestActionID, Constants.FLD_ACTIONS_ASSET_REQUEST_ID));
					int iNumRequested = MqCenUtilsNET.MqCenUtils.IfNullL(GetValueOfField(oResourceProject, iAssetRequestID, Constants.FLD_ASSETS_NUM_REQUESTED));
					// GetNumFulfilled returns 0 when its query fails, so a failed count reads the
					// same as an action with no assets given yet.
					int iNumFulfilled = GetNumFulfilled(iRequestActionID, dsActionsDat);

                    // With 3 requested and 3 already fulfilled, the copy, assignment and record
                    // steps are skipped and sMsg explains why. A requested count of 0 never passes
                    // this test.
                    if (iNumFulfilled < iNumRequested)
					{
						//we can fulfill the request!!!
						if (CopyTo(iAssetRequestID, iAssetID, oResourceProject))
						{
						     //assign the asset to the user
							   int iEmployeeID = MqCenUtilsNET.MqCenUtils.IfNullL(GetValueOfField(oResourceProject, iAssetRequestID, Constants.FLD_OWNER));
                               // The owner comes from the asset request record, not from the asset
                               // itself.
                               if(iEmployeeID > 0)
	                           {

					                var objCOAssets = new MqCensusWeb65.CMqAsset();
					                objCOAssets.Initialize(objCenApp);

                                    // The last argument passed to Assign is 0, and its boolean
                                    // result becomes the method's return value.
                                    bRet = objCOAssets.Assign(iAssetID, Constants.ASSIGN_TYPE_EMPLOYEE, iEmployeeID, 0); 
	                           }
						 
						       //update the final status of the request action...IF iRequestActionID > 0
							   if (iRequestActionID > 0)
							   {
									//add fulfillment record!!!
									bool bAdded = AddFulfillmentRec(iRequestActionID, iAssetID, dsActionsDat);
									if(bAdded)
									{
										// Passes the rows counted again after the insert. For
										// example, with 2 of 3 fulfilled, this passes 3 of 3.
										// AddFulfillmentRec also returns true when the row
										// already existed, so a repeated asset leaves the count
										// as it was.
										UpdateRequestAction(iRequestActionID, GetNumFulfilled(iRequestActionID, dsActionsDat), iNumRequested, oActionsProject, oResourceProject);
									}
							   }
						}
						else
						{
							// No assignment and no fulfillment record happen when the copy fails.
							sMsg = "Unable to copy the requested asset details to the asset.";
						}
					}
					else
					{
						sMsg = "The requested number of assets have already been fulfilled.";
					}

				    //close projects
                    CloseProject(Constants.RESOURCE_PROJECT_ID, objCenApp);
				    CloseProject(Constants.ACTIONS_PROJECT_ID, objCenApp);
                    
				    //set back to project
                    bool bReadOnly = false;
                    // The saved project is reopened writable, whatever mode it was in before.
                    objCenApp.OpenProject(ref iOldProjectID, ref bReadOnly);

				    return bRet;
			   }
			   catch(Exception oEx)
			   {
					// On this path the two projects stay open and the project saved at entry is
					// not reopened.
					MqUtilsNET.MqEventLog.LogError(oEx);
					sMsg = oEx.Message;
					return false;
			   }
		  }

		/// <summary>
		/// Builds the field/value string for a new request action from the asset type's record:
		/// owner, up to three approver levels, priority, name, minimum voters and progress. An
		/// approver level is left out when the requested-for employee is in one of that level's
		/// no-approval groups. If no row matches iAssetType, the result is empty.
		/// </summary>
		private string GetMappedAssetTypeRequestActionVals(int iAssetType, VNDBUtils.VNDataStore vnDSAssetsDat, VNDBUtils.VNDataStore vnDSUsers, int iRequestedForID, MqCenX20.CMqProject oProject, assetRequestType iRequestType, int iRequestedAsset)	
		{
			try
			{
				string sSQL = "SELECT [" + Constants.FLD_ASSETS_REQ_ACT_OWNER + "], [" + Constants.FLD_ASSETS_REQ_ACT_LVL_1_APPR + "], [" + Constants.FLD_ASSETS_REQ_ACT_LVL_2_APPR + "], [" + Constants.FLD_ASSETS_REQ_ACT_LVL_3_APPR + "], [" + Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_1 + "], [" + Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_2 + "], [" + Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_3 + "], [" + Constants.FLD_ASSETS_REQ_PRIORITY + "], [" + Constants.FLD_ASSETS_NAME + "], [" + Constants.FLD_ASSETS_APPROVAL_NEEDED_FOR + "], [" + Constants.FLD_ASSETS_ALLOCATION_RULE + "], [" + Constants.FLD_ASSETS_MIN_APPROVERS_REQ + "] FROM [tblDts] WHERE [nID]=" + iAssetType;
				string sVals = "";
				int iStatus = 0;
				// Stays at level 1 if no approver level is kept, since this value is also the
				// fallback progress.
				int iRequestActionStatus = Constants.ACTION_STATUS_AWAITING_LVL_1;
				// Lets only the first kept level set the status. If level 1 is dropped for a
				// no-approval group and levels 2 and 3 are kept, the status becomes AWAITING_LVL_2
				// and level 3 does not overwrite it.
				bool bIsApprovalStatus = false;

				DataSet dsRes = vnDSAssetsDat.ExecuteQuery(sSQL);
				using (DataTable dtResults = dsRes.Tables[0])
				{
					if (dtResults.Rows.Count > 0)
					{
						DataRow row = dtResults.Rows[0];

						if (!(IsNullValue(row[Constants.FLD_ASSETS_REQ_ACT_OWNER])))
						{
							// Each pair is REC_MGR_FLD_DELIM, the action field name,
							// REC_MGR_FLD_VAL_DELIM and the encoded value, so the string always
							// begins with a delimiter.
							sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_OWNER + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(row[Constants.FLD_ASSETS_REQ_ACT_OWNER].ToString())))));
						}

						if (!(IsNullValue(row[Constants.FLD_ASSETS_REQ_ACT_LVL_1_APPR])))
						{
							string sNoApprGrpReq = IfNull(row[Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_1]);
							if (ApprovalNotRequired(iRequestedForID, sNoApprGrpReq, vnDSUsers) == false)
							{
								// Approver text goes through ResolveMCMacros, using the project
								// and requested asset, before it is encoded.
								sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_LVL_1_APPR + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(ResolveMCMacros(row[Constants.FLD_ASSETS_REQ_ACT_LVL_1_APPR].ToString(), oProject, iRequestedAsset))))));
								if (!(bIsApprovalStatus))
								{
									iRequestActionStatus = Constants.ACTION_STATUS_AWAITING_LVL_1;
									bIsApprovalStatus = true;
								}
							}
						}
						if (!(IsNullValue(row[Constants.FLD_ASSETS_REQ_ACT_LVL_2_APPR])))
						{
							string sNoApprGrpReq = IfNull(row[Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_2]);
							if (ApprovalNotRequired(iRequestedForID, sNoApprGrpReq, vnDSUsers) == false)
							{
								sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_LVL_2_APPR + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(ResolveMCMacros(row[Constants.FLD_ASSETS_REQ_ACT_LVL_2_APPR].ToString(), oProject, iRequestedAsset))))));
								if (!(bIsApprovalStatus))
								{
									iRequestActionStatus = Constants.ACTION_STATUS_AWAITING_LVL_2;
									bIsApprovalStatus = true;
								}
							}
						}
						if (!(IsNullValue(row[Constants.FLD_ASSETS_REQ_ACT_LVL_3_APPR])))
						{
							string sNoApprGrpReq = IfNull(row[Constants.FLD_ASSETS_NO_APPR_GRPS_LVL_3]);
							if (ApprovalNotRequired(iRequestedForID, sNoApprGrpReq, vnDSUsers) == false)
							{
								sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_LVL_3_APPR + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(ResolveMCMacros(row[Constants.FLD_ASSETS_REQ_ACT_LVL_3_APPR].ToString(), oProject, iRequestedAsset))))));
								if (!(bIsApprovalStatus))
								{
									iRequestActionStatus = Constants.ACTION_STATUS_AWAITING_LVL_3;
									bIsApprovalStatus = true;
								}
							}
						}
						if (!(IsNullValue(row[Constants.FLD_ASSETS_REQ_PRIORITY])))
						{
							sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_PRIORITY + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(row[Constants.FLD_ASSETS_REQ_PRIORITY].ToString())))));
						}

						if (!(IsNullValue(row[Constants.FLD_ASSETS_NAME])))
						{
							// The name is prefixed with "Request New Asset: " and then encoded.
							sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_NAME + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode("Request New Asset: " + row[Constants.FLD_ASSETS_NAME])))));
						}

						// Both fields must be present. Int32.Parse throws on non-numeric text, and
						// the catch then makes the whole method return "".
						if (!(IsNullValue(row[Constants.FLD_ASSETS_APPROVAL_NEEDED_FOR]) || IsNullValue(row[Constants.FLD_ASSETS_ALLOCATION_RULE])))
						{
							iStatus = GetRequestActionStatus(iRequestType, Int32.Parse(row[Constants.FLD_ASSETS_APPROVAL_NEEDED_FOR].ToString()), Int32.Parse(row[Constants.FLD_ASSETS_ALLOCATION_RULE].ToString()), iRequestActionStatus);
						}
						// iStatus is still 0 when either field was null or no branch of
						// GetRequestActionStatus matched. For example, allocation rule 4 with no
						// approval applying gives 0, so the approval status is used instead.
						if (iStatus <= 0)
						{
							iStatus = iRequestActionStatus;
						}
						if (!(IsNullValue(row[Constants.FLD_ASSETS_MIN_APPROVERS_REQ])))
						{
							sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_MIN_VOTERS + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(row[Constants.FLD_ASSETS_MIN_APPROVERS_REQ].ToString())))));
						}
						// Progress is always appended when the row exists, even if no other field
						// was.
						sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQ_PROGRESS + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(iStatus.ToString())))));
					}
				}
				return sVals;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return "";
			}
		}

		/// <summary>
		/// Approval codes 1 and 3 apply to role requests, and 2 and 3 apply to request-type
		/// requests. When approval applies, the caller's approval status is returned. Otherwise,
		/// allocation rules 1, 2 and 3 map to storage retrieval, asset creation and fulfillment,
		/// and any other rule gives 0. Example: role, approval 2, rule 3 gives
		/// AWAITING_FULFILLMENT.
		/// </summary>
		private int GetRequestActionStatus(assetRequestType iRequestType, int iApprovalNeeded, int iAllocationRule, int iDefaultApprovalStatus)
		{
			try
			{
				int iStatus = 0;
				if (iRequestType == assetRequestType.role && (iApprovalNeeded == 1 || iApprovalNeeded == 3))
				{
					iStatus = iDefaultApprovalStatus;
				}
				else if(iRequestType == assetRequestType.request && (iApprovalNeeded == 2 || iApprovalNeeded == 3))
				{
					iStatus = iDefaultApprovalStatus;
				}
				else
				{
					switch(iAllocationRule)
					{
						case 1:
                            iStatus = Constants.ACTION_STATUS_AWAITING_STORAGE_RETRIEVAL;
							break;

						case 2:
							iStatus = Constants.ACTION_STATUS_AWAITING_ASSET_CREATION;
							break;

						case 3:
                            iStatus = Constants.ACTION_STATUS_AWAITING_FULFILLMENT;
							break;
					}
				}
                return iStatus; 
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return 0;
			}
		}

		/// <summary>
		/// Reads the submitter and owner of the asset record. The owner is written twice, as the
		/// requested owner and as the employee ID, and is returned through iRequestedFor.
		/// </summary>
		private string GetMappedAssetRequestActionVals(int iAssetID, VNDBUtils.VNDataStore vnDSAssetsDat, ref int iRequestedFor)
		{
			try
			{
				string sSQL = "SELECT [" + Constants.FLD_SUBMITTER + "], [" + Constants.FLD_OWNER + "] FROM [tblDts] WHERE [nID]=" + iAssetID;
				string sVals = "";

				DataSet dsRes = vnDSAssetsDat.ExecuteQuery(sSQL);
				// Reset only after the query succeeds. If the query throws, the caller's value is
				// left as it was, while a missing row or a null owner leaves 0.
				iRequestedFor = 0;

				using (DataTable dtResults = dsRes.Tables[0])
				{
					if (dtResults.Rows.Count > 0)
					{
						DataRow row = dtResults.Rows[0];
						if (!(IsNullValue(row[Constants.FLD_SUBMITTER])))
						{
							sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_SUBMITTER + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(row[Constants.FLD_SUBMITTER].ToString())))));
						}
						if (!(IsNullValue(row[Constants.FLD_OWNER])))
						{
									iRequestedFor = (MqCenUtilsNET.MqCenUtils.IfNullL(row[Constants.FLD_OWNER]));
									sVals = (sVals + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_REQUESTED_OWNER + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(iRequestedFor.ToString())) + (Constants.REC_MGR_FLD_DELIM + (Constants.FLD_ACTIONS_EMPLOYEE_ID + (Constants.REC_MGR_FLD_VAL_DELIM + MqUtilsNET.VNString.PropStringEncode(iRequestedFor.ToString())))))));
						}
					}
				}
				return sVals;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return "";
			}
		}

		/// <summary>
		/// Keeps at most one row per action and asset pair by inserting only when the select finds
		/// none. Returns true both after an insert and when the row already exists, and false only
		/// on an exception.
		/// </summary>
		private bool AddFulfillmentRec(int iActionID, int iAssetID, VNDBUtils.VNDataStore vnDSActionsDat)
		{
			try
			{
				//first see if there is a record for this action and the given assetid
				string sSQL = "SELECT * FROM [" + Constants.TBL_FULFILLMENT + "] WHERE [" + Constants.FLD_FULFILLMENT_ACTION_ID + "]=" + iActionID + " AND [" + Constants.FLD_FULFILLMENT_ASSET_ID + "]=" + iAssetID;
                DataSet dsRes = vnDSActionsDat.ExecuteQuery(sSQL);

				using (DataTable dtResults = dsRes.Tables[0])
				{
					if (dtResults.Rows.Count == 0)
					{
						sSQL = "INSERT INTO [" + Constants.TBL_FULFILLMENT + "] ([" + Constants.FLD_FULFILLMENT_ACTION_ID + "], [" + Constants.FLD_FULFILLMENT_ASSET_ID + "]) VALUES (" + iActionID + "," + iAssetID + ")";
                        // The insert is sent through ExecuteQuery like the select, and its result
                        // set is not read.
                        dsRes = vnDSActionsDat.ExecuteQuery(sSQL);
					}
				}
				return true;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return false;
			}
		}

		/// <summary>
		/// Counts all fulfillment rows for the action, one per distinct asset while inserts go
		/// through AddFulfillmentRec.
		/// </summary>
		private int GetNumFulfilled(int iActionID, VNDBUtils.VNDataStore vnDSActionsDat)
		{
			try
			{
                string sSQL = "SELECT * FROM [" + Constants.TBL_FULFILLMENT + "] WHERE [" + Constants.FLD_FULFILLMENT_ACTION_ID + "]=" + iActionID;
                DataSet dsRes = vnDSActionsDat.ExecuteQuery(sSQL); 

				using (DataTable dtResults = dsRes.Tables[0])
				{
					return dtResults.Rows.Count;
				}
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return 0;
			}
		}

		/// <summary>
		/// Treats both a null reference and DBNull from a DataRow as missing.
		/// </summary>
		private static bool IsNullValue(object rowVal)
		{
			try
			{
				bool bIsNull = false;
				if(rowVal == null)
				{
					bIsNull = true;
				}
				else if(rowVal is System.DBNull)
				{
					bIsNull = true;
				}
				return bIsNull;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return false;
			}
		}


		/// <summary>
		/// Returned as dynamic so the caller's IfNullL can convert it. On error it returns "", not
		/// null.
		/// </summary>
		private dynamic GetValueOfField(MqCenX20.CMqProject objProject, int iRecID, string sFieldName)
		{	
			try
			{
				MqCenInt.IMqERecordsMgr oRecMgr = (MqCenInt.IMqERecordsMgr)objProject.Record;
				return oRecMgr.GetValueOfField(iRecID, sFieldName);
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return "";
			}
		}



		/// <summary>
		/// Returns true only when the employee ID is positive, sGroups is non-empty and one of its
		/// semicolon-separated names equals an element of the employee's group array.
		/// </summary>
		private bool ApprovalNotRequired(int iEmployeeID, string sGroups, VNDBUtils.VNDataStore dsUsers)
		{
			try
			{
				bool bRetVal = false;
				if (iEmployeeID > 0 && sGroups != "")
				{

					var oGroupMgr = new MqCenX20.CMqGroupMgr();
					MqCenInt.IMqGroupMgr objGroupMgr = (MqCenInt.IMqGroupMgr)oGroupMgr;  
					objGroupMgr.Initialize(dsUsers.MQDataStore);

					//get employee groups...
					object oMissing = System.Reflection.Missing.Value;
					// Missing.Value fills the optional by-ref argument of GetGroups.
					object[] arrGroups = objGroupMgr.GetGroups(false, iEmployeeID, ref oMissing);
					var arrNoApprGrps = sGroups.Split(';');
					foreach(string sNoApprGrp in arrNoApprGrps)
					{
						// Contains<object> compares with object.Equals, so a match needs a string
						// element exactly equal to the name, including case.
						if(arrGroups.Contains<object>(sNoApprGrp))
						{
							bRetVal = true;
							break;
						}
					}
				}
				return bRetVal;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return false;
			}
		}

		/// <summary>
		/// Converts a row value to its string form, giving an empty string for null or DBNull.
		/// </summary>
		public static string IfNull(object rowVal)
		{
			string sRetVal = string.Empty;
			try
			{
				 if(!IsNullValue(rowVal))
				{
					sRetVal = rowVal.ToString();
				}
				return sRetVal;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return sRetVal;
			}
		}

		/// <summary>
		/// Returns the lowest FLD_ID among the [tblDts] rows linked through [tblRelAsset] to the
		/// base asset type that have Asset_Sub_Status 2 and tShowInSummary '-1'. Returns 0 when
		/// none match or on error.
		/// </summary>
		private int GetAssetFromStorage(int iBaseAssetType, VNDBUtils.VNDataStore dsAssetsDat)
		{
			int iRetVal = 0;
			try
			{

				string sSQL = "SELECT [A].[" + Constants.FLD_ID + "] FROM [tblDts] AS A LEFT JOIN [tblRelAsset] AS B ON A.nID=B.nRelID  WHERE [A].[Asset_Sub_Status]=" + 2 + " AND [B].[nID]=" + iBaseAssetType +  " AND [tShowInSummary]='-1' ORDER BY [A].[" + Constants.FLD_ID + "]";
				DataSet dsRes = dsAssetsDat.ExecuteQuery(sSQL);

				using (DataTable dtResults = dsRes.Tables[0])
				{
					if (dtResults.Rows.Count > 0)
					{
						DataRow row = dtResults.Rows[0];						
						if (!(IsNullValue(row[Constants.FLD_ID])))
						{
							iRetVal = Int32.Parse(row[Constants.FLD_ID].ToString());
						}
					}
				}
				return iRetVal;
			}
			catch(Exception oEx)
			{
				MqUtilsNET.MqEventLog.LogError(oEx);
				return 0;
			}
		
		}
	}
}
