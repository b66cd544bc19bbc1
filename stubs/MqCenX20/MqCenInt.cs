// Stand-in for the Census application's interfaces (namespace MqCenInt), which can't be had here:
// only the members the parts call.
using MqDBTools404;

namespace MqCenInt
{
    /// <summary>
    /// A project's records manager.
    /// </summary>
    public interface IMqERecordsMgr
    {
        /// <summary>The value of a field of a record; null when there is no such record.</summary>
        object GetValueOfField(int lRecordID, string strFieldName);
    }

    /// <summary>
    /// The groups users belong to, read from the data store that holds the users.
    /// </summary>
    public interface IMqGroupMgr
    {
        void Initialize(CMqDataStore objUsersDataStore);

        /// <summary>The groups of a user: their ids when bIDs, else their names.</summary>
        object[] GetGroups(bool bIDs, int lUserID, ref object vReserved);
    }
}
