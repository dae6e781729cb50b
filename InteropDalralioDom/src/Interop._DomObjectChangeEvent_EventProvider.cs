/*
 * Connects a COM object's connection-point events to .NET delegates for five change events. The
 * constructor only stores the object as a connection point container. The first add_ call runs
 * Init, which looks up one connection point and starts a list of sink helpers shared by all five
 * events. Each add_ call advises a new helper that holds one delegate and its cookie, and each
 * remove_ call unadvises the first matching helper. When the last helper goes, the connection
 * point is released and both fields are cleared, so a later add_ starts over with Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace InteropDalralioDom
{
	internal sealed partial class _IDomObjectChangeEvent_EventProvider: _IDomObjectChangeEvent_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor; Init queries it again each time the connection point has
		/// been released.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per subscription across all five events; it is null before the
		/// first add_ and after the last removal, and remove_ methods then return at once.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not initialized; add_ methods test this field, not the list, to decide
		/// whether to call Init.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			UCOMIConnectionPoint tmp;
			// The GUID built from this byte table is the interface ID passed to
			// FindConnectionPoint to pick the outgoing interface.
			Guid g = new Guid(new byte[] {0xab,0x1d,0xa4,0x84,0x95,0x2e,0x1a,0x46,0x9e,0xa4,0xb1,0x83,0xf5,0x84,0x97,0x22});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = (UCOMIConnectionPoint) tmp;
			// Init runs only while m_ConnectionPoint is null, so the list always starts empty
			// alongside a freshly found connection point.
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnRemoveItem (_IDomObjectChangeEvent_OnRemoveItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// Every call makes its own helper and Advise, so adding the same delegate twice
				// gives two helpers with two cookies, and each needs its own remove_ call.
				_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = new _IDomObjectChangeEvent_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(oEventSinkHelper, out dwCookie);
				// The cookie is kept on the helper because Unadvise needs it to end exactly this
				// subscription.
				oEventSinkHelper.m_dwCookie = dwCookie;
				// Only this event's delegate field is set and the other four stay null, which lets
				// the null checks in other remove_ methods skip this helper.
				oEventSinkHelper.m_OnRemoveItemDelegate = Delegate;
				m_aEventSinkHelpers.Add(oEventSinkHelper);
			}
		}

		public void remove_OnRemoveItem (_IDomObjectChangeEvent_OnRemoveItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// Count is read once before the loop; removing inside the loop works only because
				// break follows the removal at once.
				int oEventSinkHelpersCount = m_aEventSinkHelpers.Count;

				for (int i = 0; i < oEventSinkHelpersCount; i ++)
				{
					_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = (_IDomObjectChangeEvent_SinkHelper) m_aEventSinkHelpers[i];

					// Delegate Equals compares target and method, so a new delegate built from the
					// same method and target matches a stored one.
					if ((oEventSinkHelper.m_OnRemoveItemDelegate != null) && (oEventSinkHelper.m_OnRemoveItemDelegate.Equals(Delegate)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(oEventSinkHelper.m_dwCookie);

						// A count of 1 means the helper just removed was the only one across all
						// five events; with two OnAddItem helpers and one OnDeleteItem helper, all
						// three must be removed before release.
						if (oEventSinkHelpersCount == 1)
						{
							// Both fields are nulled after release, so later remove_ calls return
							// early and the next add_ calls Init again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only the first match is removed per call.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnRemoveItem, with the delegate stored in the OnAddItem field.
		/// </summary>
		public void add_OnAddItem (_IDomObjectChangeEvent_OnAddItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = new _IDomObjectChangeEvent_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(oEventSinkHelper, out dwCookie);
				oEventSinkHelper.m_dwCookie = dwCookie;
				oEventSinkHelper.m_OnAddItemDelegate = Delegate;
				m_aEventSinkHelpers.Add(oEventSinkHelper);
			}
		}

		/// <summary>
		/// Same matching and release rules as remove_OnRemoveItem, checked against the OnAddItem
		/// field.
		/// </summary>
		public void remove_OnAddItem (_IDomObjectChangeEvent_OnAddItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int oEventSinkHelpersCount = m_aEventSinkHelpers.Count;

				for (int i = 0; i < oEventSinkHelpersCount; i ++)
				{
					_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = (_IDomObjectChangeEvent_SinkHelper) m_aEventSinkHelpers[i];

					if ((oEventSinkHelper.m_OnAddItemDelegate != null) && (oEventSinkHelper.m_OnAddItemDelegate.Equals(Delegate)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(oEventSinkHelper.m_dwCookie);

						if (oEventSinkHelpersCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnRemoveItem, with the delegate stored in the OnDeleteItem field.
		/// </summary>
		public void add_OnDeleteItem (_IDomObjectChangeEvent_OnDeleteItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = new _IDomObjectChangeEvent_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(oEventSinkHelper, out dwCookie);
				oEventSinkHelper.m_dwCookie = dwCookie;
				oEventSinkHelper.m_OnDeleteItemDelegate = Delegate;
				m_aEventSinkHelpers.Add(oEventSinkHelper);
			}
		}

		public void remove_OnDeleteItem (_IDomObjectChangeEvent_OnDeleteItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int oEventSinkHelpersCount = m_aEventSinkHelpers.Count;

				for (int i = 0; i < oEventSinkHelpersCount; i ++)
				{
					_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = (_IDomObjectChangeEvent_SinkHelper) m_aEventSinkHelpers[i];

					if ((oEventSinkHelper.m_OnDeleteItemDelegate != null) && (oEventSinkHelper.m_OnDeleteItemDelegate.Equals(Delegate)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(oEventSinkHelper.m_dwCookie);

						if (oEventSinkHelpersCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnRemoveItem, with the delegate stored in the OnInsertItem field.
		/// </summary>
		public void add_OnInsertItem (_IDomObjectChangeEvent_OnInsertItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = new _IDomObjectChangeEvent_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(oEventSinkHelper, out dwCookie);
				oEventSinkHelper.m_dwCookie = dwCookie;
				oEventSinkHelper.m_OnInsertItemDelegate = Delegate;
				m_aEventSinkHelpers.Add(oEventSinkHelper);
			}
		}

		public void remove_OnInsertItem (_IDomObjectChangeEvent_OnInsertItemEventHandler Delegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int oEventSinkHelpersCount = m_aEventSinkHelpers.Count;

				for (int i = 0; i < oEventSinkHelpersCount; i ++)
				{
					_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = (_IDomObjectChangeEvent_SinkHelper) m_aEventSinkHelpers[i];

					if ((oEventSinkHelper.m_OnInsertItemDelegate != null) && (oEventSinkHelper.m_OnInsertItemDelegate.Equals(Delegate)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(oEventSinkHelper.m_dwCookie);

						if (oEventSinkHelpersCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnRemoveItem, with the delegate stored in the OnPropertyChanged field.
		/// </summary>
		public void add_OnPropertyChanged (_IDomObjectChangeEvent_OnPropertyChangedEventHandler Delegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = new _IDomObjectChangeEvent_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(oEventSinkHelper, out dwCookie);
				oEventSinkHelper.m_dwCookie = dwCookie;
				oEventSinkHelper.m_OnPropertyChangedDelegate = Delegate;
				m_aEventSinkHelpers.Add(oEventSinkHelper);
			}
		}

		/// <summary>
		/// Removing the last property-change helper releases the connection point only if no helper
		/// for another event remains.
		/// </summary>
		public void remove_OnPropertyChanged (_IDomObjectChangeEvent_OnPropertyChangedEventHandler Delegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int oEventSinkHelpersCount = m_aEventSinkHelpers.Count;

				for (int i = 0; i < oEventSinkHelpersCount; i ++)
				{
					_IDomObjectChangeEvent_SinkHelper oEventSinkHelper = (_IDomObjectChangeEvent_SinkHelper) m_aEventSinkHelpers[i];

					if ((oEventSinkHelper.m_OnPropertyChangedDelegate != null) && (oEventSinkHelper.m_OnPropertyChangedDelegate.Equals(Delegate)))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(oEventSinkHelper.m_dwCookie);

						if (oEventSinkHelpersCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object does not implement the container
		/// interface; no connection point is looked up until the first add_.
		/// </summary>
		public _IDomObjectChangeEvent_EventProvider(Object objectdIDomObjectChangeEvent)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) objectdIDomObjectChangeEvent;
		}

		/// <summary>
		/// Only suppresses finalization; helpers are unadvised and the connection point released
		/// only through remove_ calls.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
}
