#if (UNITY_IPHONE && !UNITY_EDITOR) || UNITY_ANDROID
using System;
using UnityEngine;
using Prime31;


namespace Prime31
{
	public class TapjoyManager : AbstractManager
	{
		// Fired when init is completed. true = success, false = some error was encountered
		public static event Action<bool> tapjoyInitCompletedEvent;

		// Fired when content is successfully requested
		public static event Action<string> requestDidSucceedEvent;
        
        // Fired when the content request has failed
        public static event Action<string> requestDidFailEvent;

        // Fired when ad content is available to be displayed
        public static event Action<string> contentIsReadyEvent;

         // Fired when ad content shows on the device
         public static event Action<string> contentDidAppearEvent;

        // Fired when ad content hides on the device
        public static event Action<string> contentDidDisappearEvent;

        // Fired when the currency request succeeds
        public static event Action<string, int> currencyRequestSucceededEvent;

		// Fired when the currency request fails
		public static event Action<string> currencyRequestFailedEvent;

		// Fired when currency spend succeeds
		public static event Action spendCurrencySucceededEvent;

		// Fired when currency spend fails
		public static event Action<string> spendCurrencyFailedEvent;

		// Fired when currency award succeeds
		public static event Action awardCurrencySucceededEvent;

		// Fired when currency award fails
		public static event Action<string> awardCurrencyFailedEvent;

		// Fired when the user has earned currency
		public static event Action<int> currencyEarnedEvent;


		static TapjoyManager()
		{
			initialize( typeof( TapjoyManager ) );
		}

		// These methods are all @private. They are only called by the Java SDK.
		public void tapjoyInitCompleted( string successOrFail )
		{
			tapjoyInitCompletedEvent.fire( successOrFail == "1" );
		}

		// These methods are all @private. They are only called by the Java SDK.
		public void requestDidSucceed( string placement )
		{
		if( requestDidSucceedEvent != null )
            requestDidSucceedEvent( placement );
		}
        
		// These methods are all @private. They are only called by the Java SDK.
		public void requestDidFail( string placement )
        {
        if( requestDidFailEvent != null )
            requestDidFailEvent( placement );
        }

		// These methods are all @private. They are only called by the Java SDK.
		public void contentIsReady( string placement )
        {
        if( contentIsReadyEvent != null )
            contentIsReadyEvent( placement );
        }

		// These methods are all @private. They are only called by the Java SDK.
		public void contentDidAppear( string placement )
        {
        if( contentDidAppearEvent != null )
            contentDidAppearEvent( placement );
        }

		// These methods are all @private. They are only called by the Java SDK.
		public void contentDidDisappear( string placement )
        {
        if( contentDidDisappearEvent != null )
            contentDidDisappearEvent( placement );
        }
        
        
        
        // These methods are all @private. They are only called by the Java SDK.
        public void currencyRequestSucceeded( string json )
        {
			if( currencyRequestSucceededEvent != null )
			{
				var dict = json.dictionaryFromJson();
                currencyRequestSucceededEvent( dict["currencyName"].ToString(), int.Parse( dict["amount"].ToString() ) );
			}

        }

		// These methods are all @private. They are only called by the Java SDK.
		public void currencyRequestFailed( string error )
		{
			if( currencyRequestFailedEvent != null )
				currencyRequestFailedEvent( error );

		}

		// These methods are all @private. They are only called by the Java SDK.
		public void spendCurrencySucceeded( string empty )
		{
			if( spendCurrencySucceededEvent != null )
				spendCurrencySucceededEvent();

		}

		// These methods are all @private. They are only called by the Java SDK.
		public void spendCurrencyFailed( string error )
		{
			if( spendCurrencyFailedEvent != null )
				spendCurrencyFailedEvent( error );
		}

		// These methods are all @private. They are only called by the Java SDK.
		public void awardCurrencySucceeded( string empty )
		{
			if( awardCurrencySucceededEvent != null )
				awardCurrencySucceededEvent();
		}

		// These methods are all @private. They are only called by the Java SDK.
		public void awardCurrencyFailed( string error )
		{
			if( awardCurrencyFailedEvent != null )
				awardCurrencyFailedEvent( error );
		}

		// These methods are all @private. They are only called by the Java SDK.
		public void currencyEarned( string currency )
		{
			if( currencyEarnedEvent != null )
				currencyEarnedEvent( int.Parse( currency ) );

		}
	}
}
#endif
