/*
 * Broadcasts database update notifications to every registered DBUpdateConnector through one
 * static observer list. Controls call connect when ready and disconnect when gone. notifyObservers
 * first moves the call onto TempControl's thread when needed, then calls each observer in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
	/// <summary>
	/// Summary description for NotifyCtrl.
	/// </summary>
	public class NotifyCtrl : DBUpdateConnector
	{
		private static List<DBUpdateConnector> observers = new List<DBUpdateConnector>();

		/// <summary>
		/// When set, notifications raised on another thread are marshalled onto this control's
		/// thread. When null, they run on the caller's thread.
		/// </summary>
		private static Control _tempControl = null;

		public static Control TempControl
		{
			set
			{
				_tempControl = value;
			}
			get
			{
				return _tempControl;
			}
		}

		public NotifyCtrl()
		{
		}
		
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
		}

		public static void connect(DBUpdateConnector obs)
		{
			// IndexOf uses Equals, so registering the same observer twice keeps a single entry.
			int i = observers.IndexOf(obs);
			if (i >= 0)
				return; //이미 등록된 경우이므로
			
			observers.Add(obs);
		}

		//== DBUpdateConnector 에서 특정인 경우 받지 않도록 하려면 disconnect에서 제거해주면 된다
		//== 예를 들어 윈도우가 인식되지 않은 경우 이다.
		public static void disconnect(DBUpdateConnector obs)
		{
			int i = observers.IndexOf(obs);
			if (i >= 0)
			{
				observers.Remove(obs);
			}
		}
		
		private delegate void NotifyObserversDelegate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel);

		public static void notifyObservers(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			if(_tempControl != null && _tempControl.InvokeRequired == true)
			{
				NotifyObserversDelegate d = new NotifyObserversDelegate(notifyObservers);

				// Invoke blocks until the re-entered call finishes on the control's thread, where
				// InvokeRequired is false and the loop below runs.
				_tempControl.Invoke(d, new object [] {lHint, nDBID, nCMD, bDirectDrawLabel});

				return;
			}

			// Walking backwards lets an observer disconnect itself inside notifyUpdate without
			// skipping the others. An exception from one observer is swallowed so that the rest
			// are still called.
			for (int i=observers.Count-1; i>=0; i--)
			{
				if(observers[i] != null)
				{
					try
					{
						observers[i].notifyUpdate(lHint, nDBID, nCMD, bDirectDrawLabel);
					}	catch(Exception) { }
				}
			}
		}
	}

	public interface DBUpdateConnector	// observer (DBUpdate를 받는 window들)에서 사용하기 위함.
	{
        void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel);

	}
}
