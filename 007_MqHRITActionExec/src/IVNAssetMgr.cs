namespace MqHRITActionExec
{
	/// <summary>
	/// The asset manager the Census application calls when an asset is picked for a request action.
	/// </summary>
	public interface IVNAssetMgr
	{
		/// <summary>
		/// Fulfils one asset of the asset request behind a request action; sMsg tells why not.
		/// </summary>
		bool Fulfill(int iAssetID, int iRequestActionID, MqCenX20.IMqCenApp objCenApp, ref string sMsg);
	}

	/// <summary>
	/// How an asset was asked for: through the employee's role, or by a direct request.
	/// </summary>
	public enum assetRequestType
	{
		role = 1,
		request = 2
	}
}
