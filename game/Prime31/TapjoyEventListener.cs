#if (UNITY_IPHONE && !UNITY_EDITOR) || UNITY_ANDROID
using UnityEngine;
using Prime31;


namespace Prime31
{
	public class TapjoyEventListener : MonoBehaviour
	{
	public GameObject SendOb;
        void OnEnable()
        {
            // Listen to all events for illustration purposes
            TapjoyManager.tapjoyInitCompletedEvent += tapjoyInitCompletedEvent;
            TapjoyManager.currencyRequestFailedEvent += currencyRequestFailedEvent;
            TapjoyManager.currencyRequestSucceededEvent += currencyRequestSucceededEvent;
            TapjoyManager.spendCurrencyFailedEvent += spendCurrencyFailedEvent;
            TapjoyManager.spendCurrencySucceededEvent += spendCurrencySucceededEvent;
            TapjoyManager.awardCurrencyFailedEvent += awardCurrencyFailedEvent;
            TapjoyManager.awardCurrencySucceededEvent += awardCurrencySucceededEvent;
            TapjoyManager.currencyEarnedEvent += currencyEarnedEvent;
            TapjoyManager.requestDidSucceedEvent += requestDidSucceedEvent;
			TapjoyManager.requestDidFailEvent += requestDidFailEvent;
			TapjoyManager.contentIsReadyEvent += contentIsReadyEvent;
			TapjoyManager.contentDidAppearEvent += contentDidAppearEvent;
			TapjoyManager.contentDidDisappearEvent += contentDidDisappearEvent;
        }
        
        
        void OnDisable()
        {
            // Remove all the event handlers
            TapjoyManager.tapjoyInitCompletedEvent -= tapjoyInitCompletedEvent;
            TapjoyManager.currencyRequestFailedEvent -= currencyRequestFailedEvent;
            TapjoyManager.currencyRequestSucceededEvent -= currencyRequestSucceededEvent;
            TapjoyManager.spendCurrencyFailedEvent -= spendCurrencyFailedEvent;
            TapjoyManager.spendCurrencySucceededEvent -= spendCurrencySucceededEvent;
            TapjoyManager.awardCurrencyFailedEvent -= awardCurrencyFailedEvent;
            TapjoyManager.awardCurrencySucceededEvent -= awardCurrencySucceededEvent;
            TapjoyManager.currencyEarnedEvent -= currencyEarnedEvent;
            TapjoyManager.requestDidSucceedEvent -= requestDidSucceedEvent;
			TapjoyManager.requestDidFailEvent -= requestDidFailEvent;
			TapjoyManager.contentIsReadyEvent -= contentIsReadyEvent;
			TapjoyManager.contentDidAppearEvent -= contentDidAppearEvent;
			TapjoyManager.contentDidDisappearEvent -= contentDidDisappearEvent;

        }
        
		
        void tapjoyInitCompletedEvent( bool didSucceed )
        {
            Debug.Log( "tapjoyInitCompletedEvent: " + didSucceed );

        }
        
        
        void currencyRequestFailedEvent( string error )
        {
            Debug.Log( "currencyRequestFailedEvent: " + error );

        }
        
        
        void currencyRequestSucceededEvent( string currencyName, int amount )
        {
            Debug.Log( "currencyRequestSucceededEvent. currencyName: " + currencyName + ", amount: " + amount );
		SendOb.SendMessage("GetGold",amount);
        }
        
        
        void spendCurrencyFailedEvent( string error )
        {
            Debug.Log( "spendCurrencyFailedEvent: " + error );

        }
        
        
        void spendCurrencySucceededEvent()
        {
            Debug.Log( "spendCurrencySucceededEvent" );
        }
        
        
        void awardCurrencyFailedEvent( string error )
        {
            Debug.Log( "awardCurrencyFailedEvent: " + error );
        }
        
        
        void awardCurrencySucceededEvent()
        {
            Debug.Log( "awardCurrencySucceededEvent" );
        }
        
        void currencyEarnedEvent( int amount )
        {
            Debug.Log( "currencyEarnedEvent: " + amount );
        }
    	// Fired when content is successfully requested
    	void requestDidSucceedEvent( string placement )
            {
            
            Debug.Log( "requestDidSucceedEvent: " + placement );
            }
            
    	// Fired when the content request has failed
    	void requestDidFailEvent( string placement )
    		{
    		Debug.Log( "requestDidFailEvent: " + placement );
    		}
    
    	// Fired when ad content is available to be displayed
    	void contentIsReadyEvent( string placement )
    		{
    		Debug.Log( "contentIsReadyEvent: " + placement );
    		}
    
    	 // Fired when ad content shows on the device
    	 void contentDidAppearEvent( string placement )
    		{
    		Debug.Log( "contentDidAppearEvent: " + placement );
    		}
            
    	// Fired when ad content hides on the device
    	void contentDidDisappearEvent( string placement )
    		{
    		Debug.Log( "contentDidDisappearEvent: " + placement );
    		}
    }
}
#endif
