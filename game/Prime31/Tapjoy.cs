#if (UNITY_IPHONE && !UNITY_EDITOR) || UNITY_ANDROID
using UnityEngine;
using System.Runtime.InteropServices;


namespace Prime31
{
	public class Tapjoy
	{
    	#if UNITY_ANDROID
		private static AndroidJavaObject _plugin;
		
		static Tapjoy()
		{
			// no plugin for non-Android platforms
			if( Application.platform != RuntimePlatform.Android )
				return;
			
			using( var pluginClass = new AndroidJavaClass( "com.prime31.TapjoyPlugin" ) )
				_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" );
		}
		#endif
		
        [DllImport("__Internal")]
        private static extern void _tapjoyRequestPlacement( string placementName );
        
		/// <summary>
		/// Initializes Tapjoy. Make sure the applicationId is from your app! This plugin uses token based communication so make
		/// sure that you turn off "Logging and Privacy" in the Tapjoy dashboard before initializing.
		/// </summary>
		public static void init( string applicationId, bool showDefaultEarnedCurrencyAlert = false, string userId = null )
		{
		    #if UNITY_ANDROID
			if( Application.platform == RuntimePlatform.Android )
				_plugin.Call( "init", applicationId, userId );
			#endif
		}


		/// <summary>
		/// Sets the debug mode to log statistics and processes to console log
		/// </summary>
		public static void setDebugEnabled( bool shouldEnable )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "setDebugEnabled", shouldEnable );
		#endif
		}


		/// <summary>
		/// gets the current user currency balance. GetCurrencyBalanceSucceededEvent/GetCurrencyBalanceFailedEvent fired when the response is received.
		/// </summary>
		public static void getCurrencyBalance()
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "getCurrencyBalance" );
		#endif
		}


		/// <summary>
		/// spends the specified amount of currency. SpendCurrencySucceedEvent/SpendCurrencyFailedEvent fired when the response is received.
		/// </summary>
		public static void spendCurrency( int points )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "spendCurrency", points );
		#endif
		}

		/// <summary>
		/// awards the specified amount of currency. AwardCurrencySucceedEvent/AwardCurrencyFailedEvent fired when the response is received.
		/// </summary>
		public static void awardCurrency( int points )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "awardCurrency", points );
		#endif
		}
		
		/// <summary>
		/// sets an award multiplier (e.g. 2x, 4x, etc.) for the signed in user. Each supported currency must have a multiplier specified for it. Valid values: 1-4
		/// </summary>
		public static void setCurrencyMultiplier( int multiplier )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "setCurrencyMultiplier", multiplier );
		#endif
		}
		
		/// <summary>
		/// Fires off a Tapjoy action-complete request. NotifyTapjoyViewListener.onActionComplete() is triggered when a successful response
		/// is received from the Tapjoy servers.
		/// </summary>
		public static void actionComplete( string action )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "actionComplete", action );
		#endif
		}
		
		
		/// <summary>
		/// Track events that occurred inside your application that you would also like to surface in Tapjoy's Go Global efforts with analytics.
		/// </summary>
		public static void trackEvent( string eventName, string category, string param1 = null, string param2 = null )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "trackEvent", eventName, category, param1, param2 );
		#endif
		}
		
		
		/// <summary>
		/// Added as a parameter to the Tapjoy offer / app click. This is useful for analyzing which app cohort a particular offer or app click result came from,
		/// if you are a power user wanting to dive deeper.
		///
		/// You can use this list of definitions to help segment your users by cohort and pick which one to send to us on the SDK with this call:
		/// userCohortDefinitionList.put(0, "Source:Organic");
		/// userCohortDefinitionList.put(1, "UserType:Payer");
		/// userCohortDefinitionList.put(2, "Multiplayer:High");
		/// userCohortDefinitionList.put(3, "Country:en");
		/// userCohortDefinitionList.put(4, "CustomCohort");
		/// </summary>
		public static void setUserCohortVariable( int index, string value )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "setUserCohortVariable", index, value );
		#endif
		}

		/// <summary>
		/// Game/app developers can set the standard, recognized user level in Tapjoy to show up in data and analytics reporting. This lets Tapjoy know
		/// what level your users are at when they take an action, such as make a purchase or click on a Sponsored Offer.
		///
		/// Set the user level as an integer. The string value must either be a number, for example: 1, 50, or 100.
		/// </summary>
		public static void setUserLevel( int level )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "setUserLevel", level );
		#endif
		}


		/// <summary>
		/// Requests content for the specified placement.
		/// </summary>
		public static void requestPlacement( string placementName )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "requestPlacement", placementName );
		#endif
		}


        /// <summary>
        /// Returns whether content is available for the given placement. Should be called to verify a content request was successful before trying
        /// to display the content.
        /// </summary>
        public static bool isPlacementContentAvailable( string placementName )
        {
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			return _plugin.Call<bool>( "isPlacementContentAvailable", placementName );
		#endif
        return false;
        }

		/// <summary>
		/// Shows content for the specified placement.
		/// </summary>
		public static void showPlacementContent( string placementName )
		{
		#if UNITY_ANDROID
		if( Application.platform == RuntimePlatform.Android )
			_plugin.Call( "showPlacementContent", placementName );
		#endif
		}
	}
}
#endif
