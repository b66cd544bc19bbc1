namespace MqHRITActionExec
{
	/// <summary>
	/// The Census projects, tables, fields and values the asset manager works with.
	/// </summary>
	public static class Constants
	{
		#region "   Projects    "
		/// <summary>Assets, asset types and asset requests.</summary>
		public const int RESOURCE_PROJECT_ID = 2;
		/// <summary>Request actions and their fulfilment records.</summary>
		public const int ACTIONS_PROJECT_ID = 3;
		#endregion

		#region "   Record fields (both projects)    "
		/// <summary>
		/// Constants are copied into the assemblies that use them, so changing a value needs those
		/// rebuilt too. The names must match the columns of the projects' [tblDts].
		/// </summary>
		public const string FLD_ID = "nID";
		public const string FLD_OWNER = "Owner";
		public const string FLD_SUBMITTER = "Submitter";
		#endregion

		#region "   Resource project fields    "
		public const string FLD_ASSETS_NAME = "Asset_Name";
		/// <summary>
		/// Holds how many assets the request asks for. In the example data, request 1 asks for 2
		/// laptops.
		/// </summary>
		public const string FLD_ASSETS_NUM_REQUESTED = "Num_Requested";
		public const string FLD_ASSETS_REQ_ACT_OWNER = "Req_Act_Owner";
		public const string FLD_ASSETS_REQ_ACT_LVL_1_APPR = "Req_Act_Lvl_1_Appr";
		public const string FLD_ASSETS_REQ_ACT_LVL_2_APPR = "Req_Act_Lvl_2_Appr";
		public const string FLD_ASSETS_REQ_ACT_LVL_3_APPR = "Req_Act_Lvl_3_Appr";
		public const string FLD_ASSETS_NO_APPR_GRPS_LVL_1 = "No_Appr_Grps_Lvl_1";
		public const string FLD_ASSETS_NO_APPR_GRPS_LVL_2 = "No_Appr_Grps_Lvl_2";
		public const string FLD_ASSETS_NO_APPR_GRPS_LVL_3 = "No_Appr_Grps_Lvl_3";
		public const string FLD_ASSETS_REQ_PRIORITY = "Req_Priority";
		public const string FLD_ASSETS_APPROVAL_NEEDED_FOR = "Approval_Needed_For";
		public const string FLD_ASSETS_ALLOCATION_RULE = "Allocation_Rule";
		public const string FLD_ASSETS_MIN_APPROVERS_REQ = "Min_Approvers_Req";
		/// <summary>The details of a request that CopyTo puts on the fulfilling asset.</summary>
		public static readonly string[] FLDS_ASSETS_REQUEST_DETAILS = { "Department", "Location" };
		#endregion

		#region "   Actions project fields    "
		/// <summary>
		/// Holds the nID of the request record in the resource project. In the example data, action
		/// 1 points at request 1 and action 2 at request 2.
		/// </summary>
		public const string FLD_ACTIONS_ASSET_REQUEST_ID = "Asset_Request_ID";
		public const string FLD_ACTIONS_NAME = "Name";
		public const string FLD_ACTIONS_REQ_OWNER = "Action_Owner";
		public const string FLD_ACTIONS_REQ_LVL_1_APPR = "Lvl_1_Approvers";
		public const string FLD_ACTIONS_REQ_LVL_2_APPR = "Lvl_2_Approvers";
		public const string FLD_ACTIONS_REQ_LVL_3_APPR = "Lvl_3_Approvers";
		public const string FLD_ACTIONS_REQ_PRIORITY = "Priority";
		public const string FLD_ACTIONS_MIN_VOTERS = "Min_Voters";
		public const string FLD_ACTIONS_REQ_PROGRESS = "Request_Progress";
		public const string FLD_ACTIONS_REQUESTED_OWNER = "Requested_Owner";
		public const string FLD_ACTIONS_EMPLOYEE_ID = "Employee_ID";
		/// <summary>"n of m": how many of the requested assets are fulfilled.</summary>
		public const string FLD_ACTIONS_FULFILLED = "Fulfilled";
		#endregion

		#region "   Fulfilment table (actions project)    "
		/// <summary>
		/// Each row links an action's nID to an asset's nID in the resource project.
		/// </summary>
		public const string TBL_FULFILLMENT = "tblFulfillment";
		public const string FLD_FULFILLMENT_ACTION_ID = "nActionID";
		public const string FLD_FULFILLMENT_ASSET_ID = "nAssetID";
		#endregion

		#region "   Request progress (action statuses)    "
		/// <summary>
		/// These numbers are stored in Request_Progress, so renumbering them misreads existing
		/// actions. The example's actions start at 6, awaiting fulfilment.
		/// </summary>
		public const int ACTION_STATUS_AWAITING_LVL_1 = 1;
		public const int ACTION_STATUS_AWAITING_LVL_2 = 2;
		public const int ACTION_STATUS_AWAITING_LVL_3 = 3;
		public const int ACTION_STATUS_AWAITING_STORAGE_RETRIEVAL = 4;
		public const int ACTION_STATUS_AWAITING_ASSET_CREATION = 5;
		public const int ACTION_STATUS_AWAITING_FULFILLMENT = 6;
		public const int ACTION_STATUS_FULFILLED = 7;
		#endregion

		#region "   Records manager strings and assign types    "
		/// <summary>
		/// Record strings are written as name=value pairs joined by "&amp;", as in
		/// "Status=Closed&amp;Priority=3".
		/// </summary>
		public const string REC_MGR_FLD_DELIM = "&";
		public const string REC_MGR_FLD_VAL_DELIM = "=";
		/// <summary>The Census assign type that gives an asset to an employee.</summary>
		public const int ASSIGN_TYPE_EMPLOYEE = 1;
		#endregion
	}
}
