// Stand-in for VNDBUtils.VNDataStore, the maker's helper that runs SQL on a Census data store,
// which can't be had here: only the members the parts call.
using System.Data;
using MqDBTools404;

namespace VNDBUtils
{
    public class VNDataStore
    {
        public VNDataStore(CMqDataStore objDataStore)
        {
            MQDataStore = objDataStore;
        }

        /// <summary>The Census data store this runs on.</summary>
        public CMqDataStore MQDataStore { get; private set; }

        /// <summary>
        /// Runs a statement on the store; its rows come back as the DataSet's first table. The values
        /// are bound to the parameters @p0, @p1... in order.
        /// </summary>
        public DataSet ExecuteQuery(string sSQL, params object[] arrValues)
        {
            DataSet dsResults = new DataSet();
            dsResults.Tables.Add(MQDataStore.Query(sSQL, arrValues));
            return dsResults;
        }
    }
}
