/*
 * Attaches event sinks to a COM control's event interface through its connection-point container.
 * The constructor stores the container, and Init then finds the connection point and starts an
 * empty sink list. Dispose or the finalizer unadvises every listed sink by its cookie and releases
 * the connection point.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace ctlMTNorlaraAPI
{
	internal sealed partial class __MTNorlaraAPI_EventProvider : __MTNorlaraAPI_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pCP = null;
			// The event interface is identified by this GUID, built from its 16 raw bytes.
			Guid IID___MTNorlaraAPI_Event = new Guid(new byte[] { 0x6E, 0xC2, 0xC2, 0xC5, 0x3F, 0x7D, 0xC2, 0x47, 0x8E, 0x18, 0x55, 0xDE, 0xF9, 0x68, 0x57, 0x4D });
			m_ConnectionPointContainer.FindConnectionPoint(ref IID___MTNorlaraAPI_Event, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region 생성자
		public __MTNorlaraAPI_EventProvider(Object RCWofControl)
		{
			// The cast throws InvalidCastException if the object is not a connection-point
			// container.
			m_ConnectionPointContainer = (IConnectionPointContainer)RCWofControl;
		}
		#endregion

		#region 소멸자

		~__MTNorlaraAPI_EventProvider()
		{
			Cleanup();
		}

		// Unadvises every sink still connected and releases the connection point.
		private void Cleanup()
		{
			// A null connection point means Init never ran or cleanup already happened, so
			// repeated calls do nothing.
			if (m_ConnectionPoint == null) return;
			foreach (__MTNorlaraAPI_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
		}

		public void Dispose()
		{
			Cleanup();
			// Cleanup has already run, so the finalizer is skipped.
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
