using System;
using System.Threading;
using System.Security.Permissions;

using System.Runtime.CompilerServices;


namespace WelvoLor
{
    //
    // WelvoLor_U is a wrapper which makes the API instance internally and,
	// when the service boot counter changes, deletes the internal instance
	// and recreates it automatically.
	//

	class WelvoLor_U : IWelvoLor_U
	{
		bool NotificationClient_is_set;
		Thread _ApiFixupThread;
		WelvoLor _innerApi;
		IWelvoLorNotifyClient _NotificationClient;
		string _BootCounterString = "0";
		bool _ApiFixupThreadRun = true;

        public WelvoLor_U( IWelvoLorNotifyClient notificationClient = null ) {
            this._NotificationClient = notificationClient;

			CreateInternalAPI();

			if( this._innerApi != null && this._NotificationClient != null) {
				this.StartApiFixupThread(); // do this last... in case of EXCEPTION!!!
			} else {
				DEBUG.DEBUG_OUT(10, MAIN.DbgHdr+"XXXConnect_U c'tor: SKIPPING Notification client" );
			}
        }

        ~WelvoLor_U() { 
			this.Shutdown(); 
			
		}
		
		public bool IsRunning
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return (this._innerApi != null && this._innerApi.IsRunning);
			}
		}
		
        //
        // APIVersion
        //
        public Version APIVersion
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.APIVersion;
				}
				return typeof(WelvoLor).Assembly.GetName().Version;
			}
		}

        //
        // get UFIVersion
        //
        public Version UFIVersion
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.UFIVersion;
				}
				return new Version("0.0.0.0");
			}
		}

        //
        // ServiceVersion
        //
        public Version ServiceVersion
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.ServiceVersion;
				}
				return new Version("0.0.0.0");
			}
		}

        //
        // IHS_Available
        //
		bool cache_last_IHS_Available = false;
		
        public bool IHS_Available
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// save
				cache_last_IHS_Available = value;
				
				if( _innerApi != null ) {
					_innerApi.IHS_Available = value;
				} else {
					throw new Exception("API Wrapper Set Failure");
				}
			}
		}

        //
        // IHS_UnisonReady
        //
        public bool IHS_UnisonReady
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            set {
				if( _innerApi != null ) {
					_innerApi.IHS_UnisonReady = value;
				} else {
					throw new Exception("API Wrapper Set Failure");
				}
			}
		}

        //
        // IHS_FeatureEnable
        //
        public bool IHS_FeatureEnable
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            set {
				if( _innerApi != null ) {
					_innerApi.IHS_FeatureEnable = value;
				} else {
					throw new Exception("API Wrapper Set Failure");
				}
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.IHS_FeatureEnable;
				} else {
					throw new Exception("API Wrapper Get Failure");
				}
			}
		}

        //
        // IHS_HotspotActivated
        //
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void IHS_HotspotActivated( bool state, bool force_scan, string ssid ) {
			if( _innerApi != null ) {
				_innerApi.IHS_HotspotActivated( state, force_scan, ssid );
			} else {
				throw new Exception("API Wrapper Failure");
			}
		}

        //
        // IHS_HotspotConnected
        //
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void IHS_HotspotConnected( string ssid ) {
			if( _innerApi != null ) {
				_innerApi.IHS_HotspotConnected( ssid );
			} else {
				throw new Exception("API Wrapper Failure");
			}
		}

        //
        // NumberWifiAdapters
        //
        public ulong NumberWifiAdapters
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.NumberWifiAdapters;
				}
				throw new Exception("API Wrapper Failure");
			}
		}

        //
        // IWSDKVersion
        //
        public Version IWSDKVersion
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.IWSDKVersion;
				}
				return new Version("0.0.0.0");
			}
		}

        //
        // PIEAPIStatus
        //
        public string PIEAPIStatus
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.PIEAPIStatus;
				}
				throw new Exception("API Wrapper Failure");
			}
		}

        //
        // PIEAPIVersion
        //
        public ulong PIEAPIVersion
        {
			[MethodImpl(MethodImplOptions.Synchronized)]
            get {
				if( _innerApi != null ) {
					return _innerApi.PIEAPIVersion;
				}
				throw new Exception("API Wrapper Failure");
			}
		}


		
		//
		// delay this until end of c'tor...
		//
		void StartApiFixupThread() {
			bool startOk = false;
			try {
				if( this._ApiFixupThread != null ) {
					// kill defunct thread...
					if( ! this._ApiFixupThread.IsAlive ) {
						DEBUG.DEBUG_OUT(101, "StartApiFixupThread - !m_NotificationThread.IsAlive - killing old thread\n" );
						this.KillApiFixupThread(); // do not force
					} else {
						DEBUG.DEBUG_OUT(101, "StartApiFixupThread - m_NotificationThread.IsAlive - leaving old thread\n" );
					}
				}
				
				this._ApiFixupThreadRun = true;
				if( this._ApiFixupThread == null ) {
					this._ApiFixupThread = new Thread(new ThreadStart(ApiFixupThreadFunc));
					this._ApiFixupThread.Start();
				}
				
				startOk = true;
			} catch ( Exception exc) {
				startOk = false;
				DEBUG.DEBUG_OUT(101, "StartApiFixupThread - EXCEPTION "+exc.Message+"\n" );
			}
			
			if( ! startOk ) {
				DEBUG.DEBUG_OUT(101, "StartApiFixupThread - FAILURE, killing old thread if present\n" );
				this.KillApiFixupThread(); // N.B.: force = false
			}
		}
		
		[SecurityPermission(SecurityAction.Demand, ControlThread=true)]
		void KillApiFixupThread(bool force = false)
		{
			this._ApiFixupThreadRun = false; // kill signal for fixup loop
			if( this._ApiFixupThread != null ) {
				
				if( ! this._ApiFixupThread.IsAlive ) {
					//
					// thread already dead... 
					//
					DEBUG.DEBUG_OUT(101, "KillApiFixupThread - !_ApiFixupThread.IsAlive, aborting...[FORCE _ApiFixupThread = null]\n" );
					this._ApiFixupThread = null;
					
				} else {
					//
					// thread alive.. kill it nicely...
					//
					DEBUG.DEBUG_OUT(101, String.Format( "KillApiFixupThread - calling m_NotificationThread.Interrupt [force = {0}][IsAlive = {1}]\n", force, this._ApiFixupThread.IsAlive) );
					this._ApiFixupThread.Interrupt(); // allow cleanup in thread... if it is sleeping at interrupt point...
					if( force ) {
						try {
							DEBUG.DEBUG_OUT(101, "KillApiFixupThread - m_NotificationThread.Join\n" );
							if( ! this._ApiFixupThread.Join(1000) ) {
								DEBUG.DEBUG_OUT(101, "KillApiFixupThread - m_NotificationThread.Abort\n" );
								this._ApiFixupThread.Abort();
							}
						} catch ( Exception exc) {
							DEBUG.DEBUG_OUT(101, "KillApiFixupThread - EXCEPTION "+exc.Message+"\n" );
						}
						this._ApiFixupThread = null;
						DEBUG.DEBUG_OUT(101, "KillApiFixupThread - EXIT\n" );

					} else {
						// wait a bit
						Thread.Sleep (500);
					}
				}
			}
		}
		
		void ApiFixupThreadFunc() {
			//
			// note: this is a thread function.. put stuff in try catch blocks
			//
			DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + ": ENTRY\n" );
			
			try {
			
				while( this._ApiFixupThreadRun ) {
				
					this.ResetInternalApiIfNeeded();
					
					if( this._ApiFixupThreadRun ) {
						
						try {
							Thread.Sleep( 5 * 1000 ); // Every 5 seconds
						} catch (Exception exc) {
							DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "ApiFixupThreadFunc: Sleep EXCEPTION - "+ exc.Message + "\n" );
						}
					}
				}
			} catch (Exception outer) {
				DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "ApiFixupThreadFunc: Outer EXCEPTION - "+ outer.Message + "\n" );
			}
			DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "ApiFixupThreadFunc: EXITING" + "\n");
		}
		
		
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Shutdown() 
        {
			//
			// stop the fixup thread, then close the internal API
			//
			this.KillApiFixupThread(true); // force = true
			this.CloseInternalApi();
		}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeFromNotifications() {
			//
			// null out notification code
			//
			if( this._innerApi != null ) {
				this._NotificationClient = null;
				this._innerApi.NotificationClient = null;
				this.NotificationClient_is_set = false;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		void ResetInternalApi() { 
			this.CloseInternalApi(); 
			this.CreateInternalAPI(); 
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		void ResetInternalApiIfNeeded()
		{
			if( _innerApi != null ) {
			
				if( this._BootCounterString != _innerApi.BootCounter.ToString() ) {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "ResetInternalApiIfNeeded: RESETTING API: " + this._BootCounterString + " != " + this._innerApi.BootCounter.ToString() );
					this.ResetInternalApi();
					
					if( this.cache_last_IHS_Available ) {
						DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "ResetInternalApiIfNeeded: SETTING IHS_Available from cache value" );
						this.IHS_Available = this.cache_last_IHS_Available;
					}
				} else {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "ResetInternalApiIfNeeded: DO NOTHING: " + this._BootCounterString + " == " + this._innerApi.BootCounter.ToString() );
				}
			} else {
				DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "ResetInternalApiIfNeeded: _innerApi is NULL" );
			}
		}
		
        
        [MethodImpl(MethodImplOptions.Synchronized)]
		void CreateInternalAPI() {
			if( this._innerApi == null ) {
				this._innerApi = new WelvoLor("", "", null);
				if( this._innerApi != null ) {
					this._BootCounterString = this._innerApi.BootCounter.ToString();
					if( this._NotificationClient != null ) {
						this._innerApi.NotificationClient = this._NotificationClient;
						this.NotificationClient_is_set = true;
						DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CreateInternalAPI: created _innerApi with Notification client" );
					} else {
						DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CreateInternalAPI: created _innerApi with NO Notification client" );
					}
				} else {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CreateInternalAPI: FAILED to create _innerApi" );
				}
			}
        }
        
		[MethodImpl(MethodImplOptions.Synchronized)]
		void CloseInternalApiNotifications() {
			try {
				if( this.NotificationClient_is_set ) {
					if( this._innerApi != null ) {
						DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApiNotifications: unsubscribing..." );
						this._innerApi.NotificationClient = null;
						this._innerApi.Bye(1); // WelvoLor.Bye
					} else {
						DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApiNotifications: [_innerApi=null] do nothing" );
					}	
					
					// force old API to be forgotten
					this.NotificationClient_is_set = false;

				} else {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApiNotifications: [NotificationClient_is_set=false] do nothing" );
				}
				
			} catch (Exception ex) {
				DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApiNotifications: EXCEPTION - " + ex.Message  );
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		void CloseInternalApi() {
			//
			// try catch is to catch any exceptions thrown while closing the internal API.
			//
			try {
				if( this._innerApi != null) {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApi: calling CloseInternalApiNotifications" );
					this.CloseInternalApiNotifications();
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApi: SET _innerApi = null" );
					this._innerApi = null;
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();		// request...wait... on the collector thread
				} else {
					DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApi: [_innerApi=null] do nothing" );
				}
			} catch (Exception ex) {
				DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CloseInternalApi: EXCEPTION - " + ex.Message  );
			}
		}
	}

	
}
