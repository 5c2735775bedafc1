/*
 * Tracks device connectivity: Start registers a receiver for CONNECTIVITY_CHANGE broadcasts, and
 * on each broadcast the receiver recomputes Connected and raises OnConnectivityChanged with the
 * new value. Connected stays false until the first broadcast arrives. Abort unregisters the
 * receiver; Dispose also drops every subscriber.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;

namespace Syteto.PocketAgency.Android.Utils
{
	public class NetworkMonitor : IDisposable
	{
		public const string CONNECTIVITY_CHANGE = "android.net.conn.CONNECTIVITY_CHANGE";

		Context _context;
		BroadcastReceiver _receiver;

		public bool Connected { get; private set; }

		public event EventHandler<bool> OnConnectivityChanged;

		public NetworkMonitor(Context context)
		{
			_context = context;
		}

		public void Start()
		{
			_receiver = new NetworkReceiver(this);
			_context.RegisterReceiver(_receiver, new IntentFilter(CONNECTIVITY_CHANGE));
		}

		public void Abort()
		{
			// Guarded so Abort can run before Start or twice without unregistering an unknown
			// receiver.
			if (_receiver != null)
				_context.UnregisterReceiver(_receiver);
			_receiver = null;
		}

		public void Dispose()
		{
			OnConnectivityChanged = null;
			Abort();
		}

		public void Update(ConnectivityManager connectivity)
		{
			Connected = IsConnectedToInternet(connectivity);
		}

		/// <summary>
		/// True as soon as any reported network is in the Connected state; a null manager or null
		/// network list counts as disconnected.
		/// </summary>
		private bool IsConnectedToInternet(ConnectivityManager connectivity)
		{
			if (connectivity == null)
				return false;

			var info = connectivity.GetAllNetworkInfo();
			if (info == null)
				return false;

			for (var i = 0; i < info.Length; i++)
				if (info[i].GetState() == NetworkInfo.State.Connected) return true;

			return false;
		}

		private class NetworkReceiver : BroadcastReceiver
		{
			NetworkMonitor _monitor;

			public NetworkReceiver(NetworkMonitor monitor)
			{
				_monitor = monitor;
			}

			public override void OnReceive(Context context, Intent intent)
			{
				var connectivity = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
				_monitor.Update(connectivity);

				if (_monitor.OnConnectivityChanged != null)
					_monitor.OnConnectivityChanged(_monitor, _monitor.Connected);
			}
		}
	}
}
