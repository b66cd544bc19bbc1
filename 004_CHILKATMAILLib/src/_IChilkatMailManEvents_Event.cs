#pragma warning disable 108

namespace CHILKATMAILLib {
	
	
	/// <summary>
	/// .NET face of the source interface _IChilkatMailManEvents: subscribing to an event goes
	/// through _IChilkatMailManEvents_EventProvider, which advises a sink on the connection point.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(_IChilkatMailManEvents), typeof(_IChilkatMailManEvents_EventProvider))]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface _IChilkatMailManEvents_Event {
		
		event _IChilkatMailManEvents_SendPercentDoneEventHandler SendPercentDone;
		
		event _IChilkatMailManEvents_ReadPercentDoneEventHandler ReadPercentDone;
	}
	
	
	/// <summary>
	/// Joins the provider's add_/remove_ methods to the interface's events, and holds the Finalize
	/// that Dispose calls.
	/// </summary>
	internal sealed partial class _IChilkatMailManEvents_EventProvider {
		
		event _IChilkatMailManEvents_SendPercentDoneEventHandler _IChilkatMailManEvents_Event.SendPercentDone {
			add { add_SendPercentDone(value); }
			remove { remove_SendPercentDone(value); }
		}
		
		event _IChilkatMailManEvents_ReadPercentDoneEventHandler _IChilkatMailManEvents_Event.ReadPercentDone {
			add { add_ReadPercentDone(value); }
			remove { remove_ReadPercentDone(value); }
		}
		
		/// <summary>
		/// Unadvises every sink still held and releases the connection point.
		/// </summary>
		public void Finalize() {
			System.Threading.Monitor.Enter(this);
			try {
				if (null != m_ConnectionPoint) {
					foreach (_IChilkatMailManEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					m_aEventSinkHelpers.Clear();
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			catch (System.Exception) {
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
