/*
 * Receives the five change callbacks of the COM event interface and forwards each to its matching
 * delegate field. When a delegate is null the callback is dropped silently, so an unsubscribed
 * event has no effect.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDomObjectChangeEvent_SinkHelper : _IDomObjectChangeEvent
    {
        public _IDomObjectChangeEvent_OnRemoveItemEventHandler m_OnRemoveItemDelegate = null;
        public _IDomObjectChangeEvent_OnAddItemEventHandler m_OnAddItemDelegate = null;
        public _IDomObjectChangeEvent_OnDeleteItemEventHandler m_OnDeleteItemDelegate = null;
        public _IDomObjectChangeEvent_OnInsertItemEventHandler m_OnInsertItemDelegate = null;
        public _IDomObjectChangeEvent_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate = null;
        /// <summary>
        /// The cookie starts at 0 and nothing in this class changes it.
        /// </summary>
        public int m_dwCookie = 0;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _IDomObjectChangeEvent_SinkHelper()
        {
        }
        /// <summary>
        /// The delegate is read once, checked for null and then invoked with the COM arguments
        /// unchanged; the other four callbacks follow the same pattern.
        /// </summary>
        public void OnRemoveItem(IDomBaseCollection a, IDomBaseObject b)
        {
            if (m_OnRemoveItemDelegate != null) m_OnRemoveItemDelegate(a, b);
        }
        public void OnAddItem(IDomBaseCollection a, IDomBaseObject b)
        {
            if (m_OnAddItemDelegate != null) m_OnAddItemDelegate(a, b);
        }
        public void OnDeleteItem(IDomBasePrimaryCollection a, IDomBaseObject b)
        {
            if (m_OnDeleteItemDelegate != null) m_OnDeleteItemDelegate(a, b);
        }
        public void OnInsertItem(IDomBasePrimaryCollection a, IDomBaseObject b)
        {
            if (m_OnInsertItemDelegate != null) m_OnInsertItemDelegate(a, b);
        }
        public void OnPropertyChanged(IDomBase a, string b, object c, object d)
        {
            if (m_OnPropertyChangedDelegate != null) m_OnPropertyChangedDelegate(a, b, c, d);
        }
    }
}
