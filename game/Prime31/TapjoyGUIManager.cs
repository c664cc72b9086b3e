#if (UNITY_IPHONE && !UNITY_EDITOR) || UNITY_ANDROID
using UnityEngine;
using Prime31;


namespace Prime31
{
	public class TapjoyGUIManager : MonoBehaviourGUI
	{
		void OnGUI()
		{
			beginColumn();
			if( GUILayout.Button( "Init" ) )
			{
	              Tapjoy.init( "YOUR_TAPJOY_SDK_KEY", true );
			}
			
			if( GUILayout.Button( "Request Placement 1" ) )
				{
				Tapjoy.requestPlacement("GEMSHOP" );
				}
            if( GUILayout.Button( "Request Placement 2" ) )
				{
				Tapjoy.requestPlacement("GEMSHOP" );
				}
            
            if( GUILayout.Button( "Is Placement 1 Loaded?" ) )
            {
                Debug.Log( "is placement 1 ready: " + Tapjoy.isPlacementContentAvailable( "GEMSHOP" ) );
            }
            if( GUILayout.Button( "Is Placement 2 Loaded?" ) )
            {
                Debug.Log( "is placement 1 ready: " + Tapjoy.isPlacementContentAvailable( "GEMSHOP" ) );
            }
            
            if( GUILayout.Button( "Show Placement 1" ) )
            {
	              Tapjoy.showPlacementContent( "GEMSHOP" );
			}
            if( GUILayout.Button( "Show Placement 2" ) )
            {
	              Tapjoy.showPlacementContent( "GEMSHOP" );
			}
			
			endColumn( true );
			if( GUILayout.Button( "Get Currency Balance" ) )
			{
				Tapjoy.getCurrencyBalance();
			}
			
			if( GUILayout.Button( "Spend 2 Currency" ) )
			{
				Tapjoy.spendCurrency( 2 );
			}
			
			if( GUILayout.Button( "Award 5 Currency" ) )
			{
				Tapjoy.awardCurrency( 5 );
			}
			
			if( GUILayout.Button( "Action Complete" ) )
			{
				Tapjoy.actionComplete( "some_action" );
			}
			
			if( GUILayout.Button( "Track Event" ) )
			{
				Tapjoy.trackEvent( "my-event", "gameplay" );
			}
			
			if( GUILayout.Button( "Enable Debug Logs" ) )
			{
				Tapjoy.setDebugEnabled( true );
			}

			
			endColumn();
		}
	}
}
#endif
