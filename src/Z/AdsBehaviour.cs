/*
 * Base for the Z ad providers that implement IAds. It stores the platform ids and the test flag,
 * then Configure marks the instance configured and calls the virtual Init. That order lets each
 * subclass override read the stored ids. Subclasses call the base member first and add their SDK
 * calls after it, so the base members add logging only. The exception is isAdReady, whose default
 * answer is true.
 */
using UnityEngine;



namespace Z
{
    public class AdsBehaviour : MonoBehaviour, IAds
    {
        // Data.
        protected bool m_enableTestMode;
        protected bool m_Configued;
        public bool _logEnabled = true;

        // Platform specific Id's
        protected string m_androidGameId = string.Empty;
        protected string m_iosGameId = string.Empty;


          /// <summary>
        /// AdsBehaviour is a class to manage implentation detailes for Ads.
        /// </summary>
        protected AdsBehaviour()
        {
            print(
                "[AdsBehaviour] Constructor Called ");
        }

        public AdsBehaviour(string _idAndroid, string _IdIOS, bool _testMode)
        {
            print(
                "[AdsBehaviour] Constructor with parameters Called ");
            // Configure is virtual, so this call runs the most derived override, including that
            // override's Init.
            Configure(_idAndroid, _IdIOS, _testMode);
        }


        // Test Mode
        // Platform specific Ids
        public virtual void Configure(
            string _idAndroid,
            string _IdIOS,
            bool    _testMode
            )
        {
            m_androidGameId = _idAndroid;
            m_iosGameId     = _IdIOS;
            m_enableTestMode = _testMode;
            // Set before Init runs, so the check in Init passes on every call that comes from
            // Configure.
            m_Configued      = true;

            Init();
        }

   

        // Use this for initialization
        protected virtual void Awake()
        {

        }

        protected virtual void Init()
        {
            if(_logEnabled)
                print("[AdsBehaviour] Init Called ");

            // Returning here leaves only this base method. A subclass Init that calls base.Init()
            // goes on with its own steps either way.
            if (!m_Configued)
            {
                print("[AdsBehaiour] is not configured");
                return;
            }
        }
        
        public virtual void LoadAd()
        {
            if(_logEnabled)
                print("[AdsBehaviour] LoadAd Called ");
        }

        public virtual void ShowAd()
        {
            if (_logEnabled)
                print("[AdsBehaviour] ShowAd Called ");
        }

        public virtual void HideAd()
        {
            if (_logEnabled)
                print("[AdsBehaviour] HideAd Called ");
        }

        public virtual bool isAdReady()
        {
            if(_logEnabled)
                print("[AdsBehaviour] isAdReady Called ");
            // Always true, so any subclass that does not override this reports itself ready.
            return true;
        }
       


    }
}
